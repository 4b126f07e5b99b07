/*
 * Fixed layout numbers for a 104-byte record: the byte sizes of long, char and double, and field
 * offsets 0, 4 and 5.
 */
using System.Windows.Forms;


namespace CommonCtrlLib
{
    class DisplayLineData
    {
        const int size_long     = 4;
        const int size_char     = 1;
        const int size_double   = 8;

        public const int FileSize = 104;
        public const int TimeOffset = 0;
        public const int PictureTypeOffset = 4;
        public const int PictureModeOffset = 5;
    }
}
