/*
 * Tab control that paints each tab caption centred, in grey when its page is disabled, and cancels
 * any attempt to select a disabled page.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace HybridEncoder
{
    /// <summary>
    /// An owner-drawn tab control that shows disabled pages greyed and will not select them.
    /// </summary>
    public class CustomTabControl : TabControl
    {
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            TabPage page = TabPages[e.Index];
            Color color = page.Enabled ? SystemColors.ControlText : SystemColors.GrayText;
            TextRenderer.DrawText(e.Graphics, page.Text, Font, e.Bounds, color,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            if (e.TabPage != null && !e.TabPage.Enabled)
            {
                // This is set before the base call, so Selecting handlers receive the event
                // already cancelled.
                e.Cancel = true;
            }
            base.OnSelecting(e);
        }
    }
}
