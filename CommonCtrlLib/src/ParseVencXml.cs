/*      Title:          ParseVencXml.cs
 *
 *      Description:    Announce data which correspond to Multi_Venc.xml.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace CommonCtrlLib
{
    /// <summary>
    /// This class holds one job description and reads or writes it as the Multi_Venc XML file.
    /// Element order on disk matters, because the reader is a flat, count-driven scan.
    /// </summary>
    public class ParseVencXml
    {
        /// <summary>
        /// The default name of the job file. It is public and static, so assigning it changes the
        /// name for every user of this class.
        /// </summary>
        public static string MultiVencFileName = "Multi_Venc.xml";

        /// <summary>
        /// Only one file type is defined, with the value 0.
        /// </summary>
        public enum enumVencFileType
        {
            MULTI_VENC_FILE = 0,
        };

        /*----------------------------------------------------------------------------------------------------------
            Const
          ----------------------------------------------------------------------------------------------------------*/
        private const int MAX_SET_NUMBER = 4;

        /*----------------------------------------------------------------------------------------------------------
            Class
          ----------------------------------------------------------------------------------------------------------*/
        public class SetData
        {
            /// <summary>
            /// The totals methods compare this with VideoBlockData.m_SetID, which ties blocks to
            /// this set.
            /// </summary>
            private int SetID;
            private UInt64 SetTargetSize;   // Real number of Set data which users specify.
            private UInt64 SetCustomizeAvailableSize;   // Available total size in customize mode
            /// <summary>
            /// Read from Roll_encode_mode and written back unchanged. No method here interprets the
            /// value.
            /// </summary>
            private int RollEncodeMode;

            /*------------------------------------------------------------------------------------------------------
                Initilaize
              ------------------------------------------------------------------------------------------------------*/
            public SetData()
            {
                // The constructor leaves the ID at 0. Init is the way to give an existing entry a
                // new ID while clearing its other values.
                SetID = 0;
                SetTargetSize = 0;
                SetCustomizeAvailableSize = 0;
                RollEncodeMode = 0;
            }

            /// <summary>
            /// Every field is reset, so calling this on a filled entry loses its target size,
            /// available size and roll mode. Example: Init(2) on an entry with a target size of
            /// 5000 leaves ID 2 and a size of 0.
            /// </summary>
            public void Init( int ID )
            {
                SetID = ID;
                SetTargetSize = 0;
                SetCustomizeAvailableSize = 0;
                RollEncodeMode = 0;
            }

            /*------------------------------------------------------------------------------------------------------
                Member
              ------------------------------------------------------------------------------------------------------*/
            public int m_SetID
            {
                set { SetID = value; }
                get { return SetID; }
            }
            public int m_RollEncodeMode
            {
                set { RollEncodeMode = value; }
                get { return RollEncodeMode; }
            }
            public UInt64 m_SetTargetSize
            {
                set { SetTargetSize = value; }
                get { return SetTargetSize; }
            }
            public UInt64 m_SetCustomizeAvailableSize
            {
                set { SetCustomizeAvailableSize = value; }
                get { return SetCustomizeAvailableSize; }
            }
        }

        /// <summary>
        /// Holds one access point value. A block keeps these in an array whose order is the order
        /// of the Access_point elements in the file, and no index is stored with them.
        /// </summary>
        public class AccessPntData
        {
            private int AccessPnt;

            /*------------------------------------------------------------------------------------------------------
                Initilaize
              ------------------------------------------------------------------------------------------------------*/
            public AccessPntData()
            {
                AccessPnt = 0;
            }

            /// <summary>
            /// Copies the value from Data. A null Data throws NullReferenceException.
            /// </summary>
            public void SetData(AccessPntData Data)
            {
                AccessPnt = Data.m_AccessPnt;
            }

            /*------------------------------------------------------------------------------------------------------
                Member
              ------------------------------------------------------------------------------------------------------*/
            public int m_AccessPnt
            {
                set { AccessPnt = value; }
                get { return AccessPnt; }
            }

            /// <summary>
            /// MemberwiseClone gives a shallow copy.
            /// </summary>
            public AccessPntData Clone()
            {
                // The class has a single int field, so nothing is shared and the clone is fully
                // independent of the original.
                return (AccessPntData)this.MemberwiseClone();
            }
        }

        /// <summary>
        /// One source clip of an angle unit. All four strings start as empty strings, never null,
        /// so writing an untouched entry produces four empty elements.
        /// </summary>
        public class SourceData
        {
            private string SourceInfoFileName;
            private string SourceFileMetaKey;
            private string SourceStartTimeCode;
            private string SourceEndTimeCode;

            /*------------------------------------------------------------------------------------------------------
                Initilaize
              ------------------------------------------------------------------------------------------------------*/
            public SourceData()
            {
                SourceInfoFileName = "";
                SourceFileMetaKey = "";
                SourceStartTimeCode = "";
                SourceEndTimeCode = "";
            }

            /// <summary>
            /// Property access and private field access on Data are mixed here, which works because
            /// both objects are of the same class. A null Data throws.
            /// </summary>
            public void SetData(SourceData Data)
            {
                SourceInfoFileName = Data.m_SourceInfoFileName;
                SourceFileMetaKey = Data.SourceFileMetaKey;
                SourceStartTimeCode = Data.SourceStartTimeCode;
                SourceEndTimeCode = Data.SourceEndTimeCode;
            }
            /*------------------------------------------------------------------------------------------------------
                Member
              ------------------------------------------------------------------------------------------------------*/
            public string m_SourceInfoFileName
            {
                set { SourceInfoFileName = value; }
                get { return SourceInfoFileName; }
            }
            public string m_SourceFileMetaKey
            {
                set { SourceFileMetaKey = value; }
                get { return SourceFileMetaKey; }
            }
            public string m_SourceStartTimeCode
            {
                set { SourceStartTimeCode = value; }
                get { return SourceStartTimeCode; }
            }
            public string m_SourceEndTimeCode
            {
                set { SourceEndTimeCode = value; }
                get { return SourceEndTimeCode; }
            }
       }

        /// <summary>
        /// This class holds one angle unit of a video block: its time code range, output location
        /// and list of source clips.
        /// </summary>
        public class AngleUnitData
        {
            /// <summary>
            /// The reader never checks that the fields marked Reqd are present. A unit without them
            /// keeps the constructor defaults below.
            /// </summary>
            private int     EncodeStatus;        // Reqd
            private int     TimeCodeFormat;      // Reqd
            private int     UpperCroppingLines;  // Reqd
            private string  StartTimeCode;       // Reqd
            private string  EndTimeCode;         // Reqd
            private int     FieldOrder;
            private int     SeamlessConnection;
            private int     SequenceEndCode;
            private int     SetTimeCodeStampFlg;
            private string  TimeCodeStamp;
            private int     ClosedCaptionInsertFlg;
            private string  ClosedCaptionFilename;
            private string  SourceID;            // Reqd
            private string  DestiFilePrefix;
            private string  DestiPath;           // Reqd
            /// <summary>
            /// The constructor sets this to 1 while SourceData stays null. A new unit therefore
            /// reports m_NumberOfSourceFiles as 0 until the setter sizes the array.
            /// </summary>
            private int     NumberOfSourceFiles;
            /// <summary>
            /// The array holds one entry per source clip. Its length is the real source count used
            /// by readers and writers.
            /// </summary>
            public SourceData[] SourceData;
 
            /*------------------------------------------------------------------------------------------------------
                Initilaize
              ------------------------------------------------------------------------------------------------------*/
            public AngleUnitData()
            {
                EncodeStatus    = 0;
                // New units use time code format 1. The totals methods and GetSourceDuration pass
                // this value to DiffFrame and FrameToTime, so it affects every duration computed
                // for the unit.
                TimeCodeFormat  = 1;
                UpperCroppingLines = 0;
                StartTimeCode   = "00:00:00:00";
                EndTimeCode     = "00:00:00:00";
                SequenceEndCode = 1;
                FieldOrder      = 0;
                SeamlessConnection = 0;
                SetTimeCodeStampFlg         = 0;
                // The stamp starts equal to the start time code until the file or the caller sets
                // it.
                TimeCodeStamp   = StartTimeCode;
                ClosedCaptionInsertFlg      = 0;
                ClosedCaptionFilename= "";
                SourceID        = "";
                DestiFilePrefix= "";
                DestiPath       = "";
                NumberOfSourceFiles = 1;
                // A new unit has no sources. If it is written as it is, WriteAngleUnitData writes
                // a source count of 0 and no Source elements.
                SourceData = null;
            }

            /// <summary>
            /// Unlike Clone, this gives a deep copy of the sources. The count setter below builds a
            /// new SourceData array on this object, and each entry then copies its four strings
            /// from the matching entry of Data.
            /// </summary>
            public void SetData(AngleUnitData Data)
            {
                EncodeStatus    = Data.EncodeStatus;
                TimeCodeFormat  = Data.TimeCodeFormat;
                UpperCroppingLines = Data.UpperCroppingLines;
                StartTimeCode   = Data.StartTimeCode;
                EndTimeCode     = Data.EndTimeCode;
                FieldOrder      = Data.FieldOrder;
                SeamlessConnection = Data.SeamlessConnection;
                SequenceEndCode = Data.SequenceEndCode;
                SetTimeCodeStampFlg         = 0;
                TimeCodeStamp   = Data.TimeCodeStamp;
                ClosedCaptionInsertFlg      = Data.ClosedCaptionInsertFlg;
                ClosedCaptionFilename = Data.ClosedCaptionFilename;
                SourceID        = Data.SourceID;
                DestiFilePrefix = Data.DestiFilePrefix;
                DestiPath       = Data.DestiPath;
                NumberOfSourceFiles = Data.NumberOfSourceFiles;
                // This assignment must come before the loop, because it replaces SourceData with
                // fresh entries of Data's length that the loop then fills. Example: when Data has
                // 2 sources, a new two-entry array is filled. When Data has 0 sources, the array
                // becomes null and the loop does nothing.
                m_NumberOfSourceFiles = Data.m_NumberOfSourceFiles;

                for(int i = 0; i < m_NumberOfSourceFiles; i++ )
                {
                    SourceData[i].SetData(Data.SourceData[i]);
                }
            }

            /*------------------------------------------------------------------------------------------------------
                Member
              ------------------------------------------------------------------------------------------------------*/
            public int m_EncodeStatus
            {
                set { EncodeStatus = value; }
                get { return EncodeStatus; }
            }
            public int m_SequenceEndCode
            {
                set { SequenceEndCode = value; }
                get { return SequenceEndCode; }
            }
            public int m_FieldOrder
            {
                set { FieldOrder = value; }
                get { return FieldOrder; }
            }
            public int m_SeamlessConnection
            {
                set { SeamlessConnection = value; }
                get { return SeamlessConnection; }
            }
            /// <summary>
            /// The count is the length of SourceData. Zero or less drops the array, and the getter
            /// then reports 0. Any other value replaces the array with empty SourceData entries, so
            /// earlier sources are lost.
            /// </summary>
            public int m_NumberOfSourceFiles
            {
                get
                {
                    if (SourceData == null) return 0;

                    return SourceData.Length;
                }

                set
                {
                    if (value <= 0)
                    {
                        SourceData = null;
                        return;
                    }

                    // Example: a value of 3 gives three new entries whose strings are all empty.
                    // Any sources held before are gone.
                    SourceData = new SourceData[value];

                    for (int i = 0; i < value; i++)
                    {
                        SourceData[i] = new SourceData();
                    }
                }
            }
            public int m_TimeCodeFormat
            {
                set { TimeCodeFormat = value; }
                get { return TimeCodeFormat; }
            }
            public string m_TimeCodeStamp
            {
                set { TimeCodeStamp = value; }
                get { return TimeCodeStamp; }
            }
            public int m_UpperCroppingLines
            {
                set { UpperCroppingLines = value; }
                get { return UpperCroppingLines; }
            }
            public int m_SetTimeCodeStampFlg
            {
                set { SetTimeCodeStampFlg = value; }
                get { return SetTimeCodeStampFlg; }
            }
            public string m_StartTimeCode
            {
                set { StartTimeCode = value; }
                get { return StartTimeCode; }
            }
            public string m_EndTimeCode
            {
                set { EndTimeCode = value; }
                get { return EndTimeCode; }
            }
            public int m_ClosedCaptionInsertFlg
            {
                set { ClosedCaptionInsertFlg = value; }
                get { return ClosedCaptionInsertFlg; }
            }
            public string m_ClosedCaptionFilename
            {
                set { ClosedCaptionFilename = value; }
                get { return ClosedCaptionFilename; }
            }
            public string m_SourceID
            {
                set { SourceID = value; }
                get { return SourceID; }
            }
            public string m_DestiFilePrefix
            {
                set { DestiFilePrefix = value; }
                get { return DestiFilePrefix; }
            }
            public string m_DestiPath
            {
                set { DestiPath = value; }
                get { return DestiPath; }
            }

            /// <summary>
            /// The copy is shallow. The clone shares the same SourceData array, so changes to
            /// sources show through both objects.
            /// </summary>
            public AngleUnitData Clone()
            {
                return (AngleUnitData)this.MemberwiseClone();
            }
         }

        /// <summary>
        /// This class holds the settings of one video block. Set_id ties it to a disc set, and the
        /// totals methods look blocks up by that value.
        /// </summary>
        public class VideoBlockData
        {
            /// <summary>
            /// The set totals add up only the blocks whose SetID equals the set ID they are asked
            /// about.
            /// </summary>
            private int     SetID;
            /// <summary>
            /// Block IDs are not required to be unique. The per-block totals add up every block
            /// that shares an ID.
            /// </summary>
            private int     VideoBlockID;

            /// <summary>
            /// The value is parsed as UInt64 when read, so a negative size in the file makes the
            /// load fail.
            /// </summary>
            private UInt64  VideoBlockTargetSize;   // Reqd

            private int     CodecClass;
            private int     VideoFormat;

            private int     FrameRate;
            private int     AspectRatio;
            private int     PanScan;
            private int     VideoType;
            private int     AVCProfile;
            private int     AVCLevel;
            private int     MPEG2ProfileLevel;

            private int     InversePulldown;
            private int     BitmapDisplay;
            private string  BitmapFile;
            private string  BitmapFileOrg;
            private int     BitmapPosition;

            private int     ContentClass;

            private int     EncodeSytle;

            private int     EncodeMode;
            private int     MaxBitRate;
            private int     AverageBitRate;

            /// <summary>
            /// A public array sized by m_NumAccessPnt. Its length is the count that is written to
            /// the file.
            /// </summary>
            public AccessPntData[] AccessPntData;

            private int     NumOfAngleUnit;
            /// <summary>
            /// A public array sized by m_NumOfAngleUnit. The totals methods walk it through that
            /// count, which is 0 while the array is null.
            /// </summary>
            public AngleUnitData[] AngleUnitData;
 
            /*------------------------------------------------------------------------------------------------------
                Initilaize
              ------------------------------------------------------------------------------------------------------*/
            public VideoBlockData()
            {
                VideoFormat     = 0;            // HDV
                FrameRate       = 0;            // 1080i/60
                // An aspect ratio of -1 is the unset default.
                AspectRatio     = -1;
                PanScan         = 0;            // OFF

                CodecClass = 0;
                MPEG2ProfileLevel = 0;

                // Every new block starts with ID 1. Blocks whose ID is never set therefore share
                // it, and the per-block totals add them together.
                VideoBlockID    = 1;
                AVCProfile      = 2;        // class=0, High
                AVCLevel        = 5;        // class=0, LeveL5

                ContentClass    = 0;        // Std
                InversePulldown = 0;        // OFF
                BitmapDisplay   = 0;        // OFF
                // Both bitmap paths start as null. WriteVideoBlock sets them only for a block
                // whose BitmapDisplay is 1.
                BitmapFile      = null;
                BitmapFileOrg   = null;
                BitmapPosition  = 0;
                 
                SetID           = 0;
                VideoBlockTargetSize = 0;   // 0: null
                MaxBitRate      = 400;
                AverageBitRate  = 350;

                EncodeSytle     = 2;        // MPEG class Closed OPEN(0), CLOSE
                EncodeMode      = 0;        // class = 1,  Les

                VideoType       = 0;        // Drop=1

                NumOfAngleUnit  = 0;
                // Both arrays start as null, so a new block reports zero access points and zero
                // angle units, and writes counts of 0.
                AccessPntData   = null;
                AngleUnitData   = null;
            }

            /// <summary>
            /// Unlike Clone, this gives a deep copy of the access points and angle units. The count
            /// setters rebuild this block's arrays, and each element then copies from the matching
            /// element of Data.
            /// </summary>
            public void SetData(VideoBlockData Data)
            {
                CodecClass      = Data.CodecClass;
                MPEG2ProfileLevel = Data.MPEG2ProfileLevel;

                VideoBlockID    = Data.VideoBlockID;

                ContentClass    = Data.ContentClass;

                InversePulldown = Data.InversePulldown;
                BitmapDisplay   = Data.BitmapDisplay;

                PanScan         = Data.PanScan;

                VideoFormat     = Data.VideoFormat;
                FrameRate       = Data.FrameRate;
                AspectRatio     = Data.AspectRatio;
                AVCProfile      = Data.AVCProfile;
                AVCLevel        = Data.AVCLevel;
                BitmapFile      = Data.BitmapFile;
                BitmapFileOrg   = Data.BitmapFileOrg;
                BitmapPosition  = Data.BitmapPosition;

                SetID           = Data.SetID;
                VideoBlockTargetSize = Data.VideoBlockTargetSize;

                MaxBitRate      = Data.MaxBitRate;
                AverageBitRate  = Data.AverageBitRate;

                EncodeSytle     = Data.EncodeSytle;
                EncodeMode      = Data.EncodeMode;

                // This value is read through the property. The other fields are read straight from
                // Data's private fields, which is allowed inside the same class.
                VideoType = Data.m_VideoType;

                // The count is assigned before the loop because the setter allocates the array
                // that the loop writes into. A count of 0 leaves the array null, and the loop is
                // skipped.
                m_NumAccessPnt = Data.m_NumAccessPnt;
                for (int i = 0; i < Data.m_NumAccessPnt; i++)
                {
                    AccessPntData[i].SetData(Data.AccessPntData[i]);
                }

                m_NumOfAngleUnit = Data.m_NumOfAngleUnit;
                for( int i = 0; i < Data.m_NumOfAngleUnit; i++ )
                {
                    // Each AngleUnitData.SetData rebuilds that unit's sources in turn, so the copy
                    // reaches down to every SourceData.
                    AngleUnitData[i].SetData(Data.AngleUnitData[i]);
                }
            }

            /*------------------------------------------------------------------------------------------------------
                Member
              ------------------------------------------------------------------------------------------------------*/
            public int m_CodecClass
            {
                set { CodecClass = value; }
                get { return CodecClass; }
            }
            public int m_MPEG2ProfileLevel
            {
                set { MPEG2ProfileLevel = value; }
                get { return MPEG2ProfileLevel; }
            }
            public int m_AVCProfile
            {
                set { AVCProfile = value; }
                get { return AVCProfile; }
            }
            public int m_AVCLevel
            {
                set { AVCLevel = value; }
                get { return AVCLevel; }
            }
            public int m_VideoFormat
            {
                set { VideoFormat = value; }
                get { return VideoFormat; }
            }
            public int m_FrameRate
            {
                set { FrameRate = value; }
                get { return FrameRate; }
            }
            public int m_AspectRatio
            {
                set { AspectRatio = value; }
                get { return AspectRatio; }
            }
            public int m_PanScan
            {
                set { PanScan = value; }
                get { return PanScan; }
            }
            public int m_VideoBlockID
            {
                set { VideoBlockID = value; }
                get { return VideoBlockID; }
            }
            public int m_ContentClass
            {
                set { ContentClass = value; }
                get { return ContentClass; }
            }
            public int m_InversePulldown
            {
                set { InversePulldown = value; }
                get { return InversePulldown; }
            }
            public int m_BitmapDisplay
            {
                set { BitmapDisplay = value; }
                get { return BitmapDisplay; }
            }
            public string m_Bitmap_File_Org
            {
                set { BitmapFileOrg = value; }
                get { return BitmapFileOrg; }
            }
            public string m_Bitmap_File
            {
                set { BitmapFile = value; }
                get { return BitmapFile; }
            }
            public int m_BitmapPosition
            {
                set { BitmapPosition = value; }
                get { return BitmapPosition; }
            }
            public int m_SetID
            {
                set { SetID = value; }
                get { return SetID; }
            }
            public UInt64 m_VideoBlockTargetSize
            {
                set { VideoBlockTargetSize = value; }
                get { return VideoBlockTargetSize; }
            }
            public int m_MaxBitRate
            {
                set { MaxBitRate = value; }
                get { return MaxBitRate; }
            }
            public int m_AverageBitRate
            {
                set { AverageBitRate = value; }
                get { return AverageBitRate; }
            }
            public int m_EncodeSytle
            {
                set { EncodeSytle = value; }
                get { return EncodeSytle; }
            }
            public int m_EncodeMode
            {
                set { EncodeMode = value; }
                get { return EncodeMode; }
            }
            public int m_VideoType
            {
                set { VideoType = value; }
                get { return VideoType; }
            }
            /// <summary>
            /// The count is derived from the array. Setting it always reallocates with zeroed
            /// entries, and zero or less leaves the array null.
            /// </summary>
            public int m_NumAccessPnt
            {
                get
                {
                    if (AccessPntData == null) return 0;

                    return AccessPntData.Length;
                }

                set
                {
                    if (value <= 0)
                    {
                        AccessPntData = null;
                        return;
                    }

                    AccessPntData = new AccessPntData[value];

                    for (int i = 0; i < value; i++)
                    {
                        AccessPntData[i] = new AccessPntData();
                    }
                }
            }
            /// <summary>
            /// Setting the count always builds new default angle units and discards the old ones.
            /// Zero or less makes the array null, and the getter then returns 0.
            /// </summary>
            public int m_NumOfAngleUnit
            {
                get
                {
                    if (AngleUnitData == null) return 0;

                    return AngleUnitData.Length;
                }

                set
                {
                    if (value <= 0)
                    {
                        AngleUnitData = null;
                        return;
                    }

                    AngleUnitData = new AngleUnitData[value];

                    for (int i = 0; i < value; i++)
                    {
                        AngleUnitData[i] = new AngleUnitData();
                    }
                }
            }
            /// <summary>
            /// The copy is shallow. AccessPntData and AngleUnitData arrays are shared with the
            /// original.
            /// </summary>
            public VideoBlockData Clone()
            {
                return (VideoBlockData)this.MemberwiseClone();
            }
        }

        /*----------------------------------------------------------------------------------------------------------
            Constant for Announce data
         ----------------------------------------------------------------------------------------------------------*/
        private const string ELEM_VIDEO_CONFIG  = "Video_config";
        private const string ELEM_VERSION       = "Version";
        private const string ELEM_CONTENT_NAME  = "Content_name";
        private const string ELEM_JOB_ID        = "Job_id";
        private const string ELEM_JOB_ORDER     = "Job_order";
        private const string ELEM_JOB_STATUS    = "Job_status";
        private const string ELEM_JOB_TYPE      = "Job_type";
        private const string ELEM_VIDEO_MODE    = "Video_mode";
        private const string ELEM_INTER_PATH    = "Intermediate_pathname";
        private const string ELEM_CUSTOMIZE_AVAILABLE_SIZE = "Customize_available_size";

        //      Set description
        private const string ELEM_NUM_OF_SETS   = "Number_of_sets";
        private const string ELEM_SET           = "Set";
        private const string ELEM_SET_ID        = "Set_id";
        private const string ELEM_ROLL_ENCODE_MODE = "Roll_encode_mode";
        //      VideoBlockData description
        private const string ELEM_SET_TARGET_SIZE       = "Set_target_size";
        private const string ELEM_NUM_OF_VIDEO_BLOCKS   = "Number_of_video_blocks";
        private const string ELEM_VIDEO_BLOCK           = "VideoBlock";
        private const string ELEM_VIDEO_BLOCK_ID        = "Video_block_id";
        private const string ELEM_VIDEO_SET_ID          = "Set_id";
        private const string ELEM_VIDEO_BLOCK_TARGET_SIZE     = "Video_block_target_size";
        private const string ELEM_CODEC_CLASS                 = "Codec_class";
        private const string ELEM_VIDEO_FORMAT                = "Video_format";
        private const string ELEM_FRAME_RATE                  = "Frame_rate";
        private const string ELEM_ASPECT_RATIO                = "Aspect_ratio";
        private const string ELEM_PAN_SCAN                    = "Pan_scan";
        private const string ELEM_VIDEO_TYPE                  = "Video_type";
        private const string ELEM_AVC_PROFILE                 = "AVC_profile";
        private const string ELEM_AVC_LEVEL                   = "AVC_level";

        private const string ELEM_MPEG2_PROFILE_LEVEL = "MPEG2_profile_level";
        private const string ELEM_INVERSE_PULLDOWN            = "Inverse_pull_down";
        private const string ELEM_BITMAP_DISPLAY              = "Bitmap_Display";
        private const string ELEM_BITMAP_FILE                 = "Bitmap_File";          // if ND=ON, Reqd
        private const string ELEM_BITMAP_POSITION             = "Bitmap_Position";      // if ND=ON, Reqd

        private const string ELEM_CONTENT_CLASS = "Content_class";
        private const string ELEM_ENCODE_STYLE                = "Encode_style";
        private const string ELEM_ENCODE_MODE                 = "Encode_mode";
        private const string ELEM_MAX_BIT_RATE                = "Max_bit_rate";
        private const string ELEM_AVERAGE_BIT_RATE            = "Average_bit_rate";
        private const string ELEM_NUM_OF_ACCESS_PNT           = "Number_of_access_points";
        private const string ELEM_ACCESS_PNT                  = "Access_point";

        private const string ELEM_NUM_OF_ANGLE_UNITS          = "Number_of_angle_units";
        private const string ELEM_ANGLE_UNIT                = "AngleUnit";
        private const string ELEM_ENCODE_STATUS             = "Encode_status";        // Reqd
        private const string ELEM_TIME_CODE_FORMAT          = "Time_code_format";     // Reqd
        private const string ELEM_FIELD_ORDER               = "Field_order";
        private const string ELEM_UPPER_CROPPING_LINES      = "Upper_cropping_lines";          // Reqd
        private const string ELEM_START_TIME_CODE           = "Start_time_code";    // Reqd
        private const string ELEM_END_TIME_CODE             = "End_time_code";      // Reqd
        private const string ELEM_SEAMLESS_CONNECT          = "Seamless_connection";
        private const string ELEM_SEQUENCE_END_CODE_FLAG    = "Sequence_end_code_flag";
        private const string ELEM_SET_TIME_CODE_STAMP_FLAG  = "Set_time_code_stamp_flag";
        private const string ELEM_TIME_CODE_STAMP           = "Time_code_stamp";
        private const string ELEM_CLOSED_CAPTION_INSERT_FLAG  = "Closed_caption_insert_flag";
        private const string ELEM_CLOSED_CAPTION_FILENAME     = "Closed_caption_filename";
        private const string ELEM_SOURCE_ID                   = "Source_identifier";    // Reqd
        private const string ELEM_DESTI_FILE_PREFIX           = "Destination_filename_prefix";
        private const string ELEM_DESTI_PATH                  = "Destination_pathname";     // Reqd

        private const string ELEM_NUM_OF_SOURCE_FILES         = "Number_of_source_files";       // 1
        private const string ELEM_SOURCE                      = "Source";
        private const string ELEM_SOURCE_INFO_FILENAME        = "Source_info_filename";  // Reqd
        private const string ELEM_SOURCE_FILE_META_KEY        = "Source_file_meta_key";  // Reqd
        private const string ELEM_SOURCE_START_TIME_CODE      = "Source_start_time_code";    // Reqd
        private const string ELEM_SOURCE_END_TIME_CODE        = "Source_end_time_code";      // Reqd

        /*----------------------------------------------------------------------------------------------------------
            Multi_Venc.xml DTD
          ----------------------------------------------------------------------------------------------------------*/
        private const string Multi_DTD_String =
                "<!ELEMENT Video_config (Version?, Content_name, Job_id, Job_order, Job_status, " +
                "Job_type, Video_mode, Number_of_sets, Set+, Number_of_video_blocks, VideoBlock+)>\n" +

                    "<!ELEMENT Version (#PCDATA)>\n" +
                    "<!ELEMENT Content_name (#PCDATA)>\n" +
                    "<!ELEMENT Job_id (#PCDATA)>\n" +
                    "<!ELEMENT Job_order (#PCDATA)>\n" +
                    "<!ELEMENT Job_status (#PCDATA)>\n" +
                    "<!ELEMENT Video_mode (#PCDATA)>\n" +
                    "<!ELEMENT Number_of_sets (#PCDATA)>\n" +

                // Set

                    "<!ELEMENT Set (Set_id, Set_target_size)>\n" +
                        "<!ELEMENT Number_of_video_blocks (#PCDATA)>\n" +
                        "<!ELEMENT VideoBlock (Codec_class, MPEG2_profile_level?, Video_block_id, " +
                            "Seamless_connection*, Content_class, Inverse_pull_down, Bitmap_Display, Time_code_stamp, " +
                            "Set_id, Video_block_target_size?, Max_bit_rate, Average_bit_rate, Encode_style, Encode_mode, " +
                            "Field_order, Video_type, " +
                            "Number_of_access_points| Access_point*, " +
                            "Number_of_angle_units, " +
                            "AngleUnit+)>\n" +
                            
                        "<!ELEMENT Set_id (#PCDATA)>\n" +
                        "<!ELEMENT Set_target_size (#PCDATA)>\n" +

                        "<!ELEMENT Codec_class (#PCDATA)>\n" +
                        "<!ELEMENT MPEG2_profile_level (#PCDATA)>\n" +

                        "<!ELEMENT Video_block_id (#PCDATA)>\n" +
                        "<!ELEMENT Seamless_connection (#PCDATA)>\n" +
                        "<!ELEMENT Content_class (#PCDATA)>\n" +
                        "<!ELEMENT Inverse_pull_down (#PCDATA)>\n" +
                        "<!ELEMENT Bitmap_Display (#PCDATA)>\n" +
                        "<!ELEMENT Time_code_stamp (#PCDATA)>\n" +

                        "<!ELEMENT Video_block_target_size (#PCDATA)>\n" +
                        "<!ELEMENT Max_bit_rate (#PCDATA)>\n" +
                        "<!ELEMENT Average_bit_rate (#PCDATA)>\n" +
                        "<!ELEMENT Encode_style (#PCDATA)>\n" +
                        "<!ELEMENT Encode_mode (#PCDATA)>\n" +
                        "<!ELEMENT Field_order (#PCDATA)>\n" +
                        "<!ELEMENT Video_type (#PCDATA)>\n" +

                        "<!ELEMENT Number_of_access_points (#PCDATA)>\n" +
                        "<!ELEMENT Access_point (#PCDATA)>\n" +

                        "<!ELEMENT Number_of_angle_units (#PCDATA)>\n" +
                        "<!ELEMENT AngleUnit (Encode_status, Time_code_format?, " +
                        "Upper_cropping_lines?, Start_time_code, End_time_code, Time_code_stamp?, " +
                        "Closed_caption_filename?, Source_identifier, Destination_filename_prefix?, " +
                "Destination_pathname?, Intermediate_pathname?, " +
            
                        "<!ELEMENT Encode_status (#PCDATA)>\n" +
                        "<!ELEMENT Upper_cropping_lines (#PCDATA)>\n" +
                        "<!ELEMENT Start_time_code (#PCDATA)>\n" +
                        "<!ELEMENT End_time_code (#PCDATA)>\n" +
                        "<!ELEMENT Time_code_stamp (#PCDATA)>\n" +
                        "<!ELEMENT Source_identifier (#PCDATA)>\n";

        /*----------------------------------------------------------------------------------------------------------
            Common member
         ----------------------------------------------------------------------------------------------------------*/
        // Common
        public  string  ErrorMessage;

        private int Version;

        /// <summary>
        /// The content name is also used as the last folder name by GetInterPathFullName,
        /// GetDestPathFullName and the bitmap path built while writing.
        /// </summary>
        private string ContentName;             // Reqd
        private string JobID;                   // Reqd
        private int JobOrder;
        private int JobStatus;                  // Reqd(BMV used)
        private int JobType;
        private int VideoMode;
        private int Customize_space;
        private string InterPath;

        public SetData[] Set;
        private int NumOfSet;

        public VideoBlockData[] VideoBlock;

        /*------------------------------------------------------------------------------------------------------
            Constructor
          ------------------------------------------------------------------------------------------------------*/
        public ParseVencXml()
        {
            // Set and NumOfSet keep their defaults of null and 0. A new object therefore writes a
            // set count of 0 and no Set elements until m_NumOfSet is assigned.
            Version         = 0;
            ContentName     = "";
            JobID           = "ID001";
            JobOrder        = 0;
            JobStatus       = 0;
            JobType         = 0;

            InterPath       = "";
            Customize_space = 0;
 
            // While VideoBlock is null, m_NumVideoBlock reports 0. The totals then return 0,
            // except m_VideoBlockTotalSec, which returns 1.
            VideoBlock     = null;
        }

        /*------------------------------------------------------------------------------------------------------
            set
          ------------------------------------------------------------------------------------------------------*/
        public int m_Version
        {
            set { Version = value; }
            get { return Version; }
        }

        public string m_InterPath
        {
            set { InterPath = value; }
            get { return InterPath; }
        }

        public string m_ContentName
        {
            set { ContentName = value; }
            get { return ContentName; }
        }

        public string m_JobID
        {
            set { JobID = value; }
            get { return JobID; }
        }
        public int m_JobOrder
        {
            set { JobOrder = value; }
            get { return JobOrder; }
        }
        public int m_JobStatus
        {
            set { JobStatus = value; }
            get { return JobStatus; }
        }
        public int m_JobType
        {
            set { JobType = value; }
            get { return JobType; }
        }
        public int m_VideoMode
        {
            set { VideoMode = value; }
            get { return VideoMode; }
        }
        public int m_Customize_space
        {
            set { Customize_space = value; }
            get { return Customize_space; }
        }

        /// <summary>
        /// Unlike the other counts, this keeps a separate NumOfSet field. It stays equal to
        /// Set.Length only because this setter updates both together. Zero or less clears both.
        /// </summary>
        public int m_NumOfSet
        {

            set
            {
                // Example: assigning -1 sets both the array and NumOfSet to the empty state, so
                // the getter reports 0.
                if (value <= 0)
                {
                    Set = null;
                    NumOfSet = 0;
                    return;
                }

                // Every entry is a new SetData with ID 0. ReadSetData or the caller must fill them
                // in.
                Set = new SetData[value];

                for (int i = 0; i < value; i++ )
                {
                    Set[i] = new SetData();
                }

                NumOfSet = value;
            }
            get { return NumOfSet; }
        }

        /// <summary>
        /// The count is the array length. Setting it replaces every block with a new default
        /// VideoBlockData.
        /// </summary>
        public int m_NumVideoBlock
        {
            get
            {
                if (VideoBlock == null) return 0;

                return VideoBlock.Length;
            }

            set {
                if (value <= 0)
                {
                    VideoBlock = null;
                    return;
                }

                // The blocks that existed before are dropped, together with their access points,
                // angle units and sources.
                VideoBlock = new VideoBlockData[value];

                for (int i = 0; i < value; i++)
                {
                    VideoBlock[i] = new VideoBlockData();
                }
            }
        }

        /*----------------------------------------------------------------------------------------------------------
            get Total frame
         ----------------------------------------------------------------------------------------------------------*/
        public UInt64 m_SetTotalFrame(int SetID)
        {
            // Adds up the value DiffFrame returns for every angle unit of every block in the set.
            // The result is 0 when no block carries the set ID or when the matching blocks have no
            // angle units.
            UInt64 Total = 0;

            for (int i = 0; i < m_NumVideoBlock; i++)
            {
                if (VideoBlock[i].m_SetID == SetID)
                {
                    // The frame rate is taken per block. Blocks of one set that have different
                    // rates each use their own, and the total is a plain sum of their frame
                    // counts.
                    int FrameRate = ConvertData.GetFrameRateValue(VideoBlock[i].m_FrameRate);

                    for( int j = 0; j < VideoBlock[i].m_NumOfAngleUnit; j++ )
                    {
                        // Angle units are walked through the count property, which is 0 when the
                        // array is null, so a block without units adds nothing.
                        Total += CommonFunc.DiffFrame(VideoBlock[i].AngleUnitData[j].m_StartTimeCode,
                                                       VideoBlock[i].AngleUnitData[j].m_EndTimeCode,
                                                        FrameRate,
                                                        VideoBlock[i].AngleUnitData[j].m_TimeCodeFormat);
                    }
                }
            }

            return Total;
        }
        /// <summary>
        /// Seconds are computed per angle unit with the owning block's frame rate and then added
        /// up. This can differ from converting the set's total frames once. Unlike
        /// m_VideoBlockTotalSec, this returns 0 when nothing matches.
        /// </summary>
        public UInt64 m_SetTotalSec(int SetID)
        {
            // FrameTotal holds one angle unit at a time. Only TotalSec accumulates.
            UInt64 FrameTotal = 0;
            UInt64 TotalSec = 0;

            for (int i = 0; i < m_NumVideoBlock; i++)
            {
                if (VideoBlock[i].m_SetID == SetID)
                {
                    int FrameRate = ConvertData.GetFrameRateValue(VideoBlock[i].m_FrameRate);

                    for( int j = 0; j < VideoBlock[i].m_NumOfAngleUnit; j++ )
                    {
                        FrameTotal = CommonFunc.DiffFrame(VideoBlock[i].AngleUnitData[j].m_StartTimeCode,
                                                       VideoBlock[i].AngleUnitData[j].m_EndTimeCode,
                                                        FrameRate,
                                                        VideoBlock[i].AngleUnitData[j].m_TimeCodeFormat);

                        // Each unit's frames are converted by FrameToSecondSizeCalc before they
                        // are summed, so any rounding it applies happens once per unit.
                        TotalSec += CommonFunc.FrameToSecondSizeCalc(FrameTotal, FrameRate);                       
                    }
                }
            }

            return TotalSec;
        }

        /// <summary>
        /// Every block with this ID is counted, so duplicate IDs add together. It returns 0 when
        /// none match.
        /// </summary>
        public UInt64 m_VideoBlockTotalFrame(int VideoBlockID)
        {
            UInt64 Total = 0;

            for (int i = 0; i < m_NumVideoBlock; i++)
            {
                if (VideoBlock[i].m_VideoBlockID == VideoBlockID)
                {
                    // As in the set totals, each matching block is counted with its own frame
                    // rate.
                    int FrameRate = ConvertData.GetFrameRateValue(VideoBlock[i].m_FrameRate);

                    for( int j = 0; j < VideoBlock[i].m_NumOfAngleUnit; j++ )
                    {
                        Total += CommonFunc.DiffFrame(VideoBlock[i].AngleUnitData[j].m_StartTimeCode,
                                                       VideoBlock[i].AngleUnitData[j].m_EndTimeCode,
                                                        FrameRate,
                                                        VideoBlock[i].AngleUnitData[j].m_TimeCodeFormat);
                    }
                }
            }

            return Total;
        }

        /// <summary>
        /// The arguments are array indexes, not IDs. The duration is formatted back to a time code
        /// using the angle unit's format and the block's frame rate.
        /// </summary>
        public string GetSourceDuration(int iVideoBlockIndex, int iAngleUnitIndex, int iSourceIndex)
        {
            // The indexes are not checked. An index past the end of an array throws
            // IndexOutOfRangeException, and a unit without sources has a null SourceData, which
            // throws NullReferenceException.
            int FrameRate = ConvertData.GetFrameRateValue(VideoBlock[iVideoBlockIndex].m_FrameRate);

            UInt64 Duration = CommonFunc.DiffFrame(VideoBlock[iVideoBlockIndex].AngleUnitData[iAngleUnitIndex].SourceData[iSourceIndex].m_SourceStartTimeCode,
                                                   VideoBlock[iVideoBlockIndex].AngleUnitData[iAngleUnitIndex].SourceData[iSourceIndex].m_SourceEndTimeCode,
                                                   FrameRate,
                                                   VideoBlock[iVideoBlockIndex].AngleUnitData[iAngleUnitIndex].m_TimeCodeFormat);

            // The frame rate and format used to count the frames are also used to convert the
            // count back, so the result is in the angle unit's own time code format.
            return CommonFunc.FrameToTime(Duration, FrameRate, VideoBlock[iVideoBlockIndex].AngleUnitData[iAngleUnitIndex].m_TimeCodeFormat);
        }

        /// <summary>
        /// The result is never below 1, even when no block matches or all durations are zero.
        /// Example: an unknown ID gives 1, not 0, which keeps a division by this value defined.
        /// </summary>
        public UInt64 m_VideoBlockTotalSec(int VideoBlockID)
        {
            UInt64 FrameTotal = 0;
            UInt64 TotalSec = 0;

            for (int i = 0; i < m_NumVideoBlock; i++)
            {
                if (VideoBlock[i].m_VideoBlockID == VideoBlockID)
                {
                    // Matching is by block ID, so several blocks that share one ID add into the
                    // same total.
                    int FrameRate = ConvertData.GetFrameRateValue(VideoBlock[i].m_FrameRate);

                    for( int j = 0; j < VideoBlock[i].m_NumOfAngleUnit; j++ )
                    {
                        // Seconds are converted per angle unit and then summed, rather than
                        // converting the summed frame count once.
                        FrameTotal = CommonFunc.DiffFrame(VideoBlock[i].AngleUnitData[j].m_StartTimeCode,
                                                       VideoBlock[i].AngleUnitData[j].m_EndTimeCode,
                                                        FrameRate,
                                                        VideoBlock[i].AngleUnitData[j].m_TimeCodeFormat);

                        TotalSec += CommonFunc.FrameToSecondSizeCalc(FrameTotal, FrameRate);                       
                    }
                }
            }

            // Clamped to 1, so a result of zero never reaches the caller.
            if (TotalSec == 0)
            {
                TotalSec = 1;
            }

            return TotalSec;
        }

        /*----------------------------------------------------------------------------------------------------------
            Call from Common
         ----------------------------------------------------------------------------------------------------------*/
        public bool ReadVencXml( string FileName )
        {
            // ErrorMessage is cleared so that a message left by an earlier call does not survive a
            // successful read.
            bool bResult = true;
            ErrorMessage = null;

            // Create our XmlTextReader
            XmlReaderSettings config = new XmlReaderSettings();
            // Whitespace and comment nodes are dropped, so the skip branches in the read loops
            // have fewer nodes to step over.
            config.ConformanceLevel = ConformanceLevel.Document;
            config.IgnoreWhitespace = true;
            config.IgnoreComments = true;
            // A DOCTYPE in the file is accepted, and with no resolver no external DTD or entity is
            // fetched.
            config.ProhibitDtd = false;
            config.XmlResolver = null;

            // Open XML file
            if (File.Exists(FileName) == false)
            {
                // A missing file returns false while ErrorMessage is still null, which lets a
                // caller tell it apart from a parse failure.
                bResult = false;
                return bResult;
            }

            // The reader is created outside the try block, so an exception while opening the file
            // reaches the caller instead of becoming false.
            XmlReader reader = XmlReader.Create(FileName, config);

            // Version is reset so that a file without a Version element reads as 0, not as the
            // value of a previous load.
            Version = 0;

            // The reader walks the file as one flat stream and matches element names wherever they
            // appear, not by nesting. Each header field is picked up whenever its start tag comes
            // round, and any other node is stepped over one Read at a time.
            while (!reader.EOF)
            {
                try
                {
                    if (reader.IsStartElement(ELEM_VERSION))
                    {
                        // A non-numeric value makes int.Parse throw. The catch below records the
                        // message and stops the loop, and the fields read up to that point keep
                        // their new values.
                        Version = int.Parse(reader.ReadElementString(ELEM_VERSION));
                    }
                    else if (reader.IsStartElement(ELEM_CONTENT_NAME))
                    {
                        // ReadElementString consumes the whole element and leaves the reader on
                        // the next node, so the loop tests that node on its next pass without an
                        // extra Read.
                        ContentName = reader.ReadElementString(ELEM_CONTENT_NAME);
                    }
                    else if (reader.IsStartElement(ELEM_JOB_ID))
                    {
                        JobID = reader.ReadElementString(ELEM_JOB_ID);
                    }
                    else if (reader.IsStartElement(ELEM_JOB_ORDER))
                    {
                        JobOrder = int.Parse(reader.ReadElementString(ELEM_JOB_ORDER));
                    }
                    else if (reader.IsStartElement(ELEM_JOB_STATUS))
                    {
                        JobStatus = int.Parse(reader.ReadElementString(ELEM_JOB_STATUS));
                    }
                    else if (reader.IsStartElement(ELEM_JOB_TYPE))
                    {
                        JobType = int.Parse(reader.ReadElementString(ELEM_JOB_TYPE));
                    }
                    else if (reader.IsStartElement(ELEM_VIDEO_MODE))
                    {
                        VideoMode = int.Parse(reader.ReadElementString(ELEM_VIDEO_MODE));
                    }
                    else if (reader.IsStartElement(ELEM_INTER_PATH))
                    {
                        // The intermediate path is accepted wherever it appears in the stream.
                        // WriteVencXml puts it in the header before the sets.
                        InterPath = reader.ReadElementString(ELEM_INTER_PATH);
                    }
                    else if (reader.IsStartElement(ELEM_NUM_OF_SETS))
                    {
                        // Assigning the count first allocates the Set array. Any earlier set data
                        // is thrown away. ReadSetData then fills exactly that many entries from
                        // the elements that follow. A count of zero or less leaves Set null, and
                        // ReadSetData returns at once.
                        m_NumOfSet = int.Parse(reader.ReadElementString(ELEM_NUM_OF_SETS));

                        // ReadSetData stops right after the last announced set. The outer loop
                        // then resumes at the element that follows, which in a written file is
                        // Number_of_video_blocks.
                        ReadSetData(reader);
                    }
                    else if (reader.IsStartElement(ELEM_NUM_OF_VIDEO_BLOCKS))
                    {
                        // The count setter allocates fresh VideoBlockData objects with constructor
                        // defaults, so values missing from the file keep those defaults. Only a
                        // failed block read aborts the whole load. Here the reader is closed
                        // before returning false.
                        m_NumVideoBlock = int.Parse(reader.ReadElementString(ELEM_NUM_OF_VIDEO_BLOCKS));

                        if( ReadVideoBlockData(reader) == false )
                        {
                            reader.Close();
                            return false;
                        }
                    }
                    else
                    {
                        // A plain Read also steps into container elements such as Video_config, so
                        // their children are met on later passes of this loop.
                        reader.Read();              // Skip line
                    }

                }
                catch (System.Exception e)
                {
                    // Only the first exception is kept. The object may then hold a mix of newly
                    // read values and values from before the call.
                    ErrorMessage = e.Message;
                    bResult = false;
                    break;
                }
            }

            // This runs after a normal end of file and after a caught exception, so the reader is
            // closed on both paths.
            reader.Close();

            return bResult;
        }
        public bool WriteVencXml(string FileName)
        {
            bool bResult = true;
            // ErrorMessage is reset, so after this call it only ever describes this write.
            ErrorMessage = null;

            // Create our XmlTextWriter.
            XmlTextWriter writer = new XmlTextWriter(FileName, null);

            try
            {
                // Indentation only changes the layout. The reader ignores whitespace, so it reads
                // an indented file the same way.
                writer.Formatting = Formatting.Indented;

                // Writes the XML declaration. WriteEndDocument below closes Video_config and any
                // element still open.
                writer.WriteStartDocument();
                writer.WriteStartElement(ELEM_VIDEO_CONFIG);

                    // The version written is always 20, whatever m_Version holds.
                    writer.WriteElementString(ELEM_VERSION, CommonData.CURRENT_VERSION.ToString());
                    writer.WriteElementString(ELEM_CONTENT_NAME, ContentName);
                    // JobID must not be null here. The constructor sets it to "ID001".
                    writer.WriteElementString(ELEM_JOB_ID, JobID.ToString());
                    writer.WriteElementString(ELEM_JOB_ORDER, JobOrder.ToString());
                    writer.WriteElementString(ELEM_JOB_STATUS, JobStatus.ToString());
                    writer.WriteElementString(ELEM_JOB_TYPE, JobType.ToString());
                    writer.WriteElementString(ELEM_VIDEO_MODE, VideoMode.ToString());
                    // The path is written in the header, so ReadVencXml restores it before it
                    // meets any set or block data.
                    writer.WriteElementString(ELEM_INTER_PATH, InterPath);

                    // The set and block data follow the header in the order that the count-driven
                    // reader expects.
                    WriteXMLData(writer);

                writer.WriteEndDocument();

                writer.Flush();
                writer.Close();
            }
            catch( Exception e )
            {
                // On failure the partly written document is still flushed and closed, so the file
                // keeps whatever was written before the exception. The message is kept in
                // ErrorMessage for the caller.
                writer.Flush();
                writer.Close();

                ErrorMessage = e.Message;

                bResult = false;
            }

            return bResult;
        }

        /*----------------------------------------------------------------------------------------------------------
            Private
         ----------------------------------------------------------------------------------------------------------*/
        private void WriteXMLData(XmlTextWriter writer)
        {
            // The count comes first because ReadVencXml allocates the Set array from it before it
            // reads any set.
            writer.WriteElementString(ELEM_NUM_OF_SETS, m_NumOfSet.ToString());
                for (int i = 0; i < m_NumOfSet; i++)
                {
            // The Set wrapper element only gives the file its structure. The reader steps over it
            // and uses the child elements alone.
            writer.WriteStartElement(ELEM_SET);
                writer.WriteElementString(ELEM_SET_ID, Set[i].m_SetID.ToString());
                writer.WriteElementString(ELEM_SET_TARGET_SIZE, Set[i].m_SetTargetSize.ToString());
                writer.WriteElementString(ELEM_ROLL_ENCODE_MODE, Set[i].m_RollEncodeMode.ToString());
                // Customize_available_size must stay the last child of Set, because the reader
                // ends each set on it.
                writer.WriteElementString(ELEM_CUSTOMIZE_AVAILABLE_SIZE, Set[i].m_SetCustomizeAvailableSize.ToString());
            writer.WriteEndElement();
            }

            // This is written as the array length. ReadVencXml allocates that many default blocks
            // before ReadVideoBlockData fills them.
            writer.WriteElementString(ELEM_NUM_OF_VIDEO_BLOCKS, m_NumVideoBlock.ToString());

            WriteVideoBlockData(writer);
        }

        private bool ReadSetData(XmlReader reader)
        {
            bool    bResult = true;
            string  StrValue;

            // A null reader or an unallocated Set array counts as success, with nothing read.
            if (reader == null) return bResult;
            if (Set == null) return bResult;

            int SetIndex = 0;

            // Each set is closed by its Customize_available_size element: only that element
            // advances SetIndex. If a set lacks it, the following set's values overwrite the same
            // entry. Example: with two sets and the first missing it, both Set_id values land in
            // Set[0].
            while (SetIndex < m_NumOfSet)
            {
                try
                {
                    // Running out of input before all announced sets are read counts as failure.
                    if (reader.EOF == true)
                    {
                        return false;
                    }
                    else if (reader.IsStartElement(ELEM_SET_ID))
                    {
                        StrValue = reader.ReadElementString(ELEM_SET_ID);
                        // Set_id is also a child of VideoBlock. It is taken as a set ID here only
                        // because this method returns as soon as the last set is complete, before
                        // any block is reached.
                        Set[SetIndex].m_SetID = int.Parse(StrValue);
                    }
                    else if (reader.IsStartElement(ELEM_SET_TARGET_SIZE))
                    {
                        StrValue = reader.ReadElementString(ELEM_SET_TARGET_SIZE);
                        // The size is parsed as UInt64, so a negative or fractional size throws,
                        // and this read ends with false.
                        Set[SetIndex].m_SetTargetSize = UInt64.Parse(StrValue);
                    }
                    else if (reader.IsStartElement(ELEM_ROLL_ENCODE_MODE))
                    {
                        StrValue = reader.ReadElementString(ELEM_ROLL_ENCODE_MODE);
                        Set[SetIndex].m_RollEncodeMode = int.Parse(StrValue);
                    }
                    else if (reader.IsStartElement(ELEM_CUSTOMIZE_AVAILABLE_SIZE))
                    {
                        StrValue = reader.ReadElementString(ELEM_CUSTOMIZE_AVAILABLE_SIZE);
                        Set[SetIndex].m_SetCustomizeAvailableSize = UInt64.Parse(StrValue);

                        SetIndex++;
                    }
                    else
                    {
                        reader.Read();              // Skip line
                    }

                    // Leaving at once after the last set keeps the reader positioned on the next
                    // element for the caller's loop.
                    if (SetIndex >= m_NumOfSet)
                    {
                        break;
                    }
                }
                catch (System.Exception e)
                {
                    // An exception ends the reading of sets, and its text stays in ErrorMessage
                    // for the caller.
                    ErrorMessage = e.Message;
                    bResult = false;
                    break;
                }
            }

            return bResult;
        }

        private bool ReadVideoBlockData(XmlReader reader)
        {
            bool    bResult = true;
            string  StrValue;

            if (reader == null) return bResult;
            // A block count of zero or less leaves VideoBlock null, and nothing is read.
            if (VideoBlock == null) return bResult;

            int VideoBlockIndex = 0;

            // A block is complete only when its Number_of_angle_units element has been read
            // together with all its angle units. Every other block field must therefore come
            // before that element, or it is applied to the next block. WriteVideoBlock writes the
            // count last for this reason.
            while (VideoBlockIndex < m_NumVideoBlock )
            {
                try
                {
                    // EOF before every announced block is complete fails the read, and
                    // ErrorMessage is left unchanged.
                    if( reader.EOF == true )
                    {
                        return false;
                    }
                    else if (reader.IsStartElement(ELEM_VIDEO_BLOCK_ID))
                    {
                        StrValue = reader.ReadElementString(ELEM_VIDEO_BLOCK_ID);
                        // Each value goes into the block at the current index. That index moves on
                        // only after the block's angle units have been read.
                        VideoBlock[VideoBlockIndex].m_VideoBlockID = int.Parse(StrValue);
                    }
                    else if (reader.IsStartElement(ELEM_SET_ID))
                    {
                        StrValue = reader.ReadElementString(ELEM_SET_ID);
                        // This is the same Set_id name used in the sets. ReadSetData has already
                        // finished by now, so the value lands in the block.
                        VideoBlock[VideoBlockIndex].m_SetID = int.Parse(StrValue);
                    }
                    else if (reader.IsStartElement(ELEM_VIDEO_BLOCK_TARGET_SIZE))
                    {
                        StrValue = reader.ReadElementString(ELEM_VIDEO_BLOCK_TARGET_SIZE);
                        // An empty or negative size fails UInt64.Parse and ends the whole read.
                        VideoBlock[VideoBlockIndex].m_VideoBlockTargetSize = UInt64.Parse(StrValue);
                    }
                    else if (reader.IsStartElement(ELEM_CODEC_CLASS))
                    {
                        StrValue = reader.ReadElementString(ELEM_CODEC_CLASS);
                        VideoBlock[VideoBlockIndex].m_CodecClass = int.Parse(StrValue);
                    }
                    else if (reader.IsStartElement(ELEM_VIDEO_FORMAT))
                    {
                        StrValue = reader.ReadElementString(ELEM_VIDEO_FORMAT);
                        VideoBlock[VideoBlockIndex].m_VideoFormat = int.Parse(StrValue);
                    }
                    else if (reader.IsStartElement(ELEM_FRAME_RATE))
                    {
                        StrValue = reader.ReadElementString(ELEM_FRAME_RATE);
                        // The frame rate code is kept as it is read. The totals methods convert it
                        // later through ConvertData.GetFrameRateValue.
                        VideoBlock[VideoBlockIndex].m_FrameRate = int.Parse(StrValue);
                    }
                    else if (reader.IsStartElement(ELEM_ASPECT_RATIO))
                    {
                        StrValue = reader.ReadElementString(ELEM_ASPECT_RATIO);
                        VideoBlock[VideoBlockIndex].m_AspectRatio = int.Parse(StrValue);
                    }
                    else if (reader.IsStartElement(ELEM_PAN_SCAN))
                    {
                        StrValue = reader.ReadElementString(ELEM_PAN_SCAN);
                        VideoBlock[VideoBlockIndex].m_PanScan = int.Parse(StrValue);
                    }
                    else if (reader.IsStartElement(ELEM_VIDEO_TYPE))
                    {
                        StrValue = reader.ReadElementString(ELEM_VIDEO_TYPE);
                        VideoBlock[VideoBlockIndex].m_VideoType = int.Parse(StrValue);
                    }
                    else if (reader.IsStartElement(ELEM_AVC_PROFILE))
                    {
                        StrValue = reader.ReadElementString(ELEM_AVC_PROFILE);
                        VideoBlock[VideoBlockIndex].m_AVCProfile = int.Parse(StrValue);
                    }
                    else if (reader.IsStartElement(ELEM_AVC_LEVEL))
                    {
                        StrValue = reader.ReadElementString(ELEM_AVC_LEVEL);
                        VideoBlock[VideoBlockIndex].m_AVCLevel = int.Parse(StrValue);
                    }
                    else if (reader.IsStartElement(ELEM_MPEG2_PROFILE_LEVEL))
                    {
                        StrValue = reader.ReadElementString(ELEM_MPEG2_PROFILE_LEVEL);
                        VideoBlock[VideoBlockIndex].m_MPEG2ProfileLevel = int.Parse(StrValue);
                    }
                    else if (reader.IsStartElement(ELEM_INVERSE_PULLDOWN))
                    {
                        StrValue = reader.ReadElementString(ELEM_INVERSE_PULLDOWN);
                        VideoBlock[VideoBlockIndex].m_InversePulldown = int.Parse(StrValue);
                    }
                    else if (reader.IsStartElement(ELEM_BITMAP_DISPLAY))
                    {
                        StrValue = reader.ReadElementString(ELEM_BITMAP_DISPLAY);
                        VideoBlock[VideoBlockIndex].m_BitmapDisplay = int.Parse(StrValue);
                    }
                    else if (reader.IsStartElement(ELEM_BITMAP_FILE))
                    {
                        StrValue = reader.ReadElementString(ELEM_BITMAP_FILE);
                        // The path is stored as it appears in the file. WriteVideoBlock works it
                        // out again from the INI file when the bitmap is on.
                        VideoBlock[VideoBlockIndex].m_Bitmap_File = StrValue;
                    }
                    else if (reader.IsStartElement(ELEM_BITMAP_POSITION))
                    {
                        StrValue = reader.ReadElementString(ELEM_BITMAP_POSITION);
                        VideoBlock[VideoBlockIndex].m_BitmapPosition = int.Parse(StrValue);
                    }
                    else if (reader.IsStartElement(ELEM_CONTENT_CLASS))
                    {
                        StrValue = reader.ReadElementString(ELEM_CONTENT_CLASS);
                        VideoBlock[VideoBlockIndex].m_ContentClass = int.Parse(StrValue);
                    }
                    else if (reader.IsStartElement(ELEM_ENCODE_STYLE))
                    {
                        StrValue = reader.ReadElementString(ELEM_ENCODE_STYLE);
                        VideoBlock[VideoBlockIndex].m_EncodeSytle = int.Parse(StrValue);
                    }
                    else if (reader.IsStartElement(ELEM_ENCODE_MODE))
                    {
                        StrValue = reader.ReadElementString(ELEM_ENCODE_MODE);
                        VideoBlock[VideoBlockIndex].m_EncodeMode = int.Parse(StrValue);
                    }
                    else if (reader.IsStartElement(ELEM_MAX_BIT_RATE))
                    {
                        StrValue = reader.ReadElementString(ELEM_MAX_BIT_RATE);
                        VideoBlock[VideoBlockIndex].m_MaxBitRate = int.Parse(StrValue);
                    }
                    else if (reader.IsStartElement(ELEM_AVERAGE_BIT_RATE))
                    {
                        StrValue = reader.ReadElementString(ELEM_AVERAGE_BIT_RATE);
                        VideoBlock[VideoBlockIndex].m_AverageBitRate = int.Parse(StrValue);
                    }
                    else if (reader.IsStartElement(ELEM_NUM_OF_ACCESS_PNT))
                    {
                        StrValue = reader.ReadElementString(ELEM_NUM_OF_ACCESS_PNT);
                        // Assigning the count reallocates AccessPntData with zeros. The values are
                        // then read from the Access_point elements that follow.
                        VideoBlock[VideoBlockIndex].m_NumAccessPnt = int.Parse(StrValue);

                        if (ReadAccessPntData(reader, VideoBlockIndex) == false)
                        {
                            // A false from ReadAccessPntData stops the block read at once and is
                            // passed up. ReadVencXml then closes the reader and returns false.
                            return false;
                        }
                    }
                    else if (reader.IsStartElement(ELEM_NUM_OF_ACCESS_PNT))
                    {
                        StrValue = reader.ReadElementString(ELEM_NUM_OF_ACCESS_PNT);
                        VideoBlock[VideoBlockIndex].m_NumAccessPnt = int.Parse(StrValue);

                        if (ReadAccessPntData(reader, VideoBlockIndex) == false)
                        {
                            return false;
                        }
                    }
                        else if (reader.IsStartElement(ELEM_NUM_OF_ANGLE_UNITS))
                    {
                        StrValue = reader.ReadElementString(ELEM_NUM_OF_ANGLE_UNITS);
                        // Assigning the count reallocates the angle units with their defaults
                        // before ReadAngleUnitData fills them. A count of zero leaves the array
                        // null, and the block still advances.
                        VideoBlock[VideoBlockIndex].m_NumOfAngleUnit = int.Parse(StrValue);

                        if (ReadAngleUnitData(reader, VideoBlockIndex) == false)
                        {
                            return false;
                        }
                        else
                        {
                            // The block index moves only here, so every block field read before
                            // Number_of_angle_units belongs to the current block.
                            VideoBlockIndex++;
                        }
                    }
                    else
                    {
                        // VideoBlock and AngleUnit wrapper tags, end tags and any element not
                        // listed above are stepped over here one node at a time.
                        reader.Read();              // Skip line
                    }
                }
                catch (System.Exception e)
                {
                    // The exception text is kept and false is returned, which makes ReadVencXml
                    // fail the whole load.
                    ErrorMessage = e.Message;
                    bResult = false;
                    break;
                }
            }

            return bResult;
        }
        private bool ReadAccessPntData(XmlReader reader, int VideoBlockIndex)
        {
            bool    bResult = true;
            string  StrValue;

            if (reader == null) return bResult;
            // A count of zero or less leaves the array null, so there is nothing to read.
            if (VideoBlock[VideoBlockIndex].AccessPntData == null) return bResult;

            int ApIndex = 0;

            // Access points carry no index of their own. The nth Access_point element after the
            // count goes into entry n.
            while (ApIndex < VideoBlock[VideoBlockIndex].m_NumAccessPnt)
            {
                try
                {
                    if (reader.EOF == true)
                    {
                        return false;
                    }
                    else if (reader.IsStartElement(ELEM_ACCESS_PNT))
                    {
                        StrValue = reader.ReadElementString(ELEM_ACCESS_PNT);
                        // A non-integer value throws and is caught below, which ends this block's
                        // read with false.
                        VideoBlock[VideoBlockIndex].AccessPntData[ApIndex].m_AccessPnt = int.Parse(StrValue);

                        // Example: with a count of 3, the first three Access_point elements fill
                        // entries 0, 1 and 2. The method then returns with the reader on the next
                        // element.
                        ApIndex++;
                    }
                    else
                    {
                        reader.Read();              // Skip line
                    }
                }
                catch (System.Exception e)
                {
                    ErrorMessage = e.Message;
                    bResult = false;
                    break;
                }
            }

            return bResult;
        }
        private bool ReadAngleUnitData(XmlReader reader, int VideoBlockIndex)
        {
            bool    bResult = true;
            string  StrValue;

            if (reader == null) return bResult;
            // A unit count of zero or less leaves the array null, and the block counts as complete
            // with no units.
            if (VideoBlock[VideoBlockIndex].AngleUnitData == null) return bResult;

            int AngleIndex = 0;

            // An angle unit is complete only after its Number_of_source_files element and its
            // sources have been read. Every angle unit field must come before that count.
            while (AngleIndex < VideoBlock[VideoBlockIndex].m_NumOfAngleUnit)
            {
                try
                {
                    if (reader.EOF == true)
                    {
                        return false;
                    }
                    else if (reader.IsStartElement(ELEM_ENCODE_STATUS))
                    {
                        StrValue = reader.ReadElementString(ELEM_ENCODE_STATUS);
                        // Values go into the unit at AngleIndex, which moves on only after that
                        // unit's sources have been read.
                        VideoBlock[VideoBlockIndex].AngleUnitData[AngleIndex].m_EncodeStatus = int.Parse(StrValue);
                    }
                    else if (reader.IsStartElement(ELEM_TIME_CODE_FORMAT))
                    {
                        StrValue = reader.ReadElementString(ELEM_TIME_CODE_FORMAT);
                        VideoBlock[VideoBlockIndex].AngleUnitData[AngleIndex].m_TimeCodeFormat = int.Parse(StrValue);
                    }
                    else if (reader.IsStartElement(ELEM_FIELD_ORDER))
                    {
                        StrValue = reader.ReadElementString(ELEM_FIELD_ORDER);
                        VideoBlock[VideoBlockIndex].AngleUnitData[AngleIndex].m_FieldOrder = int.Parse(StrValue);
                    }
                    else if (reader.IsStartElement(ELEM_TIME_CODE_STAMP))
                    {
                        StrValue = reader.ReadElementString(ELEM_TIME_CODE_STAMP);
                        // The stamp is stored as text, with no check of its format.
                        VideoBlock[VideoBlockIndex].AngleUnitData[AngleIndex].m_TimeCodeStamp = StrValue;
                    }
                    else if (reader.IsStartElement(ELEM_UPPER_CROPPING_LINES))
                    {
                        StrValue = reader.ReadElementString(ELEM_UPPER_CROPPING_LINES);
                        VideoBlock[VideoBlockIndex].AngleUnitData[AngleIndex].m_UpperCroppingLines = int.Parse(StrValue);
                    }
                    else if (reader.IsStartElement(ELEM_START_TIME_CODE))
                    {
                        StrValue = reader.ReadElementString(ELEM_START_TIME_CODE);
                        // Start and end codes are stored as text. They are first interpreted when
                        // the totals methods pass them to DiffFrame.
                        VideoBlock[VideoBlockIndex].AngleUnitData[AngleIndex].m_StartTimeCode = StrValue;
                    }
                    else if (reader.IsStartElement(ELEM_END_TIME_CODE))
                    {
                        StrValue = reader.ReadElementString(ELEM_END_TIME_CODE);
                        VideoBlock[VideoBlockIndex].AngleUnitData[AngleIndex].m_EndTimeCode = StrValue;
                    }
                    else if (reader.IsStartElement(ELEM_SEQUENCE_END_CODE_FLAG))
                    {
                        StrValue = reader.ReadElementString(ELEM_SEQUENCE_END_CODE_FLAG);
                        VideoBlock[VideoBlockIndex].AngleUnitData[AngleIndex].m_SequenceEndCode = int.Parse(StrValue);
                    }
                    else if (reader.IsStartElement(ELEM_SEAMLESS_CONNECT))
                    {
                        StrValue = reader.ReadElementString(ELEM_SEAMLESS_CONNECT);
                        VideoBlock[VideoBlockIndex].AngleUnitData[AngleIndex].m_SeamlessConnection = int.Parse(StrValue);
                    }
                    else if (reader.IsStartElement(ELEM_SET_TIME_CODE_STAMP_FLAG))
                    {
                        StrValue = reader.ReadElementString(ELEM_SET_TIME_CODE_STAMP_FLAG);
                        VideoBlock[VideoBlockIndex].AngleUnitData[AngleIndex].m_SetTimeCodeStampFlg = int.Parse(StrValue);
                    }
                    else if (reader.IsStartElement(ELEM_TIME_CODE_STAMP))
                    {
                        StrValue = reader.ReadElementString(ELEM_TIME_CODE_STAMP);
                        VideoBlock[VideoBlockIndex].AngleUnitData[AngleIndex].m_TimeCodeStamp = StrValue;
                    }
                    else if (reader.IsStartElement(ELEM_CLOSED_CAPTION_INSERT_FLAG))
                    {
                        StrValue = reader.ReadElementString(ELEM_CLOSED_CAPTION_INSERT_FLAG);
                        VideoBlock[VideoBlockIndex].AngleUnitData[AngleIndex].m_ClosedCaptionInsertFlg = int.Parse(StrValue);
                    }
                    else if (reader.IsStartElement(ELEM_CLOSED_CAPTION_FILENAME))
                    {
                        StrValue = reader.ReadElementString(ELEM_CLOSED_CAPTION_FILENAME);
                        VideoBlock[VideoBlockIndex].AngleUnitData[AngleIndex].m_ClosedCaptionFilename = StrValue;
                    }
                    else if (reader.IsStartElement(ELEM_SOURCE_ID))
                    {
                        StrValue = reader.ReadElementString(ELEM_SOURCE_ID);
                        VideoBlock[VideoBlockIndex].AngleUnitData[AngleIndex].m_SourceID = StrValue;
                    }
                    else if (reader.IsStartElement(ELEM_DESTI_FILE_PREFIX))
                    {
                        StrValue = reader.ReadElementString(ELEM_DESTI_FILE_PREFIX);
                        VideoBlock[VideoBlockIndex].AngleUnitData[AngleIndex].m_DestiFilePrefix = StrValue;
                    }
                    else if (reader.IsStartElement(ELEM_DESTI_PATH))
                    {
                        StrValue = reader.ReadElementString(ELEM_DESTI_PATH);
                        // The destination path is what GetDestPathFullName later joins with the
                        // content name.
                        VideoBlock[VideoBlockIndex].AngleUnitData[AngleIndex].m_DestiPath = StrValue;
                    }
                    else if (reader.IsStartElement(ELEM_NUM_OF_SOURCE_FILES))
                    {
                        StrValue = reader.ReadElementString(ELEM_NUM_OF_SOURCE_FILES);
                        // This setter sizes the SourceData array. The getter reports the array
                        // length, not the private NumberOfSourceFiles field.
                        VideoBlock[VideoBlockIndex].AngleUnitData[AngleIndex].m_NumberOfSourceFiles = int.Parse(StrValue);

                        // A false here means the input ended, or a value failed to parse, inside
                        // the sources. It is passed up and the angle unit is not counted.
                        if (ReadSourceFileData(reader, VideoBlockIndex, AngleIndex) == false)
                        {
                            return false;
                        }
                        else
                        {
                            AngleIndex++;
                        }
                    }
                    else
                    {
                        reader.Read();              // Skip line
                    }
                }
                catch (System.Exception e)
                {
                    // The message is kept, and false is returned up to ReadVideoBlockData.
                    ErrorMessage = e.Message;
                    bResult = false;
                    break;
                }
            }

            return bResult;
        }
        private bool ReadSourceFileData(XmlReader reader, int VideoBlockIndex, int AngleUnitIndex)
        {
            bool    bResult = true;
            string  StrValue;

            if (reader == null) return bResult;
            // A source count of zero or less leaves SourceData null, so the unit finishes with no
            // sources.
            if (VideoBlock[VideoBlockIndex].AngleUnitData[AngleUnitIndex].SourceData == null) return bResult;

            int SourceIndex = 0;

            // A source is closed by Source_end_time_code, so that element must be the last of the
            // four in each Source. WriteAngleUnitData writes it last.
            while (SourceIndex < VideoBlock[VideoBlockIndex].AngleUnitData[AngleUnitIndex].m_NumberOfSourceFiles)
            {
                try
                {
                    if (reader.EOF == true)
                    {
                        return false;
                    }
                    else if (reader.IsStartElement(ELEM_SOURCE_INFO_FILENAME))
                    {
                        StrValue = reader.ReadElementString(ELEM_SOURCE_INFO_FILENAME);
                        // Fields fill the source at SourceIndex. The Source wrapper tags are
                        // stepped over by the last branch.
                        VideoBlock[VideoBlockIndex].AngleUnitData[AngleUnitIndex].SourceData[SourceIndex].m_SourceInfoFileName = StrValue;
                    }
                    else if (reader.IsStartElement(ELEM_SOURCE_FILE_META_KEY))
                    {
                        StrValue = reader.ReadElementString(ELEM_SOURCE_FILE_META_KEY);
                        VideoBlock[VideoBlockIndex].AngleUnitData[AngleUnitIndex].SourceData[SourceIndex].m_SourceFileMetaKey = StrValue;
                    }
                    else if (reader.IsStartElement(ELEM_SOURCE_START_TIME_CODE))
                    {
                        StrValue = reader.ReadElementString(ELEM_SOURCE_START_TIME_CODE);
                        VideoBlock[VideoBlockIndex].AngleUnitData[AngleUnitIndex].SourceData[SourceIndex].m_SourceStartTimeCode = StrValue;
                    }
                    else if (reader.IsStartElement(ELEM_SOURCE_END_TIME_CODE))
                    {
                        StrValue = reader.ReadElementString(ELEM_SOURCE_END_TIME_CODE);
                        VideoBlock[VideoBlockIndex].AngleUnitData[AngleUnitIndex].SourceData[SourceIndex].m_SourceEndTimeCode = StrValue;

                        // Example: with 2 sources, the second Source_end_time_code brings the
                        // index to 2 and the method returns, leaving the reader on the element
                        // that follows.
                        SourceIndex++;
                    }
                    else
                    {
                        reader.Read();              // Skip line
                    }
                }
                catch (System.Exception e)
                {
                    ErrorMessage = e.Message;
                    bResult = false;
                    break;
                }
            }

            return bResult;
        }

        /// <summary>
        /// The intermediate folder for this content is built with a backslash join. Example: "Work"
        /// and "Movie" give "Work\Movie".
        /// </summary>
        public string GetInterPathFullName()
        {
            // When InterPath is empty, the result still starts with a backslash. Example: an empty
            // path and "Movie" give "\Movie".
            return m_InterPath + "\\" + m_ContentName;
        }

        /// <summary>
        /// Indexes are array positions. The destination folder of that angle unit is joined with
        /// the content name.
        /// </summary>
        public string GetDestPathFullName(int iVideoBlockIndex, int iAngleUnitIndex)
        {
            // Throws when either index is out of range or when the block has no angle units.
            // Example: a destination "Out" and content "Movie" give "Out\Movie".
            return VideoBlock[iVideoBlockIndex].AngleUnitData[iAngleUnitIndex].m_DestiPath + "\\" + m_ContentName;
        }

        private void WriteVideoBlockData(XmlTextWriter writer)
        {
            // Blocks are written in array order. The ID and set ID passed in come from the block
            // itself, so the written values always equal its own properties.
            for (int iVideoBlockIndex = 0; iVideoBlockIndex < m_NumVideoBlock; iVideoBlockIndex++)
            {
                WriteVideoBlock(writer,
                                     iVideoBlockIndex,
                                     VideoBlock[iVideoBlockIndex].m_VideoBlockID, 
                                     VideoBlock[iVideoBlockIndex].m_SetID);
                    }

        }

        private void WriteVideoBlock(XmlTextWriter writer, int iVideoBlockIndex, int iVideoBlockID, int iSetID)
                {
            writer.WriteStartElement(ELEM_VIDEO_BLOCK);
                // Video_block_id and Set_id are written first, before any angle unit, so the
                // reader assigns them to this block.
                writer.WriteElementString(ELEM_VIDEO_BLOCK_ID, iVideoBlockID.ToString());
                writer.WriteElementString(ELEM_SET_ID, iSetID.ToString());
                writer.WriteElementString(ELEM_VIDEO_BLOCK_TARGET_SIZE, VideoBlock[iVideoBlockIndex].m_VideoBlockTargetSize.ToString());
                writer.WriteElementString(ELEM_CODEC_CLASS, VideoBlock[iVideoBlockIndex].m_CodecClass.ToString());
                writer.WriteElementString(ELEM_VIDEO_FORMAT, VideoBlock[iVideoBlockIndex].m_VideoFormat.ToString());
                writer.WriteElementString(ELEM_FRAME_RATE, VideoBlock[iVideoBlockIndex].m_FrameRate.ToString());
                writer.WriteElementString(ELEM_ASPECT_RATIO, VideoBlock[iVideoBlockIndex].m_AspectRatio.ToString());
                writer.WriteElementString(ELEM_PAN_SCAN, VideoBlock[iVideoBlockIndex].m_PanScan.ToString());
                writer.WriteElementString(ELEM_VIDEO_TYPE, VideoBlock[iVideoBlockIndex].m_VideoType.ToString());
            writer.WriteElementString(ELEM_AVC_PROFILE, VideoBlock[iVideoBlockIndex].m_AVCProfile.ToString());
            writer.WriteElementString(ELEM_AVC_LEVEL, VideoBlock[iVideoBlockIndex].m_AVCLevel.ToString());
            // The MPEG2 profile level is written for every block, whatever its codec class. The
            // reader accepts it anywhere before the angle unit count.
            writer.WriteElementString(ELEM_MPEG2_PROFILE_LEVEL, VideoBlock[iVideoBlockIndex].m_MPEG2ProfileLevel.ToString());
            writer.WriteElementString(ELEM_INVERSE_PULLDOWN, VideoBlock[iVideoBlockIndex].m_InversePulldown.ToString());
            writer.WriteElementString(ELEM_BITMAP_DISPLAY, VideoBlock[iVideoBlockIndex].m_BitmapDisplay.ToString());


            // Turning the bitmap on makes writing depend on the INI file in the application
            // folder. The INI also rewrites m_Bitmap_File_Org, m_Bitmap_File and m_BitmapPosition
            // on this object, so saving changes the in-memory data.
            if(VideoBlock[iVideoBlockIndex].m_BitmapDisplay == 1)
                {
                    // A new ParseIni is built and read for each block that has the bitmap on, so
                    // changes to the INI file between saves are picked up.
                    ParseIni BMPini = new ParseIni();
                    // The INI path is fixed to the application's start-up folder.
                    BMPini.m_InitFilename = Application.StartupPath + "\\BAEVX1000.ini";
                    BMPini.ReadIniFile();

                    // The source bitmap size is chosen by the video format value. 3 and 4 use the
                    // 1920 path, 5 uses the 1280 path, and all other values use the SD path.
                    switch (VideoBlock[iVideoBlockIndex].m_VideoFormat)
                    {
                        case (int)Format.FMT_3G:  // HD(1080i/60,PsF/30)
                        case (int)Format.FMT_3GB: // HD(1080i/50,PsF/25)
                            VideoBlock[iVideoBlockIndex].m_Bitmap_File_Org = BMPini.m_Bitmap_1920_pathname;
                            break;
                        case (int)Format.FMT_2K:  // HD(720P/50,60)
                            VideoBlock[iVideoBlockIndex].m_Bitmap_File_Org = BMPini.m_Bitmap_1280_pathname;
                            break;
                        default:            // SD(480i/60), SD(576i/50)
                            VideoBlock[iVideoBlockIndex].m_Bitmap_File_Org = BMPini.m_Bitmap_SD_pathname;
                            break;
                    }

                    // Only the file name of the chosen bitmap is kept. It is placed under the
                    // intermediate folder of this content. Example: InterPath "Work", content
                    // "Movie", bitmap "logo.bmp" gives "Work\Movie\logo.bmp".
                    VideoBlock[iVideoBlockIndex].m_Bitmap_File = InterPath + "\\" + m_ContentName + "\\"
                                                                          + Path.GetFileName(VideoBlock[iVideoBlockIndex].m_Bitmap_File_Org);

                    // Bitmap_File and Bitmap_Position are written only when the bitmap is on. For
                    // a block with it off, the reader keeps the defaults of null and 0.
                    writer.WriteElementString(ELEM_BITMAP_FILE, VideoBlock[iVideoBlockIndex].m_Bitmap_File);
                    // The position is written as the raw INI string, before it is parsed into
                    // m_BitmapPosition below.
                    writer.WriteElementString(ELEM_BITMAP_POSITION, BMPini.m_Selected_bmp_position);

                    // A non-numeric position in the INI throws here after the element has been
                    // written. WriteVencXml then reports failure.
                    VideoBlock[iVideoBlockIndex].m_BitmapPosition = int.Parse(BMPini.m_Selected_bmp_position);
                }
                
                writer.WriteElementString(ELEM_CONTENT_CLASS, VideoBlock[iVideoBlockIndex].m_ContentClass.ToString());
                writer.WriteElementString(ELEM_ENCODE_STYLE, VideoBlock[iVideoBlockIndex].m_EncodeSytle.ToString());
                writer.WriteElementString(ELEM_ENCODE_MODE, VideoBlock[iVideoBlockIndex].m_EncodeMode.ToString());
                writer.WriteElementString(ELEM_MAX_BIT_RATE, VideoBlock[iVideoBlockIndex].m_MaxBitRate.ToString());
                writer.WriteElementString(ELEM_AVERAGE_BIT_RATE, VideoBlock[iVideoBlockIndex].m_AverageBitRate.ToString());

                // The access point count comes before the values, so the reader can size the array
                // before it fills it.
                writer.WriteElementString(ELEM_NUM_OF_ACCESS_PNT, VideoBlock[iVideoBlockIndex].m_NumAccessPnt.ToString());

                for (int j = 0; j < VideoBlock[iVideoBlockIndex].m_NumAccessPnt; j++)
                {
                    // Values are written in array order with no index, matching the reader's fill
                    // by position.
                    writer.WriteElementString(ELEM_ACCESS_PNT, VideoBlock[iVideoBlockIndex].AccessPntData[j].m_AccessPnt.ToString());
                }

                // The angle unit count must follow all other block fields, because the reader
                // finishes a block on this element.
                writer.WriteElementString(ELEM_NUM_OF_ANGLE_UNITS, VideoBlock[iVideoBlockIndex].m_NumOfAngleUnit.ToString());

                WriteAngleUnitData(writer, iVideoBlockIndex);

            // Closes the VideoBlock element opened at the start of this method.
            writer.WriteEndElement();
        }

        private void WriteAngleUnitData(XmlTextWriter writer, int VideoBlockIndex)
        {
            // A block without angle units has a count of 0, and no AngleUnit elements are written.
            for (int i = 0; i < VideoBlock[VideoBlockIndex].m_NumOfAngleUnit; i++)
            {
                writer.WriteStartElement(ELEM_ANGLE_UNIT);
                    writer.WriteElementString(ELEM_ENCODE_STATUS, VideoBlock[VideoBlockIndex].AngleUnitData[i].m_EncodeStatus.ToString());
                    writer.WriteElementString(ELEM_TIME_CODE_FORMAT, VideoBlock[VideoBlockIndex].AngleUnitData[i].m_TimeCodeFormat.ToString());
                    writer.WriteElementString(ELEM_FIELD_ORDER, VideoBlock[VideoBlockIndex].AngleUnitData[i].m_FieldOrder.ToString());
                    writer.WriteElementString(ELEM_UPPER_CROPPING_LINES, VideoBlock[VideoBlockIndex].AngleUnitData[i].m_UpperCroppingLines.ToString());
                    // Time codes are written exactly as they are stored, without any check of
                    // their format.
                    writer.WriteElementString(ELEM_START_TIME_CODE, VideoBlock[VideoBlockIndex].AngleUnitData[i].m_StartTimeCode);
                    writer.WriteElementString(ELEM_END_TIME_CODE, VideoBlock[VideoBlockIndex].AngleUnitData[i].m_EndTimeCode);
                    writer.WriteElementString(ELEM_SEAMLESS_CONNECT, VideoBlock[VideoBlockIndex].AngleUnitData[i].m_SeamlessConnection.ToString());
                    writer.WriteElementString(ELEM_SEQUENCE_END_CODE_FLAG, VideoBlock[VideoBlockIndex].AngleUnitData[i].m_SequenceEndCode.ToString());
                    writer.WriteElementString(ELEM_SET_TIME_CODE_STAMP_FLAG, VideoBlock[VideoBlockIndex].AngleUnitData[i].m_SetTimeCodeStampFlg.ToString());
                    // The stamp is written for every unit, even when Set_time_code_stamp_flag is
                    // 0.
                    writer.WriteElementString(ELEM_TIME_CODE_STAMP, VideoBlock[VideoBlockIndex].AngleUnitData[i].m_TimeCodeStamp);
                    writer.WriteElementString(ELEM_CLOSED_CAPTION_INSERT_FLAG, VideoBlock[VideoBlockIndex].AngleUnitData[i].m_ClosedCaptionInsertFlg.ToString());
                    writer.WriteElementString(ELEM_CLOSED_CAPTION_FILENAME, VideoBlock[VideoBlockIndex].AngleUnitData[i].m_ClosedCaptionFilename);
                    writer.WriteElementString(ELEM_SOURCE_ID, VideoBlock[VideoBlockIndex].AngleUnitData[i].m_SourceID);
                    writer.WriteElementString(ELEM_DESTI_FILE_PREFIX, VideoBlock[VideoBlockIndex].AngleUnitData[i].m_DestiFilePrefix);
                    writer.WriteElementString(ELEM_DESTI_PATH, VideoBlock[VideoBlockIndex].AngleUnitData[i].m_DestiPath);

                    // The source count is written after all other angle unit fields, because the
                    // reader ends the angle unit once the sources after it are read.
                    writer.WriteElementString(ELEM_NUM_OF_SOURCE_FILES, VideoBlock[VideoBlockIndex].AngleUnitData[i].m_NumberOfSourceFiles.ToString());

                    for (int j = 0; j < VideoBlock[VideoBlockIndex].AngleUnitData[i].m_NumberOfSourceFiles; j++)
                    {
                        // The reader steps over each Source wrapper. Only the four child elements
                        // carry data.
                        writer.WriteStartElement(ELEM_SOURCE);
                            writer.WriteElementString(ELEM_SOURCE_INFO_FILENAME, VideoBlock[VideoBlockIndex].AngleUnitData[i].SourceData[j].m_SourceInfoFileName);
                            writer.WriteElementString(ELEM_SOURCE_FILE_META_KEY, VideoBlock[VideoBlockIndex].AngleUnitData[i].SourceData[j].m_SourceFileMetaKey);
                            writer.WriteElementString(ELEM_SOURCE_START_TIME_CODE, VideoBlock[VideoBlockIndex].AngleUnitData[i].SourceData[j].m_SourceStartTimeCode);
                            // This element is written last of the four because the reader moves to
                            // the next source when it meets it.
                            writer.WriteElementString(ELEM_SOURCE_END_TIME_CODE, VideoBlock[VideoBlockIndex].AngleUnitData[i].SourceData[j].m_SourceEndTimeCode);
                        writer.WriteEndElement();
                    }
                 // Closes the AngleUnit element, after all of its sources.
                 writer.WriteEndElement();
             }
         }
    }
}
