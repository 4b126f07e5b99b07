/*
 * Builds the in-memory description of a single Blu-ray clip named "00001" from the streams listed
 * in a DICProject, and declares the record classes that make up that description. ClipCreater
 * reads the project's stream list and mux directory and fills clip info with fixed values. It
 * derives one ATC/STC sequence whose presentation window starts at START_PTS, and one program
 * sequence with a coding-info entry for each stream. If a stream has a coding type or
 * elementary-stream type the builder does not handle, the whole result is null. The other classes
 * only hold fields, and many keep defaults such as -1 or null that the builder leaves untouched.
 */
using System;
using System.IO;
using DiscImageCreator.DCCommon;

namespace DiscImageCreator.DCAuthoring.Clip
{
	/// <summary>
	/// Each call to CreateClipData builds a fresh object graph from whatever the project holds at
	/// that moment.
	/// </summary>
	public class ClipCreater
	{
		/// <summary>
		/// Shared by every builder method: strm_list sizes and fills the per-stream arrays, and
		/// mux_dir roots the output paths.
		/// </summary>
		private DICProject m_proj;
		// 3sec
		private uint START_PTS = 270000;

		/// <summary>
		/// Only stores the reference; nothing is read from the project until CreateClipData runs.
		/// </summary>
		public ClipCreater(DICProject proj)
		{
			m_proj = proj;
		}

		/// <summary>
		/// Builds the parts in a fixed order: clip info, sequence info, program info, then
		/// directories. Sequence info is built before the program-info check, so CreateSTC_sequence
		/// reads strm_list[0] even for clips that are later rejected. strm_list therefore needs at
		/// least one entry.
		/// </summary>
		public clipData CreateClipData()
		{
			clipData clipdata = new clipData();
			clipdata.name = "00001";
			clipdata.clipInfo = CreateClipInfo();
			clipdata.sequenceInfo = CreateSequenceInfo();
			clipdata.programInfo = CreateProgramInfo();

			// Null program info means some stream could not be described, so the partly filled
			// clipdata is dropped and callers must check for null. extensionData is never assigned
			// and stays null.
			if( clipdata.programInfo == null ) {
				return null;
			}

			clipdata.m2tsDirectoryList = CreateM2TSDirectoryList();

			return clipdata;
		}

		private M2TSDirectoryList CreateM2TSDirectoryList()
		{
			M2TSDirectoryList list = new M2TSDirectoryList();
			// Both paths hang off mux_dir with backslash separators. With mux_dir "C:\out", the
			// intermediate directory is "C:\out\temp\00001".
			list.TS_Intermediatefile_dir = m_proj.mux_dir + "\\temp\\00001";
			list.TS_M2TS_output_dir = m_proj.mux_dir + "\\root\\BDMV\\STREAM";
			return list;
		}

		private ProgramInfo CreateProgramInfo()
		{
			ProgramInfo program = new ProgramInfo();
			program.program_sequence = new Program_sequence[1];

			// プログラムシーケンス情報(単一PID対応)
			program.program_sequence[0] = CreateProgram_sequence();
			// A null sequence is passed upward so CreateClipData can reject the whole clip.
			if (program.program_sequence[0] == null) {
				return null;
			}

			return program;
		}
		private Program_sequence CreateProgram_sequence()
		{
			Program_sequence pgms = new Program_sequence();

			// PID指定無し
			pgms.streams_in_ps = new Streams_in_ps[m_proj.strm_list.Count];
			// Streams keep their strm_list order, so entry i here and entry i in CreateESData_TS
			// describe the same stream. The loop stops at the first stream that cannot be
			// described.
			for (int i = 0; i < m_proj.strm_list.Count; i++) {
				pgms.streams_in_ps[i] = CreateStreams_in_ps(m_proj.strm_list[i]);
				if (pgms.streams_in_ps[i] == null) {
					return null;
				}
			}

			return pgms;
		}
		private Streams_in_ps CreateStreams_in_ps(DICStreamDataBase data)
		{
			Streams_in_ps strm = new Streams_in_ps();
			// This branch admits MPEG4, MPEG2 and VC1 coding types and casts to DICVideoData, so
			// the cast throws InvalidCastException if the object is not of that type. The video
			// builder is chosen later by ves.esType, not by this coding type.
			if (data.stream_coding_type == DICStreamDataBase.STREAM_CODING_TYPE.MPEG4
				|| data.stream_coding_type == DICStreamDataBase.STREAM_CODING_TYPE.MPEG2
				|| data.stream_coding_type == DICStreamDataBase.STREAM_CODING_TYPE.VC1) {
				strm.stream_PID = data.stream_PID;
				strm.streamCodingInfo = CreateStreamCodingInfoVideo((DICVideoData)data);
				// A stream with coding type VC1 passes the check above but gets null here, because
				// CreateStreamCodingInfoVideo rejects VC1_Video. That null makes the whole clip
				// null.
				if (strm.streamCodingInfo == null) {
					return null;
				}
			} else if (data.stream_coding_type == DICStreamDataBase.STREAM_CODING_TYPE.LPCM) {
				strm.stream_PID = data.stream_PID;
				strm.streamCodingInfo = CreateStreamCodingInfoAudio((DICAudioData)data);
			} else {
				return null;
			}

			return strm;
		}
		private StreamCodingInfo CreateStreamCodingInfoVideo(DICVideoData data)
		{
			StreamCodingInfoVideo info = new StreamCodingInfoVideo();

            // Branches on the elementary stream's own type and casts data to the matching
            // subclass. VC1_Video and unknown types return before any common field is set.
            switch (data.ves.esType) {
                case ESType.MPEG2_Video:
					info.videoStreamInfo = CreateMpeg2_video_stream((DICMpeg2Data)data);
					break;
                case ESType.MPEG4_Video:
					info.videoStreamInfo = CreateMpeg4_video_stream((DICMpeg4Data)data);
					break;
                case ESType.VC1_Video:
					return null;
				default:
					return null;
			}

			// The common video fields are copied only after the codec-specific part has been
			// built. Enum values are narrowed to byte by cast.
			info.stream_coding_type = (byte)data.stream_coding_type;
			info.video_format = (byte)data.video_format;
			info.frame_rate = (byte)data.frame_rate;
			info.aspect_ratio = (byte)data.aspect_ratio;
			// Each stream gets its own ISRC instance, so editing one stream's ISRC later does not
			// change another's.
			info.isrc = CreateISRC();
			info.cc_flag = false;

			return info;
		}

		private MPEG2_video_stream CreateMpeg2_video_stream(DICMpeg2Data data)
		{
			MPEG2_video_stream info = new MPEG2_video_stream();

			// Values are copied straight from the parsed data; the profile/level value is narrowed
			// to one byte.
			info.profile_and_level_indicator = (byte)data.profile_level;
			info.progressive_sequence = data.progressive_sequence;
			info.horizontal_size_value = data.horizonal_size_value;
			info.vertical_size_value = data.vertical_size_value;


			return info;
		}

		private MPEG4_video_stream CreateMpeg4_video_stream(DICMpeg4Data data)
		{
			MPEG4_video_stream info = new MPEG4_video_stream();

			// Only these four values are set, so avcVideoDescriptor and avcTimingAndHRDDescriptor
			// stay null.
			info.profile_idc = (int)data.profile_idc;
			info.level_idc = (int)data.level_idc;
			info.frame_mbs_only_flag = data.frame_mbs_only_flag;
			info.long_GOP = data.long_GOP;

			return info;
		}

		private StreamCodingInfo CreateStreamCodingInfoAudio(DICAudioData data)
		{
			StreamCodingInfoAudio info = new StreamCodingInfoAudio();

			// Unlike the video path, stream_coding_type is set before the type check. If esType is
			// not LPCM_Audio, the method still returns null.
			info.stream_coding_type = (byte)data.stream_coding_type;

			switch (data.ves.esType) {
				case ESType.LPCM_Audio:
					info.audioStreamInfo = CreateLPCM_audio_stream((DICLPCMData)data);
					break;
				default:
					return null;
			}

			info.audio_presentation_type = (byte)data.audio_presentation_type;
			info.sampling_frequency = (byte)data.sample_frequency;
			info.audio_language_code = (data.audio_language_code);
			info.isrc = CreateISRC();

			return info;
		}

		private LPCM_audio_stream CreateLPCM_audio_stream(DICLPCMData data)
		{
			LPCM_audio_stream info = new LPCM_audio_stream();

			info.audio_data_payload_size = data.audio_data_payload_size;
			// Channel assignment comes from the parsed elementary stream (ves), not from the
			// DICLPCMData fields used for the other two values.
			info.channel_assignment = data.ves.LPCM_ChannelAssign;
			info.bits_per_sample = (int)data.bits_per_sample;

			return info;
		}

		private ISRC CreateISRC()
		{
			ISRC info = new ISRC();
			// ISRCはなし
			info.country_code = "";
			info.copyright_holder = "";
			info.recording_year = "";
			info.recording_number = "";
			return info;
		}

		private ClipInfo CreateClipInfo()
		{
			ClipInfo info = new ClipInfo();

			//ClipStreamType: 1
			info.clip_stream_type = 1;
			//ApplicationType: 1(BD-ROM MainTitle)
			info.application_type = 1;
			//IsATC_delta: 0(not used)
			info.is_ATC_delta = false;
			//TSRecordingRate (r_TS) in bits/s
			info.ts_recording_rate = 6000000; // 適当
			//ATC_delta table
			info.atc_delta_Info = null;
			//Font file name
			info.font_files = null;

			return info;
		}

		private SequenceInfo CreateSequenceInfo()
		{
			SequenceInfo info = new SequenceInfo();
			info.atc_sequence = CreateATC_sequence();
			return info;
		}

		private ATC_sequence[] CreateATC_sequence()
		{
			//Number_of_ATC_sequences[ 0 ]: 1 
			ATC_sequence[] seqs = new ATC_sequence[1];
			// Builds exactly one ATC sequence holding exactly one STC sequence, and every stream
			// is placed in that STC sequence.
			seqs[0] = new ATC_sequence();
			seqs[0].stc_sequence = CreateSTC_sequence();
			return seqs;
		}

		private STC_sequence[] CreateSTC_sequence()
		{
			//ATC sequence[0]
			//Number_of_STC_sequences[ 0 ]: 1 
			//Figure 8-14  STC and ATC sequence in SubClip AV Stream File(ATC sequence 0)
			STC_sequence[] seqs = new STC_sequence[1];

			// Times are stored halved, so START_PTS 270000 gives a presentation_start_time of
			// 135000.
			seqs[0] = new STC_sequence();
			// PTS/2
			seqs[0].presentation_start_time = START_PTS / 2;
			// Only strm_list[0] sets the end time; other streams' durations are ignored. A
			// Duration of 900000 gives (270000 + 900000) / 2 = 585000.
			seqs[0].presentation_end_time =
				(uint)((START_PTS + m_proj.strm_list[0].ves.Duration) / 2);

			seqs[0].esdata_ts = CreateESData_TS();
			return seqs;
		}

		private ESData_TS[] CreateESData_TS()
		{
			// PID指定無し
			ESData_TS[] streams = new ESData_TS[m_proj.strm_list.Count];
			// Produces one entry per stream in strm_list order, matching the arrays in
			// CreateProgram_sequence.
			for (int i = 0; i < m_proj.strm_list.Count; i++) {
				streams[i] = new ESData_TS();
				// ESData
				streams[i].stream_PID = m_proj.strm_list[i].stream_PID;
				// TSPacketization.cs 参照
				streams[i].stream_presentation_start_time = -1;
				streams[i].VES_InputFilename = m_proj.strm_list[i].ves_path;
				// Drops the last three characters of ves_path and appends "mui", so "clip.264"
				// becomes "clip.mui". This assumes a three-character extension ("a.h264" would
				// give "a.hmui"). A ves_path shorter than three characters makes Substring throw
				// ArgumentOutOfRangeException.
				streams[i].MUI_InputFilename = m_proj.strm_list[i].ves_path.Substring(0, m_proj.strm_list[i].ves_path.Length - 3) + "mui";
			}
			return streams;
		}
	}

	/// <summary>
	/// Root of the graph that CreateClipData returns. name and the last folder of
	/// TS_Intermediatefile_dir are set from the same literal in separate places, so changing one
	/// does not update the other.
	/// </summary>
	public class clipData
	{
		public String name;
		public ClipInfo clipInfo;
		public SequenceInfo sequenceInfo;
		public ProgramInfo programInfo;
		public ExtensionData extensionData;
		public M2TSDirectoryList m2tsDirectoryList;
	}

	// 5.3.4.2 ClipInfo()
	public class ClipInfo
	{
		public byte clip_stream_type;
		public byte application_type;
		public bool is_ATC_delta = false;
		public uint ts_recording_rate;
		public ATC_delta_info atc_delta_Info = null;
		public String[] font_files = null;
	}

	public class ATC_delta_info
	{
		public ATC_delta_entry[] atc_delta_entry;
		/// <summary>
		/// CreateClipInfo sets atc_delta_Info to null, so clips built by ClipCreater carry no
		/// instance of this class.
		/// </summary>
		public long presentation_end_time_27MHz = -1;
	}

	public class ATC_delta_entry
	{
		public UInt32 atc_delta;
		public String following_Clip_Information_file_name;
	}

	// 5.3.4.3 SequenceInfo()
	public class SequenceInfo
	{
		public ATC_sequence[] atc_sequence;
	}

	public class ATC_sequence
	{
		public STC_sequence[] stc_sequence;
	}

	public class STC_sequence
	{
		/// <summary>
		/// CreateSTC_sequence does not set PCR_PID or SPN_STC_start, so both keep their default of
		/// 0.
		/// </summary>
		public UInt16 PCR_PID;
		public UInt32 SPN_STC_start;
		public UInt32 presentation_start_time;
		public UInt32 presentation_end_time;
		public ESData_TS[] esdata_ts;
	}

	public class ESData_TS
	{
		public UInt16 stream_PID;
		/// <summary>
		/// -1 is also the value CreateESData_TS assigns explicitly.
		/// </summary>
		public long stream_presentation_start_time = -1;
		public String VES_InputFilename;
		public String MUI_InputFilename;
	}

	// 5.3.4.4 ProgramInfo()
	public class ProgramInfo
	{
		public Program_sequence[] program_sequence;
	}

	public class Program_sequence
	{
		public Streams_in_ps[] streams_in_ps;
	}

	public class Streams_in_ps
	{
		public UInt16 stream_PID;
		public StreamCodingInfo streamCodingInfo;
	}

	//5.2.3.3.3 StreamCodingInfo
	public class StreamCodingInfo
    {
		public byte stream_coding_type;
		public ISRC isrc;
	}

	/// <summary>
	/// Streams_in_ps holds the base type, so consumers tell video from audio coding info by runtime
	/// type.
	/// </summary>
	public class StreamCodingInfoVideo : StreamCodingInfo
	{
		// 5.2.3.3.4 StreamCodingInfo for video stream
		public byte video_format;
		public byte frame_rate;
		public byte aspect_ratio;
		public bool cc_flag;
		public VideoStreamInfo videoStreamInfo;
	}

	public abstract class VideoStreamInfo
    {
		/// <summary>
		/// Neither video builder in ClipCreater sets this, so it stays null.
		/// </summary>
		public CaptionServiceDescriptor captionServiceDescriptor;
	}

	// MPEG2-Video
	public class MPEG2_video_stream : VideoStreamInfo
	{
		public short horizontal_size_value;
		public short vertical_size_value;
		public byte profile_and_level_indicator;
		public bool progressive_sequence;
	}

	// AVC Video
	public class MPEG4_video_stream : VideoStreamInfo
	{
		public int profile_idc;
		public int level_idc;
		public bool frame_mbs_only_flag;
		public bool long_GOP;

		// Descriptor
		// 8.8.10.3.2 AVCVideoDescriptor
		public AVCVideoDescriptor avcVideoDescriptor;

		// 12.1.4.6 AVC_timing_and_HRD_descriptor()
		public AVCTimingAndHRDDescriptor avcTimingAndHRDDescriptor;
	}

	public class AVCVideoDescriptor
	{
		public byte profile_idc = 0;
		public byte level_idc = 0;
		public bool constraint_set0_flag = false;
		public bool constraint_set1_flag = false;
		public bool constraint_set2_flag = false;
		public byte AVC_compatible_flags = 0;
		public bool AVC_still_present = false;
		public bool AVC_24_hour_picture_flag = false;
	}

	// 12.1.4.6 AVC_timing_and_HRD_descriptor()
	public class AVCTimingAndHRDDescriptor
	{
		public bool hrd_management_valid_flag = false;
		public bool picture_and_timing_info_preset = false;
		public bool _90kHz_flag = false;
		public ulong _N = 0;
		public ulong _K = 0;
		public ulong num_units_in_tick = 0;
		public bool fixed_frame_rate_flag = false;
		public bool temporal_poc_flag = false;
		public bool picture_to_display_conversion_flag = false;
	}

	// VC Video
	public class VC1_video_stream : VideoStreamInfo
	{
		public byte profile;
		public byte level;
		public bool long_EPS;
	}

	// 8.8.10.3.8 CaptionServiceDescriptor
	public class CaptionServiceDescriptor
	{
		public String language;
		public bool ccType = false;
		public bool line21Field = false;
		public byte captionServiceNumber = 0;
		public bool easyReader = false;
		public bool wideAspectRatio = false;
	}


	public class StreamCodingInfoAudio : StreamCodingInfo
	{
		// 5.2.3.3.5 StreamCodingInfo for audio stream
		public byte audio_presentation_type;
		public byte sampling_frequency;
		public String audio_language_code;
		public AudioStreamInfo audioStreamInfo;
	}

	public abstract class AudioStreamInfo
	{
	}

	public class LPCM_audio_stream : AudioStreamInfo
	{
		/// <summary>
		/// All three values are stored as int, converted from the DICLPCMData fields and its ves.
		/// </summary>
		public int audio_data_payload_size;
		public int channel_assignment;
		public int bits_per_sample;
	}

	public class StreamCodingInfoPG : StreamCodingInfo
	{
		// 5.2.3.3.6 StreamCodingInfo for presentation graphics stream
		public String pg_language_code;
	}

	public class StreamCodingInfoIG : StreamCodingInfo
	{
		// 5.2.3.3.7 StreamCodingInfo for Interactive Graphics stream
		public String ig_language_code;
	}

	public class StreamCodingInfoTextSt : StreamCodingInfo
	{
		// 5.2.3.3.8 StreamCodingInfo for text subtitle stream
		public byte character_code;
		public String textST_language_code;
	}

	// 5.2.3.3.9 ISRC
	public class ISRC
	{
		public String country_code;
		public String copyright_holder;
		public String recording_year;
		public String recording_number;
	}

	// 5.3.4.7 CPI_Data()
	public class CPI_Data
	{
		public byte cpi_type;
		public EP_map ep_map;
	}

	// 5.3.4.7.1 EP_map()
	public class EP_map
	{
		public byte number_of_stream_PID_entries;
		public Stream_PID_entry[] stream_PID_entry;
		public EP_map_for_one_stream_PID ep_map_for_one_stream_PID;
	}

	// 5.3.4.7.1.1 Stream_PID_entry()
	public class Stream_PID_entry
	{
		public UInt16 stream_PID;
		public byte es_stream_type;
		public UInt16 number_of_EP_coarse_entries;
		public UInt32 number_of_EP_fine_entries;
		public UInt32 ep_map_for_one_stream_PID_start_address;
	}

	// 5.3.4.7.1.2 EP_map_for_one_stream_PID()
	public class EP_map_for_one_stream_PID
	{
		public UInt32 EP_fine_table_start_address;
		public CoarseEntry[] coarseEntry;
		public FineEntry[] fineEntry;
	}

	public class CoarseEntry
	{
		public UInt32 ref_to_EP_fine_id;
		public UInt16 pts_EP_coarse;
		public UInt32 spn_EP_coarse;
	}

	public class FineEntry
	{
		public bool is_angle_change_point;
		public byte i_end_position_offset;
		public UInt16 PTS_EP_fine;
		public UInt32 SPN_EP_fine;
	}

	// 5.3.4.8 ExtensionData()
	public class ExtensionData
	{
		/// <summary>
		/// The class holds no fields; the constructor is empty.
		/// </summary>
		public ExtensionData()
        {
		}
	}

	public class M2TSDirectoryList
	{
		/// <summary>
		/// CreateM2TSDirectoryList sets only the two directory strings, so both buffer sizes stay
		/// at -1.
		/// </summary>
		public int TS_Intermediatefile_RwBufferSize = -1;
		public int TS_M2TS_output_RwBufferSize = -1;

		public String TS_Intermediatefile_dir;
		public String TS_M2TS_output_dir;

	}
}
