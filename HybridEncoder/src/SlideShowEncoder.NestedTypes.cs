/*
 * Holds the data types a slideshow encoding form uses: an encoding parameter bag, a writer for a
 * plain-text file with a header and a list of durations, and a bitrate picker.
 * SlideShowEncodeParam only stores values; the form sets and reads them. SpiFile is filled through
 * its header setter and its live duration list, and WriteSpiFile is called afterwards. SetBitRate
 * needs its codec, format and level setters called before SetEncodeBitRate; only then do
 * m_iMAXBitRate and m_iAVRBitRate give that pair.
 */
namespace HybridEncoder
{
    using CommonCtrlLib;
    using static CommonCtrlLib.ParseEncParamXml;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;

    public partial class SlideShowEncoder : Form
    {
        /// <summary>
        /// Text of a yes/no prompt shown when a job with the same name already exists. It is static
        /// but not readonly, so any code can reassign it for every form.
        /// </summary>
        public static string SAMEFILEMSG = "The job same name exists. Do you overwrite? When overwriting, the status of job is reset. Are you sure?";

        /// <summary>
        /// Stores one slideshow job's encoding choices with no checks. Any int is accepted, so
        /// range rules are left to the code that sets or reads these values.
        /// </summary>
        public class SlideShowEncodeParam
        {
            private int iAVCLevel;
            private int iAVCProfile;
            private int iAvrBitRate;
            /// <summary>
            /// This public field is the same object returned and replaced by
            /// m_EncParamVideoBlockData, so a write through either one is seen by both.
            /// </summary>
            public VideoBlockData CEncParamVideoBlockData;
            private int iEncodeStyle;
            private int iMaxBitRate;
            private int iMEPG2ProfileLevel;

            /// <summary>
            /// New instances start with both bitrates and the encode style at 0, and the AVC
            /// profile, AVC level and MPEG-2 profile/level at 1. Each instance gets its own new
            /// VideoBlockData.
            /// </summary>
            public SlideShowEncodeParam()
            {
                this.iMaxBitRate = 0;
                this.iAvrBitRate = 0;
                this.iEncodeStyle = 0;
                this.iAVCProfile = 1;
                this.iAVCLevel = 1;
                this.iMEPG2ProfileLevel = 1;
                this.CEncParamVideoBlockData = new VideoBlockData();
            }

            public int m_iAVCProfile
            {
                get
                {
                    return this.iAVCProfile;
                }
                set
                {
                    this.iAVCProfile = value;
                }
            }

            public int m_iAVCLevel
            {
                get
                {
                    return this.iAVCLevel;
                }
                set
                {
                    this.iAVCLevel = value;
                }
            }

            public int m_iMEPG2ProfileLevel
            {
                get
                {
                    return this.iMEPG2ProfileLevel;
                }
                set
                {
                    this.iMEPG2ProfileLevel = value;
                }
            }

            public int m_iMaxBitRate
            {
                get
                {
                    return this.iMaxBitRate;
                }
                set
                {
                    this.iMaxBitRate = value;
                }
            }

            public int m_iAvrBitRate
            {
                get
                {
                    return this.iAvrBitRate;
                }
                set
                {
                    this.iAvrBitRate = value;
                }
            }

            public int m_iEncodeStyle
            {
                get
                {
                    return this.iEncodeStyle;
                }
                set
                {
                    this.iEncodeStyle = value;
                }
            }

            public VideoBlockData m_EncParamVideoBlockData
            {
                get
                {
                    return this.CEncParamVideoBlockData;
                }
                set
                {
                    this.CEncParamVideoBlockData = value;
                }
            }
        }

        /// <summary>
        /// Gathers a file name, one header line and a list of integer durations, then writes them
        /// out as text. Errors are reported through a return value and a message, never by
        /// throwing.
        /// </summary>
        public class SpiFile
        {
            private string ErrString;
            private string Filename;
            private List<int> iDurationList;
            private string SpiHeader;

            public SpiFile()
            {
                this.Filename = "";
                this.SpiHeader = "";
                this.iDurationList = new List<int>();
                this.ErrString = "";
            }

            /// <summary>
            /// Returns the internal list itself rather than a copy, so callers add durations
            /// directly to it. The list has no setter, so it cannot be replaced.
            /// </summary>
            public List<int> m_iDurationList
            {
                get
                {
                    return this.iDurationList;
                }
            }

            public string m_Filename
            {
                get
                {
                    return this.Filename;
                }
                set
                {
                    this.Filename = value;
                }
            }

            /// <summary>
            /// Holds the message from the most recent failed WriteSpiFile. A later successful write
            /// does not clear it.
            /// </summary>
            public string m_ErrString
            {
                get
                {
                    return this.ErrString;
                }
            }

            /// <summary>
            /// The header can only be set. It starts as an empty string, so an unset header is
            /// still written as an empty first line.
            /// </summary>
            public string m_SpiHeader
            {
                set
                {
                    this.SpiHeader = value;
                }
            }

            /// <summary>
            /// Returns true after the header and all durations are written. Any exception, such as
            /// an empty or invalid path or a failed write, is caught: its message goes to
            /// m_ErrString and false is returned.
            /// </summary>
            public bool WriteSpiFile()
            {
                bool flag = true;
                try
                {
                    if (!File.Exists(this.m_Filename))
                    {
                        File.Delete(this.m_Filename);
                    }
                    // CreateText creates the file or truncates an existing one, so earlier
                    // contents are replaced.
                    StreamWriter writer = File.CreateText(this.m_Filename);
                    writer.WriteLine(this.SpiHeader);
                    // Durations are written one per line in list order after the header. For
                    // example, a header plus [3, 5] gives three lines: the header, then "3", then
                    // "5". An empty list writes only the header.
                    foreach (int num in this.iDurationList)
                    {
                        writer.WriteLine(num.ToString());
                    }
                    writer.Close();
                }
                catch (Exception exception)
                {
                    this.ErrString = exception.Message;
                    flag = false;
                }
                return flag;
            }
        }

        /// <summary>
        /// Chooses a maximum and an average bitrate from the codec class, video format and level.
        /// The inputs can only be set and the outputs can only be read.
        /// </summary>
        public class SetBitRate
        {
            /// <summary>
            /// SetEncodeBitRate uses the AVC level and MPEG-2 SD primary ML constants directly. Its
            /// other MPEG-2 branch writes 400/350 as literals, so a changed MPEG2_HD or
            /// SD_PRIMARY_HL constant does not change the result. The secondary-stream pairs
            /// (800/800) are never chosen by SetEncodeBitRate.
            /// </summary>
            private const int BDMV_AVC_LEVEL30_AVR_BITRATE = 100;
            private const int BDMV_AVC_LEVEL30_MAX_BITRATE = 120;
            private const int BDMV_AVC_LEVEL31_AVR_BITRATE = 140;
            private const int BDMV_AVC_LEVEL31_MAX_BITRATE = 0xa8;
            private const int BDMV_AVC_LEVEL32_AVR_BITRATE = 200;
            private const int BDMV_AVC_LEVEL32_MAX_BITRATE = 240;
            private const int BDMV_AVC_LEVEL40_AVR_BITRATE = 200;
            private const int BDMV_AVC_LEVEL40_MAX_BITRATE = 240;
            private const int BDMV_AVC_LEVEL41_AVR_BITRATE = 350;
            private const int BDMV_AVC_LEVEL41_MAX_BITRATE = 400;
            private const int BDMV_AVC_SECONDARY_SD_AVR_BITRATE = 800;
            private const int BDMV_AVC_SECONDARY_SD_MAX_BITRATE = 800;
            private const int BDMV_MPEG2_HD_AVR_BITRATE = 350;
            private const int BDMV_MPEG2_HD_MAX_BITRATE = 400;
            private const int BDMV_MPEG2_SD_PRIMARY_HL_AVR_BITRATE = 350;
            private const int BDMV_MPEG2_SD_PRIMARY_HL_MAX_BITRATE = 400;
            private const int BDMV_MPEG2_SD_PRIMARY_ML_AVR_BITRATE = 120;
            private const int BDMV_MPEG2_SD_PRIMARY_ML_MAX_BITRATE = 150;
            private const int BDMV_MPEG2_SD_SECONDARY_AVR_BITRATE = 800;
            private const int BDMV_MPEG2_SD_SECONDARY_MAX_BITRATE = 800;
            private int iAVCLevel;
            private int iAVRBitRate;
            private int iCodecClass;
            private int iMAXBitRate;
            private int iMPEG2Level;
            private int iVideoFormat;

            /// <summary>
            /// A new instance has every input at 0, so its codec class takes the AVC branch, and
            /// both outputs stay 0 until a known level is set.
            /// </summary>
            public SetBitRate()
            {
                this.iCodecClass = 0;
                this.iVideoFormat = 0;
                this.iMAXBitRate = 0;
                this.iMPEG2Level = 0;
                this.iAVCLevel = 0;
                this.iAVRBitRate = 0;
            }

            public int m_iCodecClass
            {
                set
                {
                    this.iCodecClass = value;
                }
            }

            public int m_iVideoFormat
            {
                set
                {
                    this.iVideoFormat = value;
                }
            }

            public int m_iMAXBitRate
            {
                get
                {
                    return this.iMAXBitRate;
                }
            }

            public int m_iAVRBitRate
            {
                get
                {
                    return this.iAVRBitRate;
                }
            }

            public int m_iMPEG2Level
            {
                set
                {
                    this.iMPEG2Level = value;
                }
            }

            public int m_iAVCLevel
            {
                set
                {
                    this.iAVCLevel = value;
                }
            }

            /// <summary>
            /// Codec class 1 takes the MPEG-2 branch; any other value, including the default 0,
            /// takes the AVC branch. Results replace the outputs only when a branch matches.
            /// </summary>
            public void SetEncodeBitRate()
            {
                if (this.iCodecClass == 1)
                {
                    // Formats 3, 4 or 5, or MPEG-2 level 0 or 1, choose the higher pair. For
                    // example, format 1 with level 0 gives max 400 and average 350, while format 1
                    // with level 2 falls through to the else branch.
                    if (((this.iVideoFormat == 3) || (this.iVideoFormat == 4) || (this.iVideoFormat == 5)) || ((this.iMPEG2Level == 0) || (this.iMPEG2Level == 1)))
                    {
                        this.iMAXBitRate = 400;
                        this.iAVRBitRate = 350;
                    }
                    else
                    {
                        // Reached only for formats other than 3 to 5 with an MPEG-2 level outside
                        // 0 and 1. It sets max 150 and average 120.
                        this.iMAXBitRate = BDMV_MPEG2_SD_PRIMARY_ML_MAX_BITRATE;
                        this.iAVRBitRate = BDMV_MPEG2_SD_PRIMARY_ML_AVR_BITRATE;
                    }
                }
                else
                {
                    // Levels 1 to 5 map to the level constants; for example, level 2 gives max 168
                    // and average 140. Any other level matches no case and leaves both outputs as
                    // they were, which is 0/0 on a new instance.
                    switch (this.iAVCLevel)
                    {
                        case 1:
                            this.iMAXBitRate = BDMV_AVC_LEVEL30_MAX_BITRATE;
                            this.iAVRBitRate = BDMV_AVC_LEVEL30_AVR_BITRATE;
                            break;

                        case 2:
                            this.iMAXBitRate = BDMV_AVC_LEVEL31_MAX_BITRATE;
                            this.iAVRBitRate = BDMV_AVC_LEVEL31_AVR_BITRATE;
                            break;

                        case 3:
                            this.iMAXBitRate = BDMV_AVC_LEVEL32_MAX_BITRATE;
                            this.iAVRBitRate = BDMV_AVC_LEVEL32_AVR_BITRATE;
                            break;

                        // Level 4 gets the same pair as level 3, max 240 and average 200, because
                        // the two sets of constants hold equal values.
                        case 4:
                            this.iMAXBitRate = BDMV_AVC_LEVEL40_MAX_BITRATE;
                            this.iAVRBitRate = BDMV_AVC_LEVEL40_AVR_BITRATE;
                            break;

                        case 5:
                            this.iMAXBitRate = BDMV_AVC_LEVEL41_MAX_BITRATE;
                            this.iAVRBitRate = BDMV_AVC_LEVEL41_AVR_BITRATE;
                            break;
                    }
                }
            }
        }
    }
}
