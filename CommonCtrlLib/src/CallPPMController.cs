/*
 * Declares the native entry points for pulldown (telecine) pattern and scene change work, with the
 * structs and flag values passed across. The PPMC_ functions live in PPMController.dll, and the
 * DTC functions for reading, editing, joining and writing scene change and pulldown files live in
 * CallUnManagedLib.dll. Nothing here checks arguments, so each call goes straight to the native
 * code. Every import that takes strings sets CharSet.Unicode, so those strings are marshaled as
 * UTF-16.
 */
using System;
using System.Runtime.InteropServices;

namespace CommonCtrlLib
{

	/// <summary>
	/// Summary description for CallPPMController.
	/// </summary>
	public class CallPPMController
	{
		/// <summary>
		/// Fields stay in declared order because C# structs use sequential layout by default, and
		/// that order has to match the native struct. This struct is filled through
		/// DTCGetFrameInfoOfPulldown.
		/// </summary>
		public struct DTC_Pulldown_Pattern
		{
			public uint		FrameNo;
			public int		Pattern;
			public uint		Second;
			public uint		Tick;
		}

		public struct DTC_SceneChange_JoinRecord
		{
			public string	InputFileName;
			public uint		StartFrameNo;
			public uint		EndFrameNo;
		}

		/// <summary>
		/// Read and written one frame at a time through DTCGetSceneChangeInfoRecord and
		/// DTCSetSceneChangeInfoRecord, passed by ref so the native side can fill or read it in
		/// place.
		/// </summary>
		public struct DTC_SceneChange_Record
		{
			public uint		FrameNo;
			public ushort	FrameStructureType;
			public ushort	InversePulldownPattern;
			public uint		DetectionPoint;
			public uint		DivisionPointFlag;
		}

		//----- scenechangedetection ---
		public const int SC_DETECTION_POINT_SCENE_CHANGE	= 0x00000100;
		/// <summary>
		/// Each flag is a distinct single bit, so several can be combined with | and tested with
		/// &amp;.
		/// </summary>
		public const int SC_DETECTION_POINT_FADE_IN			= 0x00001000;
		public const int SC_DETECTION_POINT_FADE_OUT		= 0x00002000;
		public const int SC_DETECTION_POINT_SOLID_COLOR		= 0x00004000;
		public const int SC_DETECTION_POINT_DISSOLVE		= 0x00008000;
		public const int SC_DETECTION_POINT_ISOLATED		= 0x00010000;
		public const int SC_DETECTION_POINT_FAST_MOVE		= 0x00020000;
		public const int SC_DETECTION_POINT_WEIGHTED		= 0x00040000;

		/// <summary>
		/// Frame positions here are ulong, while the telecine functions below take long; both are
		/// 64 bits. The int arrays are blittable, so they are pinned and passed as pointers to
		/// their first element.
		/// </summary>
		[DllImport("PPMController.dll", CharSet=CharSet.Unicode)]
		public static extern int PPMC_Run(string InputMediaFileName, int iWidth, int iHeight,
			ulong lAbsStartFramePos, ulong lAbsEndFramePos,
			int iPulldownMode, int iSceneChangeMode, int iTargetFramePos, int iOutputImageMode,
			string PulldownFileName, string SceneChangeFileName, string ContentName, 
			int iFrameType, int iCroppingLines, int iAccseccPointNum, int[] iAccesspoint, 
			int iForceFieldOrderMode, int iLimit, int iRate, int[] iCode);

		[DllImport("PPMController.dll", CharSet=CharSet.Unicode)]
		public static extern int PPMC_Stop();

		[DllImport("PPMController.dll", CharSet=CharSet.Unicode)]
		public static extern int PPMC_Clear();

		/// <summary>
		/// No CharSet is set, which only matters for string parameters, and this import takes none.
		/// </summary>
		[DllImport("PPMController.dll")]
		public static extern int PPMC_GetFrameInCount();

		/// <summary>
		/// pucTcPattern is passed as a pointer into the caller's pinned byte array, so any bytes
		/// the native code writes show up in that array after the call.
		/// </summary>
		[DllImport("PPMController.dll", CharSet=CharSet.Unicode)]
		public static extern int PPMC_customizeTelecinePattern(
			int iFieldOrder, int iFrameAllNum, 
			byte[] pucTcPattern, 
			int iStartFrameNo, int iEndFrameNo, int iPatternID, int iChangeMode);

		[DllImport("PPMController.dll", CharSet=CharSet.Unicode)]
		public static extern int PPMC_adjustTelecinePattern(
			string pcContentName, 
			long i64AbsStartFramePos, long i64AbsEndFramePos,
			int iFieldOrder,	int iDetectionLimit, int iDetectionRate,
			string pcFileName, byte[] pucTcPattern);

		/// <summary>
		/// The caller allocates all three arrays, and values the native code stores into them are
		/// visible afterwards for the same pinning reason.
		/// </summary>
		[DllImport("PPMController.dll", CharSet=CharSet.Unicode)]
		public static extern int PPMC_readTelecinePattern(
			string pcFileName, 
			int iFrameAllNum, byte[] pucTcPattern, int[] piDetectionLimit, int[] piDetectionRate);

		[DllImport("PPMController.dll", CharSet=CharSet.Unicode)]
		public static extern int PPMC_exportTelecinePattern(
			string pcFileName,
			int iFrameAllNum, byte[] pucTcPattern);

		[DllImport("PPMController.dll", CharSet=CharSet.Unicode)]
		public static extern int PPMC_importTelecinePattern(
			string pcContentName, 
			long i64AbsStartFramePos, long i64AbsEndFramePos,
			int iFieldOrder,	int iDetectionLimit, int iDetectionRate,
			string pcImportFileName, string pcFileName,
			byte[] pucTcPattern);





		[DllImport("CallUnManagedLib.dll", CharSet=CharSet.Unicode)]
		public static extern int DTCInitSceneChange();

		[DllImport("CallUnManagedLib.dll", CharSet=CharSet.Unicode)]
		public static extern void	DTCCloseSceneChange();
		
		/// <summary>
		/// iFrameNum is passed by ref so the native side can hand a count back through it.
		/// </summary>
		[DllImport("CallUnManagedLib.dll", CharSet=CharSet.Unicode)]
		public static extern int DTCReadSceneChangeFile(
			string strFilename,
			ref uint	iFrameNum);

		[DllImport("CallUnManagedLib.dll", CharSet=CharSet.Unicode)]
		public static extern int DTCGetSceneChangeInfoRecord(
			uint iFrameNum,
			ref DTC_SceneChange_Record SceneChange_Record);

		[DllImport("CallUnManagedLib.dll", CharSet=CharSet.Unicode)]
		public static extern int DTCSetSceneChangeInfoRecord(
			uint iFrameNum,
			ref DTC_SceneChange_Record SceneChange_Record);

		[DllImport("CallUnManagedLib.dll", CharSet=CharSet.Unicode)]
		public static extern int DTCWriteSceneChangeFile(
			string strFilename,
			string strContentName);

		[DllImport("CallUnManagedLib.dll", CharSet=CharSet.Unicode)]
		public static extern int DTCWriteDummySceneChangeFile(
			string strFilename,
			string strContentName,
			uint	iRecordNum);

		[DllImport("CallUnManagedLib.dll", CharSet=CharSet.Unicode)]
		public static extern void	DTCInitJoinFileData(
			int	iNum);

		/// <summary>
		/// Takes a slot index plus a file and its frame range, the same values a
		/// DTC_SceneChange_JoinRecord holds.
		/// </summary>
		[DllImport("CallUnManagedLib.dll", CharSet=CharSet.Unicode)]
		public static extern void	DTCAddJoinFileData(
			int		index, 
			String	strInputFileName,	
			uint	iStartFrameNo,
			uint	iEndFrameNo);

		
		[DllImport("CallUnManagedLib.dll", CharSet=CharSet.Unicode)]
		public static extern int	DTCJoinSceneChangeFile(
			string	strWriteFilename,
			string	strContentname);

		[DllImport("CallUnManagedLib.dll", CharSet=CharSet.Unicode)]
		public static extern void	DTCCloseJoinFileData();

		[DllImport("CallUnManagedLib.dll", CharSet=CharSet.Unicode)]
		public static extern int DTCInitPulldown();

		[DllImport("CallUnManagedLib.dll", CharSet=CharSet.Unicode)]
		public static extern void	DTCClosePulldown();
		
		[DllImport("CallUnManagedLib.dll", CharSet=CharSet.Unicode)]
		public static extern int DTCReadPulldownFile(
			string		strFilename);

		[DllImport("CallUnManagedLib.dll", CharSet=CharSet.Unicode)]
		public static extern int DTCInitPulldownData(
            uint iNum );

		/// <summary>
		/// The record is passed by ref so the native side writes the frame's pattern into the
		/// caller's struct. Here the record comes before the frame number, the reverse of the scene
		/// change record getter.
		/// </summary>
		[DllImport("CallUnManagedLib.dll", CharSet=CharSet.Unicode)]
		public static extern int	DTCGetFrameInfoOfPulldown(
			ref DTC_Pulldown_Pattern  Pulldown_Record,
			int iFrameNum);

		[DllImport("CallUnManagedLib.dll", CharSet=CharSet.Unicode)]
		public static extern int	DTCCustomizePulldown(
			uint	uiStartFrameNo,
			uint	uiEndFrameNo,
			int		iPatternID,
			int		iChangeModeo);

		[DllImport("CallUnManagedLib.dll", CharSet=CharSet.Unicode)]
		public static extern int	DTCUpdatePulldown();

		[DllImport("CallUnManagedLib.dll", CharSet=CharSet.Unicode)]
		public static extern int	DTCJoinPulldownFile(
			string	strWriteFilename,
			string	strContentname);

		/// <summary>
		/// The frame count is uint here, while the PPMC_ telecine functions use int for their frame
		/// counts.
		/// </summary>
		[DllImport("CallUnManagedLib.dll", CharSet=CharSet.Unicode)]
		public static extern int DTCImportPulldownFile(
            string      strInputFilename,
            uint        iFrameNum,
			string		strContentname,
            int         iFieldOrder,
            int         iCroppingLines,
			string		strWriteFilename);

		[DllImport("CallUnManagedLib.dll", CharSet=CharSet.Unicode)]
		public static extern int	DTCExportPulldownFile(
			string	strWriteFilename);

		[DllImport("CallUnManagedLib.dll", CharSet=CharSet.Unicode)]
		public static extern void	DTCPulldownDataRelease();
	}
}
