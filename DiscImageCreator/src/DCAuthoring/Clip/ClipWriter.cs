/*
 * Collects clip descriptions and serializes them into one XML clip descriptor document, with one
 * CLPI element per collected clip. Callers add every clip with AddClip and then call CreateXML,
 * which walks the list in insertion order and hands each clip to WriteCLPI. WriteCLPI descends
 * through a fixed chain of private writers: ClipInfo, SequenceInfo, ProgramInfo, CPI, ClipMark and
 * the M2TS directory list. Each writer opens its element, writes its children and closes it before
 * returning, so the element tree mirrors the call tree. The clip list is the only shared state;
 * the XML writer is passed down explicitly, and stream coding details are chosen by the exact
 * runtime type of the stored info objects.
 */
using System;
using System.Collections;
using DiscImageCreator.DCCommon;

namespace DiscImageCreator.DCAuthoring.Clip {
	public class ClipWriter {
		/// <summary>
		/// Holds clipData objects in the order they were added. CreateXML writes them in that order
		/// and never clears the list, so a second call writes the same clips again, plus any added
		/// since.
		/// </summary>
		ArrayList clipArray;
		public ClipWriter() {
			clipArray = new ArrayList();
		}

		/// <summary>
		/// There is no null check here. A null entry passes the cast in CreateXML and then fails
		/// with NullReferenceException when WriteCLPI reads its name.
		/// </summary>
		public void AddClip( clipData data ) {
			clipArray.Add( data );
		}


		/// <summary>
		/// Overwrites outFile rather than appending to it. The root element carries a fixed version
		/// and schema location, and with no clips added it is written with no children. The
		/// StreamWriter is closed by its using block even if a write throws.
		/// </summary>
		public void CreateXML( string outFile ) {
			using ( System.IO.StreamWriter sw = new System.IO.StreamWriter( outFile, false ) ) {
				using ( XmlTextWriterEx xw = new XmlTextWriterEx( sw ) ) {
					xw.WriteStartDocument();
					xw.WriteStartElement( "CLIPDescriptorFile" );
					xw.WriteAttribute( "Version", "0100" );
					xw.WriteAttribute( "xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance" );
					xw.WriteAttribute( "xsi:noNamespaceSchemaLocation", "CLIPDescriptor.xsd" );

					for ( int i = 0 ; i < clipArray.Count ; i++ ) {
						WriteCLPI( xw, (clipData) clipArray[i] );
					}
					xw.WriteEndElement();
					xw.WriteEndDocument();
				}
			}
		}

		/// <summary>
		/// Emits sections in the fixed order ClipInfo, SequenceInfo, ProgramInfo, CPI, ClipMark,
		/// M2TSDirectoryList, with empty Loop_padding_word elements between them. Two padding words
		/// precede the directory list. The type indicator and version are the same for every clip.
		/// </summary>
		void WriteCLPI( XmlTextWriterEx xw, clipData data ) {
			xw.WriteStartElement( "CLPI" );
			xw.WriteAttribute( "FileName", data.name );
			xw.WriteElement( "type_indicator", "HDMV" );
			xw.WriteElement( "version_number", "0200" );

			WriteClipInfo( xw, data.clipInfo );
			xw.WriteElement( "Loop_padding_word_1" );
			WriteSequenceInfo( xw, data.sequenceInfo );
			xw.WriteElement( "Loop_padding_word_2" );

			WriteProgramInfo( xw, data.programInfo );
			xw.WriteElement( "Loop_padding_word_3" );

			WriteCPI( xw );

			xw.WriteElement( "Loop_padding_word_4" );
			WriteClipMark( xw );
			xw.WriteElement( "Loop_padding_word_5" );
			xw.WriteElement( "Loop_padding_word_6" );

			WriteM2TSDirectoryList( xw, data.m2tsDirectoryList );
			xw.WriteEndElement();
		}

		/// <summary>
		/// The buffer size elements are optional: only values above zero are written, so a size of
		/// 0 leaves its element out while the directory elements are always present.
		/// </summary>
		void WriteM2TSDirectoryList( XmlTextWriterEx xw, M2TSDirectoryList data ) {
			xw.WriteStartElement( "M2TSDirectoryList" );

			xw.WriteElement( "TS_Intermediatefile_dir", data.TS_Intermediatefile_dir );
			if ( data.TS_Intermediatefile_RwBufferSize > 0 ) {
				xw.WriteElement( "TS_Intermediatefile_RwBufferSize", (long) data.TS_Intermediatefile_RwBufferSize );
			}
			xw.WriteElement( "TS_M2TS_output_dir", data.TS_M2TS_output_dir );
			if ( data.TS_M2TS_output_RwBufferSize > 0 ) {
				xw.WriteElement( "TS_M2TS_output_RwBufferSize", (long) data.TS_M2TS_output_RwBufferSize );
			}

			xw.WriteEndElement();
		}

		void WriteClipMark( XmlTextWriterEx xw ) {
			xw.WriteStartElement( "ClipMark" );
			xw.WriteElement( "length", (long) 0 );//クリップマーク情報(今回は使用しないので、lengthは0で固定)
			xw.WriteEndElement();
		}

		/// <summary>
		/// CPI is written with an empty selection element and carries no per-clip data.
		/// </summary>
		void WriteCPI( XmlTextWriterEx xw ) {
			xw.WriteStartElement( "CPI" );
			xw.WriteElement( "Select_CPI_data" );
			xw.WriteEndElement();
		}

		/// <summary>
		/// number_of_program_sequences is taken from the array length, so the count always matches
		/// the children written in the loop; a null array throws here.
		/// </summary>
		void WriteProgramInfo( XmlTextWriterEx xw, ProgramInfo data ) {

			int count = data.program_sequence.Length;
			xw.WriteStartElement( "ProgramInfo" );
			xw.WriteElement( "number_of_program_sequences", (long) count );

			xw.WriteStartElement( "Loop_program_sequences" );
			for ( int i = 0 ; i < count ; i++ ) {
				WriteProgramSequences( xw, data.program_sequence[i] );
			}
			xw.WriteEndElement();

			xw.WriteEndElement();
		}

		void WriteProgramSequences( XmlTextWriterEx xw, Program_sequence data ) {

			int count = data.streams_in_ps.Length;
			xw.WriteStartElement( "program_sequences" );

			// Every program sequence gets the same start packet number 0 and map PID 256, whatever
			// the clip holds.
			xw.WriteElement( "SPN_program_sequence_start","0" );
			xw.WriteElement( "program_map_PID", "256" );
			xw.WriteElement( "number_of_streams_in_ps", (long) count );

			xw.WriteStartElement( "Loop_stream_in_ps" );
			for ( int i = 0 ; i < count ; i++ ) {
				WriteStreams_in_ps( xw, data.streams_in_ps[i] );
			}
			xw.WriteEndElement();

			xw.WriteEndElement();
		}

		void WriteStreams_in_ps( XmlTextWriterEx xw, Streams_in_ps data ) {
			xw.WriteStartElement( "streams_in_ps" );

			xw.WriteElement( "stream_PID", (long) data.stream_PID );

			// Dispatch compares the exact runtime type with ==, so a subclass of
			// StreamCodingInfoVideo or StreamCodingInfoAudio matches neither branch and leaves
			// Select_stream_coding_type empty.
			Type streamCodingType = data.streamCodingInfo.GetType();

            xw.WriteStartElement("StreamCodingInfo");
			{
				xw.Write2ByteElement( "stream_coding_type", data.streamCodingInfo.stream_coding_type );

				xw.WriteStartElement( "Select_stream_coding_type" );

				if ( streamCodingType == typeof( StreamCodingInfoVideo ) )//映像
				{
					WriteStreamCodingInfoVideo( xw, (StreamCodingInfoVideo) data.streamCodingInfo );
				} else if ( streamCodingType == typeof( StreamCodingInfoAudio ) )//音声
				  {
					WriteStreamCodingInfoAudio( xw, (StreamCodingInfoAudio) data.streamCodingInfo );
				}

				xw.WriteEndElement();
			}

			// These two calls close StreamCodingInfo and then streams_in_ps. The braces above only
			// group code and close nothing.
			xw.WriteEndElement();
			xw.WriteEndElement();
		}

		/// <summary>
		/// Writes the four ISRC parts in a fixed order. The video and audio writers each call it
		/// right after their own scalar fields.
		/// </summary>
		void WriteISRC( XmlTextWriterEx xw, ISRC data ) {
			xw.WriteStartElement( "ISRC" );

			xw.WriteElement( "country_code", data.country_code );
			xw.WriteElement( "copyright_holder", data.copyright_holder );
			xw.WriteElement( "recording_year", data.recording_year );
			xw.WriteElement( "recording_number", data.recording_number );

			xw.WriteEndElement();
		}


		void WriteStreamCodingInfoVideo( XmlTextWriterEx xw, StreamCodingInfoVideo data ) {
			xw.WriteStartElement( "Video_stream" );

			xw.WriteElement( "video_format", (long) data.video_format );
			xw.WriteElement( "frame_rate", (long) data.frame_rate );
			xw.WriteElement( "aspect_ratio", (long) data.aspect_ratio );
			xw.WriteElement( "cc_flag", data.cc_flag );
			WriteISRC( xw, data.isrc );

			// As with coding info, only an exact match with one of the three video types writes a
			// child; any other type leaves Select_Video_stream empty.
			Type streamType = data.videoStreamInfo.GetType();

			xw.WriteStartElement( "Select_Video_stream" );

			if ( streamType == typeof( MPEG2_video_stream ) ) {
				WriteStreamMPEG2_video_stream( xw, (MPEG2_video_stream) data.videoStreamInfo );
			} else if ( streamType == typeof( MPEG4_video_stream ) ) {
				WriteStreamMPEG4_video_stream( xw, (MPEG4_video_stream) data.videoStreamInfo );

			} else if ( streamType == typeof( VC1_video_stream ) ) {
				WriteStreamVC1_video_stream( xw, (VC1_video_stream) data.videoStreamInfo );
			}

			xw.WriteEndElement();

			xw.WriteEndElement();
		}


		void WriteStreamCodingInfoAudio( XmlTextWriterEx xw, StreamCodingInfoAudio data ) {
			xw.WriteStartElement( "Audio_stream" );

			xw.WriteElement( "audio_presentation_type", (long) data.audio_presentation_type );
			xw.WriteElement( "sampling_frequency", (long) data.sampling_frequency );
			xw.WriteElement( "audio_language_code", data.audio_language_code );
			WriteISRC( xw, data.isrc );

			Type streamType = data.audioStreamInfo.GetType();

			// LPCM is the only audio stream type written; any other type leaves
			// Select_Audio_stream empty.
			xw.WriteStartElement( "Select_Audio_stream" );
			if ( streamType == typeof( LPCM_audio_stream ) ) {
				WriteStreamLPCM_audio_stream( xw, (LPCM_audio_stream) data.audioStreamInfo );
			}

			xw.WriteEndElement();

			xw.WriteEndElement();
		}

		void WriteStreamVC1_video_stream( XmlTextWriterEx xw, VC1_video_stream data ) {
			xw.WriteStartElement( "VC-1_video_stream" );

			xw.WriteElement( "profile", (long) data.profile );
			xw.WriteElement( "level", (long) data.level );
			xw.WriteElement( "long_EPS", data.long_EPS );

			// The caption descriptor is optional for VC-1, MPEG-4 and MPEG-2 alike and is written
			// only when it is set.
			if ( data.captionServiceDescriptor != null ) {
				WriteCaptionServiceDescriptor( xw, data.captionServiceDescriptor );
			}


			xw.WriteEndElement();
		}

		void WriteStreamMPEG4_video_stream( XmlTextWriterEx xw, MPEG4_video_stream data ) {
			xw.WriteStartElement( "MPEG4_video_stream" );

			xw.WriteElement( "profile_idc", (long) data.profile_idc );
			xw.WriteElement( "level_idc", (long) data.level_idc );
			xw.WriteElement( "frame_mbs_only_flag", data.frame_mbs_only_flag );
			xw.WriteElement( "long_GOP", data.long_GOP );

			// Each of the three descriptors is optional and written only when non-null, always in
			// the order caption, AVC video, then AVC timing and HRD.
			if ( data.captionServiceDescriptor != null ) {
				WriteCaptionServiceDescriptor( xw, data.captionServiceDescriptor );
			}
			if ( data.avcVideoDescriptor != null ) {
				WriteAvcVideoDescriptor( xw, data.avcVideoDescriptor );
			}
			if ( data.avcTimingAndHRDDescriptor != null ) {
				WriteAvcTimingAndHRDDescriptor( xw, data.avcTimingAndHRDDescriptor );
			}

			xw.WriteEndElement();
		}

		void WriteAvcVideoDescriptor( XmlTextWriterEx xw, AVCVideoDescriptor data ) {
			xw.WriteStartElement( "AVCVideoDescriptor" );

			xw.WriteElement( "profile_idc", (long) data.profile_idc );
			xw.WriteElement( "level_idc", (long) data.level_idc );
			xw.WriteElement( "constraint_set0_flag", data.constraint_set0_flag );
			xw.WriteElement( "constraint_set1_flag", data.constraint_set1_flag );
			xw.WriteElement( "constraint_set2_flag", data.constraint_set2_flag );
			xw.WriteElement( "AVC_compatible_flags", (long) data.AVC_compatible_flags );
			xw.WriteElement( "AVC_still_present", data.AVC_still_present );
			xw.WriteElement( "AVC_24_hour_picture_flag", data.AVC_24_hour_picture_flag );

			xw.WriteEndElement();
		}
		/// <summary>
		/// Writes all timing and HRD fields unconditionally in a fixed order. It is reached only
		/// when the caller found the descriptor set.
		/// </summary>
		void WriteAvcTimingAndHRDDescriptor( XmlTextWriterEx xw, AVCTimingAndHRDDescriptor data ) {
			xw.WriteStartElement( "AVCVideoDescriptor" );

			xw.WriteElement( "hrd_management_valid_flag", data.hrd_management_valid_flag );
			xw.WriteElement( "picture_and_timing_info_preset", data.picture_and_timing_info_preset );
			xw.WriteElement( "_90kHz_flag", data._90kHz_flag );
			xw.WriteElement( "_N", data._N );
			xw.WriteElement( "_K", data._K );
			xw.WriteElement( "num_units_in_tick", data.num_units_in_tick );
			xw.WriteElement( "fixed_frame_rate_flag", data.fixed_frame_rate_flag );
			xw.WriteElement( "temporal_poc_flag", data.temporal_poc_flag );
			xw.WriteElement( "picture_to_display_conversion_flag", data.picture_to_display_conversion_flag );

			xw.WriteEndElement();
		}


		void WriteStreamMPEG2_video_stream( XmlTextWriterEx xw, MPEG2_video_stream data ) {
			xw.WriteStartElement( "MPEG2_video_stream" );

			xw.WriteElement( "horizontal_size_value", (long) data.horizontal_size_value );
			xw.WriteElement( "vertical_size_value", (long) data.vertical_size_value );
			xw.Write2ByteElement( "profile_and_level_indicator", data.profile_and_level_indicator );
			xw.WriteElement( "progressive_sequence", data.progressive_sequence );

			//caption
			if ( data.captionServiceDescriptor != null ) {
				WriteCaptionServiceDescriptor( xw, data.captionServiceDescriptor );
			}

			xw.WriteEndElement();
		}

		void WriteCaptionServiceDescriptor( XmlTextWriterEx xw, CaptionServiceDescriptor data ) {
			xw.WriteStartElement( "CaptionServiceDescriptor" );

			xw.WriteElement( "language", data.language );
			xw.WriteElement( "ccType", data.ccType );
			xw.WriteElement( "line21Field", data.line21Field );
			xw.WriteElement( "captionServiceNumber", (long) data.captionServiceNumber );
			xw.WriteElement( "easyReader", data.easyReader );
			xw.WriteElement( "wideAspectRatio", data.wideAspectRatio );

			xw.WriteEndElement();
		}

		void WriteStreamLPCM_audio_stream( XmlTextWriterEx xw, LPCM_audio_stream data ) {
			xw.WriteStartElement( "LPCM_audio" );

			xw.WriteElement( "audio_data_payload_size", (long) data.audio_data_payload_size );
			xw.WriteElement( "channel_assignment", (long) data.channel_assignment );
			xw.WriteElement( "bits_per_sample", (long) data.bits_per_sample );

			xw.WriteEndElement();
		}

		/// <summary>
		/// Sequence info nests two counted levels, ATC sequences holding STC sequences. As in
		/// ProgramInfo, each count comes from its array length.
		/// </summary>
		void WriteSequenceInfo( XmlTextWriterEx xw, SequenceInfo data ) {

			int count = data.atc_sequence.Length;
			xw.WriteStartElement( "SequenceInfo" );
			xw.WriteElement( "number_of_ATC_sequences", (long) count );

			xw.WriteStartElement( "Loop_ATC_sequence" );
			for ( int i = 0 ; i < count ; i++ ) {
				WriteATC_sequence( xw, data.atc_sequence[i] );
			}
			xw.WriteEndElement();

			xw.WriteEndElement();
		}

		void WriteATC_sequence( XmlTextWriterEx xw, ATC_sequence data ) {

			int count = data.stc_sequence.Length;
			xw.WriteStartElement( "ATC_sequence" );

			xw.WriteElement( "number_of_STC_sequences", (long) count );

			xw.WriteStartElement( "Loop_STC_sequence" );
			for ( int i = 0 ; i < count ; i++ ) {
				WriteSTC_sequence( xw, data.stc_sequence[i] );
			}
			xw.WriteEndElement();

			xw.WriteEndElement();
		}

		void WriteSTC_sequence( XmlTextWriterEx xw, STC_sequence data ) {
			xw.WriteStartElement( "STC_sequence" );

			xw.WriteElement( "presentation_start_time", (long) data.presentation_start_time );
			xw.WriteElement( "presentation_end_time", (long) data.presentation_end_time );

			// Unlike the other lists, ESData_TS entries go straight into STC_sequence, with no
			// count element or Loop wrapper.
			int count = data.esdata_ts.Length;

			for ( int i = 0 ; i < count ; i++ ) {
				ESData_TS es = data.esdata_ts[i];
				xw.WriteStartElement( "ESData_TS" );
				xw.WriteElement( "stream_PID", (long) es.stream_PID );

				// A start time of zero or below is treated as unset, and the element is left out.
				if ( es.stream_presentation_start_time > 0 ) {
					xw.WriteElement( "stream_presentation_start_time", es.stream_presentation_start_time );
				}

				xw.WriteElement( "VES_InputFilename", es.VES_InputFilename );
				xw.WriteElement( "MUI_InputFilename", es.MUI_InputFilename );

				xw.WriteEndElement();
			}

			xw.WriteEndElement();
		}

		void WriteClipInfo( XmlTextWriterEx xw, ClipInfo data ) {

			xw.WriteStartElement( "ClipInfo" );

			xw.WriteElement( "Clip_stream_type", (long) data.clip_stream_type );
			xw.WriteElement( "application_type", (long) data.application_type );
			xw.WriteElement( "is_ATC_delta", data.is_ATC_delta );

			// The TS type info block is a fixed set of hex strings, identical for every clip.
			xw.WriteStartElement( "TS_type_info_block" );
			{
				xw.WriteElement( "Validity_flags", "80" );
				xw.WriteElement( "Format_identifier", "48444D56" );
				xw.WriteElement( "Network_information", "000000000000000000" );
				xw.WriteElement( "Stream_format_name", "00000000000000000000000000000000" );
			}
			xw.WriteEndElement();

			// Both Select elements are always present. They hold the ATC delta info or the font
			// list when their condition holds and are written empty otherwise, so the sibling
			// order stays stable.
			if ( data.is_ATC_delta == true ) {
				xw.WriteStartElement( "Select_is_ATC_delta" );
				WriteATC_delta_info( xw, data.atc_delta_Info );
				xw.WriteEndElement();
			} else {
				xw.WriteElement( "Select_is_ATC_delta" );
			}

			if ( data.application_type == 6 ) {//textST
				xw.WriteStartElement( "Select_application_type" );
				WriteApplication_type_textST( xw, data.font_files );
				xw.WriteEndElement();
			} else {
				xw.WriteElement( "Select_application_type" );
			}

			xw.WriteEndElement();
		}

		/// <summary>
		/// Each font name is wrapped in an outer font_file_data element holding an inner element of
		/// the same name. An empty array yields a count of 0 and an empty loop element.
		/// </summary>
		void WriteApplication_type_textST( XmlTextWriterEx xw, string[] data ) {
			xw.WriteElement( "number_of_font_files", (long) data.Length );

			xw.WriteStartElement( "Loop_font_file_name" );

			for ( int i = 0 ; i < data.Length ; i++ ) {
				xw.WriteStartElement( "font_file_data" );
				xw.WriteElement( "font_file_data", data[i] );
				xw.WriteEndElement();
			}

			xw.WriteEndElement();

		}

		void WriteATC_delta_info( XmlTextWriterEx xw, ATC_delta_info data ) {

			int count = data.atc_delta_entry.Length;
			xw.WriteStartElement( "ATC_delta_info" );

			xw.WriteElement( "number_of_ATC_delta_entries", (long) count );

			xw.WriteStartElement( "Loop_ATC_delta_entries" );
			for ( int i = 0 ; i < count ; i++ ) {
				xw.WriteStartElement( "ATC_delta_entries" );
				xw.WriteElement( "following_Clip_Information_file_name", data.atc_delta_entry[i].following_Clip_Information_file_name );
				// The codec identifier is fixed to M2TS for every entry.
				xw.WriteElement( "Clip_codec_identifier", "M2TS" );
				xw.WriteEndElement();
			}
			xw.WriteEndElement();

			// The value -1 marks the end time as absent, and the element is then omitted; any
			// other value, including 0, is written.
			if ( data.presentation_end_time_27MHz != -1 ) {
				xw.WriteElement( "presentation_end_time_27MHz", data.presentation_end_time_27MHz );
			}

			xw.WriteEndElement();

		}



	}
}
