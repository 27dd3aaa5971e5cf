/*
 * Runs a download as a chain driven by ProtocolManager events. Shown queues the firmware version
 * messages and EnterConfig. The EnterConfig reply queues the search messages, and each
 * CountUpdated moves the bar. When the queue drains, UpdateBar queues the parameter reads, and
 * after those ExitConfig. The ExitConfig reply raises DownloadOver and closes the dialog with OK.
 * The exception, retry and parameter error events queue ExitConfig and close with Abort. The three
 * flags stop each stage from starting twice and ExitConfig from being queued more than once.
 * Handlers are attached in the constructor and detached in Dispose.
 */
namespace HomeAlarm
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
    using System.Windows.Forms;

    /// <summary>
    /// Dialog that reads a client's parameters from the panel in two parts: first it finds which
    /// users, zones, PGMs and keypads exist, then it reads the parameters of what was found. The
    /// replies reach the client through MainForm's ParameterChanged subscription.
    /// </summary>
    public class DownloadForm : Form
    {
        /// <summary>
        /// Set to null in Dispose once its handlers are removed.
        /// </summary>
        private ProtocolManager protocolMgr;
        /// <summary>
        /// The client whose message lists supply every queued message except EnterConfig and
        /// ExitConfig.
        /// </summary>
        private Client activeClient;
        private ProgressBar pBar;
        private Button btnExit;
        private Label labelStatus;
        private Label labelProgress;
        /// <summary>
        /// Set on the first EnterConfig response so a repeated response never queues the search
        /// twice.
        /// </summary>
        private bool findStarted = false;
        /// <summary>
        /// Set when the search queue is empty and the parameter reads are queued.
        /// </summary>
        private bool readStarted = false;
        /// <summary>
        /// Guards SendExitConfig so that cancel, errors and the end of the read stage together
        /// queue at most one ExitConfig.
        /// </summary>
        private bool exitSent = false;
        private IContainer components = null;

        /// <summary>
        /// Raised just before the dialog closes with OK, after the ExitConfig reply.
        /// </summary>
        public event Action DownloadOver;

        public DownloadForm()
        {
            this.InitializeComponent();
        }

        public DownloadForm(ProtocolManager mgr, Client cl, string title)
            : this()
        {
            this.DoubleBuffered = true;
            this.protocolMgr = mgr;
            // The handlers are attached here, before Start is called in Shown.
            this.protocolMgr.CountUpdated += new ProtocolManager.CountUpdatedDelegate(this.prMgr_CountUpdated);
            this.protocolMgr.ParameterError += new ProtocolManager.ParameterErrorDelegate(this.prMgr_ParameterError);
            this.protocolMgr.TooManyAttempts += new ProtocolManager.StringDelegate(this.protocolMgr_TooManyAttempts);
            this.protocolMgr.ExceptionMessage += new ProtocolManager.StringDelegate(this.protocolMgr_ExceptionMessage);
            this.protocolMgr.ConfigCommandDone += new ProtocolManager.ConfigCommandDelegate(this.prMgr_ConfigCmdDone);
            this.protocolMgr.ConfigCommandError += new ProtocolManager.ConfigCommandDelegate(this.prMgr_ConfigCmdError);
            this.protocolMgr.TestCommandDone += new ProtocolManager.TestCommandDelegate(this.prMgr_TestCmdDone);
            this.protocolMgr.TestCommandError += new ProtocolManager.TestCommandDelegate(this.prMgr_TestCmdError);
            this.Text = title;
            this.activeClient = cl;
        }

        private void DownloadForm_Load(object sender, EventArgs e)
        {
            this.labelStatus.Text = Strings.ProgressLoading;
            this.btnExit.Text = Strings.Cancel;
        }

        private void DownloadForm_Shown(object sender, EventArgs e)
        {
            // These are queued ahead of EnterConfig. Their ReadFwVersion reply lets
            // prMgr_TestCmdDone prepare the client's forbidden members and events by version.
            foreach (Message message in this.activeClient.HM2xxSoftwareVersion())
            {
                this.protocolMgr.SendMessage(message);
            }
            // The rest of the chain waits for this message's response, which arrives in
            // prMgr_ConfigCmdDone.
            this.protocolMgr.SendMessage(new ConfigCommandMessage(ConfigCommandMessage.CommandMode.EnterConfig, (ushort)ProductIdentificationNumber.HM220RF, 0x3b0));
            // Start is called only after the first messages have been queued.
            this.protocolMgr.Start();
        }

        private void QueueMessages(System.Collections.Generic.List<Message> messages)
        {
            foreach (Message message in messages)
            {
                this.protocolMgr.SendMessage(message);
            }
            // The maximum is the queue length after adding, so it also counts any messages still
            // pending. The value restarts at zero for each stage.
            this.pBar.Maximum = this.protocolMgr.GetMessageQCount();
            this.pBar.Value = 0;
        }

        private void SendExitConfig()
        {
            if (!this.exitSent)
            {
                this.protocolMgr.SendMessage(new ConfigCommandMessage(ConfigCommandMessage.CommandMode.ExitConfig));
                this.exitSent = true;
            }
        }

        /// <summary>
        /// value is the count of messages still queued. An empty search queue starts the
        /// parameter reads, and an empty read queue queues ExitConfig.
        /// </summary>
        private void UpdateBar(int value)
        {
            // Example: a maximum of 120 with 30 still queued gives a bar value of 90 and a label
            // reading 90/120 with 75 percent.
            this.pBar.Value = this.pBar.Maximum - value;
            this.labelProgress.Text = $"{this.pBar.Value}/{this.pBar.Maximum} : {((float) this.pBar.Value) / ((float) this.pBar.Maximum):P}";
            // findStarted stays false until the EnterConfig reply, so a drained queue during the
            // version reads starts nothing.
            if (this.findStarted && value == 0)
            {
                if (!this.readStarted)
                {
                    this.readStarted = true;
                    this.labelStatus.Text = Strings.DownloadStartingSecondPart;
                    // Queueing the reads resets the bar, and the next drain takes the else branch.
                    this.QueueMessages(this.activeClient.ReadParameters());
                }
                else
                {
                    // Every later drain, including those after ExitConfig is sent, arrives here;
                    // exitSent keeps this to one message.
                    this.SendExitConfig();
                }
            }
        }

        /// <summary>
        /// Like the retry and parameter error handlers, this queues ExitConfig before aborting.
        /// </summary>
        private void protocolMgr_ExceptionMessage(string error)
        {
            MessageBox.Show(error, Strings.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            this.SendExitConfig();
            this.DialogResult = DialogResult.Abort;
        }

        private void protocolMgr_TooManyAttempts(string error)
        {
            MessageBox.Show(string.Format(Strings.TooManyAttempts, error), Strings.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            this.SendExitConfig();
            this.DialogResult = DialogResult.Abort;
        }

        private void prMgr_ParameterError(ParameterError error)
        {
            MessageBox.Show(error.Message, Strings.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            this.SendExitConfig();
            this.DialogResult = DialogResult.Abort;
        }

        /// <summary>
        /// Completed config commands drive the chain. The first EnterConfig reply starts the search
        /// stage, and the ExitConfig reply ends the download.
        /// </summary>
        private void prMgr_ConfigCmdDone(ConfigCommandMessage.CommandMode mode, ProductIdentificationNumber device)
        {
            if (mode == ConfigCommandMessage.CommandMode.EnterConfigResponse)
            {
                // Only the first EnterConfig reply queues the search; a repeated reply is ignored.
                if (!this.findStarted)
                {
                    this.findStarted = true;
                    this.labelStatus.Text = Strings.PreDownloadProgress;
                    this.QueueMessages(this.activeClient.FindUserZonePGMKeyboards());
                }
            }
            else if (mode == ConfigCommandMessage.CommandMode.ExitConfigResponse)
            {
                if (this.DownloadOver != null)
                {
                    this.DownloadOver();
                }
                // OK is set only after the panel has answered ExitConfig.
                this.DialogResult = DialogResult.OK;
            }
        }

        private void prMgr_TestCmdDone(TestCommandResponseMessage.CommandMode mode, ushort version)
        {
            if (mode == TestCommandResponseMessage.CommandMode.ReadFwVersion)
            {
                // The version reply decides which general-config members and which events apply
                // before any of them are read.
                this.activeClient.GeneralConfig.PrepareForbiddenMembers(version);
                this.activeClient.Events.PrepareForbiddenEvents(version);
            }
        }

        private void prMgr_ConfigCmdError(ConfigCommandMessage.CommandMode mode, ProductIdentificationNumber device)
        {
            if (mode == ConfigCommandMessage.CommandMode.EnterConfigResponse)
            {
                MessageBox.Show(Strings.EnterConfigError, Strings.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // Error replies for other config modes are ignored and leave the dialog open.
                if (mode != ConfigCommandMessage.CommandMode.ExitConfigResponse)
                {
                    return;
                }
                MessageBox.Show(Strings.ExitConfigError, Strings.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // Unlike the exception, retry and parameter handlers, this aborts without queuing
            // ExitConfig.
            this.DialogResult = DialogResult.Abort;
        }

        private void prMgr_TestCmdError(TestCommandResponseMessage.CommandMode mode, ushort version)
        {
            if (mode == TestCommandResponseMessage.CommandMode.Ping)
            {
                MessageBox.Show(Strings.PingTestError, Strings.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (mode == TestCommandResponseMessage.CommandMode.EnterTestMode)
            {
                MessageBox.Show(Strings.EnterTestError, Strings.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (mode == TestCommandResponseMessage.CommandMode.ReadFwVersion)
            {
                MessageBox.Show(Strings.SoftwareTestError, Strings.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // Error replies for any other test mode are ignored.
                if (mode != TestCommandResponseMessage.CommandMode.ExitTestMode)
                {
                    return;
                }
                MessageBox.Show(Strings.ExitTestError, Strings.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            this.DialogResult = DialogResult.Abort;
        }

        private void prMgr_CountUpdated(int count)
        {
            // Counts can be reported from another thread. BeginInvoke posts UpdateBar to the UI
            // thread without waiting, because UpdateBar changes controls.
            if (base.InvokeRequired)
            {
                base.BeginInvoke(new Action<int>(this.UpdateBar), new object[] { count });
            }
            else
            {
                this.UpdateBar(count);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Cancel queues ExitConfig but closes at once, without waiting for the reply.
            this.SendExitConfig();
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The manager outlives the form, so every handler attached in the constructor is
        /// detached here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.protocolMgr != null)
                {
                    this.protocolMgr.CountUpdated -= this.prMgr_CountUpdated;
                    this.protocolMgr.ParameterError -= this.prMgr_ParameterError;
                    this.protocolMgr.TooManyAttempts -= this.protocolMgr_TooManyAttempts;
                    this.protocolMgr.ExceptionMessage -= this.protocolMgr_ExceptionMessage;
                    this.protocolMgr.ConfigCommandDone -= this.prMgr_ConfigCmdDone;
                    this.protocolMgr.ConfigCommandError -= this.prMgr_ConfigCmdError;
                    this.protocolMgr.TestCommandDone -= this.prMgr_TestCmdDone;
                    this.protocolMgr.TestCommandError -= this.prMgr_TestCmdError;
                    // Clearing the field makes a second Dispose skip the detaching.
                    this.protocolMgr = null;
                }
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pBar = new ProgressBar();
            this.btnExit = new Button();
            this.labelStatus = new Label();
            this.labelProgress = new Label();
            base.SuspendLayout();
            this.pBar.Location = new Point(12, 12);
            this.pBar.Name = "pBar";
            this.pBar.Size = new Size(583, 23);
            this.pBar.Style = ProgressBarStyle.Continuous;
            this.pBar.TabIndex = 0;
            this.btnExit.Location = new Point(520, 41);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(75, 23);
            this.btnExit.TabIndex = 1;
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new Point(12, 44);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.TabIndex = 2;
            this.labelProgress.AutoSize = true;
            this.labelProgress.Location = new Point(12, 62);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.TabIndex = 3;
            this.labelProgress.Text = "0 / 0";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(602, 84);
            base.ControlBox = false;
            base.Controls.Add(this.labelProgress);
            base.Controls.Add(this.labelStatus);
            base.Controls.Add(this.btnExit);
            base.Controls.Add(this.pBar);
            base.Name = "DownloadForm";
            base.StartPosition = FormStartPosition.CenterParent;
            base.Load += new EventHandler(this.DownloadForm_Load);
            base.Shown += new EventHandler(this.DownloadForm_Shown);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
