using System.Windows.Forms;

namespace PrivoRio
{
    /// <summary>
    /// The "About program" box of the Help menu: the program's name, version and purpose.
    /// </summary>
    public partial class AboutProgramForm : Form
    {
        public AboutProgramForm()
        {
            InitializeComponent();
            labelVersion.Text += " " + Application.ProductVersion;
        }
    }
}
