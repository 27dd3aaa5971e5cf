/*
 * Provides a checkbox holding one bit weight, so that a group of them can read and write a single
 * byte as a bit mask.
 */
using System.Windows.Forms;

namespace HomeAlarm.UI.Controls.Base
{
	class CheckboxEnabler
	{
		public bool Enabled, Checked;
		public byte Weight;


		public CheckboxEnabler(bool enabled, bool checkd, byte weight)
		{
			Checked = checkd;
			Enabled = enabled;
			Weight = weight;
		}
	}
	class WeightedCheckbox : CheckBox
	{
		public byte Value
		{
			get
			{
				int returnValue;
				if (!this.Checked)
					returnValue = 0;
				else
					returnValue = Weight;
				return (byte)returnValue;
			}
			// Checked only when every bit of Weight is set in the mask: with weight 4, value 6
			// gives 6 & 4 = 4, so it is checked. A weight of 0 always checks it.
			set { this.Checked = (value & Weight) == Weight; }
		}
		internal byte Weight = 0;
		public WeightedCheckbox(string name,byte weight) : base()
        {
            Name = Text = name;
			Weight = weight;
        }
	}
}
