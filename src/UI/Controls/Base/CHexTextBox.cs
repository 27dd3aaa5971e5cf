/*
 * Text box limited to a fixed count of hex digits. Key presses are filtered by the inherited
 * CTextBox logic using the hex character class. When focus leaves, the text must match exactly
 * that many digits. On a mismatch the Leave event is not raised; the caret moves to the end and
 * RegExNoMatch is raised instead, so table handlers bound to Leave only see valid values.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace HomeAlarm.UI.Controls.Base
{
    internal class CHexTextBox : CMaskedTextBox
    {
        private string _regEx;
        private int _numC = 0;

        public new string ValidCharacters
        {
            get
            {
                return _validCharacters;
            }
            set
            {
                _validCharacters = value;
                // Example: with 4 digits the pattern is ^([0-9A-Fa-f]){4}$, so "1aF0" passes and
                // "1aF" fails.
                _regEx = "^(" + _validCharacters + "){" + _numC.ToString() + "}$";
            }
        }

        public CHexTextBox(int numc)
            : base(numc)
        {
            // Must be set before ValidCharacters, whose setter builds the pattern from it;
            // otherwise the count would be 0.
            _numC = numc;
            ValidCharacters = "[0-9A-Fa-f]";
        }

        /// <summary>
        /// When the textbox loses focus, it's value it validated
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLeave(EventArgs e)
        {
            if (!Regex.IsMatch(Text, _regEx))
            {
                SelectionStart = Text.Length;
                OnRegexNoMatch();
            }
            else
            {
                base.OnLeave(e);
            }
        }

        public event EventHandler RegExNoMatch;
        public void OnRegexNoMatch()
        {
            if (RegExNoMatch != null)
            {
                RegExNoMatch(this, null);
            }
        }
    }
}
