//
// DiscImageCreater映像データクラス
//

using System.Collections.Generic;

namespace DiscImageCreator
{
    //映像データクラス
    public class DICVideoData : DICStreamDataBase
    {
        //ビデオ形式
        public enum VIDEO_FORMAT : byte
        {
            /// <summary>
            /// 0 is the unknown member that ProcInit's byte test rejects; the MPEG-2 size and scan
            /// properties switch on these members.
            /// </summary>
            FMT_UNKNOWN = 0, //未定義
            FMT_480i,       //720x480i
            FMT_576i,       //720x576i
            FMT_480p,       //720x480p
            FMT_1080i,      //1920x1080i
            FMT_720p,       //1280x720p
            FMT_1080p,      //1920x1080p
            FMT_576p        //720x576p
        }

        //フレームレート(H264)
        public enum FRAME_RATE : byte
        {
            /// <summary>
            /// Members 6 and 7 are set explicitly, so no member has the value 5.
            /// </summary>
            FR_UNKNOWN = 0, //未定義
            FR_23976,       //23.976023976023976
            FR_24,          //24
            FR_25,          //25
            FR_2997,        //29.97002997002997
            FR_50 = 6,      //50
            FR_5994 = 7     //59.94005994005994
        }

        //アスペクト比
        public enum ASPECT_RATIO : byte
        {
            AR_UNKNOWN = 0, //未定義
            AR_4_3 = 2,
            AR_16_9 = 3
        }

        protected VIDEO_FORMAT m_video_format;
        protected FRAME_RATE m_frame_rate;
        protected ASPECT_RATIO m_aspect_ratio;

        //-------------
        //フィールドへのアクセサ
        //-------------
        public VIDEO_FORMAT video_format
        {
            get { return m_video_format; }
            set { m_video_format = value; }
        }

        public FRAME_RATE frame_rate
        {
            get { return m_frame_rate; }
            set { m_frame_rate = value; }
        }

        public ASPECT_RATIO aspect_ratio
        {
            get { return m_aspect_ratio; }
            set { m_aspect_ratio = value; }
        }

        public List<int> access_point_frame_list
        {
            get { return m_access_point_frame_list; }
            set { m_access_point_frame_list = value; }
        }

        //1フレームあたりの90kHzクロック数を取得
        public override double frame_fps
        {
            get
            {
                //値をセットしてあるとき
                if((int)m_frame_fps != 0)
                {
                    return m_frame_fps;
                }

                // Clocks per frame are 90000 divided by the rate: 24 gives 3750, 25 gives 3600, 50
                // gives 1800, 30000/1001 gives 3003, and 60000/1001 gives 1501.5. An unknown rate
                // gives 0.
                switch (m_frame_rate)
                {
                    case FRAME_RATE.FR_23976:   //23.976023976023976
                        return 3753.75;
                    case FRAME_RATE.FR_24:      //24
                        return 3750.0;
                    case FRAME_RATE.FR_25:      //25
                        return 3600.0;
                    case FRAME_RATE.FR_2997:    //29.97002997002997
                        return 3003;
                    case FRAME_RATE.FR_50:      //50
                        return 1800;
                    case FRAME_RATE.FR_5994:    //59.94005994005994
                        return 1501.5;
                    default:
                        return 0;
                }
            }
        }

        protected List<int> m_access_point_frame_list = new List<int> ();

        public DICVideoData()
        {
            // Every video object starts with stream PID 0x1011; the subclasses change only the
            // coding type.
            m_stream_PID = 0x1011;
        }
    } //DICVideoData

    //MPEG2情報抽出クラス
    public class DICMpeg2Data : DICVideoData
    {
        //プロファイルレベル
        public enum PROFILE_LEVEL
        {
            UNKNOWN = 0,    //未定義
            MPHL = 104,     //MP@HL
            MP14HL = 0x70,   //MP14@HL
            ML = 0x72        //ML
        }

        //-------------
        //フィールドへのアクセサ
        //-------------
        public PROFILE_LEVEL profile_level
        {
            get { return m_profile_level; }
            set { m_profile_level = value; }
        }

        //走査(プログレッシブ/インタレース)
        public bool progressive_sequence
        {
            get
            {
                // Only 720p and 1080p report progressive; every other format, including unknown,
                // reports false.
                switch (video_format)
                {
                    //プログレッシブ
                    case VIDEO_FORMAT.FMT_720p:
                    case VIDEO_FORMAT.FMT_1080p:
                        return true;
                    //インタレース
                    case VIDEO_FORMAT.FMT_480i:
                    case VIDEO_FORMAT.FMT_576i:
                    case VIDEO_FORMAT.FMT_480p:
                    case VIDEO_FORMAT.FMT_576p:
                    case VIDEO_FORMAT.FMT_1080i:
                    default:
                        return false;
                }
            }
        }
        //水平走査線集合(画素数)
        public short horizonal_size_value
        {
            get
            {
                // Unknown formats give a width of 0, just as vertical_size_value gives a height of
                // 0; for example, FMT_576p gives 720 by 576.
                switch (video_format)
                {
                    //720x480/576
                    case VIDEO_FORMAT.FMT_480i:
                    case VIDEO_FORMAT.FMT_576i:
                    case VIDEO_FORMAT.FMT_480p:
                    case VIDEO_FORMAT.FMT_576p:
                        return 720;
                    //1280x720
                    case VIDEO_FORMAT.FMT_720p:
                        return 1280;
                    //1920x1080
                    case VIDEO_FORMAT.FMT_1080i:
                    case VIDEO_FORMAT.FMT_1080p:
                        return 1920;
                    default:
                        return 0;
                }
            }
        }
        //垂直走査線集合(画素数)
        public short vertical_size_value
        {
            get
            {
                switch (video_format)
                {
                    //720x480
                    case VIDEO_FORMAT.FMT_480i:
                    case VIDEO_FORMAT.FMT_480p:
                        return 480;
                    //720x576
                    case VIDEO_FORMAT.FMT_576i:
                    case VIDEO_FORMAT.FMT_576p:
                        return 576;
                    //1280x720
                    case VIDEO_FORMAT.FMT_720p:
                        return 720;
                    //1920x1080
                    case VIDEO_FORMAT.FMT_1080i:
                    case VIDEO_FORMAT.FMT_1080p:
                        return 1080;
                    default:
                        return 0;
                }
            }
        }

        /// <summary>
        /// New MPEG-2 objects default to MPHL rather than UNKNOWN.
        /// </summary>
        protected PROFILE_LEVEL m_profile_level = PROFILE_LEVEL.MPHL;

        public DICMpeg2Data()
        {
            // Sets the coding type that DICProject.Add uses to route this object into video_list.
            m_stream_coding_type = STREAM_CODING_TYPE.MPEG2;
        }
    } //DICMpeg2Data

    //MPEG4情報抽出クラス
    public class DICMpeg4Data : DICVideoData
    {
        //プロファイルIDC
        public enum PROFILE_IDC
        {
            UNKNOWN = 0,    //未定義
            MainProfile = 77, //MainProfile
            HighProfile = 100 //HighProfile
        }

        //レベルIDC
        public enum LEVEL_IDC
        {
            UNKNOWN = 0,    //未定義
            LV_30 = 30,   //LV3.0
            LV_31 = 31,   //LV3.1
            LV_32 = 32,   //LV3.2
            LV_40 = 40,   //LV4.0
            LV_41 = 41    //LV4.1
        }

        protected PROFILE_IDC m_profile_idc;
        protected LEVEL_IDC m_level_idc;
        protected bool m_long_GOP;

        //-------------
        //フィールドへのアクセサ
        //-------------
        public PROFILE_IDC profile_idc
        {
            get { return m_profile_idc; }
            set { m_profile_idc = value; }
        }

        public LEVEL_IDC level_idc
        {
            get { return m_level_idc; }
            set { m_level_idc = value; }
        }

        public bool long_GOP
        {
            get { return m_long_GOP; }
            set { m_long_GOP = value; }
        }

        public bool frame_mbs_only_flag
        {
            get
            {
                // True for 1080p and 720p, and for 1080i only at 23.976 or 24 frames; for example,
                // 1080i at 29.97 returns false, as do all other formats.
                switch (m_video_format)
                {
                    case VIDEO_FORMAT.FMT_1080p:   // 1080p
                    case VIDEO_FORMAT.FMT_720p:   // 720p
                        //プログレッシブ
                        return true;
                    case VIDEO_FORMAT.FMT_1080i:   // 1080i
                        if (m_frame_rate == FRAME_RATE.FR_23976 || m_frame_rate == FRAME_RATE.FR_24)
                        {
                            //プログレッシブ
                            return true;
                        }
                        break;
                }

                //インタレース
                return false;
            }
        }

        public DICMpeg4Data()
        {
            // Sets the coding type that DICProject.Add uses to route this object into video_list.
            m_stream_coding_type = STREAM_CODING_TYPE.MPEG4;
        }
    } //DICMpeg4Data
}
