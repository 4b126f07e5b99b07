namespace DiscImageCreator.DCCommon
{
    /// <summary>
    /// Fields shared by video and audio unit entries. Position is only for testing and notes.
    /// </summary>
    public class XuiBaseItem
    {
        // testing,memo用
        public int Position;

        /// <summary>
        /// データの種類
        /// </summary>
        public byte _cType;
        /// <summary>
        /// FrameのSize
        /// </summary>
        public uint _nSize;
        /// <summary>
        /// DTS
        /// </summary>
        public long _DTS;
        /// <summary>
        /// PTS
        /// </summary>
        public long _PTS;

        public byte _reserved1;
    }
}
