/*
 * Shows partition templates as a grid: a header row with ID, name, modify and remove columns, then
 * one row per manager element. LoadElements builds the grid and links it to the manager both ways.
 * The manager's ElementChanged calls UpdateElement, and the table's DataChanged calls the
 * manager's table_DataChanged. Each row's edit button opens PartitionTemplateEditForm and reloads
 * the whole grid on OK. Each row's remove button asks for confirmation, removes the element and
 * the row, then saves the manager. Unload drops both links and clears dataManager.
 */
using System;
using HomeAlarm.Data.Elements;
using HomeAlarm.Data.Managers;
using HomeAlarm.Data.Templates;
using HomeAlarm.Properties;
using HomeAlarm.UI.Controls.Base;
using System.Windows.Forms;

namespace HomeAlarm.UI.Controls.Templates.Partition
{
	internal class PartitionTemplateTable : CTableLayout
	{
		public void Create()
		{
			// Clearing first means each call leaves only the header row, with no earlier data
			// rows.
			base.Clear();
			AddHeaderLabel("lblHeaderPartitionID", Strings.ID, 0);
			AddHeaderLabel("lblHeaderPartitionName", Strings.Name, 1);
			AddHeaderLabel("lblHeaderPartitionModify", Strings.Modify, 2);
			AddHeaderLabel("lblHeaderPartitionRemove", Strings.Remove, 3);
		}

		/// <summary>
		/// Detaches the manager's handlers; call before dropping the table so the
		/// manager no longer gets its events.
		/// </summary>
		public void Unload()
		{
			if (this.dataManager != null && this.dataManager is PartitionTemplateManager)
			{
				this.DataChanged -= new CTableLayout.ChangedDelegate(((PartitionTemplateManager)this.dataManager).table_DataChanged);
				this.dataManager.ElementChanged -= new BaseDataManager.ElementChangedDelegate(this.UpdateElement);
				this.dataManager = null;
			}
		}

		/// <summary>
		/// Rebuilds the grid from scratch. Each call drops the manager's earlier UpdateElement and
		/// table_DataChanged subscriptions before adding them, so reloading never stacks handlers.
		/// </summary>
		internal override void LoadElements(BaseDataManager manager)
		{
			this.Create();
			this.dataManager = manager;
			this.dataManager.ElementChanged -= new BaseDataManager.ElementChangedDelegate(this.UpdateElement);
			this.dataManager.ElementChanged += new BaseDataManager.ElementChangedDelegate(this.UpdateElement);
			this.SuspendLayout();
			// AddRow returns the index of the row it appends for the element's ID, and
			// UpdateScreen fills that row's cells.
			for (int i = 0; i < this.dataManager.Elements.Count; i++)
			{
				BaseElement baseElement = this.dataManager.Elements[i];
				this.UpdateScreen(baseElement, this.AddRow(baseElement.ID));
			}
			this.ResumeLayout();
			// The cast means any manager that is not a PartitionTemplateManager throws here, after
			// the rows are already built.
			this.DataChanged -= new CTableLayout.ChangedDelegate(((PartitionTemplateManager)this.dataManager).table_DataChanged);
			this.DataChanged += new CTableLayout.ChangedDelegate(((PartitionTemplateManager)this.dataManager).table_DataChanged);
		}

		/// <summary>
		/// Appends a row for the partition without telling the manager, and always returns true.
		/// </summary>
		internal bool AddPartition(Data.Elements.Partition part)
		{
			this.SuspendLayout();
			this.UpdateScreen(part, this.AddRow(part.ID));
			this.ResumeLayout();

			return true;
		}

        public override void UpdateScreen(BaseElement element, int row)
        {
            // Elements that are not partitions leave the row untouched.
            if (!(element is Data.Elements.Partition))
                return;

            Data.Elements.Partition currentPartition = (Data.Elements.Partition)element;

            int column = 0;
            // Controls already in a cell are reused and only empty cells get new ones. Calling
            // this again for a row refreshes the labels without adding duplicates.
            Label lblTemplateID = (Label)base.GetControlFromPosition(column, row);
            if (lblTemplateID == null)
            {
                lblTemplateID = base.AddLabel(string.Format("lblPartitionID{0}", currentPartition.ID), column, row);
            }
            lblTemplateID.Text = currentPartition.ID.ToString();

            Label lblTemplateName = (Label)base.GetControlFromPosition(++column, row);
            if (lblTemplateName == null)
            {
                lblTemplateName = base.AddLabel(string.Format("lblPartitionName{0}", currentPartition.ID), column, row);
            }
            lblTemplateName.Text = currentPartition.TemplateName.ToString();

            // Click handlers are attached only when a button is created, so a refresh never
            // attaches them twice.
            ImageButton btnModifyTemplate = (ImageButton)base.GetControlFromPosition(++column, row);
            if (btnModifyTemplate == null)
            {
                btnModifyTemplate = base.AddImageButton(string.Format("btnPartitionModify{0}", currentPartition.ID), column, row, Resources.icon_edit);
                btnModifyTemplate.Click += ModifyElement;
            }

            ImageButton btnRemovePartition = (ImageButton)base.GetControlFromPosition(++column, row);
            if (btnRemovePartition == null)
            {
                btnRemovePartition = base.AddImageButton(string.Format("btnPartitionRemove{0}", currentPartition.ID), column, row, Resources.bt_empty);
                btnRemovePartition.Click += RemoveElement;
            }
        }

		protected override void RemoveElement(object sender, EventArgs e)
		{
			// Nothing happens unless the sender is a control and the user answers Yes.
			if (sender is Control && MessageBox.Show(Strings.RemovePartitionTemplate, Strings.RemoveTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				// The row comes from the clicked button's cell, and its ID is read before
				// RemoveRow deletes that row.
				int row = base.GetRow((Control)sender);
				if (this.dataManager != null)
				{
					this.dataManager.RemoveElement(base.FetchIDFromRow(row));
				}
				// The row is removed even when no manager is set, but the following Save casts
				// dataManager and needs it to be set.
				this.SuspendLayout();
				base.RemoveRow(row);
				this.ResumeLayout();
				((PartitionTemplateManager)this.dataManager).Save();
			}
		}

		protected void ModifyElement(object sender, EventArgs e)
		{
			if (sender is Control)
			{
				// The template ID is looked up from the row holding the clicked edit button.
				ushort id = base.FetchIDFromRow(base.GetRow((Control)sender));
				PartitionTemplateEditForm f = new PartitionTemplateEditForm((PartitionTemplateManager)this.dataManager);
				f.LoadPartition(id);
				if (f.ShowDialog() == DialogResult.OK)
				{
					// A full reload rebuilds the header and every row, so the edited name shows
					// up.
					LoadElements(f.mgr);
				}
				// The dialog is disposed by hand, since ShowDialog does not dispose it on close.
				f.Dispose();
			}
		}
	}
}
