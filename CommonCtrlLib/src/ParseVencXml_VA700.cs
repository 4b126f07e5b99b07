/*
 * Loads a video-encoder job description from an XML file into an in-memory model. The model has
 * header values in private fields behind m_ properties, up to four Set entries in a fixed struct
 * array, and a variable number of VideoBlockData objects, each holding seamless-connection,
 * access-point and encode-unit arrays. ReadVencXml streams the file with XmlReader and assigns
 * header values by element name. When it reaches Number_of_sets or Number_of_video_blocks, it
 * first resizes the matching array through a count property and then hands the same reader to a
 * nested reader that fills entries in document order. Entries are closed by a specific element
 * rather than by their XML parent: Set_target_size ends a set, Number_of_encode_units with its
 * units ends a block, and Temporary_pathname ends an encode unit. Three DTD strings describe the
 * multi-codec, AVC and MPEG2 layouts of the file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace CommonCtrlLib
{
    ///<summary>parse Venc.xml file for VA700</summary>
    public class ParseVencXml_VA700
    {
        #region //// members ////
        /// <summary>
        /// Default file names for the three file kinds. They are static and writable, so assigning
        /// one changes it for every instance and every caller that reads it afterwards.
        /// </summary>
        public static string MultiVencFileName = "MultiVenc.xml";
        public static string AVCVencFileName = "AvcVenc.xml";
        public static string MPEG2VencFileName = "Venc.xml";
        /// <summary>
        /// Reset to null at the start of each ReadVencXml and set only when an exception stops the
        /// parse. A false result from a missing file or from a nested reader hitting end of file
        /// leaves it null, so callers cannot rely on it to explain every failure.
        /// </summary>
        public string ErrorMessage;
        /// <summary>
        /// Fixed length of the Set array and the upper bound accepted by the m_NumSet setter;
        /// values outside 1..MAX_SET_NUMBER are ignored there.
        /// </summary>
        private const int MAX_SET_NUMBER = 4;

        /// <summary>
        /// The three kinds are numbered 0, 1 and 2 in the same order as the three file name fields
        /// above.
        /// </summary>
        public enum enumVencFileType { MULTI_VENC_FILE = 0, AVC_VENC_FILE, MPEG2_VENC_FILE };

        /// <summary>
        /// Element names matched by the read methods. Several constants hold identical text
        /// (Time_code_select, Time_code_format, Set_ID, the closed-caption and path names). Which
        /// field a match fills is therefore decided by which read method is consuming the reader at
        /// that moment, not by which constant is used.
        /// </summary>
        private const string ELEM_VIDEO_CONFIG = "Video_config";
        private const string ELEM_VERSION = "Version";
        private const string ELEM_CONTENT_NAME = "Content_name";
        private const string ELEM_JOB_ID = "Job_ID";
        private const string ELEM_JOB_STATUS = "Job_status";
        private const string ELEM_MULTI_CODEC = "Multi_codec";
        private const string ELEM_DESTI_FILE_PREFIX = "Destination_filename_prefix";
        private const string ELEM_DESTI_PATH = "Destination_pathname";
        private const string ELEM_INTER_PAHT = "Intermediate_pathname";
        private const string ELEM_TEMP_PATH = "Temporary_pathname";
        private const string ELEM_ASPECT_RATIO = "Aspect_ratio";
        private const string ELEM_VIDEO_FORMAT = "Video_format";
        private const string ELEM_FRAME_RATE = "Frame_rate";
        private const string ELEM_PROFILE = "Profile";
        private const string ELEM_LEVEL = "Level";
        private const string ELEM_TIME_CODE_SELECT = "Time_code_select";
        private const string ELEM_TIME_CODE_FORMAT = "Time_code_format";
        private const string ELEM_SET_TIME_CODE_STAMP = "Set_time_code_stamp";
        private const string ELEM_CLOSED_CAPTION_INSERT_FLAG = "Closed_caption_insert_flag";
        private const string ELEM_CLOSED_CAPTION_FILE_NAME = "Closed_caption_filename";
        private const string ELEM_CLOSED_CAPTION_PATH = "Closed_caption_pathname";
        private const string ELEM_SOURCE_FORMAT = "Source_format";
        private const string ELEM_RESERVE_SPACE = "Reserve_space";
        /// <summary>
        /// Seeing this element in ReadVencXml resizes the Set entries and starts ReadSetData, so it
        /// must come before the Set elements it counts.
        /// </summary>
        private const string ELEM_NUM_OF_SETS = "Number_of_sets";
        private const string ELEM_SET = "Set";
        private const string ELEM_SET_ID = "Set_ID";
        private const string ELEM_SET_TARGET_SIZE = "Set_target_size";
        /// <summary>
        /// Seeing this element in ReadVencXml allocates the block array and starts
        /// ReadVideoBlockData; everything after it is routed to the block, seamless, access-point
        /// and encode-unit readers.
        /// </summary>
        private const string ELEM_NUM_OF_VIDEO_BLOCKS = "Number_of_video_blocks";
        private const string ELEM_VIDEO_BLOCK = "VideoBlock";
        private const string ELEM_CODEC_CLASS = "Codec_class";
        private const string ELEM_MPEG2_PROFILE_LEVEL = "MPEG2_profile_level";
        private const string ELEM_VIDEO_BLOCK_ID = "Video_block_ID";
        /// <summary>
        /// A block's count elements (this one, the access-point counts and Number_of_encode_units)
        /// are read first and then drive a nested reader for the values that follow.
        /// </summary>
        private const string ELEM_NUM_OF_SEAMLESS_CONNECTS = "Number_of_seamless_connections";
        private const string ELEM_SEAMLESS_CONNECT = "Seamless_connection";
        private const string ELEM_CONTENT_CLASST = "Content_class";
        private const string ELEM_INVERSE_PULLDOWN = "Inverse_pull_down";
        private const string ELEM_VIDEO_TIME_CODE_SELECT = "Time_code_select";
        private const string ELEM_VIDEO_TIME_CODE_FORMAT = "Time_code_format";
        private const string ELEM_START_TIME_CODE_STAMP = "Start_time_code_stamp";
        private const string ELEM_VIDEO_SET_ID = "Set_ID";
        private const string ELEM_VIDEO_BLOCK_TARGET_SIZE = "Video_block_target_size";
        private const string ELEM_MAX_BIT_RATE = "Max_bit_rate";
        private const string ELEM_AVERAGE_BIT_RATE = "Average_bit_rate";
        private const string ELEM_ENCODE_STYLE = "Encode_style";
        private const string ELEM_ENCODE_MODE = "Encode_mode";
        private const string ELEM_FIELD_ORDER = "Field_order";
        private const string ELEM_GOP_TYPE = "GOP_type";
        private const string ELEM_VIDEO_TYPE = "Video_type";
        private const string ELEM_GOP_STRUCTURE_M = "GOP_structure_m";
        private const string ELEM_GOP_STRUCTURE_N = "GOP_structure_n";
        private const string ELEM_FILTER_LEVEL = "Filter_level";
        private const string ELEM_SHARP_EDGE_SOURCE = "Sharp_edge_source";
        private const string ELEM_USE_ACCESS_PNT = "Use_access_point";
        private const string ELEM_DETECT_SCENE_CHANGE = "Detect_scene_change";
        private const string ELEM_COARSE_QUANTIZATION = "Coarse_quantization";
        private const string ELEM_MQUANT_DISABLE = "Mquant_disable";
        private const string ELEM_MAX_RATE_LIMIT = "Max_rate_limit";
        private const string ELEM_MIN_RATE_LIMIT = "Min_rate_limit";
        private const string ELEM_VIDEO_BLOCK_WEIGHT = "Video_block_weight";
        /// <summary>
        /// Two spellings of the access-point count are accepted: this one also forces
        /// Use_access_point to 1 when positive, while the next one only sets the count.
        /// </summary>
        private const string ELEM_NUM_OF_ACCESS_PNT = "Number_of_access_points";
        private const string ELEM_NUM_ACCESS_PNT = "Number_access_points";
        private const string ELEM_ACCESS_PNT = "Access_point";
        /// <summary>
        /// Inside a block this count is the last thing read for that block; once its encode units
        /// are consumed the block index moves on.
        /// </summary>
        private const string ELEM_NUM_OF_ENCODE_UNITS = "Number_of_encode_units";
        private const string ELEM_ENCODE_UNIT = "EncodeUnit";
        private const string ELEM_ENCODE_STATUS = "Encode_status";
        private const string ELEM_VINF_FILE_NAME = "Vinf_filename";
        private const string ELEM_ENCODE_TIME_CODE_SELECT = "Time_code_select";
        private const string ELEM_ENCODE_TIME_CODE_FORMAT = "Time_code_format";
        private const string ELEM_ENCODE_UPPER_CROPPING_LINES = "Upper_cropping_lines";
        private const string ELEM_ENCODE_START_TIME_CODE = "Start_time_code";
        private const string ELEM_ENCODE_END_TIME_CODE = "End_time_code";
        private const string ELEM_ENCODE_TIME_CODE_STAMP = "Time_code_stamp";
        private const string ELEM_ENCODE_CLOSED_CAPTION_INSERT_FLAG = "Closed_caption_insert_flag";
        private const string ELEM_ENCODE_CLOSED_CAPTION_FILE_NAME = "Closed_caption_filename";
        private const string ELEM_ENCODE_CLOSED_CAPTION_PATH = "Closed_caption_pathname";
        private const string ELEM_ENCODE_SOURCE_ID = "Source_identifier";
        private const string ELEM_ENCODE_DESTI_FILE_PREFIX = "Destination_filename_prefix";
        private const string ELEM_ENCODE_DESTI_PATH = "Destination_pathname";
        private const string ELEM_ENCODE_INTER_PAHT = "Intermediate_pathname";
        /// <summary>
        /// Reading this element is what completes one encode unit and advances to the next, so each
        /// unit is expected to end with it.
        /// </summary>
        private const string ELEM_ENCODE_TEMP_PATH = "Temporary_pathname";

        //// Venc.xml DTD string ////
        private const string Multi_DTD_String =
            "<!ELEMENT Video_config (Version?, Content_name, Job_ID, Job_status, Multi_codec, Destination_filename_prefix, Destination_pathname, Intermediate_pathname, Temporary_pathname, Aspect_ratio, Video_format, Frame_rate, Profile, Level, Time_code_select, Time_code_format, Set_time_code_stamp?, Closed_caption_insert_flag, Closed_caption_filename?, Closed_caption_pathname, Source_format, Reserve_space, Number_of_sets, Set+, Number_of_video_blocks, VideoBlock+)>" +
            "\n<!ELEMENT Version (#PCDATA)>" +
            "\n<!ELEMENT Content_name (#PCDATA)>" +
            "\n<!ELEMENT Job_ID (#PCDATA)>" +
            "\n<!ELEMENT Job_status (#PCDATA)>" +
            "\n<!ELEMENT Multi_codec (#PCDATA)>" +
            "\n<!ELEMENT Destination_filename_prefix (#PCDATA)>" +
            "\n<!ELEMENT Destination_pathname (#PCDATA)>" +
            "\n<!ELEMENT Intermediate_pathname (#PCDATA)>" +
            "\n<!ELEMENT Temporary_pathname (#PCDATA)>" +
            "\n<!ELEMENT Aspect_ratio (#PCDATA)>" +
            "\n<!ELEMENT Video_format (#PCDATA)>" +
            "\n<!ELEMENT Frame_rate (#PCDATA)>" +
            "\n<!ELEMENT Profile (#PCDATA)>" +
            "\n<!ELEMENT Level (#PCDATA)>" +
            "\n<!ELEMENT Time_code_select (#PCDATA)>" +
            "\n<!ELEMENT Time_code_format (#PCDATA)>" +
            "\n<!ELEMENT Set_time_code_stamp (#PCDATA)>" +
            "\n<!ELEMENT Closed_caption_insert_flag (#PCDATA)>" +
            "\n<!ELEMENT Closed_caption_filename (#PCDATA)>" +
            "\n<!ELEMENT Closed_caption_pathname (#PCDATA)>" +
            "\n<!ELEMENT Source_format (#PCDATA)>" +
            "\n<!ELEMENT Reserve_space (#PCDATA)>" +
            "\n<!ELEMENT Number_of_sets (#PCDATA)>" +
            "\n<!ELEMENT Set (Set_ID, Set_target_size)>" +
            "\n<!ELEMENT Number_of_video_blocks (#PCDATA)>" +
            "\n<!ELEMENT VideoBlock (Codec_class, MPEG2_profile_level?, Video_block_ID, Number_of_seamless_connections, Seamless_connection*, Content_class, Inverse_pull_down, Time_code_select, Time_code_format?, Start_time_code_stamp, Set_ID, Video_block_target_size?, Max_bit_rate, Average_bit_rate, Encode_style, Encode_mode, Field_order, Video_type, GOP_type, GOP_structure_m, GOP_structure_n, Filter_level, Sharp_edge_source, Use_access_point, Detect_scene_change, Coarse_quantization, Mquant_disable, Max_rate_limit, Min_rate_limit, Video_block_weight, (Number_of_access_points| Number_access_points), Access_point*, Number_of_encode_units, EncodeUnit+)>" +
            "\n<!ELEMENT Set_ID (#PCDATA)>" +
            "\n<!ELEMENT Set_target_size (#PCDATA)>" +
            "\n<!ELEMENT Codec_class (#PCDATA)>" +
            "\n<!ELEMENT MPEG2_profile_level (#PCDATA)>" +
            "\n<!ELEMENT Video_block_ID (#PCDATA)>" +
            "\n<!ELEMENT Number_of_seamless_connections (#PCDATA)>" +
            "\n<!ELEMENT Seamless_connection (#PCDATA)>" +
            "\n<!ELEMENT Content_class (#PCDATA)>" +
            "\n<!ELEMENT Inverse_pull_down (#PCDATA)>" +
            "\n<!ELEMENT Start_time_code_stamp (#PCDATA)>" +
            "\n<!ELEMENT Video_block_target_size (#PCDATA)>" +
            "\n<!ELEMENT Max_bit_rate (#PCDATA)>" +
            "\n<!ELEMENT Average_bit_rate (#PCDATA)>" +
            "\n<!ELEMENT Encode_style (#PCDATA)>" +
            "\n<!ELEMENT Encode_mode (#PCDATA)>" +
            "\n<!ELEMENT Field_order (#PCDATA)>" +
            "\n<!ELEMENT Video_type (#PCDATA)>" +
            "\n<!ELEMENT GOP_type (#PCDATA)>" +
            "\n<!ELEMENT GOP_structure_m (#PCDATA)>" +
            "\n<!ELEMENT GOP_structure_n (#PCDATA)>" +
            "\n<!ELEMENT Filter_level (#PCDATA)>" +
            "\n<!ELEMENT Sharp_edge_source (#PCDATA)>" +
            "\n<!ELEMENT Use_access_point (#PCDATA)>" +
            "\n<!ELEMENT Detect_scene_change (#PCDATA)>" +
            "\n<!ELEMENT Coarse_quantization (#PCDATA)>" +
            "\n<!ELEMENT Mquant_disable (#PCDATA)>" +
            "\n<!ELEMENT Max_rate_limit (#PCDATA)>" +
            "\n<!ELEMENT Min_rate_limit (#PCDATA)>" +
            "\n<!ELEMENT Video_block_weight (#PCDATA)>" +
            "\n<!ELEMENT Number_of_access_points (#PCDATA)>" +
            "\n<!ELEMENT Number_access_points (#PCDATA)>" +
            "\n<!ELEMENT Access_point (#PCDATA)>" +
            "\n<!ELEMENT Number_of_encode_units (#PCDATA)>" +
            "\n<!ELEMENT EncodeUnit (Encode_status, Vinf_filename?, Time_code_select, Time_code_format?, Upper_cropping_lines?, Start_time_code, End_time_code, Time_code_stamp?, Closed_caption_insert_flag?, Closed_caption_filename?, Closed_caption_pathname?, Source_identifier, Destination_filename_prefix?, Destination_pathname?, Intermediate_pathname?, Temporary_pathname?)>" +
            "\n<!ELEMENT Encode_status (#PCDATA)>" +
            "\n<!ELEMENT Vinf_filename (#PCDATA)>" +
            "\n<!ELEMENT Upper_cropping_lines (#PCDATA)>" +
            "\n<!ELEMENT Start_time_code (#PCDATA)>" +
            "\n<!ELEMENT End_time_code (#PCDATA)>" +
            "\n<!ELEMENT Time_code_stamp (#PCDATA)>" +
            "\n<!ELEMENT Source_identifier (#PCDATA)>\n";

        /// <summary>AVC xml設定檔DTD格式(不支援seamless)</summary>
        private const string AVC_DTD_String =
            "<!ELEMENT Video_config (Version?, Content_name, Job_ID, Job_status, Destination_filename_prefix, Destination_pathname, Intermediate_pathname, Temporary_pathname, Aspect_ratio, Video_format, Frame_rate, Profile, Level, Time_code_format, Set_time_code_stamp?, Closed_caption_insert_flag, Closed_caption_filename?, Source_format, Reserve_space, Number_of_sets, Set+, Number_of_video_blocks, VideoBlock+)>" +
            "\n<!ELEMENT Version (#PCDATA)>" +
            "\n<!ELEMENT Content_name (#PCDATA)>" +
            "\n<!ELEMENT Job_ID (#PCDATA)>" +
            "\n<!ELEMENT Job_status (#PCDATA)>" +
            "\n<!ELEMENT Destination_filename_prefix (#PCDATA)>" +
            "\n<!ELEMENT Destination_pathname (#PCDATA)>" +
            "\n<!ELEMENT Intermediate_pathname (#PCDATA)>" +
            "\n<!ELEMENT Temporary_pathname (#PCDATA)>" +
            "\n<!ELEMENT Aspect_ratio (#PCDATA)>" +
            "\n<!ELEMENT Video_format (#PCDATA)>" +
            "\n<!ELEMENT Frame_rate (#PCDATA)>" +
            "\n<!ELEMENT Profile (#PCDATA)>" +
            "\n<!ELEMENT Level (#PCDATA)>" +
            "\n<!ELEMENT Time_code_format (#PCDATA)>" +
            "\n<!ELEMENT Set_time_code_stamp (#PCDATA)>" +
            "\n<!ELEMENT Closed_caption_insert_flag (#PCDATA)>" +
            "\n<!ELEMENT Closed_caption_filename (#PCDATA)>" +
            "\n<!ELEMENT Source_format (#PCDATA)>" +
            "\n<!ELEMENT Reserve_space (#PCDATA)>" +
            "\n<!ELEMENT Number_of_sets (#PCDATA)>" +

            "\n<!ELEMENT Set (Set_ID, Set_target_size)>" +
            "\n<!ELEMENT Number_of_video_blocks (#PCDATA)>" +
            "\n<!ELEMENT VideoBlock (Video_block_ID, Number_of_seamless_connections, Seamless_connection*, Content_class, Inverse_pull_down, Time_code_format?, Set_ID, Video_block_target_size?, Max_bit_rate, Average_bit_rate, Encode_style, Encode_mode, Field_order, Video_type, Video_block_weight, Number_of_access_points, Access_point*, Number_of_encode_units, EncodeUnit+)>" +
            "\n<!ELEMENT Set_ID (#PCDATA)>" +
            "\n<!ELEMENT Set_target_size (#PCDATA)>" +
            "\n<!ELEMENT Video_block_ID (#PCDATA)>" +
            "\n<!ELEMENT Number_of_seamless_connections (#PCDATA)>" +
            "\n<!ELEMENT Seamless_connection (#PCDATA)>" +
            "\n<!ELEMENT Content_class (#PCDATA)>" +
            "\n<!ELEMENT Inverse_pull_down (#PCDATA)>" +
            "\n<!ELEMENT Video_block_target_size (#PCDATA)>" +
            "\n<!ELEMENT Max_bit_rate (#PCDATA)>" +
            "\n<!ELEMENT Average_bit_rate (#PCDATA)>" +
            "\n<!ELEMENT Encode_style (#PCDATA)>" +
            "\n<!ELEMENT Field_order (#PCDATA)>" +
            "\n<!ELEMENT Video_type (#PCDATA)>" +
            "\n<!ELEMENT Encode_mode (#PCDATA)>" +
            "\n<!ELEMENT Video_block_weight (#PCDATA)>" +
            "\n<!ELEMENT Number_of_access_points (#PCDATA)>" +
            "\n<!ELEMENT Access_point (#PCDATA)>" +
            "\n<!ELEMENT Number_of_encode_units (#PCDATA)>" +
            "\n<!ELEMENT EncodeUnit (Encode_status, Vinf_filename?, Time_code_format?, Upper_cropping_lines?, Start_time_code, End_time_code, Time_code_stamp, Closed_caption_insert_flag?, Closed_caption_filename?, Source_identifier, Destination_filename_prefix?, Destination_pathname?, Intermediate_pathname?, Temporary_pathname?)>" +
            "\n<!ELEMENT Encode_status (#PCDATA)>" +
            "\n<!ELEMENT Vinf_filename (#PCDATA)>" +
            "\n<!ELEMENT Upper_cropping_lines (#PCDATA)>" +
            "\n<!ELEMENT Start_time_code (#PCDATA)>" +
            "\n<!ELEMENT End_time_code (#PCDATA)>" +
            "\n<!ELEMENT Time_code_stamp (#PCDATA)>" +
            "\n<!ELEMENT Source_identifier (#PCDATA)>\n";

        /// <summary>MPEG2 xml設定檔DTD格式(不支援seamless)</summary>
        private const string MPEG2_DTD_String =
            "<!ELEMENT Video_config (Content_name, Job_ID, Job_status, Destination_filename_prefix, Destination_pathname, Intermediate_pathname, Temporary_pathname, Aspect_ratio, Video_format, Frame_rate, Time_code_select, Time_code_format, Closed_caption_insert_flag, Closed_caption_filename?, Closed_caption_pathname, Source_format, Reserve_space, Number_of_sets, Set+, Number_of_video_blocks, VideoBlock+)>" +
            "\n<!ELEMENT Content_name (#PCDATA)>" +
            "\n<!ELEMENT Job_ID (#PCDATA)>" +
            "\n<!ELEMENT Job_status (#PCDATA)>" +
            "\n<!ELEMENT Destination_filename_prefix (#PCDATA)>" +
            "\n<!ELEMENT Destination_pathname (#PCDATA)>" +
            "\n<!ELEMENT Intermediate_pathname (#PCDATA)>" +
            "\n<!ELEMENT Temporary_pathname (#PCDATA)>" +
            "\n<!ELEMENT Aspect_ratio (#PCDATA)>" +
            "\n<!ELEMENT Video_format (#PCDATA)>" +
            "\n<!ELEMENT Frame_rate (#PCDATA)>" +
            "\n<!ELEMENT Time_code_select (#PCDATA)>" +
            "\n<!ELEMENT Time_code_format (#PCDATA)>" +
            "\n<!ELEMENT Closed_caption_insert_flag (#PCDATA)>" +
            "\n<!ELEMENT Closed_caption_filename (#PCDATA)>" +
            "\n<!ELEMENT Closed_caption_pathname (#PCDATA)>" +
            "\n<!ELEMENT Source_format (#PCDATA)>" +
            "\n<!ELEMENT Reserve_space (#PCDATA)>" +
            "\n<!ELEMENT Number_of_sets (#PCDATA)>" +

            "\n<!ELEMENT Set (Set_ID, Set_target_size)>" +
            "\n<!ELEMENT Number_of_video_blocks (#PCDATA)>" +
            "\n<!ELEMENT VideoBlock (Video_block_ID, Number_of_seamless_connections, Seamless_connection*, Content_class, Inverse_pull_down, Time_code_select, Time_code_format?, Start_time_code_stamp, Set_ID, Video_block_target_size?, Max_bit_rate, Encode_style, Encode_mode, GOP_type, GOP_structure_m, GOP_structure_n, Filter_level, Sharp_edge_source, Use_access_point, Detect_scene_change, Coarse_quantization, Mquant_disable, Max_rate_limit, Min_rate_limit, Video_block_weight, Number_access_points, Access_point*, Number_of_encode_units, EncodeUnit+)>" +
            "\n<!ELEMENT Set_ID (#PCDATA)>" +
            "\n<!ELEMENT Set_target_size (#PCDATA)>" +
            "\n<!ELEMENT Video_block_ID (#PCDATA)>" +
            "\n<!ELEMENT Number_of_seamless_connections (#PCDATA)>" +
            "\n<!ELEMENT Seamless_connection (#PCDATA)>" +
            "\n<!ELEMENT Content_class (#PCDATA)>" +
            "\n<!ELEMENT Inverse_pull_down (#PCDATA)>" +
            "\n<!ELEMENT Start_time_code_stamp (#PCDATA)>" +
            "\n<!ELEMENT Video_block_target_size (#PCDATA)>" +
            "\n<!ELEMENT Max_bit_rate (#PCDATA)>" +
            "\n<!ELEMENT Encode_style (#PCDATA)>" +
            "\n<!ELEMENT Encode_mode (#PCDATA)>" +
            "\n<!ELEMENT GOP_type (#PCDATA)>" +
            "\n<!ELEMENT GOP_structure_m (#PCDATA)>" +
            "\n<!ELEMENT GOP_structure_n (#PCDATA)>" +
            "\n<!ELEMENT Filter_level (#PCDATA)>" +
            "\n<!ELEMENT Sharp_edge_source (#PCDATA)>" +
            "\n<!ELEMENT Use_access_point (#PCDATA)>" +
            "\n<!ELEMENT Detect_scene_change (#PCDATA)>" +
            "\n<!ELEMENT Coarse_quantization (#PCDATA)>" +
            "\n<!ELEMENT Mquant_disable (#PCDATA)>" +
            "\n<!ELEMENT Max_rate_limit (#PCDATA)>" +
            "\n<!ELEMENT Min_rate_limit (#PCDATA)>" +
            "\n<!ELEMENT Video_block_weight (#PCDATA)>" +
            "\n<!ELEMENT Number_access_points (#PCDATA)>" +
            "\n<!ELEMENT Access_point (#PCDATA)>" +
            "\n<!ELEMENT Number_of_encode_units (#PCDATA)>" +
            "\n<!ELEMENT EncodeUnit (Encode_status, Time_code_select, Time_code_format?, Start_time_code, End_time_code, Closed_caption_insert_flag?, Closed_caption_filename?, Closed_caption_pathname?, Source_identifier, Destination_filename_prefix?, Destination_pathname?, Intermediate_pathname?, Temporary_pathname?)>" +
            "\n<!ELEMENT Encode_status (#PCDATA)>" +
            "\n<!ELEMENT Start_time_code (#PCDATA)>" +
            "\n<!ELEMENT End_time_code (#PCDATA)>" +
            "\n<!ELEMENT Source_identifier (#PCDATA)>\n";

        //// data of "Venc.xml" ////
        private int Version;
        /// <summary>
        /// Header values are filled from top-level elements by ReadVencXml. Any element absent from
        /// the file leaves the value set by the constructor or by an earlier read on the same
        /// instance, except Version, which is reset to 0 on each read.
        /// </summary>
        private string ContentName;
        private int JobID;
        private int JobStatus;
        private int MultiCodec;
        private string DestiFilePrefix;
        private string DestiPath;
        private string InterPath;
        private string TempPath;
        private int AspectRatio;
        private int VideoFormat;
        private int FrameRate;
        private int Profile;
        private int Level;
        /// <summary>
        /// Filled from any Time_code_select met by the top-level loop. Those inside blocks and
        /// encode units are consumed by the nested readers first, so in practice this takes the
        /// header-level element.
        /// </summary>
        private int TimeCodecSelect;
        private int TimeCodeFormat;
        private int SetTimeCodeStamp;
        private int ClosedCaptionInsertFlg;
        private string ClosedCaptionFile;
        /// <summary>
        /// Read and written through m_ClosedCaptionPath; the field and property names are spelled
        /// differently.
        /// </summary>
        private string ClosedCapthonPath;
        private int SourceFormat;
        private int ReserveSpace;

        /// <summary>鋰吩定義(最大四個)</summary>
        public SetData[] Set = new SetData[MAX_SET_NUMBER];
        /// <summary>
        /// Count of Set entries in use, kept between 1 and MAX_SET_NUMBER by the m_NumSet setter;
        /// the array itself always has MAX_SET_NUMBER slots.
        /// </summary>
        private int SetCount = 1;

        /// <summary>VideoBlock定義(N個)</summary>
        public VideoBlockData[] VideoBlock = null;
        #endregion

        #region //// constructor ////
        /// <summary>constructor</summary>
        public ParseVencXml_VA700()
        {
            // Constructor defaults stand in for any header element a file leaves out, since
            // ReadVencXml only overwrites what it finds.
            Version = 0;
            ContentName = "";
            JobID = 0;
            JobStatus = 0;
            MultiCodec = 0;
            DestiFilePrefix = "";
            DestiPath = "";
            InterPath = "";
            TempPath = "";
            AspectRatio = 3;//WS(16:9)
            VideoFormat = 3;//1080i
            FrameRate = 1;//30 fps
            Profile = 2;//MAIN profile
            Level = 5;//Level 15
            TimeCodecSelect = 0;//EBU
            TimeCodeFormat = 1;//Drop Frame
            SetTimeCodeStamp = 1;//Enable
            ClosedCaptionInsertFlg = 0;//auto
            ClosedCaptionFile = "";
            ClosedCapthonPath = "";
            SourceFormat = 0;//High REZ
            ReserveSpace = 10;//%
            // SetData is a struct, so each array slot already exists and Init modifies the slot in
            // place through the array element. The IDs come out as 1, 2, 3, 4 with target size 0.
            for (int i = 0; i < MAX_SET_NUMBER; i++)
            {
                Set[i].Init(i + 1);
            }
            // A new instance starts with one Set in use and no video blocks, so m_NumVideoBlock
            // reports 0 until a count is read or assigned.
            SetCount = 1;
            VideoBlock = null;
        }
        #endregion

        #region //// properties ////
        /// <summary>聽取Venc.xml的版本</summary>
        public int m_Version
        {
            // Plain accessors over the header fields; none validates its value.
            get { return Version; }
            set { Version = value; }
        }
        /// <summary>聽取影片名</summary>
        public string m_ContentName
        {
            get { return ContentName; }
            set { ContentName = value; }
        }
        /// <summary>聽取JobID</summary>
        public int m_JobID
        {
            get { return JobID; }
            set { JobID = value; }
        }
        /// <summary>聽取Job裝態</summary>
        public int m_JobStatus
        {
            get { return JobStatus; }
            set { JobStatus = value; }
        }
        /// <summary>聽取MultiCodec</summary>
        public int m_MultiCodec
        {
            get { return MultiCodec; }
            set { MultiCodec = value; }
        }
        /// <summary>聽取檔名字首(Destination)</summary>
        public string m_DestiFilePrefix
        {
            get { return DestiFilePrefix; }
            set { DestiFilePrefix = value; }
        }
        /// <summary>聽取影像編碼目的位址(Destination)</summary>
        public string m_DestiPath
        {
            get { return DestiPath; }
            set { DestiPath = value; }
        }
        /// <summary>聽取影像編碼外檔目的位址/代理檔位置(Intermediate)</summary>
        public string m_InterPath
        {
            get { return InterPath; }
            set { InterPath = value; }
        }
        /// <summary>聽取影像編碼外檔目的位址/代理檔位置(Temp)</summary>
        public string m_TempPath
        {
            get { return TempPath; }
            set { TempPath = value; }
        }
        /// <summary>聽取長寬比</summary>
        public int m_AspectRatio
        {
            get { return AspectRatio; }
            set { AspectRatio = value; }
        }
        /// <summary>聽取視訊格式</summary>
        public int m_VideoFormat
        {
            get { return VideoFormat; }
            set { VideoFormat = value; }
        }
        /// <summary>聽取影偵率</summary>
        public int m_FrameRate
        {
            get { return FrameRate; }
            set { FrameRate = value; }
        }
        /// <summary>聽取品質設定</summary>
        public int m_Profile
        {
            get { return Profile; }
            set { Profile = value; }
        }
        /// <summary>聽取層次設定</summary>
        public int m_Level
        {
            get { return Level; }
            set { Level = value; }
        }
        /// <summary>聽取時間碼標準</summary>
        public int m_TimeCodecSelect
        {
            get { return TimeCodecSelect; }
            set { TimeCodecSelect = value; }
        }
        /// <summary>聽取時間碼格式</summary>
        public int m_TimeCodeFormat
        {
            get { return TimeCodeFormat; }
            set { TimeCodeFormat = value; }
        }
        /// <summary>聽取Stamp Time Code模式</summary>
        public int m_SetTimeCodeStamp
        {
            get { return SetTimeCodeStamp; }
            set { SetTimeCodeStamp = value; }
        }
        /// <summary>聽取Closed Caption生成模式</summary>
        public int m_ClosedCaptionInsertFlg
        {
            get { return ClosedCaptionInsertFlg; }
            set { ClosedCaptionInsertFlg = value; }
        }
        /// <summary>聽取Closed Caption檔名</summary>
        public string m_ClosedCaptionFile
        {
            get { return ClosedCaptionFile; }
            set { ClosedCaptionFile = value; }
        }
        /// <summary>聽取Closed Caption位址</summary>
        public string m_ClosedCaptionPath
        {
            get { return ClosedCapthonPath; }
            set { ClosedCapthonPath = value; }
        }
        /// <summary>聽取原始影像格式</summary>
        public int m_SourceFormat
        {
            get { return SourceFormat; }
            set { SourceFormat = value; }
        }
        /// <summary>聽取預留空間大小</summary>
        public int m_ReserveSpace
        {
            get { return ReserveSpace; }
            set { ReserveSpace = value; }
        }

        /// <summary>Set數目</summary>
        public int m_NumSet
        {
            // The getter reports the count in use, not the array length, which stays
            // MAX_SET_NUMBER.
            get { return SetCount; }
            set
            {
                // Out-of-range values such as 0 or 5 are ignored silently and the previous count
                // and entries stay as they were.
                if (value > 0 && value <= MAX_SET_NUMBER)
                {
                    // Resets entries from index value-1 to the end. For value 2, slots 1, 2 and 3
                    // get IDs 2, 3 and 4 with size 0, and slot 0 keeps its data. ReadSetData then
                    // refills slots 0 through value-1 from the file.
                    for (int i = value - 1; i < MAX_SET_NUMBER; i++) { Set[i].Init(i + 1); }
                    SetCount = value;
                }
            }
        }
        /// <summary>VideoBlockData數目</summary>
        public int m_NumVideoBlock
        {
            get
            {
                // No allocated array counts as zero blocks, so callers can loop on this count
                // without a null check.
                if (VideoBlock == null) return 0;
                else return VideoBlock.Length;
            }
            set
            {
                // Zero or negative values are ignored and leave any previous block array in place;
                // ReadVideoBlockData then fills that array, or returns false if it is still null.
                if (value > 0)
                {
                    // A positive count always replaces the array, discarding earlier blocks, and
                    // fills every slot with a fresh VideoBlockData. A class array starts with null
                    // slots, so the constructor defaults are what un-read fields keep.
                    VideoBlock = new VideoBlockData[value];
                    for (int i = 0; i < value; i++) { VideoBlock[i] = new VideoBlockData(); }
                }
            }
        }
        #endregion

        #region //// for Venc.xml ////
        /// <summary>在map找尋對應檔案，若檔案存在則讀取其內容</summary>
        /// <returns>回傳true則讀入正常</returns>
        public bool ReadVencXml(string FileName)
        {
            // Becomes false only through the catch below; nested readers report failure by
            // returning false directly.
            bool Flg = true;
            ErrorMessage = null;
            XmlReaderSettings settings = new XmlReaderSettings();
            // A single document is required, and whitespace and comments are dropped so
            // IsStartElement sees element nodes without extra Read calls. DTD processing is
            // allowed, but with XmlResolver null any external DTD or entity reference is not
            // fetched.
            settings.ConformanceLevel = ConformanceLevel.Document;
            settings.IgnoreWhitespace = true;
            settings.IgnoreComments = true;
            settings.ProhibitDtd = false;
            settings.XmlResolver = null;
            // A missing file returns false before a reader is created, with ErrorMessage left null
            // and every field untouched.
            if (!File.Exists(FileName))
            {
                return false;
            }
            XmlReader Reader = XmlReader.Create(FileName, settings);

            // Version is the only header field reset before parsing, so a file without a Version
            // element, as in the MPEG2 layout, reports 0 rather than an older value.
            Version = 0;
            // Each pass either consumes one whole recognized element or advances a single node
            // with Read. The root Video_config and any unknown element are stepped over until end
            // of file.
            while (!Reader.EOF)
            {
                try
                {
                    // Numeric fields go through Int32.Parse, which throws on empty, non-numeric or
                    // out-of-range text. ReadElementString throws if the element has child
                    // elements. Either exception lands in the catch below and ends the whole read.
                    if (Reader.IsStartElement(ELEM_VERSION)) m_Version = Int32.Parse(Reader.ReadElementString(ELEM_VERSION));
                    else if (Reader.IsStartElement(ELEM_CONTENT_NAME)) m_ContentName = Reader.ReadElementString(ELEM_CONTENT_NAME);
                    else if (Reader.IsStartElement(ELEM_JOB_ID)) m_JobID = Int32.Parse(Reader.ReadElementString(ELEM_JOB_ID));
                    else if (Reader.IsStartElement(ELEM_JOB_STATUS)) m_JobStatus = Int32.Parse(Reader.ReadElementString(ELEM_JOB_STATUS));
                    else if (Reader.IsStartElement(ELEM_MULTI_CODEC)) MultiCodec = Int32.Parse(Reader.ReadElementString(ELEM_MULTI_CODEC));
                    else if (Reader.IsStartElement(ELEM_DESTI_FILE_PREFIX)) m_DestiFilePrefix = Reader.ReadElementString(ELEM_DESTI_FILE_PREFIX);
                    else if (Reader.IsStartElement(ELEM_DESTI_PATH)) m_DestiPath = Reader.ReadElementString(ELEM_DESTI_PATH);
                    else if (Reader.IsStartElement(ELEM_INTER_PAHT)) m_InterPath = Reader.ReadElementString(ELEM_INTER_PAHT);
                    else if (Reader.IsStartElement(ELEM_TEMP_PATH)) m_TempPath = Reader.ReadElementString(ELEM_TEMP_PATH);
                    else if (Reader.IsStartElement(ELEM_ASPECT_RATIO)) m_AspectRatio = Int32.Parse(Reader.ReadElementString(ELEM_ASPECT_RATIO));
                    else if (Reader.IsStartElement(ELEM_VIDEO_FORMAT)) m_VideoFormat = Int32.Parse(Reader.ReadElementString(ELEM_VIDEO_FORMAT));
                    else if (Reader.IsStartElement(ELEM_FRAME_RATE)) m_FrameRate = Int32.Parse(Reader.ReadElementString(ELEM_FRAME_RATE));
                    else if (Reader.IsStartElement(ELEM_PROFILE)) m_Profile = Int32.Parse(Reader.ReadElementString(ELEM_PROFILE));
                    else if (Reader.IsStartElement(ELEM_LEVEL)) m_Level = Int32.Parse(Reader.ReadElementString(ELEM_LEVEL));
                    else if (Reader.IsStartElement(ELEM_TIME_CODE_SELECT)) m_TimeCodecSelect = Int32.Parse(Reader.ReadElementString(ELEM_TIME_CODE_SELECT));
                    else if (Reader.IsStartElement(ELEM_TIME_CODE_FORMAT)) m_TimeCodeFormat = Int32.Parse(Reader.ReadElementString(ELEM_TIME_CODE_FORMAT));
                    else if (Reader.IsStartElement(ELEM_SET_TIME_CODE_STAMP)) m_SetTimeCodeStamp = Int32.Parse(Reader.ReadElementString(ELEM_SET_TIME_CODE_STAMP));
                    else if (Reader.IsStartElement(ELEM_CLOSED_CAPTION_INSERT_FLAG)) m_ClosedCaptionInsertFlg = Int32.Parse(Reader.ReadElementString(ELEM_CLOSED_CAPTION_INSERT_FLAG));
                    else if (Reader.IsStartElement(ELEM_CLOSED_CAPTION_FILE_NAME)) m_ClosedCaptionFile = Reader.ReadElementString(ELEM_CLOSED_CAPTION_FILE_NAME);
                    else if (Reader.IsStartElement(ELEM_CLOSED_CAPTION_PATH)) m_ClosedCaptionPath = Reader.ReadElementString(ELEM_CLOSED_CAPTION_PATH);
                    else if (Reader.IsStartElement(ELEM_SOURCE_FORMAT)) m_SourceFormat = Int32.Parse(Reader.ReadElementString(ELEM_SOURCE_FORMAT));
                    else if (Reader.IsStartElement(ELEM_RESERVE_SPACE)) m_ReserveSpace = Int32.Parse(Reader.ReadElementString(ELEM_RESERVE_SPACE));
                    else if (Reader.IsStartElement(ELEM_NUM_OF_SETS))
                    {
                        // The count must be set before ReadSetData runs because that method loops
                        // up to m_NumSet. An out-of-range count is ignored by the setter, so the
                        // previous count governs how many sets are read.
                        m_NumSet = Int32.Parse(Reader.ReadElementString(ELEM_NUM_OF_SETS));
                        // The result is ignored: running out of input here ends the outer loop at
                        // end of file, and the method still returns true.
                        ReadSetData(Reader);
                    }
                    else if (Reader.IsStartElement(ELEM_NUM_OF_VIDEO_BLOCKS))
                    {
                        // A count of 0 or less leaves the block array as it was. On a fresh
                        // instance that is null, which makes the next call return false.
                        m_NumVideoBlock = Int32.Parse(Reader.ReadElementString(ELEM_NUM_OF_VIDEO_BLOCKS));
                        if (!ReadVideoBlockData(Reader))
                        {
                            // A block-level failure returns false at once with ErrorMessage still
                            // null; header fields and blocks read so far keep their new values.
                            Reader.Close();
                            return false;
                        }
                    }
                    else Reader.Read();
                }
                catch (Exception ep)
                {
                    // Any exception from parsing stops the loop. Values assigned before the
                    // failure remain in the object, so a false result can leave a partly updated
                    // model.
                    ErrorMessage = ep.Message;
                    Flg = false;
                    break;
                }
            }

            // The reader is closed on both the normal and the exception path, because the catch
            // only breaks out of the loop.
            Reader.Close();
            return Flg;
        }

        /// <summary>從xml判讀器中取得Set</summary>
        private bool ReadSetData(XmlReader reader)
        {
            // Returns false only when the reader or Set array is missing or end of file comes
            // before m_NumSet entries are complete.
            bool Flg = false;
            if (reader != null && Set != null)
            {
                int i = 0;
                // An entry is completed by Set_target_size, not by the closing Set tag. Set_ID has
                // to come before the size of the same entry; otherwise it is written into the
                // previous slot's successor. Example: count 2 with ID 1, size 100, ID 2, size 200
                // fills slots 0 and 1 in order.
                while (i < m_NumSet)
                {
                    // Checked before each step so a short file ends the loop instead of spinning
                    // at end of input.
                    if (reader.EOF) return false;
                    // Set is an array of structs, so setting a property through Set[i] changes the
                    // stored slot; the same code through a local copy would be lost.
                    if (reader.IsStartElement(ELEM_SET_ID)) Set[i].m_SetID = Int32.Parse(reader.ReadElementString(ELEM_SET_ID));
                    else if (reader.IsStartElement(ELEM_SET_TARGET_SIZE))
                    {
                        // UInt64.Parse throws on negative or non-numeric text; the exception
                        // propagates to the catch in ReadVencXml.
                        Set[i].m_SetTargetSize = UInt64.Parse(reader.ReadElementString(ELEM_SET_TARGET_SIZE));
                        i++;
                    }
                    else reader.Read();
                }
                Flg = true;
            }
            return Flg;
        }

        /// <summary>從xml判讀器中取得VideoBlock的資料</summary>
        private bool ReadVideoBlockData(XmlReader reader)
        {
            // Walks the blocks in order, routing each child element to VideoBlock[BlockIndex]. It
            // returns false when the array is null, input ends early or a nested reader fails.
            bool Flg = false;
            if (reader != null && VideoBlock != null)
            {
                int BlockIndex = 0;
                // m_NumVideoBlock is the array length, so the loop runs exactly as many blocks as
                // were allocated from the count element.
                while (BlockIndex < m_NumVideoBlock)
                {
                    if (reader.EOF) return false;
                    // Elements with the same name as header or encode-unit elements match here
                    // only while this loop owns the reader. Encode-unit children are consumed
                    // inside ReadEncodeUnitData, so the Time_code_select and Set_ID caught here
                    // are the block's own. Elements not listed, such as a stray
                    // Destination_pathname, fall through to Read and are skipped.
                    if (reader.IsStartElement(ELEM_CODEC_CLASS)) VideoBlock[BlockIndex].m_CodecClass = Int32.Parse(reader.ReadElementString(ELEM_CODEC_CLASS));
                    else if (reader.IsStartElement(ELEM_MPEG2_PROFILE_LEVEL)) VideoBlock[BlockIndex].m_MPEG2ProfileLevel = Int32.Parse(reader.ReadElementString(ELEM_MPEG2_PROFILE_LEVEL));
                    else if (reader.IsStartElement(ELEM_VIDEO_BLOCK_ID)) VideoBlock[BlockIndex].m_VideoBlockID = Int32.Parse(reader.ReadElementString(ELEM_VIDEO_BLOCK_ID));
                    else if (reader.IsStartElement(ELEM_NUM_OF_SEAMLESS_CONNECTS))
                    {
                        // Setting the count allocates fresh SeamlessConnectData objects for
                        // positive values. For 0 the array of a fresh block stays null, and the
                        // nested reader then reads nothing and returns true.
                        VideoBlock[BlockIndex].m_NumSeamlessConnects = Int32.Parse(reader.ReadElementString(ELEM_NUM_OF_SEAMLESS_CONNECTS));
                        //continue on ELEM_SEAMLESS_CONNECT
                        if (!ReadSeamlessConnectData(reader, BlockIndex)) return false;
                    }
                    else if (reader.IsStartElement(ELEM_CONTENT_CLASST)) VideoBlock[BlockIndex].m_ContentClass = Int32.Parse(reader.ReadElementString(ELEM_CONTENT_CLASST));
                    else if (reader.IsStartElement(ELEM_INVERSE_PULLDOWN)) VideoBlock[BlockIndex].m_InversePulldown = Int32.Parse(reader.ReadElementString(ELEM_INVERSE_PULLDOWN));
                    else if (reader.IsStartElement(ELEM_VIDEO_TIME_CODE_SELECT)) VideoBlock[BlockIndex].m_TimeCodeSelect = Int32.Parse(reader.ReadElementString(ELEM_VIDEO_TIME_CODE_SELECT));
                    else if (reader.IsStartElement(ELEM_VIDEO_TIME_CODE_FORMAT)) VideoBlock[BlockIndex].m_TimeCodeFormat = Int32.Parse(reader.ReadElementString(ELEM_VIDEO_TIME_CODE_FORMAT));
                    else if (reader.IsStartElement(ELEM_START_TIME_CODE_STAMP)) VideoBlock[BlockIndex].m_StartTimeCodeStamp = reader.ReadElementString(ELEM_START_TIME_CODE_STAMP);
                    else if (reader.IsStartElement(ELEM_VIDEO_SET_ID)) VideoBlock[BlockIndex].m_SetID = Int32.Parse(reader.ReadElementString(ELEM_VIDEO_SET_ID));
                    else if (reader.IsStartElement(ELEM_VIDEO_BLOCK_TARGET_SIZE)) VideoBlock[BlockIndex].m_VideoBlockTargetSize = UInt64.Parse(reader.ReadElementString(ELEM_VIDEO_BLOCK_TARGET_SIZE));
                    else if (reader.IsStartElement(ELEM_MAX_BIT_RATE)) VideoBlock[BlockIndex].m_MaxBitRate = Int32.Parse(reader.ReadElementString(ELEM_MAX_BIT_RATE));
                    else if (reader.IsStartElement(ELEM_AVERAGE_BIT_RATE)) VideoBlock[BlockIndex].m_AverageBitRate = Int32.Parse(reader.ReadElementString(ELEM_AVERAGE_BIT_RATE));
                    else if (reader.IsStartElement(ELEM_ENCODE_STYLE)) VideoBlock[BlockIndex].m_EncodeSytle = Int32.Parse(reader.ReadElementString(ELEM_ENCODE_STYLE));
                    else if (reader.IsStartElement(ELEM_ENCODE_MODE)) VideoBlock[BlockIndex].m_EncodeMode = Int32.Parse(reader.ReadElementString(ELEM_ENCODE_MODE));
                    else if (reader.IsStartElement(ELEM_FIELD_ORDER)) VideoBlock[BlockIndex].m_FieldOrder = Int32.Parse(reader.ReadElementString(ELEM_FIELD_ORDER));
                    else if (reader.IsStartElement(ELEM_VIDEO_TYPE)) VideoBlock[BlockIndex].m_VideoType = Int32.Parse(reader.ReadElementString(ELEM_VIDEO_TYPE));
                    else if (reader.IsStartElement(ELEM_GOP_TYPE)) VideoBlock[BlockIndex].m_GopType = Int32.Parse(reader.ReadElementString(ELEM_GOP_TYPE));
                    else if (reader.IsStartElement(ELEM_GOP_STRUCTURE_M)) VideoBlock[BlockIndex].m_GopStructureM = Int32.Parse(reader.ReadElementString(ELEM_GOP_STRUCTURE_M));
                    else if (reader.IsStartElement(ELEM_GOP_STRUCTURE_N)) VideoBlock[BlockIndex].m_GopStructureN = Int32.Parse(reader.ReadElementString(ELEM_GOP_STRUCTURE_N));
                    else if (reader.IsStartElement(ELEM_FILTER_LEVEL)) VideoBlock[BlockIndex].m_FilterLevel = Int32.Parse(reader.ReadElementString(ELEM_FILTER_LEVEL));
                    else if (reader.IsStartElement(ELEM_SHARP_EDGE_SOURCE)) VideoBlock[BlockIndex].m_SharpEdgeSource = Int32.Parse(reader.ReadElementString(ELEM_SHARP_EDGE_SOURCE));
                    else if (reader.IsStartElement(ELEM_USE_ACCESS_PNT)) VideoBlock[BlockIndex].m_UseAccessPnt = Int32.Parse(reader.ReadElementString(ELEM_USE_ACCESS_PNT));
                    else if (reader.IsStartElement(ELEM_DETECT_SCENE_CHANGE)) VideoBlock[BlockIndex].m_DetectSceneChange = Int32.Parse(reader.ReadElementString(ELEM_DETECT_SCENE_CHANGE));
                    else if (reader.IsStartElement(ELEM_COARSE_QUANTIZATION)) VideoBlock[BlockIndex].m_CoarseQuantization = Int32.Parse(reader.ReadElementString(ELEM_COARSE_QUANTIZATION));
                    else if (reader.IsStartElement(ELEM_MQUANT_DISABLE)) VideoBlock[BlockIndex].m_MquantDisable = Int32.Parse(reader.ReadElementString(ELEM_MQUANT_DISABLE));
                    else if (reader.IsStartElement(ELEM_MAX_RATE_LIMIT)) VideoBlock[BlockIndex].m_MaxRateLimit = Int32.Parse(reader.ReadElementString(ELEM_MAX_RATE_LIMIT));
                    else if (reader.IsStartElement(ELEM_MIN_RATE_LIMIT)) VideoBlock[BlockIndex].m_MinRateLimit = Int32.Parse(reader.ReadElementString(ELEM_MIN_RATE_LIMIT));
                    else if (reader.IsStartElement(ELEM_VIDEO_BLOCK_WEIGHT)) VideoBlock[BlockIndex].m_VideoBlockWeight = Int32.Parse(reader.ReadElementString(ELEM_VIDEO_BLOCK_WEIGHT));
                    else if (reader.IsStartElement(ELEM_NUM_OF_ACCESS_PNT))
                    {
                        // The setter allocates one AccessPntData per point for a positive count
                        // and sets the array to null for 0, so ReadAccessPntData reads nothing in
                        // that case.
                        VideoBlock[BlockIndex].m_NumAccessPnt = Int32.Parse(reader.ReadElementString(ELEM_NUM_OF_ACCESS_PNT));
                        // With this spelling a positive count also turns Use_access_point on. A
                        // count of 0 leaves whatever Use_access_point value was read before, or
                        // the default 0.
                        if (VideoBlock[BlockIndex].m_NumAccessPnt > 0) VideoBlock[BlockIndex].m_UseAccessPnt = 1;
                        //continue on ELEM_ACCESS_PNT
                        if (!ReadAccessPntData(reader, BlockIndex)) return false;
                    }
                    else if (reader.IsStartElement(ELEM_NUM_ACCESS_PNT))
                    {
                        // The other spelling only records the count and reads the points;
                        // Use_access_point keeps the value read from its own element.
                        VideoBlock[BlockIndex].m_NumAccessPnt = Int32.Parse(reader.ReadElementString(ELEM_NUM_ACCESS_PNT));
                        //continue on ELEM_ACCESS_PNT
                        if (!ReadAccessPntData(reader, BlockIndex)) return false;
                    }
                    else if (reader.IsStartElement(ELEM_NUM_OF_ENCODE_UNITS))
                    {
                        // Allocates the encode units for a positive count. With 0 the fresh
                        // block's array stays null, ReadEncodeUnitData returns false and the whole
                        // read fails, so each block needs at least one unit.
                        VideoBlock[BlockIndex].m_NumEncodeUnit = Int32.Parse(reader.ReadElementString(ELEM_NUM_OF_ENCODE_UNITS));
                        //continue on ELEM_ENCODE_UNIT
                        if (!ReadEncodeUnitData(reader, BlockIndex)) return false;
                        // The block index advances only after its encode units are consumed.
                        // Elements met after this point are credited to the next block, so each
                        // block must end with its units.
                        BlockIndex++;
                    }
                    else reader.Read();
                }
                // Reached only after every allocated block has completed its encode units.
                Flg = true;
            }
            return Flg;
        }

        /// <summary>從xml判讀器中取得Seamless_Connect的資料</summary>
        private bool ReadSeamlessConnectData(XmlReader reader, int VideoBlockIndex)
        {
            // Starts true and only changes through the early return at end of file; a null array
            // or zero count counts as success.
            bool Flg = true;
            // The array is null when the count was 0 on a fresh block, which skips reading
            // entirely.
            if (reader != null && VideoBlock[VideoBlockIndex].SeamlessConnectData != null)
            {
                int i = 0;
                // Scans forward, skipping any other node, until the declared number of
                // Seamless_connection values has been read. Example: count 2 reads the next two
                // such elements into slots 0 and 1.
                while (i < VideoBlock[VideoBlockIndex].m_NumSeamlessConnects)
                {
                    if (reader.EOF) return false;
                    if (reader.IsStartElement(ELEM_SEAMLESS_CONNECT))
                    {
                        // Int32.Parse failures propagate to ReadVencXml's catch rather than
                        // producing a false result here.
                        VideoBlock[VideoBlockIndex].SeamlessConnectData[i].m_SeamlessConnect = Int32.Parse(reader.ReadElementString(ELEM_SEAMLESS_CONNECT));
                        i++;

                    }
                    else reader.Read();
                }
            }
            return Flg;
        }

        /// <summary>從xml判讀器中取得Access_Point的資料</summary>
        private bool ReadAccessPntData(XmlReader reader, int VideoBlockIndex)
        {
            // Same pattern as the seamless reader: success unless end of file comes before the
            // declared number of Access_point values.
            bool Flg = true;
            if (reader != null && VideoBlock[VideoBlockIndex].AccessPntData != null)
            {
                int i = 0;
                // The bound is the array length set by the count element, so it always matches the
                // number of allocated slots.
                while (i < VideoBlock[VideoBlockIndex].m_NumAccessPnt)
                {
                    if (reader.EOF) return false;
                    if (reader.IsStartElement(ELEM_ACCESS_PNT))
                    {
                        VideoBlock[VideoBlockIndex].AccessPntData[i].m_AccessPnt = Int32.Parse(reader.ReadElementString(ELEM_ACCESS_PNT));
                        i++;

                    }
                    else reader.Read();
                }
            }
            return Flg;
        }

        /// <summary>從xml判讀器中取得EncodeUnit(VideoBlockIndex)的資料</summary>
        private bool ReadEncodeUnitData(XmlReader reader, int VideoBlockIndex)
        {
            // Returns false when the block has no encode-unit array or input ends early. Otherwise
            // it fills units in order and leaves the reader just past the last unit's
            // Temporary_pathname.
            bool Flg = false;
            if (reader != null && VideoBlock[VideoBlockIndex].EncodeUnitData != null)
            {
                int UnitIndex = 0;
                // Example: count 2 fills unit 0 until the first Temporary_pathname, then unit 1
                // until the second, then stops.
                while (UnitIndex < VideoBlock[VideoBlockIndex].m_NumEncodeUnit)
                {
                    if (reader.EOF) return false;
                    // Every optional element in a unit is matched by name, so fields absent from
                    // the file keep the EncodeUnitData constructor defaults. Matching
                    // Time_code_select, closed-caption and path names here fills the unit, not the
                    // block or the header.
                    if (reader.IsStartElement(ELEM_ENCODE_STATUS)) VideoBlock[VideoBlockIndex].EncodeUnitData[UnitIndex].m_EncodeStatus = Int32.Parse(reader.ReadElementString(ELEM_ENCODE_STATUS));
                    else if (reader.IsStartElement(ELEM_VINF_FILE_NAME)) VideoBlock[VideoBlockIndex].EncodeUnitData[UnitIndex].m_VinfFileName = reader.ReadElementString(ELEM_VINF_FILE_NAME);
                    else if (reader.IsStartElement(ELEM_ENCODE_TIME_CODE_SELECT)) VideoBlock[VideoBlockIndex].EncodeUnitData[UnitIndex].m_TimeCodeSelect = Int32.Parse(reader.ReadElementString(ELEM_ENCODE_TIME_CODE_SELECT));
                    else if (reader.IsStartElement(ELEM_ENCODE_TIME_CODE_FORMAT)) VideoBlock[VideoBlockIndex].EncodeUnitData[UnitIndex].m_TimeCodeFormat = Int32.Parse(reader.ReadElementString(ELEM_ENCODE_TIME_CODE_FORMAT));
                    else if (reader.IsStartElement(ELEM_ENCODE_UPPER_CROPPING_LINES)) VideoBlock[VideoBlockIndex].EncodeUnitData[UnitIndex].m_UpperCroppingLines = Int32.Parse(reader.ReadElementString(ELEM_ENCODE_UPPER_CROPPING_LINES));
                    else if (reader.IsStartElement(ELEM_ENCODE_START_TIME_CODE)) VideoBlock[VideoBlockIndex].EncodeUnitData[UnitIndex].m_StartTimeCode = reader.ReadElementString(ELEM_ENCODE_START_TIME_CODE);
                    else if (reader.IsStartElement(ELEM_ENCODE_END_TIME_CODE)) VideoBlock[VideoBlockIndex].EncodeUnitData[UnitIndex].m_EndTimeCode = reader.ReadElementString(ELEM_ENCODE_END_TIME_CODE);
                    else if (reader.IsStartElement(ELEM_ENCODE_TIME_CODE_STAMP)) VideoBlock[VideoBlockIndex].EncodeUnitData[UnitIndex].m_TimeCodeStamp = reader.ReadElementString(ELEM_ENCODE_TIME_CODE_STAMP);
                    else if (reader.IsStartElement(ELEM_ENCODE_CLOSED_CAPTION_INSERT_FLAG)) VideoBlock[VideoBlockIndex].EncodeUnitData[UnitIndex].m_ClosedCaptionInsertFlg = Int32.Parse(reader.ReadElementString(ELEM_ENCODE_CLOSED_CAPTION_INSERT_FLAG));
                    else if (reader.IsStartElement(ELEM_ENCODE_CLOSED_CAPTION_FILE_NAME)) VideoBlock[VideoBlockIndex].EncodeUnitData[UnitIndex].m_ClosedCaptionFile = reader.ReadElementString(ELEM_ENCODE_CLOSED_CAPTION_FILE_NAME);
                    else if (reader.IsStartElement(ELEM_ENCODE_CLOSED_CAPTION_PATH)) VideoBlock[VideoBlockIndex].EncodeUnitData[UnitIndex].m_ClosedCaptionPath = reader.ReadElementString(ELEM_ENCODE_CLOSED_CAPTION_PATH);
                    else if (reader.IsStartElement(ELEM_ENCODE_SOURCE_ID)) VideoBlock[VideoBlockIndex].EncodeUnitData[UnitIndex].m_SourceID = reader.ReadElementString(ELEM_ENCODE_SOURCE_ID);
                    else if (reader.IsStartElement(ELEM_ENCODE_DESTI_FILE_PREFIX)) VideoBlock[VideoBlockIndex].EncodeUnitData[UnitIndex].m_DestiFilePrefix = reader.ReadElementString(ELEM_ENCODE_DESTI_FILE_PREFIX);
                    else if (reader.IsStartElement(ELEM_ENCODE_DESTI_PATH)) VideoBlock[VideoBlockIndex].EncodeUnitData[UnitIndex].m_DestiPath = reader.ReadElementString(ELEM_ENCODE_DESTI_PATH);
                    else if (reader.IsStartElement(ELEM_ENCODE_INTER_PAHT)) VideoBlock[VideoBlockIndex].EncodeUnitData[UnitIndex].m_InterPath = reader.ReadElementString(ELEM_ENCODE_INTER_PAHT);
                    else if (reader.IsStartElement(ELEM_ENCODE_TEMP_PATH))
                    {
                        // Temporary_pathname is treated as the end of a unit. Elements of a unit
                        // that come after it would be written to the next unit, or skipped once
                        // the last unit is complete.
                        VideoBlock[VideoBlockIndex].EncodeUnitData[UnitIndex].m_TempPath = reader.ReadElementString(ELEM_ENCODE_TEMP_PATH);
                        UnitIndex++;
                    }
                    else reader.Read();
                }
                // Reached only after all declared units are complete.
                Flg = true;
            }
            return Flg;
        }
        #endregion

        #region //// data classes ////
        /// <summary>Set資料</summary>
        public struct SetData
        {
            /// <summary>
            /// SetData is a value type, so copying Set[i] into a variable gives an independent
            /// copy; writes through that copy do not reach the array.
            /// </summary>
            private int SetID;
            private ulong SetTargetSize;

            /// <summary>
            /// Resets the entry to the given ID and a target size of 0; used by the constructor and
            /// by the m_NumSet setter.
            /// </summary>
            public void Init(int ID)
            {
                SetID = ID;
                SetTargetSize = 0;
            }

            public int m_SetID
            {
                get { return SetID; }
                set { SetID = value; }
            }
            /// <summary>
            /// Unsigned 64-bit, matching the UInt64.Parse used in ReadSetData; negative sizes
            /// cannot be represented.
            /// </summary>
            public ulong m_SetTargetSize
            {
                get { return SetTargetSize; }
                set { SetTargetSize = value; }
            }
        }

        /// <summary>Seamless_connection資料</summary>
        public class SeamlessConnectData
        {
            /// <summary>
            /// Holds one Seamless_connection value; a block keeps an array of these sized by its
            /// seamless count.
            /// </summary>
            private int SeamlessConnect;

            public SeamlessConnectData()
            {
                SeamlessConnect = 0;
            }

            /// <summary>
            /// Copies the value from another instance and throws NullReferenceException if Data is
            /// null. VideoBlockData.SetData uses it to copy element by element.
            /// </summary>
            public void SetData(SeamlessConnectData Data)
            {
                SeamlessConnect = Data.m_SeamlessConnect;
            }

            public int m_SeamlessConnect
            {
                get { return SeamlessConnect; }
                set { SeamlessConnect = value; }
            }

            /// <summary>
            /// MemberwiseClone copies the single int, giving an independent object.
            /// </summary>
            public SeamlessConnectData Clone()
            {
                return (SeamlessConnectData)MemberwiseClone();
            }
        }

        /// <summary>Access_point資料</summary>
        public class AccessPntData
        {
            /// <summary>
            /// Holds one Access_point value; a block keeps an array of these sized by its
            /// access-point count.
            /// </summary>
            private int AccessPnt;

            public AccessPntData()
            {
                AccessPnt = 0;
            }

            /// <summary>
            /// Copies the value from another instance; Data must not be null.
            /// </summary>
            public void SetData(AccessPntData Data)
            {
                AccessPnt = Data.m_AccessPnt;
            }

            public int m_AccessPnt
            {
                get { return AccessPnt; }
                set { AccessPnt = value; }
            }

            /// <summary>
            /// The only field is an int, so the memberwise copy is independent of the original.
            /// </summary>
            public AccessPntData Clone()
            {
                return (AccessPntData)MemberwiseClone();
            }
        }

        /// <summary>EncodeUnit資料</summary>
        public class EncodeUnitData
        {
            /// <summary>
            /// Per-unit settings; unit-level time code, closed-caption and path values sit beside
            /// the header values of the same name.
            /// </summary>
            private int EncodeStatus;
            private string VinfFileName;
            private int TimeCodeSelect;
            private int TimeCodeFormat;
            private int UpperCroppingLines;
            private string StartTimeCode;
            private string EndTimeCode;
            private string TimeCodeStamp;
            private int ClosedCaptionInsertFlg;
            private string ClosedCaptionFile;
            private string ClosedCapthonPath;
            private string SourceID;
            private string DestiFilePrefix;
            private string DestiPath;
            private string InterPath;
            private string TempPath;

            /// <summary>
            /// Defaults that remain for any element a unit leaves out. Time codes start as
            /// "00:00:00:00" and TimeCodeFormat as 1, matching the header constructor's default.
            /// </summary>
            public EncodeUnitData()
            {
                EncodeStatus = 0;
                VinfFileName = "";
                TimeCodeSelect = 0;
                TimeCodeFormat = 1;
                UpperCroppingLines = 0;
                StartTimeCode = "00:00:00:00";
                EndTimeCode = "00:00:00:00";
                // The stamp starts as the same text as the start time code; strings are immutable,
                // so later changes to StartTimeCode do not change it.
                TimeCodeStamp = StartTimeCode;
                ClosedCaptionInsertFlg = -9;
                ClosedCaptionFile = "";
                ClosedCapthonPath = "";
                SourceID = "";
                DestiFilePrefix = "";
                DestiPath = "";
                InterPath = "";
                TempPath = "";
            }

            /// <summary>
            /// Copies all sixteen fields. String fields end up sharing the same string instances,
            /// which cannot change, so the copy behaves independently. Data must not be null.
            /// </summary>
            public void SetData(EncodeUnitData Data)
            {
                EncodeStatus = Data.m_EncodeStatus;
                VinfFileName = Data.m_VinfFileName;
                TimeCodeSelect = Data.m_TimeCodeSelect;
                TimeCodeFormat = Data.m_TimeCodeFormat;
                // Reads the private field of the other instance directly, which C# allows within
                // the same class; the value equals Data.m_UpperCroppingLines.
                UpperCroppingLines = Data.UpperCroppingLines;
                StartTimeCode = Data.m_StartTimeCode;
                EndTimeCode = Data.m_EndTimeCode;
                TimeCodeStamp = Data.m_TimeCodeStamp;
                ClosedCaptionInsertFlg = Data.m_ClosedCaptionInsertFlg;
                ClosedCaptionFile = Data.m_ClosedCaptionFile;
                ClosedCapthonPath = Data.m_ClosedCaptionPath;
                SourceID = Data.m_SourceID;
                DestiFilePrefix = Data.m_DestiFilePrefix;
                DestiPath = Data.m_DestiPath;
                InterPath = Data.m_InterPath;
                TempPath = Data.m_TempPath;
            }

            public int m_EncodeStatus
            {
                get { return EncodeStatus; }
                set { EncodeStatus = value; }
            }
            public string m_VinfFileName
            {
                get { return VinfFileName; }
                set { VinfFileName = value; }
            }
            public int m_TimeCodeSelect
            {
                get { return TimeCodeSelect; }
                set { TimeCodeSelect = value; }
            }
            public int m_TimeCodeFormat
            {
                get { return TimeCodeFormat; }
                set { TimeCodeFormat = value; }
            }
            public string m_TimeCodeStamp
            {
                get { return TimeCodeStamp; }
                set { TimeCodeStamp = value; }
            }
            public int m_UpperCroppingLines
            {
                get { return UpperCroppingLines; }
                set { UpperCroppingLines = value; }
            }
            public string m_StartTimeCode
            {
                get { return StartTimeCode; }
                set { StartTimeCode = value; }
            }
            public string m_EndTimeCode
            {
                get { return EndTimeCode; }
                set { EndTimeCode = value; }
            }
            public int m_ClosedCaptionInsertFlg
            {
                get { return ClosedCaptionInsertFlg; }
                set { ClosedCaptionInsertFlg = value; }
            }
            public string m_ClosedCaptionFile
            {
                get { return ClosedCaptionFile; }
                set { ClosedCaptionFile = value; }
            }
            public string m_ClosedCaptionPath
            {
                get { return ClosedCapthonPath; }
                set { ClosedCapthonPath = value; }
            }
            public string m_SourceID
            {
                get { return SourceID; }
                set { SourceID = value; }
            }
            public string m_DestiFilePrefix
            {
                get { return DestiFilePrefix; }
                set { DestiFilePrefix = value; }
            }
            public string m_DestiPath
            {
                get { return DestiPath; }
                set { DestiPath = value; }
            }
            public string m_InterPath
            {
                get { return InterPath; }
                set { InterPath = value; }
            }
            public string m_TempPath
            {
                get { return TempPath; }
                set { TempPath = value; }
            }

            /// <summary>
            /// All fields are ints or strings, so the memberwise clone acts as an independent copy.
            /// </summary>
            public EncodeUnitData Clone()
            {
                return (EncodeUnitData)MemberwiseClone();
            }
        }

        /// <summary>VideoBlock資料</summary>
        public class VideoBlockData
        {
            /// <summary>
            /// One video block's encoder settings. The three public arrays are sized only through
            /// the m_NumSeamlessConnects, m_NumAccessPnt and m_NumEncodeUnit setters during a read.
            /// </summary>
            private int CodecClass;
            private int MPEG2ProfileLevel;
            private int VideoBlockID;
            /// <summary>
            /// Public so the read methods can index it. m_NumSeamlessConnects reports its length,
            /// or 0 when it is null.
            /// </summary>
            public SeamlessConnectData[] SeamlessConnectData;
            private int ContentClass;
            private int InversePulldown;
            private int TimeCodeSelect;
            private int TimeCodeFormat;
            private string StartTimeCodeStamp;
            private int SetID;
            private ulong VideoBlockTargetSize;
            private int MaxBitRate;
            private int AverageBitRate;
            private int EncodeSytle;
            private int EncodeMode;
            private int FieldOrder;
            private int GopType;
            private int VideoType;
            private int GopStructureM;
            private int GopStructureN;
            private int FilterLevel;
            private int SharpEdgeSource;
            private int UseAccessPnt;
            private int DetectSceneChange;
            private int CoarseQuantization;
            private int MquantDisable;
            private int MaxRateLimit;
            private int MinRateLimit;
            private int VideoBlockWeight;
            /// <summary>
            /// Null until a positive access-point count is assigned; assigning 0 sets it back to
            /// null.
            /// </summary>
            public AccessPntData[] AccessPntData;
            /// <summary>
            /// Null until a positive encode-unit count is assigned; ReadEncodeUnitData fails while
            /// it is null.
            /// </summary>
            public EncodeUnitData[] EncodeUnitData;

            /// <summary>
            /// Defaults cover every element a file omits for this block. The child arrays start
            /// null, so every count getter reports 0 until a count is assigned.
            /// </summary>
            public VideoBlockData()
            {
                CodecClass = 2;
                MPEG2ProfileLevel = 1;
                VideoBlockID = 0;
                SeamlessConnectData = null;
                ContentClass = 0;
                InversePulldown = 0;
                TimeCodeSelect = 0;
                TimeCodeFormat = 1;
                StartTimeCodeStamp = "00:00:00:00";
                SetID = 0;
                VideoBlockTargetSize = 0;
                MaxBitRate = 400;
                AverageBitRate = 400;
                EncodeSytle = 1;
                EncodeMode = 0;
                FieldOrder = 0;
                GopType = 0;
                VideoType = 0;
                GopStructureM = 3;
                GopStructureN = 15;
                FilterLevel = 3;
                SharpEdgeSource = 0;
                UseAccessPnt = 0;
                DetectSceneChange = 1;
                CoarseQuantization = 0;
                MquantDisable = 0;
                MaxRateLimit = 400;
                MinRateLimit = 99;
                VideoBlockWeight = 100;
                AccessPntData = null;
                EncodeUnitData = null;
            }

            /// <summary>
            /// Copies another block, reallocating the child arrays through the count setters and
            /// then copying each element with its own SetData. The result does not share element
            /// objects with Data. Example: a source with 3 encode units gives this block 3 new
            /// EncodeUnitData objects filled from the source.
            /// </summary>
            public void SetData(VideoBlockData Data)
            {
                CodecClass = Data.m_CodecClass;
                MPEG2ProfileLevel = Data.m_MPEG2ProfileLevel;
                VideoBlockID = Data.m_VideoBlockID;
                // For a positive count the setter replaces the array, so the loop bound from Data
                // matches this array's new length. For a source count of 0 the setter does nothing
                // and this block keeps its existing seamless array.
                m_NumSeamlessConnects = Data.m_NumSeamlessConnects;
                for (int i = 0; i < Data.m_NumSeamlessConnects; i++) { SeamlessConnectData[i].SetData(Data.SeamlessConnectData[i]); }
                ContentClass = Data.m_ContentClass;
                InversePulldown = Data.m_InversePulldown;
                TimeCodeSelect = Data.m_TimeCodeSelect;
                TimeCodeFormat = Data.m_TimeCodeFormat;
                StartTimeCodeStamp = Data.m_StartTimeCodeStamp;
                SetID = Data.m_SetID;
                VideoBlockTargetSize = Data.m_VideoBlockTargetSize;
                MaxBitRate = Data.m_MaxBitRate;
                AverageBitRate = Data.m_AverageBitRate;
                EncodeSytle = Data.m_EncodeSytle;
                EncodeMode = Data.m_EncodeMode;
                FieldOrder = Data.m_FieldOrder;
                GopType = Data.m_GopType;
                VideoType = Data.m_VideoType;
                GopStructureM = Data.m_GopStructureM;
                GopStructureN = Data.m_GopStructureN;
                FilterLevel = Data.m_FilterLevel;
                SharpEdgeSource = Data.m_SharpEdgeSource;
                UseAccessPnt = Data.m_UseAccessPnt;
                DetectSceneChange = Data.m_DetectSceneChange;
                CoarseQuantization = Data.m_CoarseQuantization;
                MquantDisable = Data.m_MquantDisable;
                MaxRateLimit = Data.m_MaxRateLimit;
                MinRateLimit = Data.m_MinRateLimit;
                VideoBlockWeight = Data.m_VideoBlockWeight;
                // Unlike the seamless and encode-unit counts, a source count of 0 here sets this
                // block's access-point array to null.
                m_NumAccessPnt = Data.m_NumAccessPnt;
                for (int i = 0; i < Data.m_NumAccessPnt; i++) { AccessPntData[i].SetData(Data.AccessPntData[i]); }
                // A source with no encode units leaves this block's existing encode-unit array in
                // place, because the setter ignores 0 and the loop copies nothing.
                m_NumEncodeUnit = Data.m_NumEncodeUnit;
                for (int i = 0; i < Data.m_NumEncodeUnit; i++) { EncodeUnitData[i].SetData(Data.EncodeUnitData[i]); }
            }

            public int m_CodecClass
            {
                get { return CodecClass; }
                set { CodecClass = value; }
            }
            public int m_MPEG2ProfileLevel
            {
                get { return MPEG2ProfileLevel; }
                set { MPEG2ProfileLevel = value; }
            }
            public int m_VideoBlockID
            {
                get { return VideoBlockID; }
                set { VideoBlockID = value; }
            }
            /// <summary>Seamless_connection數目</summary>
            public int m_NumSeamlessConnects
            {
                // Derived from the array length rather than stored, so the count and the array
                // cannot disagree.
                get
                {
                    if (SeamlessConnectData == null) return 0;
                    else return SeamlessConnectData.Length;
                }
                set
                {
                    // Zero or negative values are ignored and leave the current array, including a
                    // null one, unchanged.
                    if (value > 0)
                    {
                        // A positive value always allocates a new array with fresh zeroed
                        // elements, dropping any earlier connections.
                        SeamlessConnectData = new SeamlessConnectData[value];
                        for (int i = 0; i < value; i++) { SeamlessConnectData[i] = new SeamlessConnectData(); }
                    }
                }
            }
            public int m_ContentClass
            {
                get { return ContentClass; }
                set { ContentClass = value; }
            }
            public int m_InversePulldown
            {
                get { return InversePulldown; }
                set { InversePulldown = value; }
            }
            public int m_TimeCodeSelect
            {
                get { return TimeCodeSelect; }
                set { TimeCodeSelect = value; }
            }
            public int m_TimeCodeFormat
            {
                get { return TimeCodeFormat; }
                set { TimeCodeFormat = value; }
            }
            public string m_StartTimeCodeStamp
            {
                get { return StartTimeCodeStamp; }
                set { StartTimeCodeStamp = value; }
            }
            public int m_SetID
            {
                get { return SetID; }
                set { SetID = value; }
            }
            public ulong m_VideoBlockTargetSize
            {
                get { return VideoBlockTargetSize; }
                set { VideoBlockTargetSize = value; }
            }
            public int m_MaxBitRate
            {
                get { return MaxBitRate; }
                set { MaxBitRate = value; }
            }
            public int m_AverageBitRate
            {
                get { return AverageBitRate; }
                set { AverageBitRate = value; }
            }
            public int m_EncodeSytle
            {
                get { return EncodeSytle; }
                set { EncodeSytle = value; }
            }
            public int m_EncodeMode
            {
                get { return EncodeMode; }
                set { EncodeMode = value; }
            }
            public int m_FieldOrder
            {
                get { return FieldOrder; }
                set { FieldOrder = value; }
            }
            public int m_VideoType
            {
                get { return VideoType; }
                set { VideoType = value; }
            }
            public int m_GopType
            {
                get { return GopType; }
                set { GopType = value; }
            }
            public int m_GopStructureM
            {
                get { return GopStructureM; }
                set { GopStructureM = value; }
            }
            public int m_GopStructureN
            {
                get { return GopStructureN; }
                set { GopStructureN = value; }
            }
            public int m_FilterLevel
            {
                get { return FilterLevel; }
                set { FilterLevel = value; }
            }
            public int m_SharpEdgeSource
            {
                get { return SharpEdgeSource; }
                set { SharpEdgeSource = value; }
            }
            public int m_UseAccessPnt
            {
                get { return UseAccessPnt; }
                set { UseAccessPnt = value; }
            }
            public int m_DetectSceneChange
            {
                get { return DetectSceneChange; }
                set { DetectSceneChange = value; }
            }
            public int m_CoarseQuantization
            {
                get { return CoarseQuantization; }
                set { CoarseQuantization = value; }
            }
            public int m_MquantDisable
            {
                get { return MquantDisable; }
                set { MquantDisable = value; }
            }
            public int m_MaxRateLimit
            {
                get { return MaxRateLimit; }
                set { MaxRateLimit = value; }
            }
            public int m_MinRateLimit
            {
                get { return MinRateLimit; }
                set { MinRateLimit = value; }
            }
            public int m_VideoBlockWeight
            {
                get { return VideoBlockWeight; }
                set { VideoBlockWeight = value; }
            }
            /// <summary>Access_point數目</summary>
            public int m_NumAccessPnt
            {
                // Derived from the array length; a null array reads as 0.
                get
                {
                    if (AccessPntData == null) return 0;
                    else return AccessPntData.Length;
                }
                set
                {
                    // A positive value allocates fresh elements with AccessPnt 0. Any other value
                    // sets the array to null, so ReadAccessPntData then reads nothing.
                    if (value > 0)
                    {
                        AccessPntData = new AccessPntData[value];
                        for (int i = 0; i < value; i++) { AccessPntData[i] = new AccessPntData(); }
                    }
                    else AccessPntData = null;
                }
            }
            /// <summary>EncodeUnit數目</summary>
            public int m_NumEncodeUnit
            {
                // Derived from the array length; a null array reads as 0.
                get
                {
                    if (EncodeUnitData == null) return 0;
                    else return EncodeUnitData.Length;
                }
                set
                {
                    // A positive value allocates fresh EncodeUnitData objects with constructor
                    // defaults. Zero or negative values leave the current array unchanged.
                    if (value > 0)
                    {
                        EncodeUnitData = new EncodeUnitData[value];
                        for (int i = 0; i < value; i++) { EncodeUnitData[i] = new EncodeUnitData(); }
                    }
                }
            }

            /// <summary>
            /// MemberwiseClone copies only references for the three arrays, so the clone and the
            /// original share the same child elements and changes through either appear in both.
            /// SetData produces separate child objects instead.
            /// </summary>
            public VideoBlockData Clone()
            {
                return (VideoBlockData)MemberwiseClone();
            }
        }
        #endregion
    }
}
