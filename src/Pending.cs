using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;

namespace PrivoRio
{
    // Declarations that open issues fill; each goes once its issue lands.
    public class flyingMenuForm : Form { public flyingMenuForm(MainForm mainForm) { throw new NotImplementedException("issue 8"); } }
    public class AboutProgramForm : Form { public AboutProgramForm() { throw new NotImplementedException("issue 8"); } }
    public class SizeableGridView : DataGridView { }
}
namespace PrivoRio
{
    public partial class MainForm
    {
        void exportExcell() { throw new System.NotImplementedException("issue 8"); }
    }
}
