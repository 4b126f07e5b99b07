/*
 * Static helpers shared by a WinForms program, grouped by task. Process helpers find a running
 * program by name, bring its window forward, or start its executable from the startup folder.
 * Folder helpers delete and recreate the output and intermediate folders described by a parsed job
 * (ParseVencXml or ParseSencXml). Timecode helpers turn "HH:MM:SS:FF" labels into frame counts and
 * back, in drop and non-drop form, and validate frame, name, path and mail-address input. Every
 * process lookup goes through ProcessNameOf, so Mono-hosted programs match by their .exe name.
 * Folder and delete errors are shown in a message box instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CommonCtrlLib
{
    /// <summary>
    /// Holds only static members: Win32 imports, two menu constants and helpers. No state is kept
    /// between calls, so the methods can be called in any order.
    /// </summary>
    public class CommonFunc
    {
		/// <summary>
		/// Finds a top-level window by title alone (class is null). The process scans below use it
		/// to turn a MainWindowTitle into a handle.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
		static extern IntPtr FindWindow(string lpClassName, string lpWindowName);	
		
		[System.Runtime.InteropServices.DllImport("user32.dll")]
		static extern bool IsWindowVisible(IntPtr hWnd);

		[System.Runtime.InteropServices.DllImport("user32.dll")]
		static extern bool SetForegroundWindow(IntPtr hWnd);

		[System.Runtime.InteropServices.DllImport("user32.dll")]
		static extern bool ShowWindow(IntPtr hWnd, int iState);

		/// <summary>
		/// Fills three 64-bit byte counts for the volume that holds directory and returns false
		/// when the call fails.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("kernel32.dll")]
		public extern static bool GetDiskFreeSpaceEx(string directory, ref ulong lpFreeBytesAvailableToCaller, ref ulong lpTotalNumberOfBytes, ref ulong lpTotalNumberOfFreeBytes);	


        // The lowered name of the program that a process runs (for a Mono process, the .exe on its
        // command line, without ".exe"); "" for one that exited while the list was walked
        // (reading its name then throws).
        private static string ProcessNameOf(System.Diagnostics.Process p)
        {
            try
            {
                string name = p.ProcessName.ToLower();
                // Under Mono, ProcessName names the runtime, not the program. The NUL-separated
                // command line in /proc is scanned for the first argument ending in ".exe"; if
                // none is found, the runtime's own name is returned.
                if (name.StartsWith("mono"))
                {
                    // Where /proc or this entry is missing, the read throws an IOException
                    // subtype. The process then yields "" and matches no name.
                    foreach (string arg in File.ReadAllText("/proc/" + p.Id + "/cmdline").Split('\0'))
                    {
                        if (arg.ToLower().EndsWith(".exe")) return Path.GetFileNameWithoutExtension(arg).ToLower();
                    }
                }
                return name;
            }
            catch (InvalidOperationException) { return ""; }
            catch (IOException) { return ""; }
        }

        /// <summary>
        /// Raises the running "projectmonitor" process if there is one; otherwise launches
        /// ProjectMonitor.exe from the startup folder with Mode as its command-line arguments. The
        /// scan stops at the first match, so at most one instance is acted on.
        /// </summary>
        public static void ShowProjectMonitorWindow(String Mode)
        {
			bool bNotExist = true;
			System.Diagnostics.Process[] Processes = System.Diagnostics.Process.GetProcesses();

			foreach (System.Diagnostics.Process p in Processes)
			{
                // ProcessNameOf returns lowered names without ".exe", so this literal must stay
                // lowercase and extensionless to match.
                if (ProcessNameOf(p).CompareTo("projectmonitor") == 0)
				{
					// The window is located through the process's main window title. A zero handle
					// or a hidden window leaves the process untouched.
					IntPtr hWnd = FindWindow(null, p.MainWindowTitle);

					if(hWnd != IntPtr.Zero && IsWindowVisible(hWnd)) 
					{
						CommonCtrlLib.CommonFunc.SetForegroundWindow(hWnd);	
						// ShowWindow with 1 (SW_SHOWNORMAL) restores a minimised window after it
						// is brought forward.
						CommonCtrlLib.CommonFunc.ShowWindow(hWnd, 1);
					}
					// Set even when no visible window was found, so a running but hidden instance
					// still prevents a second launch.
					bNotExist = false;
					break;
				}
			}			

			if (bNotExist)
			{
                // The path is built with a backslash and then converted to the platform separator,
                // so the same call works on Windows and Unix-like systems.
                String sPath = System.Windows.Forms.Application.StartupPath + "\\" + "ProjectMonitor.exe";
				if (System.IO.File.Exists(sPath))
				{
                    System.Diagnostics.Process.Start(sPath.Replace('\\', System.IO.Path.DirectorySeparatorChar), Mode);
				}
                else System.Windows.Forms.MessageBox.Show("File not found.", "RALNEREL-VX1000", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

			}
		}

        /// <summary>
        /// Reports whether any running process's ProcessNameOf result equals process_name exactly.
        /// Callers must pass a lowercase name without ".exe", such as "projectmonitor", or nothing
        /// matches.
        /// </summary>
        public static bool ExistPorocess(string process_name)
        {
            bool check;
            check = false;
            System.Diagnostics.Process[] Processes = System.Diagnostics.Process.GetProcesses();

            foreach (System.Diagnostics.Process p in Processes)
            {
                if (ProcessNameOf(p).CompareTo(process_name) == 0)
                {
                    IntPtr hWnd = FindWindow(null, p.MainWindowTitle);
                    check = true;
                    break;
                }
            }
            return check;
        }

        /// <summary>
        /// Generalised form of ShowProjectMonitorWindow. WindowName is compared with the process
        /// name, not a window title; ExeName is started from the startup folder with arg when no
        /// process matches.
        /// </summary>
        public static void ShowApplication(String ExeName, String WindowName, String arg)
        {
            bool bNotExist = true;
            // A null WindowName skips the search, so the executable is started on every call.
            if (WindowName != null)
            {
                System.Diagnostics.Process[] Processes = System.Diagnostics.Process.GetProcesses();

                foreach (System.Diagnostics.Process p in Processes)
                {
                    if (ProcessNameOf(p).CompareTo(WindowName) == 0)
                    {
                        IntPtr hWnd = FindWindow(null, p.MainWindowTitle);

                        if (hWnd != IntPtr.Zero && IsWindowVisible(hWnd))
                        {
                            CommonCtrlLib.CommonFunc.SetForegroundWindow(hWnd);
                            CommonCtrlLib.CommonFunc.ShowWindow(hWnd, 1);
                        }
                        bNotExist = false;
                        break;
                    }
                }
            }
            if (bNotExist)
            {
                String sPath = System.Windows.Forms.Application.StartupPath + "\\" + ExeName;
                if (System.IO.File.Exists(sPath))
                {
                    System.Diagnostics.Process.Start(sPath.Replace('\\', System.IO.Path.DirectorySeparatorChar), arg);
                }
                else System.Windows.Forms.MessageBox.Show("File not found.", "RALNEREL-VX1000", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }


		/// <summary>
		/// Prepares a video job's folders: every angle unit's destination path in every video block
		/// is recreated once, then the intermediate path is cleared and recreated. Returns false if
		/// the user cancels at the prompt or any step throws; errors are shown in a message box
		/// first.
		/// </summary>
		public static bool checkFolder(bool bMessage, ParseVencXml ParseVencXml)
		{
			bool ret = true;
			
			try
			{
				List<string> AllDestiPath = new List<string>();

				// m_NumVideoBlock and m_NumOfAngleUnit bound the loops, so the VideoBlock array
				// must hold at least that many entries.
				for (int i = 0; i < ParseVencXml.m_NumVideoBlock; i++)
				{
					for (int k = 0; k < ParseVencXml.VideoBlock[i].m_NumOfAngleUnit; k++)
					{
						AllDestiPath.Add(ParseVencXml.GetDestPathFullName(i, k));
					}
				}

				AllDestiPath.Sort();
				List<string> UniqueDestiPath = new List<string>();
				string prev = null;

				AllDestiPath.Sort();
				// After sorting, equal paths sit next to each other, so comparing with the
				// previous entry keeps one copy of each. prev starts as null, so the first path is
				// always kept. Example: [b, a, b] sorts to [a, b, b] and yields [a, b].
				foreach (string path in AllDestiPath)
				{
					if (prev != path)
					{
						UniqueDestiPath.Add(path);
						prev = path;
					}
				}

				// Destination Path 존재시 삭제후 생성 
				foreach (string dpath in UniqueDestiPath)
				{
					DirectoryInfo dir = new DirectoryInfo(dpath);
					// An existing destination with no subfolders is deleted with its files. One
					// that has subfolders is left with its contents, and Create then only makes
					// sure the folder exists.
					if (dir.Exists)
					{
						string[] subdirs = System.IO.Directory.GetDirectories(dpath);
						if (subdirs.Length == 0)
						{
							dir.Delete(true);
						}
					}
					dir.Create();
				}

				String InterDetail  = ParseVencXml.GetInterPathFullName();
				DirectoryInfo interdir = new DirectoryInfo(InterDetail);
				// The intermediate folder is removed even when it has subfolders. With bMessage
				// set the user is asked first; with bMessage false it is removed without asking.
				if (interdir.Exists)
				{
					string[] subdirs = System.IO.Directory.GetDirectories(InterDetail);
					if (subdirs.Length == 0)
					{
						interdir.Delete(true);
					}
					else
					{
						if (bMessage)
						{
							DialogResult result = System.Windows.Forms.MessageBox.Show("Information of other Job might exist in the Intermediate Path. Are you sure?", "RALNEREL-VX1000", MessageBoxButtons.OKCancel);
							// Cancelling returns before the intermediate folder is deleted or
							// recreated; the destination folders above have already been
							// recreated.
							if (result != DialogResult.OK)
							{
								ret = false;  // 작업중단 
								return ret;
							}
						}

						interdir.Delete(true);
					}
				}

				interdir.Create();
				
			}
			catch (Exception err)
			{
                // Any exception in the block, including from the ParseVencXml calls, ends the
                // remaining work. Folders changed before the failure stay changed.
                System.Windows.Forms.MessageBox.Show(err.Message, "RALNEREL-VX1000", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				ret = false;  // 작업중단 
			}

			return ret;
		}

		/// <summary>
		/// Same clear-and-recreate rule for a stream job. The m_ContentName folder under
		/// m_ProjectdataPathname gets the subfolder check and optional prompt. The one under
		/// m_StreamPathname is then deleted with all its content and recreated without asking.
		/// </summary>
		public static bool checkFolder_SencXml(bool bMessage, ParseSencXml ParseSencXml)
		{
			bool ret = true;
			// Destination Path 존재시 삭제후 생성 
			try
			{
				String InterDetail = ParseSencXml.m_ProjectdataPathname + "\\" + ParseSencXml.m_ContentName;

				DirectoryInfo dir = new DirectoryInfo(InterDetail);
				if (dir.Exists)
				{
					string[] subdirs = System.IO.Directory.GetDirectories(InterDetail);
					if (subdirs.Length == 0)
					{
						dir.Delete(true);
						
					}
					else
					{
						if (bMessage)
						{
							DialogResult result = System.Windows.Forms.MessageBox.Show("Information of other Job might exist in the Intermediate Path. Are you sure?", "RALNEREL-VX1000", MessageBoxButtons.OKCancel);
							if (result != DialogResult.OK)
							{
								ret = false;  // 작업중단 
								// Returning here leaves both folders as they were.
								return ret;
							}
						}

						dir.Delete(true);
					}
				}
				dir.Create();

				InterDetail = ParseSencXml.m_StreamPathname + "\\" + ParseSencXml.m_ContentName;
				dir = new DirectoryInfo(InterDetail);
				if (dir.Exists)
				{
					// The stream folder is removed whatever it holds; no prompt covers it.
					dir.Delete(true);
				}
				dir.Create();
			}
			catch (Exception err)
			{
                System.Windows.Forms.MessageBox.Show(err.Message, "RALNEREL-VX1000", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				ret = false;  // 작업중단 
			}

			return ret;
		}

        // 파일이 존재하는지 체크하는 함수
        public static bool FileExistCheck(string strFileName)
        {
            bool Pass = true;

            // FileInfo.Exists is false for a directory, so a folder with this name yields false.
            FileInfo FI = new FileInfo(strFileName);
            if (FI.Exists)  // 파일이 존재
            {
                Pass = true;
            }
            else
            {
                Pass = false;
            }

            return Pass;
        }

        /// <summary>
        /// True when MM:SS is the first second of a minute not divisible by ten, where drop-frame
        /// numbering skips labels. Example: ("03", "00") gives true; ("10", "00") and ("03", "01")
        /// give false. SS is compared as text, so "0" does not count as "00"; a non-numeric MM
        /// throws.
        /// </summary>
        public static bool DropFrameCheck(string MM, string SS)
        {
            bool ret = false;

            if (Convert.ToInt16(MM) % 10 != 0 && SS.CompareTo("00") == 0)
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Returns false for labels in the skipped range at the start of such a minute. That range
        /// is frames "00"-"01" when FrameRate is 3, and "00"-"03" for every other FrameRate, drop
        /// or not. Example: (3, "01", "00", "01") gives false, (3, "01", "00", "02") true, (5,
        /// "01", "00", "03") false.
        /// </summary>
        public static bool DropFrameCheckTimeCode(Int32 FrameRate, string MM, string SS, string FF)
        {
            // FrameRate - 0 : 23.98Drop, 1 : 24P, 2 : 25P, 3 : 29.97Drop, 4 : 50P, 5: 59.94Drop, 6 : 30P, 7 : 25i
            bool ret = true;

            if (Convert.ToInt16(MM) % 10 != 0 && SS.CompareTo("00") == 0)
            {
                if (FrameRate == 3)
                {
                    if ((FF.CompareTo("00") == 0) || (FF.CompareTo("01") == 0))
                    {
                        ret = false;
                    }
                }
                else
                {
                    if ((FF.CompareTo("00") == 0) || (FF.CompareTo("01") == 0) || (FF.CompareTo("02") == 0) || (FF.CompareTo("03") == 0))
                    {
                        ret = false;
                    }                   
                }
            }   
            return ret;
        }



        public static bool InputFrameCheck(Int32 FrameRate, string FF)
        {
            bool ret = true;

            // A frame is valid only below the per-second count for its FrameRate: 24 for 0 and 1,
            // 25 for 2 and 7, 30 for 3 and 6, 50 for 4, 60 for 5. Example: (2, "25") gives false,
            // (2, "24") true. An unlisted FrameRate accepts any value; a non-numeric FF throws.
            switch (FrameRate)
            {
                case 0:
                case 1:
                    if (Convert.ToInt16(FF) >= 24)
                    {
                        ret = false;
                    }
                    break;
                case 2:
                    if (Convert.ToInt16(FF) >= 25)
                    {
                        ret = false;
                    }
                    break;
                case 3:
                    if (Convert.ToInt16(FF) >= 30)
                    {
                        ret = false;
                    }
                    break;
                case 4:
                    if (Convert.ToInt16(FF) >= 50)
                    {
                        ret = false;
                    }
                    break;
                case 5:
                    if (Convert.ToInt16(FF) >= 60)
                    {
                        ret = false;
                    }
                    break;
                case 6:
                    if (Convert.ToInt16(FF) >= 30)
                    {
                        ret = false;
                    }
                    break;
                case 7:
                    if (Convert.ToInt16(FF) >= 25)
                    {
                        ret = false;
                    }
                    break;
            }

            return ret;
        }

 
        /// <summary>
        /// Counts the frames from S_TC to E_TC using TimeToFrame. When the start lies after the
        /// end, the span is taken to run past midnight.
        /// </summary>
        public static ulong DiffFrame(string S_TC, string E_TC, Int32 FrameRateValue, Int32 TCFormat)
        {
            ulong S_Frame = 0;
            ulong E_Frame = 0;
            ulong P_Frame = 0;

            S_Frame = TimeToFrame(S_TC, FrameRateValue, TCFormat);
            E_Frame = TimeToFrame(E_TC, FrameRateValue, TCFormat);

            // 이전 프로젝트의 TC 에서 사용한 프레임을 빼치 구한다.
            if (S_Frame > E_Frame)
            {
                // 24시간(24> 23:59:59 로 계산) 에 사용된 프레임 수 에서
                string add_timecode = "23:59:59:" + FrameRateValue;
                // The frame field equals the rate, one frame past 23:59:59's last label in
                // non-drop form. Example at 30 non-drop: S "23:59:59:00" is 2591970, this value is
                // 2592000 and E "00:00:01:00" is 30, so the result is 30 + 30 = 60.
                ulong a_frame = TimeToFrame(add_timecode, FrameRateValue, TCFormat);

                ulong left_frame = a_frame - S_Frame;
                P_Frame = E_Frame + left_frame;
            }
            else
            {
                P_Frame = E_Frame - S_Frame;
            }
                        

            return P_Frame;
        }

        /// <summary>
        /// Parses "HH:MM:SS:FF" into a frame count from 00:00:00:00. TCFormat 0 means drop, 1
        /// non-drop, and any other value returns 0. FrameRateValue is the whole-number rate; drop
        /// counts skip 4 labels per minute at 60 and 2 at any other rate. Fewer than four fields or
        /// a non-numeric field throws.
        /// </summary>
        public static ulong TimeToFrame(string TimeCode, Int32 FrameRateValue, Int32 TCFormat)
        {
            string[] strTime;
            char[] separator = { ':' };

            ulong Frame;
            ulong HH, MM, SS, FF, DropCount, DropFF;

            Frame = 0;
            DropFF = 0;

            if ((TCFormat == 0)) // Drop 타입의 경우
            {
                if (FrameRateValue == 60)
                {
                    DropFF = 4;     // 60프레임인 경우에는 프레임 4개 Drop
                }
                else
                {
                    DropFF = 2;     // 30,24 프레임인 경우에는 프레임 2개 Drop
                }
            }

            strTime = TimeCode.Split(separator);

            HH = Convert.ToUInt64(strTime[0]);
            MM = Convert.ToUInt64(strTime[1]);
            SS = Convert.ToUInt64(strTime[2]);
            FF = Convert.ToUInt64(strTime[3]);

            if (TCFormat == 0)  // Drop 타입의 경우
            {
                // Each minute not divisible by ten drops DropFF labels; with M total minutes there
                // are M - M/10 such minutes. Example at 30 drop: "00:01:00:02" is 1800 + 2 - 1*2 =
                // 1800, and "00:10:00:00" is 18000 - 9*2 = 17982.
                Frame = (((HH * 60) + MM) * 60 + SS) * (ulong)FrameRateValue + FF - (((HH * 60) + MM - (((HH * 60) + MM) / 10)) * DropFF);
            }
            else if (TCFormat == 1) // Non-Drop 타입의 경우
            {
                Frame = (((HH * 60) + MM) * 60 + SS) * (ulong)FrameRateValue + FF;
            }
            else
            {
                Frame = 0;
            }


            return Frame;
        }

        /// <summary>
        /// Splits a second count into HH:MM:SS, each padded to at least two digits by "0#".
        /// Example: 3725 gives "01:02:05". Hours are not wrapped, so 90000 gives "25:00:00".
        /// </summary>
        public static string SecondToTime(Int64 Second)
        {
            string HH;
            string MM;
            string SS;

            int i_HH = (int)(Second / 3600);
            HH = i_HH.ToString("0#");

            int i_MM = (int)(Second % 3600) / 60;
            MM = i_MM.ToString("0#");

            int i_SS = (int)(Second % 3600) % 60;
            SS = i_SS.ToString("0#");

            return HH + ":" + MM + ":" + SS;
        }

        /// <summary>
        /// Converts in the opposite direction to TimeToFrame for the same rate and format. A zero
        /// rate, or a TCFormat other than 0 and 1, gives "00:00:00:00".
        /// </summary>
        public static string FrameToTime(ulong Frame, Int32 FrameRateValue, Int32 TCFormat)
        {
            string HH;
            string MM;
            string SS;
            string FF;

            ulong Hour_Value;
            ulong Minute10_Value;
            ulong Minute1_Value;
            ulong Minute_Value;
            ulong Second_Value;
            ulong Frame_Value;

            ulong FramesPerHour = 0;
            ulong FramesPerTenMinutes = 0;
            ulong FramesPerMinute = 0;
            ulong Remaining_Frame = 0;
            ulong DropFrameValue = 0;

            if (TCFormat == 0)  // Drop 타입이면 계산에 필요한 값 설정
            {
                if (FrameRateValue == 60)
                {
                    DropFrameValue = 4;
                }
                else
                {
                    DropFrameValue = 2;
                }

                // At 30 drop: 108000 - 108 = 107892 frames per hour and 18000 - 18 = 17982 per ten
                // minutes. FramesPerMinute is 1800, the size of each block's first, undropped
                // minute.
                FramesPerHour = (ulong)FrameRateValue * 60 * 60 - (9 * 6 * DropFrameValue);
                FramesPerTenMinutes = (ulong)FrameRateValue * 60 * 10 - (9 * DropFrameValue);
                FramesPerMinute = (ulong)FrameRateValue * 60;
            }

            if (FrameRateValue == 0)
            {
                HH = "00";
                MM = "00";
                SS = "00";
                FF = "00";

            }
            else
            {
                if (TCFormat == 0)  // DropFrame 인 경우
                {

                    // Hours come off first, then whole ten-minute blocks. Each block is one full
                    // minute followed by nine dropped minutes.
                    Hour_Value = Frame / FramesPerHour;

                    Remaining_Frame = Frame % FramesPerHour;

                    Minute10_Value = (Remaining_Frame / FramesPerTenMinutes) * 10;

                    Remaining_Frame = Remaining_Frame % FramesPerTenMinutes;

                    // Past the first minute of a block, every minute holds only FramesPerMinute
                    // - DropFrameValue frames (1798 at 30). The +1 counts the undropped first
                    // minute already subtracted.
                    if (Remaining_Frame >= FramesPerMinute)
                    {
                        Remaining_Frame = Remaining_Frame - FramesPerMinute;
                        Minute1_Value = (Remaining_Frame / (FramesPerMinute - DropFrameValue) + 1);
                        Remaining_Frame = Remaining_Frame % (FramesPerMinute - DropFrameValue);
                    }
                    else
                    {
                        Minute1_Value = 0;
                    }

                    Minute_Value = Minute10_Value + Minute1_Value;

                    // Only in a dropped minute does second 0 lose its first DropFrameValue labels.
                    // It then holds rate - DropFrameValue frames, numbered from DropFrameValue up.
                    // Example at 30 drop: frame 1800 leaves 0 with Minute1_Value 1, giving second
                    // 0, frame 2: "00:01:00:02".
                    if (Minute1_Value == 0)
                    {
                        Second_Value = Remaining_Frame / (ulong)FrameRateValue;                        
                        Frame_Value = Remaining_Frame % (ulong)FrameRateValue;
                    }
                    else
                    {
                        if (Remaining_Frame >= ((ulong)FrameRateValue - DropFrameValue))
                        {
                            Remaining_Frame = Remaining_Frame - ((ulong)FrameRateValue - DropFrameValue);
                            // The +1 counts the short second 0 already taken off; the remainder
                            // then indexes frames from label 00.
                            Second_Value = (Remaining_Frame / (ulong)FrameRateValue + 1);
                            Frame_Value = Remaining_Frame % (ulong)FrameRateValue;
                        }
                        else
                        {
                            Second_Value = 0;
                            Frame_Value = Remaining_Frame + DropFrameValue;
                        }
                    }

                    HH = Hour_Value.ToString("0#");
                    MM = Minute_Value.ToString("0#");
                    SS = Second_Value.ToString("0#");
                    FF = Frame_Value.ToString("0#");

                }
                else if (TCFormat == 1) // Non-DropFrame 인 경우
                {
                    // Non-drop just splits whole seconds and takes the leftover frames. Example at
                    // 25: 90061 frames is 3602 seconds plus 11 frames, giving "01:00:02:11".
                    ulong NonDrop_SS = FrameToSecond(Frame, FrameRateValue);

                    int i_HH = (int)(NonDrop_SS / 3600);
                    HH = i_HH.ToString("0#");

                    int i_MM = (int)(NonDrop_SS % 3600) / 60;
                    MM = i_MM.ToString("0#");

                    int i_SS = (int)(NonDrop_SS % 3600) % 60;
                    SS = i_SS.ToString("0#");

                    int i_FF = (int)(Frame % (ulong)FrameRateValue);
                    FF = i_FF.ToString("0#");
                }
                else
                {
                    HH = "00";
                    MM = "00";
                    SS = "00";
                    FF = "00";
                }
            }

            // Hours past 23 are wrapped once by subtracting 24, so 24 shows "00" and 25 shows
            // "01". A count of 48 hours or more still shows 24 or above.
            if (Convert.ToInt32(HH) > 23)
            {
                Int32 o_HH = Convert.ToInt32(HH) - 24;
                HH = o_HH.ToString("0#");
            }

            return HH + ":" + MM + ":" + SS + ":" + FF;
        }


        /// <summary>
        /// Rounds frames to the nearest second: a remainder greater than FrameRate/2 (integer
        /// division) rounds up. Example at 30: 46 frames gives 2, 45 gives 1. At 25 the cut-off is
        /// 12, so 13 leftover frames round up. A zero rate throws.
        /// </summary>
        public static ulong FrameToSecondSizeCalc(ulong Frame, Int32 FrameRate)
        {
            ulong rst;
            ulong REST;

            REST = Frame % (ulong)FrameRate;
            rst = (Frame - REST) / (ulong)FrameRate;

            if (REST > (ulong)(FrameRate/2))
            {
                rst = rst + 1;
            }

            return rst;
        }

        /// <summary>
        /// Whole seconds, with leftover frames discarded, so 59 frames at 30 gives 1. A zero rate
        /// throws.
        /// </summary>
        public static ulong FrameToSecond(ulong Frame, Int32 FrameRate)
        {

            ulong Sec;
            ulong REST;

            REST = Frame % (ulong)FrameRate;
            Sec = (Frame - REST) / (ulong)FrameRate;

            return Sec;

        }


        // windows 'X' - 창 닫기 버튼 비활성화
        private const UInt32 SC_CLOSE = 0xF060;

        /// <summary>
        /// With MF_BYCOMMAND, RemoveMenu finds the item by its command id (SC_CLOSE) rather than by
        /// its position.
        /// </summary>
        private const UInt32 MF_BYCOMMAND = 0x00000000;
        /// <summary>
        /// With bRevert 0, returns the window's own copy of the system menu, which may be changed.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("USER32.DLL", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern IntPtr GetSystemMenu(IntPtr hWnd, UInt32 bRevert);
        [System.Runtime.InteropServices.DllImport("USER32.DLL", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern UInt32 RemoveMenu(IntPtr hMenu, UInt32 nPosition, UInt32 wFlags);

        // Handle 정보를 인자로 받도록 수정
        public static void DisableClose(IntPtr Handle)
        {
            IntPtr hMenu = GetSystemMenu(Handle, 0);
            RemoveMenu(hMenu, SC_CLOSE, MF_BYCOMMAND);
        }

        /// <summary>
        /// Formats a byte count with a unit. Below the first threshold it divides by 1048576 and
        /// appends "MB"; below the second it divides by 1048576 * 1024 and appends "GB"; otherwise
        /// it divides by the third constant and appends "TB".
        /// </summary>
        public static String GetValueString(ulong Value)
        {
            String ret;

            double size;

            if (Value < 10485786)
            {
                size = ((double)Value / 1048576);
                if (size < 10)
                {
                    ret = size.ToString("#,##0.#0") + "MB";
                }
                // This if/else sets the final text for every size. Below 100, "#,##0.#0" gives
                // group separators and two decimals; otherwise "#,##0" gives a whole number.
                // Example: 5242880 bytes gives "5.00MB".
                if (size < 100)
                {
                    ret = size.ToString("#,##0.#0") + "MB";
                }
                else
                {
                    ret = size.ToString("#,##0") + "MB";
                }
                
            }
            else if (Value < 1099511667776)
            {
                size = ((double)Value / 1048576 / 1024);
                if (size < 10)
                {
                    ret = size.ToString("#,##0.#0") + "GB";
                }
                if (size < 100)
                {
                    ret = size.ToString("#,##0.#0") + "GB";
                }
                else
                {
                    ret = size.ToString("#,##0") + "GB";
                }
            }
            else
            {
                size = ((double)Value / 1099511667776);
                if (size < 10)
                {
                    ret = size.ToString("#,##0.#0") + "TB";
                }
                if (size < 100)
                {
                    ret = size.ToString("#,##0.#0") + "TB";
                }
                else
                {
                    ret = size.ToString("#,##0") + "TB";
                }
            }
            return ret;
        }

        /// <summary>
        /// Maps codes 1, 2, 5, 6, 7 and 8 to 0, and codes 3 and 4 to 1; any other value, including
        /// 0, gives -1. Note the numbering: here 0 marks non-drop and 1 drop, the reverse of
        /// TimeToFrame's TCFormat.
        /// </summary>
        public static Int32 GetFrameType(int Frame)
        {
            Int32 ret = -1;
            if (Frame == 1 || Frame == 2 || Frame == 5 || Frame == 6 || Frame == 7 || Frame == 8)
            {
                ret = 0; // Non-Drop 
            }
            else if (Frame == 3 || Frame == 4)
            {
                ret = 1; // Drop
            }


            return ret;
        }

        /// <summary>
        /// True only when the text contains none of " / : * ? &lt; &gt; | or a backslash, the
        /// characters Windows refuses in file and folder names. An empty string passes; null
        /// throws.
        /// </summary>
        public static Boolean CheckEscape(string strCheckData)
        {
            bool Pass = true;

            if (Regex.IsMatch(strCheckData, @"[""/:*?<>|]"))
            {
                Pass = false;
            }

            if (Regex.IsMatch(strCheckData, @"[\\]"))
            {
                Pass = false;
            }
    
            return Pass;
        }

        /// <summary>
        /// Allows ':' and '\', so a full path with a drive letter and folders passes; '/' is still
        /// refused.
        /// </summary>
        public static Boolean CheckEscape_Path(string strCheckData)
        {
            bool Pass = true;

            if (Regex.IsMatch(strCheckData, @"[""/*?<>|]"))
            {
                Pass = false;
            }

            return Pass;
        }


        public static Boolean CheckMailAddress(string strCheckData)
        {
            bool Pass = true;

            if (Regex.IsMatch(strCheckData, @"[@]") == false)
            {
                Pass = false;
            }
            else
            {
                Regex regex = new Regex(@"^[\w\-\.]+@([\w\-]+\.)*[\w\-]+$");

                //IsMatch  : 문자열이 정규표현식에 의한 알려진 형식이면 true를, 아니면 false를 반환합니다.
                if (!regex.IsMatch(strCheckData))
                {
                    return false;
                }
            }

            return Pass;
        }


        /// <summary>
        /// Removes one angle unit's encoded output: files named after it in its destination folder
        /// and in the intermediate folder, plus its subfolders in the intermediate folder.
        /// </summary>
        public static void ClearEncodeData(ParseVencXml m_ParseVencXml, Int32 iVideoBlockIndex, Int32 iAngleUnitIndex)
        {
            string DLETE_FOLDER_NAME = null;
            string CheckFileName = null;

            char[] prefixarray;
            string prefixstring;

            prefixarray = m_ParseVencXml.VideoBlock[iVideoBlockIndex].AngleUnitData[iAngleUnitIndex].m_DestiFilePrefix.ToCharArray();
            prefixstring = new string(prefixarray);

            // The key is the prefix, then the block id padded to three digits, then the 1-based
            // angle number padded to two. Example: prefix "V", block id 7 and angle index 0 give
            // "V00701".
            CheckFileName = prefixstring + m_ParseVencXml.VideoBlock[iVideoBlockIndex].m_VideoBlockID.ToString("00#") + (iAngleUnitIndex + 1).ToString("0#");



            if (DLETE_FOLDER_NAME != null)
                DeleteFile(DLETE_FOLDER_NAME, CheckFileName);

            DLETE_FOLDER_NAME = m_ParseVencXml.VideoBlock[iVideoBlockIndex].AngleUnitData[iAngleUnitIndex].m_DestiPath;
            DeleteFile(DLETE_FOLDER_NAME, CheckFileName);

            DLETE_FOLDER_NAME = m_ParseVencXml.m_InterPath;
            DeleteFile(DLETE_FOLDER_NAME, CheckFileName);
            DeleteFolder(DLETE_FOLDER_NAME, CheckFileName);
        }

        /// <summary>
        /// Deletes every file directly in FolderName whose lowered name, minus its last seven
        /// characters, equals the lowered CheckName. Example: "V00701" matches "v00701_01.m2v",
        /// because "_01.m2v" is seven characters. A missing folder is skipped silently.
        /// </summary>
        private static void DeleteFile(string FolderName, string CheckName)
        {
            string Delete_Target_CutName = null;
            string CheckFileName = null;
                      
            try{

                DirectoryInfo dir = new DirectoryInfo(FolderName);

                if (dir.Exists == false)
                {
                    return;
                }
                FileInfo[] finfo = dir.GetFiles();
                
                foreach (FileInfo fi in finfo)
                {
                    Delete_Target_CutName = fi.Name.ToLower();
                    // A name shorter than seven characters makes Remove throw. The handler below
                    // then shows the message, and the remaining files are not examined.
                    CheckFileName = Delete_Target_CutName.Remove(Delete_Target_CutName.Length - 7, 7);
                    CheckName = CheckName.ToLower();
                    if (CheckFileName.CompareTo(CheckName) == 0)
                    {
                        fi.Delete();
                    }                   
                }
            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message, "RALNEREL-VX1000", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same rule for subfolders, but with a three-character suffix: "V00701" matches
        /// "V00701_01". A match is deleted with all its content. A name shorter than three
        /// characters ends the scan through the handler.
        /// </summary>
        private static void DeleteFolder(string FolderName, string CheckName)
        {
            string Delete_Target_CutName = null;
            string CheckFileName = null;

            try
            {

                DirectoryInfo dir = new DirectoryInfo(FolderName);

                if (dir.Exists == false)
                {
                    return;
                }


                DirectoryInfo[] dinfo = dir.GetDirectories();

                foreach (DirectoryInfo di in dinfo)
                {
                    Delete_Target_CutName = di.Name.ToLower();
                    CheckFileName = Delete_Target_CutName.Remove(Delete_Target_CutName.Length - 3, 3);
                    CheckName = CheckName.ToLower();

                    if (CheckFileName.CompareTo(CheckName) == 0)
                    {
                        di.Delete(true);

                    }
                }
            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message, "RALNEREL-VX1000", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }


        }
    }
}
