/*
 * Shows the manager's users in a UserTable and adds new ones through a UserEditForm. That form
 * saves the manager itself, and afterwards the table is emptied and reloaded from mgr. The Enabled
 * checkbox is written to mgr only in the OK handler, which then saves again.
 */
using HomeAlarm.Data.AccessControl;
using HomeAlarm.Data.Managers;
using HomeAlarm.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace HomeAlarm.UI.Controls.AccessControl
{
	/// <summary>
	/// Lists the software users, creates new ones and turns the login on or off; the caller reads
	/// back mgr after the dialog closes.
	/// </summary>
	public class UserForm : Form
	{
		private IContainer components = null;

		public SoftwareUserManager mgr;

		private Clients clMgr;

		private TableLayoutPanel tlpLayout;

		private Panel panelHeader;

		private Label lblText;

		private Button btnAdd;

		private CheckBox cbEnabled;

		private Panel panelBottom;

		private Button btnOK;

		private Panel panelMiddle;

		private UserTable userTable;

		public UserForm()
		{
			this.InitializeComponent();
		}

		public UserForm(SoftwareUserManager userMgr, Clients clients)
		{
			this.InitializeComponent();
			this.mgr = userMgr;
			this.clMgr = clients;
			this.Text = Strings.SoftwareUsersTitle;
			this.lblText.Text = Strings.SoftwareUserManagement;
			this.btnAdd.Text = Strings.CreateUser;
			this.cbEnabled.Text = Strings.Enabled;
			// The box starts from the stored setting. Closing without OK leaves mgr.Enabled
			// unchanged, although users added in the meantime are already saved.
			this.cbEnabled.Checked = this.mgr.Enabled;
			this.btnOK.Text = Strings.OK;
			this.userTable.SetClients(this.clMgr);
			this.userTable.LoadElements(this.mgr);
		}

		/// <summary>
		/// The OK button keeps the login setting, saves the users and closes the list.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			this.mgr.Enabled = this.cbEnabled.Checked;
			this.mgr.Save();
			base.DialogResult = DialogResult.OK;
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			var f = new UserEditForm(this.mgr, this.clMgr);
			// The edit form receives the manager's next available ID for the new user.
			f.LoadUser(this.mgr.GetNextAvailableID());

			if (f.ShowDialog() == DialogResult.OK)
			{
				// f.mgr is the same manager that was handed to the edit form.
				this.mgr = f.mgr;
				// The table is emptied before it is reloaded, so it shows mgr as it stands after
				// the edit.
				this.userTable.Unload();
				this.userTable.LoadElements(this.mgr);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The table's rows are unloaded before the designer components are disposed.
				this.userTable.Unload();
				if (this.components != null)
					this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.tlpLayout = new System.Windows.Forms.TableLayoutPanel();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.lblText = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.cbEnabled = new System.Windows.Forms.CheckBox();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.panelMiddle = new System.Windows.Forms.Panel();
            this.userTable = new HomeAlarm.UI.Controls.AccessControl.UserTable();
            this.tlpLayout.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.panelMiddle.SuspendLayout();
            this.SuspendLayout();
            // tlpLayout
            this.tlpLayout.ColumnCount = 1;
            this.tlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLayout.Controls.Add(this.panelHeader, 0, 0);
            this.tlpLayout.Controls.Add(this.panelMiddle, 0, 1);
            this.tlpLayout.Controls.Add(this.panelBottom, 0, 2);
            this.tlpLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpLayout.Location = new System.Drawing.Point(0, 0);
            this.tlpLayout.Name = "tlpLayout";
            this.tlpLayout.RowCount = 3;
            this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpLayout.Size = new System.Drawing.Size(600, 420);
            this.tlpLayout.TabIndex = 0;
            // panelHeader
            this.panelHeader.Controls.Add(this.lblText);
            this.panelHeader.Controls.Add(this.btnAdd);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.TabIndex = 1;
            // lblText
            this.lblText.AutoSize = true;
            this.lblText.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblText.Location = new System.Drawing.Point(10, 6);
            this.lblText.Name = "lblText";
            this.lblText.TabIndex = 2;
            // btnAdd
            this.btnAdd.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(159, 34);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // panelBottom
            this.panelBottom.Controls.Add(this.cbEnabled);
            this.panelBottom.Controls.Add(this.btnOK);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.TabIndex = 3;
            // btnOK
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 34);
            this.btnOK.TabIndex = 5;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // cbEnabled
            this.cbEnabled.AutoSize = true;
            this.cbEnabled.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbEnabled.Name = "cbEnabled";
            this.cbEnabled.TabIndex = 3;
            this.cbEnabled.UseVisualStyleBackColor = true;
            // panelMiddle
            this.panelMiddle.AutoScroll = true;
            this.panelMiddle.Controls.Add(this.userTable);
            this.panelMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMiddle.Name = "panelMiddle";
            this.panelMiddle.TabIndex = 2;
            // userTable
            this.userTable.ColumnCount = 4;
            this.userTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.userTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.userTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.userTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.userTable.Dock = System.Windows.Forms.DockStyle.Top;
            this.userTable.Name = "userTable";
            this.userTable.RowCount = 1;
            this.userTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.userTable.TabIndex = 4;
            // UserForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 420);
            this.Controls.Add(this.tlpLayout);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.tlpLayout.ResumeLayout(false);
            this.tlpLayout.PerformLayout();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.panelMiddle.ResumeLayout(false);
            this.panelMiddle.PerformLayout();
            this.ResumeLayout(false);
		}
	}
}
