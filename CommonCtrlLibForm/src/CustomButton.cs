using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CommonCtrlLibForm
{
    /// <summary>
    /// A button drawn with one image per state: normal, mouse over, pressed, focused and inactive
    /// (disabled), over the plain button. A state without an image falls back to ImageNormal.
    /// </summary>
    public class CustomButton : Button
    {
        private Image m_ImageNormal;
        private Image m_ImageMouseOver;
        private Image m_ImagePressed;
        private Image m_ImageFocused;
        private Image m_ImageInactive;
        private bool m_bStretchImage;
        private bool m_bMouseOver;
        private bool m_bPressed;

        public Image ImageNormal { get { return m_ImageNormal; } set { m_ImageNormal = value; Invalidate(); } }
        public Image ImageMouseOver { get { return m_ImageMouseOver; } set { m_ImageMouseOver = value; Invalidate(); } }
        public Image ImagePressed { get { return m_ImagePressed; } set { m_ImagePressed = value; Invalidate(); } }
        public Image ImageFocused { get { return m_ImageFocused; } set { m_ImageFocused = value; Invalidate(); } }
        public Image ImageInactive { get { return m_ImageInactive; } set { m_ImageInactive = value; Invalidate(); } }

        /// <summary>true: the image fills the button; false: it is drawn at its own size, centred.</summary>
        [DefaultValue(false)]
        public bool StretchImage { get { return m_bStretchImage; } set { m_bStretchImage = value; Invalidate(); } }

        /// <summary>The image for the current state.</summary>
        private Image CurrentImage
        {
            get
            {
                Image img = null;
                if (!Enabled) img = m_ImageInactive;
                else if (m_bPressed) img = m_ImagePressed;
                else if (m_bMouseOver) img = m_ImageMouseOver;
                else if (Focused) img = m_ImageFocused;
                if (img == null) img = m_ImageNormal;
                return img;
            }
        }

        protected override void OnMouseEnter(EventArgs e) { m_bMouseOver = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { m_bMouseOver = false; m_bPressed = false; Invalidate(); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { if (e.Button == MouseButtons.Left) m_bPressed = true; Invalidate(); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { m_bPressed = false; Invalidate(); base.OnMouseUp(e); }
        protected override void OnGotFocus(EventArgs e) { Invalidate(); base.OnGotFocus(e); }
        protected override void OnLostFocus(EventArgs e) { Invalidate(); base.OnLostFocus(e); }
        protected override void OnEnabledChanged(EventArgs e) { Invalidate(); base.OnEnabledChanged(e); }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            // The plain button is drawn first; the state's image is drawn over it.
            base.OnPaint(pevent);
            Image img = CurrentImage;
            if (img == null)
            {
                return;
            }
            if (m_bStretchImage)
            {
                pevent.Graphics.DrawImage(img, ClientRectangle);
            }
            else
            {
                pevent.Graphics.DrawImage(img, (Width - img.Width) / 2, (Height - img.Height) / 2, img.Width, img.Height);
            }
        }
    }
}
