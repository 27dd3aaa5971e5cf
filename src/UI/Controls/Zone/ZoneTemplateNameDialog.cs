/*
 * A modal dialog that asks for a name. OK or Enter copies the text box into ModelName and closes
 * with DialogResult.OK; Cancel or Esc closes with DialogResult.Cancel. Callers read ModelName
 * after ShowDialog returns OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace HomeAlarm.UI.Controls.Zone
{
    public class ZoneTemplateNameDialog : Form
    { // ZoneTemplateNameDialog
        private TextBox tbName;
        private Button btnCancel;
        private Button btnOK;

        /// <summary>
        /// Stays empty unless OK was clicked.
        /// </summary>
        public string ModelName = "";

        private IContainer components = null;

        public ZoneTemplateNameDialog()
        { // ZoneTemplateNameDialog
            InitializeComponent();
        } // ZoneTemplateNameDialog

        private void btnOK_Click(object sender, EventArgs e)
        { // btnOK_Click
            ModelName = tbName.Text;
            // Setting DialogResult on a modal form closes it and becomes the value ShowDialog
            // returns.
            DialogResult = DialogResult.OK;
        } // btnOK_Click

        private void btnCancel_Click(object sender, EventArgs e)
        { // btnCancel_Click
            DialogResult = DialogResult.Cancel;
        } // btnCancel_Click

        protected override void Dispose(bool disposing)
        { // Dispose
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        } // Dispose

        #region Windows Form Designer generated code
        private void InitializeComponent()
        { // InitializeComponent
            this.tbName = new TextBox();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.SuspendLayout();
            // 
            // tbName
            // 
            this.tbName.Location = new Point(12, 12);
            this.tbName.Name = "tbName";
            this.tbName.Size = new Size(387, 20);
            this.tbName.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(242, 48);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(77, 48);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // ZoneTemplateNameDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(413, 83);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tbName);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ZoneModelNameDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Digite o nome desejado";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        } // InitializeComponent
        #endregion
    } // ZoneTemplateNameDialog
}
