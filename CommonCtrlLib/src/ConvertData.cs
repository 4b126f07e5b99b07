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

        // AVC profile/level list: five levels per profile, profile code = index/5+1 (1 Main,
        // 2 High), level code = index%5+1 (1..5 = 3.0, 3.1, 3.2, 4.0, 4.1).
        private static readonly string[] AVCProfileString = new string[] { "Main", "High" };
        private static readonly string[] AVCShortProfileString = new string[] { "MP", "HP" };
        private static readonly string[] AVCLevelString = new string[] { "3.0", "3.1", "3.2", "4.0", "4.1" };
        // MPEG-2 profile/level list, stored as its index: 0 HL, 1 H-14 (no 1920), 2 ML (SD only).
        private static readonly string[] MPEG2LevelString = new string[] { "MP@HL", "MP@H-14", "MP@ML" };
        private static readonly string[] CodecClassString = new string[] { "H.264/AVC", "MPEG-2" };

        public static int GetAVCProfileLevelLength()
        {
            return AVCProfileString.Length * AVCLevelString.Length;
        }

        public static string GetAVCProfileLevelString(int index)
        {
            return AVCProfileString[index / AVCLevelString.Length] + " Profile / Level " + AVCLevelString[index % AVCLevelString.Length];
        }

        public static int GetMPEG2LevelLength()
        {
            return MPEG2LevelString.Length;
        }

        public static string GetMPEG2LevelString(int index)
        {
            return GetString(MPEG2LevelString, index);
        }

        /// <summary>Codec class code (0 AVC, 1 MPEG-2) to its name.</summary>
        public static string GetCodecClassString(int codecClass)
        {
            return GetString(CodecClassString, codecClass);
        }

        /// <summary>Stored AVC profile code (1 Main, 2 High) to its short name.</summary>
        public static string GetShortProfileString(int profile)
        {
            return GetString(AVCShortProfileString, profile - 1);
        }

        /// <summary>Stored AVC level code (1..5) to its name.</summary>
        public static string GetLevelString(int level)
        {
            return GetString(AVCLevelString, level - 1);
        }

        /// <summary>An unknown code gives an empty name.</summary>
        private static string GetString(string[] table, int index)
        {
            return (index >= 0 && index < table.Length) ? table[index] : "";
        }
    }

    /// <summary>
    /// An encode-parameter choice list: the strings a combo shows and the code that EncParam.xml
    /// stores for each. get_data maps a list index to its code, get_ind a code to its index (0 for an
    /// unknown code), get_string an index to its text.
    /// </summary>
    public class EncParamTable
    {
        private readonly string[] Strings;
        private readonly int[] Data;

        public EncParamTable(string[] strings, int[] data)
        {
            Strings = strings;
            Data = data;
        }

        public int Length { get { return Data.Length; } }

        public int GetData(int index)
        {
            return (index >= 0 && index < Data.Length) ? Data[index] : Data[0];
        }

        public int GetInd(int data)
        {
            int index = Array.IndexOf(Data, data);
            return index < 0 ? 0 : index;
        }

        public string GetString(int index)
        {
            return (index >= 0 && index < Strings.Length) ? Strings[index] : "";
        }

        public static int[] Range(int first, int count)
        {
            int[] data = new int[count];
            for (int i = 0; i < count; i++) data[i] = first + i;
            return data;
        }
    }

    public static class EncParam_AVCEncodeQuality
    {
        private static readonly EncParamTable T = new EncParamTable(new string[] { "Standard", "High Quality" }, new int[] { 1, 2 });
        public static int length { get { return T.Length; } }
        public static int get_data(int index) { return T.GetData(index); }
        public static int get_ind(int data) { return T.GetInd(data); }
        public static string get_string(int index) { return T.GetString(index); }
    }

    public static class EncParam_MPEG2EncodeQuality
    {
        private static readonly EncParamTable T = new EncParamTable(new string[] { "Standard", "High Quality" }, new int[] { 1, 2 });
        public static int length { get { return T.Length; } }
        public static int get_data(int index) { return T.GetData(index); }
        public static int get_ind(int data) { return T.GetInd(data); }
        public static string get_string(int index) { return T.GetString(index); }
    }

    public static class EncParam_ColorDesctiptionPresent
    {
        private static readonly EncParamTable T = new EncParamTable(new string[] { "Not Present", "Present" }, new int[] { 0, 1 });
        public static int length { get { return T.Length; } }
        public static int get_data(int index) { return T.GetData(index); }
        public static int get_ind(int data) { return T.GetInd(data); }
        public static string get_string(int index) { return T.GetString(index); }
    }

    public static class EncParam_DctSize
    {
        private static readonly EncParamTable T = new EncParamTable(new string[] { "4 x 4 Fix", "4 x 4 Priority", "Adaptive", "8 x 8 Priority", "8 x 8 Fix", "8 x 8 Priority (Not Sharp)", "Black Belt Grain Shallow", "Black Belt Grain", "Black Belt Grain Deep" }, EncParamTable.Range(0, 9));
        public static int length { get { return T.Length; } }
        public static int get_data(int index) { return T.GetData(index); }
        public static int get_ind(int data) { return T.GetInd(data); }
        public static string get_string(int index) { return T.GetString(index); }
    }

    public static class EncParam_GiMode
    {
        private static readonly EncParamTable T = new EncParamTable(new string[] { "OFF", "ON" }, new int[] { 0, 1 });
        public static int length { get { return T.Length; } }
        public static int get_data(int index) { return T.GetData(index); }
        public static int get_ind(int data) { return T.GetInd(data); }
        public static string get_string(int index) { return T.GetString(index); }
    }

    /// <summary>AVC M pattern: the default code 4 is "M12 Auto Fix", the designer's default index 3.</summary>
    public static class EncParam_MPattern
    {
        private static readonly EncParamTable T = new EncParamTable(new string[] { "M1 Fix", "M2 Fix", "M3 Fix", "M12 Auto Fix", "M123 Auto Fix" }, EncParamTable.Range(1, 5));
        public static int length { get { return T.Length; } }
        public static int get_data(int index) { return T.GetData(index); }
        public static int get_ind(int data) { return T.GetInd(data); }
        public static string get_string(int index) { return T.GetString(index); }
    }

    public static class EncParam_MPEG2MPattern
    {
        private static readonly EncParamTable T = new EncParamTable(new string[] { "M1", "M2", "M3" }, EncParamTable.Range(1, 3));
        public static int length { get { return T.Length; } }
        public static int get_data(int index) { return T.GetData(index); }
        public static int get_ind(int data) { return T.GetInd(data); }
        public static string get_string(int index) { return T.GetString(index); }
    }

    public static class EncParam_MPEG2SliceNum
    {
        private static readonly EncParamTable T = new EncParamTable(new string[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16" }, EncParamTable.Range(1, 16));
        public static int length { get { return T.Length; } }
        public static int get_data(int index) { return T.GetData(index); }
        public static int get_ind(int data) { return T.GetInd(data); }
        public static string get_string(int index) { return T.GetString(index); }
    }

    /// <summary>
    /// MPEG-2 quantizer matrix: "User Define" is code 2; its presets are stored as 2 to 5, so the
    /// named matrices take the codes around them.
    /// </summary>
    public static class EncParam_QMatrix
    {
        private static readonly EncParamTable T = new EncParamTable(new string[] { "Default", "TM5", "Fast Move", "Stability", "Wave", "Live", "Flat", "User Define" }, new int[] { 0, 1, 6, 7, 8, 9, 10, 2 });
        public static int length { get { return T.Length; } }
        public static int get_data(int index) { return T.GetData(index); }
        public static int get_ind(int data) { return T.GetInd(data); }
        public static string get_string(int index) { return T.GetString(index); }
    }

    /// <summary>QP weighting: the default code 16 is "0:2:2 Qp Balance", the designer's default index 2.</summary>
    public static class EncParam_QPWeighting
    {
        private static readonly EncParamTable T = new EncParamTable(new string[] { "0:0:2 Qp Balance", "0:2:4 Qp Balance", "0:2:2 Qp Balance", "Dynamic Auto" }, new int[] { 4, 8, 16, 32 });
        public static int length { get { return T.Length; } }
        public static int get_data(int index) { return T.GetData(index); }
        public static int get_ind(int data) { return T.GetInd(data); }
        public static string get_string(int index) { return T.GetString(index); }
    }

    public static class EncParam_RefreshingSuppress
    {
        private static readonly EncParamTable T = new EncParamTable(new string[] { "OFF", "ON" }, new int[] { 0, 1 });
        public static int length { get { return T.Length; } }
        public static int get_data(int index) { return T.GetData(index); }
        public static int get_ind(int data) { return T.GetInd(data); }
        public static string get_string(int index) { return T.GetString(index); }
    }

    /// <summary>
    /// AVC scaling list: IDs 5 to 10 are the user presets, all shown as "User Define" (code 5 when
    /// chosen from the list); the named lists take the other codes.
    /// </summary>
    public static class EncParam_ScalingListID
    {
        private static readonly EncParamTable T = new EncParamTable(new string[] { "OFF", "Default", "Flat", "Dither Noise Reduction", "V-Dither Noise Reduction", "H-Dither Noise Reduction", "Grain Preserved (Progressive)", "Grain Preserved (Interlace)", "Low Rate", "Grain Anime", "High Freq. Preserved (Interlace)", "Heavy Noise", "User Define" }, new int[] { 0, 1, 2, 3, 4, 11, 12, 13, 14, 15, 16, 17, 5 });
        public static int length { get { return T.Length; } }
        public static int get_data(int index) { return T.GetData(index); }
        public static int get_ind(int data) { return T.GetInd((data >= 5 && data <= 10) ? 5 : data); }
        public static string get_string(int index) { return T.GetString(index); }
    }

    public static class EncParam_TrailingSuppress
    {
        private static readonly EncParamTable T = new EncParamTable(new string[] { "OFF", "Animation", "Normal" }, new int[] { 0, 1, 2 });
        public static int length { get { return T.Length; } }
        public static int get_data(int index) { return T.GetData(index); }
        public static int get_ind(int data) { return T.GetInd(data); }
        public static string get_string(int index) { return T.GetString(index); }
    }

    public static class EncParam_TransitionDetection
    {
        private static readonly EncParamTable T = new EncParamTable(new string[] { "OFF", "ON" }, new int[] { 0, 1 });
        public static int length { get { return T.Length; } }
        public static int get_data(int index) { return T.GetData(index); }
        public static int get_ind(int data) { return T.GetInd(data); }
        public static string get_string(int index) { return T.GetString(index); }
    }

    /// <summary>VUI video_format codes.</summary>
    public static class EncParam_VideoFormat
    {
        private static readonly EncParamTable T = new EncParamTable(new string[] { "Component", "PAL", "NTSC", "SECAM", "MAC", "Unspecified" }, EncParamTable.Range(0, 6));
        public static int length { get { return T.Length; } }
        public static int get_data(int index) { return T.GetData(index); }
        public static int get_ind(int data) { return T.GetInd(data); }
        public static string get_string(int index) { return T.GetString(index); }
    }

    /// <summary>Low-pass and de-noise filter strengths for HD progressive video.</summary>
    public static class EncParam_LowPass_DeNoiseFilter_HD_Prog
    {
        private static readonly EncParamTable T = new EncParamTable(new string[] { "OFF", "Weak", "Middle", "Strong" }, EncParamTable.Range(0, 4));
        public static int length { get { return T.Length; } }
        public static int get_data(int index) { return T.GetData(index); }
        public static int get_ind(int data) { return T.GetInd(data); }
        public static string get_string(int index) { return T.GetString(index); }
    }

    /// <summary>Low-pass and de-noise filter strengths for HD interlaced video.</summary>
    public static class EncParam_LowPass_DeNoiseFilter_HD_Inter
    {
        private static readonly EncParamTable T = new EncParamTable(new string[] { "OFF", "Weak", "Strong" }, new int[] { 0, 1, 3 });
        public static int length { get { return T.Length; } }
        public static int get_data(int index) { return T.GetData(index); }
        public static int get_ind(int data) { return T.GetInd(data); }
        public static string get_string(int index) { return T.GetString(index); }
    }

    /// <summary>Low-pass and de-noise filter strengths for SD video.</summary>
    public static class EncParam_LowPass_DeNoiseFilter_SD
    {
        private static readonly EncParamTable T = new EncParamTable(new string[] { "OFF", "Level 1", "Level 2", "Level 3", "Level 4", "Level 5" }, EncParamTable.Range(0, 6));
        public static int length { get { return T.Length; } }
        public static int get_data(int index) { return T.GetData(index); }
        public static int get_ind(int data) { return T.GetInd(data); }
        public static string get_string(int index) { return T.GetString(index); }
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
