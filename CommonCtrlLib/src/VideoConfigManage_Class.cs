/*
 * Holds the settings for one video source: resolution, frame rate, timecode format, field order,
 * cropping, start and end timecodes, and a list of chapter data sizes. Setting m_iVideoFormat
 * picks the list of frame rates that resolution allows and records a default rate. Setting a rate
 * through m_iFrameRate or m_iFrameRateIndex then derives the field order, the progressive and
 * drop-frame flags, and three rate values from parallel static tables. Start and end timecodes
 * become frame numbers through CommonFunc when they are assigned, and the duration methods
 * recompute a frame difference from the stored strings. The order of calls matters: format first,
 * then rate, then timecode format, then timecodes, because each step reads or overwrites what the
 * one before it set.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Windows.Forms;

namespace CommonCtrlLib
{
    /// <summary>
    /// Each instance keeps its own settings, but every display and rate table is static, so all
    /// instances share those tables.
    /// </summary>
    public class VideoConfigManage_Class
    {
        #region Setting

        //######################################
        // Video Format 
        //######################################
        private const int VIDEO_FORMAT_720_480 = 0;
        /// <summary>
        /// The values 0 to 11 are used both as indexes into VideoFormatSource_String and as the
        /// case labels in m_iVideoFormat and CheckVideoFormatFrameRate.
        /// </summary>
        private const int VIDEO_FORMAT_720_486 = 1;
        private const int VIDEO_FORMAT_720_576 = 2;
        private const int VIDEO_FORMAT_1920_1080 = 3;
        private const int VIDEO_FORMAT_1440_1080 = 4;
        private const int VIDEO_FORMAT_1280_720  = 5;
        private const int VIDEO_FORMAT_352_240  = 6;
        private const int VIDEO_FORMAT_352_288  = 7;
        private const int VIDEO_FORMAT_352_480  = 8;
        private const int VIDEO_FORMAT_352_576  = 9;
        private const int VIDEO_FORMAT_704_480  = 10;
        private const int VIDEO_FORMAT_704_576  = 11;

        //######################################
        // Frame Rate 
        //######################################
        private const int FRAMERATE_23976P = 0;
        /// <summary>
        /// The values 0 to 7 index FrameRate_String, FrameRate_CalcValue,
        /// dAvgTimePerFrame_CalcValue and dFramerate_CalcValue, so all four arrays need eight
        /// entries in this order.
        /// </summary>
        private const int FRAMERATE_24P = 1;
        private const int FRAMERATE_50I = 2;
        private const int FRAMERATE_5994I = 3;
        private const int FRAMERATE_50P = 4;
        private const int FRAMERATE_5994P = 5;
        private const int FRAMERATE_25P = 6;
        private const int FRAMERATE_2997P = 7;

        /// <summary>
        /// Display texts indexed by the VIDEO_FORMAT_ constants, so the order must match 0 to 11.
        /// </summary>
        private static string[] VideoFormatSource_String = new string[]
        {
             "720 x 480",
             "720 x 486",
             "720 x 576",
             "1920 x 1080",
             "1440 x 1080",
             "1280 x 720",
             "352 x 240",
             "352 x 288",
             "352 x 480",
             "352 x 576",
             "704 x 480",
             "704 x 576"
        };

        /// <summary>
        /// Only display texts; the index here is not a VIDEO_FORMAT_ value. Position 2 is 1920 x
        /// 1080, which DEFAULT_VIDEOFORMAT_BDMV relies on.
        /// </summary>
        private static string[] VideoFormatBDMV_String = new string[]
      {
           "720 x 480",
           "720 x 576",
           "1920 x 1080",
           "1440 x 1080",
           "1280 x 720"
      };


        

        /// <summary>
        /// Same order as DVD_VideoFormat built in the constructor, except that 352 x 480 and 352 x
        /// 576 appear in swapped positions there.
        /// </summary>
        private static string[] VideoFormatDVD_String = new string[]
        {
             "720 x 480",
             "720 x 576",
             "352 x 240",
             "352 x 288",
             "352 x 480",
             "352 x 576",
             "704 x 480",
             "704 x 576"
        };



        /// <summary>
        /// This is the current VIDEO_FORMAT_ code. The constructor sets it again, and it is changed
        /// only through the m_iVideoFormat setter.
        /// </summary>
        private int iVideoFormat = VIDEO_FORMAT_1920_1080;
        private string sSourceFileName;
        private string sContentName;

        /// <summary>
        /// Display text for each FRAMERATE_ constant. For example, FRAMERATE_5994I is 3, which
        /// reads "59.94i".
        /// </summary>
        private static string[] FrameRate_String = new string[]
        {
             "23.976p",
             "24p",
             "50i",
             "59.94i",
             "50p",
             "59.94p",
             "25p",
             "29.97p"
        };

        /// <summary>
        /// Whole-number rate used for timecode maths, indexed by the FRAMERATE_ constants: 23.976p
        /// counts as 24, 59.94i as 30 and 59.94p as 60, so a timecode second always holds this many
        /// frames.
        /// </summary>
        private static int[] FrameRate_CalcValue = new int[]
        {
            24,
            24,
            25,
            30,
            50,
            60,
            25,
            30
        };

        /// <summary>
        /// Seconds per frame, one entry per FRAMERATE_ constant in the same order; for example 1 /
        /// 25 = 0.04 and 1 / 50 = 0.02. Both interlaced rates use the frame period, so 59.94i
        /// shares the 29.97 value.
        /// </summary>
        private static double[] dAvgTimePerFrame_CalcValue = new double[]
        {
            0.04170837504,                 // 23.976p
                    0.04166666666,  // 24 
                    0.04,          // 25   
                    0.0333667,  // 29.97p
                    0.02,                           //( 50p ) 
                    0.01668335001,  // 59.94p
                    0.04,          // 25 
                    0.0333667  // 29.97p
        };

        /// <summary>
        /// Exact rate per FRAMERATE_ constant, kept in step with FrameRate_CalcValue and
        /// dAvgTimePerFrame_CalcValue; interlaced entries give frames, not fields, per second.
        /// </summary>
        private static double[] dFramerate_CalcValue = new double[]
        {

            23.976,     // 23.976p
        24,           // 24
        25,          // 25   
        29.97,  // 29.97p
        50,                                    //( 50p ) 
        59.94,  // 59.94p
        25,          // 25 
        29.97  // 29.97p
        };

        /// <summary>
        /// This is the current FRAMERATE_ constant. The two rate setters derive bProgressive,
        /// iFieldOrder, bDropFrame, bInversePulldown and the three numeric rate fields from it.
        /// </summary>
        private int iFrameRate = FRAMERATE_23976P;

        //######################################
        // Time Code Format
        //######################################
        private static string[] TimeCodeFormat_String = new string[]
       {
            "DF",   // Drop Frame
            "NDF"   // Non Drop Frame
       };

        /// <summary>
        /// The value is also passed to CommonFunc as the format argument, and it indexes
        /// TimeCodeFormat_String, where 0 reads "DF" and 1 reads "NDF".
        /// </summary>
        private const int TIMECODEFORAMT_DROP = 0;
        private const int TIMECODEFORAMT_NONDROP = 1;

        //######################################
        // Timecode 
        //######################################
        private int iTimeCodeFormat = TIMECODEFORAMT_NONDROP;

        //######################################
        // Cropping 
        //######################################
        private int iCropping = 0;

        //######################################
        // Field Order 
        //######################################
        private int iFieldOrder = 0;
        /// <summary>
        /// These values double as indexes into FieldOrder_String and FieldOrder_String_Dec, so they
        /// must stay 0, 1 and 2.
        /// </summary>
        private const int FIELDORDER_TOP = 1;    // Top Field First
        private const int FIELDORDER_BOTTOM = 2;    // Bottom Field First
        private const int PROGRESSIVE = 0;         // (Progressive)
        /// <summary>
        /// Indexed by iFieldOrder: PROGRESSIVE 0, FIELDORDER_TOP 1, FIELDORDER_BOTTOM 2.
        /// </summary>
        private static string[] FieldOrder_String = new string[]
        {
            "Progressive",
            "Top Field First",
            "Bottom Field First"
        };

        /// <summary>
        /// Short labels indexed the same way as FieldOrder_String: 0 is FRM, 1 is TOP and 2 is BTM.
        /// </summary>
        private static string[] FieldOrder_String_Dec = new string[]
        {
            "FRM",
            "TOP",
            "BTM"
        };

        //######################################
       // SelectOnOff
       //######################################
        private static string[] SelectOnOff_String = new string[]
        {
             "ON",
             "OFF"
        };



        
        /// <summary>
        /// Seven entries, each at the position matching the digit it shows, so index n reads as n.
        /// </summary>
        private static string[] CroppingLine_String = new string[]
        {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6"
        };

        //////////////////////////////////////////////////////
        //デフォルトテレシネ OnとOFF
        private bool bInversePulldown = false;

        //表示のみ
        public string m_SinfStartTimeCode
        {
            // Stored separately from sStartTimeCode; setting this does not change iStartFrame.
            get { return SinfStartTimeCode; }
            set { SinfStartTimeCode = value; }
        }

        /// <summary>
        /// Write-only; the value is kept but never read back by this class.
        /// </summary>
        public string m_SinfEndTimeCode
        {
            set { SinfEndTimeCode = value; }
        }

        //映像ソース名
        public string m_sSourceFileName
        {
            get { return sSourceFileName; }
            set { sSourceFileName = value; }
        }

        //コンテンツ名
        public string m_sContentName
        {
            get { return sContentName; }
            set { sContentName = value; }
        }

        //映像フォーマット表示用文字列
        public string m_Current_VideoFormat_String
        {
            // Reads the table at iVideoFormat. A code outside 0 to 11, accepted by m_iVideoFormat,
            // throws IndexOutOfRangeException here.
            get { return VideoFormatSource_String[iVideoFormat]; }
        }

        public string GetStringVideoFormat(int iVideoformt)
        {
            // Takes a VIDEO_FORMAT_ code, not a position in the BDMV or DVD lists. For example, 3
            // gives "1920 x 1080".
            return (VideoFormatSource_String[iVideoformt]);
        }

        //フレームレート表示用文字列
        public string GetStringFrameRate(int iFrameRate)
        {
            // The parameter hides the iFrameRate field, so this converts the argument and ignores
            // the current rate.
            return (FrameRate_String[iFrameRate]);
        }

        //タイムコードフォーマット表示用文字列
        public string GetStringTimeCodeFormat(int iTimeCodeFormat)
        {
            // The parameter hides the field of the same name. 0 gives "DF" and 1 gives "NDF"; any
            // other value throws.
            return (TimeCodeFormat_String[iTimeCodeFormat]);
        }

        public bool m_bInversePulldown
        {
            // This is true only after 59.94i is chosen through either rate setter, because each
            // rate assignment clears it first.
            get { return bInversePulldown; }
        }

        //フレームレート表示用文字列
        public string m_Current_FrameRate_String
        {
            // Throws if iFrameRate holds a value outside 0 to 7.
            get { return FrameRate_String[iFrameRate]; }
        }

        //タイムコードフォーマット表示用文字列
        public string m_Current_TimeCodeFormat_String
        {
            // Throws for any timecode format other than 0 or 1, since m_iTimeCodeFormat accepts
            // any value.
            get { return TimeCodeFormat_String[iTimeCodeFormat]; }
        }

        //フィールドオーダー表示用文字列
        public string m_Current_FieldOrder_String
        {
            get
            {
                // Zero or negative values show as progressive rather than indexing the array;
                // values above 2 still throw.
                if (iFieldOrder > 0)
                {
                    return FieldOrder_String[iFieldOrder];
                }
                else
                {
                    return "Progressive";
                }
            }
        }



        //フィールドオーダー表示用文字列（短い文字列）
        public string m_Current_FieldOrder_String_Dec
        {
            get
            {
                // Uses the same guard as the long form, so a value of 0 or less reads "FRM".
                if (iFieldOrder > 0)
                {
                    return FieldOrder_String_Dec[iFieldOrder];
                }
                else
                {
                    return "FRM";
                }
            }
        }
        #endregion

        /// <summary>
        /// Allowed rates for each format, filled once in the constructor. m_iVideoFormat stores one
        /// of these lists in Current_FrameRate by reference, not as a copy.
        /// </summary>
        private List<int> FrameRate_720_480 = new List<int>();
        private List<int> FrameRate_720_576 = new List<int>();
        private List<int> FrameRate_1920_1080 = new List<int>();
        private List<int> FrameRate_1440_1080 = new List<int>();
        private List<int> FrameRate_1280_720 = new List<int>();
        private List<int> FrameRate_352_240 = new List<int>();
        private List<int> FrameRate_352_288 = new List<int>();
        private List<int> FrameRate_352_480 = new List<int>();
        private List<int> FrameRate_352_576 = new List<int>();
        private List<int> FrameRate_704_480 = new List<int>();
        private List<int> FrameRate_704_576 = new List<int>();
        /// <summary>
        /// The list created here is replaced by null in the constructor, and later by one of the
        /// per-format lists.
        /// </summary>
        private List<int> Current_FrameRate = new List<int>();

        /// <summary>
        /// Maps a position in VideoFormatBDMV_String to its VIDEO_FORMAT_ code. For example,
        /// position 2 holds 3, which is 1920 x 1080.
        /// </summary>
        private List<int> BDMV_VideoFormat = new List<int>();
        private List<int> DVD_VideoFormat = new List<int>();
        private List<int> Current_FieldOrder = new List<int>();

        

      

        // Source 設定値
        public int DEFAULT_VIDEOFORMAT_SOURCE = VIDEO_FORMAT_1920_1080;
        /// <summary>
        /// An index into VideoFormatBDMV_String, not a VIDEO_FORMAT_ constant; 2 selects 1920 x
        /// 1080 there.
        /// </summary>
        public int DEFAULT_VIDEOFORMAT_BDMV = 2;
        /// <summary>
        /// 0 is both the VIDEO_FORMAT_720_480 code and the first position in the DVD lists, so it
        /// reads the same either way.
        /// </summary>
        public int DEFAULT_VIDEOFORMAT_DVD = VIDEO_FORMAT_720_480;
        /// <summary>
        /// These defaults are public, writable fields. Changing them does not affect the values the
        /// constructor assigns.
        /// </summary>
        public int DEFAULT_TIMECODEFORMAT = TIMECODEFORAMT_NONDROP;
        public int DEFAULT_FRAMERATE = FRAMERATE_23976P;
        public int DEFAULT_FIELDORDER = PROGRESSIVE;
        /// <summary>
        /// Never assigned in this class, so it holds the int default of 0.
        /// </summary>
        public int DEFAULT_CROPPLINGLINE;


        #region Common関数

        //コンストラクタ
        public VideoConfigManage_Class()
        {
            // 初期値(デフォルト値)

            iVideoFormat = VIDEO_FORMAT_1920_1080;
            // The constructor assigns these fields directly rather than through m_iVideoFormat and
            // m_iFrameRate. So Current_FrameRate, iDefaultFrameRate and bInversePulldown get their
            // setter-derived values only after the first property assignment.
            iFrameRate = FRAMERATE_23976P;
            iTimeCodeFormat = TIMECODEFORAMT_NONDROP;
            iCropping = 0;
            iFieldOrder = 0;
            iStartFrameNumber = 0;
            sStartTimeCode = null;
            iStartFrame = 0;
            iEndFrame = 0;
            iDuration = 0;
            sEndTimeCode = null;
            sDuration = null;
            bCroppingEnable = false;
            // true matches 23.976p being a progressive rate, and an iFieldOrder of 0 is
            // PROGRESSIVE.
            bProgressive = true;
            // iFrameRateValue is set here directly because the m_iFrameRate setter is not run, so
            // until a rate is assigned dAvgTimePerFrame and dFrameRateValue stay 0 while
            // iFrameRateValue already holds 24.
            iFrameRateValue = FrameRate_CalcValue[iFrameRate];
            // false matches the NDF timecode format chosen above.
            bDropFrame = false;

            // Current_FrameRate stays null until m_iVideoFormat is assigned; ConvertFrameRateIndex
            // and m_iFrameRateIndex throw before that.
            Current_FrameRate = null;
            // The order of these Add calls defines what m_iFrameRateIndex positions mean. For 720
            // x 480, position 2 is 59.94i, so reordering them changes the meaning of any position
            // a caller has stored.
            FrameRate_720_480.Add(FRAMERATE_23976P);
            FrameRate_720_480.Add(FRAMERATE_24P);
            FrameRate_720_480.Add(FRAMERATE_5994I);
            FrameRate_720_480.Add(FRAMERATE_2997P);

            // Only two rates are allowed here, so positions 0 and 1 are the only valid indexes for
            // 720 x 576.
            FrameRate_720_576.Add(FRAMERATE_50I);
            FrameRate_720_576.Add(FRAMERATE_25P);
            // This list has no 25p, 50p or 59.94p. Position 0, 23.976p, is also this format's
            // default rate.
            FrameRate_1920_1080.Add(FRAMERATE_23976P);
            FrameRate_1920_1080.Add(FRAMERATE_24P);
            FrameRate_1920_1080.Add(FRAMERATE_50I);
            FrameRate_1920_1080.Add(FRAMERATE_5994I);


            FrameRate_1440_1080.Add(FRAMERATE_23976P);
            FrameRate_1440_1080.Add(FRAMERATE_24P);
            FrameRate_1440_1080.Add(FRAMERATE_50I);
            FrameRate_1440_1080.Add(FRAMERATE_5994I);

            FrameRate_1280_720.Add(FRAMERATE_23976P);
            FrameRate_1280_720.Add(FRAMERATE_24P);
            FrameRate_1280_720.Add(FRAMERATE_50P);
            FrameRate_1280_720.Add(FRAMERATE_5994P);

            // These formats each allow a single rate, so m_iFrameRateIndex accepts only 0 for
            // them, and ConvertFrameRateIndex returns 0 whatever it is given.
            FrameRate_352_240.Add(FRAMERATE_2997P);
            FrameRate_352_288.Add(FRAMERATE_25P);
            FrameRate_352_480.Add(FRAMERATE_5994I);
            FrameRate_352_576.Add(FRAMERATE_50I);
            FrameRate_704_480.Add(FRAMERATE_5994I);
            FrameRate_704_576.Add(FRAMERATE_50I);

            BDMV_VideoFormat.Add(VIDEO_FORMAT_720_480);         //   720x480
            BDMV_VideoFormat.Add(VIDEO_FORMAT_720_576);       //   720x576
            BDMV_VideoFormat.Add(VIDEO_FORMAT_1920_1080);       //   1920x1080
            BDMV_VideoFormat.Add(VIDEO_FORMAT_1440_1080);       //   1440x1080
            BDMV_VideoFormat.Add(VIDEO_FORMAT_1280_720);       //   1280x720

            DVD_VideoFormat.Add(VIDEO_FORMAT_720_480);         //   720x480
            DVD_VideoFormat.Add(VIDEO_FORMAT_720_576);       //   720x576
            DVD_VideoFormat.Add(VIDEO_FORMAT_352_240);
            DVD_VideoFormat.Add(VIDEO_FORMAT_352_288);
            DVD_VideoFormat.Add(VIDEO_FORMAT_352_576);
            DVD_VideoFormat.Add(VIDEO_FORMAT_352_480);
            DVD_VideoFormat.Add(VIDEO_FORMAT_704_480);         //   704x480
            DVD_VideoFormat.Add(VIDEO_FORMAT_704_576);       //   704x576

            // CS_DataSize is initialised at its declaration, so this Clear only resets; -1 marks
            // that no data size has been chosen yet.
            CS_DataSize.Clear();
            iCS_DataSize = -1;

        }

        public int m_iDefaultFrameRate
        {
            // This is 0, meaning 23.976p, until m_iVideoFormat is first assigned, because the
            // constructor leaves it at the int default.
            get { return iDefaultFrameRate; }
        }

        public bool m_bDropFrame
        {
            // true for 59.94i and 59.94p. It only reports that the rate allows drop frame; the
            // timecode format itself is left unchanged for those rates.
            get { return bDropFrame; }
        }

        public int m_iFrameRateValue
        {
            // The whole-number frames per timecode second that is passed to CommonFunc in the
            // timecode and duration calls.
            get { return iFrameRateValue; }
        }


        public bool m_bProgressive
        {
            get { return bProgressive; }
        }

        public bool m_bCroppingEnable
        {
            get { return bCroppingEnable; }
        }

        public List<int> m_Current_FrameRate
        {
            // Returns the live list, not a copy, or null before m_iVideoFormat is first set, so
            // callers should not modify it.
            get { return Current_FrameRate; }
        }

        public double m_dAvgTimePerFrame
        {
            // For example, this is 0.04 after choosing 25p.
            get { return dAvgTimePerFrame; }
        }

        public double m_dFrameRateValue
        {
            // Holds 0 until a rate setter runs, because the constructor does not assign it.
            get { return dFrameRateValue; }
        }

        public int m_iVideoFormat
        {
            get { return iVideoFormat; }
            // Changing the format does not change iFrameRate; call CheckVideoFormatFrameRate
            // afterwards to see if the current rate is still allowed.
            set
            {
                // Any int is accepted. The cropping flag and the rate list are then chosen from
                // this value.
                iVideoFormat = value;
                // Only 720 x 486 enables cropping; it shares the 720 x 480 rate list below.
                if (iVideoFormat == VIDEO_FORMAT_720_486)
                {
                    bCroppingEnable = true;
                }
                else
                {
                    bCroppingEnable = false;
                }
                // Any value outside 0 to 11 leaves Current_FrameRate and iDefaultFrameRate
                // unchanged from the previous format.
                switch (iVideoFormat)
                {
                    case VIDEO_FORMAT_720_480:
                    case VIDEO_FORMAT_720_486:
                        // Frame Rateで対応可能なもの
                        Current_FrameRate = FrameRate_720_480;
                        // Only the default is recorded; iFrameRate keeps its old value until a
                        // rate setter is called.
                        iDefaultFrameRate = FRAMERATE_5994I;
                        break;
                    case VIDEO_FORMAT_720_576:
                        // Frame Rateで対応可能なもの
                        Current_FrameRate = FrameRate_720_576;
                        iDefaultFrameRate = FRAMERATE_50I;
                        break;
                    case VIDEO_FORMAT_1920_1080:
                        // Frame Rateで対応可能なもの
                        Current_FrameRate = FrameRate_1920_1080;
                        iDefaultFrameRate = FRAMERATE_23976P;
                        break;
                    case VIDEO_FORMAT_1440_1080:
                        Current_FrameRate = FrameRate_1440_1080;
                        iDefaultFrameRate = FRAMERATE_23976P;
                        break;
                    case VIDEO_FORMAT_1280_720:
                        // Frame Rateで対応可能なもの
                        Current_FrameRate = FrameRate_1280_720;
                        // The default here is 59.94p, which is progressive, so applying it gives
                        // PROGRESSIVE field order and drop frame enabled.
                        iDefaultFrameRate = FRAMERATE_5994P;
                        break;
                    case VIDEO_FORMAT_352_240:
                        Current_FrameRate = FrameRate_352_240;
                        iDefaultFrameRate = FRAMERATE_2997P;
                        break;
                    case VIDEO_FORMAT_352_288:
                        Current_FrameRate = FrameRate_352_288;
                        iDefaultFrameRate = FRAMERATE_25P;
                        break;
                    case VIDEO_FORMAT_352_480:
                        Current_FrameRate = FrameRate_352_480;
                        iDefaultFrameRate = FRAMERATE_5994I;
                        break;
                    case VIDEO_FORMAT_352_576:
                        Current_FrameRate = FrameRate_352_576;
                        iDefaultFrameRate = FRAMERATE_50I;
                        break;
                    case VIDEO_FORMAT_704_480:
                        Current_FrameRate = FrameRate_704_480;
                        iDefaultFrameRate = FRAMERATE_5994I;
                        break;
                    case VIDEO_FORMAT_704_576:
                        Current_FrameRate = FrameRate_704_576;
                        iDefaultFrameRate = FRAMERATE_50I;
                        break;
                }
            }
        }

        public int m_iFrameRate
        {
            get { return iFrameRate; }
            // Takes a FRAMERATE_ constant directly; m_iFrameRateIndex does the same work from a
            // position in Current_FrameRate, so both must be kept in step.
            set
            {
                // Stored before any check, and the derived fields below are all computed from it.
                iFrameRate = value;

                // Cleared first so that a previous 59.94i choice does not leave it set for another
                // rate.
                bInversePulldown = false;

                //	フィールドオーダーチェック
                if (iFrameRate == FRAMERATE_50I || iFrameRate == FRAMERATE_5994I)
                {
                    // Only the two interlaced rates clear bProgressive and choose a field order.
                    // Any value set through m_iFieldOrder earlier is overwritten.
                    bProgressive = false;

                    // デフォールト設定のフィールドオーダー
                    if (iFrameRate == FRAMERATE_5994I)
                    {
                        // 720x486、720x480 
                        if (iVideoFormat == VIDEO_FORMAT_720_480 || iVideoFormat == VIDEO_FORMAT_720_486)
                        { iFieldOrder = FIELDORDER_BOTTOM; }
                        else
                        {
                            // 59.94i is bottom field first only at 720 x 480 and 720 x 486; at
                            // 1920 x 1080 it is top field first. This reads iVideoFormat at the
                            // time of the call, so set the format first.
                            iFieldOrder = FIELDORDER_TOP;
                        }
                    }
                    else
                    {
                        // 50i is top field first for every format.
                        iFieldOrder = FIELDORDER_TOP;
                    }
                }
                else
                {
                    bProgressive = true;
                    // Progressive rates set the field order to 0, which both field order string
                    // properties read as progressive.
                    iFieldOrder = PROGRESSIVE;
                }

                //ドロップフレームチェック
                if (iFrameRate == FRAMERATE_5994I || iFrameRate == FRAMERATE_5994P)
                {

                    // 59.94p enables drop frame but not inverse pulldown; only 59.94i sets both.
                    if (iFrameRate == FRAMERATE_5994I)
                    {
                        bInversePulldown = true;
                    }

                    // iTimeCodeFormat is left alone here, so a DF choice made earlier survives for
                    // the 59.94 rates.
                    bDropFrame = true;
                }
                else
                {
                    // Any DF choice is overwritten here. For example, switching from 59.94i to 50i
                    // returns the format to NDF, so set DF after the rate.
                    iTimeCodeFormat = TIMECODEFORAMT_NONDROP;
                    bDropFrame = false;
                }

                // These three lookups assume value is 0 to 7; any other value throws after the
                // earlier fields were already changed.
                iFrameRateValue = FrameRate_CalcValue[iFrameRate];
                dAvgTimePerFrame = dAvgTimePerFrame_CalcValue[iFrameRate];
                dFrameRateValue = dFramerate_CalcValue[iFrameRate];
            }
        }

        /// <summary>
        /// Maps a FRAMERATE_ constant to its position in Current_FrameRate; a rate not in the list
        /// gives position 0, the first allowed rate.
        /// </summary>
        public int ConvertFrameRateIndex(int iGetAVISourceFrameRateIndex)
        {
            // This counts positions while walking the list. For 1920 x 1080 the list is 0, 1, 2,
            // 3, so an argument of 2 (50i) stops with iIndex at 2.
            int iIndex = 0;
            bool bResult = false;

            foreach (int i in Current_FrameRate)
            {
                if (i == iGetAVISourceFrameRateIndex)
                {
                    bResult = true;
                    break;
                }

                iIndex++;
            }

            // After a full miss iIndex equals the list length, one past the last valid position,
            // so it is reset to 0.
            if (!bResult)
            {
                iIndex = 0;
            }

            return iIndex;
        }

        public int m_iFrameRateIndex
        {
            // Because a miss returns 0, a rate the current format does not allow reads back as
            // position 0. For example, 50p under 1920 x 1080 reads 0, which means 23.976p.
            get { return ConvertFrameRateIndex(iFrameRate); }
            set
            {
                // This reset happens before the list lookup. An out-of-range position therefore
                // throws ArgumentOutOfRangeException with only this flag changed, and a null list
                // throws NullReferenceException.
                bInversePulldown = false;
                // value is a position in the list chosen by m_iVideoFormat, not a FRAMERATE_
                // constant; for 720 x 576, 1 gives FRAMERATE_25P.
                iFrameRate = Current_FrameRate[value];


                //	フィールドオーダーチェック
                if (iFrameRate == FRAMERATE_50I || iFrameRate == FRAMERATE_5994I)
                {
                    // Applies the same field order rules as m_iFrameRate: 59.94i is bottom field
                    // first only for 720 x 480 and 720 x 486, and 50i is always top field first.
                    bProgressive = false;

                    // デフォールト設定のフィールドオーダー
                    if (iFrameRate == FRAMERATE_5994I)
                    {
                        // 720x486、720x480 
                        if (iVideoFormat == VIDEO_FORMAT_720_480 || iVideoFormat == VIDEO_FORMAT_720_486)
                        { iFieldOrder = FIELDORDER_BOTTOM; }
                        else
                        {
                            iFieldOrder = FIELDORDER_TOP;
                        }
                    }
                    else
                    {
                        iFieldOrder = FIELDORDER_TOP;
                    }
                }
                else
                {
                    bProgressive = true;
                    iFieldOrder = PROGRESSIVE;
                }

                //ドロップフレームチェック
                if (iFrameRate == FRAMERATE_5994I || iFrameRate == FRAMERATE_5994P)
                {
                    if (iFrameRate == FRAMERATE_5994I)
                    {
                        bInversePulldown = true;
                    }

                    bDropFrame = true;
                }
                else
                {
                    // As in m_iFrameRate, every rate other than 59.94i and 59.94p forces NDF.
                    iTimeCodeFormat = TIMECODEFORAMT_NONDROP;
                    bDropFrame = false;
                }

                // Reached only with a value taken from a rate list, so these three lookups stay
                // within 0 to 7.
                iFrameRateValue = FrameRate_CalcValue[iFrameRate];
                dAvgTimePerFrame = dAvgTimePerFrame_CalcValue[iFrameRate];
                dFrameRateValue = dFramerate_CalcValue[iFrameRate];
            }
        }

        public int m_iTimeCodeFormat
        {
            get { return iTimeCodeFormat; }
            // No check is made against bDropFrame or the range 0 to 1. The next rate assignment
            // resets this to NDF unless the rate is 59.94i or 59.94p.
            set { iTimeCodeFormat = value; }
        }

        public int m_iCropping
        {
            get { return iCropping; }
            // Stored without any check, and not tied to bCroppingEnable.
            set { iCropping = value; }
        }

        public int m_iFieldOrder
        {
            get { return iFieldOrder; }
            // Overrides the derived field order only until the next rate assignment, which
            // recomputes it.
            set { iFieldOrder = value; }
        }

        public int m_iStartFrameNumber
        {
            get { return iStartFrameNumber; }
            // Stored only, and separate from iStartFrame; setting one does not change the other.
            set { iStartFrameNumber = value; }
        }

        public string m_sStartTimeCode
        {
            get { return sStartTimeCode; }
            set
            {
                sStartTimeCode = value;
                // Uses the rate and timecode format in effect now; set m_iFrameRate and
                // m_iTimeCodeFormat first, since iStartFrame is not recomputed when they change
                // later.
                iStartFrame = (int)CommonFunc.TimeToFrame(value, iFrameRateValue, iTimeCodeFormat);
            }
        }

        public int m_iStartFrame
        {
            // 0 until m_sStartTimeCode is assigned. After that it keeps the frame number computed
            // at that moment.
            get { return iStartFrame; }
        }

        public int m_iEndFrame
        {
            // 0 until m_sEndTimeCode is assigned.
            get { return iEndFrame; }
        }
        public int m_iDuration
        {
            // Holds the frame count from the last getm_Duration or get_iDuration call, and is not
            // updated when the timecodes change.
            get { return iDuration; }
        }

        public string m_sEndTimeCode
        {
            get { return sEndTimeCode; }
            set
            {
                sEndTimeCode = value;
                // Same ordering rule as the start timecode: the frame number is fixed at
                // assignment time.
                iEndFrame = (int)CommonFunc.TimeToFrame(value, iFrameRateValue, iTimeCodeFormat);
            }
        }

        public string m_sDuration
        {
            // null until getm_Duration or get_iDuration has run at least once.
            get { return sDuration; }
        }

        //映像フォーマット文字列リスト
        public string[] m_VideoFormatSource_String
        {
            // Returns the shared static array itself, so writing to its elements changes the text
            // for every instance.
            get { return VideoFormatSource_String; }
        }
        //映像フォーマット文字列リスト
        public string[] m_VideoFormatBDMV_String
        {
            // Positions here are not VIDEO_FORMAT_ codes. Position 1 is 720 x 576 (code 2), while
            // code 1 is 720 x 486, so a position must be mapped before it is given to
            // m_iVideoFormat.
            get { return VideoFormatBDMV_String; }
        }


        //映像フォーマット文字列リスト
        public string[] m_VideoFormatDVD_String
        {
            // Positions are likewise not codes: position 2 is 352 x 240, which is code 6.
            get { return VideoFormatDVD_String; }
        }

        //フレームレート文字列リスト
        public string[] m_FrameRate_String
        {
            // Indexed by the FRAMERATE_ constants. This is the same shared array used by
            // GetStringFrameRate.
            get { return FrameRate_String; }
        }

        //タイムコードフォーマット文字列リスト
        public string[] m_TimeCodeFormat_String
        {
            get { return TimeCodeFormat_String; }
        }




        //フィールドオーダー文字列リスト
        public string[] m_FieldOrder_String
        {
            // Indexed by PROGRESSIVE, FIELDORDER_TOP and FIELDORDER_BOTTOM, in that order.
            get { return FieldOrder_String; }
        }

        //フィールドオーダー文字列リスト
        public string[] m_FieldOrder_String_Dec
        {
            get { return FieldOrder_String_Dec; }
        }

        //スイッチOn Off
        public string[] m_SelectOnOff_String
        {
            // ON is at index 0 and OFF at index 1.
            get { return SelectOnOff_String; }
        }

        //切り出し文字列
        public string[] m_CroppingLine_String
        {
            get { return CroppingLine_String; }
        }

        #endregion


        #region チャプタ用処理

        public int m_iCS_DataSize
        {
            // -1 means no size is selected, as set by the constructor and ClearDataSizeList. The
            // setter accepts any value, including ones not in the list.
            get { return iCS_DataSize; }
            set { iCS_DataSize = value; }
        }


        public void ClearDataSizeList()
        {
            // The list and the selection are reset together, so no stale selection remains from an
            // earlier list.
            CS_DataSize.Clear();
            iCS_DataSize = -1;
        }


        public void AddDataSizeList(int iData)
        {
            // Appends without checking for duplicates, so equal sizes take separate positions.
            CS_DataSize.Add(iData); 
        }

        /// <summary>
        /// iFrameNo indexes the list in the order AddDataSizeList was called.
        /// </summary>
        public void SetDataSizeFromList(int iFrameNo)
        {
            // Throws ArgumentOutOfRangeException when iFrameNo is negative or not less than the
            // number of entries added. It writes through the property, so the result is what
            // m_iCS_DataSize returns.
            m_iCS_DataSize = CS_DataSize[iFrameNo];
        }
        
        #endregion

        //映像フォーマットとフレームレートの整合性をとる
        public bool CheckVideoFormatFrameRate()
        {
            // Starts false, so a format code outside 0 to 11 reports the pair as not matching.
            bool bResult = false;

            switch (iVideoFormat)
            {
                // 720 x 486 is checked against the 720 x 480 list, matching the list
                // m_iVideoFormat gives it. This uses the fixed per-format lists, not
                // Current_FrameRate, so it works before m_iVideoFormat has been assigned.
                case VIDEO_FORMAT_720_486:
                case VIDEO_FORMAT_720_480:
                    if (FrameRate_720_480.Contains(iFrameRate))
                    {
                        bResult = true;
                    }
                    break;
                case VIDEO_FORMAT_720_576:
                    if (FrameRate_720_576.Contains(iFrameRate))
                    {
                        bResult = true;
                    }
                    break;
                case VIDEO_FORMAT_1920_1080:
                    // For example, 1920 x 1080 with 50p (4) is not in 0, 1, 2, 3, so the result is
                    // false.
                    if (FrameRate_1920_1080.Contains(iFrameRate))
                    {
                        bResult = true;
                    }
                    break;
                case VIDEO_FORMAT_1440_1080:
                    if (FrameRate_1440_1080.Contains(iFrameRate))
                    {
                        bResult = true;
                    }
                    break;
                case VIDEO_FORMAT_1280_720:
                    if (FrameRate_1280_720.Contains(iFrameRate))
                    {
                        bResult = true;
                    }
                    break;
                case VIDEO_FORMAT_352_240:
                    if (FrameRate_352_240.Contains(iFrameRate))
                    {
                        bResult = true;
                    }
                    break;
                case VIDEO_FORMAT_352_288:
                    if (FrameRate_352_288.Contains(iFrameRate))
                    {
                        bResult = true;
                    }
                    break;
                case VIDEO_FORMAT_352_480:
                    if (FrameRate_352_480.Contains(iFrameRate))
                    {
                        bResult = true;
                    }
                    break;
                case VIDEO_FORMAT_352_576:
                    if (FrameRate_352_576.Contains(iFrameRate))
                    {
                        bResult = true;
                    }
                    break;
                case VIDEO_FORMAT_704_480:
                    if (FrameRate_704_480.Contains(iFrameRate))
                    {
                        bResult = true;
                    }
                    break;
                case VIDEO_FORMAT_704_576:
                    if (FrameRate_704_576.Contains(iFrameRate))
                    {
                        bResult = true;
                    }
                    break;
                     
            }

            return bResult;
        }

        //表示用
        public string getm_Duration()
        {
            string sCalcDurationResult = null;
            // Starts at 0, so if DiffFrame throws, the cached frame count is 0.
            ulong iResultFrame = 0;
            

            try
            {
                // Any failure, including a null start or end timecode, yields "00:00:00:00" and a
                // frame count of 0.
                iResultFrame = CommonFunc.DiffFrame(sStartTimeCode, sEndTimeCode, iFrameRateValue, iTimeCodeFormat);
                // The frame count is computed from the stored timecode strings using the current
                // rate and format. Unlike iStartFrame and iEndFrame, it therefore reflects a rate
                // changed after the timecodes were set. The count is then turned back into text
                // with the same rate and format.
                sCalcDurationResult = CommonFunc.FrameToTime(iResultFrame, iFrameRateValue, iTimeCodeFormat);
            

            }
            catch
            {
                // If DiffFrame succeeded but FrameToTime threw, iResultFrame keeps its value while
                // the text shows zeros.
                sCalcDurationResult = "00:00:00:00";
             
            }

            // Caches both results for m_sDuration and m_iDuration, overwriting the values from any
            // earlier call.
            sDuration = sCalcDurationResult;
            // The cast to int wraps for counts above int.MaxValue.
            iDuration = (int)iResultFrame;

            return (sCalcDurationResult);
        }



        //表示用
        public int get_iDuration()
        {
            // Performs the same computation and caching as getm_Duration, but returns the frame
            // count instead of the text.
            string sCalcDurationResult = null;
            ulong iResultFrame = 0;


            try
            {
                iResultFrame = CommonFunc.DiffFrame(sStartTimeCode, sEndTimeCode, iFrameRateValue, iTimeCodeFormat);
                sCalcDurationResult = CommonFunc.FrameToTime(iResultFrame, iFrameRateValue, iTimeCodeFormat);


            }
            catch
            {

                sCalcDurationResult = "00:00:00:00";

            }

            sDuration = sCalcDurationResult;
            // Uses the same int cast as the return below, so the returned value and iDuration
            // always match.
            iDuration = (int)iResultFrame;

            return ((int)iResultFrame);
        }


        

        /// <summary>
        /// Display-only copies, separate from sStartTimeCode and sEndTimeCode, with no frame
        /// numbers derived from them.
        /// </summary>
        private string SinfStartTimeCode;
        private string SinfEndTimeCode;

        /// <summary>
        /// Written only by the m_iVideoFormat setter and read through m_iDefaultFrameRate.
        /// </summary>
        private int iDefaultFrameRate;

        private int iStartFrameNumber;
        private string sStartTimeCode;

        private int iStartFrame;
        private int iEndFrame;
        private int iDuration;

        private string sEndTimeCode;
        private string sDuration;

        private bool bCroppingEnable = false;
        private List<int> CS_DataSize = new List<int>();
        /// <summary>
        /// Selected chapter data size, or -1 when none has been chosen.
        /// </summary>
        private int iCS_DataSize;
        private bool bProgressive;
        /// <summary>
        /// These are derived from iFrameRate by the two rate setters. Apart from the constructor's
        /// iFrameRateValue, nothing else assigns them.
        /// </summary>
        private int iFrameRateValue;
        private bool bDropFrame;
        private double dAvgTimePerFrame;
        private double dFrameRateValue;
    }
}
