using System;
using System.Drawing;
using System.Windows.Forms;

namespace PrivoRio
{
    /// <summary>
    /// The notice that timerWWW2 shows when the exchange brought new sends; "Receive things..." opens them.
    /// </summary>
    public partial class FormMessageWWW : Form
    {
        private Culture getCulture = new Culture();
        private MainForm _mainForm;

        public FormMessageWWW(MainForm mainForm)
        {
            InitializeComponent();
            _mainForm = mainForm;
            // Bottom right corner of the screen, as a notice.
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(area.Right - Width, area.Bottom - Height);
        }

        private void buttonReceive_Click(object sender, EventArgs e)
        {
            try
            {
                // "Receive things" closes this notice (MainForm.formDublicat) before it lists the sends.
                _mainForm.receiveToolStripMenuItem.PerformClick();
                Close();
            }
            catch (Exception f)
            {
                MessageBox.Show(f.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
