/*
 * Restores saved layout and applies the interface language to the main form, and handles a few
 * small menu and toolbar events. Layout values come from the Parameter table, read row by row over
 * the form's shared connection field. The language switch compares the current thread's UI culture
 * by exact name. It rewrites menu, tooltip, label and grid header texts from literals, then
 * updates display names stored in the Columns and Parameter tables. Report grid headers take their
 * text from getCulture.getMessage codes and then hand off to getReport. Every method here except
 * setCultureReportGield catches any exception, resets the cursor and shows the message in an error
 * box, so a failure only ends that method.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace PrivoRio
{
    /// <summary>
    /// Основная форма
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Чтение сортировки столбцов и размеров разделителей на основной форме
        /// </summary>
        private void readSizeMainWin()
        {
            // Scans every row of Parameter rather than querying the four keys, comparing
            // NameParameter by exact, case-sensitive equality. Rows with other names are skipped.
            // If a key appears twice, the later row read wins, because each match simply
            // overwrites the control's value. A key that is absent leaves the designer's default
            // in place.
            try
            {
                // The command runs on the form's connection field, which must already be open;
                // otherwise ExecuteReader throws and the catch below reports it.
                OleDbCommand command = new OleDbCommand("SELECT * FROM Parameter", connection);
                OleDbDataReader reader = command.ExecuteReader();
                // The four checks are independent ifs rather than else-ifs, so each row is tested
                // against every key even after one matches.
                while (reader.Read())
                {
                    // ValueParameter goes through Convert.ToInt32, so a stored "250" sets the
                    // first splitter to 250 pixels. A non-numeric text throws FormatException and
                    // a DBNull value throws InvalidCastException. Either one ends the loop, so
                    // rows after it are not applied.
                    if (reader["NameParameter"].ToString() == "panel1Width")
                    {
                        splitContainer1.SplitterDistance = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    if (reader["NameParameter"].ToString() == "nameField1Width")
                    {
                        // The name indexer on a grid's Columns returns null when no column has
                        // that name, so a renamed designer column makes this line throw
                        // NullReferenceException, which the catch handles.
                        dataGridViewIcons.Columns["ColumnName"].Width = Convert.ToInt32(reader["ValueParameter"]);
                    }

                    // The second splitter and second property grid follow the same pattern for the
                    // other tab's panel, under their own parameter names.
                    if (reader["NameParameter"].ToString() == "panel2Width")
                    {
                        splitContainer2.SplitterDistance = Convert.ToInt32(reader["ValueParameter"]);
                    }
                    if (reader["NameParameter"].ToString() == "nameField2Width")
                    {
                        // This grid's column is named ColumnName2, not ColumnName, so the key and
                        // the column name here must change together.
                        dataGridViewIcons2.Columns["ColumnName2"].Width = Convert.ToInt32(reader["ValueParameter"]);
                    }
                }
                reader.Close();
            }
            #region ManyCatch
            catch (Exception ex)
            {
                // The cursor goes back to the default before the modal box appears. The caption
                // comes from getMessage(1) and the body is the raw exception message.
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion
        }


        /// <summary>
        /// Видимость служебного меню
        /// </summary>
        private void toolStripButtonWorkMenu_Click(object sender, EventArgs e)
        {
            // The menu item's Checked flag is the single source of the service-menu state; the
            // toolbar button only flips it and swaps its own icon to show the result.
            try
            {
                if (workMenuToolStripMenuItem.Checked)
                {
                    workMenuToolStripMenuItem.Checked = false;
                    // Image.FromFile resolves this relative path against the process's current
                    // working directory. If the file is not found it throws, and the two calls
                    // below are skipped for this click.
                    toolStripButtonWorkMenu.Image = Image.FromFile("Picture/Cloud3.png"); //"Еще" выключено
                }
                else
                {
                    // Checked is set before the icon is loaded, so it already holds the new state
                    // when visibleWorkMenu and writeWorkMenu run.
                    workMenuToolStripMenuItem.Checked = true;
                    toolStripButtonWorkMenu.Image = Image.FromFile("Picture/Cloud2.png"); //"Еще" включено
                }
                // Visibility is applied first and the stored setting is written second, both after
                // the flag has changed.
                visibleWorkMenu(); //видимисть служебного меню
                writeWorkMenu();   //запись в базу видимости служебного меню
            }
            #region ManyCatch
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion
        }

        /// <summary>
        /// Выбор перехода к форуму
        /// </summary>
        private void forumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Process.Start with a web address lets the shell open it in the default browser.
                // A failure, for example no registered handler, surfaces as an exception caught
                // below.
                System.Diagnostics.Process.Start("http://forum.example/forum/8/");
            }
            #region ManyCatch
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion
        }

        /// <summary>
        /// Установка всей текстовой информации на форме в соответствии с выбранным языком интерфейса
        /// </summary>
        private void setCultureInMainForm() //установка текста на форме в соответствии с выбранным языком пользователя
        {
            try
            {
                // getMessageText runs first, before either branch assigns tableLingvo in this
                // call.
                getCulture.getMessageText();
                #region Russian
                // Only exactly "ru-RU" and "en-US" are handled. Any other culture, including a
                // neutral one such as "ru", leaves every text and both database tables unchanged.
                if (Thread.CurrentThread.CurrentUICulture.ToString() == "ru-RU")
                {
                    //Бд Сообщений
                    getCulture.tableLingvo = "MessageRu";
                    //главная форма
                    this.Text = "Учетная Логика";
                    //базовая
                    baseToolStripMenuItem.Text = "База";
                    // All texts are literals inside each branch, so adding a control means setting
                    // it in both branches to keep the two languages in step.
                    userToolStripMenuItem.Text = "Войти под именем...";
                    ParametresObjectsAndOperationsToolStripMenuItem.Text = "Поля...";
                    linkBaseToolStripMenuItem.Text = "Подключить базы...";
                    importToolStripMenuItem.Text = "Импорт...";
                    exportToolStripMenuItem.Text = "Экспорт";
                    clearToolStripMenuItem.Text = "Очистить";
                    clearPlanToolStripMenuItem.Text = "Плановые данные";
                    clearBaseToolStripMenuItem.Text = "Всю базу";
                    CloseProgramme.Text = "Выход";
                    //операционная
                    ObjectsToolStripMenuItem.Text = "Операции";
                    AddToolStripMenuItem.Text = "Добавить...";
                    JointToolStripMenuItem.Text = "Соединить...";
                    ChangeToolStripMenuItem.Text = "Изменить...";
                    DeliverToolStripMenuItem.Text = "Передать...";
                    CutToolStripMenuItem.Text = "Разделить...";
                    DeleteToolStripMenuItem.Text = "Удалить...";
                    multiEditToolStripMenuItem.Text = "Изменить свойство...";
                    rememberToolStripMenuItem.Text = "Поместить в накопитель";
                    forgetToolStripMenuItem.Text = "Очистить накопитель";
                    autoreplaceToolStripMenuItem.Text = "Автозамена...";
                    autoactionToolStripMenuItem.Text = "Автодействия";
                    autoOperationToolStripMenuItem.Text = "Настроить...";
                    goAutoActionToolStripMenuItem.Text = "Выполнить";
                    // The Files submenu captions here match the service-menu file items set
                    // further down, which receive identical texts.
                    filesToolStripMenuItem.Text = "Файлы";
                    openFile2ToolStripMenuItem.Text = "Открыть файл";
                    addFile2ToolStripMenuItem.Text = "Добавить ссылку...";
                    deleteFile2ToolStripMenuItem.Text = "Удалить ссылку";
                    toolStripMenuItemPathFile.Text = "В расположение файла";
                    //выборка
                    viewToolStripMenuItem.Text = "Выборка";
                    pickerToolStripMenuItem.Text = "Сейчас (начальное положение)";
                    filterToolStripMenuItem.Text = "Фильтр...";
                    cancelFilterToolStripMenuItem.Text = "Показать все";
                    QuarantineToolStripMenuItem.Text = "Карантин";
                    foldersToolStripMenuItem.Text = "Папки";
                    // Two separate menu items, foldersToolStripMenuItem and
                    // folderToolStripMenuItem, get the same caption.
                    folderToolStripMenuItem.Text = "Папки";
                    upLevelToolStripMenuItem.Text = "На уровень вверх";
                    downLevelToolStripMenuItem.Text = "На уровень вниз";
                    statusToolStripMenuItem.Text = "Факт/План";
                    factToolStripMenuItem.Text = "Факт";
                    planToolStripMenuItem.Text = "План";
                    compositionToolStripMenuItem.Text = "Состав вещи...";
                    visualLinkToolStripMenuItem.Text = "Визуализатор связей";
                    crossToToolStripMenuItem.Text = "Перейти на";
                    pastToolStripMenuItem.Text = "Прошлые вещи";
                    futureToolStripMenuItem.Text = "Будущие вещи";
                    toOperationToolStripMenuItem.Text = "Действие поступления";
                    toOperation2ToolStripMenuItem.Text = "Действие выбытия";
                    //вид
                    lookToolStripMenuItem.Text = "Вид";
                    // Items ending in an ellipsis are the ones that carry it in the caption; the
                    // plain items and the submenu headers do not.
                    ParametresSystemToolStripMenuItem.Text = "Настройки...";
                    totalViewToolStripMenuItem.Text = "Режим просмотра";
                    tableViewToolStripMenuItem.Text = "Таблица";
                    iconsViewToolStripMenuItem.Text = "Иконки";
                    replaceToolStripMenuItem.Text = "Заменить картинку...";
                    workMenuToolStripMenuItem.Text = "Служебное меню";
                    //справка
                    InformationToolStripMenuItem.Text = "Справка";
                    HelpToolStripMenuItem1.Text = "Помощь";
                    forumToolStripMenuItem.Text = "Форум";
                    AboutProgrammeToolStripMenuItem.Text = "О программе...";
                    //итого
                    toolStripStatusLabelTotal.Text = "Итого:";
                    //таб вещи
                    tabObject.Text = "Вещи";
                    //таб действия
                    tabOperation.Text = "Действия";
                    // These four headers are set without a null check, unlike the operation grid
                    // below. The named designer columns must exist, or the catch ends the branch
                    // and every assignment after this point is skipped.
                    dataGridViewIcons.Columns["ColumnName"].HeaderText = "Свойство";
                    dataGridViewIcons.Columns["ColumnValue"].HeaderText = "Значение";
                    dataGridViewIcons2.Columns["ColumnName2"].HeaderText = "Свойство";
                    dataGridViewIcons2.Columns["ColumnValue2"].HeaderText = "Значение";
                    //вещи инструменты
                    createMouseToolStripMenuItem.Text = "Добавить...";
                    jointMouseToolStripMenuItem.Text = "Соединить...";
                    EditMouseToolStripMenuItem.Text = "Изменить...";
                    deliveryMouseToolStripMenuItem.Text = "Передать...";
                    cutMouseToolStripMenuItem.Text = "Разделить...";
                    deleteMouseToolStripMenuItem.Text = "Удалить...";
                    toolStripMenuItemMultiEdit.Text = "Изменить свойство...";
                    toolStripMenuItemAddFile2.Text = "Добавить ссылку...";
                    toolStripMenuItemAddFile3.Text = "Добавить ссылку...";
                    upToolStripMenuItem.Text = "На уровень вверх";
                    downToolStripMenuItem.Text = "На уровень вниз";
                    levelUpToolStripMenuItem.Text = "На уровень вверх";
                    levelDownToolStripMenuItem.Text = "На уровень вниз";
                    changeIconToolStripMenuItem.Text = "Заменить картинку...";
                    //действия инструменты
                    toolStripMenuItemCreate2.Text = "Добавить...";
                    toolStripMenuItemJoint2.Text = "Соединить...";
                    toolStripMenuItemChange2.Text = "Изменить...";
                    toolStripMenuItemDeliver2.Text = "Передать...";
                    toolStripMenuItemCut2.Text = "Разделить...";
                    toolStripMenuItemDelete2.Text = "Удалить...";
                    toolStripMenuItemMultiEdit2.Text = "Изменить свойство...";
                    changeIcon2ToolStripMenuItem.Text = "Заменить картинку...";
                    //файлы в служебном меню
                    openFileToolStripMenuItem.Text = "Открыть файл";
                    addFileToolStripMenuItem.Text = "Добавить ссылку...";
                    deleteFileToolStripMenuItem.Text = "Удалить ссылку";
                    pathFileToolStripMenuItem.Text = "В расположение файла";
                    toolStripLabelLogin0.Text = "Логин:";
                    // Items are cleared before being re-added, so repeated calls do not pile up
                    // duplicate entries. The add order puts the table view at index 0 and the icon
                    // view at index 1.
                    toolStripComboBoxLook.Items.Clear();
                    #region ToolStripComboBox
                    toolStripComboBoxLook.Items.Add("Таблица");
                    toolStripComboBoxLook.Items.Add("Иконки");
                    #endregion
                    #region ToolTip
                    // Tooltips repeat the matching menu captions minus the trailing ellipsis. For
                    // example, the fields menu item has three dots after its word, while the
                    // fields button's tooltip has the bare word.
                    toolStripButtonRefreshTimer.ToolTipText = "Сейчас (начальное положение)";
                    toolStripLabelSelect.ToolTipText = "Записей в накопителе";
                    toolStripButtonRemember.ToolTipText = "Поместить в накопитель";
                    toolStripButtonClear.ToolTipText = "Очистить накопитель";
                    toolStripButtonNewFilter.ToolTipText = "Фильтр";
                    toolStripButtonCancelFilter.ToolTipText = "Показать все";
                    toolStripButtonNewCarantin.ToolTipText = "Карантин";
                    toolStripButtonExcel.ToolTipText = "Экспорт в Excel";
                    toolStripButtonUser.ToolTipText = "Войти под именем";
                    toolStripButtonFields.ToolTipText = "Поля";
                    toolStripButtonLinkBase.ToolTipText = "Подключить базы";
                    toolStripComboBoxLook.ToolTipText = "Режим просмотра";
                    toolStripButtonFile.ToolTipText = "Папки";
                    toolStripButtonParameters.ToolTipText = "Настройки";
                    toolStripLabelSelRows.ToolTipText = "Выделено записей";
                    navigatorToolStripButtonToBegin.ToolTipText = "На первую запись";
                    navigatorToolStripButtonBack.ToolTipText = "На предыдущую запись";
                    navigatorToolStripButtonForward.ToolTipText = "На следующую запись";
                    navigatorToolStripButtonToEnd.ToolTipText = "На последнюю запись";
                    toolStripButtonDownLevel.ToolTipText = "На уровень вниз";
                    toolStripButtonUpLevel.ToolTipText = "На уровень вверх";
                    toolStripButtonWorkMenu.ToolTipText = "Служебное меню";
                    #endregion
                    // Receive and refuse items exist in three menus, and all three pairs get the
                    // same captions.
                    receiveToolStripMenuItem.Text = "Получить вещи...";
                    refuse2ToolStripMenuItem.Text = "Отказы...";
                    toolStripMenuItemReceiver.Text = "Получить вещи...";
                    toolStripMenuItemRefuse2.Text = "Отказы...";
                    toolStripMenuItemReceiver2.Text = "Получить вещи...";
                    toolStripMenuItemRefuse3.Text = "Отказы...";
                    // NotifyIcon.Text throws ArgumentException past 63 characters; this short
                    // title stays within that limit.
                    notifyIcon1.Text = "Учетная Логика";
                    labelMe.Text = "Вы:";
                    labelAl.Text = "Эл:";
                    //Имена столбцов
                    if (OperationdataGridView.Columns["TimeRegistration"] != null)
                        OperationdataGridView.Columns["TimeRegistration"].HeaderText = "Регистрация";
                    // The operation grid's columns are looked up with a null check, so a column
                    // that is not present is skipped and the remaining assignments still run.
                    if (OperationdataGridView.Columns["TimeExecution"] != null)
                        OperationdataGridView.Columns["TimeExecution"].HeaderText = "Совершение";
                    if (OperationdataGridView.Columns["Comment"] != null)
                        OperationdataGridView.Columns["Comment"].HeaderText = "Комментарий";
                    //Переименование столбцов по которым идет с получение данных вещи
                    string SQLColumnsObjectEn = "UPDATE Columns SET NameColumn = 'Название' WHERE NameColumnBase = 'NameObject'";
                    // Each update renames the display name in NameColumn for a fixed internal key
                    // in NameColumnBase, so the key never changes while the shown name follows the
                    // language. No transaction is used: each ExecuteNonQuery takes effect on its
                    // own, and a failure partway leaves the earlier rows already renamed.
                    OleDbCommand commandColumnsObjectEn = new OleDbCommand(SQLColumnsObjectEn, connection);
                    commandColumnsObjectEn.ExecuteNonQuery();
                    string SQLColumnsWeightEn = "UPDATE Columns SET NameColumn = 'Масса' WHERE NameColumnBase = 'Weight'";
                    OleDbCommand commandColumnsWeightEn = new OleDbCommand(SQLColumnsWeightEn, connection);
                    commandColumnsWeightEn.ExecuteNonQuery();
                    string SQLColumnsCommentEn = "UPDATE Columns SET NameColumn = 'Комментарий' WHERE NameColumnBase = 'Comment'";
                    OleDbCommand commandColumnsCommentEn = new OleDbCommand(SQLColumnsCommentEn, connection);
                    commandColumnsCommentEn.ExecuteNonQuery();
                    // Unlike the Columns updates, this one matches on the stored value itself. Any
                    // Parameter row holding the English word becomes the Russian word, and the
                    // English branch does the reverse, so switching languages back and forth
                    // round-trips that value. Rows with any other text are untouched.
                    string SQLvalueWeightEn = "UPDATE Parameter SET ValueParameter = 'Масса' WHERE ValueParameter = 'Weight'";
                    OleDbCommand commandvalueWeightEn = new OleDbCommand(SQLvalueWeightEn, connection);
                    commandvalueWeightEn.ExecuteNonQuery();
                }
                #endregion
                #region English
                else if (Thread.CurrentThread.CurrentUICulture.ToString() == "en-US")
                {
                    //Бд Сообщений
                    getCulture.tableLingvo = "MessageEn";
                    //главная форма
                    this.Text = "PrivoRio";
                    //базовая
                    baseToolStripMenuItem.Text = "Base";
                    // This branch mirrors the Russian one with English literals, setting the same
                    // controls so each gets its English counterpart.
                    userToolStripMenuItem.Text = "Sublogin as name...";
                    ParametresObjectsAndOperationsToolStripMenuItem.Text = "Fields...";
                    linkBaseToolStripMenuItem.Text = "Connect databases...";
                    importToolStripMenuItem.Text = "Import...";
                    exportToolStripMenuItem.Text = "Export";
                    clearToolStripMenuItem.Text = "Clear";
                    clearPlanToolStripMenuItem.Text = "Plan base";
                    clearBaseToolStripMenuItem.Text = "Total base";
                    CloseProgramme.Text = "Exit";
                    //операционная
                    ObjectsToolStripMenuItem.Text = "Operations";
                    AddToolStripMenuItem.Text = "Add...";
                    JointToolStripMenuItem.Text = "Join...";
                    ChangeToolStripMenuItem.Text = "Change...";
                    DeliverToolStripMenuItem.Text = "Send...";
                    CutToolStripMenuItem.Text = "Split...";
                    DeleteToolStripMenuItem.Text = "Delete...";
                    multiEditToolStripMenuItem.Text = "Change the property...";
                    // Collector actions appear both here and as toolbar tooltips further down,
                    // with matching wording.
                    rememberToolStripMenuItem.Text = "To place in the collector";
                    forgetToolStripMenuItem.Text = "Clear collector";
                    autoreplaceToolStripMenuItem.Text = "Autoreplace...";
                    autoactionToolStripMenuItem.Text = "Autoactions";
                    autoOperationToolStripMenuItem.Text = "Configure...";
                    goAutoActionToolStripMenuItem.Text = "Execute";
                    filesToolStripMenuItem.Text = "Files";
                    openFile2ToolStripMenuItem.Text = "Open the file";
                    addFile2ToolStripMenuItem.Text = "Add the link...";
                    deleteFile2ToolStripMenuItem.Text = "Remove the link";
                    toolStripMenuItemPathFile.Text = "To the location of the file";
                    //выборка
                    viewToolStripMenuItem.Text = "Sampling";
                    pickerToolStripMenuItem.Text = "Now (initial position)";
                    filterToolStripMenuItem.Text = "Filter...";
                    cancelFilterToolStripMenuItem.Text = "Show all";
                    QuarantineToolStripMenuItem.Text = "Quarantine";
                    foldersToolStripMenuItem.Text = "Folders";
                    folderToolStripMenuItem.Text = "Folders";
                    upLevelToolStripMenuItem.Text = "To level up";
                    downLevelToolStripMenuItem.Text = "To level down";
                    statusToolStripMenuItem.Text = "Fact/Plan";
                    factToolStripMenuItem.Text = "Fact";
                    planToolStripMenuItem.Text = "Plan";
                    compositionToolStripMenuItem.Text = "Composition of the thing...";
                    visualLinkToolStripMenuItem.Text = "Visualizer links...";
                    crossToToolStripMenuItem.Text = "Go to";
                    pastToolStripMenuItem.Text = "Past things";
                    futureToolStripMenuItem.Text = "Future things";
                    toOperationToolStripMenuItem.Text = "The action of flow";
                    toOperation2ToolStripMenuItem.Text = "The action of disposal";
                    //вид
                    lookToolStripMenuItem.Text = "View";
                    ParametresSystemToolStripMenuItem.Text = "Setting...";
                    totalViewToolStripMenuItem.Text = "View mode";
                    tableViewToolStripMenuItem.Text = "Table";
                    iconsViewToolStripMenuItem.Text = "Icons";
                    replaceToolStripMenuItem.Text = "To replace the image...";
                    workMenuToolStripMenuItem.Text = "Service menu";
                    //справка
                    InformationToolStripMenuItem.Text = "Help";
                    HelpToolStripMenuItem1.Text = "Instruction";
                    forumToolStripMenuItem.Text = "Forum";
                    AboutProgrammeToolStripMenuItem.Text = "About program...";
                    //итого
                    toolStripStatusLabelTotal.Text = "Summary:";
                    //таб вещи
                    tabObject.Text = "Things";
                    //таб действия
                    tabOperation.Text = "Actions";
                    // As in the other branch, these four property grid headers have no null check
                    // and rely on the designer columns existing.
                    dataGridViewIcons.Columns["ColumnName"].HeaderText = "Property";
                    dataGridViewIcons.Columns["ColumnValue"].HeaderText = "Value";
                    dataGridViewIcons2.Columns["ColumnName2"].HeaderText = "Property";
                    dataGridViewIcons2.Columns["ColumnValue2"].HeaderText = "Value";
                    //вещи инструменты
                    createMouseToolStripMenuItem.Text = "Add...";
                    jointMouseToolStripMenuItem.Text = "Join...";
                    EditMouseToolStripMenuItem.Text = "Change...";
                    deliveryMouseToolStripMenuItem.Text = "Send...";
                    cutMouseToolStripMenuItem.Text = "Split...";
                    deleteMouseToolStripMenuItem.Text = "Delete...";
                    toolStripMenuItemMultiEdit.Text = "Change the property...";
                    toolStripMenuItemAddFile2.Text = "Add link...";
                    toolStripMenuItemAddFile3.Text = "Add link...";
                    upToolStripMenuItem.Text = "To level up";
                    downToolStripMenuItem.Text = "To level down";
                    levelUpToolStripMenuItem.Text = "To level up";
                    levelDownToolStripMenuItem.Text = "To level down";
                    changeIconToolStripMenuItem.Text = "To replace the image...";
                    //действия инструменты
                    toolStripMenuItemCreate2.Text = "Add...";
                    toolStripMenuItemJoint2.Text = "Join...";
                    toolStripMenuItemChange2.Text = "Change...";
                    toolStripMenuItemDeliver2.Text = "Send...";
                    toolStripMenuItemCut2.Text = "Split...";
                    toolStripMenuItemDelete2.Text = "Delete...";
                    toolStripMenuItemMultiEdit2.Text = "Change the property...";
                    changeIcon2ToolStripMenuItem.Text = "Replace the image...";
                    //файлы в служебном меню
                    openFileToolStripMenuItem.Text = "Open the file";
                    addFileToolStripMenuItem.Text = "Add the link...";
                    deleteFileToolStripMenuItem.Text = "Remove the link";
                    pathFileToolStripMenuItem.Text = "To the location of the file";
                    toolStripLabelLogin0.Text = "Login:";
                    // Same clear-then-add as the Russian branch, keeping Table at index 0 and
                    // Icons at index 1, so an item's index means the same view in either language.
                    toolStripComboBoxLook.Items.Clear();
                    #region ToolStripComboBox
                    toolStripComboBoxLook.Items.Add("Table");
                    toolStripComboBoxLook.Items.Add("Icons");
                    #endregion
                    #region ToolTip
                    toolStripButtonRefreshTimer.ToolTipText = "Now (initial position)";
                    // This tooltip differs in wording from its Russian counterpart but belongs to
                    // the same label that shows the collector's record count.
                    toolStripLabelSelect.ToolTipText = "Number of entries in collector";
                    toolStripButtonRemember.ToolTipText = "To place in the collector";
                    toolStripButtonClear.ToolTipText = "Clear collector";
                    toolStripButtonNewFilter.ToolTipText = "Filter";
                    toolStripButtonCancelFilter.ToolTipText = "Show all";
                    toolStripButtonNewCarantin.ToolTipText = "Quarantine";
                    toolStripButtonExcel.ToolTipText = "Export to Excel";
                    toolStripButtonUser.ToolTipText = "Sublogin as name";
                    toolStripButtonFields.ToolTipText = "Fields";
                    toolStripButtonLinkBase.ToolTipText = "Connect databases";
                    toolStripComboBoxLook.ToolTipText = "View mode";
                    toolStripButtonFile.ToolTipText = "Folders";
                    toolStripButtonParameters.ToolTipText = "Setting";
                    toolStripLabelSelRows.ToolTipText = "Selected entries";
                    navigatorToolStripButtonToBegin.ToolTipText = "To the first entry";
                    navigatorToolStripButtonBack.ToolTipText = "To the previous entry";
                    navigatorToolStripButtonForward.ToolTipText = "To the next entry";
                    navigatorToolStripButtonToEnd.ToolTipText = "To the last entry";
                    toolStripButtonDownLevel.ToolTipText = "To level down";
                    toolStripButtonUpLevel.ToolTipText = "To level up";
                    toolStripButtonWorkMenu.ToolTipText = "Service menu";
                    #endregion
                    receiveToolStripMenuItem.Text = "Receive things...";
                    refuse2ToolStripMenuItem.Text = "Refused...";
                    toolStripMenuItemReceiver.Text = "Receive things...";
                    toolStripMenuItemRefuse2.Text = "Refused...";
                    toolStripMenuItemReceiver2.Text = "Receive things...";
                    toolStripMenuItemRefuse3.Text = "Refused...";
                    notifyIcon1.Text = "PrivoRio";
                    labelMe.Text = "You:";
                    labelAl.Text = "Al:";
                    //Имена столбцов
                    if (OperationdataGridView.Columns["TimeRegistration"] != null)
                        OperationdataGridView.Columns["TimeRegistration"].HeaderText = "Registration";
                    if (OperationdataGridView.Columns["TimeExecution"] != null)
                        OperationdataGridView.Columns["TimeExecution"].HeaderText = "Execution";
                    if (OperationdataGridView.Columns["Comment"] != null)
                        OperationdataGridView.Columns["Comment"].HeaderText = "Comment";
                    //Переименование столбцов по которым идет с получение данных вещи
                    string SQLColumnsObject = "UPDATE Columns SET NameColumn = 'Name' WHERE NameColumnBase = 'NameObject'";
                    // Same three Columns renames as the Russian branch, but to English names. For
                    // the Weight key the new NameColumn equals its NameColumnBase, "Weight".
                    OleDbCommand commandColumnsObject = new OleDbCommand(SQLColumnsObject, connection);
                    commandColumnsObject.ExecuteNonQuery();
                    string SQLColumnsWeight = "UPDATE Columns SET NameColumn = 'Weight' WHERE NameColumnBase = 'Weight'";
                    OleDbCommand commandColumnsWeight = new OleDbCommand(SQLColumnsWeight, connection);
                    commandColumnsWeight.ExecuteNonQuery();
                    string SQLColumnsComment = "UPDATE Columns SET NameColumn = 'Comment' WHERE NameColumnBase = 'Comment'";
                    OleDbCommand commandColumnsComment = new OleDbCommand(SQLColumnsComment, connection);
                    commandColumnsComment.ExecuteNonQuery();
                    // This is the reverse of the Russian branch's Parameter update: rows holding
                    // the Russian word become "Weight", so a value written under one language is
                    // translated when the other is chosen.
                    string SQLvalueWeight = "UPDATE Parameter SET ValueParameter = 'Weight' WHERE ValueParameter = 'Масса'";
                    OleDbCommand commandvalueWeight = new OleDbCommand(SQLvalueWeight, connection);
                    commandvalueWeight.ExecuteNonQuery();
                }
                #endregion
            }
            #region ManyCatch
            catch (Exception ex)
            {
                // A failure anywhere above, in the UI or in SQL, stops the switch at that point.
                // Texts and stored names set before it keep the new language, and the rest keep
                // the old one.
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion
        }

        /// <summary>
        /// Установка текста в соответствии с языком интерфейса для столбцов отчетов
        /// </summary>
        private void setCultureReportGield()
        {
            #region Изменение имен столбцов таблиц отчетов по языку пользователя
            // There is no try/catch in this method, so an exception from getMessage, the grids or
            // getReport reaches the caller. Seven captions are fetched once and reused: four
            // incoming ones (358 to 361) and three outgoing ones (364 to 366).
            string NameColumnCreateBookkeepingIn = getCulture.getMessage(358); //ПОСТУПЛЕНИЕ ПО БУХУЧЕТУ
            string NameColumnCreateEconomistIn = getCulture.getMessage(359);   //ПОСТУПЛЕНИЕ ПО ЭКОНОМИСТУ 
            string NameColumnCreateClerkIn = getCulture.getMessage(360);       //ПОСТУПЛЕНИЕ ПО ДЕЛОПРОИЗВОДСТВУ
            string NameColumnCreateHiredIn = getCulture.getMessage(361);       //ПОСТУПЛЕНИЕ ПО КАДРОВИКУ
            string NameColumnCreateBookkeepingOut = getCulture.getMessage(364);//ВЫБЫТИЕ ПО БУХУЧЕТУ
            string NameColumnCreateEconomistOut = getCulture.getMessage(365);  //ВЫБЫТИЕ ПО ЭКОНОМИСТУ
            string NameColumnCreateClerkOut = getCulture.getMessage(366);      //ВЫБЫТИЕ ПО ДЕЛОПРОИЗВОДСТВУ

            // Each header is set only when a column with that name exists at the moment, because
            // the name indexer returns null otherwise. Incoming captions pair with Report2,
            // Report4, Report22 and Report3 in that order.
            if (dataGridViewTree.Columns["Report2"] != null)
                dataGridViewTree.Columns["Report2"].HeaderText = NameColumnCreateBookkeepingIn;
            if (dataGridViewTree.Columns["Report4"] != null)
                dataGridViewTree.Columns["Report4"].HeaderText = NameColumnCreateEconomistIn;
            if (dataGridViewTree.Columns["Report22"] != null)
                dataGridViewTree.Columns["Report22"].HeaderText = NameColumnCreateClerkIn;
            if (dataGridViewTree.Columns["Report3"] != null)
                dataGridViewTree.Columns["Report3"].HeaderText = NameColumnCreateHiredIn;

            // The second set wraps the same caption in brackets followed by a question mark. If
            // getMessage(358) returned X, Report2 shows X and Report6 shows [X]?.
            if (dataGridViewTree.Columns["Report6"] != null)
                dataGridViewTree.Columns["Report6"].HeaderText = "[" + NameColumnCreateBookkeepingIn + "]?";
            if (dataGridViewTree.Columns["Report8"] != null)
                dataGridViewTree.Columns["Report8"].HeaderText = "[" + NameColumnCreateEconomistIn + "]?";
            if (dataGridViewTree.Columns["Report23"] != null)
                dataGridViewTree.Columns["Report23"].HeaderText = "[" + NameColumnCreateClerkIn + "]?";
            if (dataGridViewTree.Columns["Report7"] != null)
                dataGridViewTree.Columns["Report7"].HeaderText = "[" + NameColumnCreateHiredIn + "]?";

            //План
            if (dataGridViewTree.Columns["Report2Plan"] != null)
                dataGridViewTree.Columns["Report2Plan"].HeaderText = NameColumnCreateBookkeepingIn;
            // Plan columns reuse the fact captions unchanged, so a fact column and its Plan twin
            // carry identical header text.
            if (dataGridViewTree.Columns["Report4Plan"] != null)
                dataGridViewTree.Columns["Report4Plan"].HeaderText = NameColumnCreateEconomistIn;
            if (dataGridViewTree.Columns["Report22Plan"] != null)
                dataGridViewTree.Columns["Report22Plan"].HeaderText = NameColumnCreateClerkIn;
            if (dataGridViewTree.Columns["Report3Plan"] != null)
                dataGridViewTree.Columns["Report3Plan"].HeaderText = NameColumnCreateHiredIn;

            if (dataGridViewTree.Columns["Report6Plan"] != null)
                dataGridViewTree.Columns["Report6Plan"].HeaderText = "[" + NameColumnCreateBookkeepingIn + "]?";
            if (dataGridViewTree.Columns["Report8Plan"] != null)
                dataGridViewTree.Columns["Report8Plan"].HeaderText = "[" + NameColumnCreateEconomistIn + "]?";
            if (dataGridViewTree.Columns["Report23Plan"] != null)
                dataGridViewTree.Columns["Report23Plan"].HeaderText = "[" + NameColumnCreateClerkIn + "]?";
            if (dataGridViewTree.Columns["Report7Plan"] != null)
                dataGridViewTree.Columns["Report7Plan"].HeaderText = "[" + NameColumnCreateHiredIn + "]?";

            // Outgoing captions cover only three categories, so this grid has no outgoing
            // counterpart to the fourth incoming pair, Report3 and Report7.
            if (dataGridViewTree.Columns["Report10"] != null)
                dataGridViewTree.Columns["Report10"].HeaderText = NameColumnCreateBookkeepingOut;
            if (dataGridViewTree.Columns["Report11"] != null)
                dataGridViewTree.Columns["Report11"].HeaderText = NameColumnCreateEconomistOut;
            if (dataGridViewTree.Columns["Report12"] != null)
                dataGridViewTree.Columns["Report12"].HeaderText = NameColumnCreateClerkOut;

            if (dataGridViewTree.Columns["Report13"] != null)
                dataGridViewTree.Columns["Report13"].HeaderText = "[" + NameColumnCreateBookkeepingOut + "]?";
            if (dataGridViewTree.Columns["Report14"] != null)
                dataGridViewTree.Columns["Report14"].HeaderText = "[" + NameColumnCreateEconomistOut + "]?";
            if (dataGridViewTree.Columns["Report15"] != null)
                dataGridViewTree.Columns["Report15"].HeaderText = "[" + NameColumnCreateClerkOut + "]?";

            //План
            if (dataGridViewTree.Columns["Report10Plan"] != null)
                dataGridViewTree.Columns["Report10Plan"].HeaderText = NameColumnCreateBookkeepingOut;
            // The outgoing Plan columns follow the same rule as the incoming ones: the same
            // caption as their fact column, plain or bracketed.
            if (dataGridViewTree.Columns["Report11Plan"] != null)
                dataGridViewTree.Columns["Report11Plan"].HeaderText = NameColumnCreateEconomistOut;
            if (dataGridViewTree.Columns["Report12Plan"] != null)
                dataGridViewTree.Columns["Report12Plan"].HeaderText = NameColumnCreateClerkOut;

            if (dataGridViewTree.Columns["Report13Plan"] != null)
                dataGridViewTree.Columns["Report13Plan"].HeaderText = "[" + NameColumnCreateBookkeepingOut + "]?";
            if (dataGridViewTree.Columns["Report14Plan"] != null)
                dataGridViewTree.Columns["Report14Plan"].HeaderText = "[" + NameColumnCreateEconomistOut + "]?";
            if (dataGridViewTree.Columns["Report15Plan"] != null)
                dataGridViewTree.Columns["Report15Plan"].HeaderText = "[" + NameColumnCreateClerkOut + "]?";

            // The second tree grid receives only outgoing captions: Report16 to Report18 plain,
            // Report19 to Report21 bracketed, plus their Plan twins.
            if (dataGridViewTree2.Columns["Report16"] != null)
                dataGridViewTree2.Columns["Report16"].HeaderText = NameColumnCreateBookkeepingOut;
            if (dataGridViewTree2.Columns["Report17"] != null)
                dataGridViewTree2.Columns["Report17"].HeaderText = NameColumnCreateEconomistOut;
            if (dataGridViewTree2.Columns["Report18"] != null)
                dataGridViewTree2.Columns["Report18"].HeaderText = NameColumnCreateClerkOut;

            if (dataGridViewTree2.Columns["Report19"] != null)
                dataGridViewTree2.Columns["Report19"].HeaderText = "[" + NameColumnCreateBookkeepingOut + "]?";
            if (dataGridViewTree2.Columns["Report20"] != null)
                dataGridViewTree2.Columns["Report20"].HeaderText = "[" + NameColumnCreateEconomistOut + "]?";
            if (dataGridViewTree2.Columns["Report21"] != null)
                dataGridViewTree2.Columns["Report21"].HeaderText = "[" + NameColumnCreateClerkOut + "]?";

            //План
            if (dataGridViewTree2.Columns["Report16Plan"] != null)
                dataGridViewTree2.Columns["Report16Plan"].HeaderText = NameColumnCreateBookkeepingOut;
            // The second grid's Plan twins mirror its fact columns exactly, as in the first grid.
            if (dataGridViewTree2.Columns["Report17Plan"] != null)
                dataGridViewTree2.Columns["Report17Plan"].HeaderText = NameColumnCreateEconomistOut;
            if (dataGridViewTree2.Columns["Report18Plan"] != null)
                dataGridViewTree2.Columns["Report18Plan"].HeaderText = NameColumnCreateClerkOut;

            if (dataGridViewTree2.Columns["Report19Plan"] != null)
                dataGridViewTree2.Columns["Report19Plan"].HeaderText = "[" + NameColumnCreateBookkeepingOut + "]?";
            if (dataGridViewTree2.Columns["Report20Plan"] != null)
                dataGridViewTree2.Columns["Report20Plan"].HeaderText = "[" + NameColumnCreateEconomistOut + "]?";
            if (dataGridViewTree2.Columns["Report21Plan"] != null)
                dataGridViewTree2.Columns["Report21Plan"].HeaderText = "[" + NameColumnCreateClerkOut + "]?";
            #endregion
            #region Заполнение таблиц БД связанных с отчетами
            // The report helper is called only after every header above is set, with the form
            // itself and the accurate field. The second call also takes the shared connection.
            getReport.changeNamereportField(this, accurate);
            getReport.changeNamereportFieldPlan(connection, this, accurate);
            #endregion
        }

        /// <summary>
        /// Включение и выключение выбора режима просмотра
        /// </summary>
        private void totalViewToolStripMenuItem_EnabledChanged(object sender, EventArgs e)
        {
            // Keeps the view-mode combo box's Enabled state equal to the menu item's each time
            // that state changes. Because Enabled is a bool, the else-if branch covers every case
            // the if does not.
            try
            {
                //выбор режима просмотра
                if (totalViewToolStripMenuItem.Enabled == true)
                {
                    // The combo box and the menu item offer the same view choice, so disabling one
                    // without the other would leave the choice still reachable from the toolbar.
                    toolStripComboBoxLook.Enabled = true;
                }
                else if (totalViewToolStripMenuItem.Enabled == false)
                {
                    toolStripComboBoxLook.Enabled = false;
                }
            }
            #region ManyCatch
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion
        }
    }
}
