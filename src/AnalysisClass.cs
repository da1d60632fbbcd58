/*
 * Interprets a typed command-line phrase and acts on the main form. It tries the steps in a fixed
 * order: a whole-phrase command lookup, a word-by-word command match using word forms and
 * synonyms, a measure name, a user name, database-defined phrases that end in an argument, date
 * changes, and column sorting. A step that handles the phrase sets the shared stop flag, and later
 * steps check that flag, so a match normally ends the search. If nothing matches the full word
 * list, findFreePhrase runs the same chain again on smaller subsets of the words, largest first.
 * Replies are written into textBoxAl through AnswerClass, and lookups go through SelectFromBase,
 * using either the dialog connection or the form's own connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;

namespace PrivoRio
{
    // Класс начального поиска Командной строки
    public class AnalysisClass
    {

		#region ПОЛЯ КЛАССА

        //Подключение к базам данных
        SelectFromBase getFromBase = new SelectFromBase();

        //Подключение класса поиска и выполнения команд
        CommandClass startCommand = new CommandClass();

        //Подключение класса с ответами на поиск
        AnswerClass startAnswer = new AnswerClass();

        //Подключение комманд
        CommandClass executeCommand = new CommandClass();

        //Переводчик
        Buttons switchButtons = new Buttons();

		/// <summary>
		/// Provides the texts used as captions by the catch blocks that show an error, and the
		/// fragments of the window title built in selectOperations and selectObjects.
		/// </summary>
		Culture getCulture = new Culture();

        //Переводчик для вывода операций
        Buttons switchButtons2 = new Buttons();

        //Массивы коротких и длинных слов
        List<string> dataList = new List<string>();

        //Разделение ссылки
        string tempText = "";

        /// <summary>
        /// Result flag for one analysis. analysisProcedure resets it, whichever step handles the
        /// phrase sets it, and later steps check it. Because it is an instance field, a match made
        /// inside a nested findNoteFree call started by findFreePhrase is also seen by that
        /// caller's loop, which then breaks.
        /// </summary>
        bool stop;

        //Знак разделения команд в записи ссылки
        int punctuation;
		
		#endregion
	   
		#region ОПЕРАЦИИ

        //Общая процедура анализа
        public void analysisProcedure(string allText, List<string> myWords, MainForm mainForm, OleDbConnection connectionDialog)
        {
            // Entry point for one phrase. allText is the whole typed text and myWords its words.
            // The dialog connection serves the command, word and answer tables, while
            // mainForm.connection serves the user's own Columns and Parameter tables.
            try
            {
                // Each phrase starts unmatched. Without this reset, a match from the previous
                // phrase would make every step below skip.
                this.stop=false;
                // A phrase of more than five words gets reply 38 and sets stop. findNoteFree still
                // runs, but its whole-phrase lookup only accepts up to four words and every other
                // step checks stop, so nothing else happens. findFreePhrase, which would try 2^n
                // word subsets, is skipped.
                if (myWords.Count>5)
                {
                    stop = true;
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 38);
                }
                // First pass over the full word list.
                findNoteFree(allText, myWords, mainForm, connectionDialog);
                if (!this.stop)
                {
                    // Second pass on subsets of the words, only when the full list matched
                    // nothing.
                    findFreePhrase(allText,myWords,mainForm,connectionDialog);
                }
                // Fallback when nothing matched anywhere: if textBoxMe still holds text, command 0
                // is passed to startCommand.runCommand.
                if (!this.stop && mainForm.textBoxMe.Text != "")
                {
                    startCommand.runCommand(0, mainForm, connectionDialog);
                }
           }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //Общая процедура анализа 2
        private void findNoteFree(string allText, List<string> myWords,MainForm mainForm,OleDbConnection connectionDialog)
        {
            // Runs the step chain once for a given word list. findFreePhrase calls it repeatedly
            // with smaller lists while allText stays the full phrase.
            try
            {
                // A copy for findChangeTimer, which removes a leading 'from' or 'to' word from the
                // list it receives. The other steps keep the original words.
                var tempList = new List<string>(myWords);
                // The whole-phrase lookup does not check stop. Callers in this class reach this
                // point only with stop false, or with more than five words, where the lookup finds
                // nothing.
                this.findHoleCommand(allText,myWords,mainForm,connectionDialog);
                if (!this.stop)
                {
                    this.findSynonimsAndWordForms(allText, myWords, mainForm, connectionDialog);
                }
                // This list stays empty if an earlier step already matched. In that case
                // findOptionWithParameters is skipped too, so it never sees the empty list.
                List<string> nameMeasure = new List<string>();
                if (!this.stop)
                {
                    // The measure names are the numeric object columns (Format 'Число',
                    // ObjectOrOperation 0). One built-in count name is added for ru-RU and for
                    // en-US; other UI cultures get none.
                    nameMeasure = getFromBase.getListString(mainForm.connection, "Columns", " WHERE ObjectOrOperation LIKE 0 AND Format LIKE 'Число'", "NameColumn", null);
                    if (Thread.CurrentThread.CurrentUICulture.ToString() == "ru-RU")
                    {
                        nameMeasure.Add("Количество вещей");
                    }
                    else if (Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                    {
                        nameMeasure.Add("Number of things");
                    }
                    // This step compares the whole phrase, not single words, against the measure
                    // names.
                    this.findIdenticMeasure(allText, mainForm, nameMeasure);
                }
                
                if (!this.stop)
                {
                    // A one-word phrase may name a user.
                    this.findIdenticUser(mainForm,myWords);
                }
                if (!this.stop)
                {
                    // Gets the same measure list, because its IDType 2 branch accepts a measure
                    // name as its argument.
                    this.findOptionWithParameters(allText, myWords, mainForm, connectionDialog, nameMeasure);
                }
                if (!this.stop)
                {
                    // Gets tempList rather than myWords, so the sort step below still receives the
                    // leading word.
                    this.findChangeTimer(allText, tempList, mainForm, connectionDialog);
                }
                if (!this.stop)
                {
                    // Last step in the chain: a two-word sort request.
                    this.findFreeSort(allText,myWords,mainForm,connectionDialog);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //Начальная процедура
        private void findHoleCommand(string allText, List<string> myWords, MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Stays -1 when the phrase has more than four words and the lookup is skipped.
                int idCommand = -1;
                if (myWords.Count <= 4)
                {
                    // The 2Command column is chosen by UI culture: Command_en for en-US, Command
                    // for every other culture.
                    string command = "Command";
                    if (Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                    {
                        command = "Command_en";
                    }
                    // The whole text must equal the stored command text after sqlText doubles its
                    // apostrophes. Only a positive ID counts as found.
                    idCommand = getFromBase.getInt(connectionDialog, "2Command", " WHERE " + command + " = '" + sqlText(allText) + "'", "ID_Command", null);
                    if (idCommand > 0)
                    {
                        // The runnable ID_Command of the matching row is passed straight to
                        // runCommand, and stop ends the chain.
                        startCommand.runCommand(idCommand,mainForm,connectionDialog);
                        this.stop = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        //Процедура с применением синонимов
        private void findSynonimsAndWordForms(string allText,List<string> myWords, MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // newWords and newWordsID are parallel lists. Entry k holds input word k, or its
                // dictionary root word, together with that word's 2Words ID. Each input word adds
                // exactly one entry to both lists.
                List<string> newWords = new List<string>();
                List<int> newWordsID = new List<int>();
                // Each word is resolved on its own. Command matching happens after the loop, on
                // the whole list of IDs.
                for (int j = 0; j < myWords.Count; j++)
                {
                    // 2Words rows carry Lang 1 for en-US and 0 for every other UI culture.
                    int lang = 0;
                    if (Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                    {
                        lang = 1;
                    }
                    // An exact lookup in the current language comes first. A positive ID is used
                    // as it is.
                    int idWord = getFromBase.getInt(connectionDialog, "2Words", " WHERE Word = '" + sqlText(myWords[j]) + "' AND Lang = " + lang, "ID", null);
                    if (idWord > 0)
                    {
                        newWords.Add(myWords[j]);
                        newWordsID.Add(idWord);
                    }
                    else if (idWord <= 0)
                    {
                        //Если слово не нашлось в базе - ищем по окончаниям слов
                        //Для поиска такого слова - самое длинное корневое слово (из нескольких)
                        string endRoot = "";
                        // Stays 0 when the typed ending is not accepted for the root, so a
                        // non-dictionary form is stored with ID 0.
                        int idMainWord = 0;
                        List<string> myList1 = new List<string>();
                        List<int> myList2 = new List<int>();
                        // Longest prefix match: every root in identicRootList that begins the word
                        // is collected. Example: with roots 'stor' and 'store', the word 'stores'
                        // collects both.
                        for (int i = 0; i < mainForm.identicRootList.Count; i++)
                        {
                            bool test = myWords[j].StartsWith(mainForm.identicRootList[i]);
                            if (test)
                            {
                                myList1.Add(mainForm.identicRootList[i]);
                                myList2.Add(mainForm.identicRootList[i].Length);
                            }
                        }
                        // max stays 0 when no root matched, so the loop below picks nothing and
                        // endRoot stays empty.
                        int max = 0;
                        if (myList2.Count > 0)
                        {
                            max = myList2.Max();
                        }
                        // Picks a root of the greatest length. When several have that length, the
                        // last one in the list wins, because the loop keeps overwriting. In the
                        // example 'store' wins and the ending is 's'.
                        for (int m = 0; m < myList1.Count; m++)
                        {
                            if (myList1[m].Length == max)
                            {
                                endRoot = myList1[m];
                            }
                        }
                        // With no matching root, endRoot is empty and defEnding is the whole word.
                        string defEnding = myWords[j].Substring(endRoot.Length);

                        //Все слова в родительном падеже, типа корень-ович - ИЗ ТАБЛИЦЫ ОПРЕДЕЛЯЮЩИХ ОКОНЧАНИЙ
                        int checkTypeWords = getFromBase.getInt(connectionDialog, "2Words", " WHERE Root = '" + sqlText(endRoot) + "'", "Ending", null);
                        // An ending is valid only for the ending Type stored with that root in
                        // 2Words. An empty ending, where the word equals its root, is accepted
                        // without this check.
                        int idEnding = getFromBase.getInt(connectionDialog, "2WordEnding", " WHERE Ending = '" + sqlText(defEnding) + "' AND Type = " + checkTypeWords + "", "ID", null);
                        if (idEnding > 0 || defEnding == "")
                        {
                            // The ID of the root's own 2Words row is the one used for command
                            // matching.
                            idMainWord = getFromBase.getInt(connectionDialog, "2Words", " WHERE Root = '" + sqlText(endRoot) + "'", "ID", null);
                        }
                        // The root's dictionary spelling replaces the typed form in newWords. The
                        // synonym step later looks words up again by this spelling.
                        string rootWord = getFromBase.getString(connectionDialog, "2Words", " WHERE Root = '" + sqlText(endRoot) + "'", "Word", null);
                        // A root was found: its spelling is stored together with idMainWord, which
                        // may be 0 if the ending was refused.
                        if (endRoot != "")
                        {
                            newWords.Add(rootWord);
                            newWordsID.Add(idMainWord);
                        }
                        else if (endRoot == "")
                        {
                            // No root: the typed word is kept together with its non-positive
                            // lookup result.
                            newWords.Add(myWords[j]);
                            newWordsID.Add(idWord);
                        }
                    }
                }
                // First try: the words as they now stand, after roots have replaced word forms.
                int searchCommand = testWordList(newWordsID, connectionDialog);

                //Проверяем, не выйдет ли что-нибудь, если пора каждое слово заменить на синоним
                if (myWords.Count == newWordsID.Count)
                {
                    // testWordList returns an ID from 2CompositionCommand. It is turned into the
                    // runnable ID_Command through the 2Command row that has this ID.
                    if (searchCommand > 0)
                    {
                        int idCommandVariant = getFromBase.getInt(connectionDialog, "2Command", " WHERE ID = " + searchCommand, "ID_Command", null);
                        if (idCommandVariant > 0)
                        {
                            //Начиная операцию по каждой команде
                            startCommand.runCommand(idCommandVariant, mainForm, connectionDialog);
                            // A direct match sets stop, so the later steps in findNoteFree are
                            // skipped.
                            this.stop = true;
                        }
                    }
                    else //Если есть синонимы...
                    {
                        //Собираем все синонимы для одного слова в стопке
                        for (int i = 0; i < newWordsID.Count; i++)
                        {
                            // Synonym pairs are stored in one direction. Reading both columns
                            // gives the links for this word whichever side it was stored on.
                            List<int> synonimFirst = getFromBase.getListInt(connectionDialog, "2Synonims", " WHERE IDMainWord = " + newWordsID[i], "IDSynonim", null);
                            List<int> synonimSecond = getFromBase.getListInt(connectionDialog, "2Synonims", " WHERE IDSynonim = " + newWordsID[i], "IDMainWord", null);

                            // The first list is copied as read. Entries from the second list are
                            // added only when they are not already present.
                            List<int> allSynonims = new List<int>(synonimFirst);
                            for (int m = 0; m < synonimSecond.Count; m++)
                            {
                                if (!allSynonims.Contains(synonimSecond[m]))
                                {
                                    allSynonims.Add(synonimSecond[m]);
                                }
                            }

                            //Если у этого слова есть хотя бы один синоним...
                            for (int n = 0; n < allSynonims.Count; n++)
                            {
                                //Определяем написание этого слова-синонима
                                string mySynonim = getFromBase.getString(connectionDialog, "2Words", " WHERE ID = " + allSynonims[n], "Word", null);
                                //Новый массив слов, в котором будет только одно слово-синоним
                                List<string> synonimWords = new List<string>();
                                // Parallel to synonimWords and holds the IDs that testWordList
                                // matches on.
                                List<int> synonimIDWords = new List<int>();
                                // Builds one variant where only position i is replaced by this
                                // synonym. Every other position keeps its word from newWords.
                                for (int k = 0; k < newWords.Count; k++)
                                {
                                    //В SQL-запросе нам необходимо ID корневого слова
                                    int myWord = getFromBase.getInt(connectionDialog, "2Words", " WHERE Word = '" + sqlText(newWords[k]) + "'", "ID", null);
                                    // i is the position being replaced. For three words and i = 1,
                                    // the variant is word0, synonym, word2.
                                    if (i == k)
                                    {
                                        synonimWords.Add(mySynonim);
                                        synonimIDWords.Add(allSynonims[n]);
                                    }
                                    else
                                    {
                                        synonimWords.Add(newWords[k]);
                                        synonimIDWords.Add(myWord);
                                    }
                                }

                                //Делаем новые поиски при измененных словах
                                int idFoundCommand = this.testWordList(synonimIDWords, connectionDialog);
                                // The variant's composition ID is turned into ID_Command the same
                                // way as for the direct match above.
                                int idCommandVariant = getFromBase.getInt(connectionDialog, "2Command", " WHERE ID = " + idFoundCommand, "ID_Command", null);
                                // Each variant that maps to a positive ID_Command is passed to
                                // runCommand.
                                if (idCommandVariant > 0)
                                {
                                    //Начиная операцию по каждой команде
                                    startCommand.runCommand(idCommandVariant, mainForm, connectionDialog);
                                    this.stop = true;
                                }

                            }
                      
                        }
                    }
                }
            }
            catch (Exception ex)
             {
                 // Errors from any lookup end the synonym step with a message box. stop keeps
                 // whatever value it had.
                 MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
             }
        }

        //Строим фразу из таблицы слов
        private string generateAlltext(List<string> newList)
        {
            // Joins the words with single spaces; Trim removes the trailing one. Example: ['a',
            // 'b'] gives 'a b', and an empty list gives ''.
            string newText = "";
            try
            {
                for (int m = 0; m < newList.Count; m++)
                {
                    newText += newList[m] + " ";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return newText.Trim();
        }
        
        //Проверяем таблицу ID на возможные ID в других таблицах
        private int testWordList(List<int> myIDList, OleDbConnection connectionDialog)
        {
            // 0 means no command fits exactly. 0 is also returned if a query throws.
            int findIDCommandVariant = 0;
            try
            {
                // allIDCommand keeps one entry per (input word, command) row found, so a command
                // appears once for each input word it contains. uniqueIDCommand keeps the order of
                // first appearance, which decides the winner when several commands fit.
                List<int> allIDCommand = new List<int>();
                List<int> uniqueIDCommand = new List<int>(); //Список ID без повторов

                //Встроили условие отбора только слов, относящихся к командной строке

                int lang = 0;
                // Composition rows are filtered by language with the same Lang rule as 2Words.
                if (Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                {
                    lang = 1;
                }
                // Collects, for every input word ID, all commands that contain that word.
                for (int j = 0; j < myIDList.Count; j++)
                {
                    List<int> listCompositionCommand = getFromBase.getListInt(connectionDialog, "2CompositionCommand", " WHERE IDWord = " + myIDList[j]+" AND Lang = "+lang, "IDCommand", null);
                    for (int k=0;k<listCompositionCommand.Count;k++)
                    {
                        allIDCommand.Add(listCompositionCommand[k]);
                        if (!uniqueIDCommand.Contains(listCompositionCommand[k]))
                        {
                            uniqueIDCommand.Add(listCompositionCommand[k]);
                        }
                    }
                }
                // A command fits when it contains every input word and nothing else. Example:
                // input IDs [5, 9], command 3 made of words 5 and 9, command 4 made of 5, 9 and
                // 12. allIDCommand is [3, 4, 3, 4]. Command 3 counts 2, which equals both the 2
                // input words and its 2 rows, so 3 is returned. Command 4 has 3 rows and fails.
                for (int k = 0; k < uniqueIDCommand.Count; k++)
                {
                    //Сколько всего слов содержит команда
                    List<int> theNumberOfWords = getFromBase.getListInt(connectionDialog, "2CompositionCommand", " WHERE IDCommand = " + uniqueIDCommand[k] + " AND Lang = " + lang, "IDWord", null);
                    // Repeated input words count twice. So [5, 5] cannot fit a command that has a
                    // single row for word 5.
                    int countWords = 0;
                    for (int l = 0; l < allIDCommand.Count; l++)
                    {
                        if (allIDCommand[l] == uniqueIDCommand[k])
                        {
                            countWords++;
                        }
                    }
                    //Если кол-во слов в команде равняется кол-ву слов-ключей и их кол-ву в команде
                    if (countWords == myIDList.Count && countWords == theNumberOfWords.Count)
                    {
                        // The first command in order of first appearance that passes both counts
                        // is returned.
                        findIDCommandVariant = uniqueIDCommand[k];
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return findIDCommandVariant;
        }

        //Процедура замены результата (объекта или операции) по одному параметру
        private void findIdenticMeasure(string allText, MainForm mainForm, List<string> nameMeasure)
        {
            // Takes the whole phrase as a measure name, for example a numeric column name typed
            // alone.
            try
            {
                string onlyName = allText.ToLower();
                // Only the first letter is upper-cased and the rest stays as typed, so all other
                // letters must match the stored name. An empty phrase makes Substring throw, which
                // lands in the catch below.
                onlyName = allText.Substring(0, 1).ToUpper() + allText.Substring(1, allText.Length - 1);
                if (nameMeasure.Contains(onlyName))
                {
                    // The chosen name is written into the Parameter row named Measuring. The value
                    // goes in as a command parameter, so quotes in it need no escaping.
                    OleDbCommand oleDbCommand1 = new OleDbCommand("UPDATE Parameter SET ValueParameter = ? WHERE NameParameter LIKE \"Measuring\"", mainForm.connection);
                    oleDbCommand1.Parameters.AddWithValue("@ValueParameter", onlyName);
                    oleDbCommand1.ExecuteNonQuery();
                    // The view is refreshed with afterProperty only while one of the two tree
                    // modes is on.
                    if (mainForm.regimViewFile || mainForm.regimViewFile2)
                    {
                        mainForm.afterProperty();
                    }
                    // Set only on a match; any other phrase passes on to the next step.
                    this.stop = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        //Процедура поиска определяющего слова
        private void findIdenticUser(MainForm mainForm, List<string> myWords)
        {
            try
            {
                //Проверяем только для таблицы "Источник", команду на поиск пользователя в Users
                if (myWords.Count != 1)
                {
                    // Only one-word phrases are checked against the user list.
                    return;
                }
                else
                {
                    string newUser = myWords[0].ToLower();
                    // Same capitalization rule as for measures: only the first letter changes.
                    newUser = myWords[0].Substring(0, 1).ToUpper() + myWords[0].Substring(1, myWords[0].Length - 1);
                    // The capitalized word must be an item of the user combo box. Selecting it and
                    // calling transitToUser hands control to the form.
                    if (mainForm.comboBoxUsers.Items.Contains(newUser))
                    {
                        mainForm.comboBoxUsers.SelectedItem = newUser;
                        mainForm.transitToUser();
                        this.stop = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //Процедура поиска параметра "С параметрами" и других свободных фраз из базы
        private void findOptionWithParameters(string allText, List<string> myWords, MainForm mainForm, OleDbConnection connectionDialog, List<string> nameMeasure)
        {
            // Handles phrases made of a stored prefix plus one argument word. The prefix picks an
            // IDType from partCommandVariant, and each IDType branch below interprets the last
            // word differently. Any exception in this method ends it without a message box.
            try
            {
                //Находим последнее слово фразы
                string lastWord = myWords[myWords.Count - 1];
                // phrase stays empty when the last word is empty or null.
                string phrase = "";
                if (lastWord != "" && lastWord != null)
                {
                    // Every occurrence of the last word is cut out of the lower-cased text,
                    // including occurrences inside other words, and then the text is trimmed.
                    // Example: 'filter by add' with last word 'add' gives 'filter by'. A last word
                    // with capitals is not found in the lower-cased text and stays in the phrase.
                    phrase = allText.ToLower().Replace(lastWord, "").Trim();
                }
                // Periods, commas, colons and semicolons are removed, so punctuation typed in the
                // prefix does not stop the lookup.
                phrase = phrase.Replace(".", "").Replace(",", "").Replace(":", "").Replace(";", "").ToLower();
                int idType = -1;
                // Up to four words only. Longer phrases leave idType at -1, and no branch below
                // runs.
                if (myWords.Count <= 4)
                {
                    int lang = 0;
                    if (Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                    {
                        lang = 1;
                    }
                    // The prefix is looked up by its exact text for the current language. Its
                    // IDType selects the branch below, and the last word is that branch's
                    // argument.
                    idType = getFromBase.getInt(connectionDialog, "partCommandVariant", " WHERE TextAnswer = '" + sqlText(phrase) + "' AND Lang = "+lang, "IDType", null);
                }

                //Сравниваем текущую фразу пользователя с фразами в базе. 
                if (idType == 1)
                {
                    //Переключаемся на базу Пользователей. 
                    //Последнее слово в запросе указывает на пользователя.
                    lastWord = lastWord.Substring(0, 1).ToUpper() + lastWord.Substring(1, lastWord.Length - 1);
                    // IDType 1: the argument, with its first letter upper-cased, must be an item
                    // of the user combo box.
                    if (mainForm.comboBoxUsers.Items.Contains(lastWord))
                    {
                        mainForm.comboBoxUsers.SelectedItem = lastWord;
                        mainForm.transitToUser();
                        this.stop = true;
                    }
                }
                else if (idType == 2)
                {
                    //Переключаемся на последний объект
                    //Последнее слово в запросе указывает на объект.
                    lastWord = lastWord.Substring(0, 1).ToUpper() + lastWord.Substring(1, lastWord.Length - 1);
                    // IDType 2: the argument, with its first letter upper-cased, must be one of
                    // the measure names collected in findNoteFree. It is then stored in the same
                    // Measuring parameter that findIdenticMeasure uses.
                    if (nameMeasure.Contains(lastWord))
                    {
                        OleDbCommand oleDbCommand1 = new OleDbCommand("UPDATE Parameter SET ValueParameter = ? WHERE NameParameter LIKE \"Measuring\"", mainForm.connection);
                        oleDbCommand1.Parameters.AddWithValue("@ValueParameter", lastWord);
                        oleDbCommand1.ExecuteNonQuery();
                        if (mainForm.regimViewFile || mainForm.regimViewFile2)
                        {
                            mainForm.afterProperty();
                        }
                        // Reply 1 is written only after the update and refresh have run.
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                        this.stop = true;
                    }
                }
                else if (idType == 3)
                {
                    // IDType 3 filters the visible table of the current tab by the argument. Here
                    // the argument is used exactly as typed, not capitalized.
                    bool lastWordTest = false;
                    // On the objects tab the search runs in one of two grids, chosen by tree mode
                    // and tree level.
                    if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject)
                    {
                        //Если работаем в режиме дерева objectGridForm.папок объектов
                        if (mainForm.regimViewFile && mainForm.level < mainForm.levelTree - 1)
                        {
                            //Ищем по первому уровню дерева объектов
                            for (int i = 0; i < mainForm.dataGridViewTree.Rows.Count; i++)
                            {
                                // In tree mode above the last level, the folder grid is searched
                                // by ColumnTree; otherwise the object grid is searched by
                                // NameObject. The same condition picks the grid again further
                                // down, so the search and the hiding always act on the same grid.
                                if (mainForm.dataGridViewTree.Rows[i].Cells["ColumnTree"].Value.ToString() == lastWord)
                                {
                                    lastWordTest = true;
                                    mainForm.filterOn = true;
									this.stop = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // Exact, case-sensitive compare with each row's object name. The first
                            // match is enough.
                            for (int i = 0; i < mainForm.ObjectdataGridView.Rows.Count; i++)
                            {
                                if (mainForm.ObjectdataGridView.Rows[i].Cells["NameObject"].Value.ToString() == lastWord)
                                {
                                    lastWordTest = true;
                                    mainForm.filterOn = true;
									this.stop = true;
                                    break;
                                }
                            }
                        }
                        // Nothing is hidden unless at least one row matched, so an unknown
                        // argument leaves the table as it was.
                        if (lastWordTest)
                        {
                            //Отображаем только нужные строки в таблице
                            if (mainForm.regimViewFile && mainForm.level < mainForm.levelTree - 1)
                            {
                                for (int i = 0; i < mainForm.dataGridViewTree.Rows.Count; i++)
                                {
                                    // Every row whose value differs from the argument is hidden.
                                    // Matching rows keep their current visibility.
                                    if (mainForm.dataGridViewTree.Rows[i].Cells["ColumnTree"].Value.ToString() != lastWord)
                                    {
                                        mainForm.dataGridViewTree.Rows[i].Visible = false;
                                    }
                                }
                                mainForm.ActiveControl = mainForm.dataGridViewTree;
                            }
                            else
                            {
                                for (int i = 0; i < mainForm.ObjectdataGridView.Rows.Count; i++)
                                {
                                    if (mainForm.ObjectdataGridView.Rows[i].Cells["NameObject"].Value.ToString() != lastWord)
                                    {
                                        // CurrentCell is cleared before each row is hidden, so the
                                        // row holding the current cell can be hidden as well.
                                        mainForm.ObjectdataGridView.CurrentCell = null;
                                        mainForm.ObjectdataGridView.Rows[i].Visible = false;
                                    }
								}
                                // Focus goes to the filtered grid.
                                mainForm.ActiveControl = mainForm.ObjectdataGridView;
                            }
                            // When the icon view is shown, it is rebuilt with makeListView or
                            // makeListViewObject, matching the grid chosen above, and then
                            // remadeTableIcons runs. forOperation is true only for the span of
                            // these calls.
                            if (mainForm.listViewIcons.Visible)
                            {
                                mainForm.forOperation = true;
                                if (mainForm.regimViewFile && mainForm.level < mainForm.levelTree - 1)
                                {
                                    mainForm.makeListView();
                                }
                                else
                                {
                                    mainForm.makeListViewObject();
                                }
                                mainForm.remadeTableIcons();
                                mainForm.ActiveControl = mainForm.listViewIcons;
                                mainForm.forOperation = false;
                            }
                            // Reply 1, then the button panel is refreshed through switchButtons.
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                            switchButtons.panelButtons(mainForm.connection, mainForm);
                        }
                    }
                    else if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation)
                    {
                        //Составляем список имеющихся для фильтрации операций
                        List<string> operationName = new List<string>();
                        //Filter column for tabe Operation
                        if (mainForm.regimViewFile2 && mainForm.level2 < mainForm.levelTree2 - 1)
                        {
                            //Ищем по дереву
                            for (int i = 0; i < mainForm.dataGridViewTree2.Rows.Count; i++)
                            {
                                // The tree search on the operations tab has no break, so it scans
                                // every row. Any match enables the filter.
                                if (mainForm.dataGridViewTree2.Rows[i].Cells["ColumnTree2"].Value.ToString() == lastWord)
                                {
                                    lastWordTest = true;
                                    mainForm.filterOn2 = true;
									this.stop = true;
                                }
                            }
                        }
                        else
                        {
                            //Ищем прямо в таблице
                            if (Thread.CurrentThread.CurrentUICulture.ToString() == "ru-RU")
                            {
                                // Eight operation words for each UI culture. Their index order
                                // drives the TypeOperation mapping below, so both lists must keep
                                // the same order. Other UI cultures get an empty list, which never
                                // matches.
                                operationName.Add("добавить");
                                operationName.Add("соединить");
                                operationName.Add("изменить");
                                operationName.Add("передать");
                                operationName.Add("получить");
                                operationName.Add("разделить");
                                operationName.Add("удалить");
                                operationName.Add("файл");
                            }
                            else if (Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                            {
                                // English words in the same index order as the Russian list above.
                                operationName.Add("add");
                                operationName.Add("join");
                                operationName.Add("change");
                                operationName.Add("send");
                                operationName.Add("receive");
                                operationName.Add("split");
                                operationName.Add("delete");
                                operationName.Add("file");
                            }
                            // Outside tree mode the argument must be one of these words; the rows
                            // themselves are filtered by type further down.
                            if (operationName.Contains(lastWord))
                            {
                                lastWordTest = true;
                                mainForm.filterOn2 = true;
								this.stop = true;
                            }
                        }
                        // Rows are hidden only after a match, as on the objects tab.
                        if (lastWordTest)
                        {
                            //Отображаем только нужные строки в таблице
                            if (mainForm.regimViewFile2 && mainForm.level2 < mainForm.levelTree2 - 1)
                            {
                                for (int i = 0; i < mainForm.dataGridViewTree2.Rows.Count; i++)
                                {
                                    // The tree grid is filtered by exact text, like the object
                                    // tree.
                                    if (mainForm.dataGridViewTree2.Rows[i].Cells["ColumnTree2"].Value.ToString() != lastWord)
                                    {
                                        mainForm.dataGridViewTree2.Rows[i].Visible = false;
                                    }
                                }
                                mainForm.ActiveControl = mainForm.dataGridViewTree2;
                            }
                            else
                            {
                                // Maps the argument's index in operationName to TypeOperation
                                // values. Indexes 1, 3, 4, 5 and 7 stand for two types each.
                                // Example: the fourth word (index 3) keeps rows whose
                                // TypeOperation is 5 or 10.
                                List<int> operationID = new List<int>();
                                if (lastWord == operationName[0])
                                {
                                    operationID.Add(1);
                                }
                                else if (lastWord == operationName[1])
                                {
                                    operationID.Add(2);
                                    operationID.Add(3);
                                }
                                else if (lastWord == operationName[2])
                                {
                                    operationID.Add(4);
                                }
                                else if (lastWord == operationName[3])
                                {
                                    operationID.Add(5);
                                    operationID.Add(10);
                                }
                                else if (lastWord == operationName[4])
                                {
                                    operationID.Add(9);
                                    operationID.Add(11);
                                }
                                else if (lastWord == operationName[5])
                                {
                                    operationID.Add(6);
                                    operationID.Add(7);
                                }
                                else if (lastWord == operationName[6])
                                {
                                    operationID.Add(8);
                                }
                                else if (lastWord == operationName[7])
                                {
                                    operationID.Add(16);
                                    operationID.Add(17);
                                }
                                // Focus is taken off the grid while rows are hidden, then given
                                // back after the loop.
                                mainForm.ActiveControl = null;
                                for (int i = 0; i < mainForm.OperationdataGridView.Rows.Count; i++)
                                {
                                    // Rows whose TypeOperation is not in the list are hidden, with
                                    // CurrentCell cleared first as on the objects tab.
                                    if (!operationID.Contains(Convert.ToInt32(mainForm.OperationdataGridView.Rows[i].Cells["TypeOperation"].Value)))
                                    {
                                        mainForm.OperationdataGridView.CurrentCell = null;
                                        mainForm.OperationdataGridView.Rows[i].Visible = false;
                                    }
                                }
                                mainForm.ActiveControl = mainForm.OperationdataGridView;
                            }
                            // When the icon list for operations is shown, it is rebuilt. stopSort
                            // is false only while makeListView2 and remadeTableIcons run.
                            if (mainForm.listViewIcons2.Visible)
                            {
                                mainForm.stopSort = false;
                                mainForm.makeListView2();
                                mainForm.remadeTableIcons();
                                mainForm.stopSort = true;
                                mainForm.ActiveControl = mainForm.listViewIcons2;
                            }
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                            switchButtons.panelButtons(mainForm.connection, mainForm);
                        }
                    }
                }
                else if(idType==4)
                {
                    // IDType 4: the argument names a text column of objects, which becomes the
                    // first tree level. The names are read in their current NumberColumnTree
                    // order.
                    List<string> tempList = getFromBase.getListString(mainForm.connection, "Columns", " WHERE ObjectOrOperation = 0 AND Format = 'Текст' ORDER BY NumberColumnTree", "NameColumn", null);
                    List<string> tempList2 = new List<string>();
                    for (int i = 0; i < tempList.Count; i++)
                    {
                        tempList2.Add(tempList[i].ToLower());
                    }
                    // Compared in lower case. Nothing changes and stop stays unset when the column
                    // is unknown or is already first.
                    if (!tempList2.Contains(lastWord) || tempList2[0] == lastWord)
                    {
                        return;
                    }
                    // The base name of the chosen column is the key used by both updates below.
                    string findNameColumn = getFromBase.getString(mainForm.connection, "Columns", " WHERE ObjectOrOperation = 0 AND Format = 'Текст' AND NameColumn = '" + sqlText(lastWord) + "'", "NameColumnBase", null);
                    // Setting its NumberColumnTree to 0 places it ahead of every other text column
                    // in the ORDER BY that follows.
                    string mySql = "UPDATE Columns SET NumberColumnTree = 0 WHERE NameColumnBase = ? AND ObjectOrOperation = 0 AND Format = 'Текст'";
                    
                    OleDbCommand oleDbCommand1 = new OleDbCommand(mySql, mainForm.connection);
                    oleDbCommand1.Parameters.AddWithValue("@NameColumnBase", (object)findNameColumn ?? "");
                    oleDbCommand1.ExecuteNonQuery();

                    int columnTreeCount = getFromBase.getCountRows(mainForm.connection, "Columns", " WHERE Format = 'Текст' AND ObjectOrOperation = 0", null);
                    // Read back in the new order, with the chosen column first.
                    List<string> oldOrderColumn = getFromBase.getListString(mainForm.connection, "Columns", " WHERE ObjectOrOperation = 0 AND Format = 'Текст' ORDER BY NumberColumnTree", "NameColumnBase", null);
                    // Renumbering keeps the others in their old relative order. Example: A=1, B=2,
                    // C=3 with C chosen; C=0 gives the order C, A, B, which is written back as
                    // C=1, A=2, B=3. With a single text column no renumbering is done.
                    if (columnTreeCount > 1)
                    {
                        for (int i = 0; i < oldOrderColumn.Count; i++)
                        {
                            int number = i + 1;
                            string sql = "UPDATE Columns SET NumberColumnTree = " + number + " WHERE ObjectOrOperation = 0 AND Format = 'Текст' AND NameColumnBase = ?";
                            OleDbCommand oleDbCommand2 = new OleDbCommand(sql, mainForm.connection);
                            oleDbCommand2.Parameters.AddWithValue("@NameColumnBase", (object)oldOrderColumn[i] ?? "");
                            oleDbCommand2.ExecuteNonQuery();
                        }
                    }

                    //Include in regime of tree
                    if (mainForm.regimViewFile)
                    {
                        // Only the object tree mode is refreshed, because the change concerns the
                        // object tree order.
                        mainForm.afterProperty();
                    }
                    this.stop = true;
                }
                // IDType 5 and 6 show items exchanged with the person named by the argument: 5
                // shows operations, 6 shows objects. The delivery database is opened here, used
                // only for this call, and closed at the end of the branch.
                if (idType == 5 || idType == 6)
                {
                    OleDbConnection connectionDelivery = new OleDbConnection();
                    connectionDelivery.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=|DataDirectory|\\DataBase\\Delivery.accdb;Persist Security Info=True;Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER";
                    connectionDelivery.Open();

                    List<int> allIDOperations = new List<int>();

                    OleDbConnection connectionMyLogin = new OleDbConnection();
                    connectionMyLogin.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=|DataDirectory|\\DataBase\\LoginBase.accdb;Persist Security Info=True;Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER";
                    connectionMyLogin.Open();
                    // The login database is used only to count logins equal to the argument, and
                    // it is closed right after.
                    int TestUserLogin = getFromBase.getCountRows(connectionMyLogin, "Login", " WHERE Login = '" + sqlText(lastWord) + "'", null);
                    connectionMyLogin.Close();

                    // Senders in deliveryTable equal to the argument. Only the row count is used
                    // to choose the case below.
                    List<string> testDelivery = getFromBase.getListString(connectionDelivery, "deliveryTable", " WHERE Sender = '" + sqlText(lastWord) + "'", "Sender", null);
                    // Exactly one local login with no deliveries gives reply 42. With deliveries,
                    // their OperationSender IDs are shown through selectOperations or
                    // selectObjects.
                    if (TestUserLogin == 1 && testDelivery.Count == 0)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 42);
                        this.stop = true;
                    }
                    else if (TestUserLogin == 1 && testDelivery.Count > 0)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        allIDOperations = getFromBase.getListInt(connectionDelivery, "deliveryTable", " WHERE Sender = '" + sqlText(lastWord) + "'", "OperationSender", null);
                        // Reply 30 is shown while the grid is rebuilt; reply 1 replaces it
                        // afterwards.
                        if (idType == 5)
                        {
                            this.selectOperations(allIDOperations, mainForm,lastWord);
                        }
                        else if (idType == 6)
                        {
                            this.selectObjects(allIDOperations, mainForm,lastWord);
                        }
                        this.stop = true;
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        // Not a single local login: the argument is taken as a remote name in
                        // GetWWW rows addressed to the current user.
                        string nameAlien = "";
                        string nameAlien2 = "";
                        // The first period splits the argument into login and sub-login. Example:
                        // 'alpha.beta' gives 'alpha' and 'beta'. Without a period, rows with
                        // Status 1 or 2 are accepted; with one, only rows with Status 2.
                        int findPosition = lastWord.IndexOf(".");
                        if (findPosition == -1)
                        {
                            //Подключение имени без раздела
                            allIDOperations = getFromBase.getListInt(connectionDelivery, "GetWWW", " WHERE FromLogin = '" + sqlText(lastWord) + "' AND mySubLogin = '" + sqlText(mainForm.userName) + "' AND (Status = 1 OR Status = 2)", "ID_Operation", null);
                            // No rows gives reply 42. Either way stop is set, so a remote name
                            // also ends the chain.
                            if (allIDOperations.Count > 0)
                            {
                                mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                                if (idType == 5)
                                {
                                    this.selectOperations(allIDOperations, mainForm, lastWord);
                                }
                                else if (idType == 6)
                                {
                                    this.selectObjects(allIDOperations, mainForm, lastWord);
                                }
                                mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                            }
                            else
                            {
                                mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 42);
                            }
                            this.stop = true;
                        }
                        else
                        {
                            //Подключение имени с разделом
                            nameAlien = lastWord.Substring(0, findPosition);
                            // The sub-login is the rest after the first period: total length minus
                            // the login and the period. 'alpha.beta' gives 10 - 5 - 1 = 4
                            // characters.
                            nameAlien2 = lastWord.Substring(findPosition + 1, lastWord.Length - nameAlien.Length - 1);
                            // Sub-login lookups also filter on FromSubLogin and accept only Status
                            // 2.
                            allIDOperations = getFromBase.getListInt(connectionDelivery, "GetWWW", " WHERE FromLogin = '" + sqlText(nameAlien) + "' AND FromSubLogin = '" + sqlText(nameAlien2) + "' AND mySubLogin = '" + sqlText(mainForm.userName) + "' AND Status = 2", "ID_Operation", null);
                            if (allIDOperations.Count > 0)
                            {
                                mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                                if (idType == 5)
                                {
                                    this.selectOperations(allIDOperations, mainForm, lastWord);
                                }
                                else if (idType == 6)
                                {
                                    this.selectObjects(allIDOperations, mainForm, lastWord);
                                }
                                mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                            }
                            else
                            {
                                mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 42);
                            }
                            this.stop = true;
                        }
                    }
                    // Closed on the path that finishes without an exception.
                    connectionDelivery.Close();
                }
                // IDType 7 mirrors 5 for items the user sent: it uses Receiver and
                // OperationReceiver in deliveryTable and SendWWW for remote names, answers with
                // reply 43 instead of 42, and always opens the operations view.
                if (idType == 7)
                {
                    OleDbConnection connectionDelivery = new OleDbConnection();
                    connectionDelivery.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=|DataDirectory|\\DataBase\\Delivery.accdb;Persist Security Info=True;Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER";
                    connectionDelivery.Open();

                    List<int> allAlienOperations = new List<int>();
                    OleDbConnection connectionMyLogin = new OleDbConnection();
                    connectionMyLogin.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=|DataDirectory|\\DataBase\\LoginBase.accdb;Persist Security Info=True;Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER";
                    connectionMyLogin.Open();
                    // Same single-login count as in the IDType 5 and 6 branch.
                    int TestUserLogin = getFromBase.getCountRows(connectionMyLogin, "Login", " WHERE Login = '" + sqlText(lastWord) + "'", null);
                    connectionMyLogin.Close();

                    // Receivers equal to the argument decide between reply 43 and listing their
                    // OperationReceiver IDs.
                    List<string> testDelivery = getFromBase.getListString(connectionDelivery, "deliveryTable", " WHERE Receiver = '" + sqlText(lastWord) + "'", "Receiver", null);
                    if (TestUserLogin == 1 && testDelivery.Count == 0)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 43);
                        this.stop = true;
                    }
                    else if (TestUserLogin == 1 && testDelivery.Count > 0)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        // IDs of the receiving-side operations are loaded into the operation grid.
                        allAlienOperations = getFromBase.getListInt(connectionDelivery, "deliveryTable", " WHERE Receiver = '" + sqlText(lastWord) + "'", "OperationReceiver", null);
                        this.selectOperations(allAlienOperations, mainForm, lastWord);
                        this.stop = true;
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        string nameAlien = "";
                        string nameAlien2 = "";
                        // Same first-period split into login and sub-login as for received items,
                        // with alienLogin and alienSubLogin columns.
                        int findPosition = lastWord.IndexOf(".");
                        if (findPosition == -1)
                        {
                            //Подключение имени без раздела
                            allAlienOperations = getFromBase.getListInt(connectionDelivery, "SendWWW", " WHERE alienLogin = '" + sqlText(lastWord) + "' AND mySubLogin = '" + sqlText(mainForm.userName) + "' AND (Status = 1 OR Status = 2)", "ID_Operation", null);
                            // Without a period, rows with Status 1 or 2 count; no rows gives reply
                            // 43.
                            if (allAlienOperations.Count > 0)
                            {
                                mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                                this.selectOperations(allAlienOperations, mainForm, lastWord);
                                mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                            }
                            else
                            {
                                mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 43);
                            }
                            this.stop = true;
                        }
                        else
                        {
                            //Подключение имени с разделом
                            nameAlien = lastWord.Substring(0, findPosition);
                            // Sub-login length: total length minus the login and the period.
                            nameAlien2 = lastWord.Substring(findPosition + 1, lastWord.Length - nameAlien.Length - 1);
                            // With a sub-login only Status 2 rows count.
                            allAlienOperations = getFromBase.getListInt(connectionDelivery, "SendWWW", " WHERE alienLogin = '" + sqlText(nameAlien) + "' AND alienSubLogin = '" + sqlText(nameAlien2) + "' AND mySubLogin = '" + sqlText(mainForm.userName) + "' AND Status = 2", "ID_Operation", null);
                            if (allAlienOperations.Count > 0)
                            {
                                mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                                this.selectOperations(allAlienOperations, mainForm, lastWord);
                                mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                            }
                            else
                            {
                                mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 43);
                            }
                            this.stop = true;
                        }
                    }
                    // Closes the delivery connection opened for this branch.
                    connectionDelivery.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        //Смена даты на день, месяц или год
        private void findChangeTimer(string allText, List<string> myWords, MainForm mainForm, OleDbConnection connectionDialog)
        {
            // Reads date phrases and moves the main date picker, or sets a range bound through
            // changeDate. The sub-steps run in order (day, month, year, day and month, month and
            // year, full date), each gated by stop, and the first that accepts the words sets it.
            // myWords is the caller's copy and may be shortened here.
            try
            {
                // orderData 1 moves the picker itself. 0 sets the range start ('с', 'со', 'from')
                // and 2 the range end ('по', 'to'); both of these go through changeDate.
                int orderData = 1;
                // The leading word is removed from both allText and the word list. allText is cut
                // by the word's length plus one space, so 'с 5 мая' becomes '5 мая'.
                if (myWords[0] == "с" || myWords[0] == "со" || myWords[0] == "from")
                {
                    orderData = 0;
                    if (myWords[0] == "с")
                    {
                        // Two characters: 'с' plus the space.
                        allText = allText.Substring(2, allText.Length - 2);
                    }
                    if (myWords[0] == "со")
                    {
                        allText = allText.Substring(3, allText.Length - 3);
                    }
                    if (myWords[0] == "from")
                    {
                        allText = allText.Substring(5, allText.Length - 5);
                    }
                    // Later counts such as 'exactly two words' apply to the words after the
                    // prefix.
                    myWords.RemoveAt(0);
                }
                else if (myWords[0] == "по" || myWords[0] == "to")
                {
                    orderData = 2;
                    // 'по' and 'to' are both two letters, so three characters are cut.
                    allText = allText.Substring(3, allText.Length - 3);
                    myWords.RemoveAt(0);
                }
                //Массив имен, обозначающих смену даты
                //Сменить дату первый параметр -стартовую дату, второй – конечную.
                //День
                string day = "число";
                // The genitive forms and the abbreviation 'г' stay in Russian under en-US too, so
                // Russian year and day words are also accepted there.
                string day2 = "числа";
                if (Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                {
                    day = "day";
                }
                //Год
                string year = "год";
                string year2 = "года";
                if (Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                {
                    year = "year";
                }
                // Short year marker, checked alongside year and year2.
                string year3 = "г";
                //Месяцы именительный
                Dictionary<int, string> months = new Dictionary<int, string>();
                // Both month dictionaries are keyed 1 to 12. Several loops below rely on this when
                // they read entry j + 1.
                if (Thread.CurrentThread.CurrentUICulture.ToString() == "ru-RU")
                {
                    months.Add(1, "январь");
                    months.Add(2, "февраль");
                    months.Add(3, "март");
                    months.Add(4, "апрель");
                    months.Add(5, "май");
                    months.Add(6, "июнь");
                    months.Add(7, "июль");
                    months.Add(8, "август");
                    months.Add(9, "сентябрь");
                    months.Add(10, "октябрь");
                    months.Add(11, "ноябрь");
                    months.Add(12, "декабрь");
                }
                else if (Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                {
                    // English month names, lower case, keyed the same way.
                    months.Add(1, "january");
                    months.Add(2, "february");
                    months.Add(3, "march");
                    months.Add(4, "april");
                    months.Add(5, "may");
                    months.Add(6, "june");
                    months.Add(7, "july");
                    months.Add(8, "august");
                    months.Add(9, "september");
                    months.Add(10, "october");
                    months.Add(11, "november");
                    months.Add(12, "december");
                }
                //Месяцы родительный
                Dictionary<int, string> monthNRus = new Dictionary<int, string>();
                if (Thread.CurrentThread.CurrentUICulture.ToString() == "ru-RU")
                {
                    // Genitive month names, used after a day number.
                    monthNRus.Add(1, "января");
                    monthNRus.Add(2, "февраля");
                    monthNRus.Add(3, "марта");
                    monthNRus.Add(4, "апреля");
                    monthNRus.Add(5, "мая");
                    monthNRus.Add(6, "июня");
                    monthNRus.Add(7, "июля");
                    monthNRus.Add(8, "августа");
                    monthNRus.Add(9, "сентября");
                    monthNRus.Add(10, "октября");
                    monthNRus.Add(11, "ноября");
                    monthNRus.Add(12, "декабря");
                }
                else
                {
                    // Under any culture other than ru-RU, both variables refer to the same
                    // dictionary, so each month check below also tests the nominative list.
                    monthNRus = months;
                }
                // Used only as the out target of the number test in the year step.
                double numValue = 0.0;

                //Смена даты на день: 2жд
                if (myWords.Count == 2)
                {
                    if (myWords.Contains(day) || myWords.Contains(day2))
                    {
                        // The day word found decides which word is skipped when reading the
                        // number.
                        string correctDay = day;
                        if (myWords.Contains(day2))
                        {
                            correctDay = day2;
                        }
                        //Из имени достаем номер  и проверяем
                        int myDay = 0;
                        //Из списка достаем только число, остальное не важно, т.е. если написано 5 день
                        // The number may come before or after the day word.
                        myDay = Convert.ToInt32(myWords[0] == correctDay ? myWords[1] : myWords[0]);
                        // The day is checked against the length of the month the picker shows now.
                        // Example: picker at 10 February 2015 and '30 число' gives reply 32, since
                        // February 2015 has 28 days.
                        int oldDay = Convert.ToInt32(mainForm.dateTimePicker.Value.Day);
                        int y1 = Convert.ToInt32(mainForm.dateTimePicker.Value.Year);
                        int findDays = DateTime.DaysInMonth(y1, mainForm.dateTimePicker.Value.Month);
                        if (myDay <= findDays && myDay > 0)
                        {
                            // The same day as the picker gives reply 31 and changes nothing.
                            if (myDay == oldDay)
                            {
                                mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 31);
                            }
                            else
                            {
                                // Example: picker on the 10th and input 25 gives 15, so the picker
                                // moves 15 days forward within its month.
                                int minusDay = myDay - oldDay;
                                //Необходимо вывести информацию о Проведении операции
                                mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                                //Смена даты у либо всей таблицы, либо выделенной ячейки, строки 
                                if (orderData == 1)
                                {
                                    mainForm.dateTimePicker.Value = mainForm.dateTimePicker.Value.AddDays(minusDay);
                                    //Формируем ответ на действие
                                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                                }
                                else if (orderData == 0)
                                {
                                    // A range start after the current day gives reply 41, and a
                                    // range end before it gives reply 42.
                                    if (myDay > oldDay)
                                    {
                                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 41);
                                    }
                                    else
                                    {
                                        changeDate(mainForm, orderData, myDay, 0, 0);
                                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                                    }
                                }
                                else if (orderData == 2)
                                {
                                    if (myDay < oldDay)
                                    {
                                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 42);
                                    }
                                    else
                                    {
                                        changeDate(mainForm, orderData, myDay, 0, 0);
                                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                                    }
                                }
                            }
                        }
                        else
                        {
                            //Неверная дата для данного месяца
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 32);
                        }
                        // stop is set for any phrase with a day word, valid or not. A non-numeric
                        // number makes Convert.ToInt32 throw, which ends the method in the catch.
                        this.stop = true;
                    }
                }

                //Смена даты на месяц 
                if (!this.stop)
                {
                    // Month step: the whole remaining text must be one month name in either form.
                    // The compare is exact, so case and extra spaces must match the dictionaries.
                    if (months.ContainsValue(allText) || monthNRus.ContainsValue(allText))
                    {
                        int myMonth = 0;
                        //Определяем номер введенного месяца
                        if (months.ContainsValue(allText))
                        {
                            // Both loops may run. The genitive one runs second, so it wins; under
                            // non-Russian cultures it reads the same dictionary anyway.
                            foreach (KeyValuePair<int, string> pair in months)
                            {
                                if (pair.Value.Equals(allText))
                                {
                                    myMonth = pair.Key;
                                }
                            }
                        }
                        if (monthNRus.ContainsValue(allText))
                        {
                            foreach (KeyValuePair<int, string> pair in monthNRus)
                            {
                                if (pair.Value.Equals(allText))
                                {
                                    myMonth = pair.Key;
                                }
                            }
                        }
      
                        //Где мы сейчас находимся?
                        int oldMonth = mainForm.dateTimePicker.Value.Month;
                        // The current month's name comes from CurrentCulture, not from the UI
                        // culture that built the dictionaries, and is compared in lower case.
                        // Reply 31 appears only when the two names agree.
                        string nowMonth = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(mainForm.dateTimePicker.Value.Month);
                        if (allText == nowMonth.ToLower() && orderData == 1)
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 31);
                        }
                        else
                        {
                            // Example: picker in March and input 'июль' gives 4. AddMonths keeps
                            // the day unless the target month is shorter, in which case it uses
                            // that month's last day.
                            int minusMonth = myMonth - oldMonth;
                            if (orderData == 1)
                            {
                                mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                                mainForm.dateTimePicker.Value = mainForm.dateTimePicker.Value.AddMonths(minusMonth);
                                mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                            }
                            if (orderData == 0)
                            {
                                // A start month after the picker's month gives 41, and an end
                                // month before it gives 42, as in the day step.
                                if (myMonth > oldMonth)
                                {
                                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 41);
                                }
                                else
                                {
                                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                                    changeDate(mainForm, orderData, 0, myMonth, 0);
                                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                                }
                            }
                            if (orderData == 2)
                            {
                                if (myMonth < oldMonth)
                                {
                                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 42);
                                }
                                else
                                {
                                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                                    changeDate(mainForm, orderData, 0, myMonth, 0);
                                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                                }
                            }
                        }
                        // Set for any month name, whatever the outcome.
                        this.stop = true;
                    }
                }

                //Смена даты на год жд
                if (!this.stop)
                {
                    // Year step: one to three words containing a year word, or starting with
                    // something that parses as a number, and no month name in either form.
                    if (myWords.Count == 1 || myWords.Count == 2 || myWords.Count == 3)
                    {
                        if (myWords.Contains(year) || myWords.Contains(year3) || myWords.Contains(year2) || double.TryParse(myWords[0], out numValue))
                        {
                            // Any month name sends the phrase on to the day-and-month or
                            // month-and-year steps.
                            bool testMonthOne = testList(myWords, months);
                            bool testMonthTwo = testList(myWords, monthNRus);
                            // This runs only when the year, before or after the year word, is a whole number.
                            int myYear = 0;
                            // The year is the word after a leading year word, otherwise the first
                            // word, and it must parse as an int. '2015 год' and 'год 2015' both
                            // give 2015. When the parse fails, stop stays unset.
                            if (!testMonthOne && !testMonthTwo && int.TryParse((myWords[0] == year || myWords[0] == year2 || myWords[0] == year3) ? myWords[1] : myWords[0], out myYear))
                            {
                                int yearOld = Convert.ToInt32(mainForm.dateTimePicker.Value.Year);
                                // The year must lie between the picker's MinDate and MaxDate
                                // years; otherwise the reply is 33.
                                if (myYear <= mainForm.dateTimePicker.MaxDate.Year && myYear >= mainForm.dateTimePicker.MinDate.Year)
                                {
                                    if (myYear == yearOld)
                                    {
                                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 31);
                                    }
                                    else
                                    {
                                        // Example: picker in 2013 and input 2015 gives 2. AddYears
                                        // keeps day and month, except that 29 February becomes 28
                                        // February in a non-leap year.
                                        int minusYear = myYear - yearOld;
                                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                                        if (orderData == 1)
                                        {
                                            mainForm.dateTimePicker.Value = mainForm.dateTimePicker.Value.AddYears(minusYear);
                                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                                        }
                                        else if (orderData == 0)
                                        {
                                            if (myYear > yearOld)
                                            {
                                                mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 41);
                                            }
                                            else
                                            {
                                                mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                                                changeDate(mainForm, orderData, 0, 0, myYear);
                                                mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                                            }
                                        }
                                        else if (orderData == 2)
                                        {
                                            if (myYear < yearOld)
                                            {
                                                mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 42);
                                            }
                                            else
                                            {
                                                mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                                                changeDate(mainForm, orderData, 0, 0, myYear);
                                                mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 33);
                                }
                                // Set for any parsed year, in range or not.
                                this.stop = true;
                            }
                        }
                    }
                }

                //Сдвиг даты на день и месяц жм
                if (!this.stop)
                {
                    // Day-and-month step: two or three words, one of them a genitive month name.
                    // The remaining words give the day, either as digits or as an ordinal from
                    // propis.
                    if (myWords.Count == 2 || myWords.Count == 3)
                    {
                        for (int i = 0; i < myWords.Count; i++)
                        {
                            bool testPropis = false;
                            int myDay = 0;
                            string myName = "";
                            //Цифры словами начиная с 1-й (от 1-го до 31 числа)
                            for (int j = 0; j < monthNRus.Count; j++)
                            {
                                // monthNRus is keyed 1 to 12, hence j + 1.
                                if (myWords[i] == monthNRus[j + 1])
                                {
                                    myName = myWords[i];
                                    testPropis = true;
                                    // Here myDay is the position of the month word, used only to
                                    // remove it from the copy below.
                                    myDay = i;
                                    break;
                                }
                            }
                            if (testPropis)
                            {
                                string testWord = "";
                                bool testNum = false;
                                List<string> listWord = new List<string>(myWords);
                                listWord.RemoveAt(myDay);
                                // With two words, the other word is first tried as digits.
                                if (myWords.Count == 2)
                                {
                                    testWord = listWord[0];
                                    int testNumber = 0;
                                    testNum = int.TryParse(testWord, out testNumber);
                                }

                                // With three words the first two are read as a two-word ordinal,
                                // so the month must come last. Example: 'двадцать первое мая'
                                // gives 'двадцать первое', which propis maps to 21. Under en-US,
                                // 'fifth may' maps 'fifth' to 5.
                                if (myWords.Count == 3 || !testNum)
                                {
                                    if (myWords.Count == 3)
                                    {
                                        testWord = myWords[0] + " " + myWords[1];
                                    }
                                    testWord = testWord.Trim();
                                    foreach (KeyValuePair<int, string> pair in propis())
                                    {
                                        if (pair.Value.Equals(testWord))
                                        {
                                            testNum = true;
                                            testWord = pair.Key.ToString();
                                            break;
                                        }
                                    }
                                }

                                if (testNum)
                                {
                                    // testWord now holds digits, either typed or the propis key.
                                    int newDay = Convert.ToInt32(testWord);
                                    //Прежняя дата (число, месяц)
                                    int oldDay = mainForm.dateTimePicker.Value.Day;
                                    int myMonth = mainForm.dateTimePicker.Value.Month;
                                    int y1 = mainForm.dateTimePicker.Value.Year;
                                    // The picker's current year is used, so '29 февраля' is
                                    // refused in a non-leap year.
                                    int findDays = DateTime.DaysInMonth(y1, monthNRus.First(pair => pair.Value == myName).Key);
                                    // The day is checked against the month named in the phrase.
                                    if (newDay <= findDays && newDay > 0)
                                    {
                                        int newMonthInt = 0;
                                        //Вычисляем сдвигание на месяц
                                        foreach (KeyValuePair<int, string> pair in monthNRus)
                                        {
                                            if (pair.Value.Equals(myName))
                                            {
                                                newMonthInt = pair.Key;
                                            }
                                        }
                                        // Example: picker at 31 January and input '5 марта' gives
                                        // minusMonth 2. The picker goes to 1 January, then 1
                                        // March, then 5 March.
                                        int minusMonth = newMonthInt - myMonth;

                                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                                        //Означает, что дни за месяц прошли, т.е. новая дата меньше старой
                                        DateTime oldData = new DateTime(2000, myMonth, oldDay);
                                        DateTime newData = new DateTime(2000, newMonthInt, newDay);
                                        if (orderData == 1)
                                        {
                                            // The date is moved to the 1st, then by the months, then to
                                            // the day, so a shorter month cannot move the day.
                                            mainForm.dateTimePicker.Value = mainForm.dateTimePicker.Value.AddDays(1 - oldDay).AddMonths(minusMonth).AddDays(newDay - 1);
                                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                                        }
                                        else if (orderData == 0)
                                        {
                                            // Start after the current day and month gives 41; end
                                            // before it gives 42.
                                            if (newData > oldData)
                                            {
                                                mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 41);
                                            }
                                            else
                                            {
                                                mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                                                changeDate(mainForm, orderData, newDay, newMonthInt, 0);
                                                mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                                            }
                                        }
                                        else if (orderData == 2)
                                        {
                                            if (newData < oldData)
                                            {
                                                mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 42);
                                            }
                                            else
                                            {
                                                mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                                                changeDate(mainForm, orderData, newDay, newMonthInt, 0);
                                                mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 32);
                                    }
                                    // Set once a day was read, even if it was out of range.
                                    this.stop = true;
                                }
                            }
                        }
                    }
                }

                //Общий сдвиг даты месяц год
                if (!this.stop)
                {
                    // Month-and-year step: two words, or three words when the third is a Russian
                    // year word, which is then dropped.
                    if ((myWords.Count == 2 || (myWords.Count == 3 && (myWords[2] == "года" || myWords[2] == "год" || myWords[2] == "г"))))
                    {
                        List<string> myList = new List<string>(myWords);
                        if (myWords.Count == 3)
                        {
                            myList.RemoveAt(2);
                        }
                        bool testYear = false;
                        int numMonth = 0;
                        // The month dictionary is chosen by which form appears anywhere in the
                        // phrase. The nominative form wins if both appear.
                        bool testMonthOne = testList(myWords, months);
                        bool testMonthTwo = testList(myWords, monthNRus);

                        Dictionary<int, string> myPareMonths = months;
                        if (!testMonthOne)
                        {
                            if (testMonthTwo)
                            {
                                myPareMonths = monthNRus;
                            }
                        }
                        // Only the first remaining word is checked as a month, so the month must
                        // come before the year.
                        for (int i = 0; i < myPareMonths.Count; i++)
                        {
                            if (myList[0] == myPareMonths[i + 1])
                            {
                                testYear = true;
                                numMonth = i + 1;
                            }
                        }
                        int findYear = 0;
                        bool boolFindDay = false;
                        // A second word that is not an int ends findChangeTimer at once and skips
                        // the full-date step. stop stays unset, so findNoteFree goes on to the
                        // sort step.
                        boolFindDay = int.TryParse(myList[1], out findYear);
                        if (!boolFindDay)
                        {
                            testYear = false;
                            return;
                        }
                        // A year outside the picker's range gives reply 33, and the method also
                        // returns without setting stop.
                        if (Convert.ToInt32(myList[1]) <= mainForm.dateTimePicker.MaxDate.Year && Convert.ToInt32(myList[1]) >= mainForm.dateTimePicker.MinDate.Year)
                        {
                        }
                        else
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 33);
                            return;
                        }
                        if (testYear) //Нашли год и туда-сюда, меняем только год
                        {
                            // The current day is kept but clamped to the target month. Example: 31
                            // January and 'февраль 2015' gives 28 February 2015, keeping the time
                            // of day.
                            int myDay = Math.Min(mainForm.dateTimePicker.Value.Day, DateTime.DaysInMonth(Convert.ToInt32(myList[1]), numMonth));
                            int myHour = mainForm.dateTimePicker.Value.Hour;
                            int myMinut = mainForm.dateTimePicker.Value.Minute;
                            int mySecond = mainForm.dateTimePicker.Value.Second;
                            //Надо узнать текущий (влияющий) месяц, для точного расчета (а то 28 марта 2013->29.02.2014 - ошибка)
                            int nowYear = Convert.ToInt32(mainForm.dateTimePicker.Value.Year);
                            int nowMonth = Convert.ToInt32(mainForm.dateTimePicker.Value.Month);
                            // Comparing both months on their 10th makes the range checks depend on
                            // month and year only.
                            DateTime timeNow = new DateTime(nowYear, nowMonth, 10);
                            DateTime timeNext = new DateTime(Convert.ToInt32(myList[1]), numMonth, 10);

                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                            if (orderData == 1)
                            {
                                mainForm.dateTimePicker.Value = new DateTime(Convert.ToInt32(myList[1]), numMonth, myDay, myHour,
                                                                         myMinut, mySecond);
                                mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                            }
                            else if (orderData == 0)
                            {
                                if (timeNext > timeNow)
                                {
                                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 41);
                                }
                                else
                                {
                                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                                    changeDate(mainForm, orderData, 0, numMonth, Convert.ToInt32(myList[1]));
                                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                                }
                            }
                            else if (orderData == 2)
                            {
                                if (timeNext < timeNow)
                                {
                                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 42);
                                }
                                else
                                {
                                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                                    changeDate(mainForm, orderData, 0, numMonth, Convert.ToInt32(myList[1]));
                                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                                }
                            }
                            // Set only when the first word was a month name; otherwise the phrase
                            // goes on to the full-date step.
                            this.stop = true;
                        }
                    }
                }
                
                //Старт анализа (1). Анализ даты из разных слов жддм
                if (!this.stop && myWords.Count == 1 && (myWords[0].Contains("-") || myWords[0].Contains(".") || myWords[0].Contains("/")) ||
                    (myWords.Count == 3 || myWords.Count == 4 && (myWords[3] == "г" || myWords[3] == "года" || myWords[3] == "год")))
                {
                    // Full-date step. It accepts one word containing '-', '.' or '/', three words,
                    // or four words ending in a Russian year word, and fills dataList with day,
                    // month and year parts.
                    if (myWords.Count == 1)
                    {
                        // A single word is split by getDataFromString, one part per call, through
                        // the shared tempText and punctuation fields.
                        tempText = myWords[0];
                        string symbol = "-";
                        // The separator is '.' if present, else '/', else '-'. Only that separator
                        // splits; any other is left inside a part.
                        if (myWords[0].Contains("."))
                        {
                            symbol = ".";
                        }
                        else if (myWords[0].Contains("/"))
                        {
                            symbol = "/";
                        }
                        // Example: '05.03.2015' gives ['05', '03', '2015'] after three calls, the
                        // last of which sets punctuation to -1.
                        do
                        {
                            getDataFromString(symbol);
                        } while (punctuation != -1);
                    }
                    else if (myWords.Count == 3)
                    {
                        // dataList now refers to the same list as myWords, so the Clear at the end
                        // of this block empties that word list too.
                        dataList = myWords;
                    }
                    else if (myWords.Count == 4)
                    {
                        //В этом случае не нужен разделитель (3-е слово)
                        List<string> temp2 = new List<string>(myWords);
                        // The trailing year word is dropped from a copy, leaving day, month and
                        // year.
                        temp2.RemoveAt(3);
                        dataList = temp2;
                    }
                    //Все разложено по своим полочкам, проверяем список на содержимое
                    bool test = true;
                    bool testMonth = false;
                    int idNumberMonth = 0;
                    // Every part must be an int, except the second, which may instead be a
                    // genitive month name; idNumberMonth then holds its number.
                    for (int i = 0; i < dataList.Count; i++)
                    {
                        int myValue = 0;
                        bool test2 = int.TryParse(dataList[i], out myValue);
                        if (!test2)
                        {
                            if (i != 1)
                            {
                                test = false;
                            }
                            //Если это месяц (2-й элемент в нашем списке)
                            else if (i == 1)
                            {
                                for (int j = 0; j < monthNRus.Count; j++)
                                {
                                    if (dataList[1] == monthNRus[j + 1])
                                    {
                                        testMonth = true;
                                        idNumberMonth = j + 1;
                                    }
                                }
                                if (!testMonth)
                                {
                                    test = false;
                                }
                            }
                        }
                    }
                    int dateDay = 0;
                    int dateMonth = 0;
                    int dateYear = 0;
                    if (test)
                    {
                        // Convert.ToInt16 throws for values beyond Int16, which ends in the catch
                        // below. Only parts 0 to 2 are read, so any extra part from a split word
                        // is ignored once it parses.
                        dateDay = Convert.ToInt16(dataList[0]);
                        if (dataList.Count >= 3)
                        {
                            dateYear = Convert.ToInt16(dataList[2]);
                        }
                        // A month given as a name uses idNumberMonth; otherwise the second part is
                        // the month number.
                        if (!testMonth) //Только русские числа или слова из монтов
                        {
                            dateMonth = Convert.ToInt16(dataList[1]);
                        }
                        else
                        {
                            dateMonth = idNumberMonth;
                        }
                        // Month numbers outside 1 to 12 reject the date.
                        if (dateMonth > 12 || dateMonth <= 0)
                        {
                            test = false;
                        }
                        else
                        {
                            // Example: '29.02.2015' is refused because February 2015 has 28 days.
                            int y1 = dateYear != 0 ? dateYear : mainForm.dateTimePicker.Value.Year;
                            int findDays = DateTime.DaysInMonth(y1, dateMonth);
                            // The day is checked against the month typed, in the typed year when
                            // one is given.
                            if (dateDay > findDays || dateDay <= 0)
                            {
                                test = false;
                            }
                        }
                    }
                    // A year is needed to apply anything, so a two-part date such as '05.03'
                    // passes the checks, changes nothing and leaves stop unset.
                    if (test && dateYear != 0 && dateMonth != 0 && dateDay != 0)
                    {
                        //С учетом времени выставляем
                        int myHourTime = mainForm.dateTimePicker.Value.Hour;
                        int myHourMinute = mainForm.dateTimePicker.Value.Minute;
                        int myHourSecond = mainForm.dateTimePicker.Value.Second;
                        int goYear = Convert.ToInt32(mainForm.dateTimePicker.Value.Year);
                        int goMonth = Convert.ToInt32(mainForm.dateTimePicker.Value.Month);
                        int goDay = Convert.ToInt32(mainForm.dateTimePicker.Value.Day);
                        // The current date without its time, for the range-bound comparisons.
                        DateTime timeNow = new DateTime(goYear, goMonth, goDay);
                        DateTime timeNext = new DateTime(dateYear, dateMonth, dateDay);
                        if (orderData == 1)
                        {
                            DateTime timeAdaptation = new DateTime(dateYear, dateMonth, dateDay, myHourTime, myHourMinute, myHourSecond);
                            // The new date, keeping the picker's time of day, must lie between the
                            // picker's MinDate and MaxDate; otherwise the reply is 41.
                            if (timeAdaptation >= mainForm.dateTimePicker.MinDate && timeAdaptation <= mainForm.dateTimePicker.MaxDate)
                            {
                                //Необходимо вывести информацию о Проведении операции
                                mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                                mainForm.dateTimePicker.Value = timeAdaptation;
                                //Формируем ответ на действие
                                mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                            }
                            else //Дата вышла за закрытые пределы
                            {
                                mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 41);
                            }
                        }
                        else if (orderData == 0)
                        {
                            // As in the earlier steps, a start after the current date or an end
                            // before it is refused.
                            if (timeNext > timeNow)
                            {
                                mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 41);
                            }
                            else
                            {
                                mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                                changeDate(mainForm, orderData, dateDay, dateMonth, dateYear);
                                mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                            }
                        }
                        else if (orderData == 2)
                        {
                            if (timeNext < timeNow)
                            {
                                mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 42);
                            }
                            else
                            {
                                mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                                changeDate(mainForm, orderData, dateDay, dateMonth, dateYear);
                                mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                            }
                        }
                        this.stop = true;
                    }
                    //Обнуление
                    punctuation = 0;
                    // The shared split state is reset here. The reset is inside the block, so it
                    // runs only when the block was entered.
                    tempText = "";
                    dataList.Clear();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //Старт анализа (2). Общий поиск фразы
        private void findFreePhrase(string allText,List<string> myWords,MainForm mainForm,OleDbConnection connectionDialog)
        {
            // Retries the step chain on subsets of the words. Subsets are coded as masks of '0'
            // and '1', one character per word, where '1' keeps the word. Phrases reaching here
            // have at most five words, so at most 32 masks are built.
            try
            {
                // The all-zero mask, one '0' per word, seeds the list.
                string limitString = "";
            int numIn = myWords.Count;
            List<string> hashList = new List<string>();
            //Длина 0 и 1 через ограничитель
            for (int i = 0; i < numIn; i++)
            {
                limitString += "0";
            }
            hashList.Add(limitString);

            // Breadth-first: the list grows while it is walked, and each mask adds the masks that
            // keep one more word. All 2^n masks therefore appear in order of how many words they
            // keep. Example for three words: 000, 100, 010, 001, 110, 101, 011, 111.
            for (int i = 0; i < hashList.Count; i++)
            {
                for (int j = 0; j < limitString.Length; j++)
                {
                    string first = "";
                    if (j != 0)
                    {
                        // first is the part of the mask before position j; it stays empty when j
                        // is 0.
                        first = hashList[i].Substring(0, j);
                    }
                    string last = "";
                    if (j != limitString.Length-1)
                    {
                        // last is the part after position j; it stays empty at the final position.
                        last = hashList[i].Substring(j + 1, limitString.Length - j - 1);
                    }

                    // Sets position j to '1'. If it was already '1' the mask repeats and is not
                    // added again.
                    string temp1 = first + "1" + last;
                    if (!hashList.Contains(temp1))
                    {
                        hashList.Add(temp1);
                    }
                }
            }

            //Сортируем
            List<string> newHashList = sortedList(hashList);

            //Проверяем алгоритмы
            for (int i = 0; i < newHashList.Count; i++)
            {
                // Each mask starts from a fresh copy of the full word list.
                List<string> tempMyWord = new List<string>(myWords);
                string element = newHashList[i];
                int num=0;
                for (int j = 0; j < element.Length; j++)
                {
                    if (element.Substring(j, 1) == "0")
                    {
                        // num counts the words already removed, so j - num is the position of word
                        // j in the shrinking copy. Example: mask 010 over [a, b, c] removes index
                        // 0, then index 2 - 1 = 1, leaving [b].
                        tempMyWord.RemoveAt(j-num);
                        num++;
                    }
                }
                // The all-zero mask gives an empty list and is skipped. The all-ones mask is not
                // skipped, so the first try repeats the full word list.
                if (tempMyWord.Count != 0 && newHashList[i] != limitString)
                {
                    // allText is passed unchanged, so steps that read the full text see the whole
                    // phrase every time; only the word list shrinks.
                    findNoteFree(allText, tempMyWord, mainForm, connectionDialog);
                }
                // A match inside the nested call sets the shared flag and ends the loop.
                if (this.stop)
                {
                    break;
                }
            }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //Все слова из текста и сдвиг
        private string getDataFromString(string symbol)
        {
            // Returns the part cut off by this call. The caller's loop reads dataList and
            // punctuation instead.
            string oneData = "";
            try
            {
                // Leading and trailing '.', '-' and '/' are trimmed first. This removes the
                // separator that the previous call left at the front.
                tempText = tempText.Trim(new char[] { '.' }).Trim(new char[] { '-' }).Trim(new char[] { '/' });
                // punctuation is the shared field tested by the loop in findChangeTimer. -1 means
                // this is the last part.
                punctuation = tempText.Trim().IndexOf(symbol, 0);
                if (punctuation != -1)
                {
                    oneData = tempText.Trim().Substring(0, punctuation);
                    // The part is removed but its separator is kept; the next call trims that
                    // separator.
                    tempText = tempText.Trim().Remove(0, punctuation);
                }
                else
                {
                    oneData = tempText;
                }
                // Only non-empty parts are stored, in lower case, so that month names match the
                // dictionaries.
                if (oneData != "")
                {
                    dataList.Add(oneData.ToLower());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return oneData;
        }

        //Все слова сдвига
        private Dictionary<int, string> propis()
        {
            // Maps 1 to 31 to ordinal words: neuter forms for ru-RU, some of them two words, and
            // hyphenated forms from 21 on for en-US. Other UI cultures get an empty map, so no
            // ordinal matches.
            Dictionary<int, string> days = new Dictionary<int, string>();
            try
            {
                // The map is rebuilt on every call, and findChangeTimer calls it inside its loop.
                if (Thread.CurrentThread.CurrentUICulture.ToString() == "ru-RU")
                {
                    days.Add(1, "первое");
                    days.Add(2, "второе");
                    days.Add(3, "третье");
                    days.Add(4, "четвертое");
                    days.Add(5, "пятое");
                    days.Add(6, "шестое");
                    days.Add(7, "седьмое");
                    days.Add(8, "восьмое");
                    days.Add(9, "девятое");
                    days.Add(10, "десятое");
                    days.Add(11, "одиннадцатое");
                    days.Add(12, "двенадцатое");
                    days.Add(13, "тринадцатое");
                    days.Add(14, "четырнадцатое");
                    days.Add(15, "пятнадцатое");
                    days.Add(16, "шестнадцатое");
                    days.Add(17, "семнадцатое");
                    days.Add(18, "восемнадцатое");
                    days.Add(19, "девятнадцатое");
                    days.Add(20, "двадцатое");
                    days.Add(21, "двадцать первое");
                    days.Add(22, "двадцать второе");
                    days.Add(23, "двадцать третье");
                    days.Add(24, "двадцать четвертое");
                    days.Add(25, "двадцать пятое");
                    days.Add(26, "двадцать шестое");
                    days.Add(27, "двадцать седьмое");
                    days.Add(28, "двадцать восьмое");
                    days.Add(29, "двадцать девятое");
                    days.Add(30, "тридцатое");
                    days.Add(31, "тридцать первое");
                }
                else if (Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                {
                    days.Add(1, "first");
                    days.Add(2, "second");
                    days.Add(3, "third");
                    days.Add(4, "fourth");
                    days.Add(5, "fifth");
                    days.Add(6, "sixth");
                    days.Add(7, "seventh");
                    days.Add(8, "eighth");
                    days.Add(9, "ninth");
                    days.Add(10, "tenth");
                    days.Add(11, "eleventh");
                    days.Add(12, "twelfth");
                    days.Add(13, "thirteenth");
                    days.Add(14, "fourteenth");
                    days.Add(15, "fifteenth");
                    days.Add(16, "sixteenth");
                    days.Add(17, "seventeenth");
                    days.Add(18, "eighteenth");
                    days.Add(19, "nineteenth");
                    days.Add(20, "twentieth");
                    days.Add(21, "twenty-first");
                    days.Add(22, "twenty-second");
                    days.Add(23, "twenty-third");
                    days.Add(24, "twenty-fourth");
                    days.Add(25, "twenty-fifth");
                    days.Add(26, "twenty-sixth");
                    days.Add(27, "twenty-seventh");
                    days.Add(28, "twenty-eighth");
                    days.Add(29, "twenty-ninth");
                    days.Add(30, "thirtieth");
                    days.Add(31, "thirty-first");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return days;
        }

        //Сортировка лишних элементов строки поиска
        private void findFreeSort(string allText, List<string> myWords, MainForm mainForm, OleDbConnection connectionDialog)
        {
            // Handles a two-word sort request. It resolves the typed column name to a column of
            // the grid in use and passes it to CommandClass.command108, or gives reply 36.
            try
            {

                if (myWords.Count == 2)
                {
                    // Exactly two words, one of them a sort word; the other word is the column
                    // name.
                    if (myWords.Contains("сортировка") || myWords.Contains("сортировать") || myWords.Contains("sort"))
                    {
                        //Передаем колонки, используемые в Объекте (2-е слово)
                        List<string> tableColumnBase = getFromBase.getListString(mainForm.connection, "Columns", " WHERE ObjectOrOperation NOT LIKE '3'", "NameColumnBase", null);
                        // Base and display names from every ObjectOrOperation value except 3.
                        List<string> tableColumn = getFromBase.getListString(mainForm.connection, "Columns", " WHERE ObjectOrOperation NOT LIKE '3'", "NameColumn", null);

                        //Дополнительно: передаем результаты из Отчетной формы
                        string languageParameter = "NameColumn_rus";
                        // The report column names are read in the UI language.
                        if (Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                        {
                            languageParameter = "NameColumn_en";
                        }
                        // ReportColumns rows are chosen by FactPlan: 0 while the fact menu item is
                        // checked, 1 otherwise.
                        int factPlan = 0;
                        if (!mainForm.factToolStripMenuItem.Checked)
                        {
                            factPlan = 1;
                        }
                        List<string> tableColumnStructuring = getFromBase.getListString(connectionDialog, "ReportColumns", " WHERE FactPlan = " + factPlan, languageParameter, null);

                        // num points to the word that is not the sort word: 1 unless the second
                        // word is itself a sort word.
                        int num = 1;
                        if (myWords[1] == "сортировка" || myWords[1] == "сортировать" || myWords[1] == "sort")
                        {
                            num = 0;
                        }
                        string nameColumn = myWords[num].ToLower();
                        // Lower-cased, then the first letter upper-cased, to compare with the
                        // stored names.
                        nameColumn = nameColumn.Substring(0, 1).ToUpper() + nameColumn.Substring(1, nameColumn.Length - 1);

                        //Команда послана
                        //Корректировка для определения имени колонки при одинаковых именах
                        if (tableColumnBase.Contains(nameColumn) || tableColumn.Contains(nameColumn) || tableColumnStructuring.Contains(nameColumn))
                        {
                            // getPlace returns a position number. testNameColumn maps it to a
                            // grid: 1 and 4 the object grid, 2 and 3 the object tree, 5 the
                            // operation grid, 6 and 7 the operation tree.
                            int position = executeCommand.getPlace(mainForm);
                            string transferColumnName = "";
                            // At positions 3 and 6, a name equal to the first ColumnName row of
                            // dataGridViewIcons sorts the tree's own column, ColumnTree or
                            // ColumnTree2. At positions 4 and 7 such a name is mapped to its base
                            // name through NameColumn or NameColumn2.
                            if (position == 3 && nameColumn == mainForm.dataGridViewIcons.Rows[0].Cells["ColumnName"].Value.ToString())
                            {
                                transferColumnName = "ColumnTree";
                            }
                            else if (position == 4 && nameColumn == mainForm.dataGridViewIcons.Rows[0].Cells["ColumnName"].Value.ToString())
                            {
                                transferColumnName = getFromBase.getString(mainForm.connection, "Columns", " WHERE NameColumn = '" + sqlText(nameColumn) + "'", "NameColumnBase", null);
                            }
                            else if (position == 6 && nameColumn == mainForm.dataGridViewIcons.Rows[0].Cells["ColumnName"].Value.ToString())
                            {
                                transferColumnName = "ColumnTree2";
                            }
                            else if (position == 7 && nameColumn == mainForm.dataGridViewIcons.Rows[0].Cells["ColumnName"].Value.ToString())
                            {
                                transferColumnName = getFromBase.getString(mainForm.connection, "Columns", " WHERE NameColumn2 = '" + sqlText(nameColumn) + "'", "NameColumnBase", null);
                            }
                            else if (tableColumnBase.Contains(nameColumn) || tableColumn.Contains(nameColumn))
                            {
                                // A base name is passed as the user typed it, not capitalized,
                                // while the Contains test used the capitalized form.
                                if (tableColumnBase.Contains(nameColumn))
                                {
                                    transferColumnName = myWords[num];
                                }
                                else if (tableColumn.Contains(nameColumn))
                                {
                                    transferColumnName = getFromBase.getString(mainForm.connection, "Columns", " WHERE NameColumn = '" + sqlText(nameColumn) + "'", "NameColumnBase", null);
                                }
                            }
                            else if (tableColumnStructuring.Contains(nameColumn))
                            {
                                // Report names are mapped to their base name for the same language
                                // and FactPlan.
                                transferColumnName = getFromBase.getString(connectionDialog, "ReportColumns", " WHERE " + languageParameter + " = '" + sqlText(nameColumn) + "' AND FactPlan = " + factPlan, "NameColumnBase", null);
                            }

                            //Проверка на наличие колонки
                            bool testNam = testNameColumn(mainForm, position, transferColumnName);
                            // Reply 36 when the resolved name is not a column of the grid for this
                            // position.
                            if (testNam)
                            {
                                //Вызываем команду
                                executeCommand.command108(mainForm, connectionDialog, transferColumnName, position);
                            }
                            else
                            {
                                mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 36);
                            }

                        }
                        else
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 36);
                        }
                        // stop is set for every phrase containing a sort word, even when no column
                        // was found.
                        this.stop = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //Проверка названия колонки на наличие (не важно в каком регистре)
        private bool testNameColumn(MainForm mainForm, int position, string nameColumn)
        {
            // The == compare is exact and case-sensitive. A position outside 1 to 7 returns false.
            bool found = false;
            try
            {

                // Each branch scans the whole column list of its grid; found stays true once set.
                if (position == 1)
                {
                    for (int i = 0; i < mainForm.ObjectdataGridView.Columns.Count; i++)
                    {
                        if (mainForm.ObjectdataGridView.Columns[i].Name == nameColumn)
                        {
                            found = true;
                        }
                    }
                }
                else if (position == 2)
                {
                    for (int i = 0; i < mainForm.dataGridViewTree.Columns.Count; i++)
                    {
                        if (mainForm.dataGridViewTree.Columns[i].Name == nameColumn)
                        {
                            found = true;
                        }
                    }
                }
                else if (position == 3)
                {
                    for (int i = 0; i < mainForm.dataGridViewTree.Columns.Count; i++)
                    {
                        if (mainForm.dataGridViewTree.Columns[i].Name == nameColumn)
                        {
                            found = true;
                        }
                    }
                }
                else if (position == 4)
                {
                    for (int i = 0; i < mainForm.ObjectdataGridView.Columns.Count; i++)
                    {
                        if (mainForm.ObjectdataGridView.Columns[i].Name == nameColumn)
                        {
                            found = true;
                        }
                    }
                }
                else if (position == 5)
                {
                    for (int i = 0; i < mainForm.OperationdataGridView.Columns.Count; i++)
                    {
                        if (mainForm.OperationdataGridView.Columns[i].Name == nameColumn)
                        {
                            found = true;
                        }
                    }
                }
                else if (position == 6)
                {
                    for (int i = 0; i < mainForm.dataGridViewTree2.Columns.Count; i++)
                    {
                        if (mainForm.dataGridViewTree2.Columns[i].Name == nameColumn)
                        {
                            found = true;
                        }
                    }
                }
                else if (position == 7)
                {
                    for (int i = 0; i < mainForm.dataGridViewTree2.Columns.Count; i++)
                    {
                        if (mainForm.dataGridViewTree2.Columns[i].Name == nameColumn)
                        {
                            found = true;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return found;
        }

        //Сортировка 1-х позиций в 1-2-4-8
        private List<string> sortedList(List<string> myList)
        {
            // Input is the mask list from findFreePhrase; the result decides the order in which
            // subsets are tried.
            List<string> newList = new List<string>();

            try
            {
                // Each entry is added exactly once, at the j equal to its count of '1' characters,
                // so newList keeps the input order.
                for (int i = 0; i < myList.Count; i++)
                {
                    for (int j = 0; j <= myList.Count; j++)
                    {
                        if ((myList[i].Replace("0", "").Length) == j)
                        {
                            newList.Add(myList[i]);
                        }
                    }
                }
                // Reversing the breadth-first list puts masks that keep the most words first. For
                // three words the order is 111, 011, 101, 110, 001, 010, 100, 000.
                newList.Reverse();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return newList;
        }

        //Изменение даты в зависимости от выбора (с-о-до)
        private void changeDate(MainForm mainForm, int numDate, int day, int month, int year)
        {
            // Writes one range bound into the Parameter table and refreshes the form. Parts passed
            // as 0 are filled from the picker's current date.
            try
            {
                int myDay = Convert.ToInt32(mainForm.dateTimePicker.Value.Day);
                int myMonth = Convert.ToInt32(mainForm.dateTimePicker.Value.Month);
                int myYear = Convert.ToInt32(mainForm.dateTimePicker.Value.Year);
                // numDate 2 targets the end (future) settings. Any other value, which is 0 from
                // findChangeTimer, targets the start (past) ones.
                string nameDefault = "DefaultPast"; //Начиная ДО(1) выбранной даты
                if (numDate == 2) //После (2) выбранной даты
                {
                    nameDefault = "DefaultFuture";
                }

                //Выставляем свободную дату
                OleDbCommand oleDbCommand1 = new OleDbCommand("UPDATE Parameter SET ValueParameter = '4' WHERE NameParameter LIKE '" + nameDefault + "'", mainForm.connection);
                // DefaultPast or DefaultFuture is set to '4' before the date itself is written.
                oleDbCommand1.ExecuteNonQuery();

                //Заносим дату в зависимости от выбора
                string namePastOrFutureDateTimePicker = "PastDateTimePicker";
                if (numDate == 2)
                {
                    namePastOrFutureDateTimePicker = "FutureDateTimePicker";
                }

                // The set of non-zero parts picks the case. Day plus year without a month matches
                // no case and writes no date.
                if (day != 0 && month == 0 && year == 0)
                {
                    string fullData = day + "." + myMonth + "." + myYear;
                    OleDbCommand oleDbCommand2 = new OleDbCommand("UPDATE Parameter SET ValueParameter = '" + fullData + "' WHERE NameParameter LIKE '" + namePastOrFutureDateTimePicker + "'", mainForm.connection);
                    oleDbCommand2.ExecuteNonQuery();
                    // afterProperty runs after each write; the same call ends every case below.
                    mainForm.afterProperty();
                }
                else if (day == 0 && month != 0 && year == 0)
                {
                    // Only this case pads the month to two digits.
                    string monthString = month.ToString();
                    if (monthString.Length == 1)
                    {
                        monthString = "0" + monthString;
                    }
                    // Example: picker at 31 January 2015 and month 2 gives '28.02.2015', because
                    // the day is clamped to the month's length.
                    int daysInThisMonth = DateTime.DaysInMonth(myYear, month);
                    if (myDay > daysInThisMonth)
                    {
                        myDay = daysInThisMonth;
                    }
                    string fullData = myDay + "." + monthString + "." + myYear;
                    OleDbCommand oleDbCommand2 = new OleDbCommand("UPDATE Parameter SET ValueParameter = '" + fullData + "' WHERE NameParameter LIKE '" + namePastOrFutureDateTimePicker + "'", mainForm.connection);
                    oleDbCommand2.ExecuteNonQuery();
                    mainForm.afterProperty();
                }
                else if (day == 0 && month == 0 && year != 0)
                {
                    // Year only: the picker's day and month are kept as they are.
                    string fullData = myDay + "." + myMonth + "." + year;
                    OleDbCommand oleDbCommand2 = new OleDbCommand("UPDATE Parameter SET ValueParameter = '" + fullData + "' WHERE NameParameter LIKE '" + namePastOrFutureDateTimePicker + "'", mainForm.connection);
                    oleDbCommand2.ExecuteNonQuery();
                    mainForm.afterProperty();
                }
                else if (day != 0 && month != 0 && year == 0)
                {
                    // Day and month come from the phrase, which findChangeTimer already checked
                    // against the month's length.
                    string fullData = day + "." + month + "." + myYear;
                    OleDbCommand oleDbCommand2 = new OleDbCommand("UPDATE Parameter SET ValueParameter = '" + fullData + "' WHERE NameParameter LIKE '" + namePastOrFutureDateTimePicker + "'", mainForm.connection);
                    oleDbCommand2.ExecuteNonQuery();
                    mainForm.afterProperty();
                }
                else if (day == 0 && month != 0 && year != 0)
                {
                    // The day is clamped for the target month in the target year, so 31 January
                    // moved to February 2016 becomes 29.
                    int daysInThisMonth = DateTime.DaysInMonth(year, month);
                    if (myDay > daysInThisMonth)
                    {
                        myDay = daysInThisMonth;
                    }
                    string fullData = myDay + "." + month + "." + year;
                    OleDbCommand oleDbCommand2 = new OleDbCommand("UPDATE Parameter SET ValueParameter = '" + fullData + "' WHERE NameParameter LIKE '" + namePastOrFutureDateTimePicker + "'", mainForm.connection);
                    oleDbCommand2.ExecuteNonQuery();
                    mainForm.afterProperty();
                }
                else if (day != 0 && month != 0 && year != 0)
                {
                    // All three parts given: the date is written exactly as passed.
                    string fullData = day + "." + month + "." + year;
                    OleDbCommand oleDbCommand2 = new OleDbCommand("UPDATE Parameter SET ValueParameter = '" + fullData + "' WHERE NameParameter LIKE '" + namePastOrFutureDateTimePicker + "'", mainForm.connection);
                    oleDbCommand2.ExecuteNonQuery();
                    mainForm.afterProperty();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //Проверяем слова или числа на наличие и для месяцев, и для дат, и которые
        private bool testList(List<string> myWords, Dictionary<int, string> months)
        {
            // True as soon as any word equals any dictionary value.
            bool test = false;
            foreach (KeyValuePair<int, string> pair in months)
            {
                for (int j = 0; j < myWords.Count; j++)
                {
                    // The break leaves only the inner loop. The outer loop keeps going without
                    // changing the result.
                    if (pair.Value.Equals(myWords[j]))
                    {
                        test = true;
                        break;
                    }
                }
            }
            return test;
        }

        //Удвоение апострофов в строковом значении для записи в условие запроса
        private string sqlText(string value)
        {
            // Doubles single quotes for SQL literals; null gives ''. Example: "it's" becomes
            // "it''s".
            return value == null ? "" : value.Replace("'", "''");
        }

        //Все процедуры вывода проведения операций провода объектов и операций в результирующих регионах показа
        private void selectOperations(List<int> idOperations, MainForm mainForm,string lastWord)
        {
            // Shows only the listed operations in the operation grid. It switches to the operation
            // tab, leaves file mode through outRegimFile, and steps progressBar1 from 0 to 100
            // along the way.
            try
            {
                // Inner catch: any failure resets the buttons and cursor with no message. The
                // outer catch only sees errors raised by that recovery.
                try
                {
                    mainForm.progressBar1.Value = 0;
                    mainForm.quarantineYes = false;
                    mainForm.stopCancelFilterButton = true;
                    // goToOperationObjectFunction stays true for the rest of this method on the
                    // normal path.
                    mainForm.goToOperationObjectFunction = true;
                    // The tab switch happens only from the objects tab; on any other tab the
                    // current tab stays.
                    if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject)
                    {
                        mainForm.MainFormtabControl.SelectedTab = mainForm.tabOperation;
                    }
                    mainForm.folderToolStripMenuItem.Checked = false;
                    mainForm.progressBar1.Value = 10;
                    string mSearchString = "";
                    string mFrom = "Operations";
                    // getLinkFilter1 builds the select text; the WHERE clause below is appended to
                    // it.
                    string sLink = mainForm.getLinkFilter1(1, 1, 3, mSearchString, mFrom, "select Operations.* ", false);
                    string findWhere = "";
                    // The IDs are joined with OR. Example: [4, 9] gives ' Operations.ID = 4 OR
                    // Operations.ID = 9'.
                    for (int i = 0; i < idOperations.Count; i++)
                    {
                        if (i == 0)
                        {
                            findWhere += " Operations.ID = " + idOperations[i]+"";
                        }
                        else
                        {
                            findWhere += " OR Operations.ID = " + idOperations[i]+"";
                        }
                    }
                    //Готовим таблицу вывода по проведенным операциям
                    OleDbCommand oleDbCommand2 = new OleDbCommand(sLink + " WHERE " + findWhere, mainForm.connection); 
                    DataTable dataTable2 = new DataTable("Operations");
                    OleDbDataAdapter oleDbDataAdapter2 = new OleDbDataAdapter(oleDbCommand2);
                    // The adapter fills a new table, which replaces the grid's data source.
                    oleDbDataAdapter2.Fill(dataTable2);
                    mainForm.progressBar1.Value = 20;
                    mainForm.OperationdataGridView.DataSource = dataTable2;
                    mainForm.progressBar1.Value = 30;
                    // The FactPlan column is hidden in both grids.
                    mainForm.ObjectdataGridView.Columns["FactPlan"].Visible = false;
                    mainForm.OperationdataGridView.Columns["FactPlan"].Visible = false;
                    // The window title is built from two message texts around the user name, and
                    // is also stored as headerOperation.
                    mainForm.Text = String.Format(getCulture.getMessage(7) + mainForm.userName + getCulture.getMessage(76));
                    mainForm.headerOperation = mainForm.Text;
                    mainForm.progressBar1.Value = 40;
                    // The word filter flag is cleared and crossingObject is set before
                    // outRegimFile runs.
                    mainForm.filterOn2 = false;
                    mainForm.crossingObject = true;
                    mainForm.outRegimFile();
                    mainForm.progressBar1.Value = 50;
                    mainForm.tableViewToolStripMenuItem.Checked = true;
                    mainForm.OperationdataGridView.ClearSelection();
                    mainForm.dataTree2Changed = true;
                    // Checked-file state is saved, then the cancel-filter controls are disabled
                    // and readFileAndReport runs.
                    mainForm.saveCheckedFile();
                    mainForm.progressBar1.Value = 60;
                    mainForm.toolStripButtonCancelFilter.Enabled = false;
                    mainForm.cancelFilterToolStripMenuItem.Enabled = false;
                    mainForm.readFileAndReport();
                    mainForm.progressBar1.Value = 70;
                    mainForm.dataTreeChanged = true;
                    mainForm.dataObjectChanged = true;

                    //Даты при загрузке - пустые!
                    mainForm.dateTimePicker.Visible = false;
                    // The date picker is replaced by pictureBoxTimePickerNull at fixed coordinates
                    // while these results are shown.
                    mainForm.pictureBoxTimePickerNull.Visible = true;
                    mainForm.pictureBoxTimePickerNull.Location = new System.Drawing.Point(143, 29);
                    // Cleared before the button panel is refreshed.
                    mainForm.goToOperationObjectFunction = false;

                    mainForm.progressBar1.Value = 80;
                    //Переводим кнопки
                    switchButtons2.panelButtons(mainForm.connection, mainForm);
                    mainForm.progressBar1.Value = 100;
                    mainForm.Cursor = Cursors.Default;
                }
                catch (Exception)
                {
                    // The recovery path only refreshes the buttons through switchButtons2 and
                    // restores the cursor.
                    switchButtons2.panelButtons(mainForm.connection, mainForm);
                    mainForm.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows only objects whose Plus field refers to one of the listed operations. It switches
        /// to the objects tab and uses the same sequence of form calls as selectOperations.
        /// </summary>
        private void selectObjects(List<int> idOperations, MainForm mainForm,string lastWord)
        {
            try
            {
                // The same progress steps and form flags as selectOperations, in object terms.
                mainForm.progressBar1.Value = 0;
                mainForm.quarantineYes = false;
                mainForm.stopCancelFilterButton = true;
                mainForm.goToOperationObjectFunction = true;
                // Switches only away from the operations tab; any other tab stays selected.
                if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation)
                {
                    mainForm.MainFormtabControl.SelectedTab = mainForm.tabObject;
                }
                mainForm.folderToolStripMenuItem.Checked = false;
                string mSearchString = "";
                // Objects are joined to Operations twice, as o1 on Plus and o2 on Minus, but only
                // Objects.* is selected.
                string mFrom = "(Objects LEFT JOIN Operations AS o1 ON Objects.Plus = o1.Id) LEFT JOIN Operations AS o2 ON Objects.Minus = o2.Id";
                string sLink = mainForm.getLinkFilter1(0, 1, 3, mSearchString, mFrom, "SELECT Objects.* ", false);
                string findWhere = "";
                // The IDs are joined with OR on Plus only. Example: [4, 9] gives ' Objects.Plus =
                // 4 OR Objects.Plus = 9', ordered by NameObject.
                for (int i = 0; i < idOperations.Count; i++)
                {
                    if (i == 0)
                    {
                        findWhere += " Objects.Plus = " +idOperations[i]+"";
                    }
                    else
                    {
                        findWhere += " OR Objects.Plus = " + idOperations[i]+"";
                    }
                }
                mainForm.progressBar1.Value = 10;
                //Готовим таблицу вывода по проведенным операциям
                OleDbCommand oleDbCommand3 = new OleDbCommand(sLink + " WHERE " + findWhere + " ORDER BY Objects.NameObject Asc", mainForm.connection);
                DataTable dataTable3 = new DataTable("Objects");
                OleDbDataAdapter oleDbDataAdapter3 = new OleDbDataAdapter(oleDbCommand3);
                oleDbDataAdapter3.Fill(dataTable3);
                // The loaded table replaces the object grid's data source.
                mainForm.ObjectdataGridView.DataSource = dataTable3;

                mainForm.progressBar1.Value = 30;
                // The title is built like the one in selectOperations, but with a different
                // trailing message, and is stored as headerObject.
                mainForm.Text = String.Format(getCulture.getMessage(7) + mainForm.userName + getCulture.getMessage(77));
                mainForm.headerObject = mainForm.Text;
                // The row filter flag for the objects tab is cleared.
                mainForm.filterOn = false;
                mainForm.progressBar1.Value = 40;
                mainForm.outRegimFile();
                
                mainForm.progressBar1.Value = 50;
                mainForm.ObjectdataGridView.ClearSelection();
                mainForm.listViewIcons.SelectedItems.Clear();
                //Переключаем таблицу автоматически в режим "все объекты"
                if (mainForm.tableViewToolStripMenuItem.Checked)
                {
                    // Table mode shows the object grid alone.
                    mainForm.dataGridViewTree.Visible = false;
                    mainForm.splitContainer1.Visible = false;
                    mainForm.ObjectdataGridView.Visible = true;
                }
                else
                {
                    // Otherwise the icon view in splitContainer1 is shown and rebuilt with
                    // makeListViewObject.
                    mainForm.dataGridViewTree.Visible = false;
                    mainForm.ObjectdataGridView.Visible = false;
                    mainForm.splitContainer1.Visible = true;
                    mainForm.makeListViewObject();
                }

                // crossingOperation is set before the checked-file save and readFileAndReport.
                mainForm.crossingOperation = true;
                mainForm.progressBar1.Value = 60;
                mainForm.saveCheckedFile();
                mainForm.progressBar1.Value = 70;
                mainForm.toolStripButtonCancelFilter.Enabled = false;
                mainForm.cancelFilterToolStripMenuItem.Enabled = false;
                mainForm.readFileAndReport();
                mainForm.progressBar1.Value = 80;
                mainForm.dataTreeChanged = true;
                mainForm.dataObjectChanged = true;

                //Даты при загрузке - пустые!
                mainForm.dateTimePicker.Visible = false;
                mainForm.pictureBoxTimePickerNull.Visible = true;
                mainForm.pictureBoxTimePickerNull.Location = new System.Drawing.Point(143, 29);
                mainForm.progressBar1.Value = 90;
                // Cleared before the buttons are refreshed, as in selectOperations.
                mainForm.goToOperationObjectFunction = false;

                switchButtons.panelButtons(mainForm.connection, mainForm);
                mainForm.progressBar1.Value = 100;
                mainForm.Cursor = Cursors.Default;
            }
            catch (Exception)
            {
                // Any failure only refreshes the buttons and restores the cursor, with no message.
                switchButtons.panelButtons(mainForm.connection, mainForm);
                mainForm.Cursor = Cursors.Default;
            }
        }

		#endregion
	}
}
