/*
 * Turns a command number into an action on MainForm. runCommand walks a long if/else chain on
 * numberCommand, checks the form state that each command needs, and then either acts or writes a
 * refusal text into textBoxAl. An action is a menu click through PerformClick, a tab switch, a
 * date-picker step, a sort, hiding operation rows, or a write of Parameter values over
 * mainForm.connection followed by afterProperty. Texts come from AnswerClass.answer by number,
 * mostly 30 before the action and 1 after it. Afterwards focus goes back to the visible view of
 * the current tab and textBoxMe is cleared. Each method catches its own exceptions and shows them
 * in a message box.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;
#endregion

namespace PrivoRio
{
    /// <summary>
    /// Holds the helper objects that every command uses. The fields are set only by their
    /// initializers and never reassigned, so one instance reuses the same helpers for all of its
    /// calls. Its only state is these helpers; everything else it reads or changes lives on the
    /// MainForm that is passed in.
    /// </summary>
    public class CommandClass
    {
        /// <summary>
        /// Source of every status text written to textBoxAl. answer takes the form, the dialog
        /// connection and a message number, and its result is assigned straight to the text box, so
        /// each branch only chooses the number.
        /// </summary>
        AnswerClass startAnswer = new AnswerClass();
        /// <summary>
        /// Reads one Parameter value for the toggle commands. Each call passes mainForm.connection,
        /// the table name, a WHERE clause with a leading space, the column ValueParameter and null.
        /// The result always goes through Convert.ToInt32 before it is compared.
        /// </summary>
        SelectFromBase getFromBase = new SelectFromBase();
        /// <summary>
        /// Supplies message 1, which is the caption of every error box in this class.
        /// </summary>
        Culture getCulture = new Culture();
        AutoJoin joinElements = new AutoJoin();
        /// <summary>
        /// Used only at the end of selectOperation, to refresh the button panel after operation
        /// rows have been hidden.
        /// </summary>
        Buttons switchButtons = new Buttons();
        /// <summary>
        /// Entry point for numbered commands. numberCommand picks the branch, and mainForm is read
        /// and driven directly. connectionDialog is only passed on to answer and to the parameter
        /// helpers, which run their SQL on mainForm.connection. Numbers with no branch, such as 83,
        /// 84, negatives and anything above 142, still make labelAl visible, move focus and clear
        /// textBoxMe.
        /// </summary>
        public void runCommand(int numberCommand, MainForm mainForm, OleDbConnection connectionDialog)
        {
            // One try covers the whole chain and the focus step that follows it. An exception
            // raised here, for example from a Parameter value that Convert.ToInt32 cannot parse,
            // skips setActiveControl and the clearing of textBoxMe; only the error box is shown.
            // Helpers that catch their own errors return normally, so runCommand still writes
            // message 1 after them.
            try
            {
                // labelAl becomes visible before the number is examined, so it also shows for
                // refused and unknown commands.
                mainForm.labelAl.Visible = true;
                // Поздороваться с человеком.
                if (numberCommand == 0)
                {
                    // Greeting: message 2 is written and the system beep sound plays. No other
                    // form state changes, and message 30 is not used here.
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 2);
                    System.Media.SystemSounds.Beep.Play();
                }
                // Создать.
                else if (numberCommand == 1)
                {
                    // Creating has no precondition. Message 30 is written, then command1 switches
                    // to the object tab and clicks Add, and message 1 follows when the click's
                    // handler has returned.
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                    command1(mainForm);
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                }
                // Соединить.
                else if (numberCommand == 2)
                {
                    // Joining needs at least two items: more than one remembered in accumulator,
                    // or more than one selected row in ObjectdataGridView. Selected rows count
                    // only when file view is off or the level has reached levelTree - 1. For
                    // example, level 2 with levelTree 3 passes (2 >= 2), but level 1 does not, and
                    // then only accumulator can satisfy the test.
                    if (mainForm.accumulator > 1 || (mainForm.ObjectdataGridView.SelectedRows.Count > 1 && (mainForm.regimViewFile == false || (mainForm.regimViewFile == true && mainForm.level >= mainForm.levelTree - 1))))
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        // command2 switches to the object tab before clicking Joint, so the click
                        // always runs with tabObject selected.
                        command2(mainForm);
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else if (mainForm.accumulator == 1 || mainForm.ObjectdataGridView.SelectedRows.Count == 1)
                    {
                        // Exactly one item, either remembered or selected, is too few to join, so
                        // message 6 is shown and nothing is clicked.
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 6);
                    }
                    else if (mainForm.accumulator == 0 && mainForm.ObjectdataGridView.SelectedRows.Count == 0)
                    {
                        // Message 4 is written when nothing is remembered and nothing is selected.
                        // If rows are selected but the level rule blocked them, none of the three
                        // branches matches, and textBoxAl keeps the text it had before.
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 4);
                    }
                }
                // Изменить.
                else if (numberCommand == 3)
                {
                    // Changing accepts one or more items, counted as for joining: accumulator
                    // above 0, or selected object rows that pass the same file-view level rule.
                    if (mainForm.accumulator > 0 || (mainForm.ObjectdataGridView.SelectedRows.Count > 0 && (mainForm.regimViewFile == false || (mainForm.regimViewFile == true && mainForm.level >= mainForm.levelTree - 1))))
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        command3(mainForm);
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else if (mainForm.accumulator > 1 || mainForm.ObjectdataGridView.SelectedRows.Count > 1)
                    {
                        // Reached only after the first test failed. With accumulator not above 0
                        // and more than one selected row, that means the level rule blocked the
                        // rows, and message 5 is shown. One blocked row with accumulator 0 matches
                        // no branch here.
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 5);
                    }
                    else if (mainForm.accumulator == 0 && mainForm.ObjectdataGridView.SelectedRows.Count == 0)
                    {
                        // The empty case, with nothing remembered and no row selected, gets
                        // message 4, as it does for commands 2, 4, 5, 6 and 7.
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 4);
                    }

                }
                // Доставить.
                else if (numberCommand == 4)
                {
                    // Delivering uses the same one-or-more test as changing. There is no separate
                    // message for a selection blocked by the level rule; that case writes nothing.
                    if (mainForm.accumulator > 0 || (mainForm.ObjectdataGridView.SelectedRows.Count > 0 && (mainForm.regimViewFile == false || (mainForm.regimViewFile == true && mainForm.level >= mainForm.levelTree - 1))))
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        // command4 makes the object tab current and clicks the deliver item;
                        // message 1 is written after it returns.
                        command4(mainForm);
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else if (mainForm.accumulator == 0 && mainForm.ObjectdataGridView.SelectedRows.Count == 0)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 4);
                    }
                }
                // Отрезать.
                else if (numberCommand == 5)
                {
                    // Cutting needs exactly one item: accumulator equal to 1, or exactly one
                    // selected object row that passes the level rule. For example, accumulator 2
                    // fails here and reaches message 5 below. Accumulator 0 with two selected rows
                    // also gets message 5.
                    if (mainForm.accumulator == 1 || (mainForm.ObjectdataGridView.SelectedRows.Count == 1 && (mainForm.regimViewFile == false || (mainForm.regimViewFile == true && mainForm.level >= mainForm.levelTree - 1))))
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        command5(mainForm);
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else if (mainForm.accumulator > 1 || mainForm.ObjectdataGridView.SelectedRows.Count > 1)
                    {
                        // More than one item, remembered or selected, is refused with message 5
                        // because cutting handles a single item.
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 5);
                    }
                    else if (mainForm.accumulator == 0 && mainForm.ObjectdataGridView.SelectedRows.Count == 0)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 4);
                    }
                }
                // Удалить.
                else if (numberCommand == 6)
                {
                    // Deleting accepts one or more items under the same counting as changing; the
                    // deletion itself happens in the delete item's click handler, reached through
                    // command6.
                    if (mainForm.accumulator > 0 || (mainForm.ObjectdataGridView.SelectedRows.Count > 0 && (mainForm.regimViewFile == false || (mainForm.regimViewFile == true && mainForm.level >= mainForm.levelTree - 1))))
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        command6(mainForm);
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else if (mainForm.accumulator == 0 && mainForm.ObjectdataGridView.SelectedRows.Count == 0)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 4);
                    }
                }
                // Несколько объектов.
                else if (numberCommand == 7)
                {
                    // Editing several objects uses the same one-or-more test. command7 then clicks
                    // multiEditToolStripMenuItem on the object tab, so a single remembered item is
                    // also accepted here.
                    if (mainForm.accumulator > 0 || (mainForm.ObjectdataGridView.SelectedRows.Count > 0 && (mainForm.regimViewFile == false || (mainForm.regimViewFile == true && mainForm.level >= mainForm.levelTree - 1))))
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        command7(mainForm);
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else if (mainForm.accumulator == 0 && mainForm.ObjectdataGridView.SelectedRows.Count == 0)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 4);
                    }
                }
                // Пользователь.
                else if (numberCommand == 8)
                {
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                    // No form state is checked before this click. PerformClick raises the item's
                    // Click event synchronously, so the handler finishes between message 30 and
                    // message 1. Commands 9, 10, 12, 13, 17 to 19, 24, 37, 41 to 44 and 123 have
                    // the same unconditional shape.
                    mainForm.userToolStripMenuItem.PerformClick();
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                }
                // Параметры.
                else if (numberCommand == 9)
                {
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                    // Parameters for objects and operations: an unconditional click, as for
                    // command 8.
                    mainForm.ParametresObjectsAndOperationsToolStripMenuItem.PerformClick();
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                }
                // Привязка базы.
                else if (numberCommand == 10)
                {
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                    // Linking the base: an unconditional click on linkBaseToolStripMenuItem.
                    mainForm.linkBaseToolStripMenuItem.PerformClick();
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                }
                // Экспорт.
                else if (numberCommand == 11)
                {
                    // Export forces table view on first. Setting Checked directly does not raise
                    // the item's Click event, so only its check state changes and its click
                    // handler is not run. Export then runs with the item already checked.
                    if (mainForm.tableViewToolStripMenuItem.Checked == false)
                    {
                        mainForm.tableViewToolStripMenuItem.Checked = true;
                    }
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                    // The export click comes after the check state has been set, so the export
                    // handler sees table view as checked in every case.
                    mainForm.exportToolStripMenuItem.PerformClick();
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                }
                // Очистить базу плана.
                else if (numberCommand == 12)
                {
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                    // Clearing the plan base is an unconditional click; any confirmation is left
                    // to the item's handler.
                    mainForm.clearPlanToolStripMenuItem.PerformClick();
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                }
                // Очистить базу факта.
                else if (numberCommand == 13)
                {
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                    // Clearing the fact base is an unconditional click, like command 12 but on
                    // clearBaseToolStripMenuItem.
                    mainForm.clearBaseToolStripMenuItem.PerformClick();
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                }
                // Закрыть программу.
                else if (numberCommand == 14)
                {
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                    // Only message 30 is written for closing; no message 1 follows the click. The
                    // check before setActiveControl below treats this case on Mono.
                    mainForm.CloseProgramme.PerformClick();
                }
                // Запомнить.
                else if (numberCommand == 15)
                {
                    // Remembering depends only on the remember item's Enabled state; message 8 is
                    // the refusal when that item is disabled.
                    if (mainForm.rememberToolStripMenuItem.Enabled == true)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        mainForm.rememberToolStripMenuItem.PerformClick();
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 8);
                    }
                }
                // Забыть.
                else if (numberCommand == 16)
                {
                    // Forgetting checks accumulator directly instead of a menu state: something
                    // must be remembered, otherwise message 7 is shown.
                    if (mainForm.accumulator > 0)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        mainForm.forgetToolStripMenuItem.PerformClick();
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 7);
                    }
                }
                // Автозаменна.
                else if (numberCommand == 17)
                {
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                    // Autoreplace: an unconditional click on autoreplaceToolStripMenuItem.
                    mainForm.autoreplaceToolStripMenuItem.PerformClick();
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                }
                // Автоперемещение.
                else if (numberCommand == 18)
                {
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                    // Auto operation: an unconditional click on autoOperationToolStripMenuItem.
                    mainForm.autoOperationToolStripMenuItem.PerformClick();
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                }
                // Автоматическое перемещение.
                else if (numberCommand == 19)
                {
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                    // Automatic movement: an unconditional click on goAutoActionToolStripMenuItem,
                    // kept separate from command 18 because another menu item is clicked.
                    mainForm.goAutoActionToolStripMenuItem.PerformClick();
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                }
                // Открыть файл.
                else if (numberCommand == 20)
                {
                    // Commands 20 to 23 have one shape. The Enabled flag of the matching file menu
                    // item decides, and each command has its own refusal message: 9, 10, 11 and 12
                    // in that order.
                    if (mainForm.openFile2ToolStripMenuItem.Enabled == true)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        mainForm.openFile2ToolStripMenuItem.PerformClick();
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 9);
                    }
                }
                // Добавить файл.
                else if (numberCommand == 21)
                {
                    if (mainForm.addFile2ToolStripMenuItem.Enabled == true)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        mainForm.addFile2ToolStripMenuItem.PerformClick();
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        // A disabled add-file item gives message 10.
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 10);
                    }
                }
                // Удалить файл.
                else if (numberCommand == 22)
                {
                    if (mainForm.deleteFile2ToolStripMenuItem.Enabled == true)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        mainForm.deleteFile2ToolStripMenuItem.PerformClick();
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        // A disabled delete-file item gives message 11.
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 11);
                    }
                }
                // Путь к файлу.
                else if (numberCommand == 23)
                {
                    if (mainForm.toolStripMenuItemPathFile.Enabled == true)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        mainForm.toolStripMenuItemPathFile.PerformClick();
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        // A disabled file-path item gives message 12.
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 12);
                    }
                }
                // Отбор.
                else if (numberCommand == 24)
                {
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                    // Picking: an unconditional click on pickerToolStripMenuItem.
                    mainForm.pickerToolStripMenuItem.PerformClick();
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                }
                // Задать фильтр.
                else if (numberCommand == 25)
                {
                    // Setting and cancelling a filter follow the same Enabled test and are refused
                    // with 37 and 13 respectively.
                    if (mainForm.filterToolStripMenuItem.Enabled == true)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        mainForm.filterToolStripMenuItem.PerformClick();
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 37);
                    }
                }
                // Отменить фильтр.
                else if (numberCommand == 26)
                {
                    if (mainForm.cancelFilterToolStripMenuItem.Enabled == true)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        mainForm.cancelFilterToolStripMenuItem.PerformClick();
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 13);
                    }
                }
                // Карантин.
                else if (numberCommand == 27)
                {
                    // testQuarantine runs before fireQuarantine is read. That flag alone then
                    // decides between the quarantine click and message 14.
                    mainForm.testQuarantine();
                    if (mainForm.fireQuarantine == true)
                    {
                        // The quarantine item is clicked with the operation tab showing. If the
                        // object tab is current it is switched first; on the operation tab nothing
                        // changes.
                        if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject)
                        {
                            mainForm.MainFormtabControl.SelectedTab = mainForm.tabOperation;
                        }
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        mainForm.QuarantineToolStripMenuItem.PerformClick();
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 14);
                    }
                }
                // Режим папок.
                else if (numberCommand == 28)
                {
                    // Commands 28 and 45 drive the same folder item from opposite sides. 28 clicks
                    // it only while it is unchecked and 45 only while it is checked, so each works
                    // in one direction, and the other state gives message 15 or 16.
                    if (mainForm.folderToolStripMenuItem.Checked == false)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        mainForm.folderToolStripMenuItem.PerformClick();
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 15);
                    }
                }
                // На уровень выше.
                else if (numberCommand == 29)
                {
                    // Going up a level clicks only while the item is enabled. When it is disabled,
                    // the message depends on the current tab's view: message 17 if that tab is not
                    // in file view (regimViewFile or regimViewFile2 false), message 18 otherwise.
                    if (mainForm.upLevelToolStripMenuItem.Enabled == true)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        mainForm.upLevelToolStripMenuItem.PerformClick();
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else if ((mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject && mainForm.regimViewFile == false) || (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation && mainForm.regimViewFile2 == false))
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 17);
                    }
                    else
                    {
                        // File view is on for the current tab but the up item is disabled, so
                        // message 18 is shown.
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 18);
                    }
                }
                // На уровень ниже.
                else if (numberCommand == 30)
                {
                    // Going down has one refusal more than going up. In file view, if the current
                    // tab's tree grid does not have exactly one selected row, message 20 is shown.
                    // With one row selected and the item still disabled, message 19 is shown.
                    if (mainForm.downLevelToolStripMenuItem.Enabled == true)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        mainForm.downLevelToolStripMenuItem.PerformClick();
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else if ((mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject && mainForm.regimViewFile == false) || (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation && mainForm.regimViewFile2 == false))
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 17);
                    }
                    else if ((mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject && mainForm.dataGridViewTree.SelectedRows.Count != 1) || (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation && mainForm.dataGridViewTree2.SelectedRows.Count != 1))
                    {
                        // The tree grid checked is dataGridViewTree on the object tab and
                        // dataGridViewTree2 on the operation tab; zero or several selected rows
                        // both give message 20.
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 20);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 19);
                    }
                }
                // Факт.
                else if (numberCommand == 31)
                {
                    // Commands 31 and 32 share factToolStripMenuItem. 31 clicks it only while it
                    // is unchecked and 32 only while it is checked, so the click is only ever sent
                    // from the opposite state; both refuse with 21.
                    if (mainForm.factToolStripMenuItem.Checked == false)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        mainForm.factToolStripMenuItem.PerformClick();
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 21);
                    }
                }
                // План.
                else if (numberCommand == 32)
                {
                    // The plan command clicks the same fact item, but only while it is checked.
                    if (mainForm.factToolStripMenuItem.Checked == true)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        mainForm.factToolStripMenuItem.PerformClick();
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 21);
                    }
                }
                // В прошедшее.
                else if (numberCommand == 33)
                {
                    // For commands 33 to 36 the action branch runs when the item is not Enabled.
                    // When it is Enabled, the refusal depends on the current tab: file view at
                    // level levelTree - 1 or deeper (level2 and levelTree2 on the operation tab)
                    // gives 22, and anything else gives 23.
                    if (mainForm.pastToolStripMenuItem.Enabled == false)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        mainForm.pastToolStripMenuItem.PerformClick();
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else if ((mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject && mainForm.regimViewFile == true && mainForm.level >= mainForm.levelTree - 1) || (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation && mainForm.regimViewFile2 == true && mainForm.level2 >= mainForm.levelTree2 - 1))
                    {
                        // Message 22: the current tab is in file view at its last level.
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 22);
                    }
                    else
                    {
                        // Message 23 covers every other case, including a tab that is not in file
                        // view.
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 23);
                    }
                }
                // В настоящее.
                else if (numberCommand == 34)
                {
                    // Same tests as command 33, applied to futureToolStripMenuItem.
                    if (mainForm.futureToolStripMenuItem.Enabled == false)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        mainForm.futureToolStripMenuItem.PerformClick();
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else if ((mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject && mainForm.regimViewFile == true && mainForm.level >= mainForm.levelTree - 1) || (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation && mainForm.regimViewFile2 == true && mainForm.level2 >= mainForm.levelTree2 - 1))
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 22);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 23);
                    }
                }
                // В будущее.
                else if (numberCommand == 35)
                {
                    // Same tests as command 33, applied to toOperationToolStripMenuItem.
                    if (mainForm.toOperationToolStripMenuItem.Enabled == false)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        mainForm.toOperationToolStripMenuItem.PerformClick();
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else if ((mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject && mainForm.regimViewFile == true && mainForm.level >= mainForm.levelTree - 1) || (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation && mainForm.regimViewFile2 == true && mainForm.level2 >= mainForm.levelTree2 - 1))
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 22);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 23);
                    }
                }
                // В будущее 2.
                else if (numberCommand == 36)
                {
                    // Same tests as command 33, applied to toOperation2ToolStripMenuItem.
                    if (mainForm.toOperation2ToolStripMenuItem.Enabled == false)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        mainForm.toOperation2ToolStripMenuItem.PerformClick();
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else if ((mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject && mainForm.regimViewFile == true && mainForm.level >= mainForm.levelTree - 1) || (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation && mainForm.regimViewFile2 == true && mainForm.level2 >= mainForm.levelTree2 - 1))
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 22);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 23);
                    }
                }
                // Параметры системы.
                else if (numberCommand == 37)
                {
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                    // System parameters: an unconditional click. Command 124 clicks the same item
                    // after setting openWWWLabel.
                    mainForm.ParametresSystemToolStripMenuItem.PerformClick();
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                }
                // Список.
                else if (numberCommand == 38)
                {
                    // List and icon views: 38 clicks the table-view item only while it is
                    // unchecked, and 39 clicks the icons item only while table view is checked.
                    // Both refuse with 24, so each command works only when the other view is
                    // active.
                    if (mainForm.tableViewToolStripMenuItem.Checked == false)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        mainForm.tableViewToolStripMenuItem.PerformClick();
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 24);
                    }
                }
                // Значки.
                else if (numberCommand == 39)
                {
                    if (mainForm.tableViewToolStripMenuItem.Checked == true)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        // The icons item is clicked instead of the table item; the table item's
                        // checked state is what tells that the list view is active.
                        mainForm.iconsViewToolStripMenuItem.PerformClick();
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 24);
                    }
                }
                // Заменить.
                else if (numberCommand == 40)
                {
                    // Replacing is the one menu command that writes message 1 before the click
                    // instead of after it, so message 1 is already showing while the click's
                    // handler runs.
                    if (mainForm.replaceToolStripMenuItem.Enabled == true)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                        mainForm.replaceToolStripMenuItem.PerformClick();
                    }
                    else if (mainForm.iconsViewToolStripMenuItem.Checked == false || (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation && mainForm.regimViewFile2 == true && mainForm.level2 >= mainForm.levelTree2 - 1))
                    {
                        // When replace is disabled, message 25 is used if icons view is off, or if
                        // the operation tab is in file view at its last level. Every other case
                        // gets message 28.
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 25);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 28);
                    }
                }
                // Рабочий.
                else if (numberCommand == 41)
                {
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                    // Work menu: an unconditional click on workMenuToolStripMenuItem.
                    mainForm.workMenuToolStripMenuItem.PerformClick();
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                }
                // Помощь.
                else if (numberCommand == 42)
                {
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                    // Help: an unconditional click on HelpToolStripMenuItem1.
                    mainForm.HelpToolStripMenuItem1.PerformClick();
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                }
                // Форум.
                else if (numberCommand == 43)
                {
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                    // Forum: an unconditional click on forumToolStripMenuItem.
                    mainForm.forumToolStripMenuItem.PerformClick();
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                }
                // О программе.
                else if (numberCommand == 44)
                {
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                    // About: an unconditional click on AboutProgrammeToolStripMenuItem.
                    mainForm.AboutProgrammeToolStripMenuItem.PerformClick();
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                }
                // Показать папки.
                else if (numberCommand == 45)
                {
                    if (mainForm.folderToolStripMenuItem.Checked == true)
                    {
                        // The click turns the folder item off from its checked state; an unchecked
                        // item is refused with 16 below.
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        mainForm.folderToolStripMenuItem.PerformClick();
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 16);
                    }
                }
                // Следующий экран - объект.
                else if (numberCommand == 46)
                {
                    // Commands 46 and 47 switch tabs directly through SelectedTab rather than
                    // through a menu item. Each refuses with 26 unless the other tab is the one
                    // showing.
                    if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        mainForm.MainFormtabControl.SelectedTab = mainForm.tabObject;
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 26);
                    }
                }
                // Следующий экран - операция.
                else if (numberCommand == 47)
                {
                    if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        // Assigning SelectedTab raises the tab control's own selection events
                        // before message 1 is written.
                        mainForm.MainFormtabControl.SelectedTab = mainForm.tabOperation;
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 26);
                    }
                }
                // База.
                else if (numberCommand == 48)
                {
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                    // Focus moves to menuStrip1 and the base item is selected, which highlights it
                    // without clicking it or running its handler.
                    mainForm.ActiveControl = mainForm.menuStrip1;
                    mainForm.baseToolStripMenuItem.Select();
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                }
                // Включить Автосоединение.
                else if (numberCommand == 49)
                {
                    // Parameter toggles read the stored value first. Convert.ToInt32 turns a null
                    // result into 0, so null counts as off, and a non-numeric value throws and
                    // ends in the outer catch. AutomaticJoint must be 0 before it is switched on.
                    int var = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'AutomaticJoint'", "ValueParameter", null));
                    if (var == 0)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        command49(mainForm, connectionDialog);
                        // Enabling automatic joining reports message 29 instead of the message 1
                        // used by the other toggles.
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 29);
                    }
                    else
                    {
                        // Message 27 is the refusal shared by every parameter and settings toggle
                        // whose value is already in the requested state.
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                    }
                }
                // Отключить автосоединение.
                else if (numberCommand == 50)
                {
                    // Disabling needs the stored value to be exactly 1. Any other number, for
                    // example 2, is refused with 27, just like 0.
                    int var = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'AutomaticJoint'", "ValueParameter", null));
                    if (var == 1)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        command50(mainForm, connectionDialog);
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                    }
                }
                // Показать проценты.
                else if (numberCommand == 51)
                {
                    // Percentages: Probability holds 1 when they are shown. command51 and
                    // command52 call afterProperty after writing; command49 and command50 do not.
                    int var = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'Probability'", "ValueParameter", null));
                    if (var == 0)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        command51(mainForm, connectionDialog);
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                    }
                }
                // Убрать проценты.
                else if (numberCommand == 52)
                {
                    int var = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'Probability'", "ValueParameter", null));
                    if (var == 1)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        command52(mainForm, connectionDialog);
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                    }
                }
                // Показывать пустые строки.
                else if (numberCommand == 53)
                {
                    // EmptyRows follows the same 0/1 scheme: command53 writes 1 and command54
                    // writes 0.
                    int var = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'EmptyRows'", "ValueParameter", null));
                    if (var == 0)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        command53(mainForm, connectionDialog);
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                    }
                }
                // Убрать пустые строки.
                else if (numberCommand == 54)
                {
                    int var = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'EmptyRows'", "ValueParameter", null));
                    if (var == 1)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        command54(mainForm, connectionDialog);
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                    }
                }
                // Плаг + факт.
                else if (numberCommand == 55)
                {
                    // JointPlanFact turns on the combined plan-and-fact display. command55 also
                    // sets PlanFactAction to 1, and command56 resets both rows to 0.
                    int var = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'JointPlanFact'", "ValueParameter", null));
                    if (var == 0)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        command55(mainForm, connectionDialog);
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                    }
                }
                // Отдельно план и факт.
                else if (numberCommand == 56)
                {
                    int var = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'JointPlanFact'", "ValueParameter", null));
                    if (var == 1)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        command56(mainForm, connectionDialog);
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                    }
                }
                // Оборот короткий.
                else if (numberCommand == 57)
                {
                    // TurnoverFullOrShort holds 1 for full and 0 for short. The short command
                    // therefore needs 1 and writes 0, the reverse of the 0-to-1 order the other
                    // enable commands use.
                    int var = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'TurnoverFullOrShort'", "ValueParameter", null));
                    if (var == 1)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        command57(mainForm, connectionDialog);
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                    }
                }
                // Оборот полный.
                else if (numberCommand == 58)
                {
                    // The full command needs 0 and writes 1 through command58.
                    int var = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'TurnoverFullOrShort'", "ValueParameter", null));
                    if (var == 0)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        command58(mainForm, connectionDialog);
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                    }
                }
                // Включить Прошедшее.
                else if (numberCommand == 59)
                {
                    // Commands 59 to 76 come in on/off pairs, and each pair owns a fact parameter
                    // and a Plan parameter. Outside joint mode (jointPlanFactParameter not 1) only
                    // one of them is used, chosen by factToolStripMenuItem: checked selects the
                    // fact name, unchecked the name ending in Plan.
                    if (mainForm.jointPlanFactParameter != 1)
                    {
                        string nameParameter = "PastTime";
                        if (mainForm.factToolStripMenuItem.Checked == false)
                        {
                            nameParameter = "PastTimePlan";
                        }
                        // The name is concatenated into the WHERE clause; it can only be one of
                        // the two literals set just above.
                        int var = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = '" + nameParameter + "'", "ValueParameter", null));
                        if (var == 0)
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                            // The test above was made on the chosen name, so the matching writer
                            // is called: command59 for the fact row, command59b for the plan row.
                            if (mainForm.factToolStripMenuItem.Checked == true)
                            {
                                command59(mainForm, connectionDialog);
                            }
                            else
                            {
                                command59b(mainForm, connectionDialog);
                            }
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                        }
                        else
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                        }
                    }
                    else
                    {
                        // In joint mode both rows are read, and enabling goes ahead if either is
                        // 0. Both writers then run, so for PastTime = 1 and PastTimePlan = 0 both
                        // rows end at 1, and afterProperty runs twice, once in each writer.
                        int varFact = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'PastTime'", "ValueParameter", null));
                        int varPlan = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'PastTimePlan'", "ValueParameter", null));
                        if (varFact == 0 || varPlan == 0)
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                            command59(mainForm, connectionDialog);
                            command59b(mainForm, connectionDialog);
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                        }
                        else
                        {
                            // Only both rows already at 1 give message 27 in joint mode.
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                        }
                    }
                }
                // Отключить Прошедшее.
                else if (numberCommand == 60)
                {
                    // Disabling mirrors enabling: one row outside joint mode, and both rows in
                    // joint mode whenever either is still 1.
                    if (mainForm.jointPlanFactParameter != 1)
                    {
                        string nameParameter = "PastTime";
                        if (mainForm.factToolStripMenuItem.Checked == false)
                        {
                            nameParameter = "PastTimePlan";
                        }
                        int var = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = '" + nameParameter + "'", "ValueParameter", null));
                        if (var == 1)
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                            if (mainForm.factToolStripMenuItem.Checked == true)
                            {
                                command60(mainForm, connectionDialog);
                            }
                            else
                            {
                                command60b(mainForm, connectionDialog);
                            }
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                        }
                        else
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                        }
                    }
                    else
                    {
                        // For PastTime = 0 and PastTimePlan = 1 the test passes, and both writers
                        // set their rows to 0.
                        int varFact = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'PastTime'", "ValueParameter", null));
                        int varPlan = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'PastTimePlan'", "ValueParameter", null));
                        if (varFact == 1 || varPlan == 1)
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                            command60(mainForm, connectionDialog);
                            command60b(mainForm, connectionDialog);
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                        }
                        else
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                        }
                    }
                }
                // Включить П+.
                else if (numberCommand == 61)
                {
                    // P+ uses PastPlusTurnover and PastPlusTurnoverPlan, with the same fact, plan
                    // and joint selection as command 59.
                    if (mainForm.jointPlanFactParameter != 1)
                    {
                        string nameParameter = "PastPlusTurnover";
                        if (mainForm.factToolStripMenuItem.Checked == false)
                        {
                            nameParameter = "PastPlusTurnoverPlan";
                        }
                        int var = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = '" + nameParameter + "'", "ValueParameter", null));
                        if (var == 0)
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                            if (mainForm.factToolStripMenuItem.Checked == true)
                            {
                                command61(mainForm, connectionDialog);
                            }
                            else
                            {
                                command61b(mainForm, connectionDialog);
                            }
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                        }
                        else
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                        }
                    }
                    else
                    {
                        // In joint mode both P+ rows are read, and either one at 0 is enough to
                        // run command61 and command61b.
                        int varFact = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'PastPlusTurnover'", "ValueParameter", null));
                        int varPlan = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'PastPlusTurnoverPlan'", "ValueParameter", null));
                        if (varFact == 0 || varPlan == 0)
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                            command61(mainForm, connectionDialog);
                            command61b(mainForm, connectionDialog);
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                        }
                        else
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                        }
                    }
                }
                // Отключить П+.
                else if (numberCommand == 62)
                {
                    // Switches the P+ pair off; command62 and command62b each write 0 to one row.
                    if (mainForm.jointPlanFactParameter != 1)
                    {
                        string nameParameter = "PastPlusTurnover";
                        if (mainForm.factToolStripMenuItem.Checked == false)
                        {
                            nameParameter = "PastPlusTurnoverPlan";
                        }
                        int var = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = '" + nameParameter + "'", "ValueParameter", null));
                        if (var == 1)
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                            if (mainForm.factToolStripMenuItem.Checked == true)
                            {
                                command62(mainForm, connectionDialog);
                            }
                            else
                            {
                                command62b(mainForm, connectionDialog);
                            }
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                        }
                        else
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                        }
                    }
                    else
                    {
                        int varFact = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'PastPlusTurnover'", "ValueParameter", null));
                        int varPlan = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'PastPlusTurnoverPlan'", "ValueParameter", null));
                        if (varFact == 1 || varPlan == 1)
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                            command62(mainForm, connectionDialog);
                            command62b(mainForm, connectionDialog);
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                        }
                        else
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                        }
                    }
                }
                // Включить П-.
                else if (numberCommand == 63)
                {
                    // P- uses PastMinusTurnover and PastMinusTurnoverPlan, selected the same way.
                    if (mainForm.jointPlanFactParameter != 1)
                    {
                        string nameParameter = "PastMinusTurnover";
                        if (mainForm.factToolStripMenuItem.Checked == false)
                        {
                            nameParameter = "PastMinusTurnoverPlan";
                        }
                        int var = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = '" + nameParameter + "'", "ValueParameter", null));
                        if (var == 0)
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                            if (mainForm.factToolStripMenuItem.Checked == true)
                            {
                                command63(mainForm, connectionDialog);
                            }
                            else
                            {
                                command63b(mainForm, connectionDialog);
                            }
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                        }
                        else
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                        }
                    }
                    else
                    {
                        int varFact = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'PastMinusTurnover'", "ValueParameter", null));
                        int varPlan = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'PastMinusTurnoverPlan'", "ValueParameter", null));
                        if (varFact == 0 || varPlan == 0)
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                            command63(mainForm, connectionDialog);
                            command63b(mainForm, connectionDialog);
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                        }
                        else
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                        }
                    }
                }
                // Отключить П-.
                else if (numberCommand == 64)
                {
                    // Switches the P- pair off through command64 and command64b.
                    if (mainForm.jointPlanFactParameter != 1)
                    {
                        string nameParameter = "PastMinusTurnover";
                        if (mainForm.factToolStripMenuItem.Checked == false)
                        {
                            nameParameter = "PastMinusTurnoverPlan";
                        }
                        int var = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = '" + nameParameter + "'", "ValueParameter", null));
                        if (var == 1)
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                            if (mainForm.factToolStripMenuItem.Checked == true)
                            {
                                command64(mainForm, connectionDialog);
                            }
                            else
                            {
                                command64b(mainForm, connectionDialog);
                            }
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                        }
                        else
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                        }
                    }
                    else
                    {
                        int varFact = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'PastMinusTurnover'", "ValueParameter", null));
                        int varPlan = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'PastMinusTurnoverPlan'", "ValueParameter", null));
                        if (varFact == 1 || varPlan == 1)
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                            command64(mainForm, connectionDialog);
                            command64b(mainForm, connectionDialog);
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                        }
                        else
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                        }
                    }
                }
                // Включить выполнение.
                else if (numberCommand == 65)
                {
                    // Enabling execution sets more than its own flag. command65 and command65b
                    // also set the matching plus and minus rows to 1, while the off commands 66
                    // and 66b clear only the total row.
                    if (mainForm.jointPlanFactParameter != 1)
                    {
                        string nameParameter = "PastTotalTurnover";
                        if (mainForm.factToolStripMenuItem.Checked == false)
                        {
                            nameParameter = "PastTotalTurnoverPlan";
                        }
                        int var = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = '" + nameParameter + "'", "ValueParameter", null));
                        if (var == 0)
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                            if (mainForm.factToolStripMenuItem.Checked == true)
                            {
                                command65(mainForm, connectionDialog);
                            }
                            else
                            {
                                command65b(mainForm, connectionDialog);
                            }
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                        }
                        else
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                        }
                    }
                    else
                    {
                        // In joint mode, with both totals at 0, enabling leaves six rows at 1: the
                        // two totals and the four plus and minus rows.
                        int varFact = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'PastTotalTurnover'", "ValueParameter", null));
                        int varPlan = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'PastTotalTurnoverPlan'", "ValueParameter", null));
                        if (varFact == 0 || varPlan == 0)
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                            command65(mainForm, connectionDialog);
                            command65b(mainForm, connectionDialog);
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                        }
                        else
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                        }
                    }
                }
                // Отключить выполнение.
                else if (numberCommand == 66)
                {
                    // Disabling execution writes 0 only to PastTotalTurnover and/or
                    // PastTotalTurnoverPlan; the P+ and P- rows keep their values.
                    if (mainForm.jointPlanFactParameter != 1)
                    {
                        string nameParameter = "PastTotalTurnover";
                        if (mainForm.factToolStripMenuItem.Checked == false)
                        {
                            nameParameter = "PastTotalTurnoverPlan";
                        }
                        int var = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = '" + nameParameter + "'", "ValueParameter", null));
                        if (var == 1)
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                            if (mainForm.factToolStripMenuItem.Checked == true)
                            {
                                command66(mainForm, connectionDialog);
                            }
                            else
                            {
                                command66b(mainForm, connectionDialog);
                            }
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                        }
                        else
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                        }
                    }
                    else
                    {
                        int varFact = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'PastTotalTurnover'", "ValueParameter", null));
                        int varPlan = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'PastTotalTurnoverPlan'", "ValueParameter", null));
                        if (varFact == 1 || varPlan == 1)
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                            command66(mainForm, connectionDialog);
                            command66b(mainForm, connectionDialog);
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                        }
                        else
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                        }
                    }
                }
                // Включить Текущее.
                else if (numberCommand == 67)
                {
                    // The current reading uses NowTime and NowTimePlan, with the same fact, plan
                    // and joint selection.
                    if (mainForm.jointPlanFactParameter != 1)
                    {
                        string nameParameter = "NowTime";
                        if (mainForm.factToolStripMenuItem.Checked == false)
                        {
                            nameParameter = "NowTimePlan";
                        }
                        int var = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = '" + nameParameter + "'", "ValueParameter", null));
                        if (var == 0)
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                            if (mainForm.factToolStripMenuItem.Checked == true)
                            {
                                command67(mainForm, connectionDialog);
                            }
                            else
                            {
                                command67b(mainForm, connectionDialog);
                            }
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                        }
                        else
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                        }
                    }
                    else
                    {
                        int varFact = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'NowTime'", "ValueParameter", null));
                        int varPlan = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'NowTimePlan'", "ValueParameter", null));
                        if (varFact == 0 || varPlan == 0)
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                            command67(mainForm, connectionDialog);
                            command67b(mainForm, connectionDialog);
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                        }
                        else
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                        }
                    }
                }
                // Отключить Текущее.
                else if (numberCommand == 68)
                {
                    // Switches NowTime and/or NowTimePlan off through command68 and command68b.
                    if (mainForm.jointPlanFactParameter != 1)
                    {
                        string nameParameter = "NowTime";
                        if (mainForm.factToolStripMenuItem.Checked == false)
                        {
                            nameParameter = "NowTimePlan";
                        }
                        int var = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = '" + nameParameter + "'", "ValueParameter", null));
                        if (var == 1)
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                            if (mainForm.factToolStripMenuItem.Checked == true)
                            {
                                command68(mainForm, connectionDialog);
                            }
                            else
                            {
                                command68b(mainForm, connectionDialog);
                            }
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                        }
                        else
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                        }
                    }
                    else
                    {
                        int varFact = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'NowTime'", "ValueParameter", null));
                        int varPlan = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'NowTimePlan'", "ValueParameter", null));
                        if (varFact == 1 || varPlan == 1)
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                            command68(mainForm, connectionDialog);
                            command68b(mainForm, connectionDialog);
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                        }
                        else
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                        }
                    }
                }
                // Включить Будущее +.
                else if (numberCommand == 69)
                {
                    // Future + uses FuturePlusTurnover and FuturePlusTurnoverPlan.
                    if (mainForm.jointPlanFactParameter != 1)
                    {
                        string nameParameter = "FuturePlusTurnover";
                        if (mainForm.factToolStripMenuItem.Checked == false)
                        {
                            nameParameter = "FuturePlusTurnoverPlan";
                        }
                        int var = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = '" + nameParameter + "'", "ValueParameter", null));
                        if (var == 0)
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                            if (mainForm.factToolStripMenuItem.Checked == true)
                            {
                                command69(mainForm, connectionDialog);
                            }
                            else
                            {
                                command69b(mainForm, connectionDialog);
                            }
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                        }
                        else
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                        }
                    }
                    else
                    {
                        int varFact = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'FuturePlusTurnover'", "ValueParameter", null));
                        int varPlan = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'FuturePlusTurnoverPlan'", "ValueParameter", null));
                        if (varFact == 0 || varPlan == 0)
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                            command69(mainForm, connectionDialog);
                            command69b(mainForm, connectionDialog);
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                        }
                        else
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                        }
                    }
                }
                // Отключить Будущее +.
                else if (numberCommand == 70)
                {
                    // Switches the Future + pair off through command70 and command70b.
                    if (mainForm.jointPlanFactParameter != 1)
                    {
                        string nameParameter = "FuturePlusTurnover";
                        if (mainForm.factToolStripMenuItem.Checked == false)
                        {
                            nameParameter = "FuturePlusTurnoverPlan";
                        }
                        int var = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = '" + nameParameter + "'", "ValueParameter", null));
                        if (var == 1)
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                            if (mainForm.factToolStripMenuItem.Checked == true)
                            {
                                command70(mainForm, connectionDialog);
                            }
                            else
                            {
                                command70b(mainForm, connectionDialog);
                            }
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                        }
                        else
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                        }
                    }
                    else
                    {
                        int varFact = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'FuturePlusTurnover'", "ValueParameter", null));
                        int varPlan = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'FuturePlusTurnoverPlan'", "ValueParameter", null));
                        if (varFact == 1 || varPlan == 1)
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                            command70(mainForm, connectionDialog);
                            command70b(mainForm, connectionDialog);
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                        }
                        else
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                        }
                    }
                }
                // Включить Будущее -.
                else if (numberCommand == 71)
                {
                    // Future - uses FutureMinusTurnover and FutureMinusTurnoverPlan.
                    if (mainForm.jointPlanFactParameter != 1)
                    {
                        string nameParameter = "FutureMinusTurnover";
                        if (mainForm.factToolStripMenuItem.Checked == false)
                        {
                            nameParameter = "FutureMinusTurnoverPlan";
                        }
                        int var = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = '" + nameParameter + "'", "ValueParameter", null));
                        if (var == 0)
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                            if (mainForm.factToolStripMenuItem.Checked == true)
                            {
                                command71(mainForm, connectionDialog);
                            }
                            else
                            {
                                command71b(mainForm, connectionDialog);
                            }
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                        }
                        else
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                        }
                    }
                    else
                    {
                        int varFact = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'FutureMinusTurnover'", "ValueParameter", null));
                        int varPlan = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'FutureMinusTurnoverPlan'", "ValueParameter", null));
                        if (varFact == 0 || varPlan == 0)
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                            command71(mainForm, connectionDialog);
                            command71b(mainForm, connectionDialog);
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                        }
                        else
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                        }
                    }
                }
                // Отключить Будущее -.
                else if (numberCommand == 72)
                {
                    // Switches the Future - pair off through command72 and command72b.
                    if (mainForm.jointPlanFactParameter != 1)
                    {
                        string nameParameter = "FutureMinusTurnover";
                        if (mainForm.factToolStripMenuItem.Checked == false)
                        {
                            nameParameter = "FutureMinusTurnoverPlan";
                        }
                        int var = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = '" + nameParameter + "'", "ValueParameter", null));
                        if (var == 1)
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                            if (mainForm.factToolStripMenuItem.Checked == true)
                            {
                                command72(mainForm, connectionDialog);
                            }
                            else
                            {
                                command72b(mainForm, connectionDialog);
                            }
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                        }
                        else
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                        }
                    }
                    else
                    {
                        int varFact = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'FutureMinusTurnover'", "ValueParameter", null));
                        int varPlan = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'FutureMinusTurnoverPlan'", "ValueParameter", null));
                        if (varFact == 1 || varPlan == 1)
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                            command72(mainForm, connectionDialog);
                            command72b(mainForm, connectionDialog);
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                        }
                        else
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                        }
                    }
                }
                // Включить Итого.
                else if (numberCommand == 73)
                {
                    // Like execution, the total turns on its plus and minus rows as well, in
                    // command73 and command73b. The off commands 74 and 74b clear only the total
                    // row.
                    if (mainForm.jointPlanFactParameter != 1)
                    {
                        string nameParameter = "FutureTotalTurnover";
                        if (mainForm.factToolStripMenuItem.Checked == false)
                        {
                            nameParameter = "FutureTotalTurnoverPlan";
                        }
                        int var = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = '" + nameParameter + "'", "ValueParameter", null));
                        if (var == 0)
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                            if (mainForm.factToolStripMenuItem.Checked == true)
                            {
                                command73(mainForm, connectionDialog);
                            }
                            else
                            {
                                command73b(mainForm, connectionDialog);
                            }
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                        }
                        else
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                        }
                    }
                    else
                    {
                        int varFact = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'FutureTotalTurnover'", "ValueParameter", null));
                        int varPlan = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'FutureTotalTurnoverPlan'", "ValueParameter", null));
                        if (varFact == 0 || varPlan == 0)
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                            command73(mainForm, connectionDialog);
                            command73b(mainForm, connectionDialog);
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                        }
                        else
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                        }
                    }
                }
                // Выключить Итого.
                else if (numberCommand == 74)
                {
                    // Disabling the total writes 0 only to FutureTotalTurnover and/or
                    // FutureTotalTurnoverPlan.
                    if (mainForm.jointPlanFactParameter != 1)
                    {
                        string nameParameter = "FutureTotalTurnover";
                        if (mainForm.factToolStripMenuItem.Checked == false)
                        {
                            nameParameter = "FutureTotalTurnoverPlan";
                        }
                        int var = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = '" + nameParameter + "'", "ValueParameter", null));
                        if (var == 1)
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                            if (mainForm.factToolStripMenuItem.Checked == true)
                            {
                                command74(mainForm, connectionDialog);
                            }
                            else
                            {
                                command74b(mainForm, connectionDialog);
                            }
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                        }
                        else
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                        }
                    }
                    else
                    {
                        int varFact = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'FutureTotalTurnover'", "ValueParameter", null));
                        int varPlan = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'FutureTotalTurnoverPlan'", "ValueParameter", null));
                        if (varFact == 1 || varPlan == 1)
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                            command74(mainForm, connectionDialog);
                            command74b(mainForm, connectionDialog);
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                        }
                        else
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                        }
                    }
                }
                // Включить Осталось.
                else if (numberCommand == 75)
                {
                    // The remaining reading uses FutureTime and FutureTimePlan.
                    if (mainForm.jointPlanFactParameter != 1)
                    {
                        string nameParameter = "FutureTime";
                        if (mainForm.factToolStripMenuItem.Checked == false)
                        {
                            nameParameter = "FutureTimePlan";
                        }
                        int var = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = '" + nameParameter + "'", "ValueParameter", null));
                        if (var == 0)
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                            if (mainForm.factToolStripMenuItem.Checked == true)
                            {
                                command75(mainForm, connectionDialog);
                            }
                            else
                            {
                                command75b(mainForm, connectionDialog);
                            }
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                        }
                        else
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                        }
                    }
                    else
                    {
                        int varFact = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'FutureTime'", "ValueParameter", null));
                        int varPlan = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'FutureTimePlan'", "ValueParameter", null));
                        if (varFact == 0 || varPlan == 0)
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                            command75(mainForm, connectionDialog);
                            command75b(mainForm, connectionDialog);
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                        }
                        else
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                        }
                    }
                }
                // Выключить Осталось.
                else if (numberCommand == 76)
                {
                    // Switches FutureTime and/or FutureTimePlan off through command76 and
                    // command76b.
                    if (mainForm.jointPlanFactParameter != 1)
                    {
                        string nameParameter = "FutureTime";
                        if (mainForm.factToolStripMenuItem.Checked == false)
                        {
                            nameParameter = "FutureTimePlan";
                        }
                        int var = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = '" + nameParameter + "'", "ValueParameter", null));
                        if (var == 1)
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                            if (mainForm.factToolStripMenuItem.Checked == true)
                            {
                                command76(mainForm, connectionDialog);
                            }
                            else
                            {
                                command76b(mainForm, connectionDialog);
                            }
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                        }
                        else
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                        }
                    }
                    else
                    {
                        int varFact = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'FutureTime'", "ValueParameter", null));
                        int varPlan = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'FutureTimePlan'", "ValueParameter", null));
                        if (varFact == 1 || varPlan == 1)
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                            command76(mainForm, connectionDialog);
                            command76b(mainForm, connectionDialog);
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                        }
                        else
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                        }
                    }
                }
                // Активировать однократное перемещение.
                else if (numberCommand == 77)
                {
                    // ClickStyle holds 0 for single moves and 1 for multiple moves. 77 needs 1 and
                    // switches it to 0; 78 needs 0 and switches it to 1.
                    int var = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'ClickStyle'", "ValueParameter", null));
                    if (var == 1)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        command77(mainForm, connectionDialog);
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                    }
                }
                // Активировать множественное перемещение.
                else if (numberCommand == 78)
                {
                    int var = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'ClickStyle'", "ValueParameter", null));
                    if (var == 0)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        command78(mainForm, connectionDialog);
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                    }
                }
                // Включить автодействие.
                else if (numberCommand == 79)
                {
                    // The autoAction writers do not call afterProperty, so these two commands only
                    // store the flag.
                    int var = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'autoAction'", "ValueParameter", null));
                    if (var == 0)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        command79(mainForm, connectionDialog);
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                    }
                }
                // Отключить автодействие.
                else if (numberCommand == 80)
                {
                    int var = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'autoAction'", "ValueParameter", null));
                    if (var == 1)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        command80(mainForm, connectionDialog);
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                    }
                }
                // Включить значок файла.
                else if (numberCommand == 81)
                {
                    // FileIcon: 81 needs 0 and writes 1, and 82 needs 1 and writes 0; both writers
                    // call afterProperty.
                    int var = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'FileIcon'", "ValueParameter", null));
                    if (var == 0)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        command81(mainForm, connectionDialog);
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                    }
                }
                // Отключить значок файла.
                else if (numberCommand == 82)
                {
                    int var = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'FileIcon'", "ValueParameter", null));
                    if (var == 1)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        command82(mainForm, connectionDialog);
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                    }
                }
                // Отключить дату и время.
                else if (numberCommand == 85)
                {
                    // Commands 85 to 90 choose the DateTime display level by value: the value
                    // written is the command number minus 85, so 85 writes 0 and 90 writes 5. Each
                    // refuses with 27 only when the stored value already equals its target.
                    int var = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'DateTime'", "ValueParameter", null));
                    if (var != 0)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        command85(mainForm, connectionDialog, 0);
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                    }
                }
                // Показать год.
                else if (numberCommand == 86)
                {
                    int var = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'DateTime'", "ValueParameter", null));
                    // For command 86 with a stored 3, 3 != 1, so command85 writes 1. Values
                    // outside 0 to 5 are never refused, because they differ from every target.
                    if (var != 1)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        command85(mainForm, connectionDialog, 1);
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                    }
                }
                // Показать год и месяц.
                else if (numberCommand == 87)
                {
                    int var = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'DateTime'", "ValueParameter", null));
                    if (var != 2)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        command85(mainForm, connectionDialog, 2);
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                    }
                }
                // Показать год, месяц и день.
                else if (numberCommand == 88)
                {
                    int var = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'DateTime'", "ValueParameter", null));
                    if (var != 3)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        command85(mainForm, connectionDialog, 3);
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                    }
                }
                // Показать год, месяц, день и часы.
                else if (numberCommand == 89)
                {
                    int var = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'DateTime'", "ValueParameter", null));
                    if (var != 4)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        command85(mainForm, connectionDialog, 4);
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                    }
                }
                // Показать всё.
                else if (numberCommand == 90)
                {
                    int var = Convert.ToInt32(getFromBase.getString(mainForm.connection, "Parameter", " WHERE NameParameter = 'DateTime'", "ValueParameter", null));
                    if (var != 5)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        command85(mainForm, connectionDialog, 5);
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                    }
                }
                // Перемотать на день раньше.
                else if (numberCommand == 91)
                {
                    // A date step computes the new value first and compares it with the picker's
                    // MinDate and MaxDate, because assigning a DateTimePicker Value outside that
                    // range throws. An out-of-range step gets message 33, and the picker keeps its
                    // value.
                    DateTime day = mainForm.dateTimePicker.Value.AddDays(-1);
                    if (day >= mainForm.dateTimePicker.MinDate && day <= mainForm.dateTimePicker.MaxDate)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        // Setting Value moves the shown date and raises the picker's ValueChanged
                        // event during the assignment, before message 1 is written.
                        mainForm.dateTimePicker.Value = day;
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 33);
                    }
                }
                // Перемотать на 2 дня раньше.
                else if (numberCommand == 92)
                {
                    // A two-day step back, with the same bounds check as the one-day step.
                    DateTime day = mainForm.dateTimePicker.Value.AddDays(-2);
                    if (day >= mainForm.dateTimePicker.MinDate && day <= mainForm.dateTimePicker.MaxDate)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        mainForm.dateTimePicker.Value = day;
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 33);
                    }
                }
                // Перемотать на день позже.
                else if (numberCommand == 93)
                {
                    // A one-day step forward; MaxDate is the bound that can stop it.
                    DateTime day = mainForm.dateTimePicker.Value.AddDays(1);
                    if (day >= mainForm.dateTimePicker.MinDate && day <= mainForm.dateTimePicker.MaxDate)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        mainForm.dateTimePicker.Value = day;
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 33);
                    }
                }
                // Перемотать на 2 дня позже.
                else if (numberCommand == 94)
                {
                    DateTime day = mainForm.dateTimePicker.Value.AddDays(2);
                    if (day >= mainForm.dateTimePicker.MinDate && day <= mainForm.dateTimePicker.MaxDate)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        mainForm.dateTimePicker.Value = day;
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 33);
                    }
                }
                // Перемотать на месяц позже.
                else if (numberCommand == 95)
                {
                    // AddMonths keeps the day of the month where it can and otherwise uses the
                    // month's last day, so 31 January plus one month gives 28 or 29 February.
                    DateTime month = mainForm.dateTimePicker.Value.AddMonths(1);
                    if (month >= mainForm.dateTimePicker.MinDate && month <= mainForm.dateTimePicker.MaxDate)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        mainForm.dateTimePicker.Value = month;
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 33);
                    }
                }
                // Перемотать на месяц раньше.
                else if (numberCommand == 96)
                {
                    // A month back from 31 March also lands on the last day of February, so a
                    // forward step and a back step need not return to the starting date.
                    DateTime month = mainForm.dateTimePicker.Value.AddMonths(-1);
                    if (month >= mainForm.dateTimePicker.MinDate && month <= mainForm.dateTimePicker.MaxDate)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        mainForm.dateTimePicker.Value = month;
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 33);
                    }
                }
                // Перемотать на неделю раньше.
                else if (numberCommand == 97)
                {
                    // A week is a 7-day step with the same bounds test.
                    DateTime week = mainForm.dateTimePicker.Value.AddDays(-7);
                    if (week >= mainForm.dateTimePicker.MinDate && week <= mainForm.dateTimePicker.MaxDate)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        mainForm.dateTimePicker.Value = week;
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 33);
                    }
                }
                // Перемотать на неделю позже.
                else if (numberCommand == 98)
                {
                    DateTime week = mainForm.dateTimePicker.Value.AddDays(7);
                    if (week >= mainForm.dateTimePicker.MinDate && week <= mainForm.dateTimePicker.MaxDate)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        mainForm.dateTimePicker.Value = week;
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 33);
                    }
                }
                // Перемотать на год раньше.
                else if (numberCommand == 99)
                {
                    // AddYears moves 29 February to 28 February in a non-leap year; other dates
                    // keep their month and day.
                    DateTime year = mainForm.dateTimePicker.Value.AddYears(-1);
                    if (year >= mainForm.dateTimePicker.MinDate && year <= mainForm.dateTimePicker.MaxDate)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        mainForm.dateTimePicker.Value = year;
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 33);
                    }
                }
                // Перемотать на год позже.
                else if (numberCommand == 100)
                {
                    DateTime year = mainForm.dateTimePicker.Value.AddYears(1);
                    if (year >= mainForm.dateTimePicker.MinDate && year <= mainForm.dateTimePicker.MaxDate)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        mainForm.dateTimePicker.Value = year;
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 33);
                    }
                }
                // Показать журнал событий.
                else if (numberCommand == 101)
                {
                    // Event log: only message 34 is written, and no form state changes in this
                    // branch.
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 34);
                }
                // Перемотать на час раньше.
                else if (numberCommand == 102)
                {
                    // Hour and minute steps change the time of day and cross midnight into the
                    // next or previous day when needed; the picker's bounds apply as for day
                    // steps.
                    DateTime hour = mainForm.dateTimePicker.Value.AddHours(-1);
                    if (hour >= mainForm.dateTimePicker.MinDate && hour <= mainForm.dateTimePicker.MaxDate)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        mainForm.dateTimePicker.Value = hour;
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 33);
                    }
                }
                // Перемотать на час позже.
                else if (numberCommand == 103)
                {
                    DateTime hour = mainForm.dateTimePicker.Value.AddHours(1);
                    if (hour >= mainForm.dateTimePicker.MinDate && hour <= mainForm.dateTimePicker.MaxDate)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        mainForm.dateTimePicker.Value = hour;
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 33);
                    }
                }
                // Перемотать на минуту раньше.
                else if (numberCommand == 104)
                {
                    DateTime minute = mainForm.dateTimePicker.Value.AddMinutes(-1);
                    if (minute >= mainForm.dateTimePicker.MinDate && minute <= mainForm.dateTimePicker.MaxDate)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        mainForm.dateTimePicker.Value = minute;
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 33);
                    }
                }
                // Перемотать на минуту позже.
                else if (numberCommand == 105)
                {
                    DateTime minute = mainForm.dateTimePicker.Value.AddMinutes(1);
                    if (minute >= mainForm.dateTimePicker.MinDate && minute <= mainForm.dateTimePicker.MaxDate)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        mainForm.dateTimePicker.Value = minute;
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 33);
                    }
                }
                // Объект.
                else if (numberCommand == 106)
                {
                    // Sorting by the current item: getPlace finds which of seven views is showing,
                    // and testTable checks that this view has a current cell or row. command106
                    // reads that cell or row, and a missing one would throw there.
                    int position = getPlace(mainForm);
                    bool var = testTable(mainForm, position);
                    if (var == true)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        command106(mainForm, position);
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        // Message 35 covers both a view with nothing current and place 0, which
                        // testTable never accepts.
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 35);
                    }
                }
                // Объект наоборот.
                else if (numberCommand == 107)
                {
                    // The same checks as command 106; command107 sorts the same column in
                    // descending order.
                    int varpos = getPlace(mainForm);
                    bool var = testTable(mainForm, varpos);
                    if (var == true)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        command107(mainForm, varpos);
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 35);
                    }
                }
                // Начальный элемент.
                else if (numberCommand == 108)
                {
                }
                // Конечный элемент.
                else if (numberCommand == 109)
                {
                }
                // Принятье.
                else if (numberCommand == 110)
                {
                    // Accept and refuse depend only on their menu item's Enabled state, and both
                    // share refusal message 39.
                    if (mainForm.receiveToolStripMenuItem.Enabled == true)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        mainForm.receiveToolStripMenuItem.PerformClick();
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 39);
                    }
                }
                // Отказ.
                else if (numberCommand == 111)
                {
                    if (mainForm.refuse2ToolStripMenuItem.Enabled == true)
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        mainForm.refuse2ToolStripMenuItem.PerformClick();
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 39);
                    }
                }
                // Выделить всё.
                else if (numberCommand == 112)
                {

                    // Select all works through simulated keystrokes. In table view the grid of the
                    // current tab must be visible, otherwise message 40 is shown.
                    if (mainForm.tableViewToolStripMenuItem.Checked == true)
                    {
                        if ((mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject && mainForm.ObjectdataGridView.Visible == true) || (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation && mainForm.OperationdataGridView.Visible == true))
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                            if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject)
                            {
                                // The grid gets focus first, so it is the control with focus when
                                // the queued keystrokes are processed.
                                mainForm.ObjectdataGridView.Select();
                            }
                            else if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation)
                            {
                                mainForm.OperationdataGridView.Select();
                            }
                            // Ctrl+Home moves to the first cell, and Ctrl+Shift+End extends the
                            // selection to the last cell, which selects every cell between them.
                            SendKeys.Send("^{HOME}");
                            SendKeys.Send("+^{END}");
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                        }
                        else
                        {
                            mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 40);
                        }
                    }
                    else
                    {
                        // In icon view no visibility test is made. Message 30 is written, and the
                        // icon list of the current tab gets focus.
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                        if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject)
                        {
                            mainForm.listViewIcons.Select();
                        }
                        else if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation)
                        {
                            mainForm.listViewIcons2.Select();
                        }
                        // Home and Shift+End select from the first icon to the last once the keys
                        // are processed.
                        SendKeys.Send("{HOME}");
                        SendKeys.Send("+{END}");
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                }
                // Включить "Прошедшее".
                else if (numberCommand == 113)
                {
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                    // Commands 113 to 121 each leave a single reading switched on. The pair of
                    // parameter names goes to command113_121, which clears the other readings
                    // before it sets this one.
                    command113_121(mainForm, "PastTime", "PastTimePlan");
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                }
                // Включить "Выполнение".
                else if (numberCommand == 114)
                {
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                    // Passing the total pair makes command113_121 also switch on PastPlusTurnover
                    // and PastMinusTurnover, or their Plan rows.
                    command113_121(mainForm, "PastTotalTurnover", "PastTotalTurnoverPlan");
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                }
                // Включить "П+".
                else if (numberCommand == 115)
                {
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                    command113_121(mainForm, "PastPlusTurnover", "PastPlusTurnoverPlan");
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                }
                // Включить "П-".
                else if (numberCommand == 116)
                {
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                    command113_121(mainForm, "PastMinusTurnover", "PastMinusTurnoverPlan");
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                }
                // Включить "Текущее".
                else if (numberCommand == 117)
                {
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                    command113_121(mainForm, "NowTime", "NowTimePlan");
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                }
                // Включить "Осталось".
                else if (numberCommand == 118)
                {
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                    command113_121(mainForm, "FutureTime", "FutureTimePlan");
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                }
                // Включить "Итого".
                else if (numberCommand == 119)
                {
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                    // The future total likewise brings its plus and minus rows with it.
                    command113_121(mainForm, "FutureTotalTurnover", "FutureTotalTurnoverPlan");
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                }
                // Включить "Будущее +".
                else if (numberCommand == 120)
                {
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                    command113_121(mainForm, "FuturePlusTurnover", "FuturePlusTurnoverPlan");
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                }
                // Включить "Будущее -".
                else if (numberCommand == 121)
                {
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                    command113_121(mainForm, "FutureMinusTurnover", "FutureMinusTurnoverPlan");
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                }
                // Включить все показания.
                else if (numberCommand == 122)
                {
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                    // All readings on: the default query sets Parameter IDs 14 to 20 to '1'. The
                    // plan set (IDs 47 to 53 and 58 to 61) replaces it when the fact item is
                    // unchecked outside joint mode, and joint mode sets both sets. If
                    // jointPlanFactParameter is neither 0 nor 1, the default query is kept.
                    string query1 = "UPDATE Parameter SET ValueParameter = '1' WHERE ID >= 14 AND ID <= 20";
                    if (mainForm.factToolStripMenuItem.Checked == false && mainForm.jointPlanFactParameter == 0)
                    {
                        query1 = "UPDATE Parameter SET ValueParameter = '1' WHERE ((ID >= 47 AND ID <= 53) || (ID >= 58 AND ID <= 61))";
                    }
                    else if (mainForm.jointPlanFactParameter == 1)
                    {
                        query1 = "UPDATE Parameter SET ValueParameter = '1' WHERE ((ID >= 14 AND ID <= 20) || (ID >= 47 AND ID <= 53) || (ID >= 58 AND ID <= 61))";
                    }
                    // The query runs directly on mainForm.connection without a helper, so no inner
                    // try covers it, and a database error ends in the outer catch before message
                    // 1.
                    OleDbCommand command4 = new OleDbCommand(query1, mainForm.connection);
                    command4.ExecuteNonQuery();
                    // Here message 1 is written before afterProperty runs. In the helper commands
                    // afterProperty runs first, and runCommand writes message 1 after they return.
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    mainForm.afterProperty();
                }
                // Импортировать.
                else if (numberCommand == 123)
                {
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                    mainForm.importToolStripMenuItem.PerformClick();
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                }
                // Персональный сайт.
                else if (numberCommand == 124)
                {
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                    // Personal site clicks the same system-parameters item as command 37, but with
                    // mainForm.openWWWLabel set to true first.
                    mainForm.openWWWLabel = true;
                    mainForm.ParametresSystemToolStripMenuItem.PerformClick();
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                }
                // Включить регистрацию изменений.
                else if (numberCommand == 125)
                {
                    // Settings toggles 125 to 133 write message 30 before their check, so a
                    // refusal replaces it with 27. Only Properties.Settings.Default is changed, in
                    // memory; no Save call is made here.
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                    if (Properties.Settings.Default.Overwrite == false)
                    {
                        Properties.Settings.Default.Overwrite = true;
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                    }
                }
                // Выключить регистрацию изменений.
                else if (numberCommand == 126)
                {
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                    if (Properties.Settings.Default.Overwrite == true)
                    {
                        Properties.Settings.Default.Overwrite = false;
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                    }
                }
                // Включить регистрацию только от советчика.
                else if (numberCommand == 127)
                {
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                    // OnlyFriend is switched on only from false; 128 switches it off only from
                    // true.
                    if (Properties.Settings.Default.OnlyFriend == false)
                    {
                        Properties.Settings.Default.OnlyFriend = true;
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                    }
                }
                // Выключить регистрацию только от советчика.
                else if (numberCommand == 128)
                {
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                    if (Properties.Settings.Default.OnlyFriend == true)
                    {
                        Properties.Settings.Default.OnlyFriend = false;
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                    }
                }
                // Автопочта.
                else if (numberCommand == 129)
                {
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                    // checkAMail runs between messages 30 and 1 with no precondition.
                    mainForm.checkAMail();
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                }
                // Включить отсутсвующие картинки.
                else if (numberCommand == 130)
                {
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                    // NoneImage follows the same true/false pattern; 131 is its off side.
                    if (Properties.Settings.Default.NoneImage == false)
                    {
                        Properties.Settings.Default.NoneImage = true;
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                    }
                }
                // Выключить отсутствующие картинки.
                else if (numberCommand == 131)
                {
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                    if (Properties.Settings.Default.NoneImage == true)
                    {
                        Properties.Settings.Default.NoneImage = false;
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                    }
                }
                // Включить отказные поля.
                else if (numberCommand == 132)
                {
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                    // NoneRefuse follows the same pattern; 133 is its off side.
                    if (Properties.Settings.Default.NoneRefuse == false)
                    {
                        Properties.Settings.Default.NoneRefuse = true;
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                    }
                }
                // Выключить отказные поля.
                else if (numberCommand == 133)
                {
                    mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                    if (Properties.Settings.Default.NoneRefuse == true)
                    {
                        Properties.Settings.Default.NoneRefuse = false;
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                    }
                    else
                    {
                        mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 27);
                    }
                }
                // Отобразить...
                else if (numberCommand >= 134 && numberCommand <= 142)
                {
                    // Commands 134 to 142 build the list of TypeOperation codes whose rows stay
                    // visible. A branch may add two codes, for example 2 and 3 for command 135.
                    List<int> typeOper = new List<int>();
                    // Малое.
                    if (numberCommand == 134)
                    {
                        typeOper.Add(1);
                    }
                    // Среднее.
                    else if (numberCommand == 135)
                    {
                        typeOper.Add(2);
                        typeOper.Add(3);
                    }
                    // Большое.
                    else if (numberCommand == 136)
                    {
                        typeOper.Add(4);
                    }
                    // Верхние.
                    else if (numberCommand == 137)
                    {
                        typeOper.Add(5);
                        typeOper.Add(10);
                    }
                    // Нижние.
                    else if (numberCommand == 138)
                    {
                        typeOper.Add(9);
                        typeOper.Add(11);
                    }
                    // Левые.
                    else if (numberCommand == 139)
                    {
                        typeOper.Add(6);
                        typeOper.Add(7);
                    }
                    // Правые.
                    else if (numberCommand == 140)
                    {
                        typeOper.Add(8);
                    }
                    // Тупик.
                    else if (numberCommand == 141)
                    {
                        typeOper.Add(16);
                    }
                    // Нападение.
                    else if (numberCommand == 142)
                    {
                        typeOper.Add(17);
                    }
                    // selectOperation writes messages 30 and 1 itself, so this branch writes none.
                    selectOperation(mainForm, connectionDialog, typeOper);

                }
                // Command 112 is left out here because SendKeys.Send only queues its keystrokes.
                // They go to whichever control has focus when the queue is processed, and
                // setActiveControl would already have set the focus by then. Every other number
                // ends with focus on the visible grid, tree or icon list of the current tab, and
                // that includes numbers that match no branch. Under Mono the main window that command
                // 14 closed has lost its tab pages, so it is left alone there.
                if (numberCommand != 112 && (Type.GetType("Mono.Runtime") == null || !mainForm.IsDisposed))
                {
                    setActiveControl(mainForm);
                }
                // textBoxMe is emptied after every command that did not throw, whether it acted,
                // refused or matched no branch.
                mainForm.textBoxMe.Text = "";
            }
            catch (System.Exception e)
            {
                // The error box uses message 1 as its caption, default button 1, no options and no
                // help button; after it the method returns with textBoxMe unchanged.
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Отобразить нужный тип операции.
        private void selectOperation(MainForm mainForm, OleDbConnection connectionDialog, List<int> typeOper)
        {
            // Hides each operation row whose TypeOperation is not in typeOper, then rebuilds the
            // icon view if it is showing and sets filterOn2. Rows are only hidden, never shown
            // again, so two such commands in a row leave only rows that both lists allow. For
            // example, 137 ({5, 10}) followed by 138 ({9, 11}) hides every row.
            try
            {
                mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                // Focus is taken off the grid before rows change, and OperationdataGridView gets
                // it back after the loop.
                mainForm.ActiveControl = null;
                for (int rowIndex = 0; rowIndex < mainForm.OperationdataGridView.Rows.Count; rowIndex++)
                {
                    // The cell value goes through Convert.ToInt32. A null becomes 0, which none of
                    // the lists built in runCommand contain, so such a row is hidden.
                    if (typeOper.Contains(Convert.ToInt32(mainForm.OperationdataGridView.Rows[rowIndex].Cells["TypeOperation"].Value)) == false)
                    {
                        // The current cell is cleared before each row is hidden, so no hidden row
                        // is left holding the grid's current cell.
                        mainForm.OperationdataGridView.CurrentCell = null;
                        mainForm.OperationdataGridView.Rows[rowIndex].Visible = false;
                    }
                }
                mainForm.ActiveControl = mainForm.OperationdataGridView;
                // When icons show instead of the table, stopSort is lowered around makeListView2
                // and remadeTableIcons and raised again afterwards, the same bracket the sort
                // commands use, and focus moves to listViewIcons2.
                if (mainForm.listViewIcons2.Visible == true)
                {
                    mainForm.stopSort = false;
                    mainForm.makeListView2();
                    mainForm.remadeTableIcons();
                    mainForm.stopSort = true;
                    mainForm.ActiveControl = mainForm.listViewIcons2;
                }
                // filterOn2 is set to true after every run, even when no row was hidden.
                mainForm.filterOn2 = true;
                mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                // The button panel is refreshed last, after the filter flag has been set.
                switchButtons.panelButtons(mainForm.connection, mainForm);
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Установить активное окно.
        private void setActiveControl(MainForm mainForm)
        {
            // Chooses focus in a fixed order on the current tab: table grid, then tree grid, then
            // icon list, taking the first that is visible. If the selected tab is neither of the
            // two, or none of its three views is visible, ActiveControl stays as it was.
            try
            {
                if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject && mainForm.ObjectdataGridView.Visible == true)
                {
                    mainForm.ActiveControl = mainForm.ObjectdataGridView;
                }
                else if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject && mainForm.dataGridViewTree.Visible == true)
                {
                    mainForm.ActiveControl = mainForm.dataGridViewTree;
                }
                else if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject && mainForm.listViewIcons.Visible == true)
                {
                    mainForm.ActiveControl = mainForm.listViewIcons;
                }
                else if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation && mainForm.OperationdataGridView.Visible == true)
                {
                    mainForm.ActiveControl = mainForm.OperationdataGridView;
                }
                else if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation && mainForm.dataGridViewTree2.Visible == true)
                {
                    mainForm.ActiveControl = mainForm.dataGridViewTree2;
                }
                else if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation && mainForm.listViewIcons2.Visible == true)
                {
                    mainForm.ActiveControl = mainForm.listViewIcons2;
                }
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 1-создать.
        private void command1(MainForm mainForm)
        {
            // Commands 1 to 7 all switch to the object tab before clicking, so each click runs
            // with tabObject selected. From the object tab no switch is made.
            try
            {
                if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation)
                {
                    mainForm.MainFormtabControl.SelectedTab = mainForm.tabObject;
                }
                // The Add item's click handler does the creating; runCommand checks nothing before
                // this command.
                mainForm.AddToolStripMenuItem.PerformClick();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 2-соединить.
        private void command2(MainForm mainForm)
        {
            try
            {
                if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation)
                {
                    mainForm.MainFormtabControl.SelectedTab = mainForm.tabObject;
                }
                // runCommand has already checked that more than one item is remembered or selected
                // before this click.
                mainForm.JointToolStripMenuItem.PerformClick();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 3-изменить.
        private void command3(MainForm mainForm)
        {
            try
            {
                if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation)
                {
                    mainForm.MainFormtabControl.SelectedTab = mainForm.tabObject;
                }
                // runCommand lets changing through with one or more items.
                mainForm.ChangeToolStripMenuItem.PerformClick();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 4-доставить.
        private void command4(MainForm mainForm)
        {
            try
            {
                if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation)
                {
                    mainForm.MainFormtabControl.SelectedTab = mainForm.tabObject;
                }
                // runCommand lets delivery through with one or more items.
                mainForm.DeliverToolStripMenuItem.PerformClick();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 5-отрезать.
        private void command5(MainForm mainForm)
        {
            try
            {
                if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation)
                {
                    mainForm.MainFormtabControl.SelectedTab = mainForm.tabObject;
                }
                // runCommand lets cutting through only with exactly one item.
                mainForm.CutToolStripMenuItem.PerformClick();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 6-удалить.
        private void command6(MainForm mainForm)
        {
            try
            {
                if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation)
                {
                    mainForm.MainFormtabControl.SelectedTab = mainForm.tabObject;
                }
                // runCommand lets deletion through with one or more items.
                mainForm.DeleteToolStripMenuItem.PerformClick();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 7-несколько объектов.
        private void command7(MainForm mainForm)
        {
            try
            {
                if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation)
                {
                    mainForm.MainFormtabControl.SelectedTab = mainForm.tabObject;
                }
                // runCommand lets multi-edit through with one or more items.
                mainForm.multiEditToolStripMenuItem.PerformClick();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 49-включить автосоединение.
        private void command49(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Writes 1 to the AutomaticJoint row on mainForm.connection. The LIKE pattern has
                // no wildcard, so it matches the name as a whole. No afterProperty call follows,
                // and runCommand then writes message 29.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 1 WHERE NameParameter LIKE \"AutomaticJoint\"", mainForm.connection);
                command4.ExecuteNonQuery();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 50-отключить автосоединение.
        private void command50(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Writes 0 to AutomaticJoint, again without afterProperty; runCommand calls this
                // only when the stored value is 1.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 0 WHERE NameParameter LIKE \"AutomaticJoint\"", mainForm.connection);
                command4.ExecuteNonQuery();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 51-показать проценты.
        private void command51(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Writes 1 to Probability. afterProperty is called only after the update has
                // executed.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 1 WHERE NameParameter LIKE \"Probability\"", mainForm.connection);
                command4.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 52-убрать проценты
        private void command52(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Writes 0 to Probability and then calls afterProperty.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 0 WHERE NameParameter LIKE \"Probability\"", mainForm.connection);
                command4.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 53-показывать пустые строки.
        private void command53(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Writes 1 to EmptyRows and then calls afterProperty.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 1 WHERE NameParameter LIKE \"EmptyRows\"", mainForm.connection);
                command4.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 54-убрать пустые строки.
        private void command54(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Writes 0 to EmptyRows and then calls afterProperty.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 0 WHERE NameParameter LIKE \"EmptyRows\"", mainForm.connection);
                command4.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 55-показывать план + факт.
        private void command55(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Two updates run before afterProperty: JointPlanFact and PlanFactAction both
                // become 1. If the second update fails, the first has already been executed and
                // afterProperty is skipped.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 1 WHERE NameParameter LIKE \"JointPlanFact\"", mainForm.connection);
                command4.ExecuteNonQuery();
                OleDbCommand command40 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 1 WHERE NameParameter LIKE \"PlanFactAction\"", mainForm.connection);
                command40.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 56-убрать план + факт.
        private void command56(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Clears JointPlanFact and PlanFactAction together, in the same order as command55
                // sets them.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 0 WHERE NameParameter LIKE \"JointPlanFact\"", mainForm.connection);
                command4.ExecuteNonQuery();
                OleDbCommand command40 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 0 WHERE NameParameter LIKE \"PlanFactAction\"", mainForm.connection);
                command40.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 57-оборот короткий.
        private void command57(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Writes 0 to TurnoverFullOrShort for the short turnover, then calls
                // afterProperty.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 0 WHERE NameParameter LIKE \"TurnoverFullOrShort\"", mainForm.connection);
                command4.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 58-оборот полный.
        private void command58(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Writes 1 to TurnoverFullOrShort for the full turnover, then calls afterProperty.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 1 WHERE NameParameter LIKE \"TurnoverFullOrShort\"", mainForm.connection);
                command4.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 59-включить прошедшее.
        private void command59(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Sets PastTime to 1. runCommand calls this for command 59 when the fact item is
                // checked outside joint mode, and together with command59b in joint mode. With no
                // wildcard, the PastTimePlan row is not matched.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 1 WHERE NameParameter LIKE \"PastTime\"", mainForm.connection);
                command4.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 59b-включить прошедшее - план.
        private void command59b(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Sets PastTimePlan to 1; it is called with the fact item unchecked outside joint
                // mode, or after command59 in joint mode.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 1 WHERE NameParameter LIKE \"PastTimePlan\"", mainForm.connection);
                command4.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 60-выключить прошедшее.
        private void command60(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Sets PastTime to 0 and calls afterProperty.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 0 WHERE NameParameter LIKE \"PastTime\"", mainForm.connection);
                command4.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 60b-выключить прошедшее - план.
        private void command60b(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Sets PastTimePlan to 0 and calls afterProperty.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 0 WHERE NameParameter LIKE \"PastTimePlan\"", mainForm.connection);
                command4.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 61-включить П+.
        private void command61(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Sets PastPlusTurnover to 1; command65 sets this same row as part of execution.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 1 WHERE NameParameter LIKE \"PastPlusTurnover\"", mainForm.connection);
                command4.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 61b-включить П+.
        private void command61b(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Sets PastPlusTurnoverPlan to 1; command65b sets this same row too.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 1 WHERE NameParameter LIKE \"PastPlusTurnoverPlan\"", mainForm.connection);
                command4.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 62-отключить П+.
        private void command62(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Sets PastPlusTurnover to 0, leaving the plan row and the totals alone.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 0 WHERE NameParameter LIKE \"PastPlusTurnover\"", mainForm.connection);
                command4.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 62b-отключить П+.
        private void command62b(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Sets PastPlusTurnoverPlan to 0.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 0 WHERE NameParameter LIKE \"PastPlusTurnoverPlan\"", mainForm.connection);
                command4.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 63-включить П-.
        private void command63(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Sets PastMinusTurnover to 1; command65 also sets it.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 1 WHERE NameParameter LIKE \"PastMinusTurnover\"", mainForm.connection);
                command4.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 63b-включить П-.
        private void command63b(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Sets PastMinusTurnoverPlan to 1; command65b also sets it.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 1 WHERE NameParameter LIKE \"PastMinusTurnoverPlan\"", mainForm.connection);
                command4.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 64-отключить П-.
        private void command64(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Sets PastMinusTurnover to 0.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 0 WHERE NameParameter LIKE \"PastMinusTurnover\"", mainForm.connection);
                command4.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 64b-отключить П-.
        private void command64b(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Sets PastMinusTurnoverPlan to 0.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 0 WHERE NameParameter LIKE \"PastMinusTurnoverPlan\"", mainForm.connection);
                command4.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 65-включить выполнение.
        private void command65(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Three updates run in order: the total, then plus, then minus, all set to 1
                // before one afterProperty call. An error stops at the failed update, and the
                // earlier updates stay written.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 1 WHERE NameParameter LIKE \"PastTotalTurnover\"", mainForm.connection);
                command4.ExecuteNonQuery();
                OleDbCommand command40 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 1 WHERE NameParameter LIKE \"PastPlusTurnover\"", mainForm.connection);
                command40.ExecuteNonQuery();
                OleDbCommand command41 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 1 WHERE NameParameter LIKE \"PastMinusTurnover\"", mainForm.connection);
                command41.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 65b-включить выполнение.
        private void command65b(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // The plan version of command65: PastTotalTurnoverPlan, PastPlusTurnoverPlan and
                // PastMinusTurnoverPlan are set to 1.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 1 WHERE NameParameter LIKE \"PastTotalTurnoverPlan\"", mainForm.connection);
                command4.ExecuteNonQuery();
                OleDbCommand command40 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 1 WHERE NameParameter LIKE \"PastPlusTurnoverPlan\"", mainForm.connection);
                command40.ExecuteNonQuery();
                OleDbCommand command41 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 1 WHERE NameParameter LIKE \"PastMinusTurnoverPlan\"", mainForm.connection);
                command41.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 66-отключить выполнение.
        private void command66(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Clears only PastTotalTurnover; the plus and minus rows set by command65 keep
                // their values.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 0 WHERE NameParameter LIKE \"PastTotalTurnover\"", mainForm.connection);
                command4.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 66b-отключить выполнение.
        private void command66b(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Clears only PastTotalTurnoverPlan.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 0 WHERE NameParameter LIKE \"PastTotalTurnoverPlan\"", mainForm.connection);
                command4.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 67-включить настоящее.
        private void command67(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Sets NowTime to 1 and calls afterProperty.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 1 WHERE NameParameter LIKE \"NowTime\"", mainForm.connection);
                command4.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 67b-включить настоящее.
        private void command67b(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Sets NowTimePlan to 1 and calls afterProperty.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 1 WHERE NameParameter LIKE \"NowTimePlan\"", mainForm.connection);
                command4.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 68-отключить настоящее.
        private void command68(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Sets NowTime to 0.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 0 WHERE NameParameter LIKE \"NowTime\"", mainForm.connection);
                command4.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 68b-отключить настоящее.
        private void command68b(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Sets NowTimePlan to 0.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 0 WHERE NameParameter LIKE \"NowTimePlan\"", mainForm.connection);
                command4.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 69-включить будущее +.
        private void command69(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Sets FuturePlusTurnover to 1; command73 sets this same row as part of the future
                // total.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 1 WHERE NameParameter LIKE \"FuturePlusTurnover\"", mainForm.connection);
                command4.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 69b-включить будущее +.
        private void command69b(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Sets FuturePlusTurnoverPlan to 1; command73b also sets it.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 1 WHERE NameParameter LIKE \"FuturePlusTurnoverPlan\"", mainForm.connection);
                command4.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 70-отключить будущее +.
        private void command70(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Sets FuturePlusTurnover to 0.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 0 WHERE NameParameter LIKE \"FuturePlusTurnover\"", mainForm.connection);
                command4.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 70b-отключить будущее +.
        private void command70b(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Sets FuturePlusTurnoverPlan to 0.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 0 WHERE NameParameter LIKE \"FuturePlusTurnoverPlan\"", mainForm.connection);
                command4.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 71-включить будущее -.
        private void command71(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Sets FutureMinusTurnover to 1; command73 also sets it.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 1 WHERE NameParameter LIKE \"FutureMinusTurnover\"", mainForm.connection);
                command4.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 71b-включить будущее -.
        private void command71b(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Sets FutureMinusTurnoverPlan to 1; command73b also sets it.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 1 WHERE NameParameter LIKE \"FutureMinusTurnoverPlan\"", mainForm.connection);
                command4.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 72-отключить будущее -.
        private void command72(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Sets FutureMinusTurnover to 0.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 0 WHERE NameParameter LIKE \"FutureMinusTurnover\"", mainForm.connection);
                command4.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 72b-отключить будущее -.
        private void command72b(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Sets FutureMinusTurnoverPlan to 0.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 0 WHERE NameParameter LIKE \"FutureMinusTurnoverPlan\"", mainForm.connection);
                command4.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 73-включить будущее итого.
        private void command73(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // The future total, then its plus and minus rows, are set to 1 in that order
                // before a single afterProperty call.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 1 WHERE NameParameter LIKE \"FutureTotalTurnover\"", mainForm.connection);
                command4.ExecuteNonQuery();
                OleDbCommand command40 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 1 WHERE NameParameter LIKE \"FuturePlusTurnover\"", mainForm.connection);
                command40.ExecuteNonQuery();
                OleDbCommand command41 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 1 WHERE NameParameter LIKE \"FutureMinusTurnover\"", mainForm.connection);
                command41.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 73b-включить будущее итого.
        private void command73b(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // The plan version of command73, for the three rows ending in Plan.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 1 WHERE NameParameter LIKE \"FutureTotalTurnoverPlan\"", mainForm.connection);
                command4.ExecuteNonQuery();
                OleDbCommand command40 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 1 WHERE NameParameter LIKE \"FuturePlusTurnoverPlan\"", mainForm.connection);
                command40.ExecuteNonQuery();
                OleDbCommand command41 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 1 WHERE NameParameter LIKE \"FutureMinusTurnoverPlan\"", mainForm.connection);
                command41.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 74-отключить будущее итого.
        private void command74(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Clears only FutureTotalTurnover.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 0 WHERE NameParameter LIKE \"FutureTotalTurnover\"", mainForm.connection);
                command4.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 74b-отключить будущее итого.
        private void command74b(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Clears only FutureTotalTurnoverPlan.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 0 WHERE NameParameter LIKE \"FutureTotalTurnoverPlan\"", mainForm.connection);
                command4.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 75-включить будущее осталось.
        private void command75(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Sets FutureTime to 1.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 1 WHERE NameParameter LIKE \"FutureTime\"", mainForm.connection);
                command4.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 75b-включить будущее осталось.
        private void command75b(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Sets FutureTimePlan to 1.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 1 WHERE NameParameter LIKE \"FutureTimePlan\"", mainForm.connection);
                command4.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 76-отключить будущее осталось.
        private void command76(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Sets FutureTime to 0.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 0 WHERE NameParameter LIKE \"FutureTime\"", mainForm.connection);
                command4.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 76b-отключить будущее осталось.
        private void command76b(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Sets FutureTimePlan to 0.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 0 WHERE NameParameter LIKE \"FutureTimePlan\"", mainForm.connection);
                command4.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 77-активировать однократное перемещение.
        private void command77(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Writes 0 to ClickStyle, the value command 77 asks for; runCommand calls this
                // only when the stored value is 1.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 0 WHERE NameParameter LIKE \"ClickStyle\"", mainForm.connection);
                command4.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 78-активировать множественное перемещение.
        private void command78(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Writes 1 to ClickStyle; runCommand calls this only when the stored value is 0.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 1 WHERE NameParameter LIKE \"ClickStyle\"", mainForm.connection);
                command4.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 79-включить автодействие.
        private void command79(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Writes 1 to autoAction with no afterProperty call.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 1 WHERE NameParameter LIKE \"autoAction\"", mainForm.connection);
                command4.ExecuteNonQuery();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 80-отключить автодействие.
        private void command80(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Writes 0 to autoAction with no afterProperty call.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 0 WHERE NameParameter LIKE \"autoAction\"", mainForm.connection);
                command4.ExecuteNonQuery();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 81-включить значок файла.
        private void command81(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Writes 1 to FileIcon, then calls afterProperty.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 1 WHERE NameParameter LIKE \"FileIcon\"", mainForm.connection);
                command4.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 82-отключить значок файла.
        private void command82(MainForm mainForm, OleDbConnection connectionDialog)
        {
            try
            {
                // Writes 0 to FileIcon, then calls afterProperty.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = 0 WHERE NameParameter LIKE \"FileIcon\"", mainForm.connection);
                command4.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 85-формат показа даты и времени.
        private void command85(MainForm mainForm, OleDbConnection connectionDialog, int number)
        {
            try
            {
                // number is an int, so the concatenated text is only digits and an optional minus
                // sign. runCommand passes 0 to 5 for commands 85 to 90.
                OleDbCommand command4 = new OleDbCommand("UPDATE Parameter SET ValueParameter = " + number + " WHERE NameParameter LIKE \"DateTime\"", mainForm.connection);
                command4.ExecuteNonQuery();
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Функция getPlace
        public int getPlace(MainForm mainForm)
        {
            // Maps the visible view to a number. On the object tab: 1 table, 2 tree, 3 icons in
            // file view above the last level, 4 any other icon view. On the operation tab: 5
            // table, 6 tree, 7 anything else. The result stays 0 when neither tab is selected or
            // no object view is visible.
            int place = 0;
            try
            {
                if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabObject)
                {
                    if (mainForm.ObjectdataGridView.Visible)
                    {
                        place = 1;
                    }
                    else if (mainForm.dataGridViewTree.Visible)
                    {
                        place = 2;
                    }
                    else if (mainForm.listViewIcons.Visible && mainForm.regimViewFile && mainForm.level < mainForm.levelTree - 1)
                    {
                        // With levelTree 4, levels 0 to 2 give 3 (level < 3), and level 3 falls
                        // through to 4.
                        place = 3;
                    }
                    else if (mainForm.listViewIcons.Visible)
                    {
                        place = 4;
                    }
                }
                else if (mainForm.MainFormtabControl.SelectedTab == mainForm.tabOperation)
                {
                    if (mainForm.OperationdataGridView.Visible)
                    {
                        place = 5;
                    }
                    else if (mainForm.dataGridViewTree2.Visible)
                    {
                        place = 6;
                    }
                    else
                    {
                        // The operation tab has no visibility test for its last case, so 7 is
                        // returned whenever neither operation grid is visible.
                        place = 7;
                    }
                }
            }
            catch (System.Exception e)
            {
                // If reading the form throws, the box is shown and the value reached so far is
                // returned, which is 0 unless a branch had already set it.
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
            return place;
        }
        // Функция testTable
        private bool testTable(MainForm mainForm, int position)
        {
            // Tells whether the view picked by getPlace has something current to sort by.
            // Positions 1, 2 and 5 test CurrentCell of their grid; positions 3 and 4 test
            // CurrentRow of dataGridViewIcons; positions 6 and 7 test CurrentRow of
            // dataGridViewIcons2. These are the same grids command106 then reads.
            bool var = false;
            try
            {
                if (position == 1)
                {
                    if (mainForm.ObjectdataGridView.CurrentCell != null)
                    {
                        var = true;
                    }
                }
                else if (position == 2)
                {
                    if (mainForm.dataGridViewTree.CurrentCell != null)
                    {
                        var = true;
                    }
                }
                else if (position == 3)
                {
                    if (mainForm.dataGridViewIcons.CurrentRow != null)
                    {
                        var = true;
                    }
                }
                else if (position == 4)
                {
                    if (mainForm.dataGridViewIcons.CurrentRow != null)
                    {
                        var = true;
                    }
                }
                else if (position == 5)
                {
                    if (mainForm.OperationdataGridView.CurrentCell != null)
                    {
                        var = true;
                    }
                }
                else if (position == 6)
                {
                    if (mainForm.dataGridViewIcons2.CurrentRow != null)
                    {
                        var = true;
                    }
                }
                else if (position == 7)
                {
                    if (mainForm.dataGridViewIcons2.CurrentRow != null)
                    {
                        var = true;
                    }
                }
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
            // Any position outside 1 to 7, including 0, returns false, and runCommand then shows
            // message 35.
            return var;
        }
        // Команда 106-объект.
        private void command106(MainForm mainForm, int position)
        {
            // Sorts ascending by the current column. stopSort is false during the sort and set
            // back to true at the end. Positions 3, 4 and 7 also rebuild the icons with
            // restructureIcons and then remadeTableIcons.
            try
            {
                mainForm.stopSort = false;
                if (position == 1)
                {
                    // For grid positions the column is the one holding the current cell: with the
                    // cursor in the third column, index 2 is sorted.
                    int colPos = mainForm.ObjectdataGridView.CurrentCell.ColumnIndex;
                    mainForm.ObjectdataGridView.Sort(mainForm.ObjectdataGridView.Columns[colPos], ListSortDirection.Ascending);
                }
                else if (position == 2)
                {
                    int colPos = mainForm.dataGridViewTree.CurrentCell.ColumnIndex;
                    mainForm.dataGridViewTree.Sort(mainForm.dataGridViewTree.Columns[colPos], ListSortDirection.Ascending);
                }
                else if (position == 3)
                {
                    // For icon positions the TrueName cell of the current icon row holds a column
                    // name. Position 3 sorts the tree grid by it and position 4 sorts the object
                    // grid.
                    string colPos = mainForm.dataGridViewIcons.CurrentRow.Cells["TrueName"].Value.ToString();
                    mainForm.dataGridViewTree.Sort(mainForm.dataGridViewTree.Columns[colPos], ListSortDirection.Ascending);
                    // The icons are rebuilt from the newly sorted grid, restructureIcons first and
                    // remadeTableIcons second.
                    mainForm.restructureIcons();
                    mainForm.remadeTableIcons();
                }
                else if (position == 4)
                {
                    string colPos = mainForm.dataGridViewIcons.CurrentRow.Cells["TrueName"].Value.ToString();
                    mainForm.ObjectdataGridView.Sort(mainForm.ObjectdataGridView.Columns[colPos], ListSortDirection.Ascending);
                    mainForm.restructureIcons();
                    mainForm.remadeTableIcons();
                }
                else if (position == 5)
                {
                    int colPos = mainForm.OperationdataGridView.CurrentCell.ColumnIndex;
                    mainForm.OperationdataGridView.Sort(mainForm.OperationdataGridView.Columns[colPos], ListSortDirection.Ascending);
                }
                else if (position == 6)
                {
                    // Position 6 sorts the operation tree by the TrueName2 column name without
                    // rebuilding icons; position 7 sorts the same grid and then rebuilds them.
                    string colPos = mainForm.dataGridViewIcons2.CurrentRow.Cells["TrueName2"].Value.ToString();
                    mainForm.dataGridViewTree2.Sort(mainForm.dataGridViewTree2.Columns[colPos], ListSortDirection.Ascending);
                }
                else if (position == 7)
                {
                    string colPos = mainForm.dataGridViewIcons2.CurrentRow.Cells["TrueName2"].Value.ToString();
                    mainForm.dataGridViewTree2.Sort(mainForm.dataGridViewTree2.Columns[colPos], ListSortDirection.Ascending);
                    mainForm.restructureIcons();
                    mainForm.remadeTableIcons();
                }
                mainForm.stopSort = true;
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команда 107-объект наоборот.
        private void command107(MainForm mainForm, int position)
        {
            // Mirror of command106 using ListSortDirection.Descending: each position sorts the
            // same grid by the same column and rebuilds the same icons.
            try
            {
                mainForm.stopSort = false;
                if (position == 1)
                {
                    int colPos = mainForm.ObjectdataGridView.CurrentCell.ColumnIndex;
                    mainForm.ObjectdataGridView.Sort(mainForm.ObjectdataGridView.Columns[colPos], ListSortDirection.Descending);
                }
                else if (position == 2)
                {
                    int colPos = mainForm.dataGridViewTree.CurrentCell.ColumnIndex;
                    mainForm.dataGridViewTree.Sort(mainForm.dataGridViewTree.Columns[colPos], ListSortDirection.Descending);
                }
                else if (position == 3)
                {
                    string colPos = mainForm.dataGridViewIcons.CurrentRow.Cells["TrueName"].Value.ToString();
                    mainForm.dataGridViewTree.Sort(mainForm.dataGridViewTree.Columns[colPos], ListSortDirection.Descending);
                    mainForm.restructureIcons();
                    mainForm.remadeTableIcons();
                }
                else if (position == 4)
                {
                    string colPos = mainForm.dataGridViewIcons.CurrentRow.Cells["TrueName"].Value.ToString();
                    mainForm.ObjectdataGridView.Sort(mainForm.ObjectdataGridView.Columns[colPos], ListSortDirection.Descending);
                    mainForm.restructureIcons();
                    mainForm.remadeTableIcons();
                }
                else if (position == 5)
                {
                    int colPos = mainForm.OperationdataGridView.CurrentCell.ColumnIndex;
                    mainForm.OperationdataGridView.Sort(mainForm.OperationdataGridView.Columns[colPos], ListSortDirection.Descending);
                }
                else if (position == 6)
                {
                    string colPos = mainForm.dataGridViewIcons2.CurrentRow.Cells["TrueName2"].Value.ToString();
                    mainForm.dataGridViewTree2.Sort(mainForm.dataGridViewTree2.Columns[colPos], ListSortDirection.Descending);
                }
                else if (position == 7)
                {
                    string colPos = mainForm.dataGridViewIcons2.CurrentRow.Cells["TrueName2"].Value.ToString();
                    mainForm.dataGridViewTree2.Sort(mainForm.dataGridViewTree2.Columns[colPos], ListSortDirection.Descending);
                    mainForm.restructureIcons();
                    mainForm.remadeTableIcons();
                }
                mainForm.stopSort = true;
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Функция command108
        public void command108(MainForm mainForm, OleDbConnection connectionDialog, string nameField, int position)
        {
            // Public sort by a named column. It uses the same seven positions as command106 in
            // ascending order, with messages 30 and 1 written around the sort and stopSort lowered
            // during it.
            try
            {
                mainForm.stopSort = false;
                mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                if (position == 1)
                {
                    // nameField must be the Name of a column in the grid the position selects: for
                    // position 3 that is dataGridViewTree, for 4 ObjectdataGridView, and for 6 and
                    // 7 dataGridViewTree2.
                    mainForm.ObjectdataGridView.Sort(mainForm.ObjectdataGridView.Columns[nameField], ListSortDirection.Ascending);
                }
                else if (position == 2)
                {
                    mainForm.dataGridViewTree.Sort(mainForm.dataGridViewTree.Columns[nameField], ListSortDirection.Ascending);
                }
                else if (position == 3)
                {
                    mainForm.dataGridViewTree.Sort(mainForm.dataGridViewTree.Columns[nameField], ListSortDirection.Ascending);
                    mainForm.restructureIcons();
                    mainForm.remadeTableIcons();
                }
                else if (position == 4)
                {
                    mainForm.ObjectdataGridView.Sort(mainForm.ObjectdataGridView.Columns[nameField], ListSortDirection.Ascending);
                    mainForm.restructureIcons();
                    mainForm.remadeTableIcons();
                }
                else if (position == 5)
                {
                    mainForm.OperationdataGridView.Sort(mainForm.OperationdataGridView.Columns[nameField], ListSortDirection.Ascending);
                }
                else if (position == 6)
                {
                    mainForm.dataGridViewTree2.Sort(mainForm.dataGridViewTree2.Columns[nameField], ListSortDirection.Ascending);
                }
                else if (position == 7)
                {
                    mainForm.dataGridViewTree2.Sort(mainForm.dataGridViewTree2.Columns[nameField], ListSortDirection.Ascending);
                    mainForm.restructureIcons();
                    mainForm.remadeTableIcons();
                }
                mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                mainForm.stopSort = true;
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Функция command109
        public void command109(MainForm mainForm, OleDbConnection connectionDialog, string nameField, int position)
        {
            // Descending counterpart of command108, with the same positions, the same grids and
            // the same message and stopSort bracket.
            try
            {
                mainForm.stopSort = false;
                mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 30);
                if (position == 1)
                {
                    mainForm.ObjectdataGridView.Sort(mainForm.ObjectdataGridView.Columns[nameField], ListSortDirection.Descending);
                }
                else if (position == 2)
                {
                    mainForm.dataGridViewTree.Sort(mainForm.dataGridViewTree.Columns[nameField], ListSortDirection.Descending);
                }
                else if (position == 3)
                {
                    mainForm.dataGridViewTree.Sort(mainForm.dataGridViewTree.Columns[nameField], ListSortDirection.Descending);
                    mainForm.restructureIcons();
                    mainForm.remadeTableIcons();
                }
                else if (position == 4)
                {
                    mainForm.ObjectdataGridView.Sort(mainForm.ObjectdataGridView.Columns[nameField], ListSortDirection.Descending);
                    mainForm.restructureIcons();
                    mainForm.remadeTableIcons();
                }
                else if (position == 5)
                {
                    mainForm.OperationdataGridView.Sort(mainForm.OperationdataGridView.Columns[nameField], ListSortDirection.Descending);
                }
                else if (position == 6)
                {
                    mainForm.dataGridViewTree2.Sort(mainForm.dataGridViewTree2.Columns[nameField], ListSortDirection.Descending);
                }
                else if (position == 7)
                {
                    mainForm.dataGridViewTree2.Sort(mainForm.dataGridViewTree2.Columns[nameField], ListSortDirection.Descending);
                    mainForm.restructureIcons();
                    mainForm.remadeTableIcons();
                }
                mainForm.textBoxAl.Text = startAnswer.answer(mainForm, connectionDialog, 1);
                mainForm.stopSort = true;
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
        // Команды 113-121-оставить включённым только одно показание.
        private void command113_121(MainForm mainForm, string parameterFact, string parameterPlan)
        {
            // Leaves exactly one reading switched on. It clears a range of Parameter IDs, sets the
            // requested name, and for a total also sets its plus and minus rows, then calls
            // afterProperty once. For example, with the fact item checked outside joint mode and
            // "NowTime", IDs 14 to 22 become 0 and then NowTime becomes 1.
            try
            {
                // The clear covers IDs 14 to 22 for fact. IDs 47 to 55 and 58 to 61 are used when
                // the fact item is unchecked outside joint mode, and all three ranges are used in
                // joint mode.
                string query1 = "UPDATE Parameter SET ValueParameter = '0' WHERE ID >= 14 AND ID <= 22";
                if (mainForm.factToolStripMenuItem.Checked == false && mainForm.jointPlanFactParameter == 0)
                {
                    query1 = "UPDATE Parameter SET ValueParameter = '0' WHERE ((ID >= 47 AND ID <= 55) || (ID >= 58 AND ID <= 61))";
                }
                else if (mainForm.jointPlanFactParameter == 1)
                {
                    query1 = "UPDATE Parameter SET ValueParameter = '0' WHERE ((ID >= 14 AND ID <= 22) || (ID >= 47 AND ID <= 55) || (ID >= 58 AND ID <= 61))";
                }
                OleDbCommand command4 = new OleDbCommand(query1, mainForm.connection);
                command4.ExecuteNonQuery();
                // The requested reading is set after the clear; set first, the clear would undo
                // it. Joint mode sets the fact and plan names together, for example NowTime and
                // NowTimePlan.
                string query2 = "UPDATE Parameter SET ValueParameter = '1' WHERE NameParameter = '" + parameterFact + "'";
                if (mainForm.factToolStripMenuItem.Checked == false && mainForm.jointPlanFactParameter == 0)
                {
                    query2 = "UPDATE Parameter SET ValueParameter = '1' WHERE NameParameter = '" + parameterPlan + "'";
                }
                else if (mainForm.jointPlanFactParameter == 1)
                {
                    query2 = "UPDATE Parameter SET ValueParameter = '1' WHERE NameParameter = '" + parameterFact + "' OR NameParameter = '" + parameterPlan + "'";
                }
                OleDbCommand command41 = new OleDbCommand(query2, mainForm.connection);
                command41.ExecuteNonQuery();
                // Totals pull in their parts: after PastTotalTurnover or FutureTotalTurnover is
                // set, the matching plus and minus rows are set too, for fact, plan or both as
                // above. The test looks only at parameterFact.
                if (parameterFact == "PastTotalTurnover")
                {
                    if (mainForm.factToolStripMenuItem.Checked == true && mainForm.jointPlanFactParameter == 0)
                    {
                        string query3 = "UPDATE Parameter SET ValueParameter = '1' WHERE NameParameter = 'PastPlusTurnover' OR NameParameter = 'PastMinusTurnover'";
                        OleDbCommand command42 = new OleDbCommand(query3, mainForm.connection);
                        command42.ExecuteNonQuery();
                    }
                    else if (mainForm.factToolStripMenuItem.Checked == false && mainForm.jointPlanFactParameter == 0)
                    {
                        string query3 = "UPDATE Parameter SET ValueParameter = '1' WHERE NameParameter = 'PastPlusTurnoverPlan' OR NameParameter = 'PastMinusTurnoverPlan'";
                        OleDbCommand command42 = new OleDbCommand(query3, mainForm.connection);
                        command42.ExecuteNonQuery();
                    }
                    else if (mainForm.jointPlanFactParameter == 1)
                    {
                        // Joint mode sets four rows here, so with the total pair the command
                        // leaves six readings at 1.
                        string query3 = "UPDATE Parameter SET ValueParameter = '1' WHERE NameParameter = 'PastPlusTurnover' OR NameParameter = 'PastMinusTurnover' OR NameParameter = 'PastPlusTurnoverPlan' OR NameParameter = 'PastMinusTurnoverPlan'";
                        OleDbCommand command42 = new OleDbCommand(query3, mainForm.connection);
                        command42.ExecuteNonQuery();
                    }
                }
                else if (parameterFact == "FutureTotalTurnover")
                {
                    if (mainForm.factToolStripMenuItem.Checked == true && mainForm.jointPlanFactParameter == 0)
                    {
                        string query3 = "UPDATE Parameter SET ValueParameter = '1' WHERE NameParameter = 'FuturePlusTurnover' OR NameParameter = 'FutureMinusTurnover'";
                        OleDbCommand command42 = new OleDbCommand(query3, mainForm.connection);
                        command42.ExecuteNonQuery();
                    }
                    else if (mainForm.factToolStripMenuItem.Checked == false && mainForm.jointPlanFactParameter == 0)
                    {
                        string query3 = "UPDATE Parameter SET ValueParameter = '1' WHERE NameParameter = 'FuturePlusTurnoverPlan' OR NameParameter = 'FutureMinusTurnoverPlan'";
                        OleDbCommand command42 = new OleDbCommand(query3, mainForm.connection);
                        command42.ExecuteNonQuery();
                    }
                    else if (mainForm.jointPlanFactParameter == 1)
                    {
                        string query3 = "UPDATE Parameter SET ValueParameter = '1' WHERE NameParameter = 'FuturePlusTurnover' OR NameParameter = 'FutureMinusTurnover' OR NameParameter = 'FuturePlusTurnoverPlan' OR NameParameter = 'FutureMinusTurnoverPlan'";
                        OleDbCommand command42 = new OleDbCommand(query3, mainForm.connection);
                        command42.ExecuteNonQuery();
                    }
                }
                // afterProperty runs once, after every update has executed.
                mainForm.afterProperty();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, getCulture.getMessage(1), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, false);
            }
        }
    }
}
