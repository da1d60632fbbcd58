using System.ComponentModel;
using System.Data;

namespace PrivoRio.DataBase
{
    /// <summary>
    /// The DataSet of LoginBase.accdb that UserGo's designer binds: table Login with its column Login.
    /// UserGo rebinds its grid to the rows it reads itself.
    /// </summary>
    public partial class LoginBaseDataSet : DataSet
    {
        public LoginBaseDataSet()
        {
            Tables.Add("Login").Columns.Add("Login", typeof(string));
        }
    }
}

namespace PrivoRio.DataBase.LoginBaseDataSetTableAdapters
{
    public partial class LoginTableAdapter : Component
    {
        public bool ClearBeforeFill { get; set; }
    }
}
