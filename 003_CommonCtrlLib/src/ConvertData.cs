using System;

namespace CommonCtrlLib
{
    /// <summary>
    /// Conversions between the codes stored in the project files and the values shown or
    /// computed from them.
    /// </summary>
    public static class ConvertData
    {
        /// <summary>
        /// Whole-number rate for timecode maths, in enumFrameRate order: 23.976p counts as 24,
        /// 59.94i as 30 and 59.94p as 60.
        /// </summary>
        private static readonly int[] FrameRateValue = new int[] { 24, 24, 25, 30, 50, 60, 25, 30 };

        /// <summary>
        /// Frames in one timecode second for a frame-rate code; an unknown code counts as 30, so
        /// that a caller that divides by it never divides by zero.
        /// </summary>
        public static int GetFrameRateValue(int frameRateCode)
        {
            if (frameRateCode < 0 || frameRateCode >= FrameRateValue.Length)
            {
                return 30;
            }
            return FrameRateValue[frameRateCode];
        }
    }

    /// <summary>
    /// Frame-rate codes of a Venc block (counted from 1, read with code-1) to the frames of one
    /// timecode second.
    /// </summary>
    public static class VencConv_Frame_TimeCode
    {
        public static int get_data(int idx)
        {
            return ConvertData.GetFrameRateValue(idx);
        }
    }

    /// <summary>
    /// Video formats as a Senc or Venc file stores them: 3G and 3GB are the 1920 formats, 2K the
    /// 1280 format; the lower values are SD.
    /// </summary>
    public enum Format
    {
        FMT_3G = 3,
        FMT_3GB = 4,
        FMT_2K = 5
    }
}
