/*
 * Builds the in-memory playlist for a project. The playlist is named 00000 and has a single play
 * item that points at clip 00001, with one primary video stream, at most one primary audio stream,
 * and chapter marks. CreateMplsData is the entry point: it fills the app info and then calls
 * CreatePlayItems and CreatePlayListMark. Both read only the first video entry of the project, so
 * video_list must not be empty. All stored times are START_PTS-based values halved into playlist
 * ticks.
 */
using DiscImageCreator.DCCommon;

namespace DiscImageCreator.DCAuthoring.PlayList {
	public class PlayListCreater {
		DICProject m_proj;
		/// <summary>
		/// 270000 halved becomes 135000, which is both the play item IN_time and the time of mark
		/// 0.
		/// </summary>
		uint START_PTS = 270000; //DVD-Videoの変換四大原則：すべてのタイトルと最初のチャプターは、0.0.4以降の時刻に開始させよ
		// return value : MPLS File Data

		public PlayListCreater(DICProject proj) {
			m_proj = proj;
		}


		public mplsData CreateMplsData() {
			mplsData result = new mplsData();

			result.name = "00000";
			result.appInfoPlayList = new AppInfoPlayList();
			result.appInfoPlayList.playList_playback_type = 1;
			result.appInfoPlayList.uo_mask_table = new UO_mask_table();


			result.playList = new PlayList();
			// Sub paths are an empty array rather than null, as are the secondary, PG and IG
			// stream tables filled in CreatePlayItems.
			result.playList.subPath = new SubPath[0];
			result.playList.playItem = CreatePlayItems();

			result.playListMark = CreatePlayListMark();

			return result;
		}

		PlayItem[] CreatePlayItems() {
			//とりあえず、プレイリストは一個だから、こいつも１要素でいいや
			PlayItem[] result = new PlayItem[1];

			result[0] = new PlayItem();
			result[0].clip_Information_file_name = "00001";
			result[0].IN_time = START_PTS / 2;//90kHz->PLのtick:45kHz
			// OUT_time adds the video duration to the start and halves the sum. For example, a
			// Duration of 900000 gives (270000 + 900000) / 2 = 585000.
			result[0].OUT_time = (uint) ( (START_PTS + m_proj.video_list[0].ves.Duration) / 2 );//90kHz->PLのtick:45kHz
			result[0].uo_mask_table = new UO_mask_table();
			result[0].connection_condition = 1;
			result[0].stn_table = new STN_table();


			result[0].stn_table.primary_video_stream = CreatePrimaryVideo( m_proj.video_list[0] );
			// Only the first audio entry becomes a primary audio stream; with no audio, an empty
			// array is stored instead of null.
			if ( m_proj.audio_list.Count != 0 ) {
				result[0].stn_table.primary_audio_stream = CreatePrimaryAudio( m_proj.audio_list[0] );
			} else {
				result[0].stn_table.primary_audio_stream = new Base_stream[0];
			}

			result[0].stn_table.pg_textST_stream = CreatePG();
			result[0].stn_table.ig_stream = CreateIG();
			result[0].stn_table.secondary_audio_stream = CreateSecondaryAudio();
			result[0].stn_table.secondary_video_stream = CreateSecondaryVideo();


			return result;
		}

		Secondary_video_stream[] CreateSecondaryVideo() {
			return new Secondary_video_stream[0];
		}

		Secondary_audio_stream[] CreateSecondaryAudio() {
			return new Secondary_audio_stream[0];
		}

		Base_stream[] CreatePG() {
			return new Base_stream[0];
		}

		Base_stream[] CreateIG() {
			return new Base_stream[0];
		}

		Base_stream[] CreatePrimaryAudio( DICAudioData data ) {
			Base_stream[] result = new Base_stream[1];
			result[0] = new Base_stream();
			result[0].stream_entry = new Stream_entry_1( data.stream_PID );
			Stream_attributes_Audio attributes = new Stream_attributes_Audio();
			attributes.stream_coding_type = (byte) data.stream_coding_type;
			attributes.audio_presentation_type = (byte) data.audio_presentation_type;
			attributes.sampling_frequency = (byte) data.sample_frequency;
			attributes.audio_language_code = data.audio_language_code;
			result[0].stream_attributes = attributes;

			return result;
		}

		Base_stream[] CreatePrimaryVideo( DICVideoData data ) {
			Base_stream[] result = new Base_stream[1];

			result[0] = new Base_stream();
			result[0].stream_entry = new Stream_entry_1( data.stream_PID );

			Stream_attributes_Video attributes = new Stream_attributes_Video();
			attributes.frame_rate = ( byte) data.frame_rate;
			attributes.stream_coding_type = (byte) data.stream_coding_type;
			attributes.video_format = (byte) data.video_format;

			result[0].stream_attributes = attributes;

			return result;
		}

		/// <summary>
		/// Counts the access points whose product frame_fps * frame number fits within the video
		/// duration. It allocates one mark for each such point plus mark 0 at the play item start,
		/// then fills them. Example: frame_fps 3000 and access point 100 give nFramePts 300000,
		/// stored as 135000 + 150000 = 285000.
		/// </summary>
		PlayListMark CreatePlayListMark() {
			PlayListMark result = new PlayListMark();
			
			uint nFramePts = 0;
			int nMarkCount = 0;
			double frame_fps= m_proj.video_list[0].frame_fps;
            int AccessList_count = m_proj.video_list[0].access_point_frame_list.Count;

            // The (int) frame_fps > 0 test in the loop condition ends the loop at once when
            // frame_fps is below 1, so nMarkCount stays 0.
            for (int i = 0; (int) frame_fps > 0 && i < AccessList_count; i++)
            {
                if ((uint)(frame_fps * m_proj.video_list[0].access_point_frame_list[i]) <= (m_proj.video_list[0].ves.Duration))//映像長を超えない
                    nMarkCount++;
            }
            //マーク最大数をプレイリストからうけとってくる
            result.pl_mark = new PL_Mark[nMarkCount + 1];
			result.pl_mark[0] = new PL_Mark();
			result.pl_mark[0].mark_type = 0x01; // 固定値
			result.pl_mark[0].mark_time_stamp = START_PTS / 2;
			result.pl_mark[0].entry_ES_PID = 0xffff; // 固定値

			// If frame_fps is below 1, only mark 0 is allocated and filled.
			if ( (int) frame_fps > 0 ) // FrameRate取得ができなかった場合はチャプター情報は作らない
			  {
				for ( int i = 0 ; i < AccessList_count; i++ ) //マーク数格納
				{
                    nFramePts = (uint)(frame_fps * m_proj.video_list[0].access_point_frame_list[i]);
                    if (nFramePts <= (m_proj.video_list[0].ves.Duration))//映像長を超えないとき
                    { 
					    result.pl_mark[i + 1] = new PL_Mark();
					    result.pl_mark[i + 1].mark_type = 0x01; // 固定値
					    result.pl_mark[i + 1].mark_time_stamp = START_PTS / 2 + nFramePts / 2;
					    result.pl_mark[i + 1].entry_ES_PID = 0xffff; // 固定値
				    }
				}
			}

			return result;
		}
	}

	//以下はm2tsデータ格納クラス
	public class mplsData {
		public string name;
		public AppInfoPlayList appInfoPlayList;
		public PlayList playList;
		public PlayListMark playListMark;
		public ExtensionData extensionData;
	}


	/// <summary>
	/// Every flag defaults to false, so each new UO_mask_table built in CreateMplsData and
	/// CreatePlayItems leaves all mask flags false.
	/// </summary>
	public class UO_mask_table {
		public bool chapter_search_mask;
		public bool time_search_mask;
		public bool skip_to_next_point_mask;
		public bool skip_back_to_previous_point_mask;
		public bool stop_mask;
		public bool pause_on_mask;
		public bool still_off_mask;
		public bool forward_play_mask;
		public bool backward_play_mask;
		public bool resume_mask;
		public bool move_up_selected_button_mask;
		public bool move_down_selected_button_mask;
		public bool move_left_selected_button_mask;
		public bool move_right_selected_button_mask;
		public bool select_button_mask;
		public bool activate_button_mask;
		public bool select_button_and_activate_mask;
		public bool primary_audio_stream_number_change_mask;
		public bool reserved_for_future_use;
		public bool angle_number_change_mask;
		public bool popup_on_mask;
		public bool popup_off_mask;
		public bool PG_textST_enable_disable_mask;
		public bool PG_textST_stream_number_change_mask;
		public bool secondary_video_enable_disable_mask;
		public bool secondary_video_stream_number_change_mask;
		public bool secondary_audio_enable_disable_mask;
		public bool secondary_audio_stream_number_change_mask;
		public bool PiP_PG_textST_stream_number_change_mask;
	}
}
// EOF.
