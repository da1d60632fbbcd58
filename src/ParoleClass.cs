using System.Linq;
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Text;
/// <summary>
/// проверка и установка пароля
/// </summary>
namespace PrivoRio
{
    public class ParoleClass
    {
        /// <summary>
        /// проверка наличия пароля в базе
        /// </summary>
        /// <param name="connectionParole">параметры соединения с базой</param>
        /// <returns>true если есть</returns>
        public bool testingPresenceParole(OleDbConnection connectionParole)
        {
            bool testPass = false;
            try
            {
                string paroleBase = "";
                paroleBase = getFromBase.getString(connectionParole, "myParameters", null, "Parole", null);
                // An empty Parole value means no password is set; only a non-empty value makes the
                // result true.
                if (paroleBase != "")
                {
                    testPass = true;
                }
            }
            catch (Exception ex)
            {
                // A failed read is reported to the user and the method still returns false, so the
                // caller treats it as no password.
                MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return testPass;
        }
        /// <summary>
        /// получение хэша для пароля
        /// </summary>
        /// <param name="md5Hash">алгоритм</param>
        /// <param name="input">пароль</param>
        /// <returns>хэш</returns>
        public string GetMd5Hash(MD5 md5Hash, string input)
        {
            // The UTF-8 bytes are hashed, so the same text gives the same hash whatever the system
            // code page.
            byte[] data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(input));
            StringBuilder sBuilder = new StringBuilder();
            
            for (int i = 0; i < data.Length; i++)
            {
                // "x2" writes each byte as two lowercase hex digits, so the 16-byte MD5 digest
                // becomes a 32-character string.
                sBuilder.Append(data[i].ToString("x2"));
            }
            return sBuilder.ToString();
        }
        /// <summary>
        /// проверка совпадения паролей
        /// </summary>
        /// <param name="md5Hash">алгоритм</param>
        /// <param name="input">пароль</param>
        /// <param name="hash">хэш</param>
        /// <returns>true если совпадают</returns>
        public bool VerifyMd5Hash(MD5 md5Hash, string input, string hash)
        {
            string hashOfInput = GetMd5Hash(md5Hash, input);
            // Case is ignored so that a stored hash in uppercase hex still matches the lowercase
            // output of GetMd5Hash.
            StringComparer comparer = StringComparer.OrdinalIgnoreCase;
            if (comparer.Compare(hashOfInput, hash) == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        private SelectFromBase getFromBase = new SelectFromBase();
        private Culture getCulture = new Culture();
    }
}
