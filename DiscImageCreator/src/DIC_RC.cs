namespace DiscImageCreator
{

	/// <summary>
	/// Result codes are 64-bit because the values exceed 32 bits. The digits after 0xFB1 group
	/// them: 0 and 5 stream parsing, 6 project, 7 index, 8 authoring, 9 muxing; a following 7 marks
	/// failures reported by the core library.
	/// </summary>
	public enum DIC_RC : long
	{
		S_OK = 0x00000000L,
		E_VES_PARSE = 0xFB1000001L,     //!< VESファイルのパースエラー(DiscImageCreator_Streamで使用)
		/// <summary>
		/// Catch-all code at the top of its group, kept apart from the numbered parse codes.
		/// </summary>
		E_EXCEPTION = 0xFB3FFFFFFL,     //!< 予測不可能な実行時エラー(DiscImageCreator_Streamで使用)

		E_STRM_WAV_FILE_OPEN = 0xFB1500001L, //!< 指定のWaveファイルを開くことが出来ない(DiscImageCreator_Streamで使用)
		E_STRM_WAV_PARSE = 0xFB1500002L,     //!< Waveファイルのパースエラー(DiscImageCreator_Streamで使用)
		E_STRM_WAV_NOTSUPPORT = 0xFB1500003L,//!< Waveファイルが、サポート外のフォーマット(DiscImageCreator_Streamで使用)

		E_PROJ_FILE_PATH = 0xFB1600001L,	    //!< ReadFull effect file path fail.(FormatMixer)
		E_PROJ_VIDEO_COUNT = 0xFB1600002L,	    //!< Video stream count is none.(FormatMixer)
		E_PROJ_AUDIO_COUNT = 0xFB1600003L,	    //!< Auido stream count is none.(FormatMixer)
		E_PROJ_FRAME_RATE = 0xFB1670001L,	    //!< Frame rate of microsecond(FormatMixer)
		E_PROJ_VIDEO_FMT = 0xFB1670002L,	    //!< Video stream format(FormatMixer)
		E_PROJ_ASPECT_RATIO = 0xFB1670003L,	    //!< Video aspect ratio(FormatMixer)
		E_PROJ_AUDIO_P_TYPE = 0xFB1680001L,	    //!< Audio interleave type(FormatMixer)
		E_PROJ_SAMPLE_FREQUENCY = 0xFB1680002L,	//!< Audio sample rate(FormatMixer)

		/// <summary>
		/// Returned by Start for any coding type other than MPEG2, MPEG4 or LPCM.
		/// </summary>
		E_MUI_FMT_NOTSUPPORT = 0xFB1700001L,    //!< DIC_MUIManager.start を呼び出す時に，strmファイルの中身が指定フォーマット以外
		/// <summary>
		/// Returned by StartSetRange when a start or end time matches no unit in a video stream.
		/// </summary>
		E_MUI_RANGE_VIDEO_TIME = 0xFB1700002L,  //!< 映像のstartもしくはend timeに不正な値
		E_MUI_RANGE_AUDIO_TIME = 0xFB1700003L,  //!< 音声のstartもしくはend timeに不正な値
		E_MUI_DELETE_MUIFILE = 0xFB1700004L,    //!< MUIファイルを削除するときに失敗
		E_MUI_CORE_START = 0xFB1770001L,        //!< MUI.MUIManager.start がMUICoreでにより呼ばれたときに失敗
		E_MUI_CORE_CANCEL = 0xFB1770002L,       //!< 同 cancel
		E_MUI_CORE_PROC = 0xFB1770003L,          //!< 同 TSプロセス
		E_MUI_CORE_ADDVES = 0xFB1770004L,       //!< 同 VESAddItemでプレイリストVESファイルの追加を失敗
		E_MUI_CORE_STARTSETRANGE = 0xFB1770005L, //!< 同 MUIRangeクラスでMUIファイルの切り抜き処理を開始に失敗

		E_AUTH_CREATE_MPLS = 0xFB1820001L,
		E_AUTH_CREATE_CLIP = 0xFB1820002L,
		E_AUTH_CREATE_MPLS_XML = 0xFB1820003L,
		E_AUTH_CREATE_CLIP_XML = 0xFB1820004L,
		E_AUTH_COPY_TEMPLATE = 0xFB1820005L,

		E_MUX_COPY_TEMPLATE = 0xFB1900001L,
		E_MUX_CORE_START = 0xFB1970001L,
		E_MUX_CORE_CANCEL = 0xFB1970002L,
		E_MUX_CORE_PROC = 0xFB1970003L

	}

}
