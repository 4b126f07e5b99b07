/*
 * Declares static P/Invoke bindings into two native libraries: CallUnManageEx.dll for a
 * clustering-file check and for setting up, driving and ending a decoder preview, and
 * CallUnManagedLib.dll for reading an encoder PC's memory, clock and processor data. The class
 * keeps no state of its own, so any state carried from one call to the next is held inside the
 * native libraries.
 */
using System;
using System.Runtime.InteropServices;
using static CommonCtrlLib.DecodeManager;

using static CommonCtrlLib.CommonData;

namespace HybridEncoder
{
    /// <summary>
    /// String parameters in the CallUnManageEx.dll imports carry no CharSet, so they use the
    /// default ANSI marshalling, while the CallUnManagedLib.dll imports pass strings as UTF-16.
    /// </summary>
    class CallUnManagedLib
    {
        //Export
        [DllImport("CallUnManageEx.dll")]
        public static extern bool CheckClusteringFile(int VideoBlok, int EncodeUnit);

        #region DLLImport Decoder

        //Common
        //初期化

        [DllImport("CallUnManageEx.dll")]
        public static extern bool SetParamDecoder(
               long n64SPos,
               long n64EPos,
               string cSourceFile,
               int Render,
               CDC_TYPE type,
               int iPreviewNum);
        [DllImport("CallUnManageEx.dll")]
        public static extern void CreateCLParam(int iSourceNum);
        /// <summary>
        /// Positions here are UInt64 rather than the signed long taken by SetParamDecoder, so a
        /// negative C# value cannot be passed.
        /// </summary>
        [DllImport("CallUnManageEx.dll")]
        public static extern void SetCLParam(
            int index,
            UInt64 n64SPos,
            UInt64 n64EPos,
            string cSourceFile);
        /// <summary>
        /// InitCtrl is passed by reference, so the native side reads the caller's struct in place
        /// and can write changes back into it.
        /// </summary>
        [DllImport("CallUnManageEx.dll")]
        public static extern bool SetPreviewInfo(ref DecInitCtrl InitCtrl, CDC_TYPE type, int iPreviewNum);

        [DllImport("CallUnManageEx.dll")]
        public static extern bool UpdatePreviewInfo(ref DecInitCtrl InitCtrl, int iPreviewID);
        //初期化開始
        [DllImport("CallUnManageEx.dll")]
        public static extern bool InitDecoder();
        //プレビューを開始
        [DllImport("CallUnManageEx.dll")]
        public static extern bool StartPlay(int iSpeed);
        [DllImport("CallUnManageEx.dll")]
        public static extern bool StopPlay();
        [DllImport("CallUnManageEx.dll")]
        public static extern bool PausePlay();
        [DllImport("CallUnManageEx.dll")]
        public static extern bool StepPlayFoword();
        [DllImport("CallUnManageEx.dll")]
        public static extern bool StepPlayReverse();
        //ポジションのジャンプ
        [DllImport("CallUnManageEx.dll")]
        public static extern bool JumpPlay(long n64Position);
        //ポジションの取得
        [DllImport("CallUnManageEx.dll")]
        public static extern long GetPositionCurrent();
        [DllImport("CallUnManageEx.dll")]
        public static extern void TermDecoder();
        /// <summary>
        /// Returns the native decoder's status as a raw int, with no mapping to a managed type.
        /// </summary>
        [DllImport("CallUnManageEx.dll")]
        public static extern int GetDecStatus();


        #endregion

        #region DLLImport Machine performance (CallUnManagedLib.dll)

        /// <summary>
        /// An encoder PC's performance as ECMGetMachinePerformanceInfo reports it: memory in KB,
        /// total clock in MHz, number of processors.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct ECM_MPI_PERFOMANCE
        {
            /// <summary>
            /// Sequential layout matches fields by position, so their order and types must stay
            /// identical to the native struct; these two uint fields cannot hold negative values.
            /// </summary>
            public uint TotalVisibleMemory;
            public uint TotalClock;
            public int iProcessorNum;
        }

        /// <summary>
        /// Each bool result in this region is marshalled as a 4-byte Win32 BOOL, the default for a
        /// bool return.
        /// </summary>
        [DllImport("CallUnManagedLib.dll", CharSet = CharSet.Unicode)]
        public static extern bool ECMInitMachinePerformanceInfo();

        /// <summary>Connects to the encoder PC (user and password may be null); 0 = connected.</summary>
        [DllImport("CallUnManagedLib.dll", CharSet = CharSet.Unicode)]
        public static extern int ECMConnectAyncMachine(string host, string user, string pass);

        /// <summary>Fills the performance data and the processor name (buffer of 520 characters).</summary>
        [DllImport("CallUnManagedLib.dll", CharSet = CharSet.Unicode)]
        public static extern bool ECMGetMachinePerformanceInfo(ref ECM_MPI_PERFOMANCE info, System.Text.StringBuilder name);

        [DllImport("CallUnManagedLib.dll", CharSet = CharSet.Unicode)]
        public static extern void ECMDeleteMachinePerformanceInfo();

        #endregion

    }
}
