/*
 * Runs upload, download and event-buffer export end to end against a panel process started from a
 * shell script, with a new MainForm for each test. The form's handlers wait in modal dialogs, so a
 * WinForms Timer ticking every 100 ms on the UI thread does the answering. It fills and confirms
 * each ConnectionForm with the port path and the current password, closes message boxes after
 * saving their text into messages, and passes any other dialog to step. Dispose stops the timer,
 * disposes the form, kills the process and deletes the data folder, in that order.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using HomeAlarm.Data.Elements;
using HomeAlarm.Properties;
using HomeAlarm.Protocol.Messages;
using HomeAlarm.UI;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace HomeAlarm.Tests
{
    /// <summary>
    /// Upload, download and buffer export run from MainForm's own handlers against the stand-in
    /// panel of stubs/panel, started by each test on a pseudo-terminal in a temporary folder.
    /// </summary>
    public class PanelTests : IDisposable
    {
        /// <summary>
        /// The fresh data folder also holds the events file, the port path and any exported CSV.
        /// Paths are built by appending names to dir.
        /// </summary>
        string dir = TestSupport.UseFreshDataFolder();
        Process panel;
        List<string> panelOutput = new List<string>();
        List<string> messages = new List<string>();
        /// <summary>
        /// The password is read at every tick, so changing it between uploads changes what the next
        /// ConnectionForm receives.
        /// </summary>
        string password = "1234";
        /// <summary>
        /// Holds the last dialog passed to step, so a test can read its DialogResult after the
        /// handler returns.
        /// </summary>
        Form dialog;
        Action<Form> step = f => { };
        MainForm main;
        Timer driver = new Timer { Interval = 100 };

        public void Dispose()
        {
            driver.Dispose();
            main.Dispose();
            // The process is ended with the kill command and its ID. The test then waits up to 10
            // seconds for it to exit before deleting the folder it was given.
            Process.Start("kill", panel.Id.ToString()).WaitForExit();
            panel.WaitForExit(10000);
            Directory.Delete(dir, true);
        }

        void StartPanel(string events)
        {
            File.WriteAllText(dir + "events.txt", events);
            string script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/panel/start-panel.sh"));
            // The script gets the events file, the password 1234 and a path inside dir where the
            // port appears. ConnectionForm is later given that same path.
            panel = Process.Start(new ProcessStartInfo("bash", $"{script} {dir}events.txt 1234 {dir}port") { UseShellExecute = false, RedirectStandardOutput = true });
            // Output lines arrive on another thread, so panelOutput is locked when lines are added
            // and when it is asserted against.
            panel.OutputDataReceived += (s, e) => { lock (panelOutput) panelOutput.Add(e.Data); };
            panel.BeginOutputReadLine();
            // Waits up to 1200 × 100 ms, two minutes, for the ready line.
            for (int i = 0; i < 1200 && !panelOutput.ToArray().Any(l => l != null && l.StartsWith("Stand-in panel ready")); i++)
                Thread.Sleep(100);

            // Answers ConnectionForm, closes message boxes keeping their text, and hands any other
            // dialog to the test's step.
            driver.Tick += (s, e) =>
            {
                // The forms are copied to an array first, because closing one changes
                // Application.OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f is ConnectionForm)
                    {
                        f.Controls["cbPort"].Text = dir + "port";
                        f.Controls["tbPassword"].Text = password;
                        ((Button)f.Controls["btnOK"]).PerformClick();
                    }
                    else if (f.GetType().Name == "MessageBoxForm")
                    {
                        // Message boxes are matched by type name, and their text is read from the
                        // private msgbox_text field.
                        messages.Add((string)TestSupport.Field(f, "msgbox_text"));
                        f.Close();
                    }
                    else if (f != main)
                        step(dialog = f);
            };
            // The timer is started before MainForm exists, so the first dialog any handler opens
            // is already being answered.
            driver.Start();
            main = new MainForm();
            main.Show();
            // Clears anything shown during start-up, so messages holds only what the test's own
            // handlers show.
            messages.Clear();
        }

        void Click(string handler)
        {
            TestSupport.Call(main, handler, null, EventArgs.Empty);
        }

        void Open(Client client)
        {
            // OpenClient is called directly, without adding the client to the list.
            TestSupport.Call(main, "OpenClient", client);
        }

        /// <summary>
        /// Values are set across users, zones, a PGM, a keypad, partition 2, general config and an
        /// event, so a round trip covers several sections. The zone definitions are id % 10 + 1,
        /// giving 2, 3 and 2 for zones 1, 2 and 21.
        /// </summary>
        static Client SampleClient()
        {
            Client client = new Client(1);
            client.Users.AddElement(new User(5, 4));
            client.Users.AddElement(new User(6, 4));
            ((User)client.Users.Elements[0]).UpdateUser("Ann", "2580", 1, "1");
            ((User)client.Users.Elements[1]).UpdateUser("Bob", "7531", 0, "2");
            foreach (ushort id in new ushort[] { 1, 2, 21 })
                client.Zones.AddElement(new Zone(id) { Definition = { Value = (byte)(id % 10 + 1) } });
            client.PGMs.AddElement(new PGM(1) { OutputType = { Value = 3 } });
            client.Keyboards.AddElement(new Keyboard(1) { KID = { Value = 0x123456 } });
            client.Partition2.EntryDelayTime1.Value = 45;
            client.GeneralConfig.BellCutOffTime.Value = 7;
            ((Event)client.Events.GetElementByID(6)).ContactIDCode.Value = 131;
            return client;
        }

        // Date and time (general parameters 15 and 16) follow the PC clock, so they are left out.
        static List<string> Values(Client client)
        {
            // Turns each parameter write the client would send into a "write
            // section/register/parameter: XX XX" line. Upload is then checked by inclusion in
            // panelOutput, and download by comparing the lists of two clients.
            return client.WriteParameters().Cast<ParameterWriteMessage>().Where(m => m.Section != SectionType.General || m.Parameter < 15 || m.Parameter > 16)
                .Select(m => $"write {m.Section}/{m.Register}/{m.Parameter}: {string.Join(" ", m.ParameterValue.Select(b => b.ToString("X2")))}").ToList();
        }

        [Fact]
        public void UploadLeavesTheClientsValuesInThePanel()
        {
            StartPanel("");
            Client client = SampleClient();
            Open(client);
            Click("ibUpload_Click");

            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            // Last is used because earlier message boxes may have been shown during the transfer.
            Assert.StartsWith(Strings.UploadComplete, messages.Last());
            lock (panelOutput)
                Assert.Empty(Values(client).Except(panelOutput));
        }

        [Fact]
        public void DownloadFillsAnEmptyClientWithWhatThePanelHolds()
        {
            StartPanel("");
            Client source = SampleClient();
            Open(source);
            // The panel keeps the values from this upload, and the download then reads them into
            // the empty client 2.
            Click("ibUpload_Click");
            Client target = new Client(2);
            Open(target);
            Click("ibDownload_Click");

            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            Assert.StartsWith(Strings.DownloadComplete, messages.Last());
            Assert.Equal(Values(source), Values(target));
        }

        [Fact]
        public void ExportWritesThePanelsEventsNewestFirst()
        {
            // The three events are listed in time order, and the export must reverse that order.
            StartPanel("2025-03-01 08:00:05 18 3 401 1 5\n2025-03-02 02:14:40 5 1 130 1 3\n2025-03-02 07:45:33 8 1 301 0 0\n");
            bool started = false;
            step = f =>
            {
                Control status = f.Controls.Find("lblStatus", true)[0];
                // step runs at every tick while the export dialog is open. The first tick with no
                // ConnectionForm left sets the path and starts the transfer. Later ticks close the
                // dialog once its status reads done.
                if (!started && !Application.OpenForms.OfType<ConnectionForm>().Any())
                {
                    started = true;
                    f.Controls.Find("txtFilePath", true)[0].Text = dir + "buffer.csv";
                    // ValidateFilePath is called by hand after the path is set and before Transfer
                    // is clicked.
                    TestSupport.Call(f, "ValidateFilePath");
                    ((Button)f.Controls.Find("btnTransfer", true)[0]).PerformClick();
                }
                else if (status.Text == Strings.ExportEventsBufferDone)
                    f.Close();
            };
            Click("tsmiExportBuffer_Click");

            // Skip(1) drops the header row. Column 3 holds the event code, and column 1 holds the
            // time in the current culture's DateTime.ToString format.
            string[] rows = File.ReadAllLines(dir + "buffer.csv").Skip(1).ToArray();
            Assert.Equal(new[] { "301", "130", "401" }, rows.Select(r => r.Split(';')[3]));
            Assert.Equal(new DateTime(2025, 3, 2, 7, 45, 33).ToString(), rows[0].Split(';')[1]);
            // Each event read leaves only the manager's own handler on the parser.
            Assert.Single(((Delegate)TestSupport.Field(TestSupport.Field(TestSupport.Field(main, "protocolMgr"), "parser"), "EmitData")).GetInvocationList());
        }

        [Fact]
        public void UploadWithAPasswordThePanelDoesNotHoldEndsInAnError()
        {
            // A first upload in the same session leaves no handlers of its form behind.
            StartPanel("");
            Open(SampleClient());
            Click("ibUpload_Click");
            // Clearing here keeps only the second upload's boxes. The panel was started with 1234,
            // so 4321 is refused, and the dialog must end with Abort and a single PingTestError
            // box.
            messages.Clear();
            password = "4321";
            Click("ibUpload_Click");

            Assert.Equal(DialogResult.Abort, dialog.DialogResult);
            Assert.Equal(new[] { Strings.PingTestError }, messages);
        }
    }
}
