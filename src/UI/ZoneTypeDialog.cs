using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using HomeAlarm.Properties;

namespace HomeAlarm
{
    /// <summary>
    /// Modal choice of the kind of zone to add. The caller reads Selected after ShowDialog returns
    /// OK.
    /// </summary>
    public class ZoneTypeDialog : Form
    {
        /// <summary>
        /// Inside this class, Type names this enum rather than System.Type.
        /// </summary>
        public enum Type { Keyboard, Wired, Wireless }

        /// <summary>
        /// Set only by OK.
        /// </summary>
        public Type Selected = Type.Wired;

        private Label lblText;
        private RadioButton rbWired;
        private RadioButton rbWireless;
        private RadioButton rbKeyboard;
        private Button btnOK;
        private Button btnCancel;
        private IContainer components = null;

        public ZoneTypeDialog()
        {
            InitializeComponent();
            this.Text = Strings.AddingZoneTitle;
            this.lblText.Text = Strings.SelectZoneType;
            this.rbWired.Text = Strings.Wired;
            this.rbWireless.Text = Strings.Wireless;
            this.rbKeyboard.Text = Strings.Keyboard;
            this.btnOK.Text = Strings.OK;
            this.btnCancel.Text = Strings.Cancel;
        }

        /// <summary>
        /// OK has no DialogResult of its own, so only this assignment closes the dialog with OK.
        /// Cancel closes through its own DialogResult and leaves Selected untouched.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The three buttons share one parent, so at most one is checked. Wired, which the
            // designer checks, is also the fallback.
            if (rbKeyboard.Checked)
                Selected = Type.Keyboard;
            else if (rbWireless.Checked)
                Selected = Type.Wireless;
            else
                Selected = Type.Wired;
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
            this.lblText = new Label();
            this.rbWired = new RadioButton();
            this.rbWireless = new RadioButton();
            this.rbKeyboard = new RadioButton();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Location = new Point(12, 12);
            this.lblText.Name = "lblText";
            this.lblText.TabIndex = 0;
            // 
            // rbWired
            // 
            this.rbWired.AutoSize = true;
            this.rbWired.Checked = true;
            this.rbWired.Location = new Point(24, 36);
            this.rbWired.Name = "rbWired";
            this.rbWired.TabIndex = 1;
            this.rbWired.TabStop = true;
            // 
            // rbWireless
            // 
            this.rbWireless.AutoSize = true;
            this.rbWireless.Location = new Point(24, 60);
            this.rbWireless.Name = "rbWireless";
            this.rbWireless.TabIndex = 2;
            // 
            // rbKeyboard
            // 
            this.rbKeyboard.AutoSize = true;
            this.rbKeyboard.Location = new Point(24, 84);
            this.rbKeyboard.Name = "rbKeyboard";
            this.rbKeyboard.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(40, 116);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(140, 116);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ZoneTypeDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(256, 151);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.rbWired);
            this.Controls.Add(this.rbWireless);
            this.Controls.Add(this.rbKeyboard);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ZoneTypeDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
