using System.Runtime.InteropServices;
using System.Text;

namespace CommonCtrlLibForm
{
    /// <summary>
    /// The encode manager's decode information: the list of encoded clips that make up one angle
    /// unit of a venc project (file, first frame in the file, frame count). Create builds the list
    /// and returns its length (0 = none), Get reads entry i, Delete frees it.
    /// </summary>
    public class CallUnManagedLib
    {
        public struct ECM_DECODE_INFO
        {
            public uint StartFrameOffset;
            public uint FrameNum;
        }

        [DllImport("CallUnManagedLib.dll", CharSet = CharSet.Unicode)]
        public static extern int ECMCreateDecodeInfo(string strVencXmlPath, string strEncParamPath, ushort usVideoBlockID, ushort usAngleUnit);

        /// <summary>Same list with consecutive clips of one file joined (used for long lists).</summary>
        [DllImport("CallUnManagedLib.dll", CharSet = CharSet.Unicode)]
        public static extern int ECMCreateDecodeInfo_Simple(string strVencXmlPath, string strEncParamPath, ushort usVideoBlockID, ushort usAngleUnit);

        [DllImport("CallUnManagedLib.dll", CharSet = CharSet.Unicode)]
        public static extern void ECMDeleteDecodeInfo();

        /// <summary>The file name is written into FileName (capacity 512 characters).</summary>
        [DllImport("CallUnManagedLib.dll", CharSet = CharSet.Unicode)]
        public static extern int ECMGetDecodeInfo(int iIndex, ref ECM_DECODE_INFO DecodeInfo, StringBuilder FileName);
    }
}
