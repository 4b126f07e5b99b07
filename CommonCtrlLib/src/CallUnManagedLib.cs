/*
 * Declares the native entry points of CallUnManagedLib.dll for the encode manager, together with
 * the structs passed to it. ECMAddJobList hands back a job ID through a ref parameter.
 * ECMGetProjectProgressInfo, ECMDeleteJob and ECMAbortJob each take a uiJobSystemID to address a
 * job. ECMAddEncoderPCInfo describes one encoder machine entry per call, using an index, two
 * strings and a struct.
 */
using System.Runtime.InteropServices;

namespace CommonCtrlLib
{
	/// <summary>
	/// Summary description for CallUnManagedLib.
	/// </summary>
	public class CallUnManagedLib
	{
		/// <summary>
		/// Holds the same numeric fields as ECM_Set_EncoderInfo, without its two strings.
		/// ECMAddEncoderPCInfo passes those strings as separate arguments beside this struct.
		/// </summary>
		public struct ECM_Encode_Process_Info
		{
			public uint		PerformanceWeight;
			public uint		ProcessNum;
			public uint		TotalVisibleMemory;
			public uint		TotalClock;
			public int		iProcessorNum;
			/// <summary>
			/// A bool field is marshaled by default as a 4-byte Win32 BOOL, so the native struct
			/// needs a 4-byte field at this position.
			/// </summary>
			public bool	    HT;
		}

		public struct ECM_Set_EncoderInfo
		{
			public string	ServerName;
			public uint		PerformanceWeight;
			public uint		ProcessNum;
			public string	ProcessorName;
			public uint		TotalVisibleMemory;
			public uint		TotalClock;
			public int		iProcessorNum;
			public bool	    HT;
		}

		/// <summary>
		/// Filled in place by ECMGetProjectProgressInfo through its ref parameter. Sizes are
		/// unsigned 64-bit and times are signed 64-bit.
		/// </summary>
		public struct ECM_ProjectProgress_Info
		{
			public ulong	TotalSize;
			public ulong	FinishedSize;
			public long		ElapsedTime;
			public long		RemainingTime;
			public uint		Status;
			public uint		ProcessStatus;
		}


		/// <summary>
		/// Unmanaged library initialization
		/// </summary>
		[DllImport("CallUnManagedLib.dll", CharSet=CharSet.Unicode)]
		public static extern void CallUnManagedInit();

		/// <summary>
		/// Initialize Encode Manager 
		/// </summary>
		[DllImport("CallUnManagedLib.dll", CharSet=CharSet.Unicode)]
		public static extern int InitEncodeManager();

		/// <summary>
		/// Close Encode Manager 
		/// </summary>
		[DllImport("CallUnManagedLib.dll", CharSet=CharSet.Unicode)]
		public static extern void CloseEncodeManager();

		/// <summary>
		/// Initialize Encode Manager Customizing 
		/// </summary>
		[DllImport("CallUnManagedLib.dll", CharSet=CharSet.Unicode)]
		public static extern int InitEncodeManager_Cust();

		/// <summary>
		/// Close Encode Manager Customizing
		/// </summary>
		[DllImport("CallUnManagedLib.dll", CharSet=CharSet.Unicode)]
		public static extern void CloseEncodeManager_Cust();

		[DllImport("CallUnManagedLib.dll", CharSet=CharSet.Unicode)]
		public static extern int InitEncodeManager_SegInfo();

		[DllImport("CallUnManagedLib.dll", CharSet=CharSet.Unicode)]
		public static extern void CloseEncodeManager_SegInfo();
		
		[DllImport("CallUnManagedLib.dll", CharSet=CharSet.Unicode)]
		public static extern int ECMGetEncodeStartStatus();
		
		[DllImport("CallUnManagedLib.dll", CharSet=CharSet.Unicode)]
		public static extern int ECMSetEncoderPCInfo();

		/// <summary>
		/// ECMLustiaInfo takes these same three values plus a mode and two black levels.
		/// </summary>
		[DllImport("CallUnManagedLib.dll", CharSet=CharSet.Unicode)]
		public static extern void ECMPassBandInfo(
			int		iChroma,
			int		Luminance_Over,
			int		Luminance_Under);

		[DllImport("CallUnManagedLib.dll", CharSet=CharSet.Unicode)]
		public static extern void ECMLustiaInfo(
			int		iLustiaMode,
			int		iChroma,
			int		Luminance_Over,
			int		Luminance_Under,
			int		iLustiaBlack10Level,
			int		iLustiaBlack8Level);


		[DllImport("CallUnManagedLib.dll", CharSet=CharSet.Unicode)]
		public static extern int ECMInitEncoderPCInfo(int iPCNum);

		[DllImport("CallUnManagedLib.dll", CharSet=CharSet.Unicode)]
		public static extern int ECMAddEncoderPCInfo(
			int									index,	
			string								ServerName,
			string								ProcessorName,
			ref ECM_Encode_Process_Info			Encode_Process_Info);
		
		/// <summary>
		/// The two trailing ref uints let the native side return the job ID and a status alongside
		/// the int result.
		/// </summary>
		[DllImport("CallUnManagedLib.dll", CharSet=CharSet.Unicode)]
		public static extern int ECMAddJobList(
			int		iJobType, 
			string	strVencXmlPath, 
			string	strEncParamPath, 
			ref uint	puiJobSystemID, 
			ref uint	piStatus);

		[DllImport("CallUnManagedLib.dll", CharSet=CharSet.Unicode)]
		public static extern int ECMStartFinalize();

		/// <summary>
		/// iJobType travels with the job ID here, as it does for ECMAbortJob, while ECMDeleteJob
		/// takes the ID alone.
		/// </summary>
		[DllImport("CallUnManagedLib.dll", CharSet=CharSet.Unicode)]
		public static extern int ECMGetProjectProgressInfo(
			uint					uiJobSystemID,
			int						iJobType, 
			ref	ECM_ProjectProgress_Info	ProjectProgress_Info);
		
		[DllImport("CallUnManagedLib.dll", CharSet=CharSet.Unicode)]
		public static extern void ECMStartEncodeThread();
		
		[DllImport("CallUnManagedLib.dll", CharSet=CharSet.Unicode)]
		public static extern void ECMClearJobList(int iJobType);
		
		[DllImport("CallUnManagedLib.dll", CharSet=CharSet.Unicode)]
		public static extern int ECMDeleteJob(uint uiJobSystemID);
		
		[DllImport("CallUnManagedLib.dll", CharSet=CharSet.Unicode)]
		public static extern int ECMAbortJob(uint uiJobSystemID, int iJobType);
	}
}
