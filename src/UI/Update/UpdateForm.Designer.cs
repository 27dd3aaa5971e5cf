namespace HomeAlarm.UI.Update
{
    partial class UpdateForm : global::System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbProxy = new System.Windows.Forms.CheckBox();
            this.pnProxy = new System.Windows.Forms.Panel();
            this.lblPwd = new System.Windows.Forms.Label();
            this.tbPwd = new System.Windows.Forms.TextBox();
            this.lblUser = new System.Windows.Forms.Label();
            this.tbUser = new System.Windows.Forms.TextBox();
            this.lblProxyURL = new System.Windows.Forms.Label();
            this.tbProxy = new System.Windows.Forms.TextBox();
            this.btnUpdt = new System.Windows.Forms.Button();
            this.btnCheck = new System.Windows.Forms.Button();
            this.lblCurVer = new System.Windows.Forms.Label();
            this.lblRemVer = new System.Windows.Forms.Label();
            this.lblCurV = new System.Windows.Forms.Label();
            this.lblRemV = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.pnProxy.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbProxy
            // 
            this.cbProxy.AutoSize = true;
            this.cbProxy.Location = new System.Drawing.Point(18, 6);
            this.cbProxy.Name = "cbProxy";
            this.cbProxy.Size = new System.Drawing.Size(73, 17);
            this.cbProxy.TabIndex = 1;
            this.cbProxy.Text = "Use proxy";
            this.cbProxy.UseVisualStyleBackColor = true;
            this.cbProxy.CheckedChanged += new System.EventHandler(this.cbProxy_CheckedChanged);
            // 
            // pnProxy
            // 
            this.pnProxy.Controls.Add(this.lblPwd);
            this.pnProxy.Controls.Add(this.tbPwd);
            this.pnProxy.Controls.Add(this.lblUser);
            this.pnProxy.Controls.Add(this.tbUser);
            this.pnProxy.Controls.Add(this.lblProxyURL);
            this.pnProxy.Controls.Add(this.tbProxy);
            this.pnProxy.Enabled = false;
            this.pnProxy.Location = new System.Drawing.Point(12, 29);
            this.pnProxy.Name = "pnProxy";
            this.pnProxy.Size = new System.Drawing.Size(373, 74);
            this.pnProxy.TabIndex = 2;
            // 
            // lblPwd
            // 
            this.lblPwd.AutoSize = true;
            this.lblPwd.Location = new System.Drawing.Point(204, 42);
            this.lblPwd.Name = "lblPwd";
            this.lblPwd.Size = new System.Drawing.Size(53, 13);
            this.lblPwd.TabIndex = 5;
            this.lblPwd.Text = "Password";
            this.lblPwd.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tbPwd
            // 
            this.tbPwd.Location = new System.Drawing.Point(275, 39);
            this.tbPwd.Name = "tbPwd";
            this.tbPwd.PasswordChar = '*';
            this.tbPwd.Size = new System.Drawing.Size(83, 20);
            this.tbPwd.TabIndex = 4;
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Location = new System.Drawing.Point(14, 42);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(29, 13);
            this.lblUser.TabIndex = 3;
            this.lblUser.Text = "User";
            // 
            // tbUser
            // 
            this.tbUser.Location = new System.Drawing.Point(106, 39);
            this.tbUser.Name = "tbUser";
            this.tbUser.Size = new System.Drawing.Size(83, 20);
            this.tbUser.TabIndex = 2;
            // 
            // lblProxyURL
            // 
            this.lblProxyURL.AutoSize = true;
            this.lblProxyURL.Location = new System.Drawing.Point(14, 15);
            this.lblProxyURL.Name = "lblProxyURL";
            this.lblProxyURL.Size = new System.Drawing.Size(58, 13);
            this.lblProxyURL.TabIndex = 1;
            this.lblProxyURL.Text = "Proxy URL";
            // 
            // tbProxy
            // 
            this.tbProxy.Location = new System.Drawing.Point(106, 12);
            this.tbProxy.Name = "tbProxy";
            this.tbProxy.Size = new System.Drawing.Size(252, 20);
            this.tbProxy.TabIndex = 0;
            // 
            // btnUpdt
            // 
            this.btnUpdt.Enabled = false;
            this.btnUpdt.Location = new System.Drawing.Point(220, 161);
            this.btnUpdt.Name = "btnUpdt";
            this.btnUpdt.Size = new System.Drawing.Size(75, 23);
            this.btnUpdt.TabIndex = 3;
            this.btnUpdt.Text = "Update";
            this.btnUpdt.UseVisualStyleBackColor = true;
            this.btnUpdt.Click += new System.EventHandler(this.btnUpdt_Click);
            // 
            // btnCheck
            // 
            this.btnCheck.Location = new System.Drawing.Point(91, 161);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(75, 23);
            this.btnCheck.TabIndex = 4;
            this.btnCheck.Text = "Check";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // lblCurVer
            // 
            this.lblCurVer.AutoSize = true;
            this.lblCurVer.Location = new System.Drawing.Point(9, 115);
            this.lblCurVer.Name = "lblCurVer";
            this.lblCurVer.Size = new System.Drawing.Size(81, 13);
            this.lblCurVer.TabIndex = 0;
            this.lblCurVer.Text = "Current version:";
            this.lblCurVer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRemVer
            // 
            this.lblRemVer.AutoSize = true;
            this.lblRemVer.Location = new System.Drawing.Point(9, 139);
            this.lblRemVer.Name = "lblRemVer";
            this.lblRemVer.Size = new System.Drawing.Size(84, 13);
            this.lblRemVer.TabIndex = 5;
            this.lblRemVer.Text = "Remote version:";
            // 
            // lblCurV
            // 
            this.lblCurV.AutoSize = true;
            this.lblCurV.Location = new System.Drawing.Point(104, 115);
            this.lblCurV.Name = "lblCurV";
            this.lblCurV.Size = new System.Drawing.Size(10, 13);
            this.lblCurV.TabIndex = 6;
            this.lblCurV.Text = "-";
            // 
            // lblRemV
            // 
            this.lblRemV.AutoSize = true;
            this.lblRemV.Location = new System.Drawing.Point(104, 139);
            this.lblRemV.Name = "lblRemV";
            this.lblRemV.Size = new System.Drawing.Size(10, 13);
            this.lblRemV.TabIndex = 7;
            this.lblRemV.Text = "-";
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Location = new System.Drawing.Point(320, 2);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 8;
            this.btnExit.Text = "button1";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Visible = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // UpdateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(397, 195);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.lblRemV);
            this.Controls.Add(this.lblCurV);
            this.Controls.Add(this.lblRemVer);
            this.Controls.Add(this.lblCurVer);
            this.Controls.Add(this.btnCheck);
            this.Controls.Add(this.btnUpdt);
            this.Controls.Add(this.pnProxy);
            this.Controls.Add(this.cbProxy);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateForm";
            this.ShowIcon = false;
            this.Text = "Update";
            this.Load += new System.EventHandler(this.UpdateForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UpdateForm_FormClosing);
            this.pnProxy.ResumeLayout(false);
            this.pnProxy.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private global::System.Windows.Forms.CheckBox cbProxy;
        private global::System.Windows.Forms.Panel pnProxy;
        private global::System.Windows.Forms.Button btnUpdt;
        private global::System.Windows.Forms.Button btnCheck;
        private global::System.Windows.Forms.Label lblCurVer;
        private global::System.Windows.Forms.Label lblRemVer;
        private global::System.Windows.Forms.Label lblPwd;
        private global::System.Windows.Forms.TextBox tbPwd;
        private global::System.Windows.Forms.Label lblUser;
        private global::System.Windows.Forms.TextBox tbUser;
        private global::System.Windows.Forms.Label lblProxyURL;
        private global::System.Windows.Forms.TextBox tbProxy;
        private global::System.Windows.Forms.Label lblCurV;
        private global::System.Windows.Forms.Label lblRemV;
        private global::System.Windows.Forms.Button btnExit;
    }
}
