/*
 * Reads values out of an OLE DB database by running SELECT * on a table with a caller-supplied
 * filter clause and taking one named column from each row. The list methods collect every
 * non-empty value in row order, while the single-value methods read all rows and keep the last
 * non-empty value, falling back to a type default. The database methods take an open connection
 * and, optionally, the transaction in progress on it, and close their reader after the last row. A
 * separate helper looks up a column's .NET type name in an in-memory DataTable.
 */
using System;
using System.Collections.Generic;

namespace PrivoRio
{
    public class SelectFromBase
    {
        public List<string> getListString(System.Data.OleDb.OleDbConnection myConnection, string table, string filter, string field, System.Data.OleDb.OleDbTransaction myTransaction = null)
        {
            List<string> records = new List<string>();
            try
            {
                // The filter is appended straight after the table name with no space, so callers
                // must supply their own leading space, e.g. table "Orders" with filter " WHERE Id
                // = 5" gives "SELECT * FROM Orders WHERE Id = 5"; an empty filter selects every
                // row.
                System.Data.OleDb.OleDbCommand myCommand = new System.Data.OleDb.OleDbCommand("SELECT * FROM " + table + filter, myConnection);
                // OLE DB requires a command to carry the transaction pending on its connection;
                // leaving it null works only when no transaction is open.
                myCommand.Transaction = myTransaction;
                System.Data.OleDb.OleDbDataReader myReader = myCommand.ExecuteReader();
                while (myReader.Read())
                {
                    // A database NULL comes back as DBNull.Value, not null, and its ToString() is
                    // "", so this test skips both NULL and empty-text cells.
                    if (myReader[field] != null && myReader[field].ToString() != "")
                    {
                        records.Add(myReader[field].ToString());
                    }
                }
                myReader.Close();
            }
                catch (Exception err)
            {
                // Bare throw rethrows the original exception with its stack trace, so callers see
                // the OLE DB error unchanged.
                throw;
            }
            return records;
        }

        public List<int> getListInt(System.Data.OleDb.OleDbConnection myConnection, string table, string filter, string field, System.Data.OleDb.OleDbTransaction myTransaction = null)
        {
            List<int> records = new List<int>();
            try
            {
                // Unlike the other methods, this one inserts a space before the filter, so a
                // filter given with its own leading space still works here.
                System.Data.OleDb.OleDbCommand myCommand = new System.Data.OleDb.OleDbCommand("SELECT * FROM " + table + " " + filter, myConnection);
                myCommand.Transaction = myTransaction;
                System.Data.OleDb.OleDbDataReader myReader = myCommand.ExecuteReader();
                while (myReader.Read())
                {
                    if (myReader[field] != null && myReader[field].ToString() != "")
                    {
                        // Convert.ToInt32 rounds non-integer values to the nearest even number
                        // (2.5 becomes 2, 3.5 becomes 4), parses numeric text, and throws
                        // OverflowException outside the int range.
                        records.Add(Convert.ToInt32(myReader[field]));
                    }
                }
                myReader.Close();
            }
            catch (Exception err)
            {
                throw;
            }
            return records;
        }

        public List<double> getListDouble(System.Data.OleDb.OleDbConnection myConnection, string table, string filter, string field, System.Data.OleDb.OleDbTransaction myTransaction = null)
        {
            List<double> records = new List<double>();
            try
            {
                System.Data.OleDb.OleDbCommand myCommand = new System.Data.OleDb.OleDbCommand("SELECT * FROM " + table + filter, myConnection);
                myCommand.Transaction = myTransaction;
                System.Data.OleDb.OleDbDataReader myReader = myCommand.ExecuteReader();
                while (myReader.Read())
                {
                    if (myReader[field] != null && myReader[field].ToString() != "")
                    {
                        // Text cells are parsed with the current culture, so "1,5" may read as 1.5
                        // or 15 depending on the machine's settings.
                        records.Add(Convert.ToDouble(myReader[field]));
                    }
                }
                myReader.Close();
            }
            catch (Exception err)
            {
                throw;
            }
            return records;
        }

        public string getString(System.Data.OleDb.OleDbConnection myConnection, string table, string filter, string field, System.Data.OleDb.OleDbTransaction myTransaction = null)
        {
            // Stays "" when no row matches or every matching cell is NULL or empty.
            string record = "";
            try
            {
                System.Data.OleDb.OleDbCommand myCommand = new System.Data.OleDb.OleDbCommand("SELECT * FROM " + table + filter, myConnection);
                myCommand.Transaction = myTransaction;
                System.Data.OleDb.OleDbDataReader myReader = myCommand.ExecuteReader();
                while (myReader.Read())
                {
                    if (myReader[field] != null && myReader[field].ToString() != "")
                    {
                        // Keeps overwriting, so with rows "a", NULL, "c" the result is "c", the
                        // last non-empty value rather than the first.
                        record = myReader[field].ToString();
                    }
                }
                myReader.Close();
            }
            catch (Exception err)
            {
                throw;
            }
            return record;
        }

        public int getInt(System.Data.OleDb.OleDbConnection myConnection, string table, string filter, string field, System.Data.OleDb.OleDbTransaction myTransaction = null)
        {
            // Returned when nothing usable is found, so a stored 0 and a missing row look the same
            // to the caller.
            int record = 0;
            try
            {
                System.Data.OleDb.OleDbCommand myCommand = new System.Data.OleDb.OleDbCommand("SELECT * FROM " + table + filter, myConnection);
                myCommand.Transaction = myTransaction;
                System.Data.OleDb.OleDbDataReader myReader = myCommand.ExecuteReader();
                while (myReader.Read())
                {
                    if (myReader[field] != null && myReader[field].ToString() != "")
                    {
                        // Same last-row-wins rule as getString; with values 4 then 9 the result is
                        // 9.
                        record = Convert.ToInt32(myReader[field]);
                    }
                }
                myReader.Close();
            }
            catch (Exception err)
            {
                throw;
            }
            return record;
        }

        public double getDouble(System.Data.OleDb.OleDbConnection myConnection, string table, string filter, string field, System.Data.OleDb.OleDbTransaction myTransaction = null)
        {
            double record = 0;
            try
            {
                System.Data.OleDb.OleDbCommand myCommand = new System.Data.OleDb.OleDbCommand("SELECT * FROM " + table + filter, myConnection);
                myCommand.Transaction = myTransaction;
                System.Data.OleDb.OleDbDataReader myReader = myCommand.ExecuteReader();
                while (myReader.Read())
                {
                    if (myReader[field] != null && myReader[field].ToString() != "")
                    {
                        record = Convert.ToDouble(myReader[field]);
                    }
                }
                myReader.Close();
            }
            catch (Exception err)
            {
                throw;
            }
            return record;
        }

        public DateTime getDateTime(System.Data.OleDb.OleDbConnection myConnection, string table, string filter, string field, System.Data.OleDb.OleDbTransaction myTransaction = null)
        {
            // The default DateTime equals DateTime.MinValue, which callers can compare against to
            // detect that no value was found.
            DateTime record = new DateTime();
            try
            {
                System.Data.OleDb.OleDbCommand myCommand = new System.Data.OleDb.OleDbCommand("SELECT * FROM " + table + filter, myConnection);
                myCommand.Transaction = myTransaction;
                System.Data.OleDb.OleDbDataReader myReader = myCommand.ExecuteReader();
                while (myReader.Read())
                {
                    if (myReader[field] != null && myReader[field].ToString() != "")
                    {
                        record = Convert.ToDateTime(myReader[field]);
                    }
                }
                myReader.Close();
            }
            catch (Exception err)
            {
                throw;
            }
            return record;
        }

        public int getCountRows(System.Data.OleDb.OleDbConnection myConnection, string table, string filter, System.Data.OleDb.OleDbTransaction myTransaction = null)
        {
            int records = 0;
            try
            {
                // Counts rows by reading each one through the reader, so the cost grows with the
                // number of matching rows.
                System.Data.OleDb.OleDbCommand myCommand = new System.Data.OleDb.OleDbCommand("SELECT * FROM " + table + filter, myConnection);
                myCommand.Transaction = myTransaction;
                System.Data.OleDb.OleDbDataReader myReader = myCommand.ExecuteReader();
                while (myReader.Read())
                {
                    // No field is read, so rows whose cells are NULL are counted too.
                    records++;
                }
                myReader.Close();
            }
            catch (Exception err)
            {
                throw;
            }
            return records;
        }

        /// <summary>
        /// Returns the type name of the column called field, e.g. "System.Int32" for an integer
        /// column.
        /// </summary>
        public string getFormatDataTable(System.Data.DataTable myDataTable, string field)
        {
            string format = "";
            try
            {
                for (int i = 0; i < myDataTable.Columns.Count; i++)
                {
                    // The == comparison is case-sensitive, so "Name" does not match a column named
                    // "name", and no match leaves the result "".
                    if (myDataTable.Columns[i].ColumnName == field)
                    {
                        format = myDataTable.Columns[i].DataType.ToString();
                    }
                }
            }
            catch (Exception err)
            {
            }
            // The empty catch means a null table or any other exception also ends here with
            // whatever format held, usually "".
            return format;
        }
    }
}
