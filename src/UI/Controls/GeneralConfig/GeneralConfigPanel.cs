/*
 * Binds a GeneralConfiguration to a WinForms panel of text boxes, check boxes, a combo box and a
 * checkbox table. LoadConfig copies every field into the controls, attaches the configuration's
 * Update to ConfigSave and starts a clock timer. From then on, most Leave handlers write their
 * field back into the configuration at once, and range-checked fields reset their box when the
 * value is rejected. The save button copies all controls again and raises ConfigSave. LoadConfig
 * must run before any editing, because the handlers dereference currentConfig without a null check
 * (only the timer tick checks it).
 */
using HomeAlarm.DataTypes;
using HomeAlarm.Data.Elements;
using HomeAlarm.Properties;
using HomeAlarm.UI.Controls.Base;
using System;
using System.Windows.Forms;

namespace HomeAlarm.UI.Controls.GeneralConfig
{
    public partial class GeneralConfigPanel : UserControl
    {
        /// <summary>
        /// Null until the first LoadConfig call; afterwards it is the configuration that every
        /// handler reads and writes, and the only one subscribed to ConfigSave.
        /// </summary>
        private GeneralConfiguration currentConfig;

        public GeneralConfigPanel()
        {
            // The designer texts are replaced right after InitializeComponent, so the labels and
            // check boxes show the Strings resources instead.
            this.InitializeComponent();
            this.labelBellCutOffTime.Text = Strings.BellCutOffTime;
            this.labelCodeLength.Text = Strings.PasswordLength;
            this.labelDate.Text = Strings.Date;
            this.labelTime.Text = Strings.Time;
            this.labelPanicType.Text = Strings.PanicType;
            this.labelPhoneCentral1.Text = Strings.PhoneCentral1;
            this.labelPhoneCentral2.Text = Strings.PhoneCentral2;
            this.labelPhoneContato1.Text = Strings.PhoneContato1;
            this.labelPhoneContato2.Text = Strings.PhoneContato2;
            this.labelPhoneContato3.Text = Strings.PhoneContato3;
            this.labelPhoneContato4.Text = Strings.PhoneContato4;
            this.labelPhoneContato5.Text = Strings.PhoneContato5;
            this.labelPhoneModem.Text = Strings.PhoneModem;
            this.labelSubscriberID.Text = Strings.SubscriberID;
            this.labelSwingerShutdown.Text = Strings.SwingerShutdown;
            this.labelPeriodicTestEventTime.Text = Strings.PeriodicTestEventTime;
            this.cbHornType.Text = Strings.HornType;
            this.labelWirelessKeepAliveTime.Text = Strings.WirelessKeepAliveTime;
            this.cbForcedDialing.Text = Strings.ForcedDialing;
            this.labelPeriodicTestDaysInterval.Text = Strings.PeriodicTestEventDaysInterval;
        }

        /// <summary>
        /// Fills each control from the configuration, rebuilds the code-length choices, subscribes
        /// the configuration to ConfigSave and starts the date/time timer. It can be called again
        /// to switch to another configuration.
        /// </summary>
        public void LoadConfig(GeneralConfiguration config)
        {
            // The configuration loaded before stops receiving this panel's saves.
            if (this.currentConfig != null)
                this.ConfigSave -= this.currentConfig.Update;
            this.currentConfig = config;
            this.tbBellCutOffTime.Text = this.currentConfig.BellCutOffTime.ToString();
            this.tbDate.Text = this.currentConfig.Date.ToString();

            this.tbPhoneCentral1.Text = this.currentConfig.Central1.ToString();
            this.tbPhoneCentral2.Text = this.currentConfig.Central2.ToString();
            this.tbPhoneContato1.Text = this.currentConfig.Contato1.ToString();
            this.tbPhoneContato2.Text = this.currentConfig.Contato2.ToString();
            this.tbPhoneContato3.Text = this.currentConfig.Contato3.ToString();
            this.tbPhoneContato4.Text = this.currentConfig.Contato4.ToString();
            this.tbPhoneContato5.Text = this.currentConfig.Contato5.ToString();
            this.tbPhoneModem.Text = this.currentConfig.Modem.ToString();

            // Pads to the four characters of the "xxxx" mask, e.g. a SubscriberID printed as "12"
            // is shown as "0012".
            this.tbSubscriberID.Text = this.currentConfig.SubscriberID.ToString().PadLeft(4, '0');
            this.tbSwingerShutdown.Text = this.currentConfig.SwingerShutdown.ToString();
            this.tbTime.Text = this.currentConfig.Time.ToString();
            this.tbPeriodicTestEventTime.Text = this.currentConfig.PeriodicTestEventTime.ToString();

            // The check box is the inverse of HornType: checked means HornType.Value is false.
            // ibSave_Click and cbHornType_Leave apply the same inversion on the way back.
            this.cbHornType.Checked = !this.currentConfig.HornType.Value;
            this.tbWirelessKeepAliveTime.Text = this.currentConfig.WirelessKeepAliveTime.ToString();
            this.cbForcedDialing.Checked = this.currentConfig.ForcedDialing.Value;

            this.tbPeriodicTestEventDaysInterval.Text = this.currentConfig.PeriodicTestDaysInterval.ToString();

            // The panic checkboxes are created only on the first load, when the table is empty.
            // Later loads reuse them and set only Value, so they keep the names and weights of the
            // first configuration's KeypadPanic members.
            if (this.mctPanicType.Controls.Count == 0)
            {
                foreach (BoolByteField item in this.currentConfig.KeypadPanic.Members)
                {
                    this.mctPanicType.AddCheckbox(item.Name, item.Weight);
                }
            }
            this.mctPanicType.Value = this.currentConfig.KeypadPanic.Value;

            // The designer items are discarded; the choices come from the configuration's
            // PasswordLength members. The handler of an earlier load is detached first, so it is
            // attached once below.
            this.cbCodeLength.SelectedIndexChanged -= this.cbCodeLength_SelectedIndexChanged;
            this.cbCodeLength.Items.Clear();
            foreach (string item in this.currentConfig.PasswordLength.Members.Values)
            {
                this.cbCodeLength.Items.Add(item);
            }
            this.cbCodeLength.SelectedItem = this.currentConfig.PasswordLength.ToString();
            // SelectedIndexChanged, not TextChanged: Mono raises no TextChanged for a new selection
            // in a drop-down list.
            this.cbCodeLength.SelectedIndexChanged += this.cbCodeLength_SelectedIndexChanged;

            // Attached after the controls are filled, and detached at the top of the next load, so
            // each save reaches only the configuration loaded last.
            this.ConfigSave += this.currentConfig.Update;

            // Called directly so the date and time boxes show the current clock at once, instead
            // of after the first 5000 ms interval.
            this.timerDateTime_Tick(null, null);
            this.timerDateTime.Start();
        }

        /// <summary>
        /// Only stops the clock; the ConfigSave subscription stays until the next LoadConfig.
        /// </summary>
        public void Unload()
        {
            this.timerDateTime.Stop();
        }

        /// <summary>
        /// Copies every control into the configuration before raising ConfigSave, so subscribers
        /// such as currentConfig.Update receive a complete element. The confirmation box appears
        /// only after all handlers have returned.
        /// </summary>
        private void ibSave_Click(object sender, EventArgs e)
        {
            this.currentConfig.BellCutOffTime.FromString(this.tbBellCutOffTime.Text);

            this.currentConfig.Central1.FromString(this.tbPhoneCentral1.Text);
            this.currentConfig.Central2.FromString(this.tbPhoneCentral2.Text);
            this.currentConfig.Contato1.FromString(this.tbPhoneContato1.Text);
            this.currentConfig.Contato2.FromString(this.tbPhoneContato2.Text);
            this.currentConfig.Contato3.FromString(this.tbPhoneContato3.Text);
            this.currentConfig.Contato4.FromString(this.tbPhoneContato4.Text);
            this.currentConfig.Contato5.FromString(this.tbPhoneContato5.Text);
            this.currentConfig.Date.FromString(this.tbDate.Text);
            this.currentConfig.HornType.Value = !this.cbHornType.Checked;
            this.currentConfig.WirelessKeepAliveTime.FromString(this.tbWirelessKeepAliveTime.Text);
            this.currentConfig.ForcedDialing.Value = this.cbForcedDialing.Checked;
            this.currentConfig.KeypadPanic.Value = this.mctPanicType.Value;
            this.currentConfig.Modem.FromString(this.tbPhoneModem.Text);
            this.currentConfig.PasswordLength.FromString(this.cbCodeLength.Text);
            this.currentConfig.SubscriberID.FromString(this.tbSubscriberID.Text);
            this.currentConfig.SwingerShutdown.FromString(this.tbSwingerShutdown.Text);
            this.currentConfig.Time.FromString(this.tbTime.Text);
            this.currentConfig.PeriodicTestEventTime.FromString(this.tbPeriodicTestEventTime.Text);
            this.currentConfig.PeriodicTestDaysInterval.FromString(this.tbPeriodicTestEventDaysInterval.Text);
            this.OnConfigSave(this.currentConfig);
            MessageBox.Show(Strings.ConfigSaved);
        }

        /// <summary>
        /// Runs at every timer tick and overwrites the date and time boxes with the local clock in
        /// the masks' "dd/MM/yy" and "HH:mm:ss" forms. Manual edits to those boxes therefore last
        /// until the next tick. The null check lets LoadConfig call this method directly.
        /// </summary>
        private void timerDateTime_Tick(object sender, EventArgs e)
        {
            DateTime dt = DateTime.Now;
            this.tbDate.Text = dt.ToString("dd/MM/yy");
            this.tbTime.Text = dt.ToString("HH:mm:ss");
            if (this.currentConfig != null)
            {
                this.currentConfig.Date.FromString(this.tbDate.Text);
                this.currentConfig.Time.FromString(this.tbTime.Text);
            }
        }

        /// <summary>
        /// Asks for confirmation whenever a new selection changes PasswordLength. Yes raises
        /// LengthChanged with the new value; No restores the previous value and reselects it. If
        /// the previous value was 6, ChangePasswordLength is shown; for any other previous value,
        /// ChangePasswordLength2 is shown.
        /// </summary>
        private void cbCodeLength_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty Text means nothing is selected, and then the configuration is left alone.
            if (this.cbCodeLength.Text != "")
            {
                // Taken before FromString, so the change can be detected and undone on No.
                byte previousValue = this.currentConfig.PasswordLength.Value;
                this.currentConfig.PasswordLength.FromString(this.cbCodeLength.Text);
                if (previousValue != this.currentConfig.PasswordLength.Value)
                {
                    DialogResult res;
                    if (previousValue == 6)
                    {
                        res = MessageBox.Show(Strings.ChangePasswordLength, Strings.Confirm, MessageBoxButtons.YesNo);
                    }
                    else
                    {
                        res = MessageBox.Show(Strings.ChangePasswordLength2, Strings.Confirm, MessageBoxButtons.YesNo);
                    }

                    if (res == DialogResult.Yes)
                    {
                        this.OnLengthChanged(this.currentConfig.PasswordLength.Value);
                    }
                    else
                    {
                        this.currentConfig.PasswordLength.Value = previousValue;
                        // Reselecting fires this handler again, but the value now equals the
                        // restored one, so no second prompt appears.
                        this.cbCodeLength.SelectedItem = this.currentConfig.PasswordLength.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Raised only after the user confirms a code-length change, carrying the new
        /// PasswordLength value.
        /// </summary>
        public event LengthChangedDelegate LengthChanged;

        public delegate void LengthChangedDelegate(byte len);

        /// <summary>
        /// The null check is needed because an event with no subscribers is null and calling it
        /// would throw.
        /// </summary>
        public void OnLengthChanged(byte len)
        {
            if (this.LengthChanged != null)
            {
                this.LengthChanged(len);
            }
        }

        public event SaveDelegate ConfigSave;

        public delegate void SaveDelegate(BaseElement element);

        /// <summary>
        /// Raised by ibSave_Click; LoadConfig subscribes the current configuration's Update, and
        /// other subscribers may be added from outside.
        /// </summary>
        public void OnConfigSave(BaseElement element)
        {
            if (this.ConfigSave != null)
            {
                this.ConfigSave(element);
            }
        }

        /// <summary>
        /// Detects rejection by parsing the text itself: if it is not a byte, or the stored value
        /// differs from what was typed after FromString, the box is reset to the stored value, an
        /// error is shown, and focus returns to the box.
        /// </summary>
        private void tbSwingerShutdown_Leave(object sender, EventArgs e)
        {
            byte val = 0;
            this.currentConfig.SwingerShutdown.FromString(this.tbSwingerShutdown.Text);
            if (!byte.TryParse(this.tbSwingerShutdown.Text, out val) || val != this.currentConfig.SwingerShutdown.Value)
            {
                this.tbSwingerShutdown.Text = this.currentConfig.SwingerShutdown.ToString();
                MessageBox.Show(Strings.SwingerShutdownOutOfBounds, Strings.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ((TextBox)sender).Focus();
            }
        }

        /// <summary>
        /// Same check as tbSwingerShutdown_Leave. The "xxx" mask allows up to 999, but
        /// byte.TryParse fails above 255: "300" resets the box to the stored value.
        /// </summary>
        private void tbBellCutOffTime_Leave(object sender, EventArgs e)
        {
            byte val = 0;
            this.currentConfig.BellCutOffTime.FromString(this.tbBellCutOffTime.Text);
            if (!byte.TryParse(this.tbBellCutOffTime.Text, out val) || val != this.currentConfig.BellCutOffTime.Value)
            {
                this.tbBellCutOffTime.Text = this.currentConfig.BellCutOffTime.ToString();
                MessageBox.Show(Strings.BellCutOffTimeOutOfBounds, Strings.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ((TextBox)sender).Focus();
            }
        }

        /// <summary>
        /// Writes the selection again on leaving. It causes no prompt, since only
        /// SelectedIndexChanged compares against the previous value.
        /// </summary>
        private void cbCodeLength_Leave(object sender, EventArgs e)
        {
            this.currentConfig.PasswordLength.FromString(this.cbCodeLength.Text);
        }

        /// <summary>
        /// The phone fields are copied without any check; CPhoneTextBox limits input to digits,
        /// '#', '*' and ','.
        /// </summary>
        private void tbPhoneContato5_Leave(object sender, EventArgs e)
        {
            this.currentConfig.Contato5.FromString(this.tbPhoneContato5.Text);
        }

        private void tbPhoneContato4_Leave(object sender, EventArgs e)
        {
            this.currentConfig.Contato4.FromString(this.tbPhoneContato4.Text);
        }

        private void tbPhoneContato2_Leave(object sender, EventArgs e)
        {
            this.currentConfig.Contato2.FromString(this.tbPhoneContato2.Text);
        }

        private void tbPhoneContato3_Leave(object sender, EventArgs e)
        {
            this.currentConfig.Contato3.FromString(this.tbPhoneContato3.Text);
        }

        private void tbPhoneContato1_Leave(object sender, EventArgs e)
        {
            this.currentConfig.Contato1.FromString(this.tbPhoneContato1.Text);
        }

        private void tbPhoneModem_Leave(object sender, EventArgs e)
        {
            this.currentConfig.Modem.FromString(this.tbPhoneModem.Text);
        }

        private void tbPhoneCentral2_Leave(object sender, EventArgs e)
        {
            this.currentConfig.Central2.FromString(this.tbPhoneCentral2.Text);
        }

        private void tbPhoneCentral1_Leave(object sender, EventArgs e)
        {
            this.currentConfig.Central1.FromString(this.tbPhoneCentral1.Text);
        }

        /// <summary>
        /// Applies the same inversion as LoadConfig: checked stores false.
        /// </summary>
        private void cbHornType_Leave(object sender, EventArgs e)
        {
            this.currentConfig.HornType.Value = !this.cbHornType.Checked;
        }

        /// <summary>
        /// Two rejections share one message. If FromString fails, the box is reset to the stored
        /// value. If the parsed value is below 15, the box gets the fixed text "06:00", but the
        /// configuration keeps the parsed value until the box is read again by a later Leave or a
        /// save.
        /// </summary>
        private void tbWirelessKeepAliveTime_Leave(object sender, EventArgs e)
        {
            if (!this.currentConfig.WirelessKeepAliveTime.FromString(this.tbWirelessKeepAliveTime.Text))
            {
                this.tbWirelessKeepAliveTime.Text = this.currentConfig.WirelessKeepAliveTime.ToString();
                MessageBox.Show(Strings.WirelessKeepAliveTimeOutOfBounds);
            }
            else if (this.currentConfig.WirelessKeepAliveTime.Value < 15)
            {
                this.tbWirelessKeepAliveTime.Text = "06:00";
                MessageBox.Show(Strings.WirelessKeepAliveTimeOutOfBounds);
            }
        }

        /// <summary>
        /// Unlike the other fields, this one is written on every check change rather than on Leave.
        /// </summary>
        private void cbForcedDialing_CheckedChanged(object sender, EventArgs e)
        {
            this.currentConfig.ForcedDialing.Value = this.cbForcedDialing.Checked;
        }

        /// <summary>
        /// Same parse-and-compare check as tbSwingerShutdown_Leave. The "xxxx" mask allows four
        /// digits, but anything above 255, such as "1000", fails byte.TryParse and is rejected.
        /// </summary>
        private void tbPeriodicTestDaysInterval_Leave(object sender, EventArgs e)
        {
            byte val = 0;
            this.currentConfig.PeriodicTestDaysInterval.FromString(this.tbPeriodicTestEventDaysInterval.Text);
            if (!byte.TryParse(this.tbPeriodicTestEventDaysInterval.Text, out val) || val != this.currentConfig.PeriodicTestDaysInterval.Value)
            {
                this.tbPeriodicTestEventDaysInterval.Text = this.currentConfig.PeriodicTestDaysInterval.ToString();
                MessageBox.Show(Strings.PeriodicTestDaysIntervalOutOfBounds, Strings.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ((TextBox)sender).Focus();
            }
        }

        /// <summary>
        /// The table's Value is written as a whole, and each checkbox was added with its member's
        /// weight in LoadConfig.
        /// </summary>
        private void mctPanicType_Leave(object sender, EventArgs e)
        {
            this.currentConfig.KeypadPanic.Value = this.mctPanicType.Value;
        }

        /// <summary>
        /// A failed FromString puts back the last accepted time. No message is shown, and the timer
        /// overwrites the box at its next tick anyway.
        /// </summary>
        private void tbTime_Leave(object sender, EventArgs e)
        {
            if (!this.currentConfig.Time.FromString(this.tbTime.Text))
            {
                this.tbTime.Text = this.currentConfig.Time.ToString();
            }
        }

        private void tbDate_Leave(object sender, EventArgs e)
        {
            if (!this.currentConfig.Date.FromString(this.tbDate.Text))
            {
                this.tbDate.Text = this.currentConfig.Date.ToString();
            }
        }

        private void tbSubscriberID_Leave(object sender, EventArgs e)
        {
            this.currentConfig.SubscriberID.FromString(this.tbSubscriberID.Text);
        }

        /// <summary>
        /// Uses the result of FromString, unlike the byte fields: on failure, the box is reset from
        /// the configuration and InvalidTimeFormat3Bytes is shown.
        /// </summary>
        private void tbPeriodicTestEventTime_Leave(object sender, EventArgs e)
        {
            if (!this.currentConfig.PeriodicTestEventTime.FromString(this.tbPeriodicTestEventTime.Text))
            {
                this.tbPeriodicTestEventTime.Text = this.currentConfig.PeriodicTestEventTime.ToString();
                MessageBox.Show(Strings.InvalidTimeFormat3Bytes);
            }
        }

        private void labelPeriodicTestDaysInterval_Click(object sender, EventArgs e)
        {
        }
    }
}
