/*
 * Restricts keyboard input to characters matching a regular expression (digits, '#', '*' and ','
 * by default) and caps the text at 20 characters. ProcessCmdKey runs before OnKeyPress for each
 * key and sets the shared _handleKey flag, which OnKeyPress reads and then clears.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace HomeAlarm.UI.Controls.Base
{
	public class CPhoneTextBox : TextBox
	{
		protected string _validCharacters;
		public string ValidCharacters
		{
			get { return _validCharacters; }
			set { _validCharacters = value; }
		}

		internal bool RecentlyChanged = false;

		protected bool _handleKey = true;

		public CPhoneTextBox()
			: base()
		{
			ValidCharacters = "[0-9#*,]";
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// An empty pattern lets everything through. Otherwise an editing or clipboard key
			// already flagged by ProcessCmdKey skips the test, and any other character must match:
			// '5' matches "[0-9#*,]", 'a' does not.
			if (string.IsNullOrEmpty(_validCharacters))
				_handleKey = true;
			else if (!_handleKey)
				_handleKey = Regex.IsMatch(e.KeyChar.ToString(), _validCharacters);

			if (_handleKey)
			{
				base.OnKeyPress(e);
				// Resetting the flag means the next key must earn it again.
				_handleKey = false;
			}
			else
				e.Handled = true;
		}

		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
		{
			switch (keyData)
			{
				case Keys.Back:
				case Keys.Delete:
				case Keys.Control | Keys.C:
				case Keys.Control | Keys.V:
				case Keys.Control | Keys.X:
				case Keys.Control | Keys.Z:	
					_handleKey = true;
					break;
				default:
					_handleKey = false;
					break;
			}
			
			return base.ProcessCmdKey(ref msg, keyData);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			RecentlyChanged = true;
			// Assigning Text here raises this handler once more, but the text is then exactly 20
			// long, so it stops there.
			if (this.Text.Length > 20)
			{
				this.Text = this.Text.Substring(0, 20);
				this.SelectionStart = 20;
			}
			base.OnTextChanged(e);
		}
		
	}
}
