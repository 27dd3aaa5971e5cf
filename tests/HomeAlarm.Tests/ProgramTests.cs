/*
 * Checks start-up behaviour: a chosen language takes effect at the next launch, a plain older
 * client file is converted when the form loads, and the About box and the manual match the build.
 * The language test invokes the private Program.Main on its own STA thread. It restores the saved
 * language in finally, because SettingsManager.Language outlives the form.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using HomeAlarm.Data.Elements;
using HomeAlarm.UI.Controls;
using HomeAlarm.Utils;
using Xunit;
using static HomeAlarm.Tests.TestSupport;

namespace HomeAlarm.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void ChosenLanguageIsAppliedAtTheNextStart()
        {
            UseFreshDataFolder();
            string before = SettingsManager.Language;
            try
            {
                MainForm form = ShowMainForm();
                // The menu handler's message boxes are answered, and the new language is stored at
                // once.
                AnswerMessageBoxes(() => Call(form, "españolToolStripMenuItem_Click", null, EventArgs.Empty));
                form.Close();
                Assert.Equal("es-ES", SettingsManager.Language);

                string fileMenu = null;
                // Main runs a blocking message loop, so it runs on a separate STA thread, as
                // WinForms requires. The callback answers message boxes with OK and closes the
                // main window after reading the File menu's text, which lets Main return.
                var start = new Thread(() => WhileOpen(
                    () => typeof(MainForm).Assembly.GetType("HomeAlarm.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null),
                    f =>
                    {
                        if (f.GetType().DeclaringType == typeof(MessageBox))
                            f.DialogResult = DialogResult.OK;
                        else if (f is MainForm && f.Visible)
                        {
                            fileMenu = ((ToolStripMenuItem)Field(f, "tsmiFile")).Text;
                            f.Close();
                        }
                    }));
                start.SetApartmentState(ApartmentState.STA);
                start.Start();
                // Fails if Main has not returned within 60 seconds.
                Assert.True(start.Join(60000));
                Assert.Equal("Archivo", fileMenu);
            }
            finally
            {
                SettingsManager.Language = before;
            }
        }

        [Fact]
        public void OlderPlainClientFileIsConvertedAtStart()
        {
            string root = UseFreshDataFolder();
            Directory.CreateDirectory(root + "old/");
            // A client file written as plain XML in a subfolder of the data folder.
            File.WriteAllText(root + "old/4.zallelor", "<?xml version=\"1.0\"?><Client><ID>4</ID><ClientInformation><Name>Velho</Name></ClientInformation></Client>");

            MainForm form = ShowMainForm();

            var clients = ((ClientTable)Field(form, "clientTable")).Manager;
            Assert.Equal("Velho", ((Client)clients.GetElementByID(4)).Name);
            // Conversion keeps the old file as a .bak copy beside it.
            Assert.True(File.Exists(root + "old/4.zallelor.bak"));
            form.Close();
        }

        [Fact]
        public void AboutShowsTheProgramsVersionAndTheManualShipsBesideIt()
        {
            UseFreshDataFolder();
            MainForm form = ShowMainForm();
            string version = null;
            WhileOpen(() => Call(form, "tsmiAbout_Click", null, EventArgs.Empty), f =>
            {
                if (f is UI.Help.About && f.Visible)
                {
                    version = ((Label)Field(f, "lblVersion")).Text;
                    f.Close();
                }
            });

            // The last word of the About box's version label must end the main window's title.
            Assert.EndsWith(version.Split(' ').Last(), form.Text);
            // CodeBase gives the assembly's location as a URI, and Manual.pdf must sit in that
            // same folder.
            Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(new Uri(typeof(MainForm).Assembly.CodeBase).LocalPath), "Manual.pdf")));
            form.Close();
        }
    }
}
