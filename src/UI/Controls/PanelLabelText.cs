/*
 * A small user control that shows a caption label (Label) above a value label (Value), both
 * filling a one-column table.
 */
using System.Windows.Forms;
using System.Drawing;

namespace HomeAlarm.UI.Controls
{
    public partial class PanelLabelText : UserControl
    {
        public PanelLabelText()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the caption's font but sets the font of both labels, so the two always match.
        /// </summary>
        public Font TextFont
        {
            get
            {
                return lblName.Font;
            }
            set
            {
                lblName.Font = value;
                lblText.Font = value;
            }
        }

        public string Value
        {
            get
            {
                return lblText.Text;
            }
            set
            {
                lblText.Text = value;
            }
        }

        public string Label
        {
            get
            {
                return lblName.Text;
            }
            set
            {
                lblName.Text = value;
            }
        }
    }
}
