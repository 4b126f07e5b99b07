/*
 * Declares the native entry points of MediaConverterControl.dll and the status codes they report,
 * so that managed code can drive a conversion through P/Invoke. Each call returns an int status,
 * but the codes here are uint, so a caller must compare with a cast such as
 * unchecked((uint)result) == MCC_ERR_PARAM. Read as a signed int, every 0xFA and 0xFB code is
 * negative.
 */
using System.Runtime.InteropServices;

namespace MediaConverter
{
    class CallUnManagedMCC
    {
		// Return Code 
        public const uint MCC_OK = 0x00000000;
        public const uint MCC_RUNNING = 0x00000100;
        public const uint MCC_ERR_NULLPARAM = 0xFA000001;
        public const uint MCC_ERR_PARAM = 0xFA000002;
        public const uint MCC_ERR_METHOD_CALL = 0xFA000003;
        public const uint MCC_ERR_INIT = 0xFA000004;
        public const uint MCC_ERR_NOTPREPARE = 0xFA000005;
        public const uint MCC_ERR_START = 0xFA000006;
        public const uint MCC_ERR_STOP = 0xFA000007;
        public const uint MCC_ERR_ADDLOADER = 0xFA000008;
        public const uint MCC_ERR_ADDWRITER = 0xFA000009;
        public const uint MCC_ERR_CONNECTLOADER = 0xFA00000A;
        public const uint MCC_ERR_SET_OUTPUTFILEPATH = 0xFA00000B;
        public const uint MCC_ERR_LOAD_SONYWAVDESTDLL = 0xFA00000C;
        public const uint MCC_ERR_OVER_WAV_SIZE = 0xfa00000D;
        public const uint MCC_ERR_GETPROGRESS = 0xFA00000E;
		public const uint MCC_ERR_GETDURATION = 0xFA00000F;
        public const uint MCC_ERR_CONVERT = 0xFA000010;
        public const uint MCC_ERR_FILEPATH_INPUT = 0xFA000011;
        public const uint MCC_ERR_FILEPATH_OUTPUT = 0xFA000012;
        public const uint MCC_ERR_NOTEXIST_INPUTFILE = 0xFA000013;
        public const uint MCC_ERR_UNKNOWN_AUDIODATA = 0xfa000014;
        /// <summary>
        /// Sits in its own 0xFB000000 block, apart from the 0xFA000001 to 0xFA000014 sequence
        /// above.
        /// </summary>
        public const uint MCC_ERR_UNEXPECTED = 0xFB000001;

        /// <summary>
        /// Crosses the boundary as an int with default numbering: unknown is 0, AVI is 1 and WAV is
        /// 2.
        /// </summary>
        public enum MCC_TYPE
        {
            MMC_TYPE_UNKNOWN,
            MCC_TYPE_AVI,
            MCC_TYPE_WAV
        };

        /// <summary>
        /// CharSet.Unicode marshals every string argument as a UTF-16 pointer. StdCall has to match
        /// how the DLL exports each function, or the stack is left unbalanced.
        /// </summary>
        [DllImport("MediaConverterControl.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int MCC_Init();
        [DllImport("MediaConverterControl.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int MCC_CreateConverter(string InputFile, MCC_TYPE InputType, string OutputFile, MCC_TYPE OutputType);
        [DllImport("MediaConverterControl.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int MCC_Run();
        [DllImport("MediaConverterControl.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int MCC_Stop();
        [DllImport("MediaConverterControl.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int MCC_Terminate();
        [DllImport("MediaConverterControl.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int MCC_GetProgress(ref int iProgress);
        [DllImport("MediaConverterControl.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int MCC_GetError();
        [DllImport("MediaConverterControl.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int MCC_GetState();
    }
}
