/*
 * Reads a video file's frame size, duration and time per frame through the native FGC_GetMediaInfo
 * call, and turns them into table indexes, a frame count, a timecode string and a file size.
 * Callers set m_AVISourceFileName and then call SetAVISorceInfo. That call resets the indexes,
 * stores width, height, duration and frame time, picks the format and frame rate indexes, and
 * reads the file length. The getters only report what that call stored. m_DurationString also
 * formats the frame count cached by m_iTotalFrameCount, which stays -1 until that getter has been
 * read.
 */
using System;
using System.IO;

namespace CommonCtrlLib
{
	/// <summary>
	/// Summary description for AVISourceInfo.
	/// </summary>
	public class AVISourceInfo
	{
		private string                  AVISourceFileName;
		private long					FileSize;
		/// <summary>
		/// Entries line up with the indexes SetVideoFormatIndex assigns, so a new size needs both a
		/// table entry and a matching case there.
		/// </summary>
		private static string []        VideoFormat = new string[12]{ "720 x 480",//--0--
																		"720 x 486",//--1--
																		"720 x 576",//--2--
																		"1920 x 1080",//--3--
																		"1440 x 1080",//--4--
																		"1280 x 720",//--5--
																		"352 x 240",//--6--
																		"352 x 288",//--7--
																		"352 x 480",//--8--
																		"352 x 576"  ,//--9--
                                                                        "704 x 480", //--10--
                                                                        "704 x 576", }; //--11--

		/// <summary>
		/// Indexed by iFrameRateIndex as set by SetFrameRateIndex, which only assigns indexes 0 to
		/// 6.
		/// </summary>
		private static string []        FrameRate = new string[9]{ "23.976(frame/sec)",
																	 "24(frame/sec)",
																	 "25(frame/sec)",
																	 "29.97(frame/sec)",
																	 "50(frame/sec)",
																	 "59.94(frame/sec)",
																	 "25(frame/sec)",
																	 "29.97(frame/sec)",
																	 "Error" };

		/// <summary>
		/// -1 means no match, and the string getters then return null.
		/// </summary>
		private int						iVideoFormatIndex = -1;
		private int						iFrameRateIndex = -1;
        private double						dTotalFrameCount = -1;
        private double						dDuration;
		private int						iHeight = -1;
		private int						iWidth = -1;
		private double					dAvgTimePerFrame = -1;


		public AVISourceInfo()
		{
		}

		public string m_AVISourceFileName
		{ set { AVISourceFileName = value; } }

		public int m_iVideoFormatIndex
		{ get { return iVideoFormatIndex; } }

		public int m_iFrameRateIndex
		{ get { return iFrameRateIndex; } }

        /// <summary>
        /// Frames equal duration divided by time per frame. For example, 10 s at 0.04 s per frame
        /// gives 250 frames. The result is rounded to the nearest frame: the duration holds whole
        /// frames, which the floating-point division can put a hair below the count.
        /// </summary>
        public int m_iTotalFrameCount
        {
            get
            {
                dTotalFrameCount = Math.Round((1 / dAvgTimePerFrame) * dDuration);
                return (int)dTotalFrameCount;
            }
        }

		public string GetVideoFormatString
		{
			get 
			{ 
				if(iVideoFormatIndex >= 0)
					return VideoFormat[iVideoFormatIndex];
				else return null;
			}
		}

		public long m_FileSize
		{ get { return FileSize; } }

		public string GetFrameRateString
		{
			get 
			{ 
				if(iFrameRateIndex >= 0)
					return FrameRate[iFrameRateIndex];
				else return null;
			}
		}

		public double m_dDuration
		{ get { return dDuration; } }

		public string m_DurationString
		{
			get
			{
				int iTimeCodeFormat = 0;
				int iFrameRate=0;
				string DurationString = null;

				// The timecode uses the rate for the chosen index and timecode format 1. If the
				// conversion throws, the result falls back to an all-zero timecode.
				iFrameRate = ConvertData.GetFrameRateValue(iFrameRateIndex);


                iTimeCodeFormat = 1;

				try
				{
					DurationString = CommonFunc.FrameToTime((ulong)dTotalFrameCount, iFrameRate, iTimeCodeFormat);
				}
				catch
				{
					DurationString = "00:00:00:00";
				}

				return DurationString;
			}
		}


		private void	Init()
		{
			iVideoFormatIndex = -1;
			iFrameRateIndex = -1;
			dTotalFrameCount = -1;
		}

		public int SetAVISorceInfo()
		{
			int		status = 0; //Error Status

			// Init clears the indexes and frame count but not duration, frame time or file size.
			// On a failed read, those keep their values from any earlier file.
			Init();

			try
			{
				int        Width = 0;
				int        Height = 0;
				long       duration = 0;
				long       AvgTimePerFrame = 0;

				// == call unmanaged code
				status = CallFilterGraphControl.FGC_GetMediaInfo( AVISourceFileName,
																out Width, out Height,
																out duration, out AvgTimePerFrame);

				// A negative status from the native call is passed back unchanged, before any
				// field beyond Init's resets is updated.
				if(status < 0)
				{
					return status;
				}

				iWidth = Width;
				iHeight = Height;
				// Both times are divided by ten million. For example, a frame time of 400000
				// becomes 0.04 and a duration of 100000000 becomes 10, which m_iTotalFrameCount
				// turns into 250 frames.
				dDuration = (double)duration/10000000.0;
				dAvgTimePerFrame = (double)AvgTimePerFrame/10000000.0;

				// Format and rate indexes are derived from the width, height and frame time just
				// stored, so these calls must follow those assignments.
				SetVideoFormatIndex();

				SetFrameRateIndex();

				// FileInfo.Length throws if the file cannot be found. The catch below turns that,
				// and any other exception, into status -1.
				FileInfo InputFileInfo = new FileInfo(AVISourceFileName);
				FileSize = InputFileInfo.Length;
			}
			catch
			{
				status = -1;
			}

			return status;

		}

		private void SetVideoFormatIndex()
		{
			iVideoFormatIndex = -1;

			// A size outside the listed pairs, such as 1920 x 1088, leaves the index at -1.
			switch(iWidth)
			{
				case 1920:
					if(iHeight == 1080)
						iVideoFormatIndex = 3;			//"1920 x 1080"
					break;

				case 1440:
					if(iHeight == 1080)
						iVideoFormatIndex = 4;			//"1440 x 1080"
					break;

				case 1280:
					if(iHeight == 720)
						iVideoFormatIndex = 5;			//"1280 x 720"
					break;

				case 720:
					if(iHeight == 480)
						iVideoFormatIndex = 0;			//"720 x 480"
					else if(iHeight == 486)
						iVideoFormatIndex = 1;			//"720 x 486"
					else if(iHeight == 576)
						iVideoFormatIndex = 2;			//"720 x 576"
					break;

				case 352:
					if(iHeight == 240)
						iVideoFormatIndex = 6;			//"352 x 240"
					else if(iHeight == 288)
						iVideoFormatIndex = 7;			//"352 x 288"
					else if(iHeight == 480)
						iVideoFormatIndex = 8;			//"352 x 480"
					else if(iHeight == 576)
						iVideoFormatIndex = 9;			//"352 x 576"
					break;

                case 704:
                    if (iHeight == 480)
                        iVideoFormatIndex = 10;         //"704 x 480"
                    else if (iHeight == 576)
                        iVideoFormatIndex = 11;         //"704 x 576"
                    break;

				default:
					break;
			}
		}

		private void SetFrameRateIndex()
		{
			iFrameRateIndex = -1;

			double dFR = 1/dAvgTimePerFrame;

			// 23.976 is tested first because at zero decimals it formats as "24" and would
			// otherwise be taken as index 1. The fractional tests format with the invariant
			// culture so the decimal point is a period on any locale, while the whole-number tests
			// have no separator. An unmatched rate such as 30 formats as "30" and "30.00", matches
			// nothing, and falls to index 6.
			if(String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3}", dFR) == "23.976")
				iFrameRateIndex = 0;
			else if(String.Format("{0:F0}", dFR) == "24")
				iFrameRateIndex = 1;
			else if(String.Format("{0:F0}", dFR) == "25")
				iFrameRateIndex = 2;
			else if(String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F2}", dFR) == "29.97")
				iFrameRateIndex = 3;
			else if(String.Format("{0:F0}", dFR) == "50")
				iFrameRateIndex = 4;
			else if(String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F2}", dFR) == "59.94")
				iFrameRateIndex = 5;
			else 
				iFrameRateIndex = 6;
		}
	}
}
