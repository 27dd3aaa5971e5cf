/*
 * Edits one software user through a working copy. LoadUser must run before OK is pressed, because
 * it creates the copy that btnOK_Click fills. The OK handler writes the fields into that copy and
 * passes it to the manager's UpdateUser. Only when UpdateUser accepts it is the manager saved and
 * the dialog closed with OK. Closing any other way never reaches UpdateUser or Save.
 */
using HomeAlarm.Data.AccessControl;
using HomeAlarm.Data.Managers;
using HomeAlarm.Properties;
using HomeAlarm.UI.Controls.Client;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace HomeAlarm.UI.Controls.AccessControl
{
	/// <summary>
	/// Edits one software user on a copy; the copy replaces the stored user only when the manager
	/// accepts its name. The caller reads back mgr after an OK result.
	/// </summary>
	public class UserEditForm : Form
	{
		private IContainer components = null;

		/// <summary>
		/// Holds the same manager object that was passed to the constructor, not a copy of it.
		/// </summary>
		public SoftwareUserManager mgr;

		/// <summary>
		/// Created by LoadUser and null until then.
		/// </summary>
		private SoftwareUser user;

		private Label lblText;

		private Label lblName;

		private TextBox tbName;

		private Label lblPassword;

		private TextBox tbPassword;

		private Label lblDateOfBirth;

		private TextBox tbDateOfBirth;

		private CheckBox cbAdmin;

		private Panel panelClients;

		private ViewClientCheckboxes clientTable;

		private Button btnOK;

		/// <summary>
		/// Leaves mgr and the client table unset, so LoadUser and OK need the two-argument
		/// constructor.
		/// </summary>
		public UserEditForm()
		{
			this.InitializeComponent();
		}

		public UserEditForm(SoftwareUserManager userMgr, Clients clients)
		{
			this.InitializeComponent();
			this.mgr = userMgr;
			this.Text = Strings.UserEditTitle;
			this.lblText.Text = Strings.EditUser;
			this.lblName.Text = Strings.UserName + ":";
			this.lblPassword.Text = Strings.Password + ":";
			this.lblDateOfBirth.Text = Strings.Date + ":";
			this.cbAdmin.Text = Strings.Rights;
			this.btnOK.Text = Strings.OK;
			// The client rows are built here so that LoadUser can mark the ones this user may see.
			this.clientTable.Create(clients);
		}

		/// <summary>
		/// An ID the manager does not hold starts a new user.
		/// </summary>
		public void LoadUser(ushort id)
		{
			SoftwareUser stored = (SoftwareUser)this.mgr.GetElementByID(id);
			this.user = (stored != null) ? new SoftwareUser(stored) : new SoftwareUser();
			// The requested ID is set even on a copied user, so the edited or new user takes
			// exactly the ID that was passed in.
			this.user.ID = id;

			this.tbName.Text = this.user.Username.Value;
			this.tbDateOfBirth.Text = this.user.DateOfBirth.Value;
			this.cbAdmin.Checked = this.user.Admin.Value;
			this.clientTable.MarkVisible(this.user.VisibleClients);
		}

		/// <summary>
		/// A blank password keeps the old one; a new user must be given one.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			// Example: editing a stored user with the box left blank skips SetPassword and keeps
			// the existing hash.
			if (this.tbPassword.Text != "")
			{
				this.user.SetPassword(this.tbPassword.Text);
			}
			else if (this.user.PasswordHash.Value == "")
			{
				MessageBox.Show(Strings.InvalidPassword);
				this.tbPassword.Focus();
				return;
			}
			// The fields are written into the copy before UpdateUser. After a name clash the
			// changes stay in the copy, and pressing OK again retries with them.
			this.user.Username.Value = this.tbName.Text;
			this.user.DateOfBirth.Value = this.tbDateOfBirth.Text;
			this.user.Admin.Value = this.cbAdmin.Checked;
			this.user.VisibleClients = this.clientTable.GetMarked();

			if (!this.mgr.UpdateUser(this.user))
			{
				MessageBox.Show(Strings.UserNameAlreadyExists);
				this.tbName.Focus();
				return;
			}
			// Save runs only after the manager has accepted the user.
			this.mgr.Save();
			base.DialogResult = DialogResult.OK;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.lblText = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.lblDateOfBirth = new System.Windows.Forms.Label();
            this.tbDateOfBirth = new System.Windows.Forms.TextBox();
            this.cbAdmin = new System.Windows.Forms.CheckBox();
            this.panelClients = new System.Windows.Forms.Panel();
            this.clientTable = new HomeAlarm.UI.Controls.Client.ViewClientCheckboxes();
            this.btnOK = new System.Windows.Forms.Button();
            this.panelClients.SuspendLayout();
            this.SuspendLayout();
            // lblText
            this.lblText.AutoSize = true;
            this.lblText.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblText.Location = new System.Drawing.Point(10, 6);
            this.lblText.Name = "lblText";
            this.lblText.TabIndex = 0;
            // lblName
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 45);
            this.lblName.Name = "lblName";
            this.lblName.TabIndex = 1;
            // tbName
            this.tbName.Location = new System.Drawing.Point(140, 42);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(200, 20);
            this.tbName.TabIndex = 2;
            // lblPassword
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(12, 71);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.TabIndex = 3;
            // tbPassword
            this.tbPassword.Location = new System.Drawing.Point(140, 68);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Size = new System.Drawing.Size(200, 20);
            this.tbPassword.TabIndex = 4;
            this.tbPassword.UseSystemPasswordChar = true;
            // lblDateOfBirth
            this.lblDateOfBirth.AutoSize = true;
            this.lblDateOfBirth.Location = new System.Drawing.Point(12, 97);
            this.lblDateOfBirth.Name = "lblDateOfBirth";
            this.lblDateOfBirth.TabIndex = 5;
            // tbDateOfBirth
            this.tbDateOfBirth.Location = new System.Drawing.Point(140, 94);
            this.tbDateOfBirth.Name = "tbDateOfBirth";
            this.tbDateOfBirth.Size = new System.Drawing.Size(200, 20);
            this.tbDateOfBirth.TabIndex = 6;
            // cbAdmin
            this.cbAdmin.AutoSize = true;
            this.cbAdmin.Location = new System.Drawing.Point(140, 120);
            this.cbAdmin.Name = "cbAdmin";
            this.cbAdmin.TabIndex = 7;
            this.cbAdmin.UseVisualStyleBackColor = true;
            // panelClients
            this.panelClients.AutoScroll = true;
            this.panelClients.Controls.Add(this.clientTable);
            this.panelClients.Location = new System.Drawing.Point(12, 148);
            this.panelClients.Name = "panelClients";
            this.panelClients.Size = new System.Drawing.Size(456, 220);
            this.panelClients.TabIndex = 8;
            // clientTable
            this.clientTable.ColumnCount = 3;
            this.clientTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.clientTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.clientTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.clientTable.Dock = System.Windows.Forms.DockStyle.Top;
            this.clientTable.Name = "clientTable";
            this.clientTable.RowCount = 1;
            this.clientTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.clientTable.TabIndex = 0;
            // btnOK
            this.btnOK.Location = new System.Drawing.Point(393, 378);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // UserEditForm
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 413);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.lblDateOfBirth);
            this.Controls.Add(this.tbDateOfBirth);
            this.Controls.Add(this.cbAdmin);
            this.Controls.Add(this.panelClients);
            this.Controls.Add(this.btnOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.panelClients.ResumeLayout(false);
            this.panelClients.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
	}
}
