/*
 * Text box that keeps fixed separator characters in its text. Setting Mask records every character
 * other than 'x' as a marker. On each text change the markers are stripped with
 * Masks.ExtractMarkers, and the remainder is reformatted against the mask with Masks.MaskValue.
 * The caret then shifts by the change in length, so typing continues where it was.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using HomeAlarm.Utils;

namespace HomeAlarm.UI.Controls.Base
{
    /// <summary>
    /// TextBox with hardcoded characters
    /// </summary>
    internal class CMaskedTextBox : CTextBox
    {
        public string Mask
        {
            get
            {
                return mask;
            }
            set
            {
                mask = value;
                markers = new List<string>();

                // Example: mask "xx-xx" gives the single marker "-"; a mask of only 'x' gives
                // none.
                foreach (char c in mask)
                {
                    string s = c.ToString();
                    if (s != "x" && s != "")
                    {
                        markers.Add(s);
                    }
                }
            }
        }

        private string mask;
        private List<string> markers;


        public CMaskedTextBox(string mask, bool numeric)
            :base(numeric)
        {
            Mask = mask;
        }
        public CMaskedTextBox()
            : base(true)
        {
            Mask = "xxxx";
        }

        /// <summary>
        /// Chains to the parameterless base constructor, so any character is accepted; the mask is
        /// one 'x' per count, and empty for 0.
        /// </summary>
        public CMaskedTextBox(int numeric)
        {
            Mask = "";
            for (int i = 0; i < numeric; i++)
            {
                Mask += "x";
            }
        }

        /// <summary>
        /// Format Masked value
        /// </summary>
        /// <param name="e"></param>
        protected override void OnTextChanged(EventArgs e)
        {
            //calculates mask and reset text
            string[] markerArray = markers.ToArray();
            string strippedValue = HomeAlarm.Utils.Masks.ExtractMarkers(Text, markerArray);
            int start = SelectionStart;
            int oldLength = Text.Length;
            Text = HomeAlarm.Utils.Masks.MaskValue(Mask, strippedValue, markerArray);
            // Example: with the caret at 2 in "12" and the text reformatted to "12-", the caret
            // moves to 2 + 3 - 2 = 3, past the marker.
            int newStart = start + Text.Length - oldLength;
            if (newStart < 0) newStart = 0;
            SelectionStart = newStart;
            base.OnTextChanged(e);
        }
    }
}
