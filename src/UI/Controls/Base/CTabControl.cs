using System;
using System.Windows.Forms;

namespace HomeAlarm.UI.Controls.Base
{
    internal class CTabControl : TabControl
    {
        /// <summary>
        /// Answering TCM_ADJUSTRECT with 1 skips the tab control's frame adjustment outside the
        /// designer.
        /// </summary>
        private const int TCM_ADJUSTRECT = 0x1328;  

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == TCM_ADJUSTRECT && !this.DesignMode)
            {
                m.Result = (IntPtr)1;
            }
            else
                base.WndProc(ref m);
        }
    }
}
