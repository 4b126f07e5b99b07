/*
 * Runs a job over a range of units of a source VES file and reports progress through a
 * caller-supplied callback. SetRange stores the range; for a DTS_HD source it also reads a
 * smoothing flag, the PTS of the first unit and an ES name. Start picks one of two paths. If the
 * smoothing flag is nonzero, it hands one smoothing job to MUICtrl. Otherwise it starts a
 * MUIRangeThread worker and a WatchThread that share the status object m_st and the mutex m_mx.
 * Set SourcePath and DestPath before SetRange, and call SetRange before Start.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace MUI
{
	public class MUIRangeCtrl
	{
		// ↩ (l[Ver 2.2.0]ã§í çêÌìÞ)
		public MUIRangeCtrl()
		{
			Init();
		}

		// ↩ (l[Ver 2.2.0]ã§í çêÌìÞ)
		public string SourcePath
		{
			get { return m_srcVesPath; }
			set { m_srcVesPath = value; }
		}

		// ↩ (l[Ver 2.2.0]ã§í çêÌìÞ)
		public string DestPath
		{
			get { return m_dstVesPath; }
			set { m_dstVesPath = value; }
		}

		// ↩ (l[Ver 2.2.0]ã§í çêÌìÞ)
		public void SetRange(Int32 unitOffset, Int32 unitCount)
		{
			m_unitOffset = unitOffset;
			m_unitCount = unitCount;

			// ↩DTS-HD ES ÌÊáÆ÷Ü³¢Ä¯ÄàÞÕ¸¯Ä¸
			if (!System.IO.File.Exists(m_srcVesPath))
				return;
			// The source is opened only if the file exists. If it is missing, the offset and count
			// are stored, but the smoothing flag, PTS and ES name keep their earlier values.
			MUIVESInfo vesinfo = new MUIVESInfo(m_srcVesPath);
			m_smoothing_flag = 0;
			if (vesinfo.Type == MUIESType.DTS_HD)
			{
				// ↩DTS-HD ES ÌIDÆrDTS ESÌ_uVGÌÊv
				// ↩OutputDTSXPÉà¶ás½ßDTS_HDÌÝ
				string flag = vesinfo.GetParamString("DTS_Smoothing_flag");
				// An empty parameter means the flag is 0. Any other non-integer text makes
				// int.Parse throw out of SetRange.
				if (flag == "")
					m_smoothing_flag = 0;
				else
					m_smoothing_flag = int.Parse(flag);

				// ↩AccessUnitÌOtbVðÛ¶
				MUIUnitInfo unitinfo = vesinfo.GetUnitInfo(unitOffset);
				// This is the PTS of the first unit in the range, which the smoothing path in
				// Start uses as the destination item's start PTS.
				m_StartPTS = unitinfo.PTS;
				m_ESName = vesinfo.GetParamString("ESName[0]");
			}

			vesinfo.Dispose();
		}

		// ↩ (l[Ver 2.2.0]ã§í çêÌìÞ)
		public MUIStatusCode Start(CallBackFunc CallBack)
		{
			// ↩(l[Ver 2.2.10]DTS-HDÌêÉÊ@Ecp)
			if (m_mui != null)
			{
				// If a previous worker is still running, Start reports S_PROC and does not start a
				// second one.
				if (m_mui.IsExecute())
					return MUIStatusCode.S_PROC;
			}

			// Clears the shared status so a new run does not report the previous run's result.
			m_st.Clear();

			System.Diagnostics.Debug.WriteLine("MUIRangeCtrl.Start() Start");

			// ↩Xe[^XR[obN
			m_callBack = CallBack;

			try
			{
				// ↩BPUNIT Smoothing flagªONÌêÍA
				// ↩OutputDTSXPªàUNITZo³êé ªManualCut@\ÅVUNITªt^CÉÏX·éÌÅA
				// ↩CutOffFileðgpµÄêUÈªt@C¶¬·éKvª éBiðÝèå··j
				if (m_smoothing_flag != 0)
				{
					// This path returns without assigning m_mui or m_watch, so Cancel, Pause,
					// Resume and MUICallBack do not act on this job.
					MUICtrl mui = new MUICtrl();
					MUIVESItem vesitem = new MUIVESItem(m_dstVesPath, m_StartPTS);
					// The ES file is placed beside the destination. For example, a destination of
					// C:\out\a.ves with ES name x gives C:\out\x.
					MUIESItem esitem = new MUIESItem(Path.GetDirectoryName(m_dstVesPath) +
						@"\" + m_ESName, MUIESType.DTS_HD);
					// The range is passed as its start and start plus count. For example, offset
					// 10 and count 5 give 10 and 15.
					esitem.SetDTSHDSmoothingFlag(MUISmoothingMode.ON, m_unitOffset, (m_unitOffset + m_unitCount));		// w¯
					vesitem.AddItem(esitem);
					mui.Start(vesitem, CallBack);
					System.Diagnostics.Debug.WriteLine("Start() End");
					return MUIStatusCode.S_SUCCESS;
				}
				// ↩otXídÝpXbh
				m_mui = new MUIRangeThread();
				m_mui.SetMUIRangeCtrl(this);
				m_mui.SetStatus(m_st);
				m_mui.SetMutex(m_mx);

				m_watch = new WatchThread();
				m_watch.SetMUIRangeCtrl(this);
				m_watch.SetStatus(m_st);
				m_watch.SetMutex(m_mx);

				// ↩sÌwèðKpA¢Ách·
				if (!m_watch.Start())
				{
					return m_st.StatusNum;
				}

				// ↩ÊíÌxìûðs¤
				if (!m_mui.Start(m_srcVesPath, m_dstVesPath, m_unitOffset, m_unitCount, m_outText))
				{
					return m_st.StatusNum;
				}

				System.Diagnostics.Debug.WriteLine("MUIRangeCtrl.Start() End");
				return MUIStatusCode.S_SUCCESS;
			}
			catch (Exception e)
			{
				SetError(MUIStatusCode.E_EXCEPTION, e.Message);
			}

			// This is reached only after an exception, once SetError has stored its message in
			// m_st.
			return MUIStatusCode.E_EXCEPTION;
		}

		// ↩ (l[Ver 2.2.0]ã§í çêÌìÞ)
		public MUIStatusCode Cancel()
		{
			if (m_mui == null)
				return MUIStatusCode.S_SUCCESS;
			if (!m_mui.IsExecute())
				return MUIStatusCode.S_SUCCESS;

			// ↩(l[Ver 2.2.9]MUIRange.catvp^CAEgCpû@ÏX)
			if (m_pause)
				Resume();

			System.Diagnostics.Debug.WriteLine("MUIStatusCode.Cancel() Start");

			Thread.Sleep(500);

			try
			{
				// ↩(l[Ver 2.2.10]DTS-HDÌêÉÒï¿Ì)
				// ↩MUIThreadðThreadðÏX
				// ↩(l[Ver 2.2.9]AbortÌÄÑoµd¶é)
				if (m_mui != null)
				{
					m_mui.Abort();
				}
				if (m_watch != null)
				{
					m_watch.Abort();
				}
				// ↩(l[Ver 2.2.10]DTS-HDÌêÉÒï¿Ì)
				while (true)
				{
					if (!m_mui.IsExecute())
					{
						break;
					}
					Thread.Sleep(200);
				}

				// ↩ãÐ£Éß°Garé
				if (m_callBack != null)
				{
					// The mutex is held while the callback runs, so the threads cannot change m_st
					// until the callback returns.
					m_mx.WaitOne();
					MUIStatusMsg sMsg = new MUIStatusMsg();		// Xe[^Ê
					sMsg.MsgType = m_st.MsgType;
					sMsg.StatusNum = m_st.StatusNum;
					sMsg.pMsgStr = m_st.pMsgStr;
					sMsg.pFileName = m_st.pFileName;
					sMsg.Perc = m_st.Perc;
					try
					{
						m_callBack(sMsg);
					}
					finally
					{
						m_mx.ReleaseMutex();
					}
				}
			}
			catch (Exception e)
			{
				SetError(MUIStatusCode.E_EXCEPTION, e.Message);
				return MUIStatusCode.E_EXCEPTION;
			}
			return MUIStatusCode.S_SUCCESS;
		}

		// ↩ (l[Ver 2.2.0]ã§í çêÌìÞ)
		public MUIStatusCode Pause()
		{
			if (m_pause)
				return MUIStatusCode.S_SUCCESS;

			try
			{
				// ↩(l[Ver 2.2.9]MUIRange.catvp^CAEgCpû@ÏX)
				if (m_mui != null)
				{
					if (m_mui.IsExecute())
					{
						// m_pause is set only if the worker is running; the watcher is paused on
						// its own check.
						m_pause = true;
						m_mui.Pause();
					}
				}
				if (m_watch != null)
				{
					if (m_watch.IsExecute())
						m_watch.Pause();
				}
			}
			catch (Exception e)
			{
				SetError(MUIStatusCode.E_EXCEPTION, e.Message);
				return MUIStatusCode.E_EXCEPTION;
			}
			return MUIStatusCode.S_SUCCESS;
		}

		// ↩ (l[Ver 2.2.0]ã§í çêÌìÞ)
		public MUIStatusCode Resume()
		{
			if (!m_pause)
				return MUIStatusCode.S_SUCCESS;

			try
			{
				// ↩(l[Ver 2.2.9]MUIRange.catvp^CAEgCpû@ÏX)
				if (m_mui != null)
				{
					// m_pause is cleared only when a worker exists.
					m_pause = false;
					m_mui.Resume();
				}
				if (m_watch != null)
				{
					m_watch.Resume();
				}
			}
			catch (Exception e)
			{
				SetError(MUIStatusCode.E_EXCEPTION, e.Message);
				return MUIStatusCode.E_EXCEPTION;
			}
			return MUIStatusCode.S_SUCCESS;
		}

		// ↩Xe[^XeÛ¶ÌvC^æ¾ (l[Ver 2.2.0]ã§í çêÌìÞ)
		public bool GetStatus(ref MUIStatusMsg sMsg)
		{
			try
			{
				if (m_mx != null)
					m_mx.WaitOne();

				// The call copies under the mutex, which Init always creates, and always returns
				// true.
				sMsg.MsgType = m_st.MsgType;
				sMsg.Perc = m_st.Perc;
				sMsg.pFileName = m_st.pFileName;
				sMsg.pMsgStr = m_st.pMsgStr;
				sMsg.StatusNum = m_st.StatusNum;
			}
			finally
			{
				if (m_mx != null)
					m_mx.ReleaseMutex();
			}

			return true;
		}

		// ↩(l[Ver 2.2.0]ã§í çêÌìÞ)
		private void Init()
		{
			m_srcVesPath = "";
			m_dstVesPath = "";
			// A value of -1 marks a range that has not been set yet.
			m_unitOffset = -1;
			m_unitCount = -1;
			m_outText = false;
			m_mx = new Mutex();
			m_st = new StatusInfo();
			m_pause = false;
		}

		// ↩(l[Ver 2.2.0]ã§í çêÌìÞ)
		internal int MUICallBack()
		{
			if (m_mui == null)
				return 1;

			// The status is captured before the callback runs. Any status other than S_PROC, such
			// as success or an error, stops both threads without waiting and makes the method
			// return 1.
			bool processing = (m_st.StatusNum == MUIStatusCode.S_PROC);
			int cancel = 0;

			if (m_callBack != null)
			{
				MUIStatusMsg sMsg;

				sMsg.MsgType = m_st.MsgType;
				sMsg.StatusNum = m_st.StatusNum;
				sMsg.pMsgStr = m_st.pMsgStr;
				sMsg.pFileName = m_st.pFileName;
				sMsg.Perc = m_st.Perc;

				System.Diagnostics.Debug.WriteLine(String.Format("MUIRangeCtrl.CallBack() StatusCode = {0}, Perc = {1}, Path = {2}", sMsg.StatusNum, sMsg.Perc, sMsg.pFileName));
				m_callBack(sMsg);
			}

			// ↩(l[Ver 2.2.5]3DVðÇÁ)
			// ↩(l[Ver 2.2.9]MUIRange.acgÏX)
			if (!processing)
			{
				if (m_watch != null)
				{
					m_watch.Abort_non_wait();
				}
				if (m_mui != null)
				{
					m_mui.Abort_non_wait();
				}
				cancel = 1;
			}
			return cancel;
		}

		// ↩(l[Ver 2.2.0]ã§í çêÌìÞ)
		private MUIStatusMsg CreateStatusMsg()
		{
			MUIStatusMsg sMsg = new MUIStatusMsg();

			// Exceptions are swallowed here, so the caller may get a message with only part of its
			// fields copied.
			try
			{
				if (m_mx != null)
					m_mx.WaitOne();

				sMsg.MsgType = m_st.MsgType;
				sMsg.StatusNum = m_st.StatusNum;
				sMsg.pMsgStr = m_st.pMsgStr;
				sMsg.pFileName = m_st.pFileName;
				sMsg.Perc = m_st.Perc;
			}
			catch (Exception)
			{
			}
			finally
			{
				if (m_mx != null)
					m_mx.ReleaseMutex();
			}

			return sMsg;
		}

		// ↩(l[Ver 2.2.0]ã§í çêÌìÞ)
		private void SetError(MUIStatusCode code, string msg)
		{
			try
			{
				if (m_mx != null)
					m_mx.WaitOne();

				// Perc is reset to 0, but pFileName keeps its last value.
				m_st.MsgType = MUIMessageType.ERROR;
				m_st.StatusNum = code;
				m_st.pMsgStr = msg;
				m_st.Perc = 0;
			}
			catch (Exception)
			{
			}
			finally
			{
				if (m_mx != null)
					m_mx.ReleaseMutex();
			}
		}

		// ↩(l[Ver 2.2.0]ã§í çêÌìÞ)
		string m_srcVesPath;
		string m_dstVesPath;
		Int32 m_unitOffset;
		Int32 m_unitCount;
		bool m_outText;
		/// <summary>
		/// The status object is shared with both threads and guarded by m_mx.
		/// </summary>
		StatusInfo m_st;
		CallBackFunc m_callBack;
		MUIRangeThread m_mui;
		WatchThread m_watch;
		Mutex m_mx;
		bool m_pause;
		// ↩(l[Ver 2.2.5]DTS HDtO)
		string m_ESName;
		/// <summary>
		/// A nonzero value sends Start down the single-job smoothing path.
		/// </summary>
		Int32 m_smoothing_flag;
		Int64 m_StartPTS;
	}
}
