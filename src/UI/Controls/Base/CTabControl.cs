using System;
using System.Drawing;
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

        /// <summary>
        /// The pages cover the tab strip outside the designer. Mono never sends TCM_ADJUSTRECT, so
        /// there the strip would otherwise show and switch pages when clicked.
        /// </summary>
        public override Rectangle DisplayRectangle
        {
            get { return DesignMode ? base.DisplayRectangle : ClientRectangle; }
        }
    }
}
