/*
 * Configures OperationForm for each kind of call and handles its date, radio-button, output-row
 * and tab events. The DesignTypeOperation methods each set the caption and Ok text from getCulture
 * message ids, load an image from the relative Picture folder, and show, hide, lock or resize
 * controls. DesignTypeOperation4 also reads the first input row's TypeObject into myTypeObject. In
 * cut mode (_typeCall 4), radiobuttons uses myTypeObject and the two radio buttons to rebuild the
 * tempOutObject table over the shared OLE DB connection _connection, then redraws the output grid
 * through buildOutObject and redistributeSum with avtoFillYes held true. The output row count and
 * current output object live in getRowsCount and are reset or re-read along the way. Most methods
 * catch exceptions and show the message in a box captioned by message 1.
 */
using HtmlAgilityPack;
using Ionic.Zip;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Web.Script.Serialization;
using System.Windows.Forms;
namespace PrivoRio
{
    public partial class OperationForm : Form
    {

        #region Методы для локализации

        /// <summary>
        /// Задает параметры объектов на форме при вызове из фабрики объектов
        /// </summary>
        private void DesignTypeOperation2()
        {
            try
            {
                // Caption and Ok text come from getCulture message ids 214 and 215. The rest of
                // the method only toggles visibility and sizes, so no data is read here.
                labelTypeOperation.Text = getCulture.getMessage(214);

                labelContragent.Visible = false;
                panel1.Visible = false;
                comboBoxContragent.Visible = false;
                ChemistryGroupBox.Visible = false;
                maxCheckBox.Visible = false;

                // Image.FromFile resolves the relative Picture path against the process's current
                // working directory. If the file is missing it throws, the catch shows the
                // message, and every assignment after this one in the method is skipped.
                pictureBoxTypeOperation.Image = Image.FromFile(@"Picture/Change_png.png");
                Ok.Text = getCulture.getMessage(215);
                Ok.Enabled = false;

                myToolStripAfter.Visible = false;
                // Hiding the output toolstrip is paired with the fixed 311-pixel grid height. The
                // same pair follows for the input side.
                outputMyDataGridView.Height = 311;

                myToolStripBefore.Visible = false;
                inputMyDataGridView.Height = 311;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Задает параметры объектов на форме при вызове из отгрузки
        /// </summary>
        private void DesignTypeOperation3()
        {
            try
            {
                // Shipment-style layout: the contragent label, panel and combo box are shown so a
                // counterparty can be picked, while the chemistry group and max check box stay
                // hidden.
                labelTypeOperation.Text = getCulture.getMessage(216);
                labelContragent.Visible = true;
                panel1.Visible = true;
                comboBoxContragent.Visible = true;
                ChemistryGroupBox.Visible = false;
                maxCheckBox.Visible = false;

                pictureBoxTypeOperation.Image = Image.FromFile(@"Picture/Deliver_png.png");
                Ok.Text = getCulture.getMessage(217);
                Ok.Enabled = false;


                // The dictionary button is hidden for this layout.
                // editTabControl_SelectedIndexChanged shows it again on the operation tab when
                // _typeCall is 3.
                buttonDictionary.Visible = false;

                // Output rows cannot be added or edited here. The add button and its separator are
                // hidden, the input-side remove button is hidden, and the output grid is read-only
                // with gray text.
                outputPlusToolStripButton.Visible = false;
                toolStripSeparator2.Visible = false;
                inputMyMinusToolStripButton.Visible = false;
                outputMyDataGridView.ReadOnly = true;
                outputMyDataGridView.DefaultCellStyle.ForeColor = Color.Gray;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Задает параметры объектов на форме при вызове из вырезания 
        /// </summary>
        private void DesignTypeOperation4()
        {
            try
            {
                labelTypeOperation.Text = getCulture.getMessage(218);
                labelContragent.Visible = false;
                panel1.Visible = false;
                comboBoxContragent.Visible = false;
                ChemistryGroupBox.Visible = true;
                
                pictureBoxTypeOperation.Image = Image.FromFile(@"Picture/Cut_png.png");
                Ok.Text = getCulture.getMessage(219);

                // The first input row's TypeObject decides whether Ok starts enabled: 0 disables
                // it, 1 or 2 enables it, and an empty value or any other number leaves its current
                // state. With no input rows, Rows[0] throws and the catch shows the message. A
                // non-numeric value makes Convert.ToInt32 throw the same way.
                if (inputMyDataGridView.Rows[0].Cells["TypeObject"].Value.ToString() != "")
                {
                    int index2 = Convert.ToInt32(inputMyDataGridView.Rows[0].Cells["TypeObject"].Value.ToString());
                    if (index2 == 0)
                    {
                        Ok.Enabled = false;
                    }
                    else if (index2 == 2 || index2 == 1)
                    {
                        Ok.Enabled = true;
                    }
                }
                myToolStripBefore.Visible = false;
                inputMyDataGridView.Height = 311;
                inputMyDataGridView.Select();
                // The same TypeObject value drives the cut controls. With 0 or 3, the chemistry
                // radio button is disabled but the add and remove output buttons are shown. With
                // 1, chemistry is enabled and both buttons are shown. With 2, chemistry is enabled
                // and both buttons are hidden. An empty value skips the whole block.
                if (inputMyDataGridView.Rows.Count != 0 && inputMyDataGridView.Rows.Count != 0 && inputMyDataGridView.Rows[0].Cells["TypeObject"].Value.ToString() != "")
                {
                    if (Convert.ToInt32(inputMyDataGridView.Rows[0].Cells["TypeObject"].Value.ToString()) == 0 || Convert.ToInt32(inputMyDataGridView.Rows[0].Cells["TypeObject"].Value.ToString()) == 3)
                    {
                        radioButtonCh.Enabled = false;
                        outputPlusToolStripButton.Visible = true;
                        outputMinusToolStripButton.Visible = true;
                    }
                    else if (Convert.ToInt32(inputMyDataGridView.Rows[0].Cells["TypeObject"].Value.ToString()) == 1)
                    {
                        radioButtonCh.Enabled = true;
                        outputPlusToolStripButton.Visible = true;
                        outputMinusToolStripButton.Visible = true;
                    }
                    else if (Convert.ToInt32(inputMyDataGridView.Rows[0].Cells["TypeObject"].Value.ToString()) == 2)
                    {
                        radioButtonCh.Enabled = true;
                        outputPlusToolStripButton.Visible = false;
                        outputMinusToolStripButton.Visible = false;
                    }
                }
                if (inputMyDataGridView.Rows[0].Cells["TypeObject"].Value.ToString() != "")
                {
                    // myTypeObject holds the value that radiobuttons later branches on. When the
                    // cell is empty it keeps whatever it held before this call.
                    myTypeObject = Convert.ToInt32(inputMyDataGridView.Rows[0].Cells["TypeObject"].Value.ToString());
                }

                // The max check box is offered only for TypeObject 2, the same test radiobuttons
                // applies after a manual cut.
                if (myTypeObject == 2)
                {
                    maxCheckBox.Visible = true;
                }
                else
                {
                    maxCheckBox.Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Задает параметры объектов на форме при вызове из состава
        /// </summary>
        private void DesignTypeOperation5()
        {
            try
            {
                // Layout with message ids 220 and 221. It opens on the tab at index 2, with the
                // output toolstrip hidden and the empty-output text box shown.
                labelTypeOperation.Text = getCulture.getMessage(220);
                labelContragent.Visible = false;
                panel1.Visible = false;
                comboBoxContragent.Visible = false;
                ChemistryGroupBox.Visible = false;
                maxCheckBox.Visible = false;

                pictureBoxTypeOperation.Image = Image.FromFile(@"Picture/Delete_png.png");
                Ok.Text = getCulture.getMessage(221);

                editTabControl.SelectedIndex = 2;

                myToolStripAfter.Visible = false;
                outputMyDataGridView.Height = 311;

                textBoxEmptyOut.Visible = true;
                // Puts the cursor on the third cell of the first operation row. With an empty
                // operation grid, Rows[0] throws and the catch reports it.
                operationMyDataGridView.CurrentCell = operationMyDataGridView.Rows[0].Cells[2];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        private void inputDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void operationDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Задает параметры объектов на форме при вызове из отбора
        /// </summary>
        private void DesignTypeOperation8(MainForm mainForm)
        {
            try
            {
                // Message ids 222 to 228 supply the caption, the Ok text, both date labels and all
                // three tab captions for this layout.
                labelTypeOperation.Text = getCulture.getMessage(222);
                labelContragent.Visible = false;
                panel1.Visible = false;
                comboBoxContragent.Visible = false;
                ChemistryGroupBox.Visible = false;
                maxCheckBox.Visible = false;

                pictureBoxTypeOperation.Image = Image.FromFile(@"Picture/Change_png.png");
                Ok.Text = getCulture.getMessage(223);

                pictureBoxTypeOperation.Image = Image.FromFile(@"Picture/Link_png.png");
                labelDateRegistration.Text = getCulture.getMessage(224);
                labelDateExecution.Text = getCulture.getMessage(225);

                tabPageObjectInput.Text = getCulture.getMessage(226);
                tabPageObjectOutput.Text = getCulture.getMessage(227);
                tabPageOperation.Text = getCulture.getMessage(228);

                myToolStripAfter.Visible = false;
                outputMyDataGridView.Height = 311;

                // The output and operation grids both get the fixed height. Output is read-only
                // and gray, and the form opens on the tab at index 2.
                operationMyDataGridView.Height = 311;

                outputMyDataGridView.ReadOnly = true;
                outputMyDataGridView.DefaultCellStyle.ForeColor = Color.Gray;
                editTabControl.SelectedIndex = 2;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Задает параметры объектов на форме при вызове из расчета
        /// </summary>
        private void DesignTypeOperation9()
        {
            try
            {
                // Uses caption 229 and Ok text 215, the same pair as DesignTypeOperation12.
                labelTypeOperation.Text = getCulture.getMessage(229);
                labelContragent.Visible = false;
                panel1.Visible = false;
                comboBoxContragent.Visible = false;
                ChemistryGroupBox.Visible = false;
                maxCheckBox.Visible = false;

                pictureBoxTypeOperation.Image = Image.FromFile(@"Picture/Change_png.png");
                Ok.Text = getCulture.getMessage(215);

                myToolStripAfter.Visible = false;


                outputMyDataGridView.Height = 311;

                // Focuses the third cell of the first output row. If the output grid is empty this
                // throws before the next statement runs, so Ok is not disabled in that case.
                outputMyDataGridView.CurrentCell = outputMyDataGridView.Rows[0].Cells[2];
                Ok.Enabled = false;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Задает параметры объектов на форме при вызове из листинга
        /// </summary>
        private void DesignTypeOperation10()
        {
            try
            {
                // Same caption, image and Ok text as DesignTypeOperation3 (ids 216 and 217). This
                // variant also hides the output toolstrip and shows textBoxEmptyOut, but does not
                // change the output grid height.
                labelTypeOperation.Text = getCulture.getMessage(216);
                labelContragent.Visible = true;
                panel1.Visible = true;
                comboBoxContragent.Visible = true;
                ChemistryGroupBox.Visible = false;
                maxCheckBox.Visible = false;

                pictureBoxTypeOperation.Image = Image.FromFile(@"Picture/Deliver_png.png");
                Ok.Text = getCulture.getMessage(217);
                Ok.Enabled = false;


                buttonDictionary.Visible = false;
                myToolStripAfter.Visible = false;

                textBoxEmptyOut.Visible = true;

                outputPlusToolStripButton.Visible = false;
                toolStripSeparator2.Visible = false;
                inputMyMinusToolStripButton.Visible = false;
                outputMyDataGridView.ReadOnly = true;
                outputMyDataGridView.DefaultCellStyle.ForeColor = Color.Gray;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Задает параметры объектов на форме при вызове из приемки
        /// </summary>
        private void DesignTypeOperation11()
        {
            try
            {
                // Receiving layout: the input toolstrip is hidden and textBoxEmptyIn is shown,
                // while the contragent label, combo box and panel are visible.
                myToolStripBefore.Visible = false;
                inputMyDataGridView.Height = 311;
                textBoxEmptyIn.Visible = true;

                pictureBoxTypeOperation.Image = Image.FromFile(@"Picture/Receive_png.png");
                labelAvowDelete.Visible = false;
                labelTypeOperation.Text = getCulture.getMessage(206);
                labelContragent.Visible = true;
                comboBoxContragent.Visible = true;
                ChemistryGroupBox.Visible = false;
                maxCheckBox.Visible = false;

                Ok.Text = getCulture.getMessage(215);
                Ok.Enabled = false;
                outputPlusToolStripButton.Visible = false;
                outputMinusToolStripButton.Visible = false;
                panel1.Visible = true;
                toolStripSeparator2.Visible = false;
                // Output is read-only and both date pickers are disabled. The user cannot change
                // the dates here, so their ValueChanged handlers are not reached from user input
                // in this layout.
                outputMyDataGridView.ReadOnly = true;
                outputMyDataGridView.DefaultCellStyle.ForeColor = Color.Gray;

                dateTimePickerRegistration.Enabled = false;
                dateTimePickerExecution.Enabled = false;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Задает параметры объектов на форме при вызове из метода Create
        /// </summary>
        private void DesignTypeOperation12()
        {
            try
            {
                // Layout for the Create call with caption 229. Both empty-text boxes are shown and
                // all three grids get the 311 height. The date pickers and their labels are hidden
                // entirely rather than disabled.
                labelTypeOperation.Text = getCulture.getMessage(229);
                labelContragent.Visible = false;
                panel1.Visible = false;
                comboBoxContragent.Visible = false;
                ChemistryGroupBox.Visible = false;
                maxCheckBox.Visible = false;

                pictureBoxTypeOperation.Image = Image.FromFile(@"Picture/Change_png.png");
                Ok.Text = getCulture.getMessage(215);

                editTabControl.SelectedIndex = 2;

                textBoxEmptyIn.Visible = true;
                myToolStripBefore.Visible = false;
                inputMyDataGridView.Height = 311;

                Ok.Enabled = false;
                myToolStripAfter.Visible = false;

                outputMyDataGridView.Height = 311;

                textBoxEmptyOut.Visible = true;

                operationMyDataGridView.Height = 311;

                dateTimePickerRegistration.Visible = false;
                dateTimePickerExecution.Visible = false;
                labelDateRegistration.Visible = false;
                labelDateExecution.Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Задает параметры объектов на форме при вызове из метода create algoritm
        /// </summary>
        private void DesignTypeOperation16()
        {
            try
            {
                // Algorithm-creation layout. labelContragent and panel1 are shown here but set
                // hidden again further down, so in the final state all contragent controls are
                // hidden.
                labelTypeOperation.Text = getCulture.getMessage(237);
                labelContragent.Visible = true;
                panel1.Visible = true;

                comboBoxContragent.Visible = false;
                ChemistryGroupBox.Visible = false;
                maxCheckBox.Visible = false;

                pictureBoxTypeOperation.Image = Image.FromFile(@"Picture/CreateFile_png.png");
                Ok.Text = getCulture.getMessage(215);
                Ok.Enabled = false;

                buttonDictionary.Visible = false;
                

                inputMyDataGridView.Height = 311;
                

                outputMyDataGridView.Height = 311;

                myToolStripBefore.Visible = false;

                comboBoxContragent.Visible = false;
                panel1.Visible = false;
                labelContragent.Visible = false;

                textBoxEmptyOut.Visible = true;
                textBoxEmptyIn.Visible = true;

                // Both placeholder boxes show message 238.
                textBoxEmptyOut.Text = getCulture.getMessage(238);
                textBoxEmptyIn.Text = getCulture.getMessage(238);

                outputPlusToolStripButton.Visible = false;

                toolStripSeparator2.Visible = false;
                // The input remove button is disabled rather than hidden, while the output add and
                // remove buttons are hidden.
                inputMyMinusToolStripButton.Enabled = false;
                outputMinusToolStripButton.Visible = false;


                // Both object grids become read-only and gray. The operation grid stays editable,
                // and the form opens on the operation tab.
                inputMyDataGridView.ReadOnly = true;
                outputMyDataGridView.ReadOnly = true;
                inputMyDataGridView.DefaultCellStyle.ForeColor = Color.Gray;
                outputMyDataGridView.DefaultCellStyle.ForeColor = Color.Gray;

                tabPageObjectInput.Text = getCulture.getMessage(233);
                tabPageObjectOutput.Text = getCulture.getMessage(234);

                dateTimePickerRegistration.Enabled = false;
                dateTimePickerExecution.Enabled = false;

                // Assigning SelectedTab raises editTabControl_SelectedIndexChanged when the tab
                // actually changes. That handler sets the current cell and the dictionary button
                // for the operation tab.
                editTabControl.SelectedTab = tabPageOperation;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Задает параметры объектов на форме при вызове из метода delete algoritm
        /// </summary>
        private void DesignTypeOperation17()
        {
            try
            {
                // Mirror of DesignTypeOperation16 for algorithm deletion: caption 236, the
                // DeleteFile image and placeholder message 239. Every other setting matches.
                labelTypeOperation.Text = getCulture.getMessage(236);
                labelContragent.Visible = true;
                panel1.Visible = true;

                comboBoxContragent.Visible = false;
                ChemistryGroupBox.Visible = false;
                maxCheckBox.Visible = false;

                pictureBoxTypeOperation.Image = Image.FromFile(@"Picture/DeleteFile_png.png");
                Ok.Text = getCulture.getMessage(215);
                Ok.Enabled = false;

                buttonDictionary.Visible = false;

                inputMyDataGridView.Height = 311;


                outputMyDataGridView.Height = 311;

                myToolStripBefore.Visible = false;

                comboBoxContragent.Visible = false;
                panel1.Visible = false;
                labelContragent.Visible = false;

                textBoxEmptyOut.Visible = true;
                textBoxEmptyIn.Visible = true;

                textBoxEmptyOut.Text = getCulture.getMessage(239);
                textBoxEmptyIn.Text = getCulture.getMessage(239);

                outputPlusToolStripButton.Visible = false;

                toolStripSeparator2.Visible = false;
                inputMyMinusToolStripButton.Enabled = false;
                outputMinusToolStripButton.Visible = false;


                inputMyDataGridView.ReadOnly = true;
                outputMyDataGridView.ReadOnly = true;
                inputMyDataGridView.DefaultCellStyle.ForeColor = Color.Gray;
                outputMyDataGridView.DefaultCellStyle.ForeColor = Color.Gray;

                tabPageObjectInput.Text = getCulture.getMessage(233);
                tabPageObjectOutput.Text = getCulture.getMessage(234);

                dateTimePickerRegistration.Enabled = false;
                dateTimePickerExecution.Enabled = false;

                editTabControl.SelectedTab = tabPageOperation;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        private void ProbabilityVisible()
        {
            try
            {
                // The probability controls are usable only when execution is strictly later than
                // registration. Otherwise they are disabled and the value is reset to 100.
                // Example: equal dates fall into the else branch, so probability becomes 100.
                if (dateTimePickerExecution.Value > dateTimePickerRegistration.Value)
                {
                    probabilityLabel.Enabled = true;
                    numericOperation.Enabled = true;
                }
                else
                {
                    probabilityLabel.Enabled = false;
                    numericOperation.Enabled = false;
                    numericOperation.Value = 100;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Изменения даты регистрации
        /// </summary>
        private void dateTimePickerRegistration_ValueChanged(object sender, EventArgs e)
        {
            // The probability state is refreshed first. The limits between the two pickers apply
            // only while startTable is false.
            ProbabilityVisible();

            if (!startTable)
            {
                if (dateTimePickerExecution.Value < dateTimePickerRegistration.Value)
                {
                    // Pulls execution forward to the registration date before raising its MinDate.
                    // Assigning Value here raises dateTimePickerExecution_ValueChanged, which sets
                    // registration MaxDate to that same date. Example: registration is moved to
                    // the 10th while execution is the 5th. Execution becomes the 10th,
                    // registration MaxDate becomes the 10th, then execution MinDate becomes the
                    // 10th.
                    dateTimePickerExecution.Value = dateTimePickerRegistration.Value;
                }
                dateTimePickerExecution.MinDate = dateTimePickerRegistration.Value;
            }
        }

        private void dateTimePickerExecution_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                ProbabilityVisible();

                if (!startTable)
                {
                    // Keeps execution from falling before registration. Reassigning Value
                    // re-enters this handler once; there the dates are equal, so nothing more
                    // changes.
                    if (dateTimePickerExecution.Value < dateTimePickerRegistration.Value)
                    {
                        dateTimePickerExecution.Value = dateTimePickerRegistration.Value;
                    }
                    // Registration's MaxDate follows the execution date, so registration cannot be
                    // moved past it.
                    dateTimePickerRegistration.MaxDate = dateTimePickerExecution.Value;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        private void radioButtonM_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both when radioButtonM becomes checked and when it becomes
            // unchecked. This handler therefore runs on either change, and radiobuttons then
            // branches on which button is checked now.
            try
            {
                // Shows the Joint image for _typeCall 1 and the Cut image for _typeCall 4. Other
                // call types keep their current image at this point.
                if (_typeCall == 1)
                {
                    pictureBoxTypeOperation.Image = Image.FromFile(@"Picture/Joint_png.png");
                }
                else if (_typeCall == 4)
                {
                    pictureBoxTypeOperation.Image = Image.FromFile(@"Picture/Cut_png.png");
                }


                // For a cut with radioButtonM checked, the max check box is reset to unchecked and
                // made editable again. The chemistry branch of radiobuttons instead sets it
                // checked and disabled.
                if (_typeCall == 4 && radioButtonM.Checked)
                {
                    maxCheckBox.Checked = false;
                    maxCheckBox.Enabled = true;
                }


                radiobuttons();

                // After the rebuild, a false getComposition.mistakeSeparation sets the Cut image
                // whatever _typeCall is.
                if (getComposition.mistakeSeparation == false)
                {
                    pictureBoxTypeOperation.Image = Image.FromFile(@"Picture/Cut_png.png");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        private void radiobuttons()
        {
            try
            {
                // Each call starts by clearing the scan state (onePast2NoMax and the three
                // scanned-object collections). This happens even when _typeCall is not 4 and
                // neither branch below runs.
                onePast2NoMax = 0;
                scannedObjectPast2Max.Clear();
                scannedObjectPast2NoMax.Clear();
                scannedObjectPast3.Clear();

                // Chemistry cut: preChemistryCut runs before startTable is cleared. The output row
                // count is then re-read from the database before reCalculateAfterCut, navigation
                // is reset to object 1, and the output objects are rebuilt.
                if (_typeCall == 4 && radioButtonCh.Checked)
                {
                    preChemistryCut();
                    startTable = false;

                    getRowsCount.outCountRows = getRowsCount.outputRowsCount(_connection, null);
                    reCalculateAfterCut();

                    getRowsCount.outNumberRow = 1;

                    buildOutObject();

                    // avtoFillYes is set true only for the duration of redistributeSum and reset
                    // afterwards. The manual branch uses the same bracket.
                    avtoFillYes = true;
                    redistributeSum();
                    avtoFillYes = false;

                    // In chemistry mode the output grid is locked and gray, and output rows cannot
                    // be added or removed.
                    outputMyDataGridView.ReadOnly = true;
                    outputMyDataGridView.DefaultCellStyle.ForeColor = Color.Gray;

                    outputPlusToolStripButton.Visible = false;
                    outputMinusToolStripButton.Visible = false;

                    getRowsCount.outputRowsCount(_connection, null);

                    // The max check box is shown checked and disabled, so the user cannot uncheck
                    // it in this mode.
                    maxCheckBox.Visible = true;
                    maxCheckBox.Checked = true;
                    maxCheckBox.Enabled = false;
                }
                else if (_typeCall == 4 && radioButtonM.Checked)
                {
                    // Manual cut of a type 0 or 1 object rebuilds the output as a copy of the
                    // input. The DELETE below clears tempOutObject, including rows the first
                    // makeEmptyOutObject call inserted. outCountRows is forced to 1 so the copied
                    // rows form object 1.
                    if (myTypeObject == 0 || myTypeObject == 1)
                    {
                        makeEmptyOutObject();
                        getRowsCount.outNumberRow = 1;
                        getRowsCount.outCountRows = 1;
                        // EndEdit commits any pending output cell edit before the table is
                        // cleared.
                        outputMyDataGridView.EndEdit();

                        string sqlExpression = "Delete * FROM tempOutObject";

                        OleDbCommand command = new OleDbCommand(sqlExpression, _connection);
                        command.ExecuteNonQuery();


                        //outputMyDataGridView Заполнение из входящего

                        for (int i = 0; i < inputMyDataGridView.Rows.Count; i++)
                        {

                            inputMyDataGridView.Select();
                            string first = inputMyDataGridView.Rows[i].Cells["NameObjectIn"].Value.ToString();
                            object second = DBNull.Value;
                            // An empty input value is stored as DBNull, so the column becomes NULL
                            // rather than an empty string. A null cell Value makes ToString throw;
                            // the catch then ends the copy, leaving the rows already inserted in
                            // place.
                            if (inputMyDataGridView.Rows[i].Cells["ValueObjectIn"].Value.ToString() == "")
                            {
                                second = DBNull.Value;
                            }
                            else
                            {
                                second = inputMyDataGridView.Rows[i].Cells["ValueObjectIn"].Value.ToString();
                            }

                            string fourth = inputMyDataGridView.Rows[i].Cells["indexObjectIn"].Value.ToString();
                            string fifth = inputMyDataGridView.Rows[i].Cells["Format"].Value.ToString();
                            string six = inputMyDataGridView.Rows[i].Cells["TypeObject"].Value.ToString();
                            string seven = inputMyDataGridView.Rows[i].Cells["TrueName"].Value.ToString();
                            // OLE DB binds '?' placeholders by position, so the six parameters
                            // must be added in this order; their names are not used for matching.
                            // NumberObjectOut is the literal '1', which puts every copied row into
                            // object 1.
                            string eight = "INSERT INTO tempOutObject (NameObjectOut, ValueObjectOut, NumberObjectOut, indexObjectOut, Format, TypeObject, TrueName) values(?, ?, '1', ?, ?, ?, ?)";
                            OleDbCommand command2 = new OleDbCommand(eight, _connection);
                            command2.Parameters.AddWithValue("@NameObjectOut", first);
                            command2.Parameters.AddWithValue("@ValueObjectOut", second);
                            command2.Parameters.AddWithValue("@indexObjectOut", fourth);
                            command2.Parameters.AddWithValue("@Format", fifth);
                            command2.Parameters.AddWithValue("@TypeObject", six);
                            command2.Parameters.AddWithValue("@TrueName", seven);
                            command2.ExecuteNonQuery();
                        }

                        // With outCountRows at 1, this second makeEmptyOutObject raises it to 2
                        // and appends an empty object numbered 2 after the copied one.
                        // buildOutObject then shows the result.
                        makeEmptyOutObject();
                        buildOutObject();

                        // Add and remove are shown again, but remove starts disabled. The grid
                        // returns to editable black text once the sums are redistributed.
                        outputPlusToolStripButton.Visible = true;
                        outputMinusToolStripButton.Visible = true;
                        outputMinusToolStripButton.Enabled = false;

                        avtoFillYes = true;
                        redistributeSum();
                        outputMyDataGridView.DefaultCellStyle.ForeColor = Color.Black;
                        outputMyDataGridView.ReadOnly = false;

                        avtoFillYes = false;

                        // DesignTypeOperation4 re-applies the cut layout from the first input
                        // row's TypeObject, re-evaluating Ok and the chemistry radio button,
                        // before the view moves to the next output object.
                        DesignTypeOperation4();
                        toNextRowOut();
                    }
                    else if (myTypeObject == 2)
                    {
                        // Type 2 branch: the output count and scannedObject are reset and
                        // navigation returns to object 1. The grid is locked, and preChemistryCut
                        // runs before buildOutObject and the count query.
                        getRowsCount.outCountRows = 0;
                        scannedObject.Clear();
                        getRowsCount.outNumberRow = 1;

                        outputMyDataGridView.ReadOnly = true;
                        outputMyDataGridView.DefaultCellStyle.ForeColor = Color.Gray;
                        preChemistryCut();

                        buildOutObject();
                        getRowsCount.outputRowsCount(_connection, null);
                    }

                    if (myTypeObject == 2)
                    {
                        maxCheckBox.Visible = true;
                    }
                    else
                    {
                        maxCheckBox.Visible = false;
                    }
                }

                // The first input column is hidden after either branch, and also when neither ran.
                inputMyDataGridView.Columns[0].Visible = false;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void makeEmptyOutObject()
        {
            try
            {
                // Objects is read with TOP 1 to obtain its column schema and one TypeObject value
                // to reuse. outCountRows is incremented first so the blank object gets the next
                // number, e.g. 1 becomes 2.
                OleDbCommand identCopyObject = new OleDbCommand("SELECT TOP 1 * FROM Objects", _connection);
                DataTable identTable = new DataTable("Objects");
                OleDbDataAdapter identAdapter = new OleDbDataAdapter(identCopyObject);
                identAdapter.Fill(identTable);
                getRowsCount.outCountRows++;
                for (int j = 0; j < identTable.Columns.Count; j++)
                {
                    string findNameColumnBase = identTable.Columns[j].ColumnName;
                    // Each base column name is looked up in the Columns table among object columns
                    // (ObjectOrOperation = 0). If several rows match, the last one read wins. If
                    // none match, index stays 0 and name stays empty.
                    OleDbCommand myCommand = new OleDbCommand("SELECT * FROM Columns WHERE ObjectOrOperation = 0 AND NameColumnBase = ?", _connection);
                    myCommand.Parameters.AddWithValue("@NameColumnBase", findNameColumnBase);
                    OleDbDataReader myReader = myCommand.ExecuteReader();
                    int index = 0;
                    string name = "";


                    while (myReader.Read())
                    {
                        index = Convert.ToInt32(myReader["NumberColumnTree"].ToString());
                        name = myReader["NameColumn"].ToString();
                    }
                    myReader.Close();



                    // Columns at indexes 0 to 5, and OldID, are not added to the blank object.
                    if (j > 5 && identTable.Columns[j].ColumnName != "OldID")
                    {
                        string third2 = "Текст";
                        // Int32 and Double columns get the number format label, and every other
                        // data type keeps the text label.
                        if (identTable.Columns[j].DataType.ToString() == "System.Int32" || identTable.Columns[j].DataType.ToString() == "System.Double")
                        {
                            third2 = "Число";
                        }
                        else if (identTable.Columns[j].DataType.ToString() == "System.String")
                        {
                            third2 = "Текст";
                        }
                        string fourth = "INSERT INTO tempOutObject (NameObjectOut, NumberObjectOut, indexObjectOut, Format, TypeObject, TrueName) VALUES (?, ?, ?, ?, ?, ?)";
                        OleDbCommand tempIdCommand = new OleDbCommand(fourth, _connection);
                        tempIdCommand.Parameters.AddWithValue("@NameObjectOut", name);
                        tempIdCommand.Parameters.AddWithValue("@NumberObjectOut", getRowsCount.outCountRows.ToString());
                        tempIdCommand.Parameters.AddWithValue("@indexObjectOut", index.ToString());
                        tempIdCommand.Parameters.AddWithValue("@Format", third2);
                        // TypeObject is taken from the single fetched row. If Objects is empty,
                        // Rows[0] throws here after outCountRows was already incremented, and the
                        // catch shows the message.
                        tempIdCommand.Parameters.AddWithValue("@TypeObject", identTable.Rows[0]["TypeObject"].ToString());
                        tempIdCommand.Parameters.AddWithValue("@TrueName", identTable.Columns[j].ColumnName.ToString());
                        tempIdCommand.ExecuteNonQuery();
                    }

                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            // Saving is handed to writeOperation.startOk, which receives this form, both
            // connections and the main form. Nothing here catches its exceptions.
            writeOperation.startOk(_connection, this, connectionContragent, _mainForm);
        }

        private void outputToolStripButtonToBegin_Click(object sender, EventArgs e)
        {
            // The output navigation buttons map directly to toFirstRowOut, toPreviousRowOut,
            // toNextRowOut and toLastRowOut.
            toFirstRowOut();
        }

        private void outputToolStripButtonBack_Click(object sender, EventArgs e)
        {
            toPreviousRowOut();
        }

        private void outputToolStripTextBox_Click(object sender, EventArgs e)
        {

        }

        private void outputToolStripButtonForward_Click(object sender, EventArgs e)
        {
            toNextRowOut();
        }

        private void outputToolStripButtonToEnd_Click(object sender, EventArgs e)
        {
            toLastRowOut();
        }

        private void outputPlusToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                clickPlusButton();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Добавление новой строки в таблицу выходов
        /// </summary>
        private void clickPlusButton()
        {
            try
            {
                // EndEdit commits a pending cell edit before the row count is read from the
                // database.
                outputMyDataGridView.EndEdit();
                // Adding is allowed while the stored count is at most 49, so the table can reach
                // 50 output objects. At 49 a 50th is added; at 50, message 240 is shown instead.
                // The count query runs again to set outCountRows.
                if (getRowsCount.outputRowsCount(_connection, null) <= 49)
                {
                    getRowsCount.outCountRows = getRowsCount.outputRowsCount(_connection, null);
                    avtoFillYes = true;

                    // Header rows for the new output object are written from the main form's
                    // object grid. The view then jumps to the last object and focuses the value
                    // cell of its first row.
                    writeIntoTemp.writeHeadersOutRows(_connection, _mainForm, _mainForm.ObjectdataGridView);

                    toLastRowOut();
                    outputMyDataGridView.Select();
                    outputMyDataGridView.Rows[0].Selected = true;
                    outputMyDataGridView.CurrentCell = outputMyDataGridView.Rows[0].Cells["ValueObjectOut"];
                }
                else
                {
                    MessageBox.Show(getCulture.getMessage(240), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        private void AddCleanRecord()
        {
        }

        private void outputMinusToolStripButton_Click(object sender, EventArgs e)
        {
            deleteRow();
        }

        /// <summary>
        /// Удаление строки в таблице выходов
        /// </summary>
        private void deleteRow()
        {
            try
            {
                // The dialog offers only Yes and No, so any answer other than No means Yes. The
                // current row's NumberObjectOut tells deleteCurrentRowOut which output object to
                // remove. With no current row the access throws and the catch reports it.
                if (MessageBox.Show(getCulture.getMessage(241), getCulture.getMessage(1), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.No)
                {
                    string columnNum = outputMyDataGridView.CurrentRow.Cells["NumberObjectOut"].Value.ToString();
                    deleteCurrentRowOut(columnNum);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }



        private void outputDataGridView_SelectionChanged(object sender, EventArgs e)
        {

        }

        private void operationDataGridView_SelectionChanged(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Установка select ячеек при выборе вкладки
        /// </summary>
        private void makeCellCurrent()
        {
            try
            {
                // For the selected tab, any edit is committed and the value cell of the first row
                // becomes current. Empty grids are skipped by the row-count checks, and any
                // exception here is silently ignored.
                if (editTabControl.SelectedTab == tabPageOperation && operationMyDataGridView.Rows.Count > 0)
                {
                    operationMyDataGridView.EndEdit();
                    operationMyDataGridView.Select();
                    operationMyDataGridView.CurrentCell = operationMyDataGridView.Rows[0].Cells["ValueOperation"];
                }
                else if (editTabControl.SelectedTab == tabPageObjectOutput && outputMyDataGridView.Rows.Count > 0)
                {
                    outputMyDataGridView.EndEdit();
                    outputMyDataGridView.Select();
                    // The output and input branches also mark the first row as selected; the
                    // operation branch only sets the current cell.
                    outputMyDataGridView.Rows[0].Selected = true;

                    outputMyDataGridView.CurrentCell = outputMyDataGridView.Rows[0].Cells["ValueObjectOut"];
                }
                else if (editTabControl.SelectedTab == tabPageObjectInput && inputMyDataGridView.Rows.Count > 0)
                {
                    inputMyDataGridView.EndEdit();
                    inputMyDataGridView.Select();
                    inputMyDataGridView.Rows[0].Selected = true;
                    inputMyDataGridView.CurrentCell = inputMyDataGridView.Rows[0].Cells["ValueObjectIn"];
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// При нажатии на вкладки объектов и операций
        /// показать или скрыть кнопку вызова справочника
        /// </summary>
        private void editTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The current cell is set first. The dictionary button is then prepared by
                // enableDictionary for the output tab or by enableDictionary2 for the operation
                // tab, and the checks below can override that visibility.
                makeCellCurrent();

                if (editTabControl.SelectedTab == tabPageObjectOutput)
                {
                    enableDictionary();
                }
                else if (editTabControl.SelectedTab == tabPageOperation)
                {
                    enableDictionary2();
                }

                // On the input tab the dictionary button is hidden for every call type.
                if (editTabControl.SelectedTab == tabPageObjectInput)
                {
                    buttonDictionary.Visible = false;
                }
                else if (_typeCall == 5 || _typeCall == 3 || (_typeCall == 6 && Convert.ToInt32(_opTypes[0]) == 5 || (_typeCall == 6 && Convert.ToInt32(_opTypes[0]) == 8)))
                {
                    // Because && binds tighter than ||, the condition holds for _typeCall 5 or 3,
                    // or for _typeCall 6 when the first entry of _opTypes converts to 5 or 8.
                    // _opTypes[0] is only read when _typeCall is 6. For those calls the button is
                    // hidden on the output tab and shown on the operation tab.
                    if (editTabControl.SelectedTab == tabPageObjectOutput)
                    {
                        buttonDictionary.Visible = false;
                    }
                    else if (editTabControl.SelectedTab == tabPageOperation)
                    {
                        buttonDictionary.Visible = true;
                    }
                }
                // Except for _typeCall 5, the output grid's first column is hidden on each tab
                // change.
                if (_typeCall != 5)
                {
                    if (outputMyDataGridView != null && outputMyDataGridView.Columns.Count > 0) { outputMyDataGridView.Columns[0].Visible = false; }
                    
                }
                // For _typeCall 9, operation rows whose NameOperation equals message 15 are locked
                // and grayed again on each tab change. A null NameOperation value makes ToString
                // throw, and the catch reports it.
                if (_typeCall == 9)
                {
                    for (int i = 0; i < operationMyDataGridView.Rows.Count; i++)
                    {
                        if (operationMyDataGridView.Rows[i].Cells["NameOperation"].Value.ToString() == getCulture.getMessage(15))
                        {
                            operationMyDataGridView.Rows[i].ReadOnly = true;
                            operationMyDataGridView.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void operationsToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
    }
}
