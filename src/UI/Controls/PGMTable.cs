/*
 * Shows each visible PGM element from a data manager as one table row, with an ID label, name,
 * output type, zone, start and stop times, duration and a remove button in columns 0 to 7.
 * LoadElements rebuilds the headers, fills the rows and subscribes to the manager, so later
 * ElementChanged events redraw single rows through UpdateScreen. UpdateScreen creates a row's
 * controls on first use and refills them after that. The output-type combo then decides which of
 * the zone, time and duration fields are editable. GetPGMData reads a row back into its PGM, using
 * the zone limits set by SetMinMaxZones, and Unload removes the subscriptions when the manager is
 * a PGMs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using HomeAlarm.Data.Elements;
using HomeAlarm.Data.Managers;
using HomeAlarm.Exceptions;
using HomeAlarm.Properties;
using HomeAlarm.UI.Controls.Base;
using HomeAlarm.Utils;

namespace HomeAlarm.UI.Controls
{
	class PGMTable : CTableLayout
	{
		/// <summary>
		/// Both limits stay 0 until SetMinMaxZones is called, and GetPGMData passes them unchanged
		/// to UpdatePGM.
		/// </summary>
		private int MinZone = 0;
		private int MaxZone = 0;

		public void Create()
		{
			Clear();

			AddHeaderLabel("lblHeaderPGMID", Strings.ID, 0);
			AddHeaderLabel("lblHeaderPGMName", Strings.Name, 1);
			AddHeaderLabel("lblHeaderPGMOutputType", Strings.OutputType, 2);
			AddHeaderLabel("lblHeaderPGMZone", Strings.Zone, 3);
			AddHeaderLabel("lblHeaderPGMStartTime", Strings.StartTime, 4);
			AddHeaderLabel("lblHeaderPGMStopTime", Strings.StopTime, 5);
			AddHeaderLabel("lblHeaderPGMDuration", Strings.Duration, 6);
			AddHeaderLabel("lblHeaderPGMRemove", Strings.Remove, 7);
		}

		public void Unload()
		{
			// Detaches both handlers so the manager does not keep this table alive.
			if (dataManager != null && dataManager is PGMs)
			{
				this.DataChanged -= ((PGMs)dataManager).table_DataChanged;
				dataManager.ElementChanged -= new BaseDataManager.ElementChangedDelegate(this.UpdateElement);
				dataManager = null;
			}
		}

		public void SetMinMaxZones(int minZone, int maxZone)
		{
			this.MinZone = minZone;
			this.MaxZone = maxZone;
		}

		/// <summary>
		/// ValidateTime uses these colon markers to strip the separator before masking the text
		/// again.
		/// </summary>
		static string[] markers = new string[] { ":" };

		internal override void LoadElements(BaseDataManager manager)
		{
			Create();

			dataManager = manager;
			// Removing the handler before adding it keeps a single subscription when LoadElements
			// runs again with the same manager, because delegates with the same target and method
			// compare equal.
			dataManager.ElementChanged -= new BaseDataManager.ElementChangedDelegate(this.UpdateElement);
			dataManager.ElementChanged += new BaseDataManager.ElementChangedDelegate(this.UpdateElement);

			// Each element finds its own row by ID, and UpdateScreen skips elements that are not
			// PGMs or are not visible.
			for (int i = 0; i < dataManager.Elements.Count; i++)
			{
				BaseElement el = dataManager.Elements[i];
				UpdateScreen(el);
			}

			this.DataChanged -= manager.table_DataChanged;
			this.DataChanged += manager.table_DataChanged;
		}

		internal bool AddNewElement()
		{
			// A result of ushort.MaxValue means no ID between InitialID and LastID is free, so no
			// row is added and the caller gets false.
			ushort id = dataManager.GetNextAvailableID(((PGMs)dataManager).InitialID, ((PGMs)dataManager).LastID);
			if (id != ushort.MaxValue)
			{
				this.AddElement(new PGM(id));
				return true;
			}
			else
				return false;
		}

		internal PGM GetPGMData(int row)
		{
			ushort id = FetchIDFromRow(row);
			PGM data = (PGM)dataManager.GetElementByID(id);

			// Returns null for the header row, for a row that lacks any of columns 1 to 6, or for
			// an ID the manager does not know.
			if (GetControlFromPosition(1, row) == null ||
				GetControlFromPosition(2, row) == null ||
				GetControlFromPosition(3, row) == null ||
				GetControlFromPosition(4, row) == null ||
				GetControlFromPosition(5, row) == null ||
				GetControlFromPosition(6, row) == null ||
				row == 0 ||
				data == null)
				return null;

			try
			{
				// A courtesy pulse needs a non-zero duration, so "0", "00" or "000" is rejected.
				// The field is reset to "10" and focused, and null tells the caller that nothing
				// was updated.
				if((((CNumericTextBox)GetControlFromPosition(6, row)).Text == "0" ||
					((CNumericTextBox)GetControlFromPosition(6, row)).Text == "00" ||
					((CNumericTextBox)GetControlFromPosition(6, row)).Text == "000") &&
					data.OutputType.IsCourtesyPulse(((ComboBox)GetControlFromPosition(2, row)).Text))
				{
					MessageBox.Show(Strings.InvalidPGMDuration);
					((CNumericTextBox)GetControlFromPosition(6, row)).Text = "10";
					((CNumericTextBox)GetControlFromPosition(6, row)).Focus();
					return null;
				}

				// UpdatePGM receives the raw texts. If it throws a PGMException, the message is
				// shown and the row is redrawn from the element, but the element is still
				// returned.
				data.UpdatePGM(((CTextBox)GetControlFromPosition(1, row)).Text,
					((ComboBox)GetControlFromPosition(2, row)).Text,
					((CNumericTextBox)GetControlFromPosition(3, row)).Text,
					((CMaskedTextBox)GetControlFromPosition(4, row)).Text,
					((CMaskedTextBox)GetControlFromPosition(5, row)).Text,
					((CNumericTextBox)GetControlFromPosition(6, row)).Text, MinZone, MaxZone);
			}
			catch (PGMException ex)
			{
				MessageBox.Show(ex.Message);
				UpdateScreen(data);
			}

			return data;
		}

		public override void UpdateScreen(BaseElement element)
		{
			UpdateScreen(element, FindRowFromID(element.ID));
		}

		public override void UpdateScreen(BaseElement element, int row)
		{
			if (!(element is PGM) || !element.Visible.Value)
				return;

			PGM data = (PGM)element;
			// Each lookup below first increments col, so the order of these blocks must match the
			// header columns added in Create.
			int col = 0;

			// Layout is suspended while several controls may be created, and ResumeLayout at the
			// end applies one layout pass.
			this.SuspendLayout();

			// Create a row if it doesn't exist
			Label lblID = (Label)GetControlFromPosition(col, row);

			if (lblID == null)
			{
				lblID = AddLabel(String.Format("lblPGMID{0}", data.ID), col, row);
			}

			lblID.Text = data.ID.ToString();

			// Create a name text box if it doesn't exist
			CTextBox name = (CTextBox)GetControlFromPosition(++col, row);

			if (name == null)
			{
				name = AddTextBox(String.Format("tbPGMName{0}", data.ID), col, row, false);
			}

			name.Text = data.Name.ToString();

			// Create a types combo box if it doesn't exist
			ComboBox types = (ComboBox)GetControlFromPosition(++col, row);

			if (types == null)
			{
				types = AddComboBox(String.Format("cbPGMOutputType{0}", data.ID), col, row);
				types.Width = 220;

				// The choices are filled and the handler attached only when the combo is first
				// created, so a redraw does not add them twice.
				foreach (string output in data.OutputType.Members.Values)
				{
					types.Items.Add(output);
				}				

				types.SelectedIndexChanged += new EventHandler(this.cbPGMOutputType_Changed);
			}

			// Setting Text to a listed item can raise SelectedIndexChanged before the later
			// columns exist, which is why the handler checks each control for null.
			types.Text = data.OutputType.ToString();

			// Create a zone text box if it doesn't exist
			CNumericTextBox zone = (CNumericTextBox)GetControlFromPosition(++col, row);

			if (zone == null)
			{
				zone = AddTextBox(String.Format("tbPGMZone{0}", data.ID), col, row, 2);
			}

			zone.Text = data.Zone.ToString();

			// Create a start time text box if it doesn't exist
			CMaskedTextBox startTime = (CMaskedTextBox)GetControlFromPosition(++col, row);

			if (startTime == null)
			{
				// Start and stop times use the same "xx:xx" mask as ValidateTime.
				startTime = AddMaskedTextBox(String.Format("tbPGMStartTime{0}", data.ID), col, row, true, "xx:xx");
			}

			startTime.Text = data.StartTime.ToString();

			// Create a stop time text box if it doesn't exist
			CMaskedTextBox stopTime = (CMaskedTextBox)GetControlFromPosition(++col, row);

			if (stopTime == null)
			{
				stopTime = AddMaskedTextBox(String.Format("tbPGMStopTime{0}", data.ID), col, row, true, "xx:xx");
			}

			stopTime.Text = data.StopTime.ToString();

			// Create a duration text box if it doesn't exist
			CNumericTextBox duration = (CNumericTextBox)GetControlFromPosition(++col, row);

			if (duration == null)
			{
				duration = AddTextBox(String.Format("tbPGMDuration{0}", data.ID), col, row, 3);
			}

			duration.Text = data.Duration.ToString();

			// Create a button if it doesn't exist
			ImageButton remove = (ImageButton)GetControlFromPosition(++col, row);

			if (remove == null)
			{
				remove = AddImageButton(String.Format("btnPGMRemove{0}", data.ID), col, row, Resources.bt_empty);
				remove.Click += new EventHandler(this.RemoveElement);
			}

			// This call runs after every column exists, so the enabled states are correct even if
			// the earlier change event found missing controls.
			this.cbPGMOutputType_Changed(types, null);
			this.ResumeLayout();
		}

		private void cbPGMOutputType_Changed(object sender, EventArgs e)
		{
			if (sender is Control)
			{
				int row = GetRow((Control)sender);
				string PGMType = ((ComboBox)sender).Text;
				// The row's ID finds the element, and the element's OutputType classifies the
				// newly chosen type text.
				PGM element = (PGM)dataManager.GetElementByID(FetchIDFromRow(row));

				Control zone = GetControlFromPosition(3, row);
				Control startTime = GetControlFromPosition(4, row);
				Control stopTime = GetControlFromPosition(5, row);
				Control duration = GetControlFromPosition(6, row);

				// A programmed time uses start and stop times, and a courtesy pulse uses a
				// duration. Any other type disables all three fields, but only when all three
				// controls are present.
				if (element.OutputType.IsProgrammedTime(PGMType))
				{
					if (duration != null)
						duration.Enabled = false;

					if (startTime != null && stopTime != null)
						startTime.Enabled = stopTime.Enabled = true;
				}
				else if (element.OutputType.IsCourtesyPulse(PGMType))
				{
					if (duration != null)
						duration.Enabled = true;

					if (startTime != null && stopTime != null)
						startTime.Enabled = stopTime.Enabled = false;
				}
				else
				{
					if (startTime != null && stopTime != null && duration != null)
						duration.Enabled = startTime.Enabled = stopTime.Enabled = false;
				}

				// The zone is disabled for programmed-time and system-tamper types and enabled for
				// all other types.
				if (element.OutputType.IsProgrammedTime(PGMType) || element.OutputType.IsSystemTamper(PGMType))
				{
					if (zone != null)
						zone.Enabled = false;
				}
				else
				{
					if (zone != null)
						zone.Enabled = true;
				}
			}
		}

		protected override void RemoveElement(object sender, EventArgs e)
		{
			if (sender is Control)
			{
				// Nothing changes unless the user confirms with Yes.
				if (MessageBox.Show(Strings.RemovePGM, Strings.RemoveTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					int row = GetRow((Control)sender);

					this.SuspendLayout();

					if (dataManager != null)
					{
						// The ID must be read from the row before RemoveRow deletes it. The
						// element is only marked for removal in the manager, not removed from it
						// here.
						ushort id = FetchIDFromRow(row);
						((PGMs)dataManager).MarkForRemoval(id);
					}

					RemoveRow(row);
					this.ResumeLayout();
				}
			}
		}

		/// <summary>
		/// Strips the colon markers, masks the digits again as "xx:xx" and moves the caret by the
		/// change in text length. For example, if masking turns four characters into five, a caret
		/// at 4 moves to 5.
		/// </summary>
		private void ValidateTime(object sender, EventArgs e)
		{
			if (sender is CTextBox)
			{
				string value = Masks.ExtractMarkers(((CTextBox)sender).Text, markers);
				int start = ((CTextBox)sender).SelectionStart;
				int len = ((CTextBox)sender).Text.Length;

				((CTextBox)sender).Text = Masks.MaskValue("xx:xx", value, markers);
				((CTextBox)sender).SelectionStart = start + (((CTextBox)sender).Text.Length - len);
			}
		}
	}
}
