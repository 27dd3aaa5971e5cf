/*
 * Text box that filters typed characters against a one-character regex. ProcessCmdKey runs on each
 * key-down before the key press and flags editing keys (Delete, Backspace, Ctrl+C/V/X/Z) as always
 * allowed. OnKeyPress then passes a flagged key through and tests any other character against
 * ValidCharacters, swallowing it on a mismatch.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;


namespace HomeAlarm.UI.Controls.Base
{
	public class CTextBox : TextBox
	{
		public bool Numeric
		{
			get
			{
				// True only when the class is exactly "[0-9]"; any other class reads as false.
				return ValidCharacters == "[0-9]";
			}
			set
			{
				if (value)
				{
					ValidCharacters = "[0-9]";
				}
				else
				{
					ValidCharacters = ".";
				}
			}
		}

		public string ValidCharacters
		{
			get
			{
				return _validCharacters;
			}
			set
			{
				_validCharacters = value;
			}
		}

		/// <summary>
		/// Set on every text change; this class never clears it.
		/// </summary>
		internal bool RecentlyChanged = false;

		protected string _validCharacters;

		/// <summary>
		/// Set by ProcessCmdKey for the current key; when true, OnKeyPress skips the character
		/// test.
		/// </summary>
		protected bool _handleKey = true;

		public CTextBox()
		{
			ValidCharacters = ".";
		}
		public CTextBox(bool numeric)
			: this()
		{
			if (numeric)
			{
				ValidCharacters = "[0-9]";
			}
		}

		/// <summary>
		/// Excludes non-valid characters and handles keypress
		/// </summary>
		/// <param name="e"></param>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// A null or empty class accepts every key.
			if (string.IsNullOrEmpty(_validCharacters))
			{
				_handleKey = true;
			}
			else if (!_handleKey)
			{
				// The key character is matched on its own, so "." accepts any single character
				// except a newline.
				_handleKey = Regex.IsMatch(e.KeyChar.ToString(), _validCharacters);
			}
			if (_handleKey)
			{
				base.OnKeyPress(e);
				// Reset so the next key is tested again unless ProcessCmdKey flags it.
				_handleKey = false;
			}
			else
			{
				e.Handled = true;
			}
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			switch (keyData)
			{
				case Keys.Delete:
				case Keys.Back:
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

		/// <summary>
		/// Fires TextChanged Event
		/// </summary>
		/// <param name="e"></param>
		protected override void OnTextChanged(EventArgs e)
		{
			RecentlyChanged = true;
			base.OnTextChanged(e);
		}
	}

}
