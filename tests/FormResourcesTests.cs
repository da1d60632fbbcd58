/*
 * Finds every Form type in the program's assembly that has an embedded resource named after it,
 * then runs only its designer code, first under en-US and then under ru-RU. Each form must get a
 * title and a usable client size. Each title is added to ProgramDriver.Messages, and the final
 * check compares UserGo's English and Russian titles.
 */
extern alias app;
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using app::PrivoRio;
using static PrivoRio.Tests.ProgramDriver;

namespace PrivoRio.Tests
{
    /// <summary>Every localizable form lays itself out from its resources, in English and in Russian.</summary>
    public class FormResourcesTests
    {
        [Fact]
        public void EveryFormOpensWithItsTitleInBothLanguages()
        {
            Type[] forms = typeof(MainForm).Assembly.GetTypes()
                .Where(t => typeof(Form).IsAssignableFrom(t) && t.Assembly.GetManifestResourceNames().Contains("PrivoRio." + t.Name + ".resources"))
                .ToArray();
            // Exactly 16 localized forms are expected, so adding or removing one changes this
            // count.
            Assert.Equal(16, forms.Length);
            OnUiThread(() =>
            {
                foreach (string culture in new[] { "en-US", "ru-RU" })
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
                    foreach (Type type in forms)
                    {
                        // Only the designer's part runs: the constructors also open databases and windows of their own.
                        Form form = (Form)FormatterServices.GetUninitializedObject(type);
                        // Runs Form's own parameterless constructor on the uninitialized object,
                        // so the base state exists before InitializeComponent.
                        typeof(Form).GetConstructor(Type.EmptyTypes).Invoke(form, null);
                        type.GetMethod("InitializeComponent", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                        Assert.False(string.IsNullOrEmpty(form.Text), type.Name + " has no title in " + culture);
                        Assert.True(form.ClientSize.Width > 100 && form.ClientSize.Height > 50, type.Name + " has no size");
                        Messages.Add(culture + " " + type.Name + " " + form.Text);
                        form.Dispose();
                    }
                }
            });
            // Substring(6) drops the "en-US " or "ru-RU " prefix and leaves "UserGo" plus the
            // title. If the two differ, the Russian resources really loaded.
            Assert.NotEqual(Messages.First(m => m.StartsWith("en-US UserGo ")).Substring(6), Messages.First(m => m.StartsWith("ru-RU UserGo ")).Substring(6));
        }
    }
}
