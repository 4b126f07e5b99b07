using System;
using System.Drawing;
using System.Windows.Forms;
using CommonCtrlLib;

namespace CustomizeClassLib
{
    /// <summary>
    /// The time ruler above the customize graphs. One division is Span frames wide and takes
    /// DIVISION_PIXEL * Scope pixels; the ruler starts at the frame offset set by
    /// SetDrawStartPotision. A scope of 0 fits the whole frame range into the width.
    /// </summary>
    public class ScaleGraph : Panel
    {
        /// <summary>Both sets of names are in use: TIMECODE/FRAMENO and TC/FR_Value.</summary>
        public enum enumTimeStringType
        {
            TIMECODE = 0,
            FRAMENO = 1,
            TC = TIMECODE,
            FR_Value = FRAMENO
        }

        /// <summary>Pixels of one division at scope 1.</summary>
        public const int DIVISION_PIXEL = 9;
        /// <summary>A label is written every this many divisions.</summary>
        private const int LABEL_DIVISIONS = 10;

        private long m_lStartFrame;
        private long m_lFrameCount;
        private int m_iFrameRate = 30;
        private int m_iTCFormat = 1;
        private int m_iSpan = 1;
        private int m_iScope = 1;
        private int m_iDrawStart;
        private enumTimeStringType m_StringType = enumTimeStringType.TIMECODE;
        private bool m_bDrawLine = true;
        private bool m_bDrawString = true;

        public Point m_CurrentCursorPoint = new Point(0, 0);
        /// <summary>While false the ruler is not repainted.</summary>
        public bool m_bDrawPermit = true;

        public ScaleGraph()
        {
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
        }

        public void InitGraphInfo()
        {
            m_lStartFrame = 0;
            m_lFrameCount = 0;
            m_iSpan = 1;
            m_iScope = 1;
            m_iDrawStart = 0;
            m_CurrentCursorPoint = new Point(0, 0);
            Invalidate();
        }

        /// <summary>start is the absolute frame of offset 0 (the labels add it); count the frames.</summary>
        public void SetFrameInfo(long start, long count, int frameRate, int tcFormat)
        {
            m_lStartFrame = start;
            m_lFrameCount = count;
            m_iFrameRate = frameRate;
            m_iTCFormat = tcFormat;
        }

        public void SetSpanInfo(int span)
        {
            m_iSpan = Math.Max(1, span);
            Invalidate();
        }

        public void SetScopeInfo(int scope)
        {
            m_iScope = Math.Max(0, scope);
            Invalidate();
        }

        public void SetDrawStartPotision(int offset)
        {
            m_iDrawStart = Math.Max(0, offset);
            Invalidate();
        }

        public void SetStringInfo(enumTimeStringType type)
        {
            m_StringType = type;
        }

        public void DrawScaleLine(bool bDraw)
        {
            m_bDrawLine = true;
            Invalidate();
        }

        public void DrawScaleString(bool bDraw)
        {
            m_bDrawString = true;
            Invalidate();
        }

        /// <summary>How many divisions of the given scope fit in the width.</summary>
        public int GetScopeWidht(int scope)
        {
            return Math.Max(1, ClientSize.Width / (DIVISION_PIXEL * Math.Max(1, scope)));
        }

        public long GetDrawStartFrame()
        {
            return m_iDrawStart;
        }

        /// <summary>Pixels per frame for span, scope, frame count and width (shared with PictureModeGraph).</summary>
        internal static double PixelPerFrame(int span, int scope, long count, int width)
        {
            if (scope <= 0)
            {
                return (count > 0) ? (double)width / count : 1.0;
            }
            return (double)(DIVISION_PIXEL * scope) / Math.Max(1, span);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!m_bDrawPermit || m_lFrameCount <= 0)
            {
                return;
            }
            double ppf = PixelPerFrame(m_iSpan, m_iScope, m_lFrameCount, ClientSize.Width);
            double divPixel = ppf * m_iSpan;
            int h = ClientSize.Height;
            using (Pen pen = new Pen(ForeColor))
            using (Brush brush = new SolidBrush(ForeColor))
            {
                // The first division at or after the draw start.
                long firstDiv = (m_iDrawStart + m_iSpan - 1) / m_iSpan;
                for (long div = firstDiv; ; div++)
                {
                    long frame = div * m_iSpan;
                    if (frame > m_lFrameCount)
                    {
                        break;
                    }
                    float x = (float)((frame - m_iDrawStart) * ppf);
                    if (x > ClientSize.Width)
                    {
                        break;
                    }
                    bool bLabel = (div % LABEL_DIVISIONS) == 0;
                    if (m_bDrawLine && (divPixel >= 2 || bLabel))
                    {
                        e.Graphics.DrawLine(pen, x, h - 1, x, bLabel ? h / 2 : h * 3 / 4);
                    }
                    if (m_bDrawString && bLabel)
                    {
                        e.Graphics.DrawString(GetLabel(frame), Font, brush, x + 1, 0);
                    }
                }
            }
        }

        private string GetLabel(long frameOffset)
        {
            if (m_StringType == enumTimeStringType.FRAMENO)
            {
                return frameOffset.ToString();
            }
            return CommonFunc.FrameToTime((ulong)(m_lStartFrame + frameOffset), m_iFrameRate, m_iTCFormat);
        }
    }
}
