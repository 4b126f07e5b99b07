/*
 * Plain record with no behavior. It holds two parallel sets of start, size, existence, offset and
 * sync-word flag values, the second set marked by the _2 suffix, plus one progressive-frame byte.
 */
namespace DiscImageCreator.DCCommon
{
    public class CcData
    {
        public uint _nCCStart;
        public uint _nCCSize;
        public uint _nCCStartExist;
        public uint _nCCSizeExist;
        public long _u64CCOffset;
        public byte _UDUExistSyncWordFlag;

        /// <summary>
        /// プログレッシブかどうか
        /// </summary>
        public byte _cProgFrame;

        public uint _nCCStart_2;
        public uint _nCCSize_2;
        public uint _nCCStartExist_2;
        public uint _nCCSizeExist_2;
        public long _u64CCOffset_2;
        public byte _UDUExistSyncWordFlag_2;
    }
}
