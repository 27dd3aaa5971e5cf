/*
 * Edits one partition template held by a PartitionTemplateManager, showing the partition in a
 * PartitionPanel and its template name in a text box. A caller builds the form with the manager,
 * then calls LoadPartition with an ID or element, or calls AddPartition, before showing it as a
 * dialog. Leaving the name box writes the name into the panel's current partition and asks the
 * manager to accept it. The save button saves the manager and closes with OK, or shows the
 * name-exists message when UpdatePartition returns false.
 */
using HomeAlarm.Data.Elements;
using HomeAlarm.Data.Templates;
using HomeAlarm.Properties;
using HomeAlarm.UI.Controls.Base;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace HomeAlarm.UI.Controls.Templates.Partition
{
	public class PartitionTemplateEditForm : Form
	{
		private IContainer components = null;

		/// <summary>
		/// Public so a caller can read the manager back after the dialog returns OK; only the
		/// manager constructor sets it.
		/// </summary>
		public PartitionTemplateManager mgr;

		private PartitionPanel partitionPanel;

		private ImageButton ibPartitionSave;

		private Label lblName;

		private TextBox tbName;

		public PartitionTemplateEditForm()
		{
			this.InitializeComponent();
		}

		public PartitionTemplateEditForm(PartitionTemplateManager partMgr)
		{
			this.InitializeComponent();
			this.mgr = partMgr;
			this.Text = Strings.PartitionTemplateEditTitle;
			this.lblName.Text = Strings.TemplateName;
		}

		public void LoadPartition(ushort id)
		{
			// The element returned by the manager is cast to Partition, so the ID must belong to a
			// partition the manager holds.
			this.LoadPartition((Data.Elements.Partition)this.mgr.GetElementByID(id));
		}

		public void LoadPartition(Data.Elements.Partition part)
		{
			this.partitionPanel.LoadPartition(part);
			this.tbName.Text = part.TemplateName.Value;
		}

		public void AddPartition()
		{
			// The new partition takes the manager's next free ID, but nothing here adds it to the
			// manager; it only reaches the manager through UpdatePartition on leave or save.
			Data.Elements.Partition partition = new Data.Elements.Partition(mgr.GetNextAvailableID());
			partition.TemplateName.Value = "Template";
			this.LoadPartition(partition);
		}

		private void tbName_Leave(object sender, EventArgs e)
		{
			// The name is written before the check, so a refused name stays on the current
			// partition until it is changed.
			this.partitionPanel.currentPartition.TemplateName.Value = this.tbName.Text;
			if (!this.mgr.UpdatePartition(this.partitionPanel.currentPartition))
			{
				MessageBox.Show(Strings.PartitionTemplateNameAlreadyExists);
				base.Focus();
			}
		}

		private void ibPartitionSave_Click(object sender, EventArgs e)
		{
			if (this.mgr.UpdatePartition(this.partitionPanel.currentPartition))
			{
				this.mgr.Save();
				base.DialogResult = DialogResult.OK;
			}
			else
			{
				MessageBox.Show(Strings.PartitionTemplateNameAlreadyExists);
				this.tbName.Focus();
			}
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PartitionTemplateEditForm));
            this.lblName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.ibPartitionSave = new HomeAlarm.UI.Controls.Base.ImageButton();
            this.partitionPanel = new HomeAlarm.UI.Controls.PartitionPanel();
            this.SuspendLayout();
            // lblName
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(18, 476);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(83, 13);
            this.lblName.TabIndex = 6;
            this.lblName.Text = "Template name:";
            // tbName
            this.tbName.Location = new System.Drawing.Point(114, 473);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(100, 20);
            this.tbName.TabIndex = 7;
            this.tbName.Leave += new System.EventHandler(this.tbName_Leave);
            // ibPartitionSave
            this.ibPartitionSave.BackColor = System.Drawing.Color.Transparent;
            this.ibPartitionSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ibPartitionSave.FlatAppearance.BorderSize = 0;
            this.ibPartitionSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ibPartitionSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ibPartitionSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ibPartitionSave.Image = ((System.Drawing.Image)(resources.GetObject("ibPartitionSave.Image")));
            this.ibPartitionSave.ImageDefault = ((System.Drawing.Image)(resources.GetObject("ibPartitionSave.ImageDefault")));
            this.ibPartitionSave.ImageHover = global::HomeAlarm.Properties.Resources.bt_ok_hover;
            this.ibPartitionSave.ImagePress = global::HomeAlarm.Properties.Resources.bt_ok_press;
            this.ibPartitionSave.Location = new System.Drawing.Point(358, 465);
            this.ibPartitionSave.Name = "ibPartitionSave";
            this.ibPartitionSave.Size = new System.Drawing.Size(54, 34);
            this.ibPartitionSave.TabIndex = 5;
            this.ibPartitionSave.UseVisualStyleBackColor = true;
            this.ibPartitionSave.Click += new System.EventHandler(this.ibPartitionSave_Click);
            // partitionPanel
            this.partitionPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.partitionPanel.Location = new System.Drawing.Point(0, 0);
            this.partitionPanel.Name = "partitionPanel";
            this.partitionPanel.Size = new System.Drawing.Size(436, 459);
            this.partitionPanel.TabIndex = 0;
            // PartitionTemplateEditForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(433, 513);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.ibPartitionSave);
            this.Controls.Add(this.partitionPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PartitionTemplateEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit partition template";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
