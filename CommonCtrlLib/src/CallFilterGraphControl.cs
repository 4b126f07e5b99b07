using System;
using System.Runtime.InteropServices;

namespace CommonCtrlLib
{
	/// <summary>
	/// Summary description for CallFilterGraphControl.
	/// </summary>
	public class CallFilterGraphControl
	{
		/// <summary>
		/// Used to place the preview video window inside a host window, given by its handle and its
		/// bounds in pixels.
		/// </summary>
		public struct FGCInitCtrl
		{
			/// <summary>
			/// A handle to the window that hosts the preview.
			/// </summary>
			public IntPtr	hWnd;		//ParentControl or WindowHandle
			public int		Left;
			public int		Top;
			public int		Width;
			public int		Height;
		}

		///<summary>
		///	Get media information
		///</summary>
		[DllImport("FilterGraphControl.dll", CharSet=CharSet.Unicode)]
		public static extern int FGC_GetMediaInfo(
			string	InputMediaFile
			, out int		Width
			, out int		Height
			, out long		duration
			, out long		AvgTimePerFrame);

		///<summary>
		///	Initialize Graph
		///</summary>
		[DllImport("FilterGraphControl.dll", CharSet=CharSet.Unicode)]
		public static extern int FGC_InitGraph(
			string InputMediaFile,
            int Render, 
            long i64StartPos, 
            long i64StopPos, 
            ref FGCInitCtrl InitCtrl);

		///<summary>
		///	Terminate Graph
		///</summary>
		[DllImport("FilterGraphControl.dll", CharSet=CharSet.Unicode)]
		public static extern int FGC_TerminateGraph();

		///<summary>
		///	Start to play or pause
		///</summary>
		[DllImport("FilterGraphControl.dll", CharSet=CharSet.Unicode)]
		public static extern int FGC_StartPlay(int iSpeed);

		///<summary>
		///	Stop to play
		///</summary>
		[DllImport("FilterGraphControl.dll", CharSet=CharSet.Unicode)]
		public static extern int FGC_StopPlay();

		///<summary>
		///	Pause to play
		///</summary>
		[DllImport("FilterGraphControl.dll", CharSet=CharSet.Unicode)]
		public static extern int FGC_PausePlay();

		///<summary>
		///	Play StepFOWORD to play
		///</summary>
		[DllImport("FilterGraphControl.dll", CharSet=CharSet.Unicode)]
		public static extern int  FGC_StepPlayFoword();

		///<summary>
		///	Play StepREVERSE to play
		///</summary>
		[DllImport("FilterGraphControl.dll", CharSet=CharSet.Unicode)]
		public static extern int  FGC_StepPlayReverse();

		///<summary>
		///	Jump to the place to be played
		///</summary>
		[DllImport("FilterGraphControl.dll", CharSet=CharSet.Unicode)]
		public static extern int  FGC_JumpPlay(long i64Position);

		///<summary>
		///	Get Current position
		///</summary>
		[DllImport("FilterGraphControl.dll", CharSet=CharSet.Unicode)]
		public static extern long FGC_GetPositionCurrent();

	}
}
