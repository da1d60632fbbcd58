/*
 * Finds the largest object number in the tempInObject and tempOutObject tables, returns it and
 * keeps it in inCountRows or outCountRows. The input side reads its column through SelectFromBase,
 * while the output side runs its own reader. Both take a transaction so they can run inside one.
 * An error is shown in a message box rather than thrown.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using System.Data.OleDb;
using System.Windows.Forms;
/// <summary>
/// подсчет количества строк в таблицах tempInObject, tempOutObject
/// </summary>
namespace PrivoRio
{
    public class RowsCountTempTable
    {
        /// <summary>
        /// подсчет количества строк в таблице tempInObject
        /// </summary>
        /// <param name="connection"> соединение с базой</param>
        /// <param name="transaction">транзакция</param>
        /// <returns></returns>
        public int inputRowsCount(OleDbConnection connection, OleDbTransaction transaction)
        {
            // The result is the largest NumberObjectIn, not a row count: values 1, 2, 5 give 5,
            // and an empty table gives 0.
            int countRows = 0;
            try
            {
                List<int> numberRow = new List<int>();
                numberRow = getFromBase.getListInt(connection, "tempInObject", null, "NumberObjectIn", transaction);
                // Max throws on an empty list, so this guard keeps 0 for an empty table.
                if (numberRow.Count() != 0)
                {
                    countRows = numberRow.Max();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // This is stored even after a caught error, so inCountRows then holds whatever
            // countRows reached.
            inCountRows = countRows;
            return countRows;
        }
        /// <summary>
        /// подсчет количества строк в таблице tempOutObject
        /// </summary>
        /// <param name="connection">соединение</param>
        /// <param name="myTransaction">транзакция</param>
        /// <returns></returns>
        public int outputRowsCount(OleDbConnection connection, OleDbTransaction myTransaction = null)
        {
            int countRows = 0;
            try
            {
                OleDbCommand comm = new OleDbCommand("select * from tempOutObject", connection);
                // The transaction is attached only when one is passed, so the method also works
                // without one.
                if (myTransaction != null)
                {
                    comm.Transaction = myTransaction;
                }
                OleDbDataReader reader = comm.ExecuteReader();
                List<int> rowsCount = new List<int>();
                while (reader.Read())
                {
                    // Blank values, including database nulls, which print as "", are skipped so
                    // Convert.ToInt32 never receives them.
                    if (reader["NumberObjectOut"].ToString() != "")
                    {
                        rowsCount.Add(Convert.ToInt32(reader["NumberObjectOut"]));
                    }
                }
                if (rowsCount.Count() != 0)
                {
                    countRows = rowsCount.Max();
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            outCountRows = countRows;
            return countRows;
        }
        private SelectFromBase getFromBase = new SelectFromBase();
        private Culture getCulture = new Culture();
        public int inNumberRow = 1;
        public int outNumberRow = 1;
        /// <summary>
        /// These hold the last result of inputRowsCount and outputRowsCount and stay 0 until those
        /// methods run.
        /// </summary>
        public int inCountRows = 0;
        public int outCountRows = 0;
    }
}
