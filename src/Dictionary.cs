/*
 * Turns database columns into lists of strings. makeDictionary reads one column of a table over
 * the caller's open connection. getDictionaryLinkBase first looks up a Link row, then opens a
 * separate Access database file named there, using its stored password if any, and reads a column
 * from the table given there. Both methods report any exception in a message box and return
 * whatever list they have built, so callers get an empty or partial list instead of an exception.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

namespace PrivoRio
{
    public class Dictionary
    {
        SelectFromBase getFromBase = new SelectFromBase();     
        Culture getCulture = new Culture();    

        //ВЫПИСКА КОЛОНОК:
        public List<string> makeDictionary(OleDbConnection connection, string table, string currentValueDictionary, MainForm mainForm)
        {
            // Rows come back sorted by the column. Only values equal to mainForm.userName are left
            // out, so duplicates and empty strings stay in the list; a NULL reads as an empty
            // string.
            List<string> vals = new List<string>();
            try
            {
                // Brackets let the column name contain spaces; the table name goes in unbracketed.
                string myStr = "select [" + currentValueDictionary + "] from " + table + " ORDER BY [" + currentValueDictionary + "]";//все названия нужного столбца
                OleDbCommand comm = new OleDbCommand(myStr, connection);

                using (OleDbDataReader reader = comm.ExecuteReader())
                while (reader.Read())
                {
                    if (reader[currentValueDictionary].ToString() != mainForm.userName)
                    {
                        vals.Add(reader[currentValueDictionary].ToString());//информация
                    }
                }
            }
            catch (Exception ee)
            {                                   
                MessageBox.Show(ee.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return vals;
        }
        //ВЫПИСКА КОЛОНОК C КОННЕКТОМ:
        public List<string> getDictionaryLinkBase(OleDbConnection connection,int IDLink, string nameColumnBase)
        {
            List<string> vals = new List<string>();
            try
            {
                // Rows[0] below throws when no Link row has this ID, and the catch then returns
                // the empty list.
                string myStrSelect = "SELECT * FROM Link WHERE ID = " + IDLink;
                OleDbDataAdapter adapter = new OleDbDataAdapter(myStrSelect, connection);
                DataTable dataTable = new DataTable();
                adapter.Fill(dataTable);

                string LinkBase = dataTable.Rows[0].Field<string>("myBase");
                string LinkTable = dataTable.Rows[0].Field<string>("myTable");
                string CurrentField = dataTable.Rows[0].Field<string>("CurrentField");
                string CurrentSelectedColumn = dataTable.Rows[0].Field<string>("FieldForLink");
                //теперь мы знаем адрес базы данных
                string ParoleBase = dataTable.Rows[0].Field<string>("ParoleBase");

                //КОНТРОЛЬ СУЩЕСТВОВАНИЯ БАЗЫ ДАННЫХ
                FileInfo fileInf = new FileInfo(LinkBase);
                // A missing database file only gives a warning, and the list stays empty.
                if (fileInf.Exists == false)
                {
                    MessageBox.Show(getCulture.getMessage(332), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    using (OleDbConnection connectionLocal = new OleDbConnection())
                    {
                    // An empty ParoleBase means the file has no password, so the Jet password key
                    // is left out of the connection string.
                    if (ParoleBase == "")//ЕСЛИ БЕЗ ПАРОЛЯ, ТО:
                    {
                        connectionLocal.ConnectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + LinkBase + ";Persist Security Info=True";
                    }
                    else//ВСТАВЛЯЕМ ДЕЙСТВИЕ С ПАРОЛЕМ
                    {
                        connectionLocal.ConnectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + LinkBase + ";Persist Security Info=True; Jet OLEDB:Database Password=" + ParoleBase;
                    }
                    // The external connection is opened here and closed when this block ends.
                    connectionLocal.Open();//открываем коннекст к Очень локальной базе из вне
                    // Reads the nameColumnBase column of LinkTable from the linked file, passing
                    // no filter or extra condition.
                    vals = getFromBase.getListString(connectionLocal, LinkTable, null, nameColumnBase, null);
                    }
                }
            }
            catch (Exception ee)
            {                               
                MessageBox.Show(ee.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return vals;
        }
    }
}
