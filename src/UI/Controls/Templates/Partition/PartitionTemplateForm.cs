/*
 * Lists the partition templates of a PartitionTemplateManager in a PartitionTemplateTable. The
 * manager constructor fills the table. The add button opens PartitionTemplateEditForm seeded with
 * a new partition, and on OK saves the manager and reloads the table. The bottom button saves the
 * manager and closes with OK.
 */
using HomeAlarm.Data.Templates;
using HomeAlarm.Properties;
using HomeAlarm.UI.Controls.Base;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using HomeAlarm.UI.Controls.Templates.Partition;
using HomeAlarm.Data.Elements;

namespace HomeAlarm.UI.Controls.Templates.Partition
{
	public class PartitionTemplateForm : Form
	{
		private IContainer components = null;

		public PartitionTemplateManager mgr;

		private TableLayoutPanel tlpLayout;

		private Panel panelClientsHeader;

		private Label lblText;

		private ImageButton btnAdd;

		private ImageButton ibPartitionModelAdd;

		private Panel panelMiddle;

		private PartitionTemplateTable partTable;

        public PartitionTemplateForm()
		{
			this.InitializeComponent();
		}

		public PartitionTemplateForm(PartitionTemplateManager modelMgr)
		{
			this.InitializeComponent();
			this.mgr = modelMgr;
			this.partTable.LoadElements(this.mgr);
			this.Text = Strings.PartitionTemplates;
			this.lblText.Text = Strings.PartitionTemplatesMgmnt;
		}

		private void ibPartitionModelAdd_Click(object sender, EventArgs e)
		{
			this.mgr.Save();
			base.DialogResult = DialogResult.OK;
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			// The edit form gets this form's manager, so its UpdatePartition and Save act on the
			// same object.
			var f = new PartitionTemplateEditForm(this.mgr);
			f.AddPartition();

			if (f.ShowDialog() == DialogResult.OK)
			{
                // f.mgr is the manager passed in above, since the edit form sets it only in its
                // constructor.
                this.mgr = f.mgr;
                this.mgr.Save();
                // Reloading rebuilds every row, so the new template appears in the list.
                this.partTable.LoadElements(this.mgr);
			}
			// A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
			f.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PartitionTemplateForm));
            this.tlpLayout = new System.Windows.Forms.TableLayoutPanel();
            this.panelClientsHeader = new System.Windows.Forms.Panel();
            this.lblText = new System.Windows.Forms.Label();
            this.panelMiddle = new System.Windows.Forms.Panel();
            this.ibPartitionModelAdd = new HomeAlarm.UI.Controls.Base.ImageButton();
            this.btnAdd = new HomeAlarm.UI.Controls.Base.ImageButton();
            this.partTable = new HomeAlarm.UI.Controls.Templates.Partition.PartitionTemplateTable();
            this.tlpLayout.SuspendLayout();
            this.panelClientsHeader.SuspendLayout();
            this.panelMiddle.SuspendLayout();
            this.SuspendLayout();
            // tlpLayout
            this.tlpLayout.ColumnCount = 1;
            this.tlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLayout.Controls.Add(this.ibPartitionModelAdd, 0, 2);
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
            // panelClientsHeader
            this.panelClientsHeader.AutoSize = true;
            this.panelClientsHeader.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelClientsHeader.Controls.Add(this.lblText);
            this.panelClientsHeader.Controls.Add(this.btnAdd);
            this.panelClientsHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelClientsHeader.Location = new System.Drawing.Point(3, 3);
            this.panelClientsHeader.Name = "panelClientsHeader";
            this.panelClientsHeader.Size = new System.Drawing.Size(984, 34);
            this.panelClientsHeader.TabIndex = 2;
            // lblText
            this.lblText.AutoSize = true;
            this.lblText.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblText.Location = new System.Drawing.Point(10, 6);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(233, 23);
            this.lblText.TabIndex = 2;
            this.lblText.Text = "Partition model management";
            // panelMiddle
            this.panelMiddle.AutoScroll = true;
            this.panelMiddle.Controls.Add(this.partTable);
            this.panelMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMiddle.Location = new System.Drawing.Point(3, 43);
            this.panelMiddle.Name = "panelMiddle";
            this.panelMiddle.Size = new System.Drawing.Size(984, 434);
            this.panelMiddle.TabIndex = 5;
            // ibPartitionModelAdd
            this.ibPartitionModelAdd.BackColor = System.Drawing.Color.Transparent;
            this.ibPartitionModelAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ibPartitionModelAdd.Dock = System.Windows.Forms.DockStyle.Right;
            this.ibPartitionModelAdd.FlatAppearance.BorderSize = 0;
            this.ibPartitionModelAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ibPartitionModelAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ibPartitionModelAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ibPartitionModelAdd.Image = ((System.Drawing.Image)(resources.GetObject("ibPartitionModelAdd.Image")));
            this.ibPartitionModelAdd.ImageDefault = ((System.Drawing.Image)(resources.GetObject("ibPartitionModelAdd.ImageDefault")));
            this.ibPartitionModelAdd.ImageHover = global::HomeAlarm.Properties.Resources.bt_ok_hover;
            this.ibPartitionModelAdd.ImagePress = global::HomeAlarm.Properties.Resources.bt_ok_press;
            this.ibPartitionModelAdd.Location = new System.Drawing.Point(912, 483);
            this.ibPartitionModelAdd.Name = "ibPartitionModelAdd";
            this.ibPartitionModelAdd.Size = new System.Drawing.Size(75, 34);
            this.ibPartitionModelAdd.TabIndex = 4;
            this.ibPartitionModelAdd.UseVisualStyleBackColor = true;
            this.ibPartitionModelAdd.Click += new System.EventHandler(this.ibPartitionModelAdd_Click);
            // btnAdd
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
            // partTable
            this.partTable.AutoSize = true;
            this.partTable.BackColor = System.Drawing.Color.White;
            this.partTable.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.partTable.ColumnCount = 4;
            this.partTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.partTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.partTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.partTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 122F));
            this.partTable.Dock = System.Windows.Forms.DockStyle.Top;
            this.partTable.Location = new System.Drawing.Point(0, 0);
            this.partTable.Name = "partTable";
            this.partTable.RowCount = 1;
            this.partTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.partTable.Size = new System.Drawing.Size(984, 2);
            this.partTable.TabIndex = 4;
            // PartitionTemplateForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(990, 520);
            this.Controls.Add(this.tlpLayout);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PartitionTemplateForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Partition models";
            this.tlpLayout.ResumeLayout(false);
            this.tlpLayout.PerformLayout();
            this.panelClientsHeader.ResumeLayout(false);
            this.panelClientsHeader.PerformLayout();
            this.panelMiddle.ResumeLayout(false);
            this.panelMiddle.PerformLayout();
            this.ResumeLayout(false);

		}
	}
}
