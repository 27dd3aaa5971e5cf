using HomeAlarm.UI.Controls.Base;
using HomeAlarm.UI.Controls.Client;
using HomeAlarm.Data.Elements;
using System;
using System.Windows.Forms;
using System.Drawing;



namespace HomeAlarm.UI
{
    partial class NewClientForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewClientForm));
            this.btnCancel = new HomeAlarm.UI.Controls.Base.ImageButton();
            this.clientPanel = new HomeAlarm.UI.Controls.Client.ClientPanel();
            this.ibSave = new HomeAlarm.UI.Controls.Base.ImageButton();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageDefault = ((System.Drawing.Image)(resources.GetObject("btnCancel.ImageDefault")));
            this.btnCancel.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnCancel.ImageHover")));
            this.btnCancel.ImagePress = ((System.Drawing.Image)(resources.GetObject("btnCancel.ImagePress")));
            this.btnCancel.Location = new System.Drawing.Point(558, 250);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(158, 37);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // clientPanel
            // 
            this.clientPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.clientPanel.Location = new System.Drawing.Point(0, 0);
            this.clientPanel.Name = "clientPanel";
            this.clientPanel.Size = new System.Drawing.Size(728, 298);
            this.clientPanel.TabIndex = 0;
            // 
            // ibSave
            // 
            this.ibSave.AutoSize = true;
            this.ibSave.BackColor = System.Drawing.Color.Transparent;
            this.ibSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ibSave.Enabled = false;
            this.ibSave.FlatAppearance.BorderSize = 0;
            this.ibSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ibSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ibSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ibSave.Image = global::HomeAlarm.Properties.Resources.bt_salvar;
            this.ibSave.ImageDefault = global::HomeAlarm.Properties.Resources.bt_salvar;
            this.ibSave.ImageHover = global::HomeAlarm.Properties.Resources.bt_salvar_hover;
            this.ibSave.ImagePress = global::HomeAlarm.Properties.Resources.bt_salvar_press;
            this.ibSave.Location = new System.Drawing.Point(374, 247);
            this.ibSave.Name = "ibSave";
            this.ibSave.Size = new System.Drawing.Size(163, 42);
            this.ibSave.TabIndex = 18;
            this.ibSave.UseVisualStyleBackColor = true;
            this.ibSave.Click += new System.EventHandler(this.ibSave_Click);
            // 
            // NewClientForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(728, 303);
            this.Controls.Add(this.ibSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.clientPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewClientForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "New Client";
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        private ImageButton btnCancel;
        private ClientPanel clientPanel;
        private ImageButton ibSave;
	}
}
