namespace MUI
{
	/// <summary>
	/// コールバック関数
	/// </summary>
	public delegate int CallBackFunc(MUIStatusMsg StsMsg);

	/// <summary>
	/// ESのコーディング情報を表す
	/// </summary>
	internal struct StMUIESItem
	{
		public string	esPath;
		public int		type;
		/// <summary>
		/// The three LPCM fields are needed only when the item is LPCM.
		/// </summary>
		public int		lpcmSampleFrequency;	// requied for LPCM
		public int		lpcmSampleSize;			// requied for LPCM
		public int		lpcmChAssign;			// requied for LPCM
		private int		lpcmMultiChAssign;		// for VES MultiWav
		public bool		ccSpec;					// closed caption
		public int		ccMode;					// closed caption
		public string	ccPath;					// closed caption
		public byte		ccTC_h;					// closed caption time code 時間
		public byte		ccTC_m;					// closed caption time code 分
		public byte		ccTC_s;					// closed caption time code 秒
		public byte		ccTC_f;					// closed caption time code フレーム
		/// <summary>
		/// Carries an MUITCType value, drop frame or non-drop frame.
		/// </summary>
		public int		ccTC_type;				// Drop Frame or Non-DropFrame
		public bool		dtshdSmoothMode;		// DTSHD smoothing mode
		public int		dtshdSmoothFrameStart;	// DTSHD smoothing frame start no
		public int		dtshdSmoothFrameEnd;	// DTSHD smoothing frame end no
	}

	/// <summary>
	/// ソースのコーディング情報を表す
	/// </summary>
	internal struct StMltWavItem
	{
		public int		nInpWavChAssgn;			// 入力ソースファイルのChNo/ChAssignmentNo
		public int		nMltWavChNum;			// 入力ソースファイルの入力総Ch数
		public string	cInpWavPath;			// 入力ソースファイルのPath
	}
	
	/// <summary>
	/// MUIがgenerateするESのESType
	/// </summary>
	public enum MUIESType
	{
		UNKNOWN			= 0x0000,
		MPEG2			= 0x0100,
		AVC				= 0x0101,
		VC1				= 0x0102,
		AC3				= 0x0200,
		DTS				= 0x0201,
		LPCM			= 0x0202,
		DLL				= 0x0203,
		DDP				= 0x0204,
		DTS_HD			= 0x0205,
		DDP_2ND			= 0x0250,
		DTS_2ND			= 0x0251
	}

	/// <summary>
	/// GOP Unitの種類を表す
	/// </summary>
	public enum MUIFrameType
	{
		FR_START	= 0x00,
		FR_I	    = 0x01,
		FR_P	    = 0x02,
		FR_B	    = 0x03,
		FR_END	    = 0xFF,
		/// <summary>
		/// The audio values reuse the video numbers: FR_CORE equals FR_START and FR_EXTENTION
		/// equals FR_I, so a cast back cannot tell them apart.
		/// </summary>
		FR_CORE		= 0x00,
		FR_EXTENTION= 0x01,
		FR_MLP_MAJOR= 0x02,
		FR_MLP_MINOR= 0x03,
		FR_UNKNOWN	= -1
	}

	/// <summary>
	/// 処理状態コード
	/// </summary>
	public enum MUIStatusCode
	{
		S_SUCCESS	= 0x0000,
		S_PROC		= 0x0001,
		S_DONE		= 0x0002,
		E_INV_PARAM	= 0x0003,
		E_IO		= 0x0004,
		E_EXCEPTION	= 0x0005,
		E_ABORTED	= 0x0006,
		/// <summary>
		/// Codes from 0x64 upward are warnings; anything below is a status or an error.
		/// </summary>
		W_WARN_START		= 0x0064,	/* 警告開始用定数 */
		W_GARBAGE_AFTER_SEC	= 0x0065,	/* VESに10バイト以下のゴミが付く */
		W_SPI_DURATION		= 0x0066,	/* SPI(Start,End)とLpcmのDurationが違う */
	}
	
	public enum MUICCMode
	{
		REGISTRY,
		DELETE
	}

	/// <summary>
	/// エラーチェックの種類
	/// </summary>
	public enum MUICHKMode
	{
		BDROM,
		ETC
	}

	public enum MUITCType
	{
		NDF,
		DF,
	}

	/// <summary>
	/// VESBuilderからは重畳するかしないかだけだが、LPCMの場合、サンプルレートが異なると自動重畳しないので、
	/// dll側の中でオプションを使うようにした。
	/// </summary>
	public enum MUISmoothingMode
	{
		OFF		= 0x0000,
		ON		= 0x0001
	}

	/// <summary>
	/// Messageの種類
	/// </summary>
	public enum MUIMessageType
	{
		STATUS,
		ERROR,
		WARNING,
		/// <summary>
		/// Checked by DiscImageCreator's callback; never sent here, where a cancel ends as ERROR.
		/// </summary>
		ABORT
	}

	/// <summary>
	/// MUIクラスの状態を伝播するMessage
	/// </summary>
	public struct MUIStatusMsg
	{
		public MUIMessageType		MsgType;
		public MUIStatusCode		StatusNum;
		public string				pMsgStr;
		public string				pFileName;
		/// <summary>
		/// The progress value reported to the callback.
		/// </summary>
		public float				Perc;
	}

	/// <summary>
	/// StP VES Generateする時の方法指定
	/// </summary>
	public enum VideoUnitInfoType
	{
		/// <summary>
		/// 通常ESのVideoUnitInfoを取得する
		/// </summary>
		NORMAL,
		/// <summary>
		/// VES generateした場合のVideoUnitInfoを取得する
		/// </summary>
		VIRTUAL,
		/// <summary>
		/// Units by their byte index in the generated VES, as DiscImageCreator reads them (mode 1, like VIRTUAL)
		/// </summary>
		BYTE_INDEX
	}
  
	/// <summary>
	/// Data単位の情報を返却するための構造体
	/// </summary>
	internal struct StUnitInfo
	{
		public int				type;
		public int				size;
		public long				offsetInFile;
		public string			esName;
		public long				DTS;
		public int				DTS_ext;
		public long				PTS;
		public int				PTS_ext;
		public bool				closedGOP;
		public bool				sequenceEnd;
		public bool				beginningOfGop;
		public bool				stillFlag;
		public byte				TFF;
		public byte				RFF;
		public bool				cc_Previous;
		public bool				cc_Current;
	}

	/// <summary>
	/// VES情報を返却するための構造体
	/// </summary>
	internal struct StVesInfo
	{
		public int				version;
		public byte				subVersion;
		public int				esType;
		public long				startUpTS;
		public long				duration;
		public int				unitCount;
		public int				GOPCount;
		public int				closedGOPCount;
		/// <summary>
		/// Filled by the native query but not copied by MUIVESInfo; the channel assignment comes
		/// from the added items instead.
		/// </summary>
		public int				m_nForVesInfoMltiChnnlAssign;
		public int				m_nForVesInfoMltiFileCount;
		public int				m_nForVesInfoMltiChnnlNo;
		public string			videoUsage;
	}

	/// <summary>
	/// Signature of the callback used by the native DLL.
	/// </summary>
	internal delegate bool MUIDLLCallBack(byte mode, int itemNo, int per, string msg );
}
