/*
 * Digits-only text box with a default limit of 20 characters, which AddTextBox replaces with its
 * size.
 */
using System.Windows.Forms;


namespace HomeAlarm.UI.Controls.Base
{
    internal class CNumericTextBox : CTextBox
    {
        public CNumericTextBox()
            :base(true)
        {
            MaxLength = 20;
        }
    }
}
