/*
 * Keeps the encoder settings for a list of video blocks in memory and saves or loads them as an
 * XML document whose root is Encode_Param. WriteEncParamXml writes a version, a block count and
 * one VideoBlock per array entry: first the Initial fields and Common, then either an H.264_AVC or
 * an MPEG2 section chosen by codec class. ReadEncParamXml reads forward only. The count rebuilds
 * VideoBlock, and ReadVideoBlockData then passes each section to a small parser that fills the
 * block at the current index and stops at the field the writer emits last. Version must come
 * before the blocks, because the Custom and scaling-list parsers read the flag it sets.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;

namespace CommonCtrlLib
{
    
    #region
    /// <summary>
    /// Holds the encoder settings for each video block and converts them to and from the
    /// Encode_Param XML file. One instance corresponds to one file's worth of blocks.
    /// </summary>
    public class ParseEncParamXml
    {
        #region DATA_CLASS

        /**************************** Data Type ******************************/
        #region InitialData

        public class InitialData
        {
            // initial
            private int Encodemode;
            /// <summary>
            /// Decides which codec section WriteEncParamXml emits. When reading, the value is taken
            /// from Codec_class, but it is never compared with the section that follows; the reader
            /// parses whichever codec section it meets next.
            /// </summary>
            private int Codecclass;
            private int Slideshowmode;

            /// <summary>
            /// Encode mode 1, codec class 0 (written as H.264) and slideshow mode 0 are the values
            /// a block has before anything is loaded.
            /// </summary>
            public InitialData()
            {
                Encodemode = 1;
                Codecclass = 0;
                Slideshowmode = 0;
            }
            #region public property
            /// <summary>
            /// None of these properties check their value. Any int stored is written with ToString
            /// and read back with Convert.ToInt32, so negative or out-of-range numbers are saved
            /// and restored as they are. Changing the codec class after a load switches the section
            /// the next write produces. The other codec's values stay in memory, so switching back
            /// writes them unchanged.
            /// </summary>
            public int m_Codecclass
            {
                get
                {
                    return Codecclass;
                }
                set
                {
                    Codecclass = value;
                }
            }

            /// <summary>
            /// Read from Encode_mode, which may appear anywhere in the block before its codec
            /// section. If it is absent, the value stays at 1 from the constructor.
            /// </summary>
            public int m_Encodemode
            {
                get
                {
                    return Encodemode;
                }
                set
                {
                    Encodemode = value;
                }
            }

            public int m_Slideshowmode
            {
                get
                {
                    return Slideshowmode;
                }
                set
                {
                    Slideshowmode = value;
                }
            }
            #endregion
        }
        #endregion

        #region MPEG2Data

        /// <summary>
        /// Holds every MPEG2 setting in one flat class. WriteEncParamXml puts all of them inside a
        /// single Encoder element under MPEG2, and ReadMPEG2Data matches them by name without
        /// regard to that nesting. Every block owns an instance, H.264 blocks included, so these
        /// values are kept while the codec class points elsewhere.
        /// </summary>
        public class MPEG2Data
        {
            // mpeg2
            private int EntropyCodingMode;
            private int GOPType;
            private int SceneChangeDetection;
            private int QMatrix;
            /// <summary>
            /// The only string in the MPEG2 settings. It is stored as raw element text with no
            /// parsing, so any file name is kept exactly as written, and an empty element reads
            /// back as an empty string.
            /// </summary>
            private string UserDefineQMatrixFile;
            private int UserDefineQMatrixId;
            private int UserDefineQMatrixSet;
            private int MQW;
            private int MPattern;
            private int DefaultN;
            private int SliceNum;

            /// <summary>
            /// These values remain for every MPEG2 field the file leaves out. For example, an MPEG2
            /// section that has only Slice_num set to 2 ends with SliceNum 2, while GOPType stays 0
            /// and MQW stays 1.
            /// </summary>
            public MPEG2Data()
            {
                EntropyCodingMode = 1;
                GOPType = 0;
                SceneChangeDetection = 1;
                QMatrix = 0;
                // Starts as an empty string rather than null, so a block that never went through a
                // read can still be written: the MPEG2 branch of the writer calls ToString on this
                // value.
                UserDefineQMatrixFile = "";
                UserDefineQMatrixId = 1;
                UserDefineQMatrixSet = 0;
                MQW = 1;
                MPattern = 1;
                DefaultN = 1;
                SliceNum = 0;
            }
            #region public property

            /// <summary>
            /// Independent of H264AVC.Custom.m_EntropyCodingMode, which also defaults to 1. Setting
            /// one never changes the other; each is written only in its own codec's section.
            /// </summary>
            public int m_EntropyCodingMode
            {
                get
                {
                    return EntropyCodingMode;
                }
                set
                {
                    EntropyCodingMode = value;
                }
            }

            public int m_GOPType
            {
                get
                {
                    return GOPType;
                }
                set
                {
                    GOPType = value;
                }
            }

            /// <summary>
            /// Defaults to 1 here but to 0 in EncoderData. The two values are stored, written and
            /// read separately even though both use the element name Scene_change_detection.
            /// </summary>
            public int m_SceneChangeDetection
            {
                get
                {
                    return SceneChangeDetection;
                }
                set
                {
                    SceneChangeDetection = value;
                }
            }

            public int m_QMatrix
            {
                get
                {
                    return QMatrix;
                }
                set
                {
                    QMatrix = value;
                }
            }

            public string m_UserDefineQMatrixFile
            {
                get
                {
                    return UserDefineQMatrixFile;
                }
                set
                {
                    UserDefineQMatrixFile = value;
                }
            }
            public int m_UserDefineQMatrixId
            {
                get
                {
                    return UserDefineQMatrixId;
                }
                set
                {
                    UserDefineQMatrixId = value;
                }
            }
            public int m_UserDefineQMatrixSet
            {
                get
                {
                    return UserDefineQMatrixSet;
                }
                set
                {
                    UserDefineQMatrixSet = value;
                }
            }
            public int m_MQW
            {
                get
                {
                    return MQW;
                }
                set
                {
                    MQW = value;
                }
            }
            /// <summary>
            /// Defaults to 1 for MPEG2, while the H.264 EncoderData value of the same name defaults
            /// to 4. A block that switches codec class keeps both values.
            /// </summary>
            public int m_MPattern
            {
                get
                {
                    return MPattern;
                }
                set
                {
                    MPattern = value;
                }
            }
            public int m_DefaultN
            {
                get
                {
                    return DefaultN;
                }
                set
                {
                    DefaultN = value;
                }
            }
            public int m_SliceNum
            {
                get
                {
                    return SliceNum;
                }
                set
                {
                    SliceNum = value;
                }
            }
            #endregion
        }

        #endregion

        #region EncCommonData
        /// <summary>
        /// Settings shared by both codecs. They are always written under Common, ahead of the codec
        /// section.
        /// </summary>
        public class EncCommonData
        {
            /// <summary>
            /// Public fields created by the constructor. The writer and the Read*Data parsers
            /// dereference them without null checks, so if null is assigned, a write returns false
            /// through its catch. A read into an array that was not rebuilt also fails with false.
            /// </summary>
            public VuiData Vui;
            public AutoCustomizeData AutoCustomize;
            public FilterData Filter;

            public EncCommonData()
            {
                Vui = new VuiData();
                AutoCustomize = new AutoCustomizeData();
                Filter = new FilterData();
            }

            #region Filter
            /// <summary>
            /// Two integers written under Filter in this order. ReadFilterData stops at
            /// De_noise_filter, so a Low_pass_filter placed after it in a file is never read into
            /// this block and keeps 0.
            /// </summary>
            public class FilterData
            {
                // 4.9.16
                private int LowPassFilter;
                private int DeNoiseFilter;
                #region public property

                public int m_LowPassFilter
                {
                    get
                    {
                        return LowPassFilter;
                    }
                    set
                    {
                        LowPassFilter = value;
                    }
                }

                public int m_DeNoiseFilter
                {
                    get
                    {
                        return DeNoiseFilter;
                    }
                    set
                    {
                        DeNoiseFilter = value;
                    }
                }
                #endregion

                /// <summary>
                /// Both filters start at 0. These values remain when a block's Common section has
                /// no Filter element.
                /// </summary>
                public FilterData()
                {
                    LowPassFilter = 0;
                    DeNoiseFilter = 0;
                }
            }
            #endregion

            #region vui
            /// <summary>
            /// Seven integers written under VUI in declaration order. ReadVuiData accepts the first
            /// six in any order but stops at Matrix_co_efficients, so any VUI field placed after
            /// that element is not read and keeps its constructor value.
            /// </summary>
            public class VuiData
            {
                private int VideoSignalType;
                private int VideoFormat;
                private int VideoFullRangeFlag;
                private int ColorDescriptionPresent;
                private int ColorPrimaries;
                private int TransferCharacteristics;
                private int MatrixCoEfficients;

                public VuiData()
                {
                    VideoSignalType = 0;
                    VideoFormat = 0;
                    VideoFullRangeFlag = 1;
                    ColorDescriptionPresent = 0;
                    ColorPrimaries = 0;
                    TransferCharacteristics = 0;
                    MatrixCoEfficients = 0;
                }
                #region public property

                public int m_VideoSignalType
                {
                    get
                    {
                        return VideoSignalType;
                    }
                    set
                    {
                        VideoSignalType = value;
                    }
                }

                public int m_VideoFormat
                {
                    get
                    {
                        return VideoFormat;
                    }
                    set
                    {
                        VideoFormat = value;
                    }
                }

                public int m_VideoFullRangeFlag
                {
                    get
                    {
                        return VideoFullRangeFlag;
                    }
                    set
                    {
                        VideoFullRangeFlag = value;
                    }
                }

                public int m_ColorDescriptionPresent
                {
                    get
                    {
                        return ColorDescriptionPresent;
                    }
                    set
                    {
                        ColorDescriptionPresent = value;
                    }
                }

                public int m_ColorPrimaries
                {
                    get
                    {
                        return ColorPrimaries;
                    }
                    set
                    {
                        ColorPrimaries = value;
                    }
                }

                public int m_TransferCharacteristics
                {
                    get
                    {
                        return TransferCharacteristics;
                    }
                    set
                    {
                        TransferCharacteristics = value;
                    }
                }

                public int m_MatrixCoEfficients
                {
                    get
                    {
                        return MatrixCoEfficients;
                    }
                    set
                    {
                        MatrixCoEfficients = value;
                    }
                }
                #endregion
            }
            #endregion // vui

            #region AutoCustomize
            public class AutoCustomizeData
            {
                // 4.9.16
                private int AutoCustomizeFlag;
                private int AutoCustomizeNum;
                private int WeightStep;
                private int PatternNo;
                private double DistortionWeight;
                private double Threshold;
                private int DistinctionMethod;
                #region public property

                /// <summary>
                /// Defaults for blocks whose AutoCustomize section is missing or stops early. The
                /// last two of these fields are doubles, so they go through culture-dependent text
                /// formatting.
                /// </summary>
                public AutoCustomizeData()
                {
                    AutoCustomizeFlag = 0;
                    AutoCustomizeNum = 5;
                    WeightStep = 10;
                    PatternNo = 2;
                    DistortionWeight = 1;
                    Threshold = 5;
                    DistinctionMethod = 1;
                }


                public int m_AutoCustomizeFlag
                {
                    get
                    {
                        return AutoCustomizeFlag;
                    }
                    set
                    {
                        AutoCustomizeFlag = value;
                    }
                }

                public int m_AutoCustomizeNum
                {
                    get
                    {
                        return AutoCustomizeNum;
                    }
                    set
                    {
                        AutoCustomizeNum = value;
                    }
                }

                public int m_WeightStep
                {
                    get
                    {
                        return WeightStep;
                    }
                    set
                    {
                        WeightStep = value;
                    }
                }


                public int m_PatternNo
                {
                    get
                    {
                        return PatternNo;
                    }
                    set
                    {
                        PatternNo = value;
                    }
                }


                public double m_DistortionWeight
                {
                    get
                    {
                        return DistortionWeight;
                    }
                    set
                    {
                        DistortionWeight = value;
                    }
                }

                public double m_Threshold
                {
                    get
                    {
                        return Threshold;
                    }
                    set
                    {
                        Threshold = value;
                    }
                }

                public int m_DistinctionMethod
                {
                    get
                    {
                        return DistinctionMethod;
                    }
                    set
                    {
                        DistinctionMethod = value;
                    }
                }
                #endregion
            }
            #endregion
        }
        #endregion //EncCommonData

        #region H264AVCData
        /// <summary>
        /// Groups the six H.264 subsections. The writer emits GOP, Encoder, optionally HighProfile
        /// and Scalinglist, then MultiSlice and Custom. ReadH264AVCData dispatches on each
        /// subsection's start tag, so the subsections ahead of Custom may appear in any order.
        /// </summary>
        public class H264AVCData
        {
            public GopData Gop;
            public EncoderData Encoder;
            public HighProfileData HighProfile;
            public ScalingListData ScalingList;
            public MultiSliceData MultiSlice;
            public CustomData Custom;

            #region GopData
            /// <summary>
            /// Five integers, all defaulting to 1. ReadGopData ends at Default_app_interval, so the
            /// three interval fields and GOP_structure_map are read only when they come before it
            /// in the file.
            /// </summary>
            public class GopData
            {
                #region private property
                // encoder gop::work_area
                private int DefaultIntervelFrame;
                private int MaxIntervalFrame;
                private int MinIntervalFrame;

                // 4.9.16
                private int GopStructureMap;
                private int DefaultAppInterval;
                #endregion

                #region public property

                public GopData()
                {
                    DefaultIntervelFrame = 1;
                    MaxIntervalFrame = 1;
                    MinIntervalFrame = 1;
                    GopStructureMap = 1;
                    DefaultAppInterval = 1;
                }
                public int m_DefaultIntervelFrame
                {
                    get
                    {
                        return DefaultIntervelFrame;
                    }
                    set
                    {
                        DefaultIntervelFrame = value;
                    }
                }

                public int m_MaxIntervalFrame
                {
                    get
                    {
                        return MaxIntervalFrame;
                    }
                    set
                    {
                        MaxIntervalFrame = value;
                    }
                }

                public int m_MinIntervalFrame
                {
                    get
                    {
                        return MinIntervalFrame;
                    }
                    set
                    {
                        MinIntervalFrame = value;
                    }
                }

                public int m_GopStructureMap
                {
                    get
                    {
                        return GopStructureMap;
                    }
                    set
                    {
                        GopStructureMap = value;
                    }
                }

                public int m_DefaultAppInterval
                {
                    get
                    {
                        return DefaultAppInterval;
                    }
                    set
                    {
                        DefaultAppInterval = value;
                    }
                }
                #endregion

            }
            #endregion

            #region EncoderData
            /// <summary>
            /// H.264 encoder settings written under Encoder inside H.264_AVC. ReadEncoderData
            /// reaches them only through ReadH264AVCData, never from the MPEG2 section, whose
            /// Encoder element ReadMPEG2Data consumes itself.
            /// </summary>
            public class EncoderData
            {
                // encoder H.264 AVC::work_area
                private int DeblockingMode;
                private int SceneChangeDetection;
                private int MPattern;
                private int NumRef;
                private int GiMode;

                /// <summary>
                /// MPattern 4 and NumRef 2 are the defaults here that are neither 0 nor 1. They
                /// apply to any H.264 block whose Encoder section leaves out M_pattern or Num_ref.
                /// </summary>
                public EncoderData()
                {
                    DeblockingMode = 0;
                    SceneChangeDetection = 0;
                    MPattern = 4;
                    NumRef = 2;
                    GiMode = 1;
                }
                #region public property

                public int m_DeblockingMode
                {
                    get
                    {
                        return DeblockingMode;
                    }
                    set
                    {
                        DeblockingMode = value;
                    }
                }

                public int m_SceneChangeDetection
                {
                    get
                    {
                        return SceneChangeDetection;
                    }
                    set
                    {
                        SceneChangeDetection = value;
                    }
                }

                public int m_MPattern
                {
                    get
                    {
                        return MPattern;
                    }
                    set
                    {
                        MPattern = value;
                    }
                }

                public int m_NumRef
                {
                    get
                    {
                        return NumRef;
                    }
                    set
                    {
                        NumRef = value;
                    }
                }

                public int m_GiMode
                {
                    get
                    {
                        return GiMode;
                    }
                    set
                    {
                        GiMode = value;
                    }
                }
                #endregion

            }
            #endregion

            #region HighProfileData
            /// <summary>
            /// Written only when WriteEncParamXml is called with bWriteHighProfile set. A read
            /// takes these fields whenever a HighProfile element appears, whatever that flag was
            /// when the file was written.
            /// </summary>
            public class HighProfileData
            {
                // 4.9.16
                private int DctSize;
                private int ScalinglistID;
                #region 
                public HighProfileData()
                {
                    DctSize = 2;
                    ScalinglistID = 1;
                }

                public int m_DctSize
                {
                    get
                    {
                        return DctSize;
                    }
                    set
                    {
                        DctSize = value;
                    }
                }

                public int m_ScalinglistID
                {
                    get
                    {
                        return ScalinglistID;
                    }
                    set
                    {
                        ScalinglistID = value;
                    }
                }
                #endregion
            }
            #endregion

            #region ScalingListData
            /// <summary>
            /// After a read that rebuilt the array, a block with no Scalinglist section holds
            /// exactly these constructor values, because the count element replaces every block
            /// with a new default instance before any section is parsed.
            /// </summary>
            public class ScalingListData
            {
                // 4.9.16
                private int SetUserDefineScalingList;
                private string UserDefineScalingListFile;
                private int UserDefineScalinglistId;
                private int UserDefineScalinglistSet;

                public ScalingListData()
                {
                    SetUserDefineScalingList = 0;
                    UserDefineScalingListFile = "";
                    UserDefineScalinglistId = 1;
                    UserDefineScalinglistSet = 0;
                }
                #region public property

                public int m_SetUserDefineScalingList
                {
                    get
                    {
                        return SetUserDefineScalingList;
                    }
                    set
                    {
                        SetUserDefineScalingList = value;
                    }
                }

                public string m_UserDefineScalingListFile
                {
                    get
                    {
                        return UserDefineScalingListFile;
                    }
                    set
                    {
                        UserDefineScalingListFile = value;
                    }
                }

                public int m_UserDefineScalinglistId
                {
                    get
                    {
                        return UserDefineScalinglistId;
                    }
                    set
                    {
                        UserDefineScalinglistId = value;
                    }
                }

                public int m_UserDefineScalinglistSet
                {
                    get
                    {
                        return UserDefineScalinglistSet;
                    }
                    set
                    {
                        UserDefineScalinglistSet = value;
                    }
                }
                #endregion
            }
            #endregion ScalingListData

            #region MultiSliceData
            /// <summary>
            /// Holds a single integer, default 4. It is written for every H.264 block whatever
            /// bWriteHighProfile is, and ReadMultiSliceData ends as soon as it reads Max_slice_num.
            /// </summary>
            public class MultiSliceData
            {
                // 4.9.16
                private int MaxSliceNum;
                public MultiSliceData()
                {
                    MaxSliceNum = 4;
                }

                #region public property

                public int m_MaxSliceNum
                {
                    get
                    {
                        return MaxSliceNum;
                    }
                    set
                    {
                        MaxSliceNum = value;
                    }
                }
                #endregion
            }
            #endregion

            #region CustomData
            /// <summary>
            /// The writer emits these nine integers in a different order from the declarations,
            /// with Deblocking_auto second. ReadCustomData matches by name, so every field before
            /// its ending element may appear in any order.
            /// </summary>
            public class CustomData
            {
                #region private property
                // 4.9.16
                private int IdrIntervalFactor;
                private int DeblockingAuto;
                private int DeblockingSliceAlpha;
                private int DeblockingSliceBeta;
                private int RefreshingSuppress;
                private int EntropyCodingMode;
                private int TransitionDetection;
                private int QPWeighting;
                private int TrailingSuppress;
                #endregion
                /// <summary>
                /// The values used when a file omits fields, such as the last two Custom fields in
                /// a file without a Version element.
                /// </summary>
                public CustomData()
                {
                    IdrIntervalFactor = 4;
                    DeblockingSliceAlpha = 0;
                    DeblockingSliceBeta = 0;
                    RefreshingSuppress = 0;
                    EntropyCodingMode = 1;
                    TransitionDetection = 0;
                    DeblockingAuto = 0;
                    QPWeighting = 16;
                    TrailingSuppress = 0;
                }

                #region public property

                public int m_IdrIntervalFactor
                {
                    get
                    {
                        return IdrIntervalFactor;
                    }
                    set
                    {
                        IdrIntervalFactor = value;
                    }
                }

                public int m_DeblockingAuto
                {
                    get
                    {
                        return DeblockingAuto;
                    }
                    set
                    {
                        DeblockingAuto = value;
                    }
                }

                public int m_DeblockingSliceAlpha
                {
                    get
                    {
                        return DeblockingSliceAlpha;
                    }
                    set
                    {
                        DeblockingSliceAlpha = value;
                    }
                }

                public int m_DeblockingSliceBeta
                {
                    get
                    {
                        return DeblockingSliceBeta;
                    }
                    set
                    {
                        DeblockingSliceBeta = value;
                    }
                }

                public int m_RefreshingSuppress
                {
                    get
                    {
                        return RefreshingSuppress;
                    }
                    set
                    {
                        RefreshingSuppress = value;
                    }
                }

                public int m_EntropyCodingMode
                {
                    get
                    {
                        return EntropyCodingMode;
                    }
                    set
                    {
                        EntropyCodingMode = value;
                    }
                }

                public int m_TransitionDetection
                {
                    get
                    {
                        return TransitionDetection;
                    }
                    set
                    {
                        TransitionDetection = value;
                    }
                }

                public int m_QPWeighting
                {
                    get
                    {
                        return QPWeighting;
                    }
                    set
                    {
                        QPWeighting = value;
                    }
                }

                public int m_TrailingSuppress
                {
                    get
                    {
                        return TrailingSuppress;
                    }
                    set
                    {
                        TrailingSuppress = value;
                    }
                }
                #endregion
            }
            #endregion

            /// <summary>
            /// All subsections are created here, so the HighProfile and ScalingList defaults
            /// survive when those sections are not written.
            /// </summary>
            public H264AVCData()
            {
                Gop = new GopData();
                Encoder = new EncoderData();
                HighProfile = new HighProfileData();
                ScalingList = new ScalingListData();
                MultiSlice = new MultiSliceData();
                Custom = new CustomData();
            }
        }
        #endregion

        #region VideoBlockData

        /// <summary>
        /// One video block's settings. Both the H.264 and the MPEG2 parameters always exist, but
        /// only the set that matches the codec class is written.
        /// </summary>
        public class VideoBlockData
        {
            // video_block
            // MV[video_block_id]
            private int VideoBlockID;
            public InitialData Initial;
            public EncCommonData Common;
            public H264AVCData H264AVC;
            public MPEG2Data MPEG2;

            /// <summary>
            /// Every part is created up front, so the readers can assign fields without null
            /// checks.
            /// </summary>
            public VideoBlockData()
            {
                Initial = new InitialData();
                Common = new EncCommonData();
                H264AVC = new H264AVCData();
                MPEG2 = new MPEG2Data();
            }

            #region public property
            /// <summary>
            /// Written as Video_block_id. When read, it goes into the slot whose index equals the
            /// number of codec sections read so far. The id is never used as an array index, so ids
            /// need not run from 0 or be unique.
            /// </summary>
            public int m_VideoBlockID
            {
                get
                {
                    return VideoBlockID;
                }
                set
                {
                    VideoBlockID = value;
                }
            }
            #endregion
        }
        #endregion

        #endregion

        #region element name
        /// <summary>
        /// Each name is used both by WriteEncParamXml and by a Read method. Renaming a constant
        /// therefore changes the format in both directions, and files written with the old name no
        /// longer match the parser.
        /// </summary>
        private const string ELEM_ENCODE_PARAM = "Encode_Param";
        private const string ELEM_VERSION = "Version";

        private const string ELEM_NUM_OF_VIDEO_BLOCKS = "Number_of_video_blocks";
        private const string ELEM_VIDEO_BLOCK = "VideoBlock";

        /// <summary>
        /// Initial fields are written directly under VideoBlock, ahead of Common.
        /// ReadVideoBlockData accepts them in any order, as long as they come before the block's
        /// codec section.
        /// </summary>
        private const string ELEM_VIDEO_BLOCK_ID = "Video_block_id";
        private const string ELEM_CODEC_CLASS = "Codec_class";
        private const string ELEM_ENCODE_MODE = "Encode_mode";
        private const string ELEM_SLIDESHOW_MODE = "SlideShow_mode";

        #region common data
        /// <summary>
        /// Names inside Common. ReadCommonData routes VUI, AutoCustomize and Filter to their own
        /// parsers, and each of those matches only its own child names.
        /// </summary>
        private const string ELEM_COMMON = "Common";
        private const string ELEM_VUI = "VUI";
        private const string ELEM_VIDEO_SIGNAL_TYPE = "Video_signal_type";
        private const string ELEM_VIDEO_FORMAT = "Video_format";
        private const string ELEM_FULL_RANGE_FLAG = "Video_full_range_flag";
        private const string ELEM_COLOR_DESCRIPTION_PRESENT = "Color_description_present";
        private const string ELEM_COLOR_PRIMARIES = "Color_primaries";
        private const string ELEM_TRANSFER_CHARACTERISTICS = "Transfer_characteristics";
        private const string ELEM_MATRIX_CO_EFFCIENTS = "Matrix_co_efficients";
        private const string ELEM_AUTOCUSTOMIZE = "AutoCustomize";
        private const string ELEM_AUTO_CUSTOMIZE_FLAG = "Auto_customize_flag";
        private const string ELEM_AUTO_CUSTOMIZE_NUM = "Auto_customize_num";
        private const string ELEM_WEIGHT_STEP = "Weight_step";
        private const string ELEM_PATTERN_NO = "Pattern_no";
        private const string ELEM_DISTORTION_WEIGHT = "Distortion_weight";
        private const string ELEM_THRESHOLD = "Threshold";
        private const string ELEM_DISTINCTION_METHOD = "Distinction_method";
        private const string ELEM_FILTER = "Filter";
        private const string ELEM_LOW_PASS_FILTER = "Low_pass_filter";
        private const string ELEM_DE_NOISE_FILTER = "De_noise_filter";
        #endregion // common_data

        #region h.264_avc
        /// <summary>
        /// The dot in H.264_AVC is a legal character inside an XML name, so the writer emits it as
        /// it is and IsStartElement matches it directly.
        /// </summary>
        private const string ELEM_H264_AVC = "H.264_AVC";
        private const string ELEM_GOP = "GOP"; 
        private const string ELEM_DEFAULT_INTERVAL_FRAME = "Default_interval_frame";
        private const string ELEM_MAX_INTERVAL_FRAME = "Max_interval_frame";
        private const string ELEM_MIN_INTERVAL_FRAME = "Min_interval_frame";
        // 4.9.16
        private const string ELEM_GOP_STRUCTURE_MAP = "GOP_structure_map"; // like GOPPattern
        private const string ELEM_DEFAULT_APP_INTERVAL = "Default_app_interval";

        private const string ELEM_ENCODER = "Encoder";
        private const string ELEM_DEBLOCKING_MODE = "Deblocking_mode";// DeblockingFilterMode
        private const string ELEM_SCENE_CHANGE_DETECTION = "Scene_change_detection";
        private const string ELEM_M_PATTERN = "M_pattern"; //mPattern
        private const string ELEM_NUM_REF = "Num_ref";
        private const string ELEM_GI_MODE = "GI_mode";

        private const string ELEM_HIGH_PROFILE = "HighProfile";
        private const string ELEM_DCT_SIZE = "DCT_size";
        private const string ELEM_SCALINGLIST_ID = "Scalinglist_id";

        private const string ELEM_SCALINGLIST = "Scalinglist";
        private const string ELEM_SET_USER_DEFINE_SCALINGLIST = "Set_user_define_scalinglist";
        private const string ELEM_USER_DEFINE_SCALINGLIST_FILE = "User_define_scalinglist_filename";
        private const string ELEM_USER_DEFINE_SCALINGLIST_ID = "User_define_scalinglist_id";
        private const string ELEM_USER_DEFINE_SCALINGLIST_SET = "User_define_scalinglist_set";

        private const string ELEM_MULTISLICE = "MultiSlice";
        private const string ELEM_MAX_SLICE_NUM = "Max_slice_num";
        private const string ELEM_CUSTOM = "Custom";
        private const string ELEM_IDR_INTERVAL_FACTOR = "IDR_interval_factor";
        private const string ELEM_DEBLOCKING_AUTO = "Deblocking_auto";
        private const string ELEM_DEBLOCKING_SLICE_ALPHA = "Deblocking_slice_alpha";
        private const string ELEM_DEBLOCKING_SLICE_BETA = "Deblocking_slice_beta";
        private const string ELEM_REFRESHING_SUPPRESS = "Refreshing_suppress";
        private const string ELEM_ENTROPY_CODING_MODE = "Entropy_coding_mode";
        private const string ELEM_TRANSITION_DETECTION = "Transition_detection";
        private const string ELEM_QP_WEIGHTING = "QP_weighting";
        private const string ELEM_TRAILING_SUPPRESS = "Trailing_suppress";
        #endregion // h.264_avc
        #region MPEG2
        /// <summary>
        /// Names used only by the MPEG2 section. The rest of its fields reuse constants from the
        /// H.264 group, so changing one of those shared names changes both sections of the file.
        /// </summary>
        private const string ELEM_MPEG2 = "MPEG2";
        private const string ELEM_QMATRIX = "QMatrix";
        private const string ELEM_GOPTYPE = "GOP_type";
        private const string ELEM_USER_DEFINE_QMATRIX_FILE = "User_define_qmatrix_filename";
        private const string ELEM_USER_DEFINE_QMATRIX_ID = "User_define_qmatrix_id";
        private const string ELEM_USER_DEFINE_QMATRIX_SET = "User_define_qmatrix_set";

        private const string ELEM_MQW = "MQW";
        private const string ELEM_DEFAULT_N = "Default_n";
        private const string ELEM_SLICE_NUM = "Slice_num";
        #endregion // mpeg2

        #endregion

        #region File & DTD string

        /// <summary>
        /// Format number written to each file and required exactly on read.
        /// </summary>
        private static int VERSION = 20;

        public static string EncParamFileName = "EncParam.xml";

        /// <summary>
        /// Set only when a Version element matching VERSION was read. ReadScalingListData and
        /// ReadCustomData check it to decide whether a block has trailing fields. It is
        /// cleared at the start of each read, so every file is judged on its own Version element.
        /// </summary>
        private bool bVersionElementExist = false;

        private const string DTD_String = "";

        #endregion

        /// <summary>
        /// Null until a positive count is set through m_NumVideoBlock, by LoadDefaultValue or by a
        /// read. Both WriteEncParamXml and ReadVideoBlockData run over its Length, and the i-th
        /// codec section in a file corresponds to element i.
        /// </summary>
        public VideoBlockData[] VideoBlock;

        public int m_NumVideoBlock
        {
            get
            {
                // An empty collection reports 0 blocks rather than throwing.
                if (VideoBlock == null) return 0;
                return VideoBlock.Length;
            }
            set
            {
                // Setting a positive count always replaces the array with new default blocks. Zero
                // or a negative value is ignored and leaves the existing array unchanged.
                if (value > 0)
                {
                    // For example, setting 3 creates three blocks whose fields all hold
                    // constructor defaults. Setting 3 again discards those three even though the
                    // length is the same.
                    VideoBlock = new VideoBlockData[value];
                    for (int i = 0; i < value; i++)
                    {
                        // Each slot gets its own VideoBlockData, so no two blocks share subsection
                        // objects, and editing one block never shows up in another.
                        VideoBlock[i] = new VideoBlockData();
                    }
                }
            }
        }

        /// <summary>
        /// Leaves VideoBlock null. Before WriteEncParamXml can write any block, a caller sets a
        /// count, calls LoadDefaultValue or reads a file.
        /// </summary>
        public ParseEncParamXml()
        {
        }

        /// <summary>
        /// Example: codec classes {0, 1} with ids {5, 9} produce two blocks. Block 0 gets id 5 and
        /// codec class 0, block 1 gets id 9 and codec class 1, and every other field holds its
        /// default. A null list throws before anything changes.
        /// </summary>
        public void LoadDefaultValue(List<Int32> iCodecClassList, List<Int32>iVideoBlockID)
        {
            // Reallocates the blocks with defaults, then sets only the id and codec class.
            // iVideoBlockID must have at least as many entries as iCodecClassList, or indexing
            // throws. An empty list leaves VideoBlock as it was, and the loop then does nothing.
            m_NumVideoBlock = iCodecClassList.Count;
            for (int i = 0; i < iCodecClassList.Count; i++)
            {
                // Ids are copied by position. Entries in iVideoBlockID beyond the codec list's
                // count are ignored.
                VideoBlock[i].m_VideoBlockID = iVideoBlockID[i];
                VideoBlock[i].Initial.m_Codecclass = iCodecClassList[i];
            }
        }

 

        /****************************** Parse Process *********************************/

        public bool ReadEncParamXml(string FileName)
        {
            // Returns true only when the loop reaches EOF with no exception, no version mismatch
            // and no failed block parse. A well-formed file without Number_of_video_blocks still
            // returns true and changes nothing except the version flag.
            bool bRet = true;
            // Cleared before the existence check, so even a call for a missing file resets the
            // flag set by an earlier read.
            bVersionElementExist = false;

            XmlReaderSettings settings = new XmlReaderSettings();
            // Document conformance requires exactly one root element. A second root, or text
            // outside the root, makes the reader throw, the catch below takes it, and the method
            // returns false.
            settings.ConformanceLevel = ConformanceLevel.Document;
            // Whitespace-only nodes from the writer's indentation are dropped, so each Read lands
            // on an element, text or end tag, and IsStartElement sees the next element without
            // extra steps.
            settings.IgnoreWhitespace = true;
            settings.IgnoreComments = true;
            // DTD processing is allowed, but with XmlResolver null no external entity or DTD file
            // is fetched.
            settings.ProhibitDtd = false;
            settings.XmlResolver = null;

            // A missing file returns false before any reader is opened, so the current settings
            // stay as they are.
            if (!File.Exists(FileName)) return false;
            
            // Opening runs outside the try block. If the file exists but cannot be opened, the
            // exception reaches the caller rather than becoming a false return.
            XmlReader reader = XmlReader.Create(FileName, settings);

            int iVersion = 0;

            // The reader moves forward one node at a time until EOF. Element names are matched
            // wherever they appear, without checking their parent, so the order in the file
            // matters more than nesting.
            while (!reader.EOF)
            {
                try
                {
                    // IsStartElement first skips non-content nodes and then compares the name. A
                    // Version element found after the blocks is still checked and can turn a
                    // finished read into false, but it sets the flag too late to affect how the
                    // blocks were parsed.
                    if (reader.IsStartElement(ELEM_VERSION))
                    {
                        // Example: a Version of 20 passes, while 19 closes the reader and returns
                        // false. Empty or non-numeric text makes Convert.ToInt32 throw, and the
                        // catch returns false.
                        iVersion = Convert.ToInt32(reader.ReadElementString(ELEM_VERSION));
                        // Any other version stops the read with false, so a file written under a
                        // different format number is never loaded. The blocks already present keep
                        // their values.
                        if (iVersion != VERSION)
                        {
                            // Closing here releases the file. If Version came before the count, as
                            // the writer puts it, VideoBlock has not been touched yet.
                            reader.Close();
                            return false;
                        }
                        bVersionElementExist = true;
                    }
                    else if (reader.IsStartElement(ELEM_NUM_OF_VIDEO_BLOCKS))
                    {
                        // Setting the count replaces VideoBlock with fresh default blocks, so any
                        // earlier contents are lost. A count of zero or less leaves the old array
                        // in place, and ReadVideoBlockData then fills that old array.
                        m_NumVideoBlock = Convert.ToInt32(reader.ReadElementString(ELEM_NUM_OF_VIDEO_BLOCKS));
                        // Block parsing must follow the count, because ReadVideoBlockData walks
                        // exactly VideoBlock.Length blocks. An element that repeats
                        // Number_of_video_blocks after this would reset the array again.
                        if (!ReadVideoBlockData(reader))
                        {
                            // By this point VideoBlock is already the new array. Blocks parsed
                            // before the failure keep their file values, and the rest keep their
                            // defaults.
                            reader.Close();
                            return false;
                        }
                    }
                    else
                    {
                        // At this level only Version and Number_of_video_blocks are recognized.
                        // The root start tag, the end tags after the last block and any blocks
                        // beyond the declared count are stepped over here and ignored.
                        reader.Read();
                    }
                }
                catch
                {
                    // Ends the loop on any exception from the parsers: a FormatException or
                    // OverflowException from Convert, or an XmlException from bad markup or an
                    // element with child elements passed to ReadElementString.
                    bRet = false;
                    break;
                }

            }

            // Reached after EOF or after the catch breaks out of the loop, so the reader is closed
            // on both paths.
            reader.Close();
            return bRet;
        }

        /****************************** Write Process *********************************/
        public bool WriteEncParamXml(string FileName, bool bWriteHighProfile)
        {

            // Writes the whole document in one pass over VideoBlock and returns true once the
            // writer is closed. bWriteHighProfile only affects H.264 blocks; MPEG2 blocks are
            // written the same either way.
            bool bRet = true;
            // Creating the writer truncates or creates the file before the try block. If the path
            // cannot be opened, the exception escapes this method instead of returning false. A
            // failure later in the method leaves a partial file and returns false without closing
            // the writer.
            XmlTextWriter writer = new XmlTextWriter(FileName, null);
            try
            {
                // Indentation adds whitespace only between elements. The reader's IgnoreWhitespace
                // setting drops it, so this formatting has no effect on parsing.
                writer.Formatting = Formatting.Indented;
                // The writer was created with a null encoding, so XmlTextWriter writes UTF-8 and
                // leaves the encoding attribute out of this declaration.
                writer.WriteStartDocument();

                // The single root required by the reader's Document conformance. The reader never
                // checks this name; it only passes through the start tag.
                writer.WriteStartElement(ELEM_ENCODE_PARAM);

                // The version written here must equal VERSION, or ReadEncParamXml refuses the
                // file. Changing the element layout without changing VERSION makes older files
                // parse into the wrong fields.
                writer.WriteElementString(ELEM_VERSION, VERSION.ToString());

                // The count equals VideoBlock.Length, which is exactly how many VideoBlock
                // elements follow. The reader allocates that many slots before it parses any
                // block.
                writer.WriteElementString(ELEM_NUM_OF_VIDEO_BLOCKS, m_NumVideoBlock.ToString());

                // VideoBlock must not be null here. If it is, the exception is caught and the
                // method returns false after the file has been created.
                for (int i = 0; i < VideoBlock.Length; i++)
                {
                    // The reader never matches this wrapper element. It relies on the order of the
                    // fields inside, and a block ends for the reader only when its codec section
                    // has been read.
                    writer.WriteStartElement(ELEM_VIDEO_BLOCK);
                    // Initial fields come first, so on read they go into the current slot before
                    // the codec section moves the index on.
                    writer.WriteElementString(ELEM_VIDEO_BLOCK_ID, VideoBlock[i].m_VideoBlockID.ToString());
                    writer.WriteElementString(ELEM_CODEC_CLASS, VideoBlock[i].Initial.m_Codecclass.ToString());
                    writer.WriteElementString(ELEM_ENCODE_MODE, VideoBlock[i].Initial.m_Encodemode.ToString());
                    writer.WriteElementString(ELEM_SLIDESHOW_MODE, VideoBlock[i].Initial.m_Slideshowmode.ToString());
                    // Common data
                    writer.WriteStartElement(ELEM_COMMON);
                    // VUI is written first and Filter last inside Common. Inside VUI,
                    // Matrix_co_efficients goes last because ReadVuiData stops on it.
                    writer.WriteStartElement(ELEM_VUI);
                    writer.WriteElementString(ELEM_VIDEO_SIGNAL_TYPE, VideoBlock[i].Common.Vui.m_VideoSignalType.ToString());
                    writer.WriteElementString(ELEM_VIDEO_FORMAT, VideoBlock[i].Common.Vui.m_VideoFormat.ToString());
                    writer.WriteElementString(ELEM_FULL_RANGE_FLAG, VideoBlock[i].Common.Vui.m_VideoFullRangeFlag.ToString());
                    writer.WriteElementString(ELEM_COLOR_DESCRIPTION_PRESENT, VideoBlock[i].Common.Vui.m_ColorDescriptionPresent.ToString());
                    writer.WriteElementString(ELEM_COLOR_PRIMARIES, VideoBlock[i].Common.Vui.m_ColorPrimaries.ToString());
                    writer.WriteElementString(ELEM_TRANSFER_CHARACTERISTICS, VideoBlock[i].Common.Vui.m_TransferCharacteristics.ToString());
                    writer.WriteElementString(ELEM_MATRIX_CO_EFFCIENTS, VideoBlock[i].Common.Vui.m_MatrixCoEfficients.ToString());
                    writer.WriteEndElement();

                    writer.WriteStartElement(ELEM_AUTOCUSTOMIZE);
                    // 4.9.16 new
                    writer.WriteElementString(ELEM_AUTO_CUSTOMIZE_FLAG, VideoBlock[i].Common.AutoCustomize.m_AutoCustomizeFlag.ToString());
                    writer.WriteElementString(ELEM_AUTO_CUSTOMIZE_NUM, VideoBlock[i].Common.AutoCustomize.m_AutoCustomizeNum.ToString());
                    writer.WriteElementString(ELEM_WEIGHT_STEP, VideoBlock[i].Common.AutoCustomize.m_WeightStep.ToString());
                    writer.WriteElementString(ELEM_PATTERN_NO, VideoBlock[i].Common.AutoCustomize.m_PatternNo.ToString());
                    // Double.ToString uses the current culture: with a comma decimal separator, a
                    // weight of 1.5 is written as 1,5. Whole values such as the defaults 1 and 5
                    // are written as plain digits.
                    writer.WriteElementString(ELEM_DISTORTION_WEIGHT, VideoBlock[i].Common.AutoCustomize.m_DistortionWeight.ToString());
                    writer.WriteElementString(ELEM_THRESHOLD, VideoBlock[i].Common.AutoCustomize.m_Threshold.ToString());
                    writer.WriteElementString(ELEM_DISTINCTION_METHOD, VideoBlock[i].Common.AutoCustomize.m_DistinctionMethod.ToString());
                    writer.WriteEndElement();

                    // A new child of Common belongs before this element. ReadCommonData returns
                    // right after Filter, and ReadVideoBlockData steps over any later sibling
                    // without storing it.
                    writer.WriteStartElement(ELEM_FILTER);
                    // 4.9.16
                    writer.WriteElementString(ELEM_LOW_PASS_FILTER, VideoBlock[i].Common.Filter.m_LowPassFilter.ToString());
                    writer.WriteElementString(ELEM_DE_NOISE_FILTER, VideoBlock[i].Common.Filter.m_DeNoiseFilter.ToString());
                    writer.WriteEndElement();

                    // Common closes here. Exactly one codec section follows, chosen by
                    // Initial.m_Codecclass: an exact match with CommonData.CODEC_AVC writes
                    // H.264_AVC, and any other value, unexpected ones included, writes MPEG2.
                    writer.WriteEndElement();

                    // Encoding mode
                    if (VideoBlock[i].Initial.m_Codecclass == CommonData.CODEC_AVC)
                    {
                        writer.WriteStartElement(ELEM_H264_AVC);
                        // GOP structure
                        writer.WriteStartElement(ELEM_GOP);
                        writer.WriteElementString(ELEM_DEFAULT_INTERVAL_FRAME, VideoBlock[i].H264AVC.Gop.m_DefaultIntervelFrame.ToString());
                        writer.WriteElementString(ELEM_MAX_INTERVAL_FRAME, VideoBlock[i].H264AVC.Gop.m_MaxIntervalFrame.ToString());
                        writer.WriteElementString(ELEM_MIN_INTERVAL_FRAME, VideoBlock[i].H264AVC.Gop.m_MinIntervalFrame.ToString());
                        // 4.9.16 new
                        writer.WriteElementString(ELEM_GOP_STRUCTURE_MAP, VideoBlock[i].H264AVC.Gop.m_GopStructureMap.ToString());
                        // Written last in GOP because ReadGopData stops on it. A GOP field placed
                        // after it would not be read back.
                        writer.WriteElementString(ELEM_DEFAULT_APP_INTERVAL, VideoBlock[i].H264AVC.Gop.m_DefaultAppInterval.ToString());

                        writer.WriteEndElement();

                        // encoder configulation
                        writer.WriteStartElement(ELEM_ENCODER);
                        writer.WriteElementString(ELEM_DEBLOCKING_MODE, VideoBlock[i].H264AVC.Encoder.m_DeblockingMode.ToString());// DeblockingFilterMode
                        writer.WriteElementString(ELEM_SCENE_CHANGE_DETECTION, VideoBlock[i].H264AVC.Encoder.m_SceneChangeDetection.ToString());
                        writer.WriteElementString(ELEM_M_PATTERN, VideoBlock[i].H264AVC.Encoder.m_MPattern.ToString()); //mPattern
                        writer.WriteElementString(ELEM_NUM_REF, VideoBlock[i].H264AVC.Encoder.m_NumRef.ToString());
                        // GI_mode closes ReadEncoderData. A field added to Encoder after this
                        // element would not be read into EncoderData.
                        writer.WriteElementString(ELEM_GI_MODE, VideoBlock[i].H264AVC.Encoder.m_GiMode.ToString());
                        writer.WriteEndElement();

                        // The HighProfile and Scalinglist sections are left out unless requested.
                        // On read their fields then keep their defaults, and ReadH264AVCData
                        // simply never meets those elements.
                        if (bWriteHighProfile)
                        {
                            // high profile
                            writer.WriteStartElement(ELEM_HIGH_PROFILE);
                            writer.WriteElementString(ELEM_DCT_SIZE, VideoBlock[i].H264AVC.HighProfile.m_DctSize.ToString());
                            writer.WriteElementString(ELEM_SCALINGLIST_ID, VideoBlock[i].H264AVC.HighProfile.m_ScalinglistID.ToString());
                            writer.WriteEndElement();
                            writer.WriteStartElement(ELEM_SCALINGLIST);
                            writer.WriteElementString(ELEM_SET_USER_DEFINE_SCALINGLIST, VideoBlock[i].H264AVC.ScalingList.m_SetUserDefineScalingList.ToString());
                            // A null filename writes an empty element. On read, that comes back as
                            // an empty string, not null.
                            writer.WriteElementString(ELEM_USER_DEFINE_SCALINGLIST_FILE, VideoBlock[i].H264AVC.ScalingList.m_UserDefineScalingListFile);
                            writer.WriteElementString(ELEM_USER_DEFINE_SCALINGLIST_ID, VideoBlock[i].H264AVC.ScalingList.m_UserDefineScalinglistId.ToString());
                            writer.WriteElementString(ELEM_USER_DEFINE_SCALINGLIST_SET, VideoBlock[i].H264AVC.ScalingList.m_UserDefineScalinglistSet.ToString());
                            writer.WriteEndElement();
                        }
                        // MultiSlice and Custom are written for every H.264 block, whatever
                        // bWriteHighProfile is.
                        writer.WriteStartElement(ELEM_MULTISLICE);
                        writer.WriteElementString(ELEM_MAX_SLICE_NUM, VideoBlock[i].H264AVC.MultiSlice.m_MaxSliceNum.ToString());
                        writer.WriteEndElement();
                        // Custom must stay the final H.264 subsection, because ReadH264AVCData
                        // returns as soon as ReadCustomData does.
                        writer.WriteStartElement(ELEM_CUSTOM);
                        // Every file written here carries a matching Version element, so on read
                        // QP_weighting and Trailing_suppress are always taken from the file rather
                        // than left at their defaults.
                        writer.WriteElementString(ELEM_IDR_INTERVAL_FACTOR, VideoBlock[i].H264AVC.Custom.m_IdrIntervalFactor.ToString());
                        writer.WriteElementString(ELEM_DEBLOCKING_AUTO, VideoBlock[i].H264AVC.Custom.m_DeblockingAuto.ToString());
                        writer.WriteElementString(ELEM_DEBLOCKING_SLICE_ALPHA, VideoBlock[i].H264AVC.Custom.m_DeblockingSliceAlpha.ToString());
                        writer.WriteElementString(ELEM_DEBLOCKING_SLICE_BETA, VideoBlock[i].H264AVC.Custom.m_DeblockingSliceBeta.ToString());
                        writer.WriteElementString(ELEM_REFRESHING_SUPPRESS, VideoBlock[i].H264AVC.Custom.m_RefreshingSuppress.ToString());
                        writer.WriteElementString(ELEM_ENTROPY_CODING_MODE, VideoBlock[i].H264AVC.Custom.m_EntropyCodingMode.ToString());
                        writer.WriteElementString(ELEM_TRANSITION_DETECTION, VideoBlock[i].H264AVC.Custom.m_TransitionDetection.ToString());
                        writer.WriteElementString(ELEM_QP_WEIGHTING, VideoBlock[i].H264AVC.Custom.m_QPWeighting.ToString());
                        writer.WriteElementString(ELEM_TRAILING_SUPPRESS, VideoBlock[i].H264AVC.Custom.m_TrailingSuppress.ToString());
                        writer.WriteEndElement();

                        // Closes H.264_AVC. The H.264 values of a block are written only on this
                        // branch; an MPEG2 block's H.264 settings exist only in memory.
                        writer.WriteEndElement();
                    }
                    else
                    {
                        // Reached for every codec class that is not CODEC_AVC. All MPEG2 values,
                        // including the defaults of a block that was never edited, are written
                        // here.
                        writer.WriteStartElement(ELEM_MPEG2);
                        writer.WriteStartElement(ELEM_ENCODER);
                        // The MPEG2 section reuses the names Encoder, Entropy_coding_mode,
                        // Scene_change_detection and M_pattern from the H.264 section. The reader
                        // tells them apart only by which section parser is running.
                        writer.WriteElementString(ELEM_ENTROPY_CODING_MODE, VideoBlock[i].MPEG2.m_EntropyCodingMode.ToString());
                        writer.WriteElementString(ELEM_GOPTYPE, VideoBlock[i].MPEG2.m_GOPType.ToString());
                        writer.WriteElementString(ELEM_SCENE_CHANGE_DETECTION, VideoBlock[i].MPEG2.m_SceneChangeDetection.ToString());
                        writer.WriteElementString(ELEM_QMATRIX, VideoBlock[i].MPEG2.m_QMatrix.ToString());
                        // Calling ToString on the filename string throws when it is null. The
                        // catch then turns that into a false return.
                        writer.WriteElementString(ELEM_USER_DEFINE_QMATRIX_FILE, VideoBlock[i].MPEG2.m_UserDefineQMatrixFile.ToString());
                        writer.WriteElementString(ELEM_USER_DEFINE_QMATRIX_ID, VideoBlock[i].MPEG2.m_UserDefineQMatrixId.ToString());
                        writer.WriteElementString(ELEM_USER_DEFINE_QMATRIX_SET, VideoBlock[i].MPEG2.m_UserDefineQMatrixSet.ToString());

                        writer.WriteElementString(ELEM_MQW, VideoBlock[i].MPEG2.m_MQW.ToString());
                        writer.WriteElementString(ELEM_M_PATTERN, VideoBlock[i].MPEG2.m_MPattern.ToString());
                        writer.WriteElementString(ELEM_DEFAULT_N, VideoBlock[i].MPEG2.m_DefaultN.ToString());
                        writer.WriteElementString(ELEM_SLICE_NUM, VideoBlock[i].MPEG2.m_SliceNum.ToString());
                        writer.WriteEndElement();
                        writer.WriteEndElement();
                    }
                    // Closes the VideoBlock wrapper opened at the top of the loop body.
                    writer.WriteEndElement();
                }
                // WriteEndDocument closes any element still open. Flush and Close then write out
                // the buffer and release the file, and bRet stays true.
                writer.WriteEndDocument();
                writer.Flush();
                writer.Close();
            }
            catch
            {
                bRet = false;
            }
            return bRet;
        }

        /*********************** Private function *************************/
        private bool ReadCommonData(XmlReader reader , int index)
        {
            // Entered on the Common start tag. VUI, AutoCustomize and Filter go to their parsers,
            // which all write into VideoBlock[index]. Returns false only at EOF or when a child
            // parser fails. A null reader returns true with nothing read.
            bool result = true;
            if (reader != null)
            {
                // The loop stops after Filter, or at the end tag of Common if Filter is absent.
                // Filter therefore has to be the last child; anything after it is handled by the
                // caller.
                while (true)
                {
                    // Every parse loop starts with this EOF test. At EOF, Read keeps returning
                    // false and IsStartElement never matches, so without the test the while(true)
                    // would never end.
                    if (reader.EOF) return false;
                    if (reader.IsStartElement(ELEM_VUI))
                    {
                        if (ReadVuiData(reader, index) == false) return false;
                    }
                    else if (reader.IsStartElement(ELEM_AUTOCUSTOMIZE))
                    {
                        if (ReadAutoCustomizeData(reader, index) == false) return false;
                    }
                    else if (reader.IsStartElement(ELEM_FILTER))
                    {
                        if (ReadFilterData(reader, index) == false) return false;
                        break;
                    }
                    else
                    {
                        // Read steps one node: from the Common start tag into its first child, or
                        // past the end tags that the child parsers leave behind.
                        reader.Read();
                        // This check runs only after a plain Read. An end tag reached inside a
                        // child parser is not seen here.
                        if ((reader.Name.CompareTo(ELEM_COMMON) == 0) && (reader.NodeType == XmlNodeType.EndElement)) break;
                    }
                }
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Entered on the H.264_AVC start tag with the current slot index, and each subsection
        /// parser writes into VideoBlock[index]. Returns false at EOF or when a subsection parser
        /// fails. A null reader returns true with nothing read.
        /// </summary>
        private bool ReadH264AVCData(XmlReader reader, int index)
        {
            bool result = true;
            if (reader != null)
            {
                // There is no end-tag check here, so Custom must be present. Without it, the scan
                // runs into the next block's elements and can reach EOF, which returns false.
                while (true)
                {
                    if (reader.EOF) return false;
                    if (reader.IsStartElement(ELEM_GOP))
                    {
                        if (ReadGopData(reader, index) == false) return false;
                    }
                    else if (reader.IsStartElement(ELEM_ENCODER))
                    {
                        if (ReadEncoderData(reader, index) == false) return false;
                    }
                    else if (reader.IsStartElement(ELEM_HIGH_PROFILE))
                    {
                        if (ReadHighProfileData(reader, index) == false) return false;
                    }
                    else if (reader.IsStartElement(ELEM_SCALINGLIST))
                    {
                        if (ReadScalingListData(reader, index) == false) return false;
                    }
                    else if (reader.IsStartElement(ELEM_MULTISLICE))
                    {
                        if (ReadMultiSliceData(reader, index) == false) return false;
                    }
                    else if (reader.IsStartElement(ELEM_CUSTOM))
                    {
                        if (ReadCustomData(reader, index) == false) return false;
                        // Custom is taken as the last H.264 subsection, because written files
                        // always end with it.
                        break;
                    }
                    else
                    {
                        // Steps over the H.264_AVC start tag, the end tags left after each
                        // subsection parser returns, and any unknown element.
                        reader.Read();
                    }
                }
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Needs an allocated VideoBlock; with a null array it returns false at once, and
        /// ReadEncParamXml fails. Example with a count of 2: it reads block 0's Initial fields and
        /// Common, then an H.264_AVC section (i becomes 1), then block 1 with an MPEG2 section (i
        /// becomes 2), and returns true with the reader just past the last Slice_num.
        /// </summary>
        private bool ReadVideoBlockData(XmlReader reader)
        {
            bool result = false;
            if ((reader != null) && (VideoBlock != null))
            {
                int i = 0;
                // The index advances only after a codec section (H.264_AVC or MPEG2) is read.
                // Fields that appear before it belong to the block at that index, so a block whose
                // codec section is missing merges into the next one.
                while (i < VideoBlock.Length)
                {
                    // A file that ends before every block has a codec section makes the whole read
                    // fail.
                    if (reader.EOF) return false;

                    // Initial configurations
                    if (reader.IsStartElement(ELEM_VIDEO_BLOCK_ID))
                    {
                        // Each of these Initial fields may be absent, in which case the value from
                        // the VideoBlockData constructor, or from any earlier content, remains.
                        VideoBlock[i].m_VideoBlockID = Convert.ToInt32(reader.ReadElementString(ELEM_VIDEO_BLOCK_ID));
                    }
                    else if (reader.IsStartElement(ELEM_CODEC_CLASS))
                    {
                        VideoBlock[i].Initial.m_Codecclass = Convert.ToInt32(reader.ReadElementString(ELEM_CODEC_CLASS));
                    }
                    else if (reader.IsStartElement(ELEM_ENCODE_MODE))
                    {
                        VideoBlock[i].Initial.m_Encodemode = Convert.ToInt32(reader.ReadElementString(ELEM_ENCODE_MODE));
                    }
                    else if (reader.IsStartElement(ELEM_SLIDESHOW_MODE))
                    {
                        VideoBlock[i].Initial.m_Slideshowmode = Convert.ToInt32(reader.ReadElementString(ELEM_SLIDESHOW_MODE));
                    }
                    // Common data configulation
                    else if (reader.IsStartElement(ELEM_COMMON))
                    {
                        // ReadCommonData returns once Filter has been read or Common has ended,
                        // and this loop then goes on to the block's codec section.
                        if (!ReadCommonData(reader, i)) return false;
                    }
                    // Encoding configulation
                    else if (reader.IsStartElement(ELEM_H264_AVC))
                    {
                        if (!ReadH264AVCData(reader, i)) return false;
                        // Advancing i is the only point where one block ends. After the last block
                        // the loop exits without reading its closing tags, and ReadEncParamXml's
                        // loop steps past them.
                        i++;
                    }
                    else if (reader.IsStartElement(ELEM_MPEG2))
                    {
                        if (!ReadMPEG2Data(reader, i)) return false;
                        i++;
                    }
                    else
                    {
                        // VideoBlock start tags, leftover end tags and unknown elements are
                        // stepped over here one node at a time.
                        reader.Read();
                    }
                }
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Entered on the MPEG2 start tag. It matches MPEG2 field names at any depth and writes
        /// them into VideoBlock[VideoBlockIndex].MPEG2, with fields before Slice_num in any order.
        /// It returns false only at EOF; a bad number throws to ReadEncParamXml's catch.
        /// </summary>
        private bool ReadMPEG2Data(XmlReader reader, int VideoBlockIndex)
        {
            bool result = true;
            if (reader != null)
            {
                while (true)
                {
                    if (reader.EOF) return false;
                    // Reading steps into Encoder instead of treating it as a group. The MPEG2
                    // fields are read flat until Slice_num.
                    if (reader.IsStartElement(ELEM_ENCODER))
                    {
                        reader.Read();
                    }
                    else if (reader.IsStartElement(ELEM_ENTROPY_CODING_MODE))
                    {
                        VideoBlock[VideoBlockIndex].MPEG2.m_EntropyCodingMode = Convert.ToInt32(reader.ReadElementString(ELEM_ENTROPY_CODING_MODE));
                    }
                    else if (reader.IsStartElement(ELEM_GOPTYPE))
                    {
                        VideoBlock[VideoBlockIndex].MPEG2.m_GOPType = Convert.ToInt32(reader.ReadElementString(ELEM_GOPTYPE));
                    }
                    else if (reader.IsStartElement(ELEM_SCENE_CHANGE_DETECTION))
                    {
                        VideoBlock[VideoBlockIndex].MPEG2.m_SceneChangeDetection = Convert.ToInt32(reader.ReadElementString(ELEM_SCENE_CHANGE_DETECTION));
                    }
                    else if (reader.IsStartElement(ELEM_QMATRIX))
                    {
                        VideoBlock[VideoBlockIndex].MPEG2.m_QMatrix = Convert.ToInt32(reader.ReadElementString(ELEM_QMATRIX));
                    }
                    else if (reader.IsStartElement(ELEM_USER_DEFINE_QMATRIX_FILE))
                    {
                        // Stored as raw text, so an empty element gives an empty string, and the
                        // writer's ToString call on it still works at the next save.
                        VideoBlock[VideoBlockIndex].MPEG2.m_UserDefineQMatrixFile = reader.ReadElementString(ELEM_USER_DEFINE_QMATRIX_FILE);
                    }
                    else if (reader.IsStartElement(ELEM_USER_DEFINE_QMATRIX_ID))
                    {
                        VideoBlock[VideoBlockIndex].MPEG2.m_UserDefineQMatrixId = Convert.ToInt32(reader.ReadElementString(ELEM_USER_DEFINE_QMATRIX_ID));
                    }
                    else if (reader.IsStartElement(ELEM_USER_DEFINE_QMATRIX_SET))
                    {
                        VideoBlock[VideoBlockIndex].MPEG2.m_UserDefineQMatrixSet = Convert.ToInt32(reader.ReadElementString(ELEM_USER_DEFINE_QMATRIX_SET));
                    }
                    else if (reader.IsStartElement(ELEM_MQW))
                    {
                        VideoBlock[VideoBlockIndex].MPEG2.m_MQW = Convert.ToInt32(reader.ReadElementString(ELEM_MQW));
                    }
                    else if (reader.IsStartElement(ELEM_M_PATTERN))
                    {
                        VideoBlock[VideoBlockIndex].MPEG2.m_MPattern = Convert.ToInt32(reader.ReadElementString(ELEM_M_PATTERN));
                    }
                    else if (reader.IsStartElement(ELEM_DEFAULT_N))
                    {
                        VideoBlock[VideoBlockIndex].MPEG2.m_DefaultN = Convert.ToInt32(reader.ReadElementString(ELEM_DEFAULT_N));
                    }
                    else if (reader.IsStartElement(ELEM_SLICE_NUM))
                    {
                        VideoBlock[VideoBlockIndex].MPEG2.m_SliceNum = Convert.ToInt32(reader.ReadElementString(ELEM_SLICE_NUM));
                        // Slice_num ends the MPEG2 section because the writer puts it last. A file
                        // missing it makes the reader consume following blocks until another
                        // Slice_num appears or EOF is reached.
                        break;
                    }
                    else
                    {
                        reader.Read();
                    }
                }
                result = true;
            }
            return result;

        }

        /// <summary>
        /// Entered on the GOP start tag. Example: a GOP section holding only Max_interval_frame 3
        /// and Default_app_interval 2 sets those two values and leaves the other three at 1.
        /// </summary>
        private bool ReadGopData(XmlReader reader, int VideoBlockIndex)
        {
            bool result = true;
            if (reader != null)
            {
                while (true)
                {
                    if (reader.EOF) return false;
                    if (reader.IsStartElement(ELEM_DEFAULT_INTERVAL_FRAME))
                    {
                        VideoBlock[VideoBlockIndex].H264AVC.Gop.m_DefaultIntervelFrame = Convert.ToInt32(reader.ReadElementString(ELEM_DEFAULT_INTERVAL_FRAME));
                    }
                    else if (reader.IsStartElement(ELEM_MAX_INTERVAL_FRAME))
                    {
                        VideoBlock[VideoBlockIndex].H264AVC.Gop.m_MaxIntervalFrame = Convert.ToInt32(reader.ReadElementString(ELEM_MAX_INTERVAL_FRAME));
                    }
                    else if (reader.IsStartElement(ELEM_MIN_INTERVAL_FRAME))
                    {
                        VideoBlock[VideoBlockIndex].H264AVC.Gop.m_MinIntervalFrame = Convert.ToInt32(reader.ReadElementString(ELEM_MIN_INTERVAL_FRAME));
                    }
                    // 4.9.16 new
                    else if (reader.IsStartElement(ELEM_GOP_STRUCTURE_MAP))
                    {
                        VideoBlock[VideoBlockIndex].H264AVC.Gop.m_GopStructureMap = Convert.ToInt32(reader.ReadElementString(ELEM_GOP_STRUCTURE_MAP));
                    }
                    // 4.9.16 new
                    else if (reader.IsStartElement(ELEM_DEFAULT_APP_INTERVAL))
                    {
                        VideoBlock[VideoBlockIndex].H264AVC.Gop.m_DefaultAppInterval = Convert.ToInt32(reader.ReadElementString(ELEM_DEFAULT_APP_INTERVAL));
                        // Default_app_interval is the last GOP field in files written by this
                        // class. Every sub-parser likewise stops at the element the writer emits
                        // last, not at its end tag.
                        break;
                    }
                    else
                    {
                        // Steps over the GOP start tag, end tags and any unrecognized element
                        // until the ending field appears.
                        reader.Read();
                    }
                }
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Entered on the Encoder start tag inside H.264_AVC. Example: an Encoder section with only
        /// Num_ref 3 and GI_mode 0 leaves DeblockingMode 0, SceneChangeDetection 0 and MPattern 4.
        /// </summary>
        private bool ReadEncoderData(XmlReader reader, int VideoBlockIndex)
        {
            bool result = true;
            if (reader != null)
            {
                while (true)
                {
                    if (reader.EOF) return false;
                    if (reader.IsStartElement(ELEM_DEBLOCKING_MODE))
                    {
                        VideoBlock[VideoBlockIndex].H264AVC.Encoder.m_DeblockingMode = Convert.ToInt32(reader.ReadElementString(ELEM_DEBLOCKING_MODE));
                    }
                    else if (reader.IsStartElement(ELEM_SCENE_CHANGE_DETECTION))
                    {
                        VideoBlock[VideoBlockIndex].H264AVC.Encoder.m_SceneChangeDetection = Convert.ToInt32(reader.ReadElementString(ELEM_SCENE_CHANGE_DETECTION));
                    }
                    else if (reader.IsStartElement(ELEM_M_PATTERN))
                    {
                        VideoBlock[VideoBlockIndex].H264AVC.Encoder.m_MPattern = Convert.ToInt32(reader.ReadElementString(ELEM_M_PATTERN));
                    }
                    else if (reader.IsStartElement(ELEM_NUM_REF))
                    {
                        VideoBlock[VideoBlockIndex].H264AVC.Encoder.m_NumRef = Convert.ToInt32(reader.ReadElementString(ELEM_NUM_REF));
                    }
                    else if (reader.IsStartElement(ELEM_GI_MODE))
                    {
                        VideoBlock[VideoBlockIndex].H264AVC.Encoder.m_GiMode = Convert.ToInt32(reader.ReadElementString(ELEM_GI_MODE));
                        // Without GI_mode, parsing carries on into the following sections. Any
                        // matching names found there are stored here, and the real end of the
                        // section is missed.
                        break;
                    }
                    else
                    {
                        reader.Read();
                    }
                }
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Entered on the VUI start tag from ReadCommonData. It writes into Common.Vui of the given
        /// slot and returns false only at EOF.
        /// </summary>
        private bool ReadVuiData(XmlReader reader, int VideoBlockIndex)
        {
            bool result = true;
            if (reader != null)
            {
                while (true)
                {
                    if (reader.EOF) return false;
                    if (reader.IsStartElement(ELEM_VIDEO_SIGNAL_TYPE))
                    {
                        VideoBlock[VideoBlockIndex].Common.Vui.m_VideoSignalType = Convert.ToInt32(reader.ReadElementString(ELEM_VIDEO_SIGNAL_TYPE));
                    }
                    else if (reader.IsStartElement(ELEM_VIDEO_FORMAT))
                    {
                        VideoBlock[VideoBlockIndex].Common.Vui.m_VideoFormat = Convert.ToInt32(reader.ReadElementString(ELEM_VIDEO_FORMAT));
                    }
                    else if (reader.IsStartElement(ELEM_FULL_RANGE_FLAG))
                    {
                        VideoBlock[VideoBlockIndex].Common.Vui.m_VideoFullRangeFlag = Convert.ToInt32(reader.ReadElementString(ELEM_FULL_RANGE_FLAG));
                    }
                    else if (reader.IsStartElement(ELEM_COLOR_DESCRIPTION_PRESENT))
                    {
                        VideoBlock[VideoBlockIndex].Common.Vui.m_ColorDescriptionPresent = Convert.ToInt32(reader.ReadElementString(ELEM_COLOR_DESCRIPTION_PRESENT));
                    }
                    else if (reader.IsStartElement(ELEM_COLOR_PRIMARIES))
                    {
                        VideoBlock[VideoBlockIndex].Common.Vui.m_ColorPrimaries = Convert.ToInt32(reader.ReadElementString(ELEM_COLOR_PRIMARIES));
                    }
                    else if (reader.IsStartElement(ELEM_TRANSFER_CHARACTERISTICS))
                    {
                        VideoBlock[VideoBlockIndex].Common.Vui.m_TransferCharacteristics = Convert.ToInt32(reader.ReadElementString(ELEM_TRANSFER_CHARACTERISTICS));
                    }
                    else if (reader.IsStartElement(ELEM_MATRIX_CO_EFFCIENTS))
                    {
                        VideoBlock[VideoBlockIndex].Common.Vui.m_MatrixCoEfficients = Convert.ToInt32(reader.ReadElementString(ELEM_MATRIX_CO_EFFCIENTS));
                        // Matrix_co_efficients ends the VUI read. Missing VUI fields keep their
                        // defaults, with full range set to 1.
                        break;
                    }
                    else
                    {
                        reader.Read();
                    }
                }
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Entered on the Filter start tag. No end tag stops it, so if De_noise_filter is absent
        /// the scan goes on through later sections and blocks, and it returns false at EOF unless a
        /// later De_noise_filter ends it.
        /// </summary>
        private bool ReadFilterData(XmlReader reader, int VideoBlockIndex)
        {
            bool result = true;
            if (reader != null)
            {
                while (true)
                {
                    if (reader.EOF) return false;
                    if (reader.IsStartElement(ELEM_LOW_PASS_FILTER))
                    {
                        VideoBlock[VideoBlockIndex].Common.Filter.m_LowPassFilter = Convert.ToInt32(reader.ReadElementString(ELEM_LOW_PASS_FILTER));
                    }
                    else if (reader.IsStartElement(ELEM_DE_NOISE_FILTER))
                    {
                        VideoBlock[VideoBlockIndex].Common.Filter.m_DeNoiseFilter = Convert.ToInt32(reader.ReadElementString(ELEM_DE_NOISE_FILTER));
                        // De_noise_filter ends the Filter section and, through ReadCommonData, the
                        // Common section as well.
                        break;
                    }
                    else
                    {
                        reader.Read();
                    }
                }
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Entered on HighProfile. DCT_size is optional and Scalinglist_id ends the section.
        /// Example: a section with only Scalinglist_id 3 leaves DctSize at 2.
        /// </summary>
        private bool ReadHighProfileData(XmlReader reader, int VideoBlockIndex)
        {
            bool result = true;
            if (reader != null)
            {
                while (true)
                {
                    if (reader.EOF) return false;
                    if (reader.IsStartElement(ELEM_DCT_SIZE))
                    {
                        VideoBlock[VideoBlockIndex].H264AVC.HighProfile.m_DctSize = Convert.ToInt32(reader.ReadElementString(ELEM_DCT_SIZE));
                    }
                    else if (reader.IsStartElement(ELEM_SCALINGLIST_ID))
                    {
                        VideoBlock[VideoBlockIndex].H264AVC.HighProfile.m_ScalinglistID = Convert.ToInt32(reader.ReadElementString(ELEM_SCALINGLIST_ID));
                        // Scalinglist_id ends the HighProfile section.
                        break;
                    }
                    else
                    {
                        reader.Read();
                    }
                }
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Entered on the Scalinglist start tag. Where it returns depends on bVersionElementExist,
        /// which is already set only if Version came before Number_of_video_blocks in the file.
        /// </summary>
        private bool ReadScalingListData(XmlReader reader, int VideoBlockIndex)
        {
            bool result = true;
            if (reader != null)
            {
                while (true)
                {
                    if (reader.EOF) return false;
                    if (reader.IsStartElement(ELEM_SET_USER_DEFINE_SCALINGLIST))
                    {
                        VideoBlock[VideoBlockIndex].H264AVC.ScalingList.m_SetUserDefineScalingList = Convert.ToInt32(reader.ReadElementString(ELEM_SET_USER_DEFINE_SCALINGLIST));
                    }
                    else if (reader.IsStartElement(ELEM_USER_DEFINE_SCALINGLIST_FILE))
                    {
                        VideoBlock[VideoBlockIndex].H264AVC.ScalingList.m_UserDefineScalingListFile = reader.ReadElementString(ELEM_USER_DEFINE_SCALINGLIST_FILE);
                        // Only files that carried a Version element go on to read the id and set
                        // fields. Without one, the scaling list ends at the filename and the id
                        // and set keep their defaults. Since ReadEncParamXml rejects any Version
                        // other than VERSION, this flag is set only when the versions match.
                        if (bVersionElementExist) continue;
                        break;
                    }
                    else if (reader.IsStartElement(ELEM_USER_DEFINE_SCALINGLIST_ID))
                    {
                        VideoBlock[VideoBlockIndex].H264AVC.ScalingList.m_UserDefineScalinglistId = Convert.ToInt32(reader.ReadElementString(ELEM_USER_DEFINE_SCALINGLIST_ID));
                    }
                    else if (reader.IsStartElement(ELEM_USER_DEFINE_SCALINGLIST_SET))
                    {
                        VideoBlock[VideoBlockIndex].H264AVC.ScalingList.m_UserDefineScalinglistSet = Convert.ToInt32(reader.ReadElementString(ELEM_USER_DEFINE_SCALINGLIST_SET));
                        // Stopping at Scalinglist_set matches the write order: flag, filename, id,
                        // set.
                        break;
                    }
                    else
                    {
                        reader.Read();
                    }
                }
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Max_slice_num is both the only field and the ending element. If it is absent, the scan
        /// runs forward into Custom and later blocks until one appears or EOF returns false.
        /// </summary>
        private bool ReadMultiSliceData(XmlReader reader, int VideoBlockIndex)
        {
            bool result = true;
            if (reader != null)
            {
                while (true)
                {
                    if (reader.EOF) return false;
                    if (reader.IsStartElement(ELEM_MAX_SLICE_NUM))
                    {
                        VideoBlock[VideoBlockIndex].H264AVC.MultiSlice.m_MaxSliceNum = Convert.ToInt32(reader.ReadElementString(ELEM_MAX_SLICE_NUM));
                        // The only MultiSlice field, so reading it ends the section.
                        break;
                    }
                    else
                    {
                        reader.Read();
                    }
                }
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Entered on the Custom start tag. Example for a file with a matching Version:
        /// Transition_detection is read and parsing continues, QP_weighting 20 and
        /// Trailing_suppress 1 follow, and the loop then breaks with all nine fields set.
        /// </summary>
        private bool ReadCustomData(XmlReader reader, int VideoBlockIndex)
        {
            bool result = true;
            if (reader != null)
            {
                while (true)
                {
                    if (reader.EOF) return false;
                    if (reader.IsStartElement(ELEM_IDR_INTERVAL_FACTOR))
                    {
                        VideoBlock[VideoBlockIndex].H264AVC.Custom.m_IdrIntervalFactor = Convert.ToInt32(reader.ReadElementString(ELEM_IDR_INTERVAL_FACTOR));
                    }
                    else if (reader.IsStartElement(ELEM_DEBLOCKING_AUTO))
                    {
                        VideoBlock[VideoBlockIndex].H264AVC.Custom.m_DeblockingAuto = Convert.ToInt32(reader.ReadElementString(ELEM_DEBLOCKING_AUTO));
                    }
                    else if (reader.IsStartElement(ELEM_DEBLOCKING_SLICE_ALPHA))
                    {
                        VideoBlock[VideoBlockIndex].H264AVC.Custom.m_DeblockingSliceAlpha = Convert.ToInt32(reader.ReadElementString(ELEM_DEBLOCKING_SLICE_ALPHA));
                    }
                    else if (reader.IsStartElement(ELEM_DEBLOCKING_SLICE_BETA))
                    {
                        VideoBlock[VideoBlockIndex].H264AVC.Custom.m_DeblockingSliceBeta = Convert.ToInt32(reader.ReadElementString(ELEM_DEBLOCKING_SLICE_BETA));
                    }
                    else if (reader.IsStartElement(ELEM_REFRESHING_SUPPRESS))
                    {
                        VideoBlock[VideoBlockIndex].H264AVC.Custom.m_RefreshingSuppress = Convert.ToInt32(reader.ReadElementString(ELEM_REFRESHING_SUPPRESS));
                    }
                    else if (reader.IsStartElement(ELEM_ENTROPY_CODING_MODE))
                    {
                        VideoBlock[VideoBlockIndex].H264AVC.Custom.m_EntropyCodingMode = Convert.ToInt32(reader.ReadElementString(ELEM_ENTROPY_CODING_MODE));
                    }
                    else if (reader.IsStartElement(ELEM_TRANSITION_DETECTION))
                    {
                        VideoBlock[VideoBlockIndex].H264AVC.Custom.m_TransitionDetection = Convert.ToInt32(reader.ReadElementString(ELEM_TRANSITION_DETECTION));
                        // In a file that carried a Version element, reading continues to
                        // QP_weighting and Trailing_suppress. Without one, Custom ends at
                        // Transition_detection and the last two fields keep their constructor
                        // defaults.
                        if (bVersionElementExist) continue;
                        break;
                    }
                    else if (reader.IsStartElement(ELEM_QP_WEIGHTING))
                    {
                        VideoBlock[VideoBlockIndex].H264AVC.Custom.m_QPWeighting = Convert.ToInt32(reader.ReadElementString(ELEM_QP_WEIGHTING));
                    }
                    else if (reader.IsStartElement(ELEM_TRAILING_SUPPRESS))
                    {
                        VideoBlock[VideoBlockIndex].H264AVC.Custom.m_TrailingSuppress = Convert.ToInt32(reader.ReadElementString(ELEM_TRAILING_SUPPRESS));
                        // Trailing_suppress is the last field written in Custom.
                        break;
                    }
                    else
                    {
                        reader.Read();
                    }
                }
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Entered on the AutoCustomize start tag from ReadCommonData. It writes the five integer
        /// and two double fields of Common.AutoCustomize for the given slot, and fields before
        /// Distinction_method may appear in any order.
        /// </summary>
        private bool ReadAutoCustomizeData(XmlReader reader, int VideoBlockIndex)
        {
            bool result = true;
            if (reader != null)
            {
                while (true)
                {
                    if (reader.EOF) return false;
                    if (reader.IsStartElement(ELEM_AUTO_CUSTOMIZE_FLAG))
                    {
                        VideoBlock[VideoBlockIndex].Common.AutoCustomize.m_AutoCustomizeFlag = Convert.ToInt32(reader.ReadElementString(ELEM_AUTO_CUSTOMIZE_FLAG));
                    }
                    else if (reader.IsStartElement(ELEM_AUTO_CUSTOMIZE_NUM))
                    {
                        VideoBlock[VideoBlockIndex].Common.AutoCustomize.m_AutoCustomizeNum = Convert.ToInt32(reader.ReadElementString(ELEM_AUTO_CUSTOMIZE_NUM));
                    }
                    else if (reader.IsStartElement(ELEM_WEIGHT_STEP))
                    {
                        VideoBlock[VideoBlockIndex].Common.AutoCustomize.m_WeightStep = Convert.ToInt32(reader.ReadElementString(ELEM_WEIGHT_STEP));
                    }
                    else if (reader.IsStartElement(ELEM_PATTERN_NO))
                    {
                        VideoBlock[VideoBlockIndex].Common.AutoCustomize.m_PatternNo = Convert.ToInt32(reader.ReadElementString(ELEM_PATTERN_NO));
                    }
                    else if (reader.IsStartElement(ELEM_DISTORTION_WEIGHT))
                    {
                        // Parsed with the current culture; see the write side for the effect of
                        // the decimal separator.
                        VideoBlock[VideoBlockIndex].Common.AutoCustomize.m_DistortionWeight = Convert.ToDouble(reader.ReadElementString(ELEM_DISTORTION_WEIGHT));
                    }
                    else if (reader.IsStartElement(ELEM_THRESHOLD))
                    {
                        VideoBlock[VideoBlockIndex].Common.AutoCustomize.m_Threshold = Convert.ToDouble(reader.ReadElementString(ELEM_THRESHOLD));
                    }
                    else if (reader.IsStartElement(ELEM_DISTINCTION_METHOD))
                    {
                        VideoBlock[VideoBlockIndex].Common.AutoCustomize.m_DistinctionMethod = Convert.ToInt32(reader.ReadElementString(ELEM_DISTINCTION_METHOD));
                        // Distinction_method is written last in AutoCustomize, so the section ends
                        // here.
                        break;
                    }
                    else
                    {
                        reader.Read();
                    }
                }
                result = true;
            }
            return result;
        }

    }/* end of class */
    #endregion
}
