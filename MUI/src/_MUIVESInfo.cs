/*
 * Wraps a VES information handle held through MUICaller, and describes a VES to be generated.
 * MUIVESInfo gets a handle for a VES file in its constructor, copies the header values into
 * fields, and forwards unit searches and lookups to the caller with that handle. After a failed
 * call it copies the caller's status message into ErrorString. Dispose or the finalizer releases
 * the handle once, and MUIFindUnitOption flags narrow the video searches. MUIVESItem collects the
 * output path, a start PTS and the ES items to combine, and MUIThread hands it to the caller's
 * StartGenerate.
 */
using System;
using System.Collections;

namespace MUI
{
	/// <summary>
	/// FindUnit系の検索オプション
	/// </summary>
	[Flags]
	public enum MUIFindUnitOption
	{
		/// <summary>
		/// This value sends 0, so no GOP condition is checked; the flags combine, e.g.
		/// Video_BeginningGOP | Video_ClosedGOP gives 0x0003.
		/// </summary>
		Video_NonCheck		= 0x0000,
		Video_BeginningGOP	= 0x0001,
		Video_ClosedGOP		= 0x0002,
		Video_SeqEndCode	= 0x0004,
		/// <summary>
		/// 0xFFFF sets all of the low 16 bits, so it includes the three named checks.
		/// </summary>
		Video_AllCheck		= 0xFFFF
	}

	/// <summary>
	/// VES情報
	/// </summary>
	public class MUIVESInfo : IDisposable
	{
		private string				m_vesPath;
		/// <summary>
		/// -1 while no handle is held: before GetVesInfo, after a failed create and after Dispose.
		/// </summary>
		private int					m_handle;
		private int					m_version;
		private byte				m_subVersion;
		private MUIESType			m_esType;
		private long				m_startPTS;
		private long				m_duration;
		private int					m_unitCount;
		private int					m_GOPCount;
		private int					m_closedGOPCount;
		private int					m_nVesInfoMltiFileCount;
		private int					m_nVesInfoMltiChnnlNo;
		private string				m_videoUsage;
		private string[]			m_ESFiles;
		/// <summary>
		/// Holds the message of the latest failed call; a later successful call doesn't clear it.
		/// </summary>
		private string				m_errorString;
		/// <summary>
		/// Each instance creates its own caller and StatusInfo in Init; SetErrorString reads the
		/// message back through this caller's GetStatus.
		/// </summary>
		private MUICaller			m_caller;
		/// <summary>
		/// Set by Dispose or the finalizer, so the handle is deleted at most once.
		/// </summary>
		private bool				m_disposed;

		/// <summary>
		/// VESからVES情報を取得する。
		/// </summary>
		/// <param name="vesPath">VESファイルパス</param>
		public MUIVESInfo(string vesPath)
		{
			// A failed read doesn't throw: the properties keep the defaults from Init and
			// ErrorString holds the message.
			m_disposed = false;

			Init( vesPath );
			GetVesInfo();
		}

		/// <summary>
		/// デストラクタ
		/// </summary>
		~MUIVESInfo()
		{
			// Dispose doesn't suppress finalization, so this still runs after Dispose, but
			// m_disposed then skips the delete.
			if( !m_disposed && m_handle >= 0 )
			{
				m_caller.DeleteVesInfo( m_handle );
				m_handle = -1;
			}
			m_disposed = true;
		}

		/// <summary>
		/// VESのバージョン
		/// </summary>
		public int Version
		{
			get{ return m_version; }
		}

		/// <summary>
		/// VESのサブバージョン
		/// </summary>
		public byte SubVersion
		{
			get{ return m_subVersion; }
		}

		/// <summary>
		/// ESのタイプ
		/// </summary>
		public MUIESType Type
		{
			get{ return m_esType; }
		}

		/// <summary>
		/// ESの先頭PTS
		/// </summary>
		public long StartPTS
		{
			get{ return m_startPTS; }
		}

		/// <summary>
		/// ESのDuration
		/// </summary>
		public long Duration
		{
			get{ return m_duration; }
		}
		
		/// <summary>
		/// ESのUnit数
		/// </summary>
		public int UnitCount
		{
			get{ return m_unitCount; }
		}

		/// <summary>
		/// ESのGOP数
		/// </summary>
		public int GOPCount
		{
			get{ return m_GOPCount; }
		}

		/// <summary>
		/// ESのClosed-GOP数
		/// </summary>
		public int ClosedGOPCount
		{
			get{ return m_closedGOPCount; }
		}

		/// <summary>
		/// GOPを再構成して生成するESがpopbuleしていく"user data"の"usage"タグ内容。
		/// </summary>
		public string VideoUsage
		{
			set
			{
				// The cached m_videoUsage changes only after the set succeeds; on failure the
				// message comes from LibWrap.GetErrorString, not from the caller status as in the
				// other methods.
				if( !SetParamString( "VideoUsage", value ) )
					m_errorString = LibWrap.GetErrorString();
				else
					m_videoUsage = value;
			}
			get{ return m_videoUsage; }
		}
		
		/// <summary>
		/// ESパス
		/// </summary>
		public string[] ESFiles
		{
			get{ return m_ESFiles; }
		}

		/// <summary>
		/// ErrorString
		/// </summary>
		public string ErrorString
		{
			get{ return m_errorString; }
		}

		/// <summary>
		/// Disposeを明示的に呼び出すbe
		/// </summary>
		public void Dispose()
		{
			// After this m_handle is -1, and later search calls pass -1 to the caller.
			if( !m_disposed && m_handle >= 0 )
			{
				m_caller.DeleteVesInfo( m_handle );
				m_handle = -1;
			}
			m_disposed = true;
		}

		/// <summary>
		/// pts以下で最大のData単位を見つける。
		/// </summary>
		/// <param name="pts">ソースの指定PTS</param>
		/// <param name="frameType">ビデオフレームタイプ</param>
		/// <param name="effectiveRange">有効範囲(Clock Tick)</param>
		/// <returns>Data単位の番号(エラーの場合は0未満）</returns>
		public int FindUnit(long pts, MUIFrameType frameType, long effectiveRange)
		{
			// Video_NonCheck sends 0, so no GOP, closed-GOP or sequence-end condition is applied.
			int ret = m_caller.FindUnit(m_handle, pts, frameType, (uint)MUIFindUnitOption.Video_NonCheck, effectiveRange );
			if( ret < 0 ) SetErrorString();
			return ret;
		}

		/// <summary>
		/// pts以下で最大のData単位を、フレームタイプと範囲の指定なしで見つける。
		/// </summary>
		public int FindUnit(long pts)
		{
			// Searches with FR_START and an effective range of 0.
			return FindUnit(pts, MUIFrameType.FR_START, 0);
		}

		/// <summary>
		///  dataNoの次の有効なData単位の番号を見つける。
		/// </summary>
		/// <param name="start">開始データ範囲 （-1 で先頭)</param>
		/// <param name="frameType">ビデオフレームタイプ</param>
		/// <returns>検索するフレームタイプのData単位の番号（エラー又は、見つからなかったときは0未満）</returns>
		public int GetNextUnit(int start, MUIFrameType frameType )
		{
			int ret = m_caller.GetNextUnit(m_handle, start, frameType, (uint)MUIFindUnitOption.Video_NonCheck);
			if( ret < 0 ) SetErrorString();
			return ret;
		}
  
		/// <summary>
		/// dataNoの前の有効なData単位の番号を見つける。
		/// </summary>
		/// <param name="start">開始データ範囲 （-1 で末尾)</param>
		/// <param name="frameType">ビデオフレームタイプ</param>
		/// <returns>検索するフレームタイプのData単位の番号（エラー又は、見つからなかったときは0未満）</returns>
		public int GetPrevUnit(int start, MUIFrameType frameType )
		{
			int ret = m_caller.GetPrevUnit(m_handle, start, frameType, (uint)MUIFindUnitOption.Video_NonCheck);
			if( ret < 0 ) SetErrorString();
			return ret;
		}

		/// <summary>
		/// オプションを指定してpts以下で最大のData単位を見つける。
		/// </summary>
		/// <param name="pts">ソースの指定PTS</param>
		/// <param name="frameType">ビデオフレームタイプ</param>
		/// <param name="effectiveRange">有効範囲(Clock Tick)</param>
		/// <param name="UI_Flag">ビデオその他オプション</param>
		/// <returns>Data単位の番号(エラーの場合は0未満）</returns>
		public int FindUnit(long pts, MUIFrameType frameType, long effectiveRange, MUIFindUnitOption UI_Flag)
		{
			int ret = m_caller.FindUnit(m_handle, pts, frameType, (uint)UI_Flag, effectiveRange );
			if( ret < 0 ) SetErrorString();
			return ret;
		}

		/// <summary>
		///  オプションを指定してdataNoの次の有効なData単位の番号を見つける。
		/// </summary>
		/// <param name="start">開始データ範囲 （-1 で先頭)</param>
		/// <param name="frameType">ビデオフレームタイプ</param>
		/// <param name="UI_Flag">ビデオその他オプション</param>
		/// <returns>検索するフレームタイプのData単位の番号（エラー又は、見つからなかったときは0未満）</returns>
		public int GetNextUnit(int start, MUIFrameType frameType, MUIFindUnitOption UI_Flag )
		{
			// The flags are cast to uint unchanged, e.g. Video_ClosedGOP | Video_SeqEndCode is
			// passed as 0x0006.
			int ret = m_caller.GetNextUnit(m_handle, start, frameType, (uint)UI_Flag);
			if( ret < 0 ) SetErrorString();
			return ret;
		}
  
		/// <summary>
		/// オプションを指定してdataNoの前の有効なData単位の番号を見つける。
		/// </summary>
		/// <param name="start">開始データ範囲 （-1 で末尾)</param>
		/// <param name="frameType">ビデオフレームタイプ</param>
		/// <param name="UI_Flag">ビデオその他オプション</param>
		/// <returns>検索するフレームタイプのData単位の番号（エラー又は、見つからなかったときは0未満）</returns>
		public int GetPrevUnit(int start, MUIFrameType frameType, MUIFindUnitOption UI_Flag )
		{
			int ret = m_caller.GetPrevUnit(m_handle, start, frameType, (uint)UI_Flag);
			if( ret < 0 ) SetErrorString();
			return ret;
		}
	  
		/// <summary>
		/// unitNo番目のData単位の情報を取得するする。
		/// </summary>
		/// <param name="unitNo">ソースの指定dataNo</param>
		/// <returns>Data単位の情報クラス（エラーの場合はnull）</returns>
		public MUIUnitInfo GetUnitInfo(int unitNo )
		{
			StUnitInfo unitInfo = new StUnitInfo();

			// Fills a zeroed StUnitInfo by ref; on failure the method returns null with
			// ErrorString set.
			if( !m_caller.GetUnitInfo(m_handle, unitNo, ref unitInfo) )
			{
				SetErrorString();
				return null;
			}

			// Size, offset, ES name and still flag are not copied here; GetVideoUnitInfo returns
			// them.
			MUIUnitInfo ret = new MUIUnitInfo();

			ret.UnitNo			= unitNo;
			// The cast keeps unnamed values, and FR_CORE shares 0x00 with FR_START and
			// FR_EXTENTION shares 0x01 with FR_I, so audio and video types compare equal by value.
			ret._Type			= (MUIFrameType)(unitInfo.type);
			ret._DTS			= unitInfo.DTS;
			ret._DTS_ext		= unitInfo.DTS_ext;
			ret._PTS			= unitInfo.PTS;
			ret._PTS_ext		= unitInfo.PTS_ext;
			ret._ClosedGOP		= unitInfo.closedGOP;
			ret._SequenceEnd	= unitInfo.sequenceEnd;
			ret._BeginningOfGop	= unitInfo.beginningOfGop;
			ret._TFF			= unitInfo.TFF;
			ret._RFF			= unitInfo.RFF;
			ret._ccPrevious		= unitInfo.cc_Previous;
			ret._ccCurrent		= unitInfo.cc_Current;
			return ret;
		}

		/// <summary>
		/// unitNo番目のVIDEO Data単位の情報を取得するする。
		/// </summary>
		/// <param name="unitNo">ソースの指定dataNo</param>
		/// <returns>Data単位の情報クラス（エラーの場合はnull）</returns>
		public MUIVideoUnitInfo GetVideoUnitInfo( int unitNo, VideoUnitInfoType type )
		{
			StUnitInfo unitInfo = new StUnitInfo();

			int mode;
			// NORMAL maps to mode 0 and every other value, VIRTUAL and BYTE_INDEX alike, maps to
			// mode 1, so those two make the same request here.
			if( type == VideoUnitInfoType.NORMAL ) mode = 0;
			else mode = 1;
			if( !m_caller.GetVirtualUnitInfo(m_handle, unitNo, ref unitInfo, mode ) )
			{
				SetErrorString();
				return null;
			}

			MUIVideoUnitInfo ret = new MUIVideoUnitInfo();

			ret.UnitNo			= unitNo;
			ret._Type			= (MUIFrameType)(unitInfo.type);
			ret._Size			= unitInfo.size;
			ret._OffsetInFile	= unitInfo.offsetInFile;
			ret._ESName			= unitInfo.esName;
			ret._DTS			= unitInfo.DTS;
			ret._DTS_ext		= unitInfo.DTS_ext;
			ret._PTS			= unitInfo.PTS;
			ret._PTS_ext		= unitInfo.PTS_ext;
			ret._ClosedGOP		= unitInfo.closedGOP;
			ret._SequenceEnd	= unitInfo.sequenceEnd;
			ret._BeginningOfGop	= unitInfo.beginningOfGop;
			ret._stillFlag		= unitInfo.stillFlag;
			ret._TFF			= unitInfo.TFF;
			ret._RFF			= unitInfo.RFF;
			ret._ccPrevious		= unitInfo.cc_Previous;
			ret._ccCurrent		= unitInfo.cc_Current;
			return ret;
		}
	  
		/// <summary>
		/// VESに対するパラメータを取得する。
		/// </summary>
		/// <param name="tag">例)"VideoUsage"で"user data"の"usage"タグを取得する。</param>
		/// <returns>タグの文字列（fail時はnull)</returns>
		public string GetParamString(string tag)
		{
			// A null from the caller counts as a failure and sets ErrorString.
			string str = m_caller.GetVesParamString(m_handle, tag);
			if( str == null ) SetErrorString();
			return str;
		}

		/// <summary>
		/// VESに対するパラメータをセットする。
		/// </summary>
		/// <param name="tag">例)"VideoUsage"で"user data"の"usage"タグに設定。</param>
		/// <param name="data">例)タグの文字列</param>
		/// <returns>成否</returns>
		public bool SetParamString(string tag, string data)
		{
			// Unlike the other calls, this sets neither ErrorString nor the cached VideoUsage; the
			// VideoUsage setter does both.
			return m_caller.SetVesParamString( m_handle, tag, data );
		}

		private void Init(string vesPath)
		{
			// A null path becomes the empty string before the handle is requested.
			m_vesPath		= (( vesPath == null ) ? "" : vesPath);
			m_handle		= -1;
			m_version		= 0;
			m_subVersion	= 0;
			m_esType		= MUIESType.UNKNOWN;
			m_startPTS		= 0;
			m_duration		= 0;
			m_unitCount		= 0;
			m_GOPCount		= 0;
			m_closedGOPCount= 0;
			m_videoUsage	= "";
			// An empty array rather than null, so ESFiles can be enumerated even after a failed
			// read.
			m_ESFiles		= new string[0];
			m_errorString	= "";
			m_caller		= new MUICaller();
			m_caller.SetStatus( new StatusInfo() );
		}

		private bool GetVesInfo()
		{
			// Returns at once if a handle is already held.
			if( m_handle >= 0 ) return true;

			// handleを取得
			m_handle = m_caller.CreateVesInfo( m_vesPath );
			if( m_handle < 0 ) 
			{
				// After a failed create the handle becomes -1, so Dispose and the finalizer
				// skip DeleteVesInfo.
				m_handle = -1;
				SetErrorString();
				return false;
			}

			// VES情報取得
			StVesInfo vesInfo = new StVesInfo();
			// If this read fails, the handle stays valid, so Dispose still deletes it, while the
			// properties keep their defaults.
			if( !m_caller.GetVesInfo(m_handle, ref vesInfo ))
			{
				SetErrorString();
				return false;
			}

			m_nVesInfoMltiFileCount = vesInfo.m_nForVesInfoMltiFileCount;
			m_nVesInfoMltiChnnlNo = vesInfo.m_nForVesInfoMltiChnnlNo;

			// The ES names come from a separate caller query with the same handle.
			SetVesInfo( vesInfo, m_caller.GetVesEsNames( m_handle ) );

			return true;
		}

		private void SetVesInfo(StVesInfo src, string[] esNames)
		{
			m_version		= src.version;
			m_subVersion	= src.subVersion;
			// The raw integer is cast without a check; a value outside MUIESType is kept as an
			// unnamed enum value.
			m_esType		= (MUIESType)(src.esType);
			m_startPTS		= src.startUpTS;
			m_duration		= src.duration;
			m_unitCount		= src.unitCount;
			m_GOPCount		= src.GOPCount;
			m_closedGOPCount= src.closedGOPCount;
			m_videoUsage	= src.videoUsage;
			
			// Copies into a new array one element at a time, so m_ESFiles is a different array
			// from the one the caller returned.
			m_ESFiles = new string[esNames.Length];
			for( int i = 0; i < esNames.Length; i++ ) m_ESFiles[i] = esNames[i];
		}

		private void SetErrorString()
		{
			// Takes the message from the status the caller reports after the failed call.
			StatusInfo stat = m_caller.GetStatus();
			m_errorString = stat.pMsgStr;
		}
	}

	/// <summary>
	/// VES Itemの情報
	/// </summary>
	public class MUIVESItem
	{
		/// <summary>
		/// Stored as given; unlike MUIVESInfo, a null path isn't replaced.
		/// </summary>
		private string				m_vesPath;
		private long				m_startPTS;
		/// <summary>
		/// Holds MUIESItem and MuiMultiWavESItem objects mixed together, in the order they were
		/// added.
		/// </summary>
		private ArrayList			m_items;
		private bool				m_outTextFile;
		/// <summary>
		/// Not set in Init, so it stays 0 until a MuiMultiWavESItem is added.
		/// </summary>
		private int					m_nVesChannelAssign;

		/// <summary>
		/// VES Itemを構築する。
		/// </summary>
		/// <param name="outVesPath">構築するVESパス</param>
		public MUIVESItem(string outVesPath)
		{
			// An item built this way gets the default start PTS passed here; the second
			// constructor lets the caller choose it.
			Init( outVesPath, 0x0001FFFE );
		}

		/// <summary>
		/// VES Itemを構築する。
		/// </summary>
		/// <param name="outVesPath">構築するVESパス</param>
		/// <param name="startPTS">
		/// List_ESPathで複数処理する時の2個目以降のstartPTS。
		/// </param>
		public MUIVESItem(string outVesPath, long startPTS )
		{
			Init( outVesPath, startPTS );
		}

		/// <summary>
		/// startPTSを設定する。編集点ではさない場合は不要。
		/// </summary>
		public long StartPTS
		{
			get{ return m_startPTS; }
			set{ m_startPTS = value; }
		}

		internal bool OutTextFile
		{
			get{ return m_outTextFile; }
			set{ m_outTextFile = value; }
		}

		internal int ChannelAssign
		{
			get{ return m_nVesChannelAssign; }
			set{ m_nVesChannelAssign = value; }
		}

		internal ArrayList Items
		{
			get{ return m_items; }
		}

		internal string VesPath
		{
			get{ return m_vesPath; }
		}

		/// <summary>
		/// Itemを追加する
		/// </summary>
		public MUIStatusCode AddItem( MUIESItem esItem )
		{
			// Nothing is checked: duplicates and null are stored, and S_SUCCESS is always
			// returned.
			m_items.Add( esItem );
			return MUIStatusCode.S_SUCCESS;
		}

		/// <summary>
		/// Itemを追加する
		/// </summary>
		public MUIStatusCode AddItem( MuiMultiWavESItem esItem )
		{
			m_items.Add( esItem );
			// Each added multi-wav item overwrites this, so the assignment of the last one added
			// is kept.
			m_nVesChannelAssign = esItem.nMultilpcmChAssign;		// MLPCMの合成のためChannel AssignをVESに持つ
			return MUIStatusCode.S_SUCCESS;
		}

		private void Init(string outVesPath, long startPTS )
		{
			m_vesPath		= outVesPath;
			m_startPTS		= startPTS;
			m_items			= new ArrayList();
			// Text output stays off unless OutTextFile is set.
			m_outTextFile	= false;
		}
	}
}
