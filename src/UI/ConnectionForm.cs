/*
 * Gathers the settings for a panel connection in a modal dialog. The constructor fills the port
 * list from the ports the system reports and the length list from the members of a PasswordLength.
 * The OK handler checks the entries and only then copies them into the three properties. Cancel
 * and Escape close the dialog through the designer's CancelButton wiring and leave the properties
 * at their defaults.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using HomeAlarm.Data.Elements.Components;
using HomeAlarm.Properties;

namespace HomeAlarm
{
    /// <summary>
    /// Modal choice of the serial port, the panel's password length and its password. The caller
    /// reads SerialPort, PSL and Password after ShowDialog returns OK.
    /// </summary>
    public class ConnectionForm : Form
    {
        public string SerialPort { get; private set; }
        public int PSL { get; private set; }
        public string Password { get; private set; }

        private Label lblPort;
        private ComboBox cbPort;
        private Label lblPSL;
        private ComboBox cbPSL;
        private Label lblPassword;
        private TextBox tbPassword;
        private Button btnOK;
        private Button btnCancel;
        private IContainer components = null;

        public ConnectionForm()
        {
            InitializeComponent();
            this.Text = Strings.ConnectionForm;
            this.lblPort.Text = Strings.SerialPortName + ":";
            this.lblPSL.Text = Strings.PasswordLength + ":";
            this.lblPassword.Text = Strings.Password + ":";
            this.btnOK.Text = Strings.OK;
            this.btnCancel.Text = Strings.Cancel;

            this.cbPort.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
            // The port box is not a drop-down list, so with no ports found it starts empty, but a
            // name can still be typed into it.
            if (this.cbPort.Items.Count > 0)
                this.cbPort.SelectedIndex = 0;

            // The choices are those of the general configuration: 4 or 6 digits.
            PasswordLength length = new PasswordLength(0);
            foreach (var member in length.Members)
                this.cbPSL.Items.Add(member.Value);
            // If Members were empty, setting index 0 on an empty ComboBox would throw
            // ArgumentOutOfRangeException.
            this.cbPSL.SelectedIndex = 0;
        }

        /// <summary>
        /// OK closes the form only with a port and a password of exactly PSL digits.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            PasswordLength length = new PasswordLength(0);
            // The chosen text is parsed back into a PasswordLength, so the required digit count
            // comes from the same type that supplied the choices.
            length.FromString(cbPSL.Text);
            string pass = tbPassword.Text;

            // Example: with 4 chosen, "12a4" passes the length test but fails the digit pattern.
            // The pattern alone would accept an empty string, but the length test rejects it
            // whenever Value is above zero.
            if (cbPort.Text.Trim() == "" || pass.Length != length.Value || !System.Text.RegularExpressions.Regex.IsMatch(pass, "^[0-9]*$"))
            {
                MessageBox.Show(Strings.InvalidPassword, Strings.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            SerialPort = cbPort.Text.Trim();
            PSL = length.Value;
            Password = pass;
            // Setting DialogResult closes the modal form. The early return above leaves it open so
            // the entry can be corrected.
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblPort = new Label();
            this.cbPort = new ComboBox();
            this.lblPSL = new Label();
            this.cbPSL = new ComboBox();
            this.lblPassword = new Label();
            this.tbPassword = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new Point(12, 15);
            this.lblPort.Name = "lblPort";
            this.lblPort.TabIndex = 0;
            // 
            // cbPort
            // 
            this.cbPort.Location = new Point(140, 12);
            this.cbPort.Name = "cbPort";
            this.cbPort.Size = new Size(140, 21);
            this.cbPort.TabIndex = 1;
            // 
            // lblPSL
            // 
            this.lblPSL.AutoSize = true;
            this.lblPSL.Location = new Point(12, 42);
            this.lblPSL.Name = "lblPSL";
            this.lblPSL.TabIndex = 2;
            // 
            // cbPSL
            // 
            this.cbPSL.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPSL.Location = new Point(140, 39);
            this.cbPSL.Name = "cbPSL";
            this.cbPSL.Size = new Size(140, 21);
            this.cbPSL.TabIndex = 3;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new Point(12, 69);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.TabIndex = 4;
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new Point(140, 66);
            this.tbPassword.MaxLength = 6;
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Size = new Size(140, 20);
            this.tbPassword.TabIndex = 5;
            this.tbPassword.UseSystemPasswordChar = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(60, 100);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(160, 100);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ConnectionForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(296, 135);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.cbPort);
            this.Controls.Add(this.lblPSL);
            this.Controls.Add(this.cbPSL);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
