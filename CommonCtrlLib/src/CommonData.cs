/*
 * Holds the application's shared constants, a few plain data structs, and a set of string lists
 * that a UI can fill by index. The constants come in small numbered groups whose values overlap
 * from group to group, so an int on its own does not say which group it belongs to. The structs
 * only wrap private fields in get/set properties with no checks, and because they are structs they
 * are copied on assignment. Each string list has a private array plus a count getter, a
 * bounds-checked getter and a default-index getter. The check methods and the aspect-ratio
 * converters compare indices with enum members, so their results depend on the order of those
 * members and arrays.
 */
using System;

namespace CommonCtrlLib 
{
    /// <summary>
    /// Shared constants and lookup lists. Each index-based getter must keep its array in the same
    /// order as the matching enum or the index rules below.
    /// </summary>
    public class CommonData 
    {
        //	VERSION定義
        public const int CURRENT_VERSION = 20;

        /// <summary>
        /// Display text for the two job kinds; any comparison with these must match the text
        /// exactly, including the space in "Still Image".
        /// </summary>
        public const string	JOBTYPE_VIDEO		= "Video";
        public const string	JOBTYPE_STILL		= "Still Image";

        /// <summary>
        /// The codec codes are not in declaration order (AVC is 0, MPEG2 is 1), so code should
        /// compare against the names rather than assume an order.
        /// </summary>
        public const int CODEC_MPEG2 = 1;                                           //MPEG2
        public const int CODEC_AVC = 0;                                             //AVC

        /// <summary>
        /// Mode and type codes both use 0 and 1, so a stored 0 means BDMV or Primary depending on
        /// which field holds it.
        /// </summary>
        public const int VIDEO_MODE_BDMV = 0;                                       //BDMV
        public const int VIDEO_MODE_DVD = 1;                                        //DVD

        public const int VIDEO_TYPE_PRIMARY = 0;                                    //Primary
        public const int VIDEO_TYPE_SECONDARY = 1;                                  //Secondary

        /// <summary>
        /// Job steps in processing order, stored as plain integers.
        /// </summary>
        public const int JOB_ORDER_NEW = 0;										    //新規
        /// <summary>
        /// The step values rise by one in processing order, so comparing two of them with &lt; or
        /// &gt; compares their places in the sequence.
        /// </summary>
        public const int JOB_ORDER_INVERSE_PULLDOWN = 1;							//逆プルダウン
        public const int JOB_ORDER_SCENE_CHANGE = 2;								//シーンチェンジ検出	
        public const int JOB_ORDER_PREPROCESS = 3;									//前処理
        public const int JOB_ORDER_ENCODE = 4;										//エンコード
        public const int JOB_ORDER_CUSTOMIZE = 5;									//カスタマイズ
        public const int JOB_ORDER_AUTO_CUSTOMIIZE = 6;								//オートカスタマイズ
        public const int JOB_ORDER_FINALIZE = 7;									//ファイナライズ

        /// <summary>
        /// The status codes run from 0 to 4 and share numbers with the JOB_ORDER group;
        /// JOB_STATUS_NEW and JOB_ORDER_NEW are both 0 but belong to separate fields.
        /// </summary>
        public const int JOB_STATUS_NEW = 0;										//新規
        public const int JOB_STATUS_IN_PROGRESS = 1;								//進行中
        public const int JOB_STATUS_DONE = 2;										//終了
        public const int JOB_STATUS_ERROR = 3;										//エラー
        public const int JOB_STATUS_ABORT = 4;										//異常中断

        /// <summary>
        /// On/off flags are held as ints rather than bools: 1 is on and 0 is off.
        /// </summary>
        public const int FLGON = 1;
        public const int FLGOFF = 0;

        /// <summary>
        /// File names used by the application for its settings and its project.
        /// </summary>
        public const string	INITFILE			= "BAEVX1000.ini";
        /// <summary>
        /// Both names are bare file names with no directory part, so the folder they resolve to
        /// depends on the path the caller joins them with.
        /// </summary>
        public const string PROJFILE            = "BAEVX1000.avcprj";

        /// <summary>
        /// The three log kinds are numbered from 1 to 3, and none of them uses 0.
        /// </summary>
        public const int	BitAssignLog		= 1;
        public const int	EventLog			= 2;
        public const int	EncodeLog			= 3;

        /// <summary>
        /// Decimal kilo unit, 1000 rather than 1024.
        /// </summary>
        public const int	DATA_UNIT_1K		= 1000;

        /// <summary>
        /// GetAspectRatioValue compares against this text with ==, so an item must match character
        /// for character. For example, "16 : 9" with spaces returns -1.
        /// </summary>
        public const string ASPECTRATIO_STRING_4_3 = "4:3";
        public const string ASPECTRATIO_STRING_16_9 = "16:9";

        /// <summary>
        /// Stored codes for the two aspect ratios. GetAspectRatioString and GetAspectRatioValue
        /// convert between these codes and the strings above.
        /// </summary>
        public const int ASPECTRATIO_VALUE_4_3 = 2;
        /// <summary>
        /// These codes are 2 and 3 rather than 0 and 1. GetAspectRatioValue uses -1 as its no-match
        /// result, so -1 never collides with a valid code.
        /// </summary>
        public const int ASPECTRATIO_VALUE_16_9 = 3;

        /// <summary>
        /// The three profile-level codes run from 0 to 2.
        /// </summary>
        public const int PROFILE_LEVEL_HL = 0;
        public const int PROFILE_LEVEL_14HL = 1;
        public const int PROFILE_LEVEL_ML = 2;

        /// <summary>
        /// The three encode-mode codes run from 0 to 2, and single angle is 0.
        /// </summary>
        public const int VENC_ENCODEMODE_SINGLE_ANGLE = 0;
        public const int VENC_ENCODEMODE_SEAMLESS_MULTI_ANGLE = 1;
        public const int VENC_ENCODEMODE_NON_SEAMLESS_MULTI_ANGLE = 2;

        /// <summary>
        /// Upper limits for block and angle-unit counts.
        /// </summary>
        public const int VIDEOBLOCK_MAX = 999;
        /// <summary>
        /// A limit of 999 fits in three decimal digits and a limit of 9 fits in one.
        /// </summary>
        public const int ANGLEUNIT_MAX = 9;

        /// <summary>
        /// A fixed index value; unlike the lookup indices below, it has no array or getter in this
        /// class.
        /// </summary>
        public const int SCALINGLIST_USERDEFINE_INDEX = 12;

        /// <summary>
        /// Byte totals used for bit-rate allocation. Comments on the fields say that the
        /// angle-dependent ones are scaled by the angle count.
        /// </summary>
        public struct EncSetInfo
        {
            //VBRモードかつアングル数（マルチアングル含む）が2以上のときに使用のこと
            //不可視とする情報はここに入れないこと
            //アングル数が取れない時は、下記を記録せず、ビットレ―ト情報のみ、ファイルからの取り込み+表示とする作りとする事

            //総ビットレート（byte)
            private Int64 i64TargetSize;
            
            //ファイルサイズから計算する、利用可能な総ビットレート（byte単位）
            private Int64 i64AvailableBytes;
            //初期配分時のビットレート(main+Rsv)（byte)（アングル数累乗数にして設定）
            private Int64 i64InitialDistributionBytes;
            //確保されたビットレート領域（アングル数累乗にして設定）
            private Int64 i64ReserveBytes;
            //エンコード結果の総ビットレート(byte)
            private Int64 i64ResultBytes;
            //ビットレートMAXに対して、余剰なビットレート（byte)
            private Int64 i64ExcessMaxBitRateBytes;

            //サイズ予約値
            private int   iReserveSpace;

            /// <summary>
            /// Because EncSetInfo is a struct, assigning or passing it copies all seven values, so
            /// setting a property on a copy leaves the original unchanged. The setters store values
            /// as given, with no range or consistency checks.
            /// </summary>
            public Int64 m_i64TargetSize
            {
                get
                {
                    return i64TargetSize;
                }
                set
                {
                    i64TargetSize = value;
                }
            }

            public Int64 m_i64AvailableBytes
            {
                get
                {
                    return i64AvailableBytes;
                }
                set
                {
                    i64AvailableBytes = value;
                }
            }

            public Int64 m_i64InitialDistributionBytes
            {
                get
                {
                    return i64InitialDistributionBytes;
                }
                set
                {
                    i64InitialDistributionBytes = value;
                }
            }

            public Int64 m_i64ResultBytes
            {
                get
                {
                    return i64ResultBytes;
                }
                set
                {
                    i64ResultBytes = value;
                }
            }

            public Int64 m_i64ExcessMaxBitRateBytes
            {
                get
                {
                    return i64ExcessMaxBitRateBytes;
                }
                set
                {
                    i64ExcessMaxBitRateBytes = value;
                }
            }

            public Int64 m_i64ReserveBytes
            {
                get
                {
                    return i64ReserveBytes;
                }
                set
                {
                    i64ReserveBytes = value;
                }
            }

            /// <summary>
            /// This is an int, unlike the Int64 byte totals above, so it tops out at 2,147,483,647.
            /// </summary>
            public int m_iReserveSpace
            {
                get
                {
                    return iReserveSpace;
                }
                set
                {
                    iReserveSpace = value;
                }
            }
        }

        /// <summary>
        /// Display row for one video block. Every field is kept as text, so numbers must be
        /// converted by the caller.
        /// </summary>
        public struct EncSetInfo_Detail
        {
            /// <summary>
            /// In a default instance every field is null rather than empty. Convert.ToInt64 turns
            /// null into 0, while Int64.Parse throws on it, so the choice of converter matters when
            /// reading these fields.
            /// </summary>
            private string strVideoBlockID;
            private string strTargetSize;
            private string strWeight;
            private string strEncodeStyle;
            private string strAngleUnitID;
            private string strDifficulty;
            private string strDifficultyRatio;
            private string strDifficultyPropBytes;
            private string strMaxAvailableBytes;
            private string strMaxMinusReserveBytes;
            private string strAvailableBytes;
            private string strAvailableRatio;
            private string strResultBytes;
            private string strResultRatio;

            /// <summary>
            /// Like every property in this struct, this one stores any string unchecked, including
            /// text that is not a number.
            /// </summary>
            public string m_strVideoBlockID
            {
                get
                {
                    return strVideoBlockID;
                }
                set
                {
                    strVideoBlockID = value;
                }
            }

            public string m_strTargetSize
            {
                get
                {
                    return strTargetSize;
                }
                set
                {
                    strTargetSize = value;
                }
            }

            public string m_strWeight
            {
                get
                {
                    return strWeight;
                }
                set
                {
                    strWeight = value;
                }
            }

            public string m_strEncodeStyle
            {
                get
                {
                    return strEncodeStyle;
                }
                set
                {
                    strEncodeStyle = value;
                }
            }

            public string m_strAngleUnitID
            {
                get
                {
                    return strAngleUnitID;
                }
                set
                {
                    strAngleUnitID = value;
                }
            }

            public string m_strDifficulty
            {
                get
                {
                    return strDifficulty;
                }
                set
                {
                    strDifficulty = value;
                }
            }

            public string m_strDifficultyRatio
            {
                get
                {
                    return strDifficultyRatio;
                }
                set
                {
                    strDifficultyRatio = value;
                }
            }

            public string m_strDifficultyPropBytes
            {
                get
                {
                    return strDifficultyPropBytes;
                }
                set
                {
                    strDifficultyPropBytes = value;
                }
            }

            public string m_strMaxAvailableBytes
            {
                get
                {
                    return strMaxAvailableBytes;
                }
                set
                {
                    strMaxAvailableBytes = value;
                }
            }

            public string m_strMaxMinusReserveBytes
            {
                get
                {
                    return strMaxMinusReserveBytes;
                }
                set
                {
                    strMaxMinusReserveBytes = value;
                }
            }
            public string m_strAvailableBytes
            {
                get
                {
                    return strAvailableBytes;
                }
                set
                {
                    strAvailableBytes = value;
                }
            }

            public string m_strAvailableRatio
            {
                get
                {
                    return strAvailableRatio;
                }
                set
                {
                    strAvailableRatio = value;
                }
            }

            public string m_strResultBytes
            {
                get
                {
                    return strResultBytes;
                }
                set
                {
                    strResultBytes = value;
                }
            }

            public string m_strResultRatio
            {
                get
                {
                    return strResultRatio;
                }
                set
                {
                    strResultRatio = value;
                }
            }
        
        }

		/// <summary>
		/// Decode range: start, stop and current positions as 64-bit values.
		/// </summary>
		public struct DecLocation
		{
			/// <summary>
			/// In a default instance all positions and counters are 0.
			/// </summary>
			private Int64 n64StartPos;
			private Int64 n64StopPos;
			private Int64 n64CurentPos;
			private Int64 n64Reserved;

			private int iWorkingCount0;
			private int iWorkingCount1;
			private int iWorkingCount2;
			private int iWorkingCount3;

			/// <summary>
			/// Each setter stores its value as given; nothing checks that start, current and stop
			/// are in any order.
			/// </summary>
			public Int64 m_n64StartPos
			{
				get
				{
					return n64StartPos;
				}
				set
				{
					n64StartPos = value;
				}
			}
			public Int64 m_n64StopPos
			{
				get
				{
					return n64StopPos;
				}
				set
				{
					n64StopPos = value;
				}
			}
			public Int64 m_n64CurentPos
			{
				get
				{
					return n64CurentPos;
				}
				set
				{
					n64CurentPos = value;
				}
			}
		}

		/// <summary>
		/// Window handle and the rectangle edges passed when decoding is initialized.
		/// </summary>
		public struct DecInitCtrl
		{
			/// <summary>
			/// In a default instance hWnd is IntPtr.Zero and all four edges are 0.
			/// </summary>
			private System.IntPtr hWnd;
			private int iTop;
			private int iBottom;
			private int iLeft;
			private int iRight;

			/// <summary>
			/// The handle is stored as a raw IntPtr, so this struct does not keep the window alive
			/// or check that the handle is valid.
			/// </summary>
			public System.IntPtr m_hWnd
			{
				get
				{
					return hWnd;
				}
				set
				{
					hWnd = value;
				}
			}
			public int m_iTop
			{
				get
				{
					return iTop;
				}
				set
				{
					iTop = value;
				}
			}
			public int m_iBottom
			{
				get
				{
					return iBottom;
				}
				set
				{
					iBottom = value;
				}
			}
			public int m_iLeft
			{
				get
				{
					return iLeft;
				}
				set
				{
					iLeft = value;
				}
			}
			/// <summary>
			/// The struct holds edges rather than a size, so a width is iRight minus iLeft; for
			/// example, left 10 and right 730 give 720.
			/// </summary>
			public int m_iRight
			{
				get
				{
					return iRight;
				}
				set
				{
					iRight = value;
				}
			}
		}

        /// <summary>
        /// Wraps a single file name, which is null in a default instance.
        /// </summary>
        public struct SourceFileInformation
        {
            private string SourceFileName;

            public string m_SourceFileName
            {
                get
                {
                    return SourceFileName;
                }
                set
                {
                    SourceFileName = value;
                }
            }
        }

        /// <summary>
        /// Holds the same start and stop positions as DecLocation but is a separate type, so one
        /// cannot be assigned to the other without copying each field.
        /// </summary>
        public struct SourceInfomation
        {
            private Int64 n64StartPos;
            private Int64 n64StopPos;

            public Int64 m_n64StartPos
            {
                get
                {
                    return n64StartPos;
                }
                set
                {
                    n64StartPos = value;
                }
            }

            public Int64 m_n64StopPos
            {
                get
                {
                    return n64StopPos;
                }
                set
                {
                    n64StopPos = value;
                }
            }
        }

        /// <summary>
        /// Encode styles. The ordinal values are the codes stored in data.
        /// </summary>
        public enum enumEncodeStyle
        {
            /// <summary>
            /// The values run from 0 to 3 in declaration order. Inserting a member before the end
            /// would change the codes of every member after it.
            /// </summary>
            ENCODE_STYLE_1PASSCBR,
            ENCODE_STYLE_1PASSVBR,
            ENCODE_STYLE_2PASSVBR,
            ENCODE_STYLE_FAST2PASSVBR
        }

        /// <summary>
        /// Explicit values: the numbers are fixed codes rather than positions, and they have gaps.
        /// </summary>
        public enum enumCaptureBoard
        {
            /// <summary>
            /// Casting a stored number that is not 1, 4, 5 or 6 gives an unnamed enum value rather
            /// than an error, so an explicit check is needed to catch it.
            /// </summary>
            DECKLINK_SDI = 1,
            INTENSITY = 4,
            DECKLINK_EXTREAM_SDI = 5,
            DECKLINK_EXTREAM_HDMI = 6
        }

        /// <summary>
        /// Order must match VideoFormatSource_String. GetAspectRatioString compares indices against
        /// these members.
        /// </summary>
        public enum enumVideoFormat
        {
            /// <summary>
            /// The values run from 0 to 11. GetAspectRatioString and CheckCroppingVideoFormat
            /// compare them directly with ints, so reordering members changes what those methods
            /// return.
            /// </summary>
            VIDEO_FORMAT_720_480,
            VIDEO_FORMAT_720_486,
            VIDEO_FORMAT_720_576,
            VIDEO_FORMAT_1920_1080,
            VIDEO_FORMAT_1440_1080,
            VIDEO_FORMAT_1280_720,
            VIDEO_FORMAT_352_240,
            VIDEO_FORMAT_352_288,
            VIDEO_FORMAT_352_480,
            VIDEO_FORMAT_352_576,
            VIDEO_FORMAT_704_480,
            VIDEO_FORMAT_704_576
        }

        /// <summary>
        /// Order must match FrameRate_String. Index 2 and index 3 are the interlaced entries in
        /// that list.
        /// </summary>
        public enum enumFrameRate
        {
            /// <summary>
            /// The values run from 0 to 7, and the interlaced members sit at 2 and 3 between
            /// progressive ones. A simple range test such as index &lt; 2 therefore cannot separate
            /// progressive rates from interlaced ones.
            /// </summary>
            FRAME_RATE_23976P,
            FRAME_RATE_24P,
            FRAME_RATE_25I,
            FRAME_RATE_2997I,
            FRAME_RATE_50P,
            FRAME_RATE_5994P,
            FRAME_RATE_25P,
            FRAME_RATE_2997P
        }

        /// <summary>
        /// The four corners are numbered 0 to 3 in declaration order.
        /// </summary>
        public enum enumBmpPosition
        {
            TOP_LEFT,
            TOP_RIGHT,
            BOTTOM_LEFT,
            BOTTOM_RIGHT,
        }

        /// <summary>
        /// Source formats listed in enumVideoFormat order, so an enum value works as an index here.
        /// </summary>
        private static string[] VideoFormatSource_String = new string[] { "720 x 480"
                                            , "720 x 486"
                                            , "720 x 576"
                                            , "1920 x 1080"
                                            , "1440 x 1080"
                                            , "1280 x 720"
                                            , "352 x 240"
                                            , "352 x 288"
                                            , "352 x 480"
                                            , "352 x 576"
                                            , "704 x 480"
                                            , "704 x 576"};

        /// <summary>
        /// Returns 12. A list can be filled by calling GetVideoFormatSource_String for each index
        /// from 0 to this count minus 1.
        /// </summary>
        public static int GetVideoFormatSource_String_Count()
        {
            return VideoFormatSource_String.Length;
        }

        /// <summary>
        /// An out-of-range index falls back to entry 0 and never throws. All the lookup getters
        /// below work the same way.
        /// </summary>
        public static string GetVideoFormatSource_String(int index)
        {
            // The check covers both ends, so -1 and 12 both become 0 and return "720 x 480".
            if ((index < 0) || (index >= VideoFormatSource_String.Length))
            {
                index = 0;
            }

            return VideoFormatSource_String[index];
        }

        /// <summary>
        /// Going through the enum keeps the default tied to 1920 x 1080 even if members are
        /// reordered, as long as the array is reordered to match.
        /// </summary>
        public static int DefaultValueIndex_VideoFormatSource()
        {
            // Index 3 is "1920 x 1080" in the source list.
            return (int)enumVideoFormat.VIDEO_FORMAT_1920_1080;
        }

        /// <summary>
        /// Expects an index in enumVideoFormat order. Any out-of-range value simply returns false.
        /// </summary>
        public static bool CheckCroppingVideoFormat(int index)
        {
            bool result = true;
            // Only index 1 ("720 x 486" in the source list) reports true. Every other index
            // reports false.
            if (index != (int)enumVideoFormat.VIDEO_FORMAT_720_486) result = false;

            return result;
        }

        /// <summary>
        /// The BDMV list has its own order, so these indices do not match enumVideoFormat.
        /// </summary>
        private static string[] VideoFormatBDMV_String = new string[] { "720 x 480"
                                                              , "720 x 576"
                                                              , "1920 x 1080"
                                                              , "1440 x 1080"
                                                              , "1280 x 720" };

        /// <summary>
        /// Returns 5, which is fewer entries than the source list.
        /// </summary>
        public static int GetVideoFormatBDMV_String_Count()
        {
            return VideoFormatBDMV_String.Length;
        }

        /// <summary>
        /// Same fallback as the other getters: for example, index 5 becomes 0 and returns "720 x
        /// 480".
        /// </summary>
        public static string GetVideoFormatBDMV_String(int index)
        {
            if ((index < 0) || (index >= VideoFormatBDMV_String.Length))
            {
                index = 0;
            }

            return VideoFormatBDMV_String[index];
        }

        /// <summary>
        /// This is a literal rather than an enum cast, because the BDMV list does not follow
        /// enumVideoFormat order, where value 2 is 720 x 576.
        /// </summary>
        public static int DefaultValueIndex_VideoFormatBDMV()
        {
            // Index 2 is "1920 x 1080" in the BDMV list.
            return 2;
        }

        /// <summary>
        /// The DVD list has its own order, so these indices do not match enumVideoFormat or the
        /// other lists.
        /// </summary>
        private static string[] VideoFormatDVD_String = new string[] { "720 x 480"
                                                            , "720 x 576"
                                                            , "704 x 480"
                                                            , "352 x 480"
                                                            , "352 x 240"
                                                            , "704 x 576"
                                                            , "352 x 576"
                                                            , "352 x 288" };

        /// <summary>
        /// Returns 8.
        /// </summary>
        public static int GetVideoFormatDVD_String_Count()
        {
            return VideoFormatDVD_String.Length;
        }

        /// <summary>
        /// An out-of-range index returns "720 x 480", the same text as the DVD default.
        /// </summary>
        public static string GetVideoFormatDVD_String(int index)
        {
            if ((index < 0) || (index >= VideoFormatDVD_String.Length))
            {
                index = 0;
            }

            return VideoFormatDVD_String[index];
        }

        public static int DefaultValueIndex_VideoFormatDVD()
        {
            // Index 0 is "720 x 480" in the DVD list.
            return 0;
        }

        /// <summary>
        /// Entries are in enumFrameRate order. Only index 2 ("50i") and index 3 ("59.94i") are
        /// interlaced.
        /// </summary>
        private static string[] FrameRate_String = new string[] { "23.976p"
                                                        , "24p"
                                                        , "50i"
                                                        , "59.94i"
                                                        , "50p"
                                                        , "59.94p"
                                                        , "25p"
                                                        , "29.97p" };

        /// <summary>
        /// Returns 8, which matches the eight enumFrameRate members.
        /// </summary>
        public static int GetFrameRate_String_Count()
        {
            return FrameRate_String.Length;
        }

        /// <summary>
        /// For example, index 8 is out of range, becomes 0 and returns "23.976p".
        /// </summary>
        public static string GetFrameRate_String(int index)
        {
            if ((index < 0) || (index >= FrameRate_String.Length))
            {
                index = 0;
            }

            return FrameRate_String[index];
        }
        /// <summary>
        /// Index 0 is "23.976p", which is a progressive rate.
        /// </summary>
        public static int DefaultValueIndex_FrameRate()
        {
            return 0;
        }

        /// <summary>
        /// For example, index 3 returns false, index 5 returns true, and index 99 returns true.
        /// </summary>
        public static bool CheckFrameRateProgressive(int index)
        {
            bool result = true;
            // Any other index, including one out of range, is treated as progressive.
            if ((index == (int)enumFrameRate.FRAME_RATE_25I) || (index == (int)enumFrameRate.FRAME_RATE_2997I)) result = false;

            return result;
        }


        /// <summary>
        /// Index 0 is drop frame and index 1 is non-drop frame.
        /// </summary>
        private static string[] TimeCodeFormat_String = new string[] { "Drop Frame"
                                                           , "Non-drop Frame" };

        /// <summary>
        /// Returns 2.
        /// </summary>
        public static int GetTimeCodeFormat_String_Count()
        {
            return TimeCodeFormat_String.Length;
        }

        /// <summary>
        /// Out-of-range input returns "Drop Frame", which is not the default index 1.
        /// </summary>
        public static string GetTimeCodeFormat_String(int index)
        {
            if ((index < 0) || (index >= TimeCodeFormat_String.Length))
            {
                index = 0;
            }

            return TimeCodeFormat_String[index];
        }

        public static int DefaultValueIndex_TimeCodeFormat()
        {
            // The default is index 1, "Non-drop Frame".
            return 1;
        }

        /// <summary>
        /// Index 0 is top field first and index 1 is bottom field first.
        /// </summary>
        private static string[] FieldOrder_String = new string[] { "Top Field First"
                                                       , "Bottom Field First" };

        /// <summary>
        /// Returns 2.
        /// </summary>
        public static int GetFieldOrder_String_Count()
        {
            return FieldOrder_String.Length;
        }

        public static string GetFieldOrder_String(int index)
        {
            if ((index < 0) || (index >= FieldOrder_String.Length))
            {
                index = 0;
            }

            return FieldOrder_String[index];
        }

        /// <summary>
        /// The default is 0, "Top Field First".
        /// </summary>
        public static int DefaultValueIndex_FieldOrder()
        {
            return 0;
        }

        /// <summary>
        /// For example, frame rate 4 with format 1 returns true, while frame rate 5 with format 0
        /// returns false. The format test uses bare 0 and 1 rather than enum members, so which list
        /// they index depends on the caller.
        /// </summary>
        public static bool CheckFieldOrder(int iFrameRate, int iVideoFormat)
        {
            bool result = false;
            // True only when the frame rate is index 4 ("50p") and the video format index is 0 or
            // 1.
            if ( ( iFrameRate == (int)enumFrameRate.FRAME_RATE_50P ) && ( ( iVideoFormat == 0 ) || ( iVideoFormat == 1 ) ) ) result = true;

            return result;
        }

        /// <summary>
        /// Index 0 is "ON" and index 1 is "OFF". These are the reverse of FLGON (1) and FLGOFF (0).
        /// </summary>
        private static string[] SelectOnOff_String = new string[] { "ON"
                                                        , "OFF" };

        /// <summary>
        /// Returns 2.
        /// </summary>
        public static int GetSelectOnOff_String_Count()
        {
            return SelectOnOff_String.Length;
        }

        /// <summary>
        /// An out-of-range index also becomes 0, so bad input reads as "ON".
        /// </summary>
        public static string GetSelectOnOff_String(int index)
        {
            if ((index < 0) || (index >= SelectOnOff_String.Length))
            {
                index = 0;
            }

            return SelectOnOff_String[index];
        }

        /// <summary>
        /// The default is 0, "ON".
        /// </summary>
        public static int DefaultValueIndex_SelectOnOff()
        {
            return 0;
        }

        /// <summary>
        /// Crop amounts from 0 to 6 as text. The index equals the number shown.
        /// </summary>
        private static string[] CroppingLine_String = new string[] { "0"
                                                        , "1"
                                                        , "2"
                                                        , "3"
                                                        , "4"
                                                        , "5"
                                                        , "6" };

        /// <summary>
        /// Returns 7.
        /// </summary>
        public static int GetCroppingLine_String_Count()
        {
            return CroppingLine_String.Length;
        }

        /// <summary>
        /// For example, index 9 is out of range, becomes 0 and returns "0".
        /// </summary>
        public static string GetCroppingLine_String(int index)
        {
            if ((index < 0) || (index >= CroppingLine_String.Length))
            {
                index = 0;
            }

            return CroppingLine_String[index];
        }

        /// <summary>
        /// The default is 0, "0", meaning no cropping lines.
        /// </summary>
        public static int DefaultValueIndex_CroppingLine()
        {
            return 0;
        }
        
        /// <summary>
        /// iVideoFormat is compared with enumVideoFormat values, so an index from the BDMV or DVD
        /// list names a different format here: BDMV index 2 is "1920 x 1080", but value 2 is
        /// VIDEO_FORMAT_720_576.
        /// </summary>
        public static string GetAspectRatioString(int iAspectratio, int iVideoFormat)
        {
            // An unknown aspect code falls back to 4:3.
            string strAspectRatio;
            strAspectRatio = ASPECTRATIO_STRING_4_3;

            // For example, code 3 with format 0 (720 x 480) stays "16:9", because format 0 is in
            // neither override group below.
            if (iAspectratio == ASPECTRATIO_VALUE_4_3)
            {
                strAspectRatio = ASPECTRATIO_STRING_4_3;
            }
            else if (iAspectratio == ASPECTRATIO_VALUE_16_9)
            {
                strAspectRatio = ASPECTRATIO_STRING_16_9;
            }


            // A format index decides the ratio regardless of iAspectratio. The HD formats
            // (1920x1080, 1440x1080, 1280x720) force 16:9.
            if ((iVideoFormat == (int)enumVideoFormat.VIDEO_FORMAT_1920_1080)
                || (iVideoFormat == (int)enumVideoFormat.VIDEO_FORMAT_1440_1080)
                || (iVideoFormat == (int)enumVideoFormat.VIDEO_FORMAT_1280_720))
            {
                // For example, code 2 with format 3 (1920 x 1080) returns "16:9" even though code
                // 2 asked for 4:3.
                strAspectRatio = ASPECTRATIO_STRING_16_9;
            }
            else if ((iVideoFormat == (int)enumVideoFormat.VIDEO_FORMAT_352_480)
                || (iVideoFormat == (int)enumVideoFormat.VIDEO_FORMAT_352_288)
                || (iVideoFormat == (int)enumVideoFormat.VIDEO_FORMAT_352_240)
                || (iVideoFormat == (int)enumVideoFormat.VIDEO_FORMAT_352_576))
            {
                // For example, code 3 with format 8 (352 x 480) returns "4:3".
                strAspectRatio = ASPECTRATIO_STRING_4_3;
            }

            // The other formats (720 x 480, 720 x 486, 720 x 576, 704 x 480 and 704 x 576) keep
            // the ratio chosen from the aspect code.
            return strAspectRatio;
        }

        /// <summary>
        /// The == comparison is ordinal and case-sensitive, and it returns false for null, so null
        /// falls through to -1.
        /// </summary>
        public static int GetAspectRatioValue(string SelectedItemString)
        {
            // Returns -1 when the string is neither "4:3" nor "16:9", including for null.
            int iAspectRatioValue = -1;

            if (SelectedItemString == ASPECTRATIO_STRING_4_3)
            {
                // For example, "4:3" returns 2 and "16:9" returns 3, the reverse of the mapping in
                // GetAspectRatioString.
                iAspectRatioValue = ASPECTRATIO_VALUE_4_3;
            }
            else if (SelectedItemString == ASPECTRATIO_STRING_16_9)
            {
                iAspectRatioValue = ASPECTRATIO_VALUE_16_9;
            }

            return iAspectRatioValue;
        }

        /// <summary>
        /// Three category codes from 0 to 2. They reuse values from other groups, so the meaning
        /// depends on which field holds the number.
        /// </summary>
        public const int HD_PROGRESSIVE = 0;
        public const int HD_INTERLACE = 1;
        public const int SD_FORMAT = 2;

    }
}
