using System;
using System.Net;
using System.IO;
using System.Data;
using System.Linq;
using System.Media;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Web;
using System.Runtime.InteropServices;
using System.Web.Script.Serialization;

namespace PrivoRio {
    public partial class MainForm : Form {

        #region event import from base
        private void importToolStripMenuItem_Click(object sender, EventArgs e) {
            try {
                Stream myStream = null;
                OpenFileDialog theDialog = new OpenFileDialog {
                    Title = getCulture.getMessage(431),
                    Filter = getCulture.getMessage(439) + " Access (*.accdb)|*.accdb|" + getCulture.getMessage(439) + " Excel (*.xls)|*.xls",
                    FilterIndex = 1,
                    RestoreDirectory = true
                };
                if (theDialog.ShowDialog() != DialogResult.OK) return;

                // The stream is opened only to check that the file can be read; ImportForm
                // receives the file name, not the stream.
                if ((myStream = theDialog.OpenFile()) != null) {
                    myStream.Close();
                    string path = Path.GetExtension(theDialog.FileName);
                    // For .xls files a message is shown first, and the import then continues.
                    if (path == ".xls") {
                        MessageBox.Show(getCulture.getMessage(455), getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    ImportForm importForm = new ImportForm(theDialog.FileName, connection, this);
                    importForm.ShowDialog();
                    Cursor = Cursors.Default;
                    Activate();
                    if (!importForm.canceledForm) {
                        Cursor = Cursors.WaitCursor;
                        rememberWin();
                        // When viewing today, the picker is moved to the current time, which is
                        // expected to refresh the view through its change handler; other dates are
                        // repositioned explicitly.
                        if (dateTimePicker.Value.Date == DateTime.Today) {
                            dateTimePicker.Value = DateTime.Now;
                        } else {
                            positionDataAfterOperation();
                        }

                        outNumberEmptyRow = 1;
                        clearAccumulator();
                        clearSelection();
                        setWin();
                        Cursor = Cursors.Default;
                    } else {
                        progressBar1.Value = 100;
                        Cursor = Cursors.Default;
                    }
                }
                eventOperation = false;

                // CreateObjectsFunction is raised only for the duration of panelButtons.
                CreateObjectsFunction = true;
                switchButtons.panelButtons(connection, this);
                CreateObjectsFunction = false;
            } catch (Exception ex) {
                Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        #endregion

        private void dataGridViewIcons_MouseClick(object sender, MouseEventArgs e) {
            textBoxMe.Text = "";
            textBoxAl.Text = "";
        }
        private void dataGridViewIcons2_MouseClick(object sender, MouseEventArgs e) {
            textBoxMe.Text = "";
            textBoxAl.Text = "";
        }
        private void dataGridViewTree_MouseClick(object sender, MouseEventArgs e) {
            textBoxMe.Text = "";
            textBoxAl.Text = "";
        }
        private void dataGridViewTree2_MouseClick(object sender, MouseEventArgs e) {
            textBoxMe.Text = "";
            textBoxAl.Text = "";
        }
        private void ObjectdataGridView_MouseClick(object sender, MouseEventArgs e) {
            textBoxMe.Text = "";
            textBoxAl.Text = "";
        }
        private void OperationdataGridView_MouseClick(object sender, MouseEventArgs e) {
            textBoxMe.Text = "";
            textBoxAl.Text = "";
        }
        private void ObjectdataGridView_KeyPress(object sender, KeyPressEventArgs e) {
            try {
                textBoxMe.Focus();
                textBoxMe.Text = e.KeyChar.ToString();
                // The typed character is moved into textBoxMe. Ctrl+End then places the caret
                // after it, so further typing continues in the text box.
                SendKeys.Send("^{END}");
            } catch (Exception ex) {
                Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        private void refuseOperationWWW(int idOperation) {
            if (connection.State == ConnectionState.Closed) return;
            bool transAct = false;
            OleDbTransaction transaction = null;
            try {
                transaction = connection.BeginTransaction();
            } catch (Exception) {
                // If a transaction cannot be started, for example because one is already open on
                // this connection, both statements run without a transaction and their effects are
                // not rolled back together.
                transAct = true;
            }
            try {
                // Links from Objects are cleared first so that no object still refers to the
                // operation once its row is deleted.
                string s1 = "UPDATE Objects SET Minus = NULL WHERE Minus = " + idOperation;
                OleDbCommand cw1 = new OleDbCommand(s1, connection);
                if (!transAct) {
                    cw1.Transaction = transaction;
                }
                cw1.ExecuteNonQuery();

                string s2 = "Delete * FROM Operations WHERE ID = " + idOperation;
                OleDbCommand cw2 = new OleDbCommand(s2, connection);
                if (!transAct) {
                    cw2.Transaction = transaction;
                }
                cw2.ExecuteNonQuery();
                if (!transAct) {
                    transaction.Commit();
                }
            } catch (Exception) {
                try {
                    if (!transAct) {
                        transaction.Rollback();
                    }
                } catch (Exception) { }
                Cursor = Cursors.Default;
                throw;
            }
        }

        private void autoreplaceToolStripMenuItem_Click_1(object sender, EventArgs e) {
            setAutoReplace();
        }
        private void getImageWWW(OleDbTransaction transaction, List<string> NamesList) {
            try {
                if (Properties.Settings.Default.NoneImage) {
                    return;
                }

                List<List<string>> arrayOfImagesList = new List<List<string>>();
                // Names are taken in consecutive groups of four; with a count not divisible by
                // four the trailing one to three names are dropped and neither downloaded nor
                // reported. An empty list yields no groups.
                for (int i = 0; i < NamesList.Count / 4; i++) {
                    List<string> imagesFourList = new List<string>();
                    imagesFourList.Add(NamesList[4 * i + 0]);
                    imagesFourList.Add(NamesList[4 * i + 1]);
                    imagesFourList.Add(NamesList[4 * i + 2]);
                    imagesFourList.Add(NamesList[4 * i + 3]);

                    arrayOfImagesList.Add(imagesFourList);
                    imagesFourList = new List<string>();
                }
                foreach (var param in arrayOfImagesList) {
                    writeGetImage(param);
                }

                JavaScriptSerializer serializer1 = new JavaScriptSerializer();
                // The groups are flattened back into one JSON array, so the server receives every
                // name that was processed, in the original order.
                string dateJson = serializer1.Serialize(arrayOfImagesList.SelectMany(x => x));
                NameValueCollection http = new NameValueCollection();
                using (var webClient = new WebClient()) {

                    // The upload runs even when no image was fetched successfully, because
                    // download failures inside writeOneImage are swallowed and never reach this
                    // point.
                    http["id"] = codeServer;
                    http["param1"] = dateJson;
                    http["type_operation"] = "del_img";
                    try {
                        // Any failure of the upload is ignored, so a server that is unreachable
                        // leaves no trace here.
                        Byte[] requestData1 = webClient.UploadValues(myServer + "operation", http);
                    } catch (Exception) { }
                }

            } catch (Exception) {
                Cursor = Cursors.Default;
            }
        }
        private string cutNameImage(string text) {
            string returnText = "";
            try {
                // The short name keeps everything up to and including the first character after
                // the first underscore, then appends ".png". For example, "ab_7xyz.jpg" becomes
                // "ab_7.png". With no underscore, IndexOf returns -1 and the result is just the
                // first character plus ".png".
                int loc = text.IndexOf('_');
                // A text shorter than loc + 2 makes Substring throw; the catch then leaves
                // returnText empty, and the caller still goes on to build a path from it.
                returnText = text.Substring(0, loc + 2) + ".png";
            } catch (Exception) {
                Cursor = Cursors.Default;
            }
            return returnText;
        }
        private void writeGetImage(List<string> nameImage) {
            try {
                for (int i = 0; i < nameImage.Count; i++) {
                    string shortName = cutNameImage(nameImage[i]);
                    
                    // The short name already ends in ".png", so the probed path ends in
                    // ".png.png", while writeOneImage saves to road + shortName without the second
                    // extension.
                    FileInfo file = new FileInfo("TempIcon/" + shortName + ".png");
                    FileInfo file2 = new FileInfo("TempIcon/" + shortName + ".png");
                    FileInfo file3 = new FileInfo("TempIcon/" + shortName + ".png");
                    FileInfo file4 = new FileInfo("TempIcon/" + shortName + ".png");
                    if (file.Exists && file2.Exists && file3.Exists && file4.Exists) {
                        if (Properties.Settings.Default.Overwrite) {
                            // When the probe finds the file and overwriting is enabled, the image
                            // goes to UsersIcon rather than TempIcon.
                            writeOneImage(nameImage[i], "UsersIcon/", shortName);
                        }
                    } else {
                        writeOneImage(nameImage[i], "TempIcon/", shortName);
                    }
                }
            } catch (Exception) {
                Cursor = Cursors.Default;
            }
        }
        private void writeOneImage(string nameFile, string road, string shortName) {
            try {
                using (WebClient Client = new WebClient())
                    Client.DownloadFile(myServer + "uploads/" + nameFile, road + shortName);
            } catch (Exception) {
                Cursor = Cursors.Default;
            }
        }
        protected override void OnResizeBegin(EventArgs e) {
            try {
                // Layout is suspended for the whole drag and resumed in OnResizeEnd, so the form
                // reflows once instead of on every resize step.
                SuspendLayout();
                base.OnResizeBegin(e);
            } catch (Exception ex) {
                Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        protected override void OnResizeEnd(EventArgs e) {
            try {
                ResumeLayout();
                base.OnResizeEnd(e);
            } catch (Exception ex) {
                Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #region multiple edit
        private void multiEditOperation() {
            try {
                // typeCall 12 is passed to OperationForm as the multi-edit mode together with the
                // IDs of the selected rows.
                typeCall = 12;
                writeIntoTemp.writeOperationRows(connection, this, OperationdataGridView);
                List<int> selectedRows = new List<int>();
                // The ID cell of every selected row must hold a value convertible to int;
                // otherwise Convert throws and the whole edit is aborted with a message.
                for (int i = 0; i < OperationdataGridView.SelectedRows.Count; i++) {
                    selectedRows.Add(Convert.ToInt32(OperationdataGridView.SelectedRows[i].Cells["ID"].Value));
                }
                OperationForm operationForm = new OperationForm(connection, connectionTempTable, userName,
                    typeCall, selectedRows, null, null, dateTimePicker.Value,
                    autoJoint1, autoJoint2, this, accumulator, false, StatusPlanOrFact, 0);
                operationForm.ShowDialog();
                if (operationForm.wasNotCancelled) {
                    progressBar1.Value = 0;
                    Cursor = Cursors.WaitCursor;
                    rememberWin();
                    if (dateTimePicker.Value.Date == DateTime.Today) {
                        dateTimePicker.Value = DateTime.Now;
                    } else {
                        positionDataAfterOperation();
                    }
                    progressBar1.Value = 90;
                    clearSelection();
                    setWin();
                    progressBar1.Value = 100;
                    Cursor = Cursors.Default;
                }
            } catch (Exception ex) {
                Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #endregion

        #region receiver
        private void receiveToolStripMenuItem_Click(object sender, EventArgs e) {
            sendWWWWin();
        }
        private void toolStripMenuItemReceiver_Click(object sender, EventArgs e) {
            receiveToolStripMenuItem.PerformClick();
        }
        private void toolStripMenuItemReceiver2_Click(object sender, EventArgs e) {
            receiveToolStripMenuItem.PerformClick();
        }
        #endregion

        #region refuse
        private void refuse2ToolStripMenuItem_Click(object sender, EventArgs e) {
            try {
                if (connection == null) return;
                Cursor = Cursors.WaitCursor;

                OleDbConnection connectionDelivery = new OleDbConnection();
                // The delivery database is opened only for the duration of getOrderWWW and closed
                // before the dialog is shown. If getOrderWWW throws, Close is skipped.
                connectionDelivery.ConnectionString = String.Format(@"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" +
                    @"|DataDirectory|\DataBase\Delivery.accdb;Persist Security Info=True;Jet OLEDB:Database Password=<db-password>");
                connectionDelivery.Open();

                getOrderWWW(connectionDelivery);
                connectionDelivery.Close();

                Cursor = Cursors.Default;

                FormRefuseWWW formRefuseWWW = new FormRefuseWWW();
                formRefuseWWW.ShowDialog();

                Cursor = Cursors.Default;
            } catch (Exception ex) {
                Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
         }
        private void toolStripMenuItem1_Click_2(object sender, EventArgs e) {
            refuse2ToolStripMenuItem.PerformClick();
        }
        private void toolStripMenuItem2_Click(object sender, EventArgs e) {
            refuse2ToolStripMenuItem.PerformClick();
        }
        public void getUsersList() {
            try {
                OleDbConnection connectionLogin = new OleDbConnection();
                connectionLogin.ConnectionString = String.Format(@"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" +
                    @"|DataDirectory|\DataBase\LoginBase.accdb;Persist Security Info=True;Jet OLEDB:Database Password=<db-password>");
                connectionLogin.Open();

                // usersWWW keeps its previous value if opening or reading the login database
                // fails.
                usersWWW = getFromBase.getListString(connectionLogin, "Login", null, "Login", null);

                connectionLogin.Close();
            } catch (Exception ex) {
                Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        private void doRefuse(OleDbConnection connectionDelivery, OleDbTransaction transaction, List<int> idServerRefuse, int codeRefuse) {
            try {
                // refuseOperationWWW and the TypeOperation update work on the main connection,
                // while the status update uses connectionDelivery with the caller's transaction.
                // The two databases are therefore not committed together.
                if (connection.State == ConnectionState.Closed) return;
                for (int i = 0; i < idServerRefuse.Count; i++) {
                    try {
                    int numberOperation = getFromBase.getInt(connectionDelivery, "SendWWW",
                        " WHERE IDServer = " + idServerRefuse[i], "ID_Operation", transaction);
                    // With NoneRefuse off, the operation is deleted; with it on, the operation is
                    // kept and its TypeOperation is set to 8.
                    if (!Properties.Settings.Default.NoneRefuse) {
                        refuseOperationWWW(numberOperation);
                    } else if (Properties.Settings.Default.NoneRefuse) {
                        string s = "UPDATE Operations SET TypeOperation = 8 WHERE ID = " + numberOperation;
                        OleDbCommand cw = new OleDbCommand(s, connection);
                        cw.ExecuteNonQuery();
                    }

                    // Status 3 together with the refuse code is written only when the operation
                    // step above succeeded; a failed one leaves its status as it was.
                    string sentDelivery = "UPDATE SendWWW SET Status = 3, Code = " + codeRefuse + 
                        " WHERE IDServer = " + idServerRefuse[i];
                    OleDbCommand cwSent = new OleDbCommand(sentDelivery, connectionDelivery);
                    cwSent.Transaction = transaction;
                    cwSent.ExecuteNonQuery();
                    } catch (Exception) {
                        // One id that fails leaves the others to be marked.
                        Cursor = Cursors.Default;
                    }
                }
            } catch (Exception) {
                Cursor = Cursors.Default;
            }

        }
        #endregion

        #region events menu strip
        private void toolStripButtonNewCarantin_Click(object sender, EventArgs e) {
            QuarantineToolStripMenuItem.PerformClick();
        }
        #endregion

        private void timerWWW2_Tick(object sender, EventArgs e) {
            try {
                // The message form opens only when both runningWin flags are set and runningWin3
                // is not. Clearing both flags afterwards keeps later ticks from opening it again
                // until they are set anew.
                if (this.runningWin && this.runningWin2 && !this.runningWin3) {
                    FormMessageWWW MessageForm = new FormMessageWWW(this);
                    MessageForm.Show();
                    this.formDublicat = MessageForm;
                    this.runningWin = false;
                    this.runningWin2 = false;
                }
            } catch (Exception ex) {
                Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
