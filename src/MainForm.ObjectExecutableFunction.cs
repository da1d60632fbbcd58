/*
 * Opens the operation dialog for several objects at once. The object IDs come from the selected
 * rows or, when the accumulator holds entries, from the accumulated list. The edit is refused when
 * more than 50 rows are selected, when any selected row already has a Minus, or when the
 * accumulator holds fewer than two distinct IDs. Before the dialog opens, writeIntoTemp fills
 * temporary tables from both grids; after a confirmed dialog the view is repositioned and the
 * selection and accumulator are cleared.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Linq;
using Ionic.Zip;
using HtmlAgilityPack;
using System.IO.Compression;

namespace PrivoRio
{
    public partial class MainForm : Form
    {
        private void multiEditObject()
        {
            try {
                List<int> listRows = new List<int>();
                // With an empty accumulator the IDs come from the grid's selected rows; otherwise
                // listRows is the accumulated list itself, duplicates included.
                if (accumulator == 0) {
                    for (int iii = 0; iii < ObjectdataGridView.SelectedRows.Count; iii++) {
                        listRows.Add(Convert.ToInt32(ObjectdataGridView.SelectedRows[iii].Cells["ID"].Value));
                    }
                }
                else {
                    listRows = selectedRowsAccumulate;
                }

                eventOperation = true;
                quarantineYes = false;

                IEnumerable<int> distinctAccumulatedIds = null;
                // Example: an accumulator holding 5, 5 has one distinct ID, so orderOver turns
                // false and neither the dialog nor a message appears.
                if (accumulator > 0) {
                    distinctAccumulatedIds =
                        (from a in selectedRowsAccumulate
                         select a).Distinct();
                }

                bool orderOver = true;
                if (distinctAccumulatedIds != null) {
                    if (distinctAccumulatedIds.Count() <= 1) {
                        orderOver = false;
                    }
                }

                // This check returns before the progress bar, the cursor and the cleanup at the
                // end are touched.
                if (ObjectdataGridView.SelectedRows.Count>50) {
                    MessageBox.Show(getCulture.getMessage(145), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error); return;
                }
                progressBar1.Value = 0;
                this.Cursor = Cursors.WaitCursor;
                typeCall = 9;
                bool goodDate = true;
                // A selected row with a non-empty Minus already has a disposal, and it blocks the
                // edit even when the IDs come from the accumulator.
                for (int i10 = 0; i10 < ObjectdataGridView.SelectedRows.Count; i10++)
                {
                    if (!string.IsNullOrEmpty(ObjectdataGridView.SelectedRows[i10].Cells["Minus"].Value.ToString()))
                    {
                        goodDate = false;
                        break;
                    }
                }

                if (goodDate && orderOver!=false)
                {
                    progressBar1.Value = 10;
                    if (accumulator == 0) {
                        // In icon view on the object tab the icon selection is copied into the
                        // table first, so the temporary tables get the rows picked as icons.
                        if (MainFormtabControl.SelectedTab == tabObject && !tableViewToolStripMenuItem.Checked && !regimViewFile) {
                            selectionIconsToTable();
                        }

                        deleteSelectedRows();
                        writeIntoTemp.writeSelectedRowsIn(connection, this, ObjectdataGridView, "tempInObject");
                        writeIntoTemp.writeSelectedRowsIn(connection, this, ObjectdataGridView, "tempInObject2");
                        progressBar1.Value = 50;
                    }
                    else {
                        writeSelectedRowsInAccumulate(null);
                        progressBar1.Value = 50;
                    }

                    writeIntoTemp.writeHeadersOutRows(connection, this, ObjectdataGridView);
                    progressBar1.Value = 70;
                    writeIntoTemp.writeOperationRows(connection, this, OperationdataGridView);
                    progressBar1.Value = 90;
                    List<object> saveOperationTypes = GetSelectedOperationTypes();
                    List<object> saveObjectTypes = GetSelectedObjectTypes();
                    List<int> rowIDList = new List<int>();

                    // Accumulated IDs are deduplicated in first-seen order, e.g. 3, 7, 3 becomes
                    // 3, 7.
                    if (accumulator != 0) {
                        for (int io = 0; io < selectedRowsAccumulate.Count; io++) {
                            if (!rowIDList.Contains(selectedRowsAccumulate[io])) {
                                rowIDList.Add(selectedRowsAccumulate[io]);
                            }
                        }
                    }
                    else {
                        rowIDList = listRows;
                    }

                    // The flying panel is closed while the modal dialog is open and reopened after
                    // it.
                    closeFlyingPanel();
                    progressBar1.Value = 100;
                    OperationForm ope = new OperationForm(connection, connectionTempTable, userName, typeCall, rowIDList, saveObjectTypes, saveOperationTypes, dateTimePicker.Value, autoJoint1, autoJoint2, this, accumulator, false, StatusPlanOrFact,0);
                    ope.ShowDialog();
                    this.Cursor = Cursors.Default;
                    openFlyingPanel();
                    Activate();

                    if (ope.wasNotCancelled)
                    {
                        progressBar1.Value = 0;
                        this.Cursor = Cursors.WaitCursor;
                        // rememberWin and setWin bracket the refresh that follows a confirmed
                        // dialog.
                        rememberWin();
                        if (dateTimePicker.Value.Date==DateTime.Today)
                        {
                            dateTimePicker.Value = System.DateTime.Now;
                        }
                        else
                        {
                            positionDataAfterOperation();
                        }
                        progressBar1.Value = 90;
                        clearAccumulator();
                        clearSelection();
                        setWin();
                        progressBar1.Value = 100;
                        this.Cursor = Cursors.Default;
                    }
                }
                else if (!goodDate) {
                    progressBar1.Value = 0;
                    this.Cursor = Cursors.Default;
                    MessageBox.Show(getCulture.getMessage(146), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error); goodDate=true;
                }
                // This cleanup runs after both the dialog path and the refusal path, and
                // panelButtons sees multiEditObjectFunction true only during this call.
                deleteSelectedRows();
                outNumberEmptyRow = 1;
                eventOperation = false;
                multiEditObjectFunction = true;
                switchButtons.panelButtons(connection, this);
                multiEditObjectFunction = false;
                this.Cursor = Cursors.Default;
            }
            catch (Exception exc) {
                this.Cursor = Cursors.Default;
                MessageBox.Show(exc.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
