/*
 * Replaces the picture of the selected icon in a list view and builds the property table shown for
 * the selected icons. getPicture checks the selected item's text and asks for an image file, and
 * getPictureAfter fits that image into a 256×256 square. getPictureAfter then lays one of several
 * bottom strips from the Picture folder over it and saves the PNG variants into TempIcon or
 * UsersIcon. It also updates the image list and list view, and rebuilds the view for the active
 * tab. copyPicture later moves the UsersIcon files into TempIcon and empties CopyIcon.
 * makeDataGridViewIcons and makeDataGridViewIcons3 fill dataGridViewIcons from dataGridViewTree or
 * ObjectdataGridView, then call colorRowsIcons to match rows to columns and style them.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;

namespace PrivoRio
{
    /// <summary>
    /// Главная форма программы
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Checks the text of the first selected item in myListView, asks the user for an image
        /// file and passes its path to getPictureAfter. The three lists are passed through
        /// unchanged so that one routine serves both tabs. The wait cursor set here is reset only
        /// in the catch block, so replaceIcons resets it after the call returns. If nothing is
        /// selected, SelectedItems[0] throws, and the error text is shown in a message box.
        /// </summary>
        private void getPicture(ListView myListView, ImageList myImageList, List<String> myItems)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The item text becomes the base of the saved file names, such as
                // "TempIcon/<name>_0.png", which is why the checks below apply to it.
                String iconName = myListView.SelectedItems[0].Text;
                Stream myStream;
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Title = getCulture.getMessage(401);
                String st = getCulture.getMessage(402);
                // Each filter entry is a "description|pattern" pair, with the text st inserted
                // into every description; the last entry "*.*" lets any file be chosen, and
                // getPictureAfter rejects unsupported extensions. FilterIndex is 1-based, so 1
                // preselects the png entry.
                openFileDialog.Filter = "png " + st + " (*.png)|*.png|bmp " + st + " (*.bmp)|*.bmp|jpg " + st + " (*.jpg)|*.jpg|" +
                "tif " + st + " (*.tif)|*.tif|" + getCulture.getMessage(401) + " (*.*)|*.*";
                openFileDialog.FilterIndex = 1;
                openFileDialog.RestoreDirectory = true;
                // An item whose text equals getCulture.getMessage(408) first gets a Yes/No
                // question, and only an answer other than No continues. The name checks below are
                // skipped for it because getPictureAfter saves it under the fixed name
                // "пусто.png".
                if (iconName == getCulture.getMessage(408))
                {
                    if (System.Windows.Forms.MessageBox.Show(getCulture.getMessage(94), getCulture.getMessage(1), MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) != DialogResult.No)
                    {
                        if (openFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            // The opened stream is used only to confirm that the chosen file can
                            // be opened; getPictureAfter loads the image again from FileName.
                            if ((myStream = openFileDialog.OpenFile()) != null)
                            {
                                getPictureAfter(myListView, myImageList, myItems, openFileDialog.FileName);
                            }
                            myStream.Close();
                        }
                    }
                }
                else
                if (iconName.IndexOfAny(Path.GetInvalidFileNameChars()) != -1)
                {
                    // Rejected names contain a character from Path.GetInvalidFileNameChars(),
                    // which could not appear in the file names built from the item text.
                    MessageBox.Show(getCulture.getMessage(95), getCulture.getMessage(1),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                if (iconName.Length > 100)
                {
                    // Names longer than 100 characters are refused, which keeps the built
                    // "TempIcon/<name>_N.png" paths bounded.
                    MessageBox.Show(getCulture.getMessage(96), getCulture.getMessage(1),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Same open-and-hand-over step as in the branch for the
                    // getCulture.getMessage(408) item, reached for every name that passed both
                    // checks.
                    if ((myStream = openFileDialog.OpenFile()) != null)
                    {
                        getPictureAfter(myListView, myImageList, myItems, openFileDialog.FileName);
                    }
                    myStream.Close();
                }
            }
            catch (Exception xx)
            {
                // Errors from the dialog, from opening the file or from getPictureAfter's callers
                // end here; the cursor is restored and the exception text is shown.
                this.Cursor = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(xx.Message, getCulture.getMessage(1),
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Turns the chosen file into four composite icons, or one for the
        /// getCulture.getMessage(408) item, and decides where to store them. If none of the target
        /// files exist yet in TempIcon, they are written there, one composite is added to
        /// myImageList and the list view is refreshed. Otherwise the files go to UsersIcon and only
        /// an information message is shown. Which composite is used depends on regimViewFile with
        /// level/levelTree, and on the TypeObject value of the current ObjectdataGridView row.
        /// </summary>
        private void getPictureAfter(ListView myListView, ImageList myImageList, List<String> myItems, String file)
        {
            try
            {
                regimView();
                ListView.SelectedIndexCollection x2 = myListView.SelectedIndices;
                // x1 is the selected item's text and the base of the file names. x4 is the chosen
                // file's extension, dot included, for example ".JPG" for "a.JPG".
                var x1 = myListView.SelectedItems[0].Text;
                var x3 = Path.GetFileName(file);
                var x4 = Path.GetExtension(file);
                // зачитывается картинка и нормализуется.
                if (new[] { ".bmp", ".tif", ".jpg", ".jpeg", ".png" }.Contains(x4.ToLowerInvariant()))
                {
                    Bitmap image = null;
                    Bitmap image1 = null;
                    Bitmap image2 = null;

                    Bitmap image3 = null;
                    Bitmap image4 = null;

                    // image1 to image4 refer to the same resized Bitmap object as image. overImage
                    // draws into a new bitmap and leaves its source unchanged, so reusing one
                    // source for all five composites is harmless.
                    image = ResizeBMP(file, 256, 256);
                    image1 = image;
                    image2 = image;

                    image3 = image;
                    image4 = image;

                    // TypeObject is read from the current row of ObjectdataGridView. The value
                    // stays 0 when there is no current row or the cell is null. A value that
                    // Convert.ToInt32 cannot parse throws and is reported by the catch block.
                    Int32 indexObject = 0; // допустимые значения индекса равны 0, 1, 2.
                    if ((ObjectdataGridView.CurrentRow != null) && (ObjectdataGridView.CurrentRow.Cells["TypeObject"].Value != null))
                    {
                        indexObject = Convert.ToInt32(ObjectdataGridView.CurrentRow.Cells["TypeObject"].Value);
                    }

                    // The strip images are loaded by relative paths under "Picture/", which
                    // resolve against the process's current directory; a missing file throws and
                    // is reported by the catch block.
                    Bitmap BottomImageS = new Bitmap("Picture/Object_S2.png");
                    Bitmap BottomImageN = new Bitmap("Picture/Object_n2.png");
                    Bitmap BottomImageE = new Bitmap("Picture/Object_e2.png");

                    Bitmap BottomImageF = new Bitmap("Picture/FileEtalon.png");

                    // делается композит картинок
                    Bitmap image_S = overImage(image, BottomImageS, 71);
                    // Each strip is drawn along the bottom edge of the 256×256 image. The three
                    // type strips start at y = 256 − 71 = 185, and FileEtalon starts at y = 256 −
                    // 78 = 178. image_FW and image_FB are built the same way and so are identical
                    // pictures.
                    Bitmap image_N = overImage(image1, BottomImageN, 71);
                    Bitmap image_E = overImage(image2, BottomImageE, 71);

                    Bitmap image_FW = overImage(image3, BottomImageF, 78);
                    Bitmap image_FB = overImage(image4, BottomImageF, 78);

                    FileInfo fileInf = null;
                    FileInfo fileInfN = null;
                    FileInfo fileInfE = null;

                    FileInfo fileInfF = null;

                    // For an ordinary name such as "Pump", the target files are Pump_0, Pump_1 and
                    // Pump_2 for TypeObject 0, 1 and 2, plus Pump_9 for the FileEtalon variant.
                    // The getCulture.getMessage(408) item checks only "пусто.png".
                    if (x1 != getCulture.getMessage(408))
                    {
                        fileInf = new FileInfo("TempIcon/" + x1 + "_0.png");
                        fileInfN = new FileInfo("TempIcon/" + x1 + "_1.png");
                        fileInfE = new FileInfo("TempIcon/" + x1 + "_2.png");
                        fileInfF = new FileInfo("TempIcon/" + x1 + "_9.png");
                    }
                    else
                    {
                        fileInfF = new FileInfo("TempIcon/пусто.png");
                    }

                    // The TempIcon branch runs for the getCulture.getMessage(408) item when
                    // "TempIcon/пусто.png" is absent. For other names it runs only when none of
                    // the four files exist. If even one exists, for example Pump_0.png, control
                    // goes to the UsersIcon branch, and the list view and image list are left
                    // unchanged.
                    if ((x1 == getCulture.getMessage(408) && !fileInfF.Exists) || (fileInf != null && fileInfN != null &&
                    fileInfE != null && fileInfF != null &&
                    !fileInf.Exists && !fileInfN.Exists && !fileInfE.Exists && !fileInfF.Exists))
                    {
                        if (x1 == getCulture.getMessage(408))
                        {
                            image_FB.Save("TempIcon/пусто.png", System.Drawing.Imaging.ImageFormat.Png);
                        }
                        else
                        {
                            image_S.Save("TempIcon/" + x1 + "_0.png", System.Drawing.Imaging.ImageFormat.Png);
                            image_N.Save("TempIcon/" + x1 + "_1.png", System.Drawing.Imaging.ImageFormat.Png);
                            image_E.Save("TempIcon/" + x1 + "_2.png", System.Drawing.Imaging.ImageFormat.Png);
                            image_FW.Save("TempIcon/" + x1 + "_9.png", System.Drawing.Imaging.ImageFormat.Png);
                        }

                        // Exactly one composite is appended, chosen in the same order as the image
                        // key below. The getCulture.getMessage(408) item comes first. Next comes
                        // file mode above the last level, for example levelTree 3 and level 1,
                        // since 1 < 2 picks _9. After that the choice goes by indexObject. An
                        // indexObject outside 0 to 2 adds no image.
                        if (x1 == getCulture.getMessage(408))
                        {
                            myImageList.Images.Add(image_FB);
                        }
                        else
                            if (regimViewFile && (level < (levelTree - 1)))
                        {
                            myImageList.Images.Add(image_FW);
                        }
                        else
                            if (indexObject == 0)
                        {
                            myImageList.Images.Add(image_S);
                        }
                        else
                            if (indexObject == 1)
                        {
                            myImageList.Images.Add(image_N);
                        }
                        else
                            if (indexObject == 2)
                        {
                            myImageList.Images.Add(image_E);
                        }

                        // Each selected item is removed and added again with its text from myItems
                        // at the same index, which relies on myItems being kept parallel to the
                        // list view items. The item keeps its text but gets an image key built
                        // from x1, the suffix and the chosen file's extension, for example
                        // "Pump_0.jpg" for a jpg. curInd keeps the position the item had before
                        // removal.
                        Int32 curInd = 0;
                        for (Int32 i = 0; i < myListView.Items.Count; i++)
                        {
                            // SelectedIndices.IndexOf returns -1 for an unselected index, so this
                            // test is true only for the selected item.
                            if (myListView.SelectedIndices.IndexOf(myListView.Items[i].Index) != -1)
                            {
                                String dd = myItems[i];
                                curInd = myListView.Items[i].Index;
                                myListView.Items.RemoveAt(i);
                                if (x1 == getCulture.getMessage(408))
                                    myListView.Items.Add(dd, "пусто" + x4);
                                else
                                if (regimViewFile && (level  < (levelTree - 1)))
                                {
                                    myListView.Items.Add(dd, x1 + "_9" + x4);
                                }
                                else if (indexObject == 0)
                                {
                                    myListView.Items.Add(dd, x1 + "_0" + x4);
                                }
                                else if (indexObject == 1)
                                {
                                    myListView.Items.Add(dd, x1 + "_1" + x4);
                                }
                                else if (indexObject == 2)
                                {
                                    myListView.Items.Add(dd, x1 + "_2" + x4);
                                }
                            }
                        }

                        // The view is rebuilt by the same level test used above for the picture
                        // choice: file mode above the last level gets makeListView, any other
                        // state on tabObject gets makeListViewObject, and tabOperation gets
                        // makeListView2.
                        if (MainFormtabControl.SelectedTab == tabObject)
                        {
                            if (regimViewFile && (level < (levelTree - 1)))
                            {
                                makeListView();
                            }
                            else
                            if ((regimViewFile && (level >= (levelTree - 1))) || !regimViewFile)
                            {
                                makeListViewObject();
                            }
                        }
                        else
                            if (MainFormtabControl.SelectedTab == tabOperation)
                        {
                            makeListView2();
                        }

                        // After the rebuild, the item at the old position curInd in listViewIcons
                        // is focused and selected again. If the rebuilt list has curInd or fewer
                        // items, the indexer throws and the error is reported.
                        listViewIcons.SelectedItems.Clear();
                        for (Int32 i = 0; i < myListView.Items.Count; i++)
                        {
                            listViewIcons.FocusedItem = listViewIcons.Items[curInd];
                            listViewIcons.Items[curInd].Selected = true;
                        }
                    }
                    else
                    {
                        // When target files already exist in TempIcon, the new composites are
                        // written under the same names in UsersIcon, overwriting any earlier ones
                        // there, and the user is informed; copyPicture later moves them into
                        // TempIcon.
                        if (x1 == getCulture.getMessage(408))
                        {
                            image_FB.Save("UsersIcon/пусто.png", System.Drawing.Imaging.ImageFormat.Png);
                        }
                        else
                        {
                            image_S.Save("UsersIcon/" + x1 + "_0.png", System.Drawing.Imaging.ImageFormat.Png);
                            image_N.Save("UsersIcon/" + x1 + "_1.png", System.Drawing.Imaging.ImageFormat.Png);
                            image_E.Save("UsersIcon/" + x1 + "_2.png", System.Drawing.Imaging.ImageFormat.Png);
                            image_FW.Save("UsersIcon/" + x1 + "_9.png", System.Drawing.Imaging.ImageFormat.Png);
                        }
                        MessageBox.Show(getCulture.getMessage(98), getCulture.getMessage(1),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    // Reached for any extension not in the accepted list; nothing is saved.
                    MessageBox.Show(getCulture.getMessage(99), getCulture.getMessage(1),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception xx)
            {
                this.Cursor = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(xx.Message, getCulture.getMessage(1),
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies every file in UsersIcon into TempIcon, overwriting files with the same name, and
        /// then deletes the copied files from UsersIcon. After that it deletes CopyIcon with all
        /// its contents and creates it again empty. The copy pass runs to the end before any
        /// deletion, so a failed copy leaves the UsersIcon files in place. If CopyIcon does not
        /// exist, Directory.Delete throws and the message is shown, but the files have already been
        /// moved.
        /// </summary>
        private void copyPicture()
        {
            try
            {
                DirectoryInfo sourceDir = new DirectoryInfo("UsersIcon/");
                DirectoryInfo targetDir = new DirectoryInfo("TempIcon/");
                foreach (FileInfo fileInfo in sourceDir.GetFiles())
                {
                    // DirectoryInfo.ToString returns the path as it was given, "TempIcon/", so the
                    // target becomes for example "TempIcon/Pump_0.png".
                    fileInfo.CopyTo(targetDir + fileInfo.Name, true);
                }
                foreach (FileInfo fileInfo in sourceDir.GetFiles())
                {
                    fileInfo.Delete();
                }
                string path = "CopyIcon/";
                Directory.Delete(path, true);
                Directory.CreateDirectory(path);
            }
            catch (Exception xx)
            {
                this.Cursor = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(xx.Message, getCulture.getMessage(1),
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns a new bitmap the size of bg, with bg drawn at the origin and front drawn
        /// left-aligned with its top edge indent pixels above the bottom. Any part of front beyond
        /// the bitmap's edges is clipped. For example, with bg 256 high and indent 71, front starts
        /// at y = 185, and only its top 71 rows are visible. On a drawing error the message is
        /// shown and the blank or partly drawn bitmap is still returned.
        /// </summary>
        public Bitmap overImage(Bitmap bg, Bitmap front, Int32 indent)
        {
            Bitmap image = new Bitmap(bg.Width, bg.Height);
            try
            {
                using (Graphics gr = Graphics.FromImage(image))
                {
                    gr.DrawImage(bg, 0, 0);
                    gr.DrawImage(front, 0, bg.Height - indent);
                }
            }
            catch (Exception xx)
            {
                this.Cursor = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(xx.Message, getCulture.getMessage(1),
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return image;
        }

        /// <summary>
        /// Scales the image file at source into a new sizex×sizey bitmap, keeping its aspect ratio
        /// and centring it. The longer side fills the target, and the unused area stays transparent
        /// in the default 32-bit ARGB format. On a load or drawing error the message is shown and
        /// the empty bitmap is returned. getPictureAfter passes 256×256.
        /// </summary>
        public Bitmap ResizeBMP(String source, Int32 sizex, Int32 sizey)
        {
            Bitmap image = new Bitmap(sizex, sizey);
            try
            {
                Bitmap bmpBuffer = new Bitmap(source);
                Int32 x = bmpBuffer.Size.Width;
                Int32 y = bmpBuffer.Size.Height;
                Graphics gr = Graphics.FromImage(image);

                Rectangle r;
                // Wide source, for example 800×400: h = 256/800·400 = 128, drawn at (0, 64, 256,
                // 128). Tall or square source, for example 300×600: w = 256/600·300 = 128, drawn
                // at (64, 0, 128, 256); a square source fills the whole target.
                if (x > y)
                {
                    Int32 h = (Int32)(((Double)sizey / (Double)x) * y);
                    r = new Rectangle(0, (sizey - h) / 2, sizex, h);
                }
                else
                {
                    Int32 w = (Int32)(((Double)sizex / (Double)y) * x);
                    r = new Rectangle((sizex - w) / 2, 0, w, sizey);
                }
                gr.DrawImage(bmpBuffer, r, new Rectangle(0, 0, x, y), System.Drawing.GraphicsUnit.Pixel);
                gr.Dispose();
            }
            catch (Exception xx)
            {
                this.Cursor = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(xx.Message, getCulture.getMessage(1),
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return image;
        }

        /// <summary>
        /// Menu handler; all the work is in replaceIcons.
        /// </summary>
        private void заменитьКартинкуToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            replaceIcons();
        }

        /// <summary>
        /// Меняет текущую иконку
        /// </summary>
        private void replaceIcons()
        {
            try
            {
                // On tabObject, file mode above the last level uses imageListUser/nameItems and
                // every other case uses imageListUser3/nameItems3; tabOperation uses
                // listViewIcons2. The changed flag is set before the dialog opens, so it stays set
                // even if the user cancels.
                if (MainFormtabControl.SelectedTab == tabObject)
                {
                    dataTreeChanged = true;

                    if (regimViewFile && (level < (levelTree - 1)))
                    {
                        getPicture(listViewIcons, imageListUser, nameItems);
                    }
                    else
                    {
                        getPicture(listViewIcons, imageListUser3, nameItems3);
                    }
                }
                else if (MainFormtabControl.SelectedTab == tabOperation)
                {
                    dataTree2Changed = true;
                    getPicture(listViewIcons2, imageListUser2, nameItems2);
                }
                // Restores the cursor that getPicture set to WaitCursor on every path that does
                // not throw.
                this.Cursor = Cursors.Default;
            }
            catch (Exception xx)
            {
                this.Cursor = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(xx.Message, getCulture.getMessage(1),
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fills dataGridViewIcons from dataGridViewTree according to how many icons are selected
        /// in listViewIcons. With none selected, it adds one empty row per visible column. With one
        /// selected, it copies that item's row values. With several, it updates the existing rows
        /// with sums. Then colorRowsIcons matches and styles the rows, and the saved position and
        /// the red cell colouring are applied.
        /// </summary>
        private void makeDataGridViewIcons()
        {
            try
            {
                selectionIconsToTable();

                if (listViewIcons.SelectedItems.Count != 0)
                {
                    if (listViewIcons.SelectedItems.Count == 1)
                    {
                        dataGridViewIcons.Rows.Clear();
                        String nameRow = listViewIcons.SelectedItems[0].Text;
                        for (Int32 n = 0; n < dataGridViewTree.Rows.Count; n++)
                        {
                            if (dataGridViewTree.Rows[n].Cells["ColumnTree"].Value.ToString() == nameRow)
                            {
                                for (Int32 i = 0; i < dataGridViewTree.Columns.Count; i++)
                                {
                                    if (i != 1 && dataGridViewTree.Columns[i].Visible)
                                    {
                                        if (dataGridViewTree.Rows[n].Cells[i].Value.ToString() != "")
                                        {
                                            if (i == 0)
                                            {
                                                dataGridViewIcons.Rows.Add(dataGridViewTree.Columns[i].HeaderText,
                                                dataGridViewTree.Rows[n].Cells[i].Value.ToString(),
                                                null,
                                                "Текст");
                                            }
                                            else
                                            {
                                                dataGridViewIcons.Rows.Add(dataGridViewTree.Columns[i].HeaderText,
                                                Convert.ToDouble(dataGridViewTree.Rows[n].Cells[i].Value),
                                                null,
                                                "Число");
                                            }
                                        }
                                        else
                                        {
                                            dataGridViewIcons.Rows.Add(dataGridViewTree.Columns[i].HeaderText, 0);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (listViewIcons.SelectedItems.Count > 1)
                    {
                        // The names of all selected items are collected so that tree rows can be
                        // matched by their ColumnTree text.
                        List<String> nameRow = new List<String>();
                        ListView.SelectedListViewItemCollection cc = listViewIcons.SelectedItems;

                        for (Int32 k = 0; k < cc.Count; k++)
                        {
                            nameRow.Add(cc[k].Text);
                        }

                        // This step does not clear the table: it expects the rows left by an
                        // earlier build, and with no rows at all Rows[0] throws. Row 0 gets a mask
                        // in place of a single value.
                        dataGridViewIcons.Rows[0].Cells[1].Value = "*************";
                        for (Int32 n = 0; n < dataGridViewIcons.Rows.Count; n++)
                        {
                            if (n > 0)
                            {
                                List<Double> jj = new List<double>();
                                String k = dataGridViewIcons.Rows[n].Cells[0].Value.ToString();

                                // For each row after the first, the visible tree column whose
                                // header equals the row's name cell is found. Its values are then
                                // summed over the selected rows: for selected items A and B
                                // holding 2 and 3.5, the result is 5.5. If no header matches,
                                // findIndex stays -1 and the sum is 0.
                                Int32 findIndex = -1;
                                for (Int32 i = 0; i < dataGridViewTree.Columns.Count; i++)
                                {
                                    if (dataGridViewTree.Columns[i].Visible && dataGridViewTree.Columns[i].HeaderText == k)
                                    {
                                        findIndex = dataGridViewTree.Columns[i].Index;
                                        break;
                                    }
                                }

                                for (Int32 h = 0; h < dataGridViewTree.Rows.Count; h++)
                                {
                                    if (findIndex != -1 && nameRow.Contains(dataGridViewTree.Rows[h].Cells["ColumnTree"].Value.ToString()) &&
                                       dataGridViewTree.Rows[h].Cells[findIndex].Value != null)
                                    {
                                        jj.Add(Convert.ToDouble(dataGridViewTree.Rows[h].Cells[findIndex].Value.ToString()));
                                    }
                                }
                                Double g = jj.Sum();
                                dataGridViewIcons.Rows[n].Cells[1].Value = g;
                            }
                            // Row 0 is always marked "Текст" and every other row "Число", matching
                            // the single-selection build.
                            if (n == 0)
                                dataGridViewIcons.Rows[n].Cells[3].Value = "Текст";
                            else
                                dataGridViewIcons.Rows[n].Cells[3].Value = "Число";
                        }
                    }
                }
                else
                {
                    // With no selection, each visible column except index 1 becomes a row holding
                    // only its header text.
                    dataGridViewIcons.Rows.Clear();
                    for (Int32 i = 0; i < dataGridViewTree.Columns.Count; i++)
                    {
                        if (i != 1 && dataGridViewTree.Columns[i].Visible)
                        {
                            dataGridViewIcons.Rows.Add(dataGridViewTree.Columns[i].HeaderText);
                        }
                    }
                }
                colorRowsIcons("IndexDisplay", "ColumnName", dataGridViewTree, dataGridViewIcons, "TrueName");

                selectionSavePosition(indexCur);

                redColorForCells();
            }
            catch (Exception xx)
            {
                this.Cursor = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(xx.Message, getCulture.getMessage(1),
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Делается подцвет строк в DataGridView свойств выбранных иконок
        /// </summary>
        /// <param name="columnIndexDisplay">название колонки с индексом позиции колонки</param>
        /// <param name="columnName">название колонки с названием колонки</param>
        /// <param name="myDataGridView">первоисточник свойств</param>
        /// <param name="myDataGridViewIcon">таблица свойств со столбцами TrueName, ColumnName и IndexDisplay</param>
        /// <param name="trueName">название колонки с исходным именем колонки</param>
        private void colorRowsIcons(String columnIndexDisplay, String columnName,
        DataGridView myDataGridView, DataGridView myDataGridViewIcon, String trueName)
        {
            // Copies each visible source column's DisplayIndex and Name into the icon row whose
            // name cell holds that column's header. It then sets backgrounds and fonts by the view
            // mode, the fact menu item, jointPlanFactParameter and the row's true name. Any
            // exception is caught and ignored, so the styling can stop partway through without a
            // message.
            try
            {
                List<Int32> indexVisible = new List<Int32>();
                List<String> trueNameVisible = new List<String>();
                List<String> headerVisible = new List<String>();
                // The three lists are filled in parallel in column order, so one position in
                // headerVisible gives the matching display index and name.
                for (Int32 i = 0; i < myDataGridView.Columns.Count; i++)
                {
                    if (myDataGridView.Columns[i].Visible)
                    {
                        indexVisible.Add(myDataGridView.Columns[i].DisplayIndex);
                        trueNameVisible.Add(myDataGridView.Columns[i].Name);
                        headerVisible.Add(myDataGridView.Columns[i].HeaderText);
                    }
                }

                if ((myDataGridViewIcon.Columns[columnIndexDisplay] != null) && (myDataGridViewIcon.Rows.Count > 0))
                {
                    for (Int32 i = 0; i < myDataGridViewIcon.Rows.Count; i++)
                    {
                        // Rows and visible columns are paired by the header text shown in the
                        // name cell, so skipped columns do not shift the pairing.
                        Int32 pos = headerVisible.IndexOf(Convert.ToString(myDataGridViewIcon.Rows[i].Cells[columnName].Value));
                        if (pos != -1)
                        {
                            myDataGridViewIcon.Rows[i].Cells[columnIndexDisplay].Value = indexVisible[pos];
                            myDataGridViewIcon.Rows[i].Cells[trueName].Value = trueNameVisible[pos];
                        }
                    }
                }

                for (Int32 i = 0; i < myDataGridViewIcon.Rows.Count; i++)
                {
                    String iFormat = "";
                    // The format is read only when the table has a Format column and the cell is
                    // not null; otherwise iFormat stays empty and counts as neither "Текст" nor
                    // "Число".
                    if (myDataGridViewIcon.Rows[i] != null && myDataGridViewIcon.Columns["Format"] != null &&
                    myDataGridViewIcon.Rows[i].Cells["Format"].Value != null)
                    {
                        iFormat = myDataGridViewIcon.Rows[i].Cells["Format"].Value.ToString();
                    }
                    String trueN = Convert.ToString(myDataGridViewIcon.Rows[i].Cells[trueName].Value);
                    // This branch covers the "ColumnName" call outside file mode, any call in file
                    // mode at or below the last tree level, and the matching conditions for
                    // "ColumnName2" with regimViewFile2, level2 and levelTree2. There, the fact
                    // menu item decides whether column 0 gets the default or Khaki background.
                    // Numeric rows get an italic name, except Report5 and Report5Plan.
                    if ((columnName == "ColumnName" && !regimViewFile) ||
                        (regimViewFile && level >= (levelTree - 1)) ||
                    (columnName == "ColumnName2" && !regimViewFile2) ||
                    (regimViewFile2 && level2 >= (levelTree2 - 1)))
                    {
                        if (factToolStripMenuItem.Checked)
                        {
                            myDataGridViewIcon.Columns[0].DefaultCellStyle.BackColor = Control.DefaultBackColor;
                            if (iFormat == "Текст")
                            {
                            }
                            else if (iFormat == "Число")
                            {
                                myDataGridViewIcon.Rows[i].Cells[0].Style.Font = new Font(Control.DefaultFont, FontStyle.Italic);
                                myDataGridViewIcon.Rows[i].Cells[1].Style.BackColor = Control.DefaultBackColor;
                            }
                            else
                            {
                                myDataGridViewIcon.Rows[i].Cells[1].Style.BackColor = Control.DefaultBackColor;
                            }
                        }
                        else
                        {
                            myDataGridViewIcon.Columns[0].DefaultCellStyle.BackColor = Color.Khaki;
                            if (iFormat == "Текст")
                            {
                            }
                            else if (iFormat == "Число")
                            {
                                myDataGridViewIcon.Rows[i].Cells[0].Style.Font = new Font(Control.DefaultFont, FontStyle.Italic);
                                myDataGridViewIcon.Rows[i].Cells[1].Style.BackColor = Control.DefaultBackColor;
                            }
                            else
                            {
                                myDataGridViewIcon.Rows[i].Cells[1].Style.BackColor = Control.DefaultBackColor;
                            }
                        }
                        if (iFormat == "Число" && trueN != "Report5" && trueN != "Report5Plan")
                        {
                            myDataGridViewIcon.Rows[i].Cells[0].Style.Font = new Font(Control.DefaultFont, FontStyle.Italic);
                        }
                    }
                    else if (i > 0)
                    {
                        // With jointPlanFactParameter 1, the background comes from fixed lists of
                        // true names per table: listed names get the default colour, Report5 gets
                        // Gainsboro, Report5Plan gets Gold, and any other name gets Khaki. Both
                        // Report5 rows also get a bold italic name cell.
                        if (jointPlanFactParameter == 1)
                        {
                            if (columnName == "ColumnName")
                            {
                                if (trueN == "Report1" || trueN == "Report2" || trueN == "Report3" ||
                                trueN == "Report4" || trueN == "Report6" || trueN == "Report7" ||
                                trueN == "Report8" || trueN == "Report9" || trueN == "Report22")
                                {
                                    myDataGridViewIcon.Rows[i].DefaultCellStyle.BackColor =
                                    Control.DefaultBackColor;
                                }
                                else if (trueN == "Report5")
                                {
                                    myDataGridViewIcon.Rows[i].DefaultCellStyle.BackColor = Color.Gainsboro;
                                    myDataGridViewIcon.Rows[i].Cells[columnName].Style.Font = new Font("Segoe UI Semibold", 9.0f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((Byte)(204)));
                                }
                                else if (trueN == "Report5Plan")
                                {
                                    myDataGridViewIcon.Rows[i].DefaultCellStyle.BackColor = Color.Gold;
                                    myDataGridViewIcon.Rows[i].Cells[columnName].Style.Font = new Font("Segoe UI Semibold", 9.0f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((Byte)(204)));
                                }
                                else
                                {
                                    myDataGridViewIcon.Rows[i].DefaultCellStyle.BackColor = Color.Khaki;
                                }
                            }
                            else if (columnName == "ColumnName2")
                            {
                                if (trueN == "Report10" || trueN == "Report11" || trueN == "Report12" ||
                                trueN == "Report13" || trueN == "Report14" || trueN == "Report15")
                                {
                                    myDataGridViewIcon.Rows[i].DefaultCellStyle.BackColor =
                                    Control.DefaultBackColor;
                                }
                                else
                                {
                                    myDataGridViewIcon.Rows[i].DefaultCellStyle.BackColor = Color.Khaki;
                                }
                            }
                        }
                        else if (jointPlanFactParameter == 0)
                        {
                            // With jointPlanFactParameter 0, the fact menu item decides the row
                            // colour: checked gives the default colour, and a bold name only for
                            // Report5; unchecked gives Khaki, and a bold name only for
                            // Report5Plan. Any other parameter value leaves the colours unchanged.
                            if (factToolStripMenuItem.Checked)
                            {
                                myDataGridViewIcon.Rows[i].DefaultCellStyle.BackColor = Control.DefaultBackColor;
                                if (trueN == "Report5")
                                {
                                    myDataGridViewIcon.Rows[i].Cells[columnName].Style.Font = new Font("Segoe UI Semibold", 9.0f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((Byte)(204)));
                                }
                                myDataGridViewIcon.Columns[0].DefaultCellStyle.BackColor = Control.DefaultBackColor;
                            }
                            else
                            {
                                myDataGridViewIcon.Rows[i].DefaultCellStyle.BackColor = Color.Khaki;
                                if (trueN == "Report5Plan")
                                {
                                    myDataGridViewIcon.Rows[i].Cells[columnName].Style.Font = new Font("Segoe UI Semibold", 9.0f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((Byte)(204)));
                                }
                            }
                        }
                        // Every row after the first, except the two Report5 rows, gets an italic
                        // name cell, whatever colour branch ran above.
                        if (trueN != "Report5" && trueN != "Report5Plan")
                        {
                            myDataGridViewIcon.Rows[i].Cells[0].Style.Font = new Font(Control.DefaultFont, FontStyle.Italic);
                        }
                    } // i > 0
                    else
                    {
                        // Row 0 in this branch only gets a default background on its first cell.
                        myDataGridViewIcon.Rows[i].Cells[0].Style.BackColor = Control.DefaultBackColor;
                    }
                }

                // The sort acts on the form's dataGridViewIcons and listViewIcons, not on the
                // parameters. With fewer than two selected icons, rows are ordered by IndexDisplay
                // so that they follow the source grid's column order. With several selected, rows
                // keep their current order.
                if (listViewIcons.SelectedItems.Count < 2)
                {
                    dataGridViewIcons.Sort(dataGridViewIcons.Columns["IndexDisplay"], ListSortDirection.Ascending);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Does the same job as makeDataGridViewIcons, but reads from ObjectdataGridView and uses
        /// only visible columns with an index above 5. Each column's ValueType decides the format:
        /// Int32 and Double give "Число", String gives "Текст", and any other type keeps its full
        /// type name. A column with a null ValueType throws and is reported by the catch block.
        /// </summary>
        private void makeDataGridViewIcons3()
        {
            try
            {
                selectionIconsToTable();

                if (listViewIcons.SelectedItems.Count == 0)
                {
                    dataGridViewIcons.Rows.Clear();
                    for (Int32 i = 0; i < ObjectdataGridView.Columns.Count; i++)
                    {
                        if (i > 5 && ObjectdataGridView.Columns[i].Visible)
                        {
                            Int32 index = ObjectdataGridView.Columns[i].DisplayIndex;
                            // With no selection, each row gets the header, an empty value and the
                            // column's DisplayIndex, which colorRowsIcons and the sort use.
                            dataGridViewIcons.Rows.Add(ObjectdataGridView.Columns[i].HeaderText, "", index);
                        }
                    }
                }
                else
                if (listViewIcons.SelectedItems.Count == 1)
                {
                    dataGridViewIcons.Rows.Clear();

                    Int32 ind = listViewIcons.SelectedItems[0].Index;
                    for (Int32 i = 0; i < ObjectdataGridView.Columns.Count; i++)
                    {
                        if (i > 5 && ObjectdataGridView.Columns[i].Visible && ObjectdataGridView.SelectedRows.Count != 0)
                        {
                            String name = ObjectdataGridView.Columns[i].HeaderText.ToString();
                            String format = ObjectdataGridView.Columns[i].ValueType.ToString();
                            if (format == "System.Int32" || format == "System.Double")
                            {
                                format = "Число";
                            }
                            else if (format == "System.String")
                            {
                                format = "Текст";
                            }
                            Int32 index = ObjectdataGridView.Columns[i].DisplayIndex;

                            // Values come from the first selected row of ObjectdataGridView. An
                            // empty text cell adds "", and an empty numeric cell adds "0". An
                            // empty cell of any other type adds no row.
                            if (ObjectdataGridView.SelectedRows[0].Cells[i].Value != null &&
                            ObjectdataGridView.SelectedRows[0].Cells[i].Value.ToString() != "")
                            {
                                dataGridViewIcons.Rows.Add(ObjectdataGridView.Columns[i].HeaderText,
                                ObjectdataGridView.SelectedRows[0].Cells[i].Value.ToString(), index, format);
                            }
                            else
                            if (format == "Текст")
                            {
                                dataGridViewIcons.Rows.Add(ObjectdataGridView.Columns[i].HeaderText, "", index, format);
                            }
                            else
                            if (format == "Число")
                            {
                                dataGridViewIcons.Rows.Add(ObjectdataGridView.Columns[i].HeaderText, "0", index, format);
                            }
                        }
                    }
                }
                else if (listViewIcons.SelectedItems.Count > 1)
                {
                    // Multiple selection updates the existing rows in place, matching them by
                    // header. Text columns get a mask. Numeric columns get the sum of the
                    // non-empty values in the visible selected rows: 10 and 2.5 give "12.5",
                    // formatted by the current culture. A null cell throws on ToString and is
                    // reported by the catch block.
                    for (Int32 i = 0; i < ObjectdataGridView.Columns.Count; i++)
                    {
                        List<Double> jj = new List<double>();
                        if (i > 5)
                        {
                            String name = ObjectdataGridView.Columns[i].HeaderText.ToString();
                            String format = ObjectdataGridView.Columns[i].ValueType.ToString();
                            if (format == "System.Int32" || format == "System.Double")
                            {
                                format = "Число";
                            }
                            else if (format == "System.String")
                            {
                                format = "Текст";
                            }
                            for (Int32 ij = 0; ij < ObjectdataGridView.SelectedRows.Count; ij++)
                            {
                                if (format == "Число" && ObjectdataGridView.SelectedRows[ij].Cells[i].Value.ToString() != ""
                                && ObjectdataGridView.SelectedRows[ij].Visible)
                                {
                                    jj.Add(Convert.ToDouble(ObjectdataGridView.SelectedRows[ij].Cells[i].Value));
                                }
                            }

                            Double gg = jj.Sum();

                            for (Int32 g = 0; g < dataGridViewIcons.Rows.Count; g++)
                            {
                                if (dataGridViewIcons.Rows[g].Cells[0].Value.ToString() == name && format == "Текст")
                                {
                                    dataGridViewIcons.Rows[g].Cells[1].Value = "*************";
                                }
                                else if (dataGridViewIcons.Rows[g].Cells[0].Value.ToString() == name && format == "Число")
                                {
                                    dataGridViewIcons.Rows[g].Cells[1].Value = gg.ToString();
                                }
                            }
                        }
                    }
                }

                // The same colouring and ordering as for the tree table, here with
                // ObjectdataGridView as the source of display indices and true names; the saved
                // position is restored last.
                colorRowsIcons("IndexDisplay", "ColumnName", ObjectdataGridView, dataGridViewIcons, "TrueName");

                if (listViewIcons.SelectedItems.Count < 2)
                {
                    dataGridViewIcons.Sort(dataGridViewIcons.Columns["IndexDisplay"], ListSortDirection.Ascending);
                }

                selectionSavePosition(indexCur);
            }
            catch (Exception xx)
            {
                this.Cursor = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(xx.Message, getCulture.getMessage(1),
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
