using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CommonCtrlLib
{
    /// <summary>
    /// Drives the preview decoder of CallUnManageEx.dll once the window has set it up
    /// (SetParamDecoder, SetPreviewInfo, InitDecoder). The native position is the frame in the
    /// decoded file; the window works with frames relative to the start of the decoded range
    /// (JumpFrame) and with absolute time-code frames (GetCurrentFrame).
    /// </summary>
    public class DecodeManager
    {
        /// <summary>Decode mode passed to the native decoder.</summary>
        public enum CDC_TYPE
        {
            CDC_TYPE_NORMAL = 0,
            DEC_COMMON,
            DEC_MIXED
        }

        public enum DecCtlState
        {
            STANDBY = 0,
            Init
        }

        [DllImport("CallUnManageEx.dll")]
        private static extern bool StartPlay(int iSpeed);
        [DllImport("CallUnManageEx.dll")]
        private static extern bool PausePlay();
        [DllImport("CallUnManageEx.dll")]
        private static extern bool StepPlayFoword();
        [DllImport("CallUnManageEx.dll")]
        private static extern bool StepPlayReverse();
        [DllImport("CallUnManageEx.dll")]
        private static extern bool JumpPlay(long n64Position);
        [DllImport("CallUnManageEx.dll")]
        private static extern long GetPositionCurrent();

        public bool m_bDecInit = false;
        /// <summary>10 plays at normal speed, 20 fast forward.</summary>
        public int m_PlaySpeed = 10;
        public DecCtlState m_iState = DecCtlState.STANDBY;

        public Button m_Preview_PlayButton;
        public Button m_Preview_StepFowardButton;
        public Button m_Preview_StepReverseButton;
        public Button m_Preview_PrevButton;
        public Button m_Preview_NextButton;
        public Button m_Preview_JumpButton;
        public Button m_Preview_TopButton;
        public Button m_Preview_EndButton;

        /// <summary>The file frame where the decoded range starts, and a further offset into it.</summary>
        public int m_iOffsetStartFrame;
        public int m_iOffsetDiffFrame;
        public int m_iSourceMode;
        public int m_TimeCodeFormat = 1;
        public int m_FrameRateValue = 30;
        public string m_StartTC = "00:00:00:00";
        public string m_EndTC = "00:00:00:00";
        public bool m_bAccessPoint;

        /// <summary>Frames from the start to the end time code (the end is exclusive).</summary>
        public long m_TotalFrame
        {
            get { return (long)CommonFunc.DiffFrame(m_StartTC, m_EndTC, m_FrameRateValue, m_TimeCodeFormat); }
        }

        /// <summary>The decoder is set up: called between SetPreviewInfo and InitDecoder.</summary>
        public void ChangeState()
        {
            m_iState = DecCtlState.Init;
        }

        private long RangeStart
        {
            get { return (long)m_iOffsetStartFrame + m_iOffsetDiffFrame; }
        }

        public void Play()
        {
            if (m_bDecInit) StartPlay(m_PlaySpeed);
        }

        public void Pause()
        {
            if (m_bDecInit) PausePlay();
        }

        public void StepFoward()
        {
            if (m_bDecInit) StepPlayFoword();
        }

        public void StepReverse()
        {
            if (m_bDecInit) StepPlayReverse();
        }

        /// <summary>Moves to a frame relative to the start of the decoded range.</summary>
        public void JumpFrame(long lFrame)
        {
            if (m_bDecInit) JumpPlay(RangeStart + Math.Max(0, lFrame));
        }

        /// <summary>
        /// The absolute time-code frame of the preview: the start time code's frame plus the
        /// position in the range; never below the start frame, since the callers subtract it.
        /// </summary>
        public long GetCurrentFrame()
        {
            long lStart = (long)CommonFunc.TimeToFrame(m_StartTC, m_FrameRateValue, m_TimeCodeFormat);
            if (!m_bDecInit)
            {
                return lStart;
            }
            return lStart + Math.Max(0, GetPositionCurrent() - RangeStart);
        }
    }
}
