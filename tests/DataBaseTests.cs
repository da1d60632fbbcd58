extern alias app;
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using app::PrivoRio;
using static PrivoRio.Tests.ProgramDriver;

namespace PrivoRio.Tests
{
    /// <summary>The databases and pictures that the build lays out, read as the program reads them.</summary>
    public class DataBaseTests
    {
        [Fact]
        public void EachDataBaseHoldsTheSeedRowsTheProgramStartsWith()
        {
            SelectFromBase read = new SelectFromBase();
            Assert.Equal(76, read.getCountRows(Open("EmptyBase"), "Parameter", ""));
            // Both terms go into one check, which holds when ID 14's ValueParameter plus the count
            // of rows with ID 58 is 0, as it is when that value is 0 and no such row exists.
            Assert.Equal(0, read.getInt(Open("EmptyBase"), "Parameter", " WHERE ID = 14", "ValueParameter") + read.getCountRows(Open("EmptyBase"), "Parameter", " WHERE ID = 58"));
            Assert.Equal(14, read.getCountRows(Open("EmptyBase"), "VisualLinkParameter", ""));
            Assert.Equal("Текст", read.getString(Open("EmptyBase"), "Columns", " WHERE NameColumnBase = 'NameObject'", "Format"));
            Assert.NotNull(new app::System.Data.OleDb.OleDbCommand("SELECT COUNT(*) FROM Login", Open("LoginBase")).ExecuteScalar());
            Assert.NotEmpty(read.getListString(Open("Delivery"), "ColumnsGetWWW", "", "NameColumn"));
            Assert.Equal(0, read.getCountRows(Open("TempTable"), "tempObjectPresent", " WHERE NameObjectOut IS NULL"));
            Assert.Single(read.getListString(Open("tempComment"), "myParameters", "", "CurrentLanguage"));
            Assert.NotEmpty(read.getListString(Open("DialogBase"), "[2Command]", "", "Command"));
        }

        [Fact]
        public void EveryPictureTheCodeNamesIsInTheOutput()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "src", "MainForm.cs"))) dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            // Only whole literals are matched: "Picture/save.png" is found, but a path built as
            // "Picture/" + name + ".png" has a quote or '+' inside and is skipped.
            var names = Directory.GetFiles(Path.Combine(dir, "src"), "*.cs")
                .SelectMany(f => Regex.Matches(File.ReadAllText(f), "\"(Picture/[^\"+]+\\.(png|ico))\"").Cast<Match>())
                .Select(m => m.Groups[1].Value).Distinct().ToList();
            Assert.NotEmpty(names);
            // Paths are taken relative to the base directory, as the program reads them; the
            // failure lists every missing name.
            Assert.Empty(names.Where(n => !File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, n))));
        }
    }
}
