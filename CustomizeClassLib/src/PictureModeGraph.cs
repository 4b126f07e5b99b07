/*
 * Draws a horizontal strip with one coloured bar per frame, access-point triangles along the top
 * edge, and three movable picture-box lines. The owning panel feeds it in this order: SetFrameInfo
 * sizes the mode array, then SetPictureModeData and SetAccessPointData fill it, then DrawGraph
 * repaints. SetSpanInfo, SetScopeInfo and SetDrawStartPotision set the scale and scroll position.
 * Every frame-to-pixel conversion goes through PixelPerFrame, so the bars, the lines and the mouse
 * hit-testing stay in step. Mouse handlers update the cursor and range fields and raise events;
 * they never call the panel directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CustomizeClassLib
{
    /// <summary>
    /// A per-frame graph of the customize panels: one mode value per frame (pulldown picture modes
    /// 0-5, or scene-change codes; -1 draws nothing), access-point marks, a cursor line and a
    /// selected range. X values of the points it takes and gives are frame offsets from the start
    /// of the range. It scales like ScaleGraph (Span frames per division, Scope zoom, 0 = fit).
    /// Mouse: a left click moves the cursor (MoveCursorLine, then ClearSelected); a left drag
    /// selects a range (SelectedRange, end exclusive); a right click moves the cursor there and
    /// raises DownLeftButton, on which the panels open their menus.
    /// </summary>
    public class PictureModeGraph : Panel
    {
        /// <summary>
        /// Indexed by mode value, so entry 0 is mode 0 and entry 5 is mode 5.
        /// </summary>
        private static readonly string[] m_ModeString = { "I", "AA", "BB", "BC", "CD", "DD" };

        private long m_lStartFrame;
        private long m_lFrameCount;
        private int m_iSpan = 1;
        private int m_iScope = 1;
        /// <summary>
        /// Frame offset drawn at the left edge, x = 0.
        /// </summary>
        private int m_iDrawStart;
        /// <summary>
        /// One entry per frame offset; -1 means no bar is drawn for that frame.
        /// </summary>
        private int[] m_Modes = new int[0];
        /// <summary>
        /// Maps a frame offset to its mark; setting the same frame twice keeps only the last mark.
        /// </summary>
        private Dictionary<int, int> m_AccessPoints = new Dictionary<int, int>();
        private PictureBox m_CursorLine, m_StartLine, m_EndLine;
        private Point m_Cursor = new Point(0, 0);
        private Point m_RangeStart = Point.Empty, m_RangeEnd = Point.Empty;
        private bool m_bRange;
        /// <summary>
        /// Frame under the pointer when the left button went down; -1 while no left press is in
        /// progress.
        /// </summary>
        private int m_iDragAnchor = -1;
        /// <summary>
        /// Set once the pointer reaches another frame during the press, which turns the release
        /// into a range selection instead of a click.
        /// </summary>
        private bool m_bDragged;

        /// <summary>While false the graph is not repainted.</summary>
        public bool m_bDrawPermit = true;

        public event EventHandler DownLeftButton;
        public event EventHandler MoveCursorLine;
        public event EventHandler ClearSelected;
        public event EventHandler SelectedRange;

        public PictureModeGraph()
        {
            this.DoubleBuffered = true;
            // Pixels per frame depend on the client width, so any resize must repaint.
            this.ResizeRedraw = true;
        }

        /// <summary>The cursor; X is the frame offset. Setting it moves the cursor line.</summary>
        public Point m_CurrentCursorPoint
        {
            get { return m_Cursor; }
            // Raises no event and does not repaint the bars; it only moves the cursor line.
            set { m_Cursor = value; PlaceLines(); }
        }

        public void InitGraphInfo()
        {
            m_lStartFrame = 0;
            m_lFrameCount = 0;
            m_iSpan = 1;
            m_iScope = 1;
            m_iDrawStart = 0;
            m_Modes = new int[0];
            m_AccessPoints.Clear();
            m_Cursor = new Point(0, 0);
            // The range points keep their old values, but with m_bRange false the range lines are
            // hidden.
            m_bRange = false;
            PlaceLines();
            Invalidate();
        }

        /// <summary>The three picture boxes drawn as the cursor, range start and range end lines.</summary>
        public void SetLine(PictureBox cursor, PictureBox start, PictureBox end)
        {
            m_CursorLine = cursor;
            m_StartLine = start;
            m_EndLine = end;
            foreach (PictureBox pb in new PictureBox[] { start, end, cursor })
            {
                if (pb != null)
                {
                    pb.Width = 2;
                    pb.Top = 0;
                    // Uses the height at this moment; PlaceLine resets it each time the lines are
                    // placed.
                    pb.Height = ClientSize.Height;
                    pb.Enabled = false;     // clicks go through to the graph
                }
            }
            if (cursor != null) cursor.BackColor = Color.Red;
            if (start != null) start.BackColor = Color.Yellow;
            if (end != null) end.BackColor = Color.Yellow;
            PlaceLines();
        }

        public void SetFrameInfo(long start, long count)
        {
            m_lStartFrame = start;
            m_lFrameCount = Math.Max(0, count);
            // Keeps the modes of offsets that still exist and marks new ones -1. Example: modes
            // [0,1,2] with count 5 become [0,1,2,-1,-1]; with count 2 they become [0,1]. Neither
            // the lines nor the graph are refreshed here.
            if (m_Modes.Length != m_lFrameCount)
            {
                int[] modes = new int[m_lFrameCount];
                for (int i = 0; i < modes.Length; i++) modes[i] = (i < m_Modes.Length) ? m_Modes[i] : -1;
                m_Modes = modes;
            }
        }

        public void SetSpanInfo(int span) { m_iSpan = Math.Max(1, span); PlaceLines(); Invalidate(); }
        public void SetScopeInfo(int scope) { m_iScope = Math.Max(0, scope); PlaceLines(); Invalidate(); }
        public void SetDrawStartPotision(int offset) { m_iDrawStart = Math.Max(0, offset); PlaceLines(); Invalidate(); }

        public void ClearPictureModeData()
        {
            for (int i = 0; i < m_Modes.Length; i++) m_Modes[i] = -1;
        }

        public void SetPictureModeData(long frame, int mode)
        {
            // Frames outside the array are ignored; the change shows only after DrawGraph or
            // another repaint.
            if (frame >= 0 && frame < m_Modes.Length)
            {
                m_Modes[frame] = mode;
            }
        }

        public void DrawGraph()
        {
            Invalidate();
        }

        public void ClearAccessPointData()
        {
            m_AccessPoints.Clear();
            Invalidate();
        }

        /// <summary>mark 0: an access point the pattern allows; 1: one it refuses.</summary>
        public void SetAccessPointData(int frame, int mark)
        {
            // Does not repaint; call DrawGraph once all marks are set.
            m_AccessPoints[frame] = mark;
        }

        public void GetSelectedRange(ref Point start, ref Point end)
        {
            start = m_RangeStart;
            end = m_RangeEnd;
        }

        /// <summary>Shows the range lines; an empty end shows the start line alone.</summary>
        public void DrawSelectedLine(Point start, Point end)
        {
            m_RangeStart = start;
            m_RangeEnd = end;
            m_bRange = true;
            PlaceLines();
        }

        public void ClearSelectedRange()
        {
            m_bRange = false;
            m_RangeStart = Point.Empty;
            m_RangeEnd = Point.Empty;
            PlaceLines();
        }

        /// <summary>"I" for mode 0, "AA" to "DD" for the pulldown modes 1 to 5, else empty.</summary>
        public string GetPictureModeString(int mode)
        {
            return (mode >= 0 && mode < m_ModeString.Length) ? m_ModeString[mode] : "";
        }

        private double PixelPerFrame()
        {
            return ScaleGraph.PixelPerFrame(m_iSpan, m_iScope, m_lFrameCount, ClientSize.Width);
        }

        /// <summary>
        /// Truncates toward zero. Example: draw start 10 and 2.5 pixels per frame put offset 14 at
        /// x = 4 * 2.5 = 10. Offsets before the draw start give negative x.
        /// </summary>
        private int FrameToX(long offset)
        {
            return (int)((offset - m_iDrawStart) * PixelPerFrame());
        }

        /// <summary>
        /// Inverse of FrameToX, clamped to the frame range. Example: x = 11 with draw start 10 and
        /// 2.5 pixels per frame gives 10 + 4 = 14. With no frames it returns 0.
        /// </summary>
        private int XToFrame(int x)
        {
            long frame = m_iDrawStart + (long)(x / PixelPerFrame());
            return (int)Math.Max(0, Math.Min(Math.Max(0, m_lFrameCount - 1), frame));
        }

        private void PlaceLine(PictureBox pb, bool bShow, int offset)
        {
            if (pb == null) return;
            int x = FrameToX(offset);
            // Lines that scroll off either edge are hidden, but Left is still updated so they
            // reappear in place.
            pb.Visible = bShow && x >= 0 && x < ClientSize.Width;
            pb.Left = x;
            pb.Height = ClientSize.Height;
        }

        private void PlaceLines()
        {
            PlaceLine(m_CursorLine, m_lFrameCount > 0, m_Cursor.X);
            PlaceLine(m_StartLine, m_bRange, m_RangeStart.X);
            // An end of Point.Empty hides the end line, so an end at offset 0 with Y 0 shows no
            // end line either.
            PlaceLine(m_EndLine, m_bRange && m_RangeEnd != Point.Empty, m_RangeEnd.X);
        }

        private static Color ModeColor(int mode)
        {
            switch (mode)
            {
                case 0: return Color.Gold;
                case 1: return Color.Lime;
                case 2: return Color.Cyan;
                case 3: return Color.Orange;
                case 4: return Color.LimeGreen;
                case 5: return Color.Magenta;
                case 10: return Color.Yellow;
                case 20: return Color.Red;
                default: return Color.White;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!m_bDrawPermit || m_lFrameCount <= 0) return;
            double ppf = PixelPerFrame();
            int h = ClientSize.Height;
            // One frame past the last visible one, capped at the frame count. Example: width 600,
            // 2.5 pixels per frame and draw start 10 give min(count, 10 + 240 + 1).
            long last = Math.Min(m_lFrameCount, m_iDrawStart + (long)(ClientSize.Width / ppf) + 1);
            int lastX = -1;
            for (long f = m_iDrawStart; f < last; f++)
            {
                int mode = m_Modes[f];
                if (mode < 0) continue;
                int x = FrameToX(f);
                // Leaves a one-pixel gap between neighbouring bars; below two pixels per frame
                // each bar is one pixel wide.
                int w = Math.Max(1, (int)ppf - 1);
                // When several frames fall on the same pixel column, only the first frame's bar is
                // drawn there.
                if (w == 1 && x == lastX) continue;
                lastX = x;
                // Pulldown modes get a height by phase; scene-change codes the full height.
                int top = (mode >= 1 && mode <= 5) ? h * (mode - 1) / 6 : 4;
                using (Brush b = new SolidBrush(ModeColor(mode)))
                {
                    e.Graphics.FillRectangle(b, x, top, w, h - top);
                }
            }
            // Drawn after the bars, so a downward triangle 8 pixels wide and 6 high sits on top of
            // them at the frame's x.
            foreach (KeyValuePair<int, int> ap in m_AccessPoints)
            {
                int x = FrameToX(ap.Key);
                if (x < 0 || x > ClientSize.Width) continue;
                using (Brush b = new SolidBrush(ap.Value == 0 ? Color.White : Color.Red))
                {
                    e.Graphics.FillPolygon(b, new Point[] { new Point(x - 4, 0), new Point(x + 4, 0), new Point(x, 6) });
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (m_lFrameCount <= 0) return;
            // Takes focus so that keyboard input goes to the graph after a click.
            Focus();
            // Every button moves the cursor and raises MoveCursorLine; only left and right get
            // further handling.
            m_Cursor = new Point(XToFrame(e.X), 0);
            PlaceLines();
            if (MoveCursorLine != null) MoveCursorLine(this, EventArgs.Empty);
            if (e.Button == MouseButtons.Left)
            {
                m_iDragAnchor = m_Cursor.X;
                m_bDragged = false;
            }
            else if (e.Button == MouseButtons.Right)
            {
                if (DownLeftButton != null) DownLeftButton(this, EventArgs.Empty);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (m_iDragAnchor < 0 || e.Button != MouseButtons.Left) return;
            int frame = XToFrame(e.X);
            // Moves within the same frame are ignored, so MoveCursorLine fires once per frame
            // crossed.
            if (frame == m_Cursor.X) return;
            m_bDragged = true;
            m_Cursor = new Point(frame, 0);
            // The end is exclusive. Example: anchor 5 dragged back to frame 2 selects start 2 and
            // end 6. SelectedRange is raised only on release.
            DrawSelectedLine(new Point(Math.Min(m_iDragAnchor, frame), 0), new Point(Math.Max(m_iDragAnchor, frame) + 1, 0));
            if (MoveCursorLine != null) MoveCursorLine(this, EventArgs.Empty);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (m_iDragAnchor < 0 || e.Button != MouseButtons.Left) return;
            m_iDragAnchor = -1;
            // A press that crossed frames keeps its range, even if the pointer returned to the
            // anchor frame. A plain click clears both the lines and the panel's selection.
            if (m_bDragged)
            {
                if (SelectedRange != null) SelectedRange(this, EventArgs.Empty);
            }
            else
            {
                ClearSelectedRange();
                if (ClearSelected != null) ClearSelected(this, EventArgs.Empty);
            }
        }
    }
}
