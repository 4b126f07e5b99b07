/*
 * Holds the playlist marks that WritePlayListMark emits in array order, one PL_Mark element each.
 */
namespace DiscImageCreator.DCAuthoring.PlayList
{
    public class PlayListMark
    {
        public PL_Mark[] pl_mark;
    }

    public class PL_Mark
    {
        public byte mark_type;
        public ushort ref_to_PlayItem_id;
        public uint mark_time_stamp;
        public ushort entry_ES_PID;
    }
}
