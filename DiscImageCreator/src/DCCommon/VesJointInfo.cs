using DiscImageCreator.DCCommon;

namespace DiscImageCreator.DCCommon 
{
	/// <summary>
	/// One joined elementary stream. StartPTS is kept in 45 kHz ticks and converted to 90 kHz.
	/// VESジョイントリストクラス
	/// </summary>
	public class VesJointInfo
	{
		public string ESFullPath="";			//ESフルパス
		public string ESName="";				//ES名
		/// <summary>
		/// Values are read from the stream description file; zero means the key was absent.
		/// </summary>
		public long StartPTS=0;//実態は45kHz、90kHzに変換する	//開始位置（デュレーションの基準)256
		public long Duration=0;				//時間256

		/// <summary>
		/// Filled by the index written inside the key text, not by read order.
		/// </summary>
		public long UnitOffset=0;  //ファイル上のオフセット	//('unit_offset', UInt32, (0))	// 全体でのユニットオフセットを追加　20081127
		public long UnitCount=0; //コミットされた数	//('unit_count', UInt32, (0))	// ユニット数
		public long FrameCount=0;//実フレームカウント	//('unit_count', UInt32, (0))	// フレーム数
		public long GOPCount=0;				//('unit_count', UInt32, (0))	// GOP数 20080703 gopとclosedの数を記録
		public long ClosedGOPCount=0;				//('unit_count', UInt32, (0))	// ClosedGOP数

		public long LastCPBRemovalDelay=0;
		public long First_cpb_removal_delay_length_minus1=0;
		public long FirstPicTimingOffset=0;			//補助データの取得場所

		public byte CC_mode=0;					//AVC CC_mode オン・オフ情報20081101
		public byte LittleEndian=0;				//音声リトルエンディアンオン・オフ情報 20081222
		/// <summary>
		/// Null unless the description file supplied WAVE_Type for this segment.
		/// </summary>
		public string WAVE_Type;					// 音声DTS・DDP解析用　20090123
	}
}
