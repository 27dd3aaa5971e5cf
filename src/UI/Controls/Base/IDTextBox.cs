/*
 * Entry box for a 9 or 10 digit ID with a check digit. Input is limited to digits and at most 10
 * characters. When focus leaves, the text must first match 9 to 10 digits and then pass
 * ValidateSensorID. Only when both pass is the inherited Leave event raised, and with it the
 * table's DataChanged. Otherwise the caret moves to the end and RegExNoMatch or InvalidVerifier is
 * raised.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace HomeAlarm.UI.Controls.Base
{
    internal class IDTextBox : CMaskedTextBox
    {
        /// <summary>
        /// Static because the constructor passes _maxNumC to the base constructor, where instance
        /// fields cannot be read.
        /// </summary>
        private static int _minNumC = 9;
        private static int _maxNumC = 10;

        private string _regEx;

        public new string ValidCharacters
        {
            get
            {
                return _validCharacters;
            }
            set
            {
                _validCharacters = value;
                _regEx = "^(" + _validCharacters + "){" + _minNumC.ToString() +"," + _maxNumC.ToString() + "}$";
            }
        }

        public IDTextBox()
            : base(_maxNumC)
        {
            ValidCharacters = "[0-9]";
        }

        /// <summary>
        /// Determines is the Current Id is valid
        /// </summary>
        /// <returns></returns>
        private bool ValidateSensorID()
        {
            string ID = Text;

            int verifier =0;

            //check
            if (ID.Length == 9) ID = "0" + ID;

            // A 9-digit text has just been given a leading zero, so anything shorter than 10 fails
            // here.
            if (ID.Length < 10)
            {
                return false;
            }
            // Weighted sum of the first nine digits, with weights 10 down to 2.
            for (int i = 0; i <9; i++)
            {
                verifier += int.Parse(ID[i].ToString()) * (10 - i);
            }

            // Example: "1234567890" sums to 210; 210 % 11 is 1 and 11 - 1 = 10, which becomes 0
            // below and matches the last digit 0.
            verifier = 11 - verifier % 11;

            // A result of 10 or 11 maps to check digit 0.
            if (verifier >9) verifier = 0;

            return int.Parse(ID[9].ToString()) == verifier;
        }



        /// <summary>
        /// Gives feedback area to user regarding formated numbers
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLeave(EventArgs e)
        {
            ///If regex is not matched, region marked with regexnomatch event
            if (Regex.IsMatch(Text, _regEx))
            {
                if (ValidateSensorID())
                {
                    base.OnLeave(e);
                }
                else
                {
                    SelectionStart = Text.Length;
                    OnInvalidVerifier();
                }
            }
            else
            {
                SelectionStart = Text.Length;
                OnRegexNoMatch();
            }
        }

        ///NoMatch of RegexChecker Event
        public event EventHandler RegExNoMatch;
        public void OnRegexNoMatch()
        {
            if (RegExNoMatch != null)
            {
                RegExNoMatch(this, null);
            }
        }

        ///OnInvalidVerify
        public event EventHandler InvalidVerifier;
        public void OnInvalidVerifier()
        {
            if (InvalidVerifier != null)
            {
                InvalidVerifier(this, null);
            }
        }

        /// <summary>
        /// Ignore rest of inputs (for sensor id)
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // At 10 characters every key except the editing keys flagged by ProcessCmdKey is
            // dropped; below that, the inherited filter applies.
            if (!_handleKey && Text.Length == _maxNumC)
            {
                e.Handled = true;
            }
            else
            {
                base.OnKeyPress(e);
            }
        }
    }
}
