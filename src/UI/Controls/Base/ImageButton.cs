/*
 * Borderless flat button whose look comes only from its image. The constructor makes the hover and
 * press backgrounds transparent, and the mouse overrides swap Image between ImageDefault,
 * ImageHover and ImagePress. The flag set by SetSelected decides what mouse-up and mouse-leave
 * restore: the press image while selected, the default image otherwise. A null image slot leaves
 * the current image in place.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace HomeAlarm.UI.Controls.Base
{
    /// <summary>
    /// Flat button that swaps its image on hover, press and selection
    /// </summary>
    public class ImageButton : Button
    {
        private Image imageDefault;
        private Image imageHover;
        private Image imagePress;

        public Image ImageDefault
        {
            get
            {
                return imageDefault;
            }
            set
            {
                imageDefault = value;
            }
        }

        public Image ImageHover
        {
            get
            {
                return imageHover;
            }
            set
            {
                imageHover = value;
            }
        }

        public Image ImagePress
        {
            get
            {
                return imagePress;
            }
            set
            {
                imagePress = value;
            }
        }

        /// <summary>
        /// Holds the state given to SetSelected; read when the mouse is released or leaves.
        /// </summary>
        private bool selected = false;

        public ImageButton()
        {
            BackColor = Color.Transparent;
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            FlatAppearance.MouseDownBackColor = Color.Transparent;
            FlatAppearance.MouseOverBackColor = Color.Transparent;
            Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Keeps the pressed image while selected
        /// </summary>
        /// <param name="value"></param>
        public void SetSelected(bool value)
        {
            selected = value;
            if (selected)
            {
                // The comparison avoids reassigning an image that is already shown.
                if (ImagePress != null && Image != ImagePress)
                    Image = ImagePress;
            }
            else
            {
                if (ImageDefault != null && Image != ImageDefault)
                    Image = ImageDefault;
            }
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            // The press image shows while the button is held down, whatever the selection.
            if (ImagePress != null) Image = ImagePress;
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            // Releasing the mouse restores the state image rather than the hover image, even
            // though the pointer is still over the button.
            if (selected)
            {
                if (ImagePress != null) Image = ImagePress;
            }
            else
            {
                if (ImageDefault != null) Image = ImageDefault;
            }
            base.OnMouseUp(mevent);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            if (ImageHover != null) Image = ImageHover;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (selected)
            {
                if (ImagePress != null) Image = ImagePress;
            }
            else
            {
                if (ImageDefault != null) Image = ImageDefault;
            }
            base.OnMouseLeave(e);
        }
    }
}
