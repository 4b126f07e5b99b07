using System;
using System.Drawing;
using System.Windows.Forms;

namespace CommonCtrlLibForm
{
    /// <summary>
    /// The preview area: a black panel whose window the native decoder draws into.
    /// SetPreviewLocation works out where the picture of the current aspect ratio sits inside
    /// the panel (letterboxed or pillarboxed, centred) as m_iTop, m_iBottom, m_iLeft, m_iRight.
    /// </summary>
    public class UsrCtrl_PanelReview : UserControl
    {
        /// <summary>CommonData.ASPECTRATIO_VALUE_*: 2 is 4:3, 3 is 16:9.</summary>
        public int m_iAspectRatio = CommonCtrlLib.CommonData.ASPECTRATIO_VALUE_16_9;
        public int m_iTop;
        public int m_iBottom;
        public int m_iLeft;
        public int m_iRight;

        public Panel m_Panel_View;
        public ToolTip toolTip1;

        public UsrCtrl_PanelReview()
        {
            toolTip1 = new ToolTip();
            m_Panel_View = new Panel();
            m_Panel_View.BackColor = Color.Black;
            m_Panel_View.Dock = DockStyle.Fill;
            m_Panel_View.Name = "m_Panel_View";
            this.Controls.Add(m_Panel_View);
            this.Resize += new EventHandler(UsrCtrl_PanelReview_Resize);
        }

        private void UsrCtrl_PanelReview_Resize(object sender, EventArgs e)
        {
            SetPreviewLocation();
        }

        public void SetPreviewLocation()
        {
            int w = m_Panel_View.ClientSize.Width;
            int h = m_Panel_View.ClientSize.Height;
            double ratio = (m_iAspectRatio == CommonCtrlLib.CommonData.ASPECTRATIO_VALUE_4_3) ? 4.0 / 3.0 : 16.0 / 9.0;
            int pw = w;
            int ph = (int)(w / ratio);
            if (ph > h)
            {
                ph = h;
                pw = (int)(h * ratio);
            }
            m_iLeft = (w - pw) / 2;
            m_iRight = m_iLeft + pw;
            m_iTop = (h - ph) / 2;
            m_iBottom = m_iTop + ph;
        }
    }
}
