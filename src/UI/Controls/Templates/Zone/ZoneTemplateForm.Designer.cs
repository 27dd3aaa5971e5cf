namespace HomeAlarm.UI.Controls.Templates.Zone
{
    partial class ZoneTemplateForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZoneTemplateForm));
            this.tlpLayout = new System.Windows.Forms.TableLayoutPanel();
            this.ibZoneModelAdd = new HomeAlarm.UI.Controls.Base.ImageButton();
            this.panelClientsHeader = new System.Windows.Forms.Panel();
            this.lblText = new System.Windows.Forms.Label();
            this.btnAdd = new HomeAlarm.UI.Controls.Base.ImageButton();
            this.panelMiddle = new System.Windows.Forms.Panel();
            this.zmTable = new HomeAlarm.UI.Controls.Templates.Zone.ZoneTemplateTable();
            this.tlpLayout.SuspendLayout();
            this.panelClientsHeader.SuspendLayout();
            this.panelMiddle.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpLayout
            // 
            this.tlpLayout.ColumnCount = 1;
            this.tlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLayout.Controls.Add(this.ibZoneModelAdd, 0, 2);
            this.tlpLayout.Controls.Add(this.panelClientsHeader, 0, 0);
            this.tlpLayout.Controls.Add(this.panelMiddle, 0, 1);
            this.tlpLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpLayout.Location = new System.Drawing.Point(0, 0);
            this.tlpLayout.Name = "tlpLayout";
            this.tlpLayout.RowCount = 3;
            this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpLayout.Size = new System.Drawing.Size(990, 520);
            this.tlpLayout.TabIndex = 0;
            // 
            // ibZoneModelAdd
            // 
            this.ibZoneModelAdd.BackColor = System.Drawing.Color.Transparent;
            this.ibZoneModelAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ibZoneModelAdd.Dock = System.Windows.Forms.DockStyle.Right;
            this.ibZoneModelAdd.FlatAppearance.BorderSize = 0;
            this.ibZoneModelAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ibZoneModelAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ibZoneModelAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ibZoneModelAdd.Image = ((System.Drawing.Image)(resources.GetObject("ibZoneModelAdd.Image")));
            this.ibZoneModelAdd.ImageDefault = ((System.Drawing.Image)(resources.GetObject("ibZoneModelAdd.ImageDefault")));
            this.ibZoneModelAdd.ImageHover = global::HomeAlarm.Properties.Resources.bt_ok_hover;
            this.ibZoneModelAdd.ImagePress = global::HomeAlarm.Properties.Resources.bt_ok_press;
            this.ibZoneModelAdd.Location = new System.Drawing.Point(912, 483);
            this.ibZoneModelAdd.Name = "ibZoneModelAdd";
            this.ibZoneModelAdd.Size = new System.Drawing.Size(75, 34);
            this.ibZoneModelAdd.TabIndex = 4;
            this.ibZoneModelAdd.UseVisualStyleBackColor = true;
            this.ibZoneModelAdd.Click += new System.EventHandler(this.ibZoneModelAdd_Click);
            // 
            // panelClientsHeader
            // 
            this.panelClientsHeader.AutoSize = true;
            this.panelClientsHeader.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelClientsHeader.Controls.Add(this.lblText);
            this.panelClientsHeader.Controls.Add(this.btnAdd);
            this.panelClientsHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelClientsHeader.Location = new System.Drawing.Point(3, 3);
            this.panelClientsHeader.Name = "panelClientsHeader";
            this.panelClientsHeader.Size = new System.Drawing.Size(984, 34);
            this.panelClientsHeader.TabIndex = 2;
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblText.Location = new System.Drawing.Point(10, 6);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(225, 23);
            this.lblText.TabIndex = 2;
            this.lblText.Text = "Zone template management";
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdd.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Image = global::HomeAlarm.Properties.Resources.bt_incluir_novo;
            this.btnAdd.ImageDefault = global::HomeAlarm.Properties.Resources.bt_incluir_novo;
            this.btnAdd.ImageHover = global::HomeAlarm.Properties.Resources.bt_incluir_novo_hover;
            this.btnAdd.ImagePress = global::HomeAlarm.Properties.Resources.bt_incluir_novo_press;
            this.btnAdd.Location = new System.Drawing.Point(825, 0);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(159, 34);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // panelMiddle
            // 
            this.panelMiddle.AutoScroll = true;
            this.panelMiddle.Controls.Add(this.zmTable);
            this.panelMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMiddle.Location = new System.Drawing.Point(3, 43);
            this.panelMiddle.Name = "panelMiddle";
            this.panelMiddle.Size = new System.Drawing.Size(984, 434);
            this.panelMiddle.TabIndex = 5;
            // 
            // zmTable
            // 
            this.zmTable.AutoSize = true;
            this.zmTable.BackColor = System.Drawing.Color.White;
            this.zmTable.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.zmTable.ColumnCount = 7;
            this.zmTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.zmTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24F));
            this.zmTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24F));
            this.zmTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 182F));
            this.zmTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 52F));
            this.zmTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 182F));
            this.zmTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.zmTable.Dock = System.Windows.Forms.DockStyle.Top;
            this.zmTable.Location = new System.Drawing.Point(0, 0);
            this.zmTable.Name = "zmTable";
            this.zmTable.RowCount = 1;
            this.zmTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.zmTable.Size = new System.Drawing.Size(984, 2);
            this.zmTable.TabIndex = 4;
            // 
            // ZoneTemplateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(990, 520);
            this.Controls.Add(this.tlpLayout);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ZoneTemplateForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zone templates";
            this.tlpLayout.ResumeLayout(false);
            this.tlpLayout.PerformLayout();
            this.panelClientsHeader.ResumeLayout(false);
            this.panelClientsHeader.PerformLayout();
            this.panelMiddle.ResumeLayout(false);
            this.panelMiddle.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tlpLayout;
        private System.Windows.Forms.Panel panelClientsHeader;
        private System.Windows.Forms.Label lblText;
        private Base.ImageButton btnAdd;
        private Base.ImageButton ibZoneModelAdd;
        private System.Windows.Forms.Panel panelMiddle;
        private ZoneTemplateTable zmTable;
    }
}
