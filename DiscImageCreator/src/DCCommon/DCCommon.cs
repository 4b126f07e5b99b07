using System;

namespace DiscImageCreator.DCCommon
{
	// ES_UNKNOWNに合致する元ファイルのタイプ
	public enum EsFileType
	{
		UnknownES = 0x00,  // ES files
		VideoES,           // First file of ES files(If opened file is HDMV.mpg, each files are .m2v and this is the HDMV.m2v)
		AudioES,           // First file of ES files(ditto, .mpga)
		GraphicsES,        // First file of ES files(ditto, .pgs)
		TextStES,          // First file of ES files(ditto, .txt)
	}

	// ドット名のタイプ
	public enum ESType
	{
		// Video ES
		MPEG2_Video = 100,		// .m2v
		MPEG4_Video = 101,		// .m4v
		VC1_Video = 102,		// .cav
		// Audio ES
		AC3_Audio = 200,		// .ac3
		DTS_Audio = 201,		// .dts
		LPCM_Audio = 202,		// .lpcm
		DLL_Audio = 203,		// .dll
		DDP_Audio = 204,		// .ddp
		DTSHD_Audio = 205,		// .dtshd

		DDP2nd_Audio = 250,		// .ddp2
		DTSHD2nd_Audio = 251,	// .dtx2
	}

	// ドット名に紐づけられた名前
	public struct EsStructure
	{
		public string ESName;	// HDMV.m2v
		public Int64 UnitOffset;
		public Int64 UnitCount;
	}

	// マクロブロック毎・フレーム毎のタイプ
	[Flags]
	public enum XuiFrameType
	{
		/// <summary>
		/// Each bit here matches the MuiUnitType entry of the same name, shifted one place:
		/// MuiUnitType n corresponds to bit 1 &lt;&lt; n (GOP_Header 0 gives 0x1, I_Frame 1 gives
		/// 0x2).
		/// </summary>
		GOP_Header  = 0x00000001,

		// Picture Header
		I_Frame    = 0x00000002,
		P_Frame    = 0x00000004,
		B_Frame    = 0x00000008,

		FR_I_Frame = 0x00000010,
		SC_I_Frame = 0x00000020,
		FR_P_Frame = 0x00000040,
		SC_P_Frame = 0x00000080,
		FR_B_Frame = 0x00000100,
		SC_B_Frame = 0x00000200,

		// Audio Frame
		Audio_Core		= 0x00000400,
		Audio_Extension = 0x00000800,
		Audio_MLP_Major	= 0x00001000,
		Audio_MLP_Minor	= 0x00002000,
	}

	/// <summary>
	/// Sequential codes, so one entry stands for exactly one unit kind; the graphics and end-marker
	/// entries from 0x0E on have no flag in XuiFrameType.
	/// </summary>
	public enum MuiUnitType
	{
		GOP_Header     = 0x00,     //GOP Header
		I_Frame        = 0x01,     //Picture Header
		P_Frame        = 0x02,     //Picture Header
		B_Frame        = 0x03,     //Picture Header
		FR_I_Frame     = 0x04,     //Mpeg4AVC FrameI (Frist RAP(Random Access Point))
		SC_I_Frame     = 0x05,     //Mpeg4AVC FrameI (Subsequent RAP(Random Access Point))
		FR_P_Frame     = 0x06,     //Mpeg4AVC FrameP (Frist RAP(Random Access Point))
		SC_P_Frame     = 0x07,     //Mpeg4AVC FrameP (Subsequent RAP(Random Access Point))
		FR_B_Frame     = 0x08,     //Mpeg4AVC FrameB (Frist RAP(Random Access Point))
		SC_B_Frame     = 0x09,     //Mpeg4AVC FrameB (Subsequent RAP(Random Access Point))
		Audio_Core     = 0x0A,     //Audio_Frame: AC3/DTS/DTSHD/LPCM Frame
		Audio_Extension= 0x0B,     //Audio_Frame: DTSHD/LPCM Extension Frame
		Audio_MLP_Major= 0x0C,     //Audio Frame MLP_Major Sync 
		Audio_MLP_Minor= 0x0D,     //Audio Frame MLP_Minor Sync 
		PDS		       = 0x0E,	   //Region
		ODS		       = 0x0F,	   //Region
		PCS		       = 0x10,	   //Region
		WDS		       = 0x11,	   //Region
		ICS            = 0x12,     //Region
		END_DisplaySet = 0x13,     //End of DisplaySet
		END_Of_Stream  = 0x14,     //End
	}
}
