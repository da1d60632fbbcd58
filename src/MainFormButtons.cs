/*
 * Drives the action menus and row selection of a form with two tabs, object and operation, each
 * shown as a flat grid, an icon list or a leveled tree grid. buttonsEdit is the central routine:
 * it resets all action items, picks a caption set and an enabled pattern from the active tab, the
 * view mode, the tree level, the selection count and the accumulator count, then refreshes the
 * accumulator items. selectPreAdding and selectAfterAdding are called around an operation: the
 * first stores the current row in the shared indexRow field and the second reselects that row and
 * resets indexRow and filesCount. The nameFile and nameFile2 lists act as stacks of names that the
 * selectedPreviousItem methods pop to reselect an item. deleteEmptyRows removes or greys all-zero
 * rows, and the VisibleChanged handlers call switchButtons.panelButtons unless one of several
 * shared flags says another handler is already running.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
namespace PrivoRio
{
  public partial class MainForm : Form
  {
    /// <summary>
    /// For each row, counts the visible value columns (every visible column except the tree name
    /// column and the Fail column) and how many of them hold zero. When the two counts match, the
    /// row is removed if emptyRowsReport is 0 and drawn in DimGray otherwise. Only the two tree
    /// grids are recognised; for any other grid both counts stay 0, so every row would match.
    /// </summary>
    private void deleteEmptyRows(DataGridView mydataGridView)
    {
      try
      {
        for (int i = 0; i < mydataGridView.Rows.Count; i++)
        {
          int numberZeroInOneRow = 0;
          // Despite its name, this counts the visible value columns of the row, which is the
          // number of zeros needed for the row to count as empty.
          int countingNotVisibleColumns = 0;
          for (int j = 0; j < mydataGridView.Columns.Count; j++)
          {
            if (mydataGridView == dataGridViewTree)
            {
              if (mydataGridView.Columns[j].Name != "ColumnTree" && mydataGridView.Columns[j].Name != "Fail" && mydataGridView.Columns[j].Visible)
              countingNotVisibleColumns++;
              if (mydataGridView.Columns[j].Name != "ColumnTree" && mydataGridView.Columns[j].Name != "Fail" && mydataGridView.Columns[j].Visible && (Convert.ToDouble(mydataGridView.Rows[i].Cells[j].Value) == 0))
              numberZeroInOneRow++;
            }
            else if (mydataGridView == dataGridViewTree2)
            {
              if (mydataGridView.Columns[j].Name != "ColumnTree2" && mydataGridView.Columns[j].Name != "Fail2" && mydataGridView.Columns[j].Visible)
              countingNotVisibleColumns++;
              if (mydataGridView.Columns[j].Name != "ColumnTree2" && mydataGridView.Columns[j].Name != "Fail2" && mydataGridView.Columns[j].Visible && (Convert.ToDouble(mydataGridView.Rows[i].Cells[j].Value) == 0))
              numberZeroInOneRow++;
            }
          }
          // Example: 4 visible value columns with values 0, 0, 0, 0 gives 4 == 4, so the row is
          // empty; values 0, 5, 0, 0 gives 3 != 4, so it is kept. A row with no visible value
          // columns gives 0 == 0 and also counts as empty.
          if (numberZeroInOneRow == countingNotVisibleColumns)
          {
            if (emptyRowsReport == 0)
            {
              mydataGridView.Rows.Remove(mydataGridView.Rows[i]);
              // Removing a row shifts the later rows up one place, so the index steps back;
              // without this the row after each removed row would be skipped.
              i--;
            }
            else mydataGridView.Rows[i].DefaultCellStyle.ForeColor = Color.DimGray;
          }
        }
      }
      catch (Exception ex)
      {
        // Every error handler in this file restores the default cursor and shows the exception
        // text, using the localized caption from getMessage(1).
        Cursor = Cursors.Default;
        MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    // =========================== выбор перед сложением
    public void selectPreAdding()
    {
      try
      {
        // filesCount is added to indexRow by selectAfterAdding on the operation grid, so it starts
        // at zero here and can be raised by the code that runs between the two calls.
        filesCount = 0;
        // Object tab in tree mode above the last level: the index comes from the focused icon or
        // from the first selected tree row. SelectedRows[0] throws when no row is selected, and
        // the catch reports it.
        if (MainFormtabControl.SelectedTab == tabObject && regimViewFile && level < (levelTree - 1))
        {
          if (!tableViewToolStripMenuItem.Checked)
          { if (listViewIcons.FocusedItem != null) { indexRow = listViewIcons.FocusedItem.Index; } }
          else if (tableViewToolStripMenuItem.Checked)
          { indexRow = dataGridViewTree.SelectedRows[0].Index; }
        }
        else if (MainFormtabControl.SelectedTab == tabOperation && regimViewFile2 && level2 < (levelTree2 - 1))
        {
          if (!tableViewToolStripMenuItem.Checked)
          { if (listViewIcons2.FocusedItem != null) { indexRow = listViewIcons2.FocusedItem.Index; } }
          else if (tableViewToolStripMenuItem.Checked)
          { indexRow = dataGridViewTree2.SelectedRows[0].Index; }
        }
        else
        {
          // All other object-tab states, meaning flat mode or the tree at its last level, read the
          // position from the icon list or from ObjectdataGridView's current row.
          if ((MainFormtabControl.SelectedTab == tabObject && !regimViewFile) || (MainFormtabControl.SelectedTab == tabObject && regimViewFile && level >= (levelTree - 1)))
          {
            if (!tableViewToolStripMenuItem.Checked)
            { if (listViewIcons.FocusedItem != null) { indexRow = listViewIcons.FocusedItem.Index; } }
            else if (tableViewToolStripMenuItem.Checked && ObjectdataGridView.CurrentRow != null)
            { indexRow = ObjectdataGridView.CurrentRow.Index; }
          }
          else if (MainFormtabControl.SelectedTab == tabOperation && !regimViewFile2 && OperationdataGridView.CurrentRow != null)
          { indexRow = OperationdataGridView.CurrentRow.Index; }
        }
      }
      catch (Exception ex)
      {
        Cursor = Cursors.Default;
        MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    // ========================= выбор после сложения
    public void selectAfterAdding()
    {
      try
      {
        // The branches mirror selectPreAdding, so the tab, view mode and level must be unchanged
        // since that call; otherwise indexRow is applied to a different control.
        if (MainFormtabControl.SelectedTab == tabObject && regimViewFile && level < (levelTree - 1))
        {
          if (!tableViewToolStripMenuItem.Checked)
          { listViewIcons.Select(); listViewIcons.FocusedItem = listViewIcons.Items[indexRow]; listViewIcons.Items[indexRow].Selected = true; }
          else if (tableViewToolStripMenuItem.Checked)
          {
            dataGridViewTree.Select();
            dataGridViewTree.Rows[indexRow].Selected = true;
            // Setting CurrentCell moves the grid's current row as well as the highlight, so
            // keyboard navigation continues from the restored row.
            dataGridViewTree.CurrentCell = dataGridViewTree.Rows[indexRow].Cells[0];
          }
        }
        else if (MainFormtabControl.SelectedTab == tabOperation && regimViewFile2 && level2 < (levelTree2 - 1))
        {
          if (!tableViewToolStripMenuItem.Checked)
          { listViewIcons2.Select(); listViewIcons2.FocusedItem = listViewIcons2.Items[indexRow]; listViewIcons2.Items[indexRow].Selected = true; }
          else if (tableViewToolStripMenuItem.Checked)
          {
            dataGridViewTree2.Select();
            dataGridViewTree2.Rows[indexRow].Selected = true;
            dataGridViewTree2.CurrentCell = dataGridViewTree2.Rows[indexRow].Cells[0];
          }
        }
        else
        {
          if ((MainFormtabControl.SelectedTab == tabObject && !regimViewFile) || (MainFormtabControl.SelectedTab == tabObject && regimViewFile && level >= (levelTree - 1)))
          {
            if (!tableViewToolStripMenuItem.Checked)
            {
              listViewIcons.Select();
              listViewIcons.FocusedItem = listViewIcons.Items[indexRow];
              listViewIcons.Items[indexRow].Selected = true;
            }
            else if (tableViewToolStripMenuItem.Checked)
            {
              ObjectdataGridView.Select();
              ObjectdataGridView.Rows[indexRow].Selected = true;
              // The current cell is placed in the NameObject column of the restored row.
              ObjectdataGridView.CurrentCell = ObjectdataGridView.Rows[indexRow].Cells["NameObject"];
            }
          }
          else if (MainFormtabControl.SelectedTab == tabOperation && !regimViewFile2)
          { OperationdataGridView.Select(); 
          // This is the only branch that checks bounds. Example: indexRow 4 with filesCount 2
          // selects row 6 only if the grid has at least 7 rows.
          if (OperationdataGridView.Rows.Count > (indexRow+filesCount))
          {
            OperationdataGridView.Rows[indexRow+filesCount].Selected = true;
            OperationdataGridView.CurrentCell = OperationdataGridView.Rows[indexRow+filesCount].Cells["Comment"];
          }}
        }
        // Resetting both fields makes the next selectPreAdding and selectAfterAdding pair start
        // from zero.
        indexRow = 0;
        filesCount = 0;
        Cursor = Cursors.Default;
      }
      catch (Exception)
      {
        // Failures are silent here, for example an indexRow past the end of the list. Only the
        // cursor is restored, and indexRow and filesCount keep their values.
        Cursor = Cursors.Default;
      }
    }
    // ========================== нажимаются все кнопки действий
    private void buttonsEdit()
    {
      try
      {
        // Starts from the all-disabled state, which stays in place when listViewFiles has focus or
        // when no branch below changes it.
        buttonsPosition1();
        if (!listViewFiles.Focused)
        {
          regimView();
          regimView2();

          int num = 0;

          // num is the selection count of whichever object view is visible, the grid or the icon
          // split container.
          if (MainFormtabControl.SelectedTab == tabObject)
          {
            if (ObjectdataGridView.Visible)
            {
              num = ObjectdataGridView.SelectedRows.Count;
            }
            else if (splitContainer1.Visible) { num = listViewIcons.SelectedItems.Count; }

            // In flat mode or at the last tree level, an empty accumulator lets the selection
            // count choose the pattern. A non-empty accumulator switches to the second caption set
            // and its own count decides instead. Example: accumulator 3 with one selected row
            // gives buttonsPosition4, not buttonsPosition3.
            if (!regimViewFile || (regimViewFile && level >= (levelTree - 1)))
            {
              if (accumulator == 0)
              {
                designButtonsEdit1();
                if (num == 0) { buttonsPosition2(); }
                else if (num == 1) { buttonsPosition3(); }
                else if (num > 1) { buttonsPosition4(); }
              }
              else if (accumulator == 1)
              {
                designButtonsEdit2();
                buttonsPosition3();
              }
              else if (accumulator > 1)
              {
                designButtonsEdit2();
                buttonsPosition4();
              }
            }
            else if (regimViewFile && level < (levelTree - 1) && accumulator == 0)
            {
              designButtonsEdit1();
              buttonsPosition2();
            }
            else
            {
              // Above the last tree level with a non-empty accumulator, the accumulator count
              // picks the pattern, the same as in the flat case.
              designButtonsEdit2();
              if (accumulator == 1)
              { buttonsPosition3(); }
              else if (accumulator > 1)
              { buttonsPosition4(); }
            }
          }
          else if (MainFormtabControl.SelectedTab == tabOperation)
          {
            if (OperationdataGridView.Visible)
            {
              num = OperationdataGridView.SelectedRows.Count;
            }
            else if (splitContainer2.Visible) { num = listViewIcons2.SelectedItems.Count; }
            // The operation tab hides add, joint, deliver and cut and retitles change and delete.
            // buttonsPosition5 and 6 do not restore visibility, so those items stay hidden.
            designButtonsEdit3();
            if (!regimViewFile2 || (regimViewFile2 && level2 >= (levelTree2 - 1)))
            {
              // With nothing selected, the all-disabled state from buttonsPosition1 remains. One
              // selection enables change and delete, and several disable everything.
              if (num != 0)
              {
                if (num == 1){ buttonsPosition5(); }
                else if (num > 1) { buttonsPosition6(); } 
              }
            }
            else { buttonsPosition6(); }
          }
        }
        // These two calls run even when listViewFiles has focus and the rest was skipped.
        buttonsAccumulateVisible();
        switchButtons.activateAccumulatorButton(this);
      }
      catch (Exception ex)
      {
        Cursor = Cursors.Default;
        MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    // ========================= видимость кнопок копилки
    private void buttonsAccumulateVisible()
    {
      // The remember and forget items and their separator are shown on the object tab and hidden
      // on the operation tab. On any other tab they are left as they are.
      if (MainFormtabControl.SelectedTab == tabObject)
      { rememberToolStripMenuItem.Visible = true; forgetToolStripMenuItem.Visible = true; toolStripSeparator9.Visible = true; }
      else if (MainFormtabControl.SelectedTab == tabOperation)
      { rememberToolStripMenuItem.Visible = false; forgetToolStripMenuItem.Visible = false; toolStripSeparator9.Visible = false; }
    }
    // =================== позиция кнопок по умолчанию ===============
    private void buttonsPosition1()
    {
      // Each position method sets the same actions on three parallel item sets, the main menu
      // items, the Mouse items and the items ending in 2, so the sets stay in step. This one shows
      // all items and disables them all.
      allButtonsVisible();
      AddToolStripMenuItem.Enabled = false;
      JointToolStripMenuItem.Enabled = false;
      ChangeToolStripMenuItem.Enabled = false;
      DeliverToolStripMenuItem.Enabled = false;
      CutToolStripMenuItem.Enabled = false;
      DeleteToolStripMenuItem.Enabled = false;

      createMouseToolStripMenuItem.Enabled = false;
      jointMouseToolStripMenuItem.Enabled = false;
      EditMouseToolStripMenuItem.Enabled = false;
      deliveryMouseToolStripMenuItem.Enabled = false;
      cutMouseToolStripMenuItem.Enabled = false;
      deleteMouseToolStripMenuItem.Enabled = false;

      toolStripMenuItemCreate2.Enabled = false;
      toolStripMenuItemJoint2.Enabled = false;
      toolStripMenuItemChange2.Enabled = false;
      toolStripMenuItemDeliver2.Enabled = false;
      toolStripMenuItemCut2.Enabled = false;
      toolStripMenuItemDelete2.Enabled = false;
    }
    // ================ позиция кнопок ничего не выделено в блокноте =========
    private void buttonsPosition2()
    {
      // Only create is enabled. buttonsEdit uses this with nothing selected, and in the tree above
      // the last level when the accumulator is empty.
      allButtonsVisible();
      AddToolStripMenuItem.Enabled = true;
      JointToolStripMenuItem.Enabled = false;
      ChangeToolStripMenuItem.Enabled = false;
      DeliverToolStripMenuItem.Enabled = false;
      CutToolStripMenuItem.Enabled = false;
      DeleteToolStripMenuItem.Enabled = false;

      createMouseToolStripMenuItem.Enabled = true;
      jointMouseToolStripMenuItem.Enabled = false;
      EditMouseToolStripMenuItem.Enabled = false;
      deliveryMouseToolStripMenuItem.Enabled = false;
      cutMouseToolStripMenuItem.Enabled = false;
      deleteMouseToolStripMenuItem.Enabled = false;

      toolStripMenuItemCreate2.Enabled = true;
      toolStripMenuItemJoint2.Enabled = false;
      toolStripMenuItemChange2.Enabled = false;
      toolStripMenuItemDeliver2.Enabled = false;
      toolStripMenuItemCut2.Enabled = false;
      toolStripMenuItemDelete2.Enabled = false;
    }
    // =============== позиция кнопок выделен один файл в блокноте
    private void buttonsPosition3()
    {
      // Enables everything except joint. buttonsEdit uses this for a single selected row or an
      // accumulator count of 1.
      allButtonsVisible();
      AddToolStripMenuItem.Enabled = true;
      JointToolStripMenuItem.Enabled = false;
      ChangeToolStripMenuItem.Enabled = true;
      DeliverToolStripMenuItem.Enabled = true;
      CutToolStripMenuItem.Enabled = true;
      DeleteToolStripMenuItem.Enabled = true;

      createMouseToolStripMenuItem.Enabled = true;
      jointMouseToolStripMenuItem.Enabled = false;
      EditMouseToolStripMenuItem.Enabled = true;
      deliveryMouseToolStripMenuItem.Enabled = true;
      cutMouseToolStripMenuItem.Enabled = true;
      deleteMouseToolStripMenuItem.Enabled = true;

      toolStripMenuItemCreate2.Enabled = true;
      toolStripMenuItemJoint2.Enabled = false;
      toolStripMenuItemChange2.Enabled = true;
      toolStripMenuItemDeliver2.Enabled = true;
      toolStripMenuItemCut2.Enabled = true;
      toolStripMenuItemDelete2.Enabled = true;
    }
    // ============= позиция кнопок выделено много файлов в блокноте
    private void buttonsPosition4()
    {
      // For several items, create, joint, deliver and delete are enabled, while change and cut are
      // disabled.
      allButtonsVisible();
      AddToolStripMenuItem.Enabled = true;
      JointToolStripMenuItem.Enabled = true;
      ChangeToolStripMenuItem.Enabled = false;
      DeliverToolStripMenuItem.Enabled = true;
      CutToolStripMenuItem.Enabled = false;
      DeleteToolStripMenuItem.Enabled = true;

      createMouseToolStripMenuItem.Enabled = true;
      jointMouseToolStripMenuItem.Enabled = true;
      EditMouseToolStripMenuItem.Enabled = false;
      deliveryMouseToolStripMenuItem.Enabled = true;
      cutMouseToolStripMenuItem.Enabled = false;
      deleteMouseToolStripMenuItem.Enabled = true;

      toolStripMenuItemCreate2.Enabled = true;
      toolStripMenuItemJoint2.Enabled = true;
      toolStripMenuItemChange2.Enabled = false;
      toolStripMenuItemDeliver2.Enabled = true;
      toolStripMenuItemCut2.Enabled = false;
      toolStripMenuItemDelete2.Enabled = true;
    }
    // ==================== позиция кнопок вкладка операции один файл в блокноте
    private void buttonsPosition5()
    {
      // Hides the add, joint, deliver and cut items and enables change and delete, leaving their
      // visibility as set before.
      AddToolStripMenuItem.Visible = false;
      JointToolStripMenuItem.Visible = false;
      ChangeToolStripMenuItem.Enabled = true;
      DeliverToolStripMenuItem.Visible = false;
      CutToolStripMenuItem.Visible = false;
      DeleteToolStripMenuItem.Enabled = true;

      createMouseToolStripMenuItem.Visible = false;
      jointMouseToolStripMenuItem.Visible = false;
      EditMouseToolStripMenuItem.Enabled = true;
      deliveryMouseToolStripMenuItem.Visible = false;
      cutMouseToolStripMenuItem.Visible = false;
      deleteMouseToolStripMenuItem.Enabled = true;

      toolStripMenuItemCreate2.Visible = false;
      toolStripMenuItemJoint2.Visible = false;
      toolStripMenuItemChange2.Enabled = true;
      toolStripMenuItemDeliver2.Visible = false;
      toolStripMenuItemCut2.Visible = false;
      toolStripMenuItemDelete2.Enabled = true;
    }
    // ====================== позиция кнопок вкладка операции несколько файлов в блокноте
    private void buttonsPosition6()
    {
      // Disables every action item but leaves visibility untouched, so items hidden by
      // designButtonsEdit3 stay hidden.
      AddToolStripMenuItem.Enabled = false;
      JointToolStripMenuItem.Enabled = false;
      ChangeToolStripMenuItem.Enabled = false;
      DeliverToolStripMenuItem.Enabled = false;
      CutToolStripMenuItem.Enabled = false;
      DeleteToolStripMenuItem.Enabled = false;

      createMouseToolStripMenuItem.Enabled = false;
      jointMouseToolStripMenuItem.Enabled = false;
      EditMouseToolStripMenuItem.Enabled = false;
      deliveryMouseToolStripMenuItem.Enabled = false;
      cutMouseToolStripMenuItem.Enabled = false;
      deleteMouseToolStripMenuItem.Enabled = false;

      toolStripMenuItemCreate2.Enabled = false;
      toolStripMenuItemJoint2.Enabled = false;
      toolStripMenuItemChange2.Enabled = false;
      toolStripMenuItemDeliver2.Enabled = false;
      toolStripMenuItemCut2.Enabled = false;
      toolStripMenuItemDelete2.Enabled = false;
    }
    // ========================== все кнопки видимые
    private void allButtonsVisible()
    {
      // Only Visible is changed, never Enabled. buttonsPosition1 to 4 call this first, which
      // undoes the hiding done on the operation tab.
      AddToolStripMenuItem.Visible = true;
      JointToolStripMenuItem.Visible = true;
      ChangeToolStripMenuItem.Visible = true;
      DeliverToolStripMenuItem.Visible = true;
      CutToolStripMenuItem.Visible = true;
      DeleteToolStripMenuItem.Visible = true;

      createMouseToolStripMenuItem.Visible = true;
      jointMouseToolStripMenuItem.Visible = true;
      EditMouseToolStripMenuItem.Visible = true;
      deliveryMouseToolStripMenuItem.Visible = true;
      cutMouseToolStripMenuItem.Visible = true;
      deleteMouseToolStripMenuItem.Visible = true;

      toolStripMenuItemCreate2.Visible = true;
      toolStripMenuItemJoint2.Visible = true;
      toolStripMenuItemChange2.Visible = true;
      toolStripMenuItemDeliver2.Visible = true;
      toolStripMenuItemCut2.Visible = true;
      toolStripMenuItemDelete2.Visible = true;
    }
    // ======================= надписи на кнопках действий 1
    private void designButtonsEdit1()
    {
      // Loads the first caption set (messages 103 to 108 and 338) from getCulture. buttonsEdit
      // uses it when the accumulator is empty, and the same text goes to the matching item in all
      // three sets.
      AddToolStripMenuItem.Text = getCulture.message103;
      JointToolStripMenuItem.Text = getCulture.message104;
      ChangeToolStripMenuItem.Text = getCulture.message105;
      DeliverToolStripMenuItem.Text = getCulture.message106;
      CutToolStripMenuItem.Text = getCulture.message107;
      DeleteToolStripMenuItem.Text = getCulture.message108;
      multiEditToolStripMenuItem.Text = getCulture.message338;

      createMouseToolStripMenuItem.Text = getCulture.message103;
      jointMouseToolStripMenuItem.Text = getCulture.message104;
      EditMouseToolStripMenuItem.Text = getCulture.message105;
      deliveryMouseToolStripMenuItem.Text = getCulture.message106;
      cutMouseToolStripMenuItem.Text = getCulture.message107;
      deleteMouseToolStripMenuItem.Text = getCulture.message108;
      toolStripMenuItemMultiEdit.Text = getCulture.message338;

      toolStripMenuItemCreate2.Text = getCulture.message103;
      toolStripMenuItemJoint2.Text = getCulture.message104;
      toolStripMenuItemChange2.Text = getCulture.message105;
      toolStripMenuItemDeliver2.Text = getCulture.message106;
      toolStripMenuItemCut2.Text = getCulture.message107;
      toolStripMenuItemDelete2.Text = getCulture.message108;
      toolStripMenuItemMultiEdit2.Text = getCulture.message338;
    }
    // =========================== надписи на кнопках действий 2
    private void designButtonsEdit2()
    {
      // Loads the second caption set (messages 109 to 114 and 340). buttonsEdit uses it whenever
      // the accumulator count decides the pattern.
      AddToolStripMenuItem.Text = getCulture.message109;
      JointToolStripMenuItem.Text = getCulture.message110;
      ChangeToolStripMenuItem.Text = getCulture.message111;
      DeliverToolStripMenuItem.Text = getCulture.message112;
      CutToolStripMenuItem.Text = getCulture.message113;
      DeleteToolStripMenuItem.Text = getCulture.message114;
      multiEditToolStripMenuItem.Text = getCulture.message340;
      
      createMouseToolStripMenuItem.Text = getCulture.message109;
      jointMouseToolStripMenuItem.Text = getCulture.message110;
      EditMouseToolStripMenuItem.Text = getCulture.message111;
      deliveryMouseToolStripMenuItem.Text = getCulture.message112;
      cutMouseToolStripMenuItem.Text = getCulture.message113;
      deleteMouseToolStripMenuItem.Text = getCulture.message114;
      toolStripMenuItemMultiEdit.Text = getCulture.message340;

      toolStripMenuItemCreate2.Text = getCulture.message109;
      toolStripMenuItemJoint2.Text = getCulture.message110;
      toolStripMenuItemChange2.Text = getCulture.message111;
      toolStripMenuItemDeliver2.Text = getCulture.message112;
      toolStripMenuItemCut2.Text = getCulture.message113;
      toolStripMenuItemDelete2.Text = getCulture.message114;
      toolStripMenuItemMultiEdit2.Text = getCulture.message340;
    }
    // ================ надписи на кнопках действий вкладка операции
    private void designButtonsEdit3()
    {
      // Unlike the other caption methods, this also hides items: only change and delete keep a
      // caption, taken from messages 115 and 116.
      AddToolStripMenuItem.Visible = false;
      JointToolStripMenuItem.Visible = false;
      ChangeToolStripMenuItem.Text = getCulture.message115;
      DeliverToolStripMenuItem.Visible = false;
      CutToolStripMenuItem.Visible = false;
      DeleteToolStripMenuItem.Text = getCulture.message116;

      createMouseToolStripMenuItem.Visible = false;
      jointMouseToolStripMenuItem.Visible = false;
      EditMouseToolStripMenuItem.Text = getCulture.message115;
      deliveryMouseToolStripMenuItem.Visible = false;
      cutMouseToolStripMenuItem.Visible = false;
      deleteMouseToolStripMenuItem.Text = getCulture.message116;

      toolStripMenuItemCreate2.Visible = false;
      toolStripMenuItemJoint2.Visible = false;
      toolStripMenuItemChange2.Text = getCulture.message115;
      toolStripMenuItemDeliver2.Visible = false;
      toolStripMenuItemCut2.Visible = false;
      toolStripMenuItemDelete2.Text = getCulture.message116;
    }
    //=============================== клик по меню
    private void menuStrip1_Click(object sender, EventArgs e)
    {
      // Clicking the menu resets the progress bar and clears both text boxes.
      progressBar1.Value = 0;
      textBoxMe.Text = "";
      textBoxAl.Text = "";
    }
    private void statusStripDown_Click(object sender, EventArgs e)
    {
    }
    private void dateTimePicker_MouseEnter(object sender, EventArgs e)
    { progressBar1.Value = 0; }
    private void comboBoxUsers_Click(object sender, EventArgs e)
    {
      progressBar1.Value = 0;
    }
    private void navigatorToolStripTextBox_Click(object sender, EventArgs e)
    {}
    // ========================= серый цвет у нулевых строк в списке объектов
    private void listViewIconsGrayRows()
    {
      try
      {
        // Greying applies only to the icon list, so table view returns at once.
        if (tableViewToolStripMenuItem.Checked)
        { return; }

        // The zero test reads column Report5, or Report5Plan when StatusPlanOrFact is 1.
        string fileName = "Report5";
        if (StatusPlanOrFact == 1) { fileName = "Report5Plan"; }
        List<int> intList = new List<int>();

        // j counts the visible tree rows seen so far, so it is the position of the matching icon.
        // This relies on the icon list holding the visible rows in the same order.
        int j = -1;
        for (int i = 0; i < dataGridViewTree.Rows.Count; i++)
        {
          // intList only ever gets the index of the row just checked, so the test below is true
          // exactly for visible rows.
          if (dataGridViewTree.Rows[i].Visible) { intList.Add(dataGridViewTree.Rows[i].Index); };

          if (intList.Contains(dataGridViewTree.Rows[i].Index))
          {
            j++;

            // The null test is evaluated first, so ToString is never called on a null value. A
            // null or zero value marks the icon gray.
            if (dataGridViewTree.Rows[i].Cells[fileName].Value == null ||
              Convert.ToDouble(dataGridViewTree.Rows[i].Cells[fileName].Value.ToString()) == 0)
            {
              // Greying also requires tree mode above the last level and that item j exists.
              // Example: with 3 icons, j = 3 fails 3 >= 4 and is skipped.
              if (regimViewFile && level < (levelTree - 1) && listViewIcons.Items.Count >= (j + 1))
              {
                listViewIcons.Items[j].ForeColor = Color.DimGray;
              }
            }
          }
        }
      }
      catch (Exception)
      { }
    }
    // =============================== выделяется предъидущий файл папки вкладка объекты
    private void selectedPreviousItem()
    {
      try
      {
        // nameFile is used as a stack: its last name is the one reselected and then removed.
        if (nameFile.Count != 0)
        { var name = nameFile.Last();
          for (int i = 0; i < dataGridViewTree.Rows.Count; i++)
          {
            // Every row whose first cell matches is selected, with no break, so with duplicate
            // names the last match becomes current. A null first cell throws, and the silent catch
            // then leaves the name on the stack.
            if (dataGridViewTree.Rows[i].Cells[0].Value.ToString() == name)
            {
              dataGridViewTree.Rows[i].Selected = true;
              dataGridViewTree.CurrentCell = dataGridViewTree.Rows[i].Cells[0];
            }
          }

          if (!tableViewToolStripMenuItem.Checked)
          {
            // The matching icon gets focus and selection, and every other icon is deselected.
            for (int i1 = 0; i1 < listViewIcons.Items.Count; i1++)
            {
              if (listViewIcons.Items[i1].Text == name)
              {
                listViewIcons.FocusedItem = listViewIcons.Items[i1];
                listViewIcons.Items[i1].Selected = true;
              }
              else listViewIcons.Items[i1].Selected = false;
            }
          }
          // The name is removed only after both views have been updated.
          nameFile.RemoveAt(nameFile.Count - 1);
        }
      }
      catch (Exception)
      { }
    }
    // =============================== выделяется предъидущий файл папки вкладка операции
    private void selectedPreviousItem2()
    {
      try
      {
        // An empty stack means there is nothing to restore.
        if (nameFile2.Count == 0)
        { return; }
        
        var name = nameFile2.Last();
        for (int i = 0; i < dataGridViewTree2.Rows.Count; i++)
        {
          if (dataGridViewTree2.Rows[i].Cells[0].Value.ToString() == name)
          {
            dataGridViewTree2.Rows[i].Selected = true;
            dataGridViewTree2.CurrentCell = dataGridViewTree2.Rows[i].Cells[0];
          }
        }

        if (!tableViewToolStripMenuItem.Checked)
        {
          for (int i1 = 0; i1 < listViewIcons2.Items.Count; i1++)
          {
            if (listViewIcons2.Items[i1].Text == name)
            {
              listViewIcons2.FocusedItem = listViewIcons2.Items[i1];
              listViewIcons2.Items[i1].Selected = true;
            }
            else listViewIcons2.Items[i1].Selected = false;
          }
        }
        nameFile2.RemoveAt(nameFile2.Count - 1);
        // After popping, makeDataGridViewIcons2 runs, which the object-tab version does not do.
        makeDataGridViewIcons2();
      }
      catch (Exception ex)
      {
        Cursor = Cursors.Default;
        MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    private void dataGridViewTree_PreviewKeyDown_1(object sender, PreviewKeyDownEventArgs e)
    {
      try
      {
        textBoxMe.Text = "";
        textBoxAl.Text = "";
        // Enter goes down a level through downToLevel, and F8 switches to the operation tab. Both
        // keys first clear the two text boxes.
        if (e.KeyCode == Keys.Return)
        { downToLevel();}
        if (e.KeyCode == Keys.F8) // переводим на вкладку Operation
        { MainFormtabControl.SelectedTab = tabOperation;}
      }
      catch (Exception ex)
      {
        Cursor = Cursors.Default;
        MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    private void dataGridViewTree2_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
    {
      try
      {
        textBoxMe.Text = "";
        textBoxAl.Text = "";
        // Enter calls goToLevel2, and F8 returns to the object tab.
        if (e.KeyCode == Keys.Return)
        { goToLevel2(); }
        if (e.KeyCode == Keys.F8) // переводим на вкладку Object
        { MainFormtabControl.SelectedTab = tabObject; }
      }
      catch (Exception ex)
      {
        Cursor = Cursors.Default;
        MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    // удаление нулевых строк
    private void deleteEmptyElements()
    {
      try
      {
        // The object tree is cleaned only above its last level and only when emptyRowsReport is 0,
        // so from here its rows are always removed, never greyed. The operation tree is processed
        // whenever regimViewFile2 is set, so a non-zero emptyRowsReport greys its rows instead.
        if (regimViewFile && level < (levelTree - 1) && emptyRowsReport == 0)
        { deleteEmptyRows(dataGridViewTree); }
        if (regimViewFile2)
        { deleteEmptyRows(dataGridViewTree2); }
      }
      catch (Exception ex)
      {
        Cursor = Cursors.Default;
        MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    // ========================= выводит из режима папок
    public void outRegimFile()
    {
      try
      {
        // Leaving tree mode resets level to 0, unchecks the folder items, hides the tree and shows
        // the grid or the icon split container according to the table-view setting.
        if (regimViewFile)
        {
          level = 0;
          folderToolStripMenuItem.Checked = false;
          toolStripButtonFile.Checked = false;

          dataGridViewTree.Visible = false;
          if (tableViewToolStripMenuItem.Checked)
          {
            ObjectdataGridView.Visible = true;
            splitContainer1.Visible = false;
          }
          else
          {
            ObjectdataGridView.Visible = false;
            splitContainer1.Visible = true;
          }
          // Every column not in the listed set is made visible. The listed columns keep their
          // current visibility and are not hidden here.
          for (int i = 0; i < ObjectdataGridView.Columns.Count; i++)
          {
            if (ObjectdataGridView.Columns[i].Name != "ID" && ObjectdataGridView.Columns[i].Name != "OldID" &&
              ObjectdataGridView.Columns[i].Name != "Plus" && ObjectdataGridView.Columns[i].Name != "Minus" &&
              ObjectdataGridView.Columns[i].Name != "TypeObject" && ObjectdataGridView.Columns[i].Name != "FactPlan")
            { ObjectdataGridView.Columns[i].Visible = true; }
          }
        }

        // The operation side always switches to its grid, whatever the table-view setting, and
        // only folderToolStripMenuItem is unchecked for it.
        if (regimViewFile2)
        {
          level2 = 0;
          folderToolStripMenuItem.Checked = false;

          dataGridViewTree2.Visible = false;
          OperationdataGridView.Visible = true;
          splitContainer2.Visible = false;
          for (int j = 0; j < OperationdataGridView.Columns.Count; j++)
          {
            if (OperationdataGridView.Columns[j].Name != "ID" && OperationdataGridView.Columns[j].Name != "TypeOperation" &&
              OperationdataGridView.Columns[j].Name != "TimeRegistration" && OperationdataGridView.Columns[j].Name != "TimeExecution" &&
              OperationdataGridView.Columns[j].Name != "Probability" && OperationdataGridView.Columns[j].Name != "FactPlan")
            { OperationdataGridView.Columns[j].Visible = true; }
          }
        }
      }
      catch (Exception ex)
      {
        Cursor = Cursors.Default;
        MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    // ======================= когда датагрид на вкладке Object становится видимым
    private void ObjectdataGridView_VisibleChanged(object sender, EventArgs e)
    {
      try
      {
        // The flag marks this handler as running while it executes. panelButtons is skipped while
        // the user combo box handler or the tab-change handler has its own flag set.
        if (MainFormtabControl.SelectedTab == tabObject && ObjectdataGridView.Visible)
        {
          shiftEndButton = false;
          ObjectdataGridView_VisibleChangedFunction = true;
          if (!comboBoxUsers_SelectionChangeCommittedFunction && !MainFormtabControl_SelectedIndexChangedFunction)
          {
            switchButtons.panelButtons(connection, this);
          }
          ObjectdataGridView_VisibleChangedFunction = false;
        }
      }
      catch (Exception ex)
      {
        Cursor = Cursors.Default;
        MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    // ========================= когда датагрид на вкладке Operation становится видимым
    private void OperationdataGridView_VisibleChanged(object sender, EventArgs e)
    {
      try
      {
        if (MainFormtabControl.SelectedTab == tabOperation && OperationdataGridView.Visible)
        {
          shiftEndButton2 = false;
          OperationdataGridView_VisibleChangedFunction = true;
          // A false reWriteIcons3 suppresses panelButtons, but it is set back to true after every
          // visibility change, so false skips only the next event.
          if (reWriteIcons3 && !MainFormtabControl_SelectedIndexChangedFunction)
          { switchButtons.panelButtons(connection, this); }
          OperationdataGridView_VisibleChangedFunction = false;
        }
        reWriteIcons3 = true;
      }
      catch (Exception ex)
      {
        Cursor = Cursors.Default;
        MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
  }
}
