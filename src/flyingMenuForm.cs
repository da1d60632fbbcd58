using System;
using System.Drawing;
using System.Windows.Forms;

namespace PrivoRio
{
    /// <summary>
    /// The floating tool palette of toolStripButtonStartFlyingMenu: table or icon view, folders and
    /// export to Excel, enabled and checked as the main window's menu is, and doing what its items do.
    /// </summary>
    public partial class flyingMenuForm : Form
    {
        private Culture getCulture = new Culture();
        private MainForm _mainForm;

        public flyingMenuForm(MainForm mainForm)
        {
            InitializeComponent();
            _mainForm = mainForm;
            // Near the top right corner of the main window, below its menu and toolbars.
            Location = new Point(mainForm.Right - Width - 30, mainForm.Top + 120);
            refreshButtons();
        }

        /// <summary>
        /// The main window changes its menu from many places (tabs, filters, modes), so the palette
        /// reads it again on every tick of timerRefresh.
        /// </summary>
        private void refreshButtons()
        {
            bool icons = _mainForm.getView();
            toolStripButtonTable.Checked = !icons;
            toolStripButtonIcons.Checked = _mainForm.iconsChecked();
            toolStripButtonTable.Enabled = _mainForm.iconsEnabled();
            toolStripButtonIcons.Enabled = toolStripButtonTable.Enabled;
            toolStripButtonFile.Checked = _mainForm.fileChecked();
            toolStripButtonFile.Enabled = _mainForm.fileEnabled();
            toolStripButtonExcel.Enabled = _mainForm.excelEnabled();
        }

        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            refreshButtons();
        }

        private void toolStripButtonTable_Click(object sender, EventArgs e)
        {
            try
            {
                // Only a click on the view not shown switches it.
                if (_mainForm.getView() == (sender == toolStripButtonTable))
                {
                    _mainForm.switchIconsOrTable();
                }
                refreshButtons();
            }
            catch (Exception f)
            {
                MessageBox.Show(f.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void toolStripButtonFile_Click(object sender, EventArgs e)
        {
            try
            {
                // As the main window's folder button: the option is toggled first, then applied.
                _mainForm.checkFile();
                _mainForm.clickFile();
                refreshButtons();
            }
            catch (Exception f)
            {
                MessageBox.Show(f.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void toolStripButtonExcel_Click(object sender, EventArgs e)
        {
            _mainForm.clickExport();
        }
    }
}
