using DiscImageCreator.DCCommon;

namespace DiscImageCreator.DCCommon 
{
	/// <summary>
	/// One joined elementary stream. StartPTS is kept in 45 kHz ticks and converted to 90 kHz.
	/// </summary>
	public class VesJointInfo
	{
		public string ESFullPath;
		public string ESName;
		public long StartPTS;//実態は45kHz、90kHzに変換する
		public long Duration;

		public long UnitOffset;  //ファイル上のオフセット
		public long UnitCount; //コミットされた数
		public long FrameCount;//実フレームカウント
		public long GOPCount;
		public long ClosedGOPCount;

		public long LastCPBRemovalDelay;
		public long First_cpb_removal_delay_length_minus1;
		public long FirstPicTimingOffset;

		public byte CC_mode;
		public byte LittleEndian;
		public string WAVE_Type;
	}
}
