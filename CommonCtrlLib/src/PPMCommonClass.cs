/*
 * Groups shared constants and small data holders around the DTC routines exposed by
 * CallPPMController. VideoForamt turns a numeric format code into a width and height, and
 * PPMParameter carries one job's settings with defaults filled in. SceneChangeInfo wraps the
 * controller's scene-change and pulldown calls. Its Load method pulls records out of the
 * controller one index at a time and copies each into a SceneChangeInfoData object kept in
 * SceneChangeInfoDataList for callers to read.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CommonCtrlLib
{
    public class PPMCommonClass
    {
        /// <summary>
        /// The two color codes share their lower 16 bits (0x0006) and differ only in the upper 16
        /// bits, 0x0001 versus 0x0002.
        /// </summary>
        public const uint COLOR_YUV_420 = 0x00010006;

        public const uint COLOR_YUV_422 = 0x00020006;

        /// <summary>
        /// Nested pattern list, separate from the top-level Pulldown class. NONE is 0 and AA
        /// through DD count up to 5, the same numbers that class uses for its P_MODE bytes.
        /// </summary>
        public class Pulldown
        {
            public enum enumLevel : int
            {
                PULLDOWN_PATTERN_NONE = 0,
                PULLDOWN_PATTERN_AA,
                PULLDOWN_PATTERN_BB,
                PULLDOWN_PATTERN_BC,
                PULLDOWN_PATTERN_CD,
                PULLDOWN_PATTERN_DD
            }
        }

        /// <summary>
        /// Maps a numeric format code to a frame size: callers write m_iVideoFormat and then read
        /// m_iWidth and m_iHeight.
        /// </summary>
        public class VideoForamt
        {
            //-------------------------------------------------------------
            // Field
            //-------------------------------------------------------------
            private const int VIDEO_FORMAT_720_480 = 0;
            private const int VIDEO_FORMAT_720_486 = 1;
            private const int VIDEO_FORMAT_720_576 = 2;
            private const int VIDEO_FORMAT_1920_1080 = 3;
            private const int VIDEO_FORMAT_1440_1080 = 4;/* HD 1440 x 1080 */
            private const int VIDEO_FORMAT_1280_720 = 5;
            private const int VIDEO_FORMAT_352_240 = 6;/*  352 x 240 i */
            private const int VIDEO_FORMAT_352_288 = 7;/*  352 x 288 i */
            private const int VIDEO_FORMAT_352_480 = 8;/*  352 x 480 i */
            private const int VIDEO_FORMAT_352_576 = 9;/*  352 x 576 i */
            private const int VIDEO_FORMAT_704_480 = 10;/*  704 x 480 i */
            private const int VIDEO_FORMAT_704_576 = 11;/*  704 x 576 i */

            /// <summary>
            /// Both stay 0 until a known code is written to m_iVideoFormat.
            /// </summary>
            private int iWidth;
            private int iHeight;

            //-------------------------------------------------------------
            // property
            //-------------------------------------------------------------
            public int m_iWidth
            {
                get
                {
                    return iWidth;
                }
            }

            public int m_iHeight
            {
                get
                {
                    return iHeight;
                }
            }

            /// <summary>
            /// Write-only: the setter keeps only the resolved size, not the code. For example,
            /// writing 4 sets 1440 x 1080. A code outside 0 to 11 hits default and leaves the
            /// previous width and height unchanged.
            /// </summary>
            public int m_iVideoFormat
            {
                set
                {
                    switch (value)
                    {
                        case VIDEO_FORMAT_720_480:
                            iWidth = 720;
                            iHeight = 480;
                            break;
                        case VIDEO_FORMAT_720_486:
                            iWidth = 720;
                            iHeight = 486;
                            break;
                        case VIDEO_FORMAT_720_576:
                            iWidth = 720;
                            iHeight = 576;
                            break;
                        case VIDEO_FORMAT_1920_1080:
                            iWidth = 1920;
                            iHeight = 1080;
                            break;
                        case VIDEO_FORMAT_1440_1080:
                            iWidth = 1440;
                            iHeight = 1080;
                            break;
                        case VIDEO_FORMAT_1280_720:
                            iWidth = 1280;
                            iHeight = 720;
                            break;
                        case VIDEO_FORMAT_352_240:
                            iWidth = 352;
                            iHeight = 240;
                            break;
                        case VIDEO_FORMAT_352_288:
                            iWidth = 352;
                            iHeight = 288;
                            break;
                        case VIDEO_FORMAT_352_480:
                            iWidth = 352;
                            iHeight = 480;
                            break;
                        case VIDEO_FORMAT_352_576:
                            iWidth = 352;
                            iHeight = 576;
                            break;
                        case VIDEO_FORMAT_704_480:
                            iWidth = 704;
                            iHeight = 480;
                            break;
                        case VIDEO_FORMAT_704_576:
                            iWidth = 704;
                            iHeight = 576;
                            break;
                        default:
                            break;
                    }
                }
            }
            //-------------------------------------------------------------
            // method
            //-------------------------------------------------------------
            public void VideoFormat()
            {
            }
        }

        /// <summary>
        /// Bag of public, mutable settings; the constructor only fills in defaults.
        /// </summary>
        public class PPMParameter
        {
            public string m_InputMediaFileName;
            public int m_iWidth;
            public int m_iHeight;
            public long m_lAbsStartFramePos;
            public long m_lAbsEndFramePos;
            public int m_iPulldownMode;
            public int m_iSceneChangeMode;
            public int m_iTargetFramePos;
            public int m_iOutputImageMode;
            public string m_PulldownFileName;
            public string m_SceneChangeFileName;
            public string m_ContentName;
            public int m_iFrameType;
            public int m_iCroppingLines;
            public int m_iAccsessPointNum;
            public int[] m_iAccesspoint;
            public int m_iForceFieldOrderMode;
            public int m_iLimit;
            public int m_iRate;
            public int[] m_iCode;

            /// <summary>
            /// Defaults to a 1920 x 1080 frame with every mode, position and count at zero and
            /// every name null. m_iCode is the only array allocated, with three zero elements;
            /// m_iAccesspoint stays null until a caller assigns it.
            /// </summary>
            public PPMParameter()
            {
                m_InputMediaFileName = null;
                m_iWidth = 1920;
                m_iHeight = 1080;
                m_lAbsStartFramePos = 0;
                m_lAbsEndFramePos = 0;
                m_iPulldownMode = 0;
                m_iSceneChangeMode = 0;
                m_iTargetFramePos = 0;
                m_iOutputImageMode = 0;
                m_PulldownFileName = null;
                m_SceneChangeFileName = null;
                m_ContentName = null;
                m_iFrameType = 0;
                m_iCroppingLines = 0;
                m_iAccsessPointNum = 0;
                m_iAccesspoint = null;
                m_iForceFieldOrderMode = 0;
                m_iLimit = 0;
                m_iRate = 0;
                m_iCode = new int[3];
            }
        }

        /// <summary>
        /// Wraps the controller's scene-change and pulldown routines and keeps the records read
        /// back from a scene-change file in SceneChangeInfoDataList.
        /// </summary>
        public class SceneChangeInfo
        {
            public List<SceneChangeInfoData> SceneChangeInfoDataList = new List<SceneChangeInfoData>();

            /// <summary>
            /// Both init calls always run, even if the first fails. The result is 0 only when both
            /// return 0 and -1 if either returns anything else, so the caller cannot tell which one
            /// failed.
            /// </summary>
            public int InitDTCPreprocess()
            {
                int Ret = 0;
                if (CallPPMController.DTCInitSceneChange() != 0)
                    Ret = -1;
                if (CallPPMController.DTCInitPulldown() != 0)
                    Ret = -1;
                return Ret;
            }

            /// <summary>
            /// Closes in the reverse order of InitDTCPreprocess: pulldown first, then scene change.
            /// The return values of both calls are ignored.
            /// </summary>
            public void CloseDTCPreprocess()
            {
                CallPPMController.DTCClosePulldown();
                CallPPMController.DTCCloseSceneChange();
            }

            /// <summary>
            /// The controller reads the file and reports its record count through Records. A
            /// nonzero status returns false and leaves the list as it was. On success the list is
            /// cleared and refilled by asking for each record by index, 0 to Records - 1, so a file
            /// with 3 records yields three entries in file order.
            /// </summary>
            public bool Load(string Filename)
            {
                bool bRet = true;
                uint Records = 0;
                try
                {
                    if (CallPPMController.DTCReadSceneChangeFile(Filename, ref Records) != 0)
                    {
                        bRet = false;
                    }
                    else
                    {
                        // Clearing only after a successful read keeps the old records when the
                        // file cannot be read.
                        SceneChangeInfoDataList.Clear();
                        try
                        {
                            for (uint i = 0; i < Records; i++)
                            {
                                SceneChangeInfoData FData = new SceneChangeInfoData();
                                CallPPMController.DTC_SceneChange_Record FilePram = default(CallPPMController.DTC_SceneChange_Record);

                                // The status returned here is not checked; the fields are copied
                                // from whatever the call left in FilePram.
                                CallPPMController.DTCGetSceneChangeInfoRecord(i, ref FilePram);
                                FData.m_FrameNumber = FilePram.FrameNo;
                                FData.m_FrameStructureType = FilePram.FrameStructureType;
                                FData.m_InversePulldownPattern = FilePram.InversePulldownPattern;
                                FData.m_DetectionPoint = FilePram.DetectionPoint;
                                FData.m_DivisionPointFlag = FilePram.DivisionPointFlag;
                                SceneChangeInfoDataList.Add(FData);
                            }
                        }
                        catch
                        {
                            // An exception partway through returns false but keeps the records
                            // already added, so the list may hold only part of the file.
                            bRet = false;
                        }
                    }
                }
                catch
                {
                    // Catches exceptions raised by the read call itself, before the list is
                    // touched.
                    bRet = false;
                }
                return bRet;
            }

            /// <summary>
            /// Only the file name and content name are passed; SceneChangeInfoDataList is not
            /// handed to the controller by this call. Any nonzero status gives false.
            /// </summary>
            public bool InfoWrite(string Filename, string ContentName)
            {
                bool bRet = true;
                if (CallPPMController.DTCWriteSceneChangeFile(Filename, ContentName) != 0)
                {
                    return false;
                }
                return bRet;
            }

            public bool CreateDummyFile(string filename, string ContentName, long AbsStratFrame, long AbsEndFrame)
            {
                bool bRet = true;
                return bRet;
            }

            /// <summary>
            /// Managed copy of one controller record as filled in by Load; each property is a plain
            /// get/set wrapper around its private field.
            /// </summary>
            public class SceneChangeInfoData
            {
                uint FrameNumber;
                UInt16 FrameStructureType;
                UInt16 InversePulldownPattern;
                uint DetectionPoint;
                uint DivisionPointFlag;

                public uint m_FrameNumber
                {
                    set
                    {
                        FrameNumber = value;
                    }
                    get
                    {
                        return FrameNumber;
                    }
                }
                public UInt16 m_FrameStructureType
                {
                    set
                    {
                        FrameStructureType = value;
                    }
                    get
                    {
                        return FrameStructureType;
                    }
                }
                public UInt16 m_InversePulldownPattern
                {
                    set
                    {
                        InversePulldownPattern = value;
                    }
                    get
                    {
                        return InversePulldownPattern;
                    }
                }
                public uint m_DetectionPoint
                {
                    set
                    {
                        DetectionPoint = value;
                    }
                    get
                    {
                        return DetectionPoint;
                    }
                }
                public uint m_DivisionPointFlag
                {
                    set
                    {
                        DivisionPointFlag = value;
                    }
                    get
                    {
                        return DivisionPointFlag;
                    }
                }
            }
        }
    }
}
