extern alias app;

using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using app::PrivoRio;
using Xunit;

namespace PrivoRio.Tests
{
    /// <summary>
    /// Every message ID the sources pass to Culture.getMessage must have a Russian and an English
    /// text in DataBase/tempComment.accdb; a missing row shows up as an empty message box or caption.
    /// </summary>
    public class MessageTextsTests
    {
        [Fact]
        public void EveryMessageTheCodeAsksForHasRussianAndEnglishText()
        {
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            // getMessage ends the process when the file cannot be opened, so its absence fails here first.
            Assert.True(File.Exists(Path.Combine(baseDir, "DataBase", "tempComment.accdb")));

            string dir = baseDir;
            while (!File.Exists(Path.Combine(dir, "src", "Culture.cs")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            // IDs are written as decimal or hex literals, e.g. getMessage(170) and getMessage(0xab).
            var ids = Directory.GetFiles(Path.Combine(dir, "src"), "*.cs")
                .SelectMany(f => Regex.Matches(File.ReadAllText(f), @"getMessage\((0x[0-9a-fA-F]+|\d+)\)").Cast<Match>())
                .Select(m => m.Groups[1].Value)
                .Select(v => v.StartsWith("0x") ? Convert.ToInt32(v, 16) : int.Parse(v))
                .Distinct().OrderBy(id => id).ToList();
            Assert.NotEmpty(ids);

            CultureInfo saved = Thread.CurrentThread.CurrentUICulture;
            try
            {
                foreach (string name in new[] { "ru-RU", "en-US" })
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(name);
                    Culture culture = new Culture();
                    var empty = ids.Where(id => culture.getMessage(id) == "").ToList();
                    Assert.True(empty.Count == 0, name + ": no text for message " + string.Join(", ", empty));
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = saved;
            }
        }
    }
}
