using HomeAlarm.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace HomeAlarm.UI.Help
{
    /// <summary>
    /// Modal box with the logo, the program's title and its version.
    /// </summary>
    public class About : Form
    {
        private PictureBox pbLogo;
        private Label lblTitle;
        private Label lblVersion;
        private Button btnOK;
        private IContainer components = null;

        public About()
        {
            InitializeComponent();
            this.Text = Strings.About;
            this.btnOK.Text = Strings.OK;
            this.pbLogo.Image = Resources.logo;

            // The version is formatted as in MainForm_Load.
            var assemblyVersion = Assembly.GetExecutingAssembly().GetName().Version;
            // Each part is padded to two digits and Revision is left out, so version 1.2.0 gives
            // "v01.02.00"; a part above 99 keeps all its digits.
            string version = string.Format("v{0:00}.{1:00}.{2:00}", assemblyVersion.Major, assemblyVersion.Minor, assemblyVersion.Build);
            // Every trailing ".00" is dropped: "v01.02.00" shows as "v01.02" and "v03.00.00" as
            // "v03". A zero inside, as in "v01.00.05", stays.
            version = Regex.Replace(version, @"(\.00)+$", "");

            this.lblTitle.Text = Application.ProductName;
            this.lblVersion.Text = Strings.Version + ": " + version;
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
            this.pbLogo = new PictureBox();
            this.lblTitle = new Label();
            this.lblVersion = new Label();
            this.btnOK = new Button();
            ((ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // pbLogo
            // 
            this.pbLogo.Location = new Point(12, 12);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new Size(120, 80);
            this.pbLogo.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbLogo.TabIndex = 0;
            this.pbLogo.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new Point(144, 30);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.TabIndex = 1;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new Point(144, 56);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(237, 104);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // About
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.ClientSize = new Size(324, 139);
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            ((ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
