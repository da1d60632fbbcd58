/*
 * Looks up user-facing message text in the Message table of a local database file and reads the
 * saved interface language from the same file. The English or Russian column is chosen by the
 * thread's UI culture. getMessage opens the shared connectionLingvo2 on first use and leaves it
 * open for later calls. getMessageText fills the messageNNN fields by calling getMessage once per
 * number, so it must run before those fields are read.
 */
namespace PrivoRio
{
    using System;
    using System.Data.OleDb;
    using System.Threading;
    using System.Windows.Forms;

    public class Culture
    {
        private SelectFromBase getFromBase = new SelectFromBase();
        /// <summary>
        /// Shared by all getMessage calls and public, so other code can use or close it; getMessage
        /// reopens it whenever its state is not Open.
        /// </summary>
        public OleDbConnection connectionLingvo2 = new OleDbConnection();
        public string tableLingvo = "";
        public string message103 = "";
        public string message104 = "";
        public string message105 = "";
        public string message106 = "";
        public string message107 = "";
        public string message108 = "";
        public string message109 = "";
        public string message110 = "";
        public string message111 = "";
        public string message112 = "";
        public string message113 = "";
        public string message114 = "";
        public string message115 = "";
        public string message116 = "";
        public string message337 = "";
        public string message338 = "";
        public string message339 = "";
        public string message340 = "";

        /// <summary>
        /// Opens its own short-lived connection to read CurrentLanguage from myParameters. An empty
        /// value is treated as 0, and any failure, including a non-numeric value, also returns 0.
        /// </summary>
        public int readCulture()
        {
            int languageIndex = 0;
            try
            {
                OleDbConnection oleDbConnection = new OleDbConnection();
                oleDbConnection.ConnectionString = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=|DataDirectory|\\DataBase\\tempComment.accdb;Persist Security Info=True;Jet OLEDB:Database Password=<password>", new object[0]);
                oleDbConnection.Open();
                string valueParameter = this.getFromBase.getString(oleDbConnection, "myParameters", null, "CurrentLanguage", null);
                if (valueParameter == "")
                {
                    valueParameter = "0";
                }
                oleDbConnection.Close();
                languageIndex = Convert.ToInt32(valueParameter);
            }
            catch (Exception)
            {
            }
            return languageIndex;
        }

        public string getMessage(int numMessage)
        {
            string message = "";
            try
            {
                // The state is compared as text, so Closed, Broken or any other state resets the
                // connection string and triggers a new Open.
                if (this.connectionLingvo2.State.ToString() != "Open")
                {
                    this.connectionLingvo2.ConnectionString = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=|DataDirectory|\\DataBase\\tempComment.accdb;Persist Security Info=True;Jet OLEDB:Database Password=<password>", new object[0]);
                    try
                    {
                        this.connectionLingvo2.Open();
                    }
                    catch (Exception)
                    {
                        // If the connection cannot open, the whole process ends with exit code 0
                        // after a bilingual notice, so getMessage never returns on that path.
                        string errorText = "Приложение требует 32-разрядного Microsoft Office. Если у вас 64-разрядная операционная система, необходимо установить утилиту Microsoft Access Database Engine 2010. The application requires 32-bit Microsoft Office. If you have a 64-bit operating system, you must install the Microsoft Access Database Engine 2010.";
                        MessageBox.Show(errorText, "PrivoRio", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        Environment.Exit(0);
                    }
                }
                string columnName = "MessageRu";
                // Only the exact culture name en-US selects MessageEn; every other culture,
                // including en-GB, uses MessageRu.
                if (Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                {
                    columnName = "MessageEn";
                }
                // The id is concatenated into the filter as an integer; any exception during the
                // lookup leaves the result as an empty string.
                message = this.getFromBase.getString(this.connectionLingvo2, "Message", " WHERE ID = " + numMessage, columnName, null);
            }
            catch (Exception)
            {
            }
            return message;
        }

        /// <summary>
        /// Caches 18 messages, 103 to 116 and 337 to 340, into fields. Because getMessage catches
        /// its own errors, a failed lookup leaves its field empty without stopping the rest.
        /// </summary>
        public void getMessageText()
        {
            try
            {
                this.message103 = this.getMessage(103);
                this.message104 = this.getMessage(104);
                this.message105 = this.getMessage(105);
                this.message106 = this.getMessage(106);
                this.message107 = this.getMessage(107);
                this.message108 = this.getMessage(108);
                this.message109 = this.getMessage(109);
                this.message110 = this.getMessage(110);
                this.message111 = this.getMessage(111);
                this.message112 = this.getMessage(112);
                this.message113 = this.getMessage(113);
                this.message114 = this.getMessage(114);
                this.message115 = this.getMessage(115);
                this.message116 = this.getMessage(116);
                this.message337 = this.getMessage(337);
                this.message338 = this.getMessage(338);
                this.message339 = this.getMessage(339);
                this.message340 = this.getMessage(340);
            }
            catch (Exception)
            {
            }
        }
    }
}
