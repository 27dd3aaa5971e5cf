/*
 * Shows progress while a client's configuration is uploaded to the panel through a
 * ProtocolManager, and can be followed by a remote programming phase. When shown, the form queues
 * the client's version requests and an EnterConfig command, then starts the manager. The first
 * EnterConfig response queues all parameter writes and sizes the bar to the queue. Each
 * queue-count event moves the bar, and when the queue empties ExitConfig is queued once. On the
 * exit response the form closes with OK, unless the device reported MM100; then percentage updates
 * drive the bar under a five-minute inactivity timer, while errors, timeouts and the exit button
 * end the dialog with Abort or Cancel.
 */
namespace HomeAlarm.UI
{
    using HomeAlarm.Data.Elements;
    using HomeAlarm.Protocol;
    using HomeAlarm.Protocol.Error;
    using HomeAlarm.Protocol.Messages;
    using Message = HomeAlarm.Protocol.Messages.Message;
    using HomeAlarm.Properties;
    using HomeAlarm.Utils;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public class UploadForm : Form
    {
        /// <summary>
        /// Queues outgoing messages and raises the events this form reacts to; those events may
        /// arrive off the UI thread, which is why the handlers check InvokeRequired.
        /// </summary>
        private ProtocolManager protocolMgr;
        private Client activeClient;
        private ProgressBar pBar;
        private Button btnExit;
        private Label labelProgress;
        /// <summary>
        /// Inactivity watchdog for remote programming: it is restarted on each percentage update
        /// and aborts the dialog if 300000 ms (five minutes) pass without one.
        /// </summary>
        private Timer progrTimer;
        /// <summary>
        /// Set on the first EnterConfig response so that a repeated response does not queue the
        /// parameters a second time.
        /// </summary>
        private bool ParamWriteStarted = false;
        /// <summary>
        /// True when the EnterConfig response named an MM100; it makes the exit response start
        /// remote programming instead of closing, and it gates RemoteProgramming events.
        /// </summary>
        private bool remoteProgramming = false;
        /// <summary>
        /// Guards SendExitConfig so that ExitConfig is queued at most once, whether the call comes
        /// from the empty queue, an error handler or the exit button.
        /// </summary>
        private bool exitSent = false;
        /// <summary>
        /// Passed to protocolMgr.Configure just before ExitConfig is queued.
        /// </summary>
        private byte PSL = 0;
        /// <summary>
        /// Used when the central name given to the constructor matches no enum name.
        /// </summary>
        private ProductIdentificationNumber pin = ProductIdentificationNumber.HM220RF;
        private IContainer components = null;

        public UploadForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Handlers are attached here and detached in Dispose(bool); the manager may outlive the
        /// form, so both lists must stay in step.
        /// </summary>
        public UploadForm(ProtocolManager mgr, string titleLabel, Client cl, byte psl, string central)
            : this()
        {
            this.DoubleBuffered = true;
            this.protocolMgr = mgr;
            this.protocolMgr.CountUpdated += new ProtocolManager.CountUpdatedDelegate(this.prMgr_CountUpdated);
            this.protocolMgr.ParameterError += new ProtocolManager.ParameterErrorDelegate(this.prMgr_ParameterError);
            this.protocolMgr.TooManyAttempts += new ProtocolManager.StringDelegate(this.protocolMgr_TooManyAttempts);
            this.protocolMgr.ExceptionMessage += new ProtocolManager.StringDelegate(this.protocolMgr_ExceptionMessage);
            this.protocolMgr.ConfigCommandDone += new ProtocolManager.ConfigCommandDelegate(this.prMgr_ConfigCmdDone);
            this.protocolMgr.ConfigCommandError += new ProtocolManager.ConfigCommandDelegate(this.prMgr_ConfigCmdError);
            this.protocolMgr.TestCommandDone += new ProtocolManager.TestCommandDelegate(this.prMgr_TestCmdDone);
            this.protocolMgr.TestCommandError += new ProtocolManager.TestCommandDelegate(this.prMgr_TestCmdError);
            this.protocolMgr.RemoteProgrammingEvent += new ProtocolManager.RemoteProgrammingDelegate(this.prMgr_RemoteProgramming);
            this.Text = titleLabel;
            this.activeClient = cl;
            this.PSL = psl;
            // The name must match an enum member exactly, case included; otherwise pin keeps its
            // HM220RF default.
            if (Enum.GetNames(typeof(ProductIdentificationNumber)).Contains<string>(central))
            {
                this.pin = (ProductIdentificationNumber) Enum.Parse(typeof(ProductIdentificationNumber), central);
            }
        }

        private void UploadForm_Load(object sender, EventArgs e)
        {
            this.labelProgress.Text = HomeAlarm.Properties.Strings.ProgressLoading;
        }

        private void UploadForm_Shown(object sender, EventArgs e)
        {
            // The HM220RF branch assigns the same ID and serial again, so both are the same in
            // every case.
            ushort moduleID = (ushort)ProductIdentificationNumber.HM220RF;
            uint moduleSerial = 0x3b0;
            if (this.pin == ProductIdentificationNumber.HM220RF)
            {
                moduleID = (ushort) this.pin;
                moduleSerial = 0x3b0;
            }
            // The client's requests are queued ahead of EnterConfig, and Start runs only after
            // both are queued.
            foreach (Message message in this.activeClient.HM2xxSoftwareVersion())
            {
                this.protocolMgr.SendMessage(message);
            }
            this.protocolMgr.SendMessage(new ConfigCommandMessage(ConfigCommandMessage.CommandMode.EnterConfig, moduleID, moduleSerial));
            this.protocolMgr.Start();
        }

        private void WriteConfiguration()
        {
            foreach (Message message in this.activeClient.WriteParameters())
            {
                this.protocolMgr.SendMessage(message);
            }
            // Maximum is the whole queue length at this point, so UpdateBar can show progress as
            // Maximum minus what still remains.
            this.pBar.Maximum = this.protocolMgr.GetMessageQCount();
            this.pBar.Value = 0;
        }

        private void SendExitConfig()
        {
            if (!this.exitSent)
            {
                // Configure receives the stored PSL before the ExitConfig command is queued.
                this.protocolMgr.Configure(this.PSL);
                this.protocolMgr.SendMessage(new ConfigCommandMessage(ConfigCommandMessage.CommandMode.ExitConfig));
                this.exitSent = true;
            }
        }

        private void UpdateBar(int value)
        {
            // value is the count still queued. With Maximum 40 and 10 left, Value becomes 30 and
            // the label shows 30/40 and about 75 %; once nothing remains, ExitConfig is queued.
            this.pBar.Value = this.pBar.Maximum - value;
            this.labelProgress.Text = $"{this.pBar.Value}/{this.pBar.Maximum} : {((float) this.pBar.Value) / ((float) this.pBar.Maximum):P}";
            if (this.pBar.Value == this.pBar.Maximum)
            {
                this.SendExitConfig();
            }
        }

        private void UpdateBarStatus(int value)
        {
            this.pBar.Value = value;
            this.labelProgress.Text = $"{this.pBar.Value}/{this.pBar.Maximum} : {((float) this.pBar.Value) / ((float) this.pBar.Maximum):P}";
            // Stop then Start resets the countdown, so the timeout measures the gap between
            // updates rather than the total time.
            this.progrTimer.Stop();
            this.progrTimer.Start();
            // At 100 of 100 the watchdog stops before the message box, so it cannot fire while the
            // box is open, and the dialog then closes with OK.
            if (this.pBar.Value == this.pBar.Maximum)
            {
                this.progrTimer.Stop();
                MessageBox.Show(HomeAlarm.Properties.Strings.RemoteProgrammingComplete, HomeAlarm.Properties.Strings.OK, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.DialogResult = DialogResult.OK;
            }
        }

        private void protocolMgr_ExceptionMessage(string error)
        {
            MessageBox.Show(error, HomeAlarm.Properties.Strings.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            // Reports the error, queues ExitConfig at most once, then closes with Abort; the two
            // handlers below follow the same order.
            this.SendExitConfig();
            this.DialogResult = DialogResult.Abort;
        }

        private void protocolMgr_TooManyAttempts(string error)
        {
            MessageBox.Show(string.Format(HomeAlarm.Properties.Strings.TooManyAttempts, error), HomeAlarm.Properties.Strings.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            this.SendExitConfig();
            this.DialogResult = DialogResult.Abort;
        }

        private void prMgr_ParameterError(ParameterError error)
        {
            MessageBox.Show(error.Message, HomeAlarm.Properties.Strings.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            this.SendExitConfig();
            this.DialogResult = DialogResult.Abort;
        }

        private void prMgr_ConfigCmdDone(ConfigCommandMessage.CommandMode mode, ProductIdentificationNumber device)
        {
            if (mode == ConfigCommandMessage.CommandMode.EnterConfigResponse)
            {
                // Only the first EnterConfig response acts; the device reported with it decides
                // whether remote programming follows the upload.
                if (!this.ParamWriteStarted)
                {
                    this.ParamWriteStarted = true;
                    if (device == ProductIdentificationNumber.MM100)
                    {
                        this.remoteProgramming = true;
                    }
                    // WriteConfiguration sets the progress bar, so it runs on the UI thread. Invoke
                    // waits for it, so the parameters are queued before EnterConfig is counted off.
                    if (base.InvokeRequired)
                    {
                        base.Invoke(new VoidDelegate(this.WriteConfiguration));
                    }
                    else
                    {
                        this.WriteConfiguration();
                    }
                }
            }
            else if (mode == ConfigCommandMessage.CommandMode.ExitConfigResponse)
            {
                // For any device other than MM100 the exit response ends the upload with OK.
                if (!this.remoteProgramming)
                {
                    this.DialogResult = DialogResult.OK;
                }
                else if (base.InvokeRequired)
                {
                    // BeginInvoke does not wait, so the calling thread is not held while
                    // StartRemoteProgramming shows its message box.
                    base.BeginInvoke(new VoidDelegate(this.StartRemoteProgramming));
                }
                else
                {
                    this.StartRemoteProgramming();
                }
            }
        }

        private void prMgr_TestCmdDone(TestCommandResponseMessage.CommandMode mode, ushort version)
        {
            if (mode != TestCommandResponseMessage.CommandMode.Ping)
            {
                if (mode != TestCommandResponseMessage.CommandMode.EnterTestMode)
                {
                    // Only a firmware version reply has an effect: the version is handed to the
                    // client's general config and event lists. Ping and EnterTestMode replies are
                    // ignored.
                    if (mode == TestCommandResponseMessage.CommandMode.ReadFwVersion)
                    {
                        this.activeClient.GeneralConfig.PrepareForbiddenMembers(version);
                        this.activeClient.Events.PrepareForbiddenEvents(version);
                    }
                }
            }
        }

        private void StartRemoteProgramming()
        {
            MessageBox.Show(HomeAlarm.Properties.Strings.RemoteProgrammingStarting, HomeAlarm.Properties.Strings.RemoteProgramming, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Remote progress arrives as a percentage, so the bar is rescaled to 0 to 100;
            // UpdateBarStatus(0) also starts the watchdog timer.
            this.pBar.Maximum = 100;
            this.UpdateBarStatus(0);
        }

        private void prMgr_ConfigCmdError(ConfigCommandMessage.CommandMode mode, ProductIdentificationNumber device)
        {
            if (mode == ConfigCommandMessage.CommandMode.EnterConfigResponse)
            {
                MessageBox.Show(HomeAlarm.Properties.Strings.EnterConfigError, HomeAlarm.Properties.Strings.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // Errors for any other command mode are ignored and leave the dialog open.
                if (mode != ConfigCommandMessage.CommandMode.ExitConfigResponse)
                {
                    return;
                }
                MessageBox.Show(HomeAlarm.Properties.Strings.ExitConfigError, HomeAlarm.Properties.Strings.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            this.DialogResult = DialogResult.Abort;
        }

        private void prMgr_TestCmdError(TestCommandResponseMessage.CommandMode mode, ushort version)
        {
            if (mode == TestCommandResponseMessage.CommandMode.Ping)
            {
                MessageBox.Show(HomeAlarm.Properties.Strings.PingTestError, HomeAlarm.Properties.Strings.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (mode == TestCommandResponseMessage.CommandMode.EnterTestMode)
            {
                MessageBox.Show(HomeAlarm.Properties.Strings.EnterTestError, HomeAlarm.Properties.Strings.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (mode == TestCommandResponseMessage.CommandMode.ReadFwVersion)
            {
                MessageBox.Show(HomeAlarm.Properties.Strings.SoftwareTestError, HomeAlarm.Properties.Strings.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // Any other test mode error is ignored, so DialogResult is left unchanged.
                if (mode != TestCommandResponseMessage.CommandMode.ExitTestMode)
                {
                    return;
                }
                MessageBox.Show(HomeAlarm.Properties.Strings.ExitTestError, HomeAlarm.Properties.Strings.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            this.DialogResult = DialogResult.Abort;
        }

        private void prMgr_CountUpdated(int count)
        {
            // Marshals to the UI thread without waiting, because UpdateBar touches controls.
            if (base.InvokeRequired)
            {
                base.BeginInvoke(new UpdateValueDelegate(this.UpdateBar), new object[] { count });
            }
            else
            {
                this.UpdateBar(count);
            }
        }

        private void prMgr_RemoteProgramming(RemoteProgrammingStatus.Status status, byte percentage)
        {
            // Events are ignored unless the EnterConfig response named an MM100; any status other
            // than OK aborts the dialog.
            if (this.remoteProgramming)
            {
                if (status == RemoteProgrammingStatus.Status.OK)
                {
                    if (base.InvokeRequired)
                    {
                        base.BeginInvoke(new UpdateValueDelegate(this.UpdateBarStatus), new object[] { percentage });
                    }
                    else
                    {
                        this.UpdateBarStatus(percentage);
                    }
                }
                else
                {
                    MessageBox.Show(HomeAlarm.Properties.Strings.RemoteProgrammingError, HomeAlarm.Properties.Strings.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.DialogResult = DialogResult.Abort;
                }
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // The exitSent guard makes this a no-op if the empty queue or an error has already
            // queued ExitConfig.
            this.SendExitConfig();
            this.DialogResult = DialogResult.Cancel;
        }

        private void progrTimer_Tick(object sender, EventArgs e)
        {
            MessageBox.Show(HomeAlarm.Properties.Strings.RemoteProgrammingTimeout, HomeAlarm.Properties.Strings.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            // Fires only after progrTimer runs 300000 ms without a restart from UpdateBarStatus.
            this.DialogResult = DialogResult.Abort;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Detaches the handlers attached in the constructor; a new delegate for the same
                // method on this instance compares equal, so the removal takes effect.
                this.protocolMgr.CountUpdated -= new ProtocolManager.CountUpdatedDelegate(this.prMgr_CountUpdated);
                this.protocolMgr.ParameterError -= new ProtocolManager.ParameterErrorDelegate(this.prMgr_ParameterError);
                this.protocolMgr.TooManyAttempts -= new ProtocolManager.StringDelegate(this.protocolMgr_TooManyAttempts);
                this.protocolMgr.ExceptionMessage -= new ProtocolManager.StringDelegate(this.protocolMgr_ExceptionMessage);
                this.protocolMgr.ConfigCommandDone -= new ProtocolManager.ConfigCommandDelegate(this.prMgr_ConfigCmdDone);
                this.protocolMgr.ConfigCommandError -= new ProtocolManager.ConfigCommandDelegate(this.prMgr_ConfigCmdError);
                this.protocolMgr.TestCommandDone -= new ProtocolManager.TestCommandDelegate(this.prMgr_TestCmdDone);
                this.protocolMgr.TestCommandError -= new ProtocolManager.TestCommandDelegate(this.prMgr_TestCmdError);
                this.protocolMgr.RemoteProgrammingEvent -= new ProtocolManager.RemoteProgrammingDelegate(this.prMgr_RemoteProgramming);
            }
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// With ControlBox off, the exit button is the only control on the form that closes it; the
        /// timer belongs to components and is disposed with it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.pBar = new ProgressBar();
            this.btnExit = new Button();
            this.labelProgress = new Label();
            this.progrTimer = new Timer(this.components);
            base.SuspendLayout();
            this.pBar.Location = new Point(12, 12);
            this.pBar.Name = "pBar";
            this.pBar.Size = new Size(583, 23);
            this.pBar.Style = ProgressBarStyle.Continuous;
            this.pBar.TabIndex = 0;
            this.btnExit.Cursor = Cursors.Default;
            this.btnExit.Location = new Point(253, 41);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(75, 23);
            this.btnExit.TabIndex = 1;
            this.btnExit.Text = "Fechar";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.labelProgress.AutoSize = true;
            this.labelProgress.Location = new Point(12, 44);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new Size(30, 13);
            this.labelProgress.TabIndex = 2;
            this.labelProgress.Text = "0 / 0";
            this.progrTimer.Interval = 300000;
            this.progrTimer.Tick += new EventHandler(this.progrTimer_Tick);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(602, 72);
            base.ControlBox = false;
            base.Controls.Add(this.labelProgress);
            base.Controls.Add(this.btnExit);
            base.Controls.Add(this.pBar);
            base.Name = "UploadForm";
            this.Text = "Progress";
            base.Load += new EventHandler(this.UploadForm_Load);
            base.Shown += new EventHandler(this.UploadForm_Shown);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Carries the int argument when UpdateBar or UpdateBarStatus is marshalled through
        /// BeginInvoke.
        /// </summary>
        public delegate void UpdateValueDelegate(int value);

        /// <summary>
        /// Used to marshal WriteConfiguration and StartRemoteProgramming onto the UI thread.
        /// </summary>
        private delegate void VoidDelegate();
    }
}
