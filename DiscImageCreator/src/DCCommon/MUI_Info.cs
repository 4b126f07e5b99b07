/*
 * Plain record of one unit: its type, size, DTS, PTS and three GOP-related flags.
 */
namespace DiscImageCreator.DCCommon
{
    public class MUI_Info
    {
        public MuiUnitType type;

        public int Size;
        public long DTS;
        public long PTS;

        public bool ClosedGOP;
        public bool SequenceEnd;
        public bool BeginningOfGOP;
    }
}
