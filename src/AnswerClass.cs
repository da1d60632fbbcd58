/*
 * Returns a random reply text of the requested answer type from the AnswerVariant table, in
 * English or Russian according to the current UI culture, or an empty string when no row matches
 * or the lookup fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Threading;

namespace PrivoRio
{
    public class AnswerClass
    {
        SelectFromBase getFromBase = new SelectFromBase();
        Culture getCulture = new Culture();
        Random occasional = new Random();


        public string answer(MainForm mainForm, OleDbConnection connectionDialog, int numberAnswer)
        {
            string result = ""; //Возвращаемое значение            
            try
            {
                List<string> listRes = new List<string>(); //Получаем список правильных ответов
                string fieldBase = "TextAnswer_rus";
                // Only the exact "en-US" culture switches to the English column, so en-GB still
                // reads Russian text.
                if (Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                {
                    fieldBase = "TextAnswer_en";
                }
                listRes = getFromBase.getListString(connectionDialog, "AnswerVariant",
                    " WHERE IDType = " + numberAnswer, fieldBase);


                int numberRes = 0;
                // Next excludes its upper bound, so with three rows the index is 0, 1 or 2.
                if (listRes.Count > 0)  numberRes = occasional.Next(0, listRes.Count); //Рандомное число
                if (listRes.Count > 0) result = listRes[numberRes] ;

            }
            catch (Exception ex)
            {
                // After the error box the method still returns the empty string.
                System.Windows.Forms.MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return result;
        }
    }
}
