/*
 * Binds one alarm partition's settings to this panel in both directions. LoadPartition subscribes
 * to the partition's ElementChanged event, and currentPartition_ElementChanged copies every model
 * value into the controls; SetPartition runs that same refresh after copying another partition in.
 * In the other direction, each control's Leave handler writes its one value back to
 * currentPartition, and ibSave_Click writes all of them at once. Every handler except
 * SetScrollFocus reads currentPartition, as does SetPartition, so LoadPartition must run before
 * any of them.
 */
using System;
using System.Windows.Forms;
using HomeAlarm.Data.Elements;
using HomeAlarm.DataTypes;
using HomeAlarm.Properties;
using HomeAlarm.UI.Controls.Base;

namespace HomeAlarm.UI.Controls
{
    public partial class PartitionPanel : UserControl
    {
        /// <summary>
        /// Set by LoadPartition. The handlers and SetPartition read it without checking it first,
        /// so they assume a partition is already loaded.
        /// </summary>
        public Data.Elements.Partition currentPartition;

        public PartitionPanel()
        {
            InitializeComponent();

            labelArmModes.Text = Strings.ArmModes;
            labelAutoArmTime.Text = Strings.AutoArmTime;
            labelAutoRearmTime.Text = Strings.AutoRearmTime;
            labelBellDings.Text = Strings.BellDings;
            labelEntryDelayTime1.Text = Strings.EntryDelayTime1;
            labelEntryDelayTime2.Text = Strings.EntryDelayTime2;
            labelExitDelayTime.Text = Strings.ExitDelayTime;
            cbExitTimeRestart.Text = Strings.ExitTimeRestart;
            labelIntelligentZoneTime.Text = Strings.IntelligentZoneTime;
            labelNoActivityArmTime.Text = Strings.NoActivityArmTime;

            // The designer leaves cbEnable unchecked, so the settings area starts disabled until a
            // loaded partition's Enabled value checks the box.
            panelFill.Enabled = cbEnable.Checked;
        }

        public void LoadPartition(Data.Elements.Partition partition)
        {
            // The partition loaded before is detached, so only the shown one updates the panel.
            Unload();
            currentPartition = partition;

            currentPartition.ElementChanged += new BaseElement.ElementChangedDelegate(currentPartition_ElementChanged);

            labelHeader.Text = Strings.Partition + " " + currentPartition.ID;

            // Checkboxes are built only on the first load, and later loads reuse them. This holds
            // only if every partition has the same ArmModes and BellDings members with the same
            // weights.
            if (mctArmModes.Controls.Count == 0)
                foreach (BoolByteField member in currentPartition.ArmModes.Members)
                    mctArmModes.AddCheckbox(member.Name, member.Weight);
            if (mctBellDings.Controls.Count == 0)
                foreach (BoolByteField member in currentPartition.BellDings.Members)
                    mctBellDings.AddCheckbox(member.Name, member.Weight);

            // Called directly so the controls show the new partition right away, because
            // ElementChanged would otherwise fire only on a later change. Its last step sets
            // cbEnable.Checked, which can raise cbEnable_CheckedChanged and toggle panelFill.
            currentPartition_ElementChanged(currentPartition);

            // Partition 1 with an empty TemplateName gets no enable box. A partition with any
            // template name is forced enabled and its box is hidden. Any other partition, for
            // example ID 2 with no template, shows the box bound to its Enabled value.
            if (partition.ID == 1 && partition.TemplateName.Value == "")
                cbEnable.Visible = cbEnable.Enabled = false;
            else
            {
                cbEnable.Visible = cbEnable.Enabled = true;
                if (partition.TemplateName.Value != "")
                {
                    // Setting Checked before hiding the box raises CheckedChanged, which also
                    // stores Enabled = true in the model.
                    cbEnable.Checked = true;
                    cbEnable.Visible = false;
                }
            }
        }

        /// <summary>
        /// Stops the loaded partition's changes from reaching this panel; LoadPartition attaches
        /// the next one.
        /// </summary>
        public void Unload()
        {
            if (currentPartition != null)
                currentPartition.ElementChanged -= currentPartition_ElementChanged;
        }

        public void SetPartition(Data.Elements.Partition part)
        {
            // The refresh is called explicitly, so the controls show the copied values whatever
            // Update itself raises.
            currentPartition.Update(part);
            currentPartition_ElementChanged(currentPartition);
        }

        /// <summary>
        /// Overwrites every control from currentPartition, so any text typed but not yet committed
        /// is replaced by the model's value.
        /// </summary>
        void currentPartition_ElementChanged(BaseElement element)
        {
            cbExitTimeRestart.Checked = currentPartition.ExitTimeRestartEnabled.Value;
            tbAutoArmTime.Text = currentPartition.AutoArmTime.ToString();
            tbAutoRearmTime.Text = currentPartition.AutoRearmTime.ToString();
            tbEntryDelayTime1.Text = currentPartition.EntryDelayTime1.ToString();
            tbEntryDelayTime2.Text = currentPartition.EntryDelayTime2.ToString();
            tbExitDelayTime.Text = currentPartition.ExitDelayTime.ToString();
            tbIntelligentZoneTime.Text = currentPartition.IntelligentZoneTime.ToString();
            tbNoActivityArmTime.Text = currentPartition.NoActivityAutoArmTime.ToString();
            mctBellDings.Value = currentPartition.BellDings.Value;
            mctArmModes.Value = currentPartition.ArmModes.Value;
            cbEnable.Checked = currentPartition.Enabled.Value;
        }

        /// <summary>
        /// Mirrors the box into panelFill and the model. Unchecking partition 2 also runs the full
        /// save, so every other control's current value is written to the model as well.
        /// </summary>
        private void cbEnable_CheckedChanged(object sender, EventArgs e)
        {
            panelFill.Enabled = cbEnable.Checked;
            currentPartition.Enabled.Value = cbEnable.Checked;
            if(currentPartition.ID == 2 && !cbEnable.Checked)
                ibSave_Click(null, null);
        }

        /// <summary>
        /// The designer hides ibSave, so the call from cbEnable_CheckedChanged is the shown path
        /// here. The FromString results are not checked, unlike in the Leave handlers.
        /// </summary>
        private void ibSave_Click(object sender, EventArgs e)
        {
            currentPartition.ArmModes.SetValue(mctArmModes.Value);
            currentPartition.BellDings.SetValue(mctBellDings.Value);

            currentPartition.Enabled.Value = cbEnable.Checked;
            currentPartition.ExitTimeRestartEnabled.Value = cbExitTimeRestart.Checked;
            currentPartition.AutoArmTime.FromString(tbAutoArmTime.Text);
            currentPartition.AutoRearmTime.FromString(tbAutoRearmTime.Text);
            currentPartition.EntryDelayTime1.FromString(tbEntryDelayTime1.Text);
            currentPartition.EntryDelayTime2.FromString(tbEntryDelayTime2.Text);
            currentPartition.ExitDelayTime.FromString(tbExitDelayTime.Text);
            currentPartition.IntelligentZoneTime.FromString(tbIntelligentZoneTime.Text);
            currentPartition.NoActivityAutoArmTime.FromString(tbNoActivityArmTime.Text);
        }

        /// <summary>
        /// FromString stores the text first. The text is then parsed as a byte and compared with
        /// what the field kept, and a difference means the field rejected or changed the input. For
        /// example, "300" fails byte.TryParse, so the stored value is shown again, an error box
        /// appears and focus returns to the box; "12", if stored as 12, passes silently.
        /// </summary>
        private void tbEntryDelayTime1_Leave(object sender, EventArgs e)
        {
            byte parsed = 0;
            currentPartition.EntryDelayTime1.FromString(tbEntryDelayTime1.Text);
            if ((!byte.TryParse(tbEntryDelayTime1.Text, out parsed) || parsed != currentPartition.EntryDelayTime1.Value))
            {
                tbEntryDelayTime1.Text = currentPartition.EntryDelayTime1.ToString();
                MessageBox.Show(Strings.EntryDelayTimeOutOfBounds, Strings.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ((TextBox)sender).Focus();
            }
        }
        /// <summary>
        /// Same round-trip check as the first entry delay, shown in seconds.
        /// </summary>
        private void tbEntryDelayTime2_Leave(object sender, EventArgs e)
        {
            byte parsed = 0;
            currentPartition.EntryDelayTime2.FromString(tbEntryDelayTime2.Text);
            if ((!byte.TryParse(tbEntryDelayTime2.Text, out parsed) || parsed != currentPartition.EntryDelayTime2.Value))
            {
                tbEntryDelayTime2.Text = currentPartition.EntryDelayTime2.ToString();
                MessageBox.Show(Strings.EntryDelayTimeOutOfBounds, Strings.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ((TextBox)sender).Focus();
            }
        }
        /// <summary>
        /// Same round-trip check, for the exit delay, shown in seconds.
        /// </summary>
        private void tbExitDelayTime_Leave(object sender, EventArgs e)
        {
            byte parsed = 0;
            currentPartition.ExitDelayTime.FromString(tbExitDelayTime.Text);
            if ((!byte.TryParse(tbExitDelayTime.Text, out parsed) || parsed != currentPartition.ExitDelayTime.Value))
            {
                tbExitDelayTime.Text = currentPartition.ExitDelayTime.ToString();
                MessageBox.Show(Strings.ExitDelayTimeOutOfBounds, Strings.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ((TextBox)sender).Focus();
            }
        }
        /// <summary>
        /// The checkbox is committed only when focus leaves it or when the full save runs.
        /// </summary>
        private void cbExitTimeRestart_Leave(object sender, EventArgs e)
        {
            currentPartition.ExitTimeRestartEnabled.Value = cbExitTimeRestart.Checked;
        }
        
        /// <summary>
        /// Value holds the checked boxes of the table, and SetValue pushes it into the partition's
        /// ArmModes.
        /// </summary>
        private void mctArmModes_Leave(object sender, EventArgs e)
        {
            currentPartition.ArmModes.SetValue(mctArmModes.Value);
        }
        private void mctBellDings_Leave(object sender, EventArgs e)
        {
            currentPartition.BellDings.SetValue(mctBellDings.Value);
        }
        /// <summary>
        /// The "xx:xx" mask rules out the byte round trip, so only FromString's result decides
        /// validity. On failure, focus is not moved back to the box, unlike the other boxes.
        /// </summary>
        private void tbAutoArmTime_Leave(object sender, EventArgs e)
        {
            if (!currentPartition.AutoArmTime.FromString(tbAutoArmTime.Text))
            {
                tbAutoArmTime.Text = currentPartition.AutoArmTime.ToString();
                MessageBox.Show(Strings.InvalidTimeFormat);
            }
        }
        /// <summary>
        /// Same round-trip check, for a value shown in minutes.
        /// </summary>
        private void tbAutoRearmTime_Leave(object sender, EventArgs e)
        {
            byte parsed = 0;
            currentPartition.AutoRearmTime.FromString(tbAutoRearmTime.Text);
            if ((!byte.TryParse(tbAutoRearmTime.Text, out parsed) || parsed != currentPartition.AutoRearmTime.Value))
            {
                tbAutoRearmTime.Text = currentPartition.AutoRearmTime.ToString();
                MessageBox.Show(Strings.AutoRearmTimeOutOfBounds, Strings.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ((TextBox)sender).Focus();
            }
        }
        /// <summary>
        /// Same round-trip check, for a value shown in minutes.
        /// </summary>
        private void tbNoActivityArmTime_Leave(object sender, EventArgs e)
        {
            byte parsed = 0;
            currentPartition.NoActivityAutoArmTime.FromString(tbNoActivityArmTime.Text);
            if ((!byte.TryParse(tbNoActivityArmTime.Text, out parsed) || parsed != currentPartition.NoActivityAutoArmTime.Value))
            {
                tbNoActivityArmTime.Text = currentPartition.NoActivityAutoArmTime.ToString();
                MessageBox.Show(Strings.NoActivityAutoArmTimeOutOfBounds, Strings.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ((TextBox)sender).Focus();
            }
        }
        /// <summary>
        /// Same round-trip check, for a value shown in seconds.
        /// </summary>
        private void tbIntelligentZoneTime_Leave(object sender, EventArgs e)
        {
            byte parsed = 0;
            currentPartition.IntelligentZoneTime.FromString(tbIntelligentZoneTime.Text);
            if ((!byte.TryParse(tbIntelligentZoneTime.Text, out parsed) || parsed != currentPartition.IntelligentZoneTime.Value))
            {
                tbIntelligentZoneTime.Text = currentPartition.IntelligentZoneTime.ToString();
                MessageBox.Show(Strings.IntelligentZoneTimeOutOfBounds, Strings.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ((TextBox)sender).Focus();
            }
        }

        /// <summary>
        /// Wired to Click on the control and on panelFill. Clicking empty space moves focus to
        /// mctBellDings, so a box that held focus runs its Leave handler and its value is committed
        /// or rejected.
        /// </summary>
        internal void SetScrollFocus(object sender, EventArgs e)
        {
            mctBellDings.Focus();
        }
    }
}
