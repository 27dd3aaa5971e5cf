/*
 * Downloads an event buffer through a ProtocolManager and saves it as a semicolon-separated CSV
 * file. On load the form needs a manager and shows ConnectionForm: cancelling closes the form, and
 * OK configures the manager and enables file selection. A path typed into the text box is checked
 * on Enter or when focus leaves, and a path picked in the save dialog is accepted directly; either
 * one enables the transfer button. Transfer runs EventsRequester on a thread-pool thread, which
 * reaches the UI only through SetStatusText and SetEnableButton.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using HomeAlarm.Data.Managers;
using HomeAlarm.Protocol;
using HomeAlarm.Protocol.Messages;
using HomeAlarm.Properties;

namespace HomeAlarm.UI {
	public class ExportBufferForm : Form {
		private ProtocolManager protocolManager;
		private TableLayoutPanel tblLayoutMain;
		private GroupBox gbxConnection;
		private TableLayoutPanel tblLayoutConn;
		private Label lblPort;
		private Label lblPassSize;
		private Label lblPass;
		private Label lblPassValue;
		private Label lblPassSizeValue;
		private Label lblPortValue;
		private TableLayoutPanel tblLayoutConnButton;
		private Button btnConfigConn;
		private GroupBox gbxTransfer;
		private Label lblStatus;
		private TableLayoutPanel tblLayoutTransButton;
		private Button btnTransfer;
		private Panel pnlFilePath;
		private TextBox txtFilePath;
		private Button btnFilePath;
		private Label lblFile;

		public ExportBufferForm() {
			InitializeComponent();
			LoadLocale();
		}

		/// <summary>
		/// A manager is required, because the parameterless constructor leaves it null and OnLoad
		/// then closes the form.
		/// </summary>
		public ExportBufferForm(ProtocolManager protocolManager)
			: this() {
			this.protocolManager = protocolManager;
		}

		private void LoadLocale() {
			gbxTransfer.Text = Strings.ExportEventsBufferTransferTitle;
			btnTransfer.Text = Strings.ExportEventsBufferDoTransferText;
			lblFile.Text = Strings.ExportEventsBufferFile + ":";
			gbxConnection.Text = Strings.ExportEventsBufferConnection;
			btnConfigConn.Text = Strings.ExportEventsBufferConfigureConn;
			lblStatus.Text = Strings.ExportEventsBufferStatusIdle;
			this.Text = Strings.ExportEventsBufferTitle;

			lblPort.Text = Strings.SerialPortName + ":";
			lblPassSize.Text = Strings.PasswordLength + ":";
			lblPass.Text = Strings.Password + ":";
		}

		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			// Without a manager nothing can be transferred, so the form closes before the
			// connection dialog is shown.
			if (protocolManager == null) {
				this.Close();
				return;
			}
			using (ConnectionForm conn = new ConnectionForm()) {
				if (conn.ShowDialog() == DialogResult.OK) {
					lblPortValue.Text = conn.SerialPort;
					lblPassSizeValue.Text = conn.PSL.ToString();
					lblPassValue.Text = conn.Password;

					txtFilePath.Enabled = true;
					btnFilePath.Enabled = true;
					// Transfer stays disabled until a file path has been checked or chosen.
					btnTransfer.Enabled = false;
					protocolManager.Configure(conn.SerialPort, conn.PSL, conn.Password);
				}
				else {
					lblPortValue.Text = string.Empty;
					lblPassSizeValue.Text = string.Empty;
					lblPassValue.Text = string.Empty;

					txtFilePath.Enabled = false;
					btnFilePath.Enabled = false;
					btnTransfer.Enabled = false;

					this.Close();
				}
			}
		}

		private void SetStatusText(String text) {
			// Called from the worker thread, so the label update is queued to the UI thread with
			// BeginInvoke, which does not block the worker.
			if (this.InvokeRequired) {
				this.BeginInvoke(new Action<String>(SetStatusText), text);
				return;
			}
			lblStatus.Text = text;
		}

		/// <summary>
		/// This acts on whichever button is passed.
		/// </summary>
		private void SetEnableButton(Button button, Boolean value) {
			if (this.InvokeRequired) {
				this.BeginInvoke(new Action<Button, Boolean>(SetEnableButton), button, value);
				return;
			}
			button.Enabled = value;
		}

		/// <summary>
		/// An empty path disables transfer. An existing file must open for writing, and OpenWrite
		/// does not truncate, so its contents survive. A new file needs an existing folder. Any
		/// exception, including an invalid path, shows its message and disables transfer.
		/// </summary>
		private void ValidateFilePath() {
			if (txtFilePath.Text == string.Empty) {
				btnTransfer.Enabled = false;
				return;
			}
			try {
				if (System.IO.File.Exists(txtFilePath.Text)) {
					System.IO.File.OpenWrite(txtFilePath.Text).Close();
					btnTransfer.Enabled = true;
				}
				else {
					if (System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(txtFilePath.Text))) {
						btnTransfer.Enabled = true;
					}
					else {
						throw new Exception(String.Format("{0} [{1}]", Strings.ExportEventsBufferInvalidPath, txtFilePath.Text));
					}
				}
			}
			catch (Exception e) {
				btnTransfer.Enabled = false;
				MessageBox.Show(e.Message);
			}
		}
		#region UI Contorls Event Handlers

		private void btnConfigConn_Click(object sender, EventArgs e) {
			// Unlike OnLoad, cancelling here keeps the previous settings and the form stays open.
			using (ConnectionForm conn = new ConnectionForm()) {
				if (conn.ShowDialog() == DialogResult.OK) {
					lblPortValue.Text = conn.SerialPort;
					lblPassSizeValue.Text = conn.PSL.ToString();
					lblPassValue.Text = conn.Password;

					txtFilePath.Enabled = true;
					btnFilePath.Enabled = true;
					protocolManager.Configure(conn.SerialPort, conn.PSL, conn.Password);
				}
			}
		}

		private void btnFilePath_Click(object sender, EventArgs e) {
			using (SaveFileDialog sdlg = new SaveFileDialog()) {
				sdlg.AddExtension = true;
				sdlg.DefaultExt = ".csv";
				sdlg.Filter = Strings.ExportEventsBufferCSVDescription + " (*.csv)|*.csv";
				sdlg.OverwritePrompt = true;
				sdlg.Title = this.Text;
				// A typed path may contain invalid characters, which makes the Path methods throw,
				// so the dialog falls back to an empty starting folder.
				try {
					sdlg.InitialDirectory = System.IO.Path.GetDirectoryName(txtFilePath.Text);
				}
				catch (Exception) {
					sdlg.InitialDirectory = string.Empty;
				}
				try {
					sdlg.FileName = System.IO.Path.GetFileName(txtFilePath.Text);
				}
				catch (Exception) {
					sdlg.InitialDirectory = string.Empty;
				}

				if (sdlg.ShowDialog() == DialogResult.OK) {
					txtFilePath.Text = sdlg.FileName;
					// SaveFileDialog has already checked the folder and asked before overwriting,
					// so ValidateFilePath is not called here.
					btnTransfer.Enabled = true;
				}
			}
		}

		private void txtFilePath_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Enter) {
				ValidateFilePath();
			}
		}

		private void txtFilePath_TextChanged(object sender, EventArgs e) {

		}

		private void txtFilePath_Leave(object sender, EventArgs e) {
			ValidateFilePath();
		}

		private void btnTransfer_Click(object sender, EventArgs e) {
			if (protocolManager == null)
				return;
			// The serial download runs on a thread-pool thread so the form stays responsive.
			ThreadPool.QueueUserWorkItem(new WaitCallback(EventsRequester));
		}

		private void protocolManager_EventReceived(EventReport eventReceived) {
			SetStatusText(String.Format("{0}... [{1}]", Strings.ExportEventsBufferReceiving, eventReceived.EventNumber));
		}

		private void EventsRequester(object state) {
			SetStatusText(Strings.ExportEventsBufferReceiving);

			try {
				SetEnableButton(btnConfigConn, false);
				SetEnableButton(btnTransfer, false);
				SetEnableButton(btnFilePath, false);
				// Each received event updates the status with its number while the buffer
				// downloads.
				protocolManager.EventReceived += new Action<EventReport>(protocolManager_EventReceived);
				IEnumerable<EventReport> buffer = protocolManager.GetEventsBuffer();
				EventReport lastEvt = protocolManager.GetLastEvent();
				// EventNumber of the last event is used as the index of the newest slot in the
				// circular buffer. If that slot no longer matches, an event arrived during the
				// download and the export aborts.
				if (!lastEvt.Equals(buffer.ElementAt(lastEvt.EventNumber))) {
					throw new Exception("Ocorreu algum evento enquanto o buffer era descarregado!");
				}
				// Rotates the buffer so it runs from oldest to newest. For example, with 5 slots
				// and a last number of 2, Skip(3) yields slots 3 and 4, then Take(3) yields 0, 1
				// and 2.
				buffer = buffer.Skip(lastEvt.EventNumber + 1).Concat(buffer.Take(lastEvt.EventNumber + 1));
				SetStatusText(Strings.ExportEventsBufferSavingFile);
				Int32 i = 0;
				// The whole CSV, starting with the header line, is built in memory and then
				// written as UTF-8, replacing the file.
				System.IO.File.WriteAllText(txtFilePath.Text,
					buffer.Reverse().Aggregate(Strings.ExportEventsBufferCSVHeader + "\r\n", (acc, bEvent) => {
						// Reverse puts the newest event first as row 1. EventID+1 is the key for
						// the label and data-type lookups. A zone/user number of 0 is written
						// bare; any other number is prefixed with the user or zone word.
						acc = string.Format("{0}\"{1}\";{2};{3};{4};\"{5}\";{6};{7}\r\n",
							acc,
							(++i).ToString(),
							bEvent.EventDateTime.ToString(),
							bEvent.EventQualifier.ToString(),
							bEvent.EventCode.ToString(),
							Data.Managers.Events.GetLabel((byte)(bEvent.EventID + 1)),
							bEvent.ZoneOrUserNumber == 0 ?
									bEvent.ZoneOrUserNumber.ToString() :
									(Data.Managers.Events.GetDataType((byte)(bEvent.EventID + 1)) == Data.Managers.Events.ContactIDDataType.User ?
											Strings.ExportEventsBufferUser + " " :
											Strings.ExportEventsBufferZone + " ") + bEvent.ZoneOrUserNumber.ToString(),
							bEvent.PartitionNumber.ToString());
						return acc;
					}),
					Encoding.UTF8);
				SetStatusText(Strings.ExportEventsBufferDone);
			}
			catch (Exception ex) {
				MessageBox.Show(ex.Message);
				SetStatusText(Strings.ExportEventsBufferLoadingError);
			}
			finally {
				// Runs even after an error. Removing a new delegate works because delegates
				// compare equal by target and method. All three buttons are then re-enabled.
				protocolManager.EventReceived -= new Action<EventReport>(protocolManager_EventReceived);
				SetEnableButton(btnConfigConn, true);
				SetEnableButton(btnTransfer, true);
				SetEnableButton(btnFilePath, true);
			}
		}

		#endregion







		#region Designer Generated Code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			// InitializeComponent never assigns components, so only base disposal runs here.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private IContainer components = null;

		/// <summary>
		/// Lays out a fixed 180-pixel connection group beside a stretching transfer group.
		/// LoadLocale replaces the captions set here, and OnLoad replaces the value label texts.
		/// </summary>
		private void InitializeComponent() {
			this.tblLayoutMain = new System.Windows.Forms.TableLayoutPanel();
			this.gbxTransfer = new System.Windows.Forms.GroupBox();
			this.tblLayoutTransButton = new System.Windows.Forms.TableLayoutPanel();
			this.btnTransfer = new System.Windows.Forms.Button();
			this.lblStatus = new System.Windows.Forms.Label();
			this.pnlFilePath = new System.Windows.Forms.Panel();
			this.txtFilePath = new System.Windows.Forms.TextBox();
			this.btnFilePath = new System.Windows.Forms.Button();
			this.lblFile = new System.Windows.Forms.Label();
			this.gbxConnection = new System.Windows.Forms.GroupBox();
			this.tblLayoutConn = new System.Windows.Forms.TableLayoutPanel();
			this.lblPort = new System.Windows.Forms.Label();
			this.lblPassSize = new System.Windows.Forms.Label();
			this.lblPass = new System.Windows.Forms.Label();
			this.lblPassValue = new System.Windows.Forms.Label();
			this.lblPassSizeValue = new System.Windows.Forms.Label();
			this.lblPortValue = new System.Windows.Forms.Label();
			this.tblLayoutConnButton = new System.Windows.Forms.TableLayoutPanel();
			this.btnConfigConn = new System.Windows.Forms.Button();
			this.tblLayoutMain.SuspendLayout();
			this.gbxTransfer.SuspendLayout();
			this.tblLayoutTransButton.SuspendLayout();
			this.pnlFilePath.SuspendLayout();
			this.gbxConnection.SuspendLayout();
			this.tblLayoutConn.SuspendLayout();
			this.tblLayoutConnButton.SuspendLayout();
			this.SuspendLayout();
			// 
			// tblLayoutMain
			// 
			this.tblLayoutMain.ColumnCount = 2;
			this.tblLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
			this.tblLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblLayoutMain.Controls.Add(this.gbxTransfer, 0, 0);
			this.tblLayoutMain.Controls.Add(this.gbxConnection, 0, 0);
			this.tblLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tblLayoutMain.Location = new System.Drawing.Point(0, 0);
			this.tblLayoutMain.Name = "tblLayoutMain";
			this.tblLayoutMain.RowCount = 1;
			this.tblLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblLayoutMain.Size = new System.Drawing.Size(402, 109);
			this.tblLayoutMain.TabIndex = 0;
			// 
			// gbxTransfer
			// 
			this.gbxTransfer.Controls.Add(this.tblLayoutTransButton);
			this.gbxTransfer.Controls.Add(this.lblStatus);
			this.gbxTransfer.Controls.Add(this.pnlFilePath);
			this.gbxTransfer.Controls.Add(this.lblFile);
			this.gbxTransfer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbxTransfer.Location = new System.Drawing.Point(183, 3);
			this.gbxTransfer.Name = "gbxTransfer";
			this.gbxTransfer.Size = new System.Drawing.Size(216, 103);
			this.gbxTransfer.TabIndex = 1;
			this.gbxTransfer.TabStop = false;
			this.gbxTransfer.Text = "Transfer";
			// 
			// tblLayoutTransButton
			// 
			this.tblLayoutTransButton.ColumnCount = 3;
			this.tblLayoutTransButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tblLayoutTransButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.tblLayoutTransButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tblLayoutTransButton.Controls.Add(this.btnTransfer, 1, 0);
			this.tblLayoutTransButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tblLayoutTransButton.Location = new System.Drawing.Point(3, 76);
			this.tblLayoutTransButton.Margin = new System.Windows.Forms.Padding(0);
			this.tblLayoutTransButton.Name = "tblLayoutTransButton";
			this.tblLayoutTransButton.RowCount = 1;
			this.tblLayoutTransButton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblLayoutTransButton.Size = new System.Drawing.Size(210, 24);
			this.tblLayoutTransButton.TabIndex = 3;
			// 
			// btnTransfer
			// 
			this.btnTransfer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnTransfer.Location = new System.Drawing.Point(65, 0);
			this.btnTransfer.Margin = new System.Windows.Forms.Padding(0);
			this.btnTransfer.Name = "btnTransfer";
			this.btnTransfer.Size = new System.Drawing.Size(80, 24);
			this.btnTransfer.TabIndex = 0;
			this.btnTransfer.Text = "Transfer";
			this.btnTransfer.UseVisualStyleBackColor = true;
			this.btnTransfer.Click += new System.EventHandler(this.btnTransfer_Click);
			// 
			// lblStatus
			// 
			this.lblStatus.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblStatus.Location = new System.Drawing.Point(3, 56);
			this.lblStatus.Margin = new System.Windows.Forms.Padding(0);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(210, 20);
			this.lblStatus.TabIndex = 2;
			this.lblStatus.Text = "Error receiving events buffer!";
			this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pnlFilePath
			// 
			this.pnlFilePath.Controls.Add(this.txtFilePath);
			this.pnlFilePath.Controls.Add(this.btnFilePath);
			this.pnlFilePath.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlFilePath.Location = new System.Drawing.Point(3, 36);
			this.pnlFilePath.Name = "pnlFilePath";
			this.pnlFilePath.Size = new System.Drawing.Size(210, 20);
			this.pnlFilePath.TabIndex = 1;
			// 
			// txtFilePath
			// 
			this.txtFilePath.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtFilePath.Location = new System.Drawing.Point(0, 0);
			this.txtFilePath.Name = "txtFilePath";
			this.txtFilePath.Size = new System.Drawing.Size(183, 20);
			this.txtFilePath.TabIndex = 1;
			this.txtFilePath.TextChanged += new System.EventHandler(this.txtFilePath_TextChanged);
			this.txtFilePath.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFilePath_KeyDown);
			this.txtFilePath.Leave += new System.EventHandler(this.txtFilePath_Leave);
			// 
			// btnFilePath
			// 
			this.btnFilePath.AutoSize = true;
			this.btnFilePath.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnFilePath.Location = new System.Drawing.Point(183, 0);
			this.btnFilePath.Name = "btnFilePath";
			this.btnFilePath.Size = new System.Drawing.Size(27, 20);
			this.btnFilePath.TabIndex = 1;
			this.btnFilePath.Text = "...";
			this.btnFilePath.UseVisualStyleBackColor = true;
			this.btnFilePath.Click += new System.EventHandler(this.btnFilePath_Click);
			// 
			// lblFile
			// 
			this.lblFile.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblFile.Location = new System.Drawing.Point(3, 16);
			this.lblFile.Name = "lblFile";
			this.lblFile.Size = new System.Drawing.Size(210, 20);
			this.lblFile.TabIndex = 0;
			this.lblFile.Text = "File";
			// 
			// gbxConnection
			// 
			this.gbxConnection.Controls.Add(this.tblLayoutConn);
			this.gbxConnection.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbxConnection.Location = new System.Drawing.Point(3, 3);
			this.gbxConnection.Name = "gbxConnection";
			this.gbxConnection.Size = new System.Drawing.Size(174, 103);
			this.gbxConnection.TabIndex = 0;
			this.gbxConnection.TabStop = false;
			this.gbxConnection.Text = "Connection";
			// 
			// tblLayoutConn
			// 
			this.tblLayoutConn.ColumnCount = 2;
			this.tblLayoutConn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblLayoutConn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.tblLayoutConn.Controls.Add(this.lblPort, 0, 0);
			this.tblLayoutConn.Controls.Add(this.lblPassSize, 0, 1);
			this.tblLayoutConn.Controls.Add(this.lblPass, 0, 2);
			this.tblLayoutConn.Controls.Add(this.lblPassValue, 1, 2);
			this.tblLayoutConn.Controls.Add(this.lblPassSizeValue, 1, 1);
			this.tblLayoutConn.Controls.Add(this.lblPortValue, 1, 0);
			this.tblLayoutConn.Controls.Add(this.tblLayoutConnButton, 0, 3);
			this.tblLayoutConn.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tblLayoutConn.Location = new System.Drawing.Point(3, 16);
			this.tblLayoutConn.Name = "tblLayoutConn";
			this.tblLayoutConn.RowCount = 4;
			this.tblLayoutConn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tblLayoutConn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tblLayoutConn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tblLayoutConn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tblLayoutConn.Size = new System.Drawing.Size(168, 84);
			this.tblLayoutConn.TabIndex = 0;
			// 
			// lblPort
			// 
			this.lblPort.AutoSize = true;
			this.lblPort.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPort.Location = new System.Drawing.Point(3, 0);
			this.lblPort.Name = "lblPort";
			this.lblPort.Size = new System.Drawing.Size(102, 20);
			this.lblPort.TabIndex = 0;
			this.lblPort.Text = "Port Name:";
			this.lblPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblPassSize
			// 
			this.lblPassSize.AutoSize = true;
			this.lblPassSize.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPassSize.Location = new System.Drawing.Point(3, 20);
			this.lblPassSize.Name = "lblPassSize";
			this.lblPassSize.Size = new System.Drawing.Size(102, 20);
			this.lblPassSize.TabIndex = 2;
			this.lblPassSize.Text = "Password length:";
			this.lblPassSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblPass
			// 
			this.lblPass.AutoSize = true;
			this.lblPass.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPass.Location = new System.Drawing.Point(3, 40);
			this.lblPass.Name = "lblPass";
			this.lblPass.Size = new System.Drawing.Size(102, 20);
			this.lblPass.TabIndex = 4;
			this.lblPass.Text = "Password:";
			this.lblPass.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblPassValue
			// 
			this.lblPassValue.AutoSize = true;
			this.lblPassValue.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPassValue.Location = new System.Drawing.Point(111, 40);
			this.lblPassValue.Name = "lblPassValue";
			this.lblPassValue.Size = new System.Drawing.Size(54, 20);
			this.lblPassValue.TabIndex = 5;
			this.lblPassValue.Text = "1234";
			this.lblPassValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblPassSizeValue
			// 
			this.lblPassSizeValue.AutoSize = true;
			this.lblPassSizeValue.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPassSizeValue.Location = new System.Drawing.Point(111, 20);
			this.lblPassSizeValue.Name = "lblPassSizeValue";
			this.lblPassSizeValue.Size = new System.Drawing.Size(54, 20);
			this.lblPassSizeValue.TabIndex = 3;
			this.lblPassSizeValue.Text = "4";
			this.lblPassSizeValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblPortValue
			// 
			this.lblPortValue.AutoSize = true;
			this.lblPortValue.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPortValue.Location = new System.Drawing.Point(111, 0);
			this.lblPortValue.Name = "lblPortValue";
			this.lblPortValue.Size = new System.Drawing.Size(54, 20);
			this.lblPortValue.TabIndex = 1;
			this.lblPortValue.Text = "COM10";
			this.lblPortValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tblLayoutConnButton
			// 
			this.tblLayoutConnButton.ColumnCount = 3;
			this.tblLayoutConn.SetColumnSpan(this.tblLayoutConnButton, 2);
			this.tblLayoutConnButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tblLayoutConnButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.tblLayoutConnButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tblLayoutConnButton.Controls.Add(this.btnConfigConn, 1, 0);
			this.tblLayoutConnButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tblLayoutConnButton.Location = new System.Drawing.Point(0, 60);
			this.tblLayoutConnButton.Margin = new System.Windows.Forms.Padding(0);
			this.tblLayoutConnButton.Name = "tblLayoutConnButton";
			this.tblLayoutConnButton.RowCount = 1;
			this.tblLayoutConnButton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblLayoutConnButton.Size = new System.Drawing.Size(168, 24);
			this.tblLayoutConnButton.TabIndex = 6;
			// 
			// btnConfigConn
			// 
			this.btnConfigConn.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnConfigConn.Location = new System.Drawing.Point(44, 0);
			this.btnConfigConn.Margin = new System.Windows.Forms.Padding(0);
			this.btnConfigConn.Name = "btnConfigConn";
			this.btnConfigConn.Size = new System.Drawing.Size(80, 24);
			this.btnConfigConn.TabIndex = 0;
			this.btnConfigConn.Text = "Configure";
			this.btnConfigConn.UseVisualStyleBackColor = true;
			this.btnConfigConn.Click += new System.EventHandler(this.btnConfigConn_Click);
			// 
			// ExportBufferForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(402, 109);
			this.Controls.Add(this.tblLayoutMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExportBufferForm";
			this.Text = "ExportBufferForm";
			this.tblLayoutMain.ResumeLayout(false);
			this.gbxTransfer.ResumeLayout(false);
			this.tblLayoutTransButton.ResumeLayout(false);
			this.pnlFilePath.ResumeLayout(false);
			this.pnlFilePath.PerformLayout();
			this.gbxConnection.ResumeLayout(false);
			this.tblLayoutConn.ResumeLayout(false);
			this.tblLayoutConn.PerformLayout();
			this.tblLayoutConnButton.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
