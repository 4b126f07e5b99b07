using System.Runtime.InteropServices;

namespace CustomizeClassLib
{
    /// <summary>
    /// The encode manager's customize information (CSInfo) of one angle unit: import from and
    /// export to a file, and the check point (1 = back to the original, uncustomized state).
    /// 0 = success, otherwise an error code.
    /// </summary>
    public class CallUnManagedLib
    {
        [DllImport("CallUnManagedLib.dll", CharSet = CharSet.Unicode)]
        public static extern int ECMCSInfoImport(string strVencXmlPath, string strEncParamPath, ushort usVideoBlockID, ushort usAngleUnit, string strFileName);

        [DllImport("CallUnManagedLib.dll", CharSet = CharSet.Unicode)]
        public static extern int ECMCSInfoExport(string strVencXmlPath, string strEncParamPath, ushort usVideoBlockID, ushort usAngleUnit, string strFileName);

        [DllImport("CallUnManagedLib.dll", CharSet = CharSet.Unicode)]
        public static extern int ECMSetCheckPoint(string strVencXmlPath, string strEncParamPath, ushort usVideoBlockID, ushort usAngleUnit, int iMode);
    }
}
