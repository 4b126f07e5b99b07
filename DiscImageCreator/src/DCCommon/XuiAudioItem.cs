/*
 * Adds start and end adjustment counts, delete flags and a 64-bit start offset to the base item.
 */
namespace DiscImageCreator.DCCommon
{
    public class XuiAudioItem : XuiBaseItem
    {
        public int _nModAtStart;
        public byte _bDelAtStart;

        public int _nModAtEnd;
        public byte _bDelAtEnd;

        public long _64StartOffset;
    }
}
