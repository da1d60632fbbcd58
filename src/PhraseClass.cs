/*
 * Splits the text of mainForm.textBoxMe into lowercase words and passes them, with the full text
 * and an open dialog-database connection, to analysisProcedure. getWords opens the connection and
 * then calls putWordinList repeatedly. That method cuts the next word off the shared tempText and
 * sets the shared punctuation field, which getWords checks to know when to stop. The word list and
 * tempText are reset in finally, so each call starts empty.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Collections.Generic;


namespace PrivoRio
{
    public class PhraseClass
    {
        // Объявим классы
        AnalysisClass startAnalysis = new AnalysisClass();

        // Получаем данные из необходимой таблицы
        SelectFromBase getFromBase = new SelectFromBase();

        // сообщение
        Culture getCulture = new Culture();

        public List<string> wordsList = new List<string>();  // Все слова в предложении коллекция для анализа
        private string tempText = "";                        //Для временой строки   

        public List<string> wordsList2 = new List<string>();  // Все слова в коллекции

        public OleDbConnection connectionDialog = new OleDbConnection();  // connection к базе, для диалога

        public void getWords(MainForm mainForm)
        {
            try
            {
                // Открываем базу диалога
                connectionDialog.ConnectionString = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=|DataDirectory|\\DataBase\\DialogBase.accdb;Persist Security Info=True;Jet OLEDB:Database Password=YOUR_DATABASE_PASSWORD");

                connectionDialog.Open();

                tempText = mainForm.textBoxMe.Text;

                // The loop stops once putWordinList finds no space left, which happens after it
                // has taken the last word.
                do
                { putWordinList(); } while (punctuation != -1);

                // Начало анализа предложения!
                startAnalysis.analysisProcedure(mainForm.textBoxMe.Text, wordsList, mainForm, connectionDialog);

                connectionDialog.Close();
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                connectionDialog.Close();
                wordsList.Clear();
                tempText = "";
            }
        }
        
        int punctuation = 0;
        private string putWordinList()
        {
            string currentWord = "";

            try
            {
                // Example with "The cat sat.": "The" is cut off and ignored, then "cat" is taken.
                // Then " sat." has no space after trimming, so punctuation becomes -1 and "sat" is
                // added, leaving cat and sat in the list.
                punctuation = tempText.Trim().IndexOf(" ", 0);
                if (punctuation != -1) 
                { currentWord = tempText.Trim().Substring(0, punctuation);
                  tempText = tempText.Trim().Remove(0, punctuation); 
                }
                else { currentWord = tempText; }

                currentWord = currentWord.Trim(new Char[] {' ', '.', ',', '!', '?', '…', ':', ';', '(', ')', '-', '–', '―', '—' });

                List<string> listIgnored = new List<string>() { "the", "a", "an" };

                // Empty text yields one empty word, which is added because it is not in the ignore
                // list.
                if (!listIgnored.Contains(currentWord.ToLower()))
                { wordsList.Add(currentWord.ToLower()); }
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return currentWord;
        }
    }
}
