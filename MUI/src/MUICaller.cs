/*
 * Drives MUIGenerator.dll through LibWrap and reports progress and errors into the StatusInfo
 * inherited from MUICommon. A generation run goes StartGenerate, DllInit (Init, callback
 * registration, error-check options), SetVESParam, AddESItem for each item, DoGenerate and then
 * Terminate, stopping at the first step that fails. While the DLL runs it calls DoCallBack, which
 * resolves the current file from m_vesItem, updates the status and honours the abort and pause
 * flags set from other threads. The other public methods each wrap one DLL call, and most copy the
 * DLL's error code and string into the status when that call reports failure.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace MUI
{
	/// <summary>
	/// MUI の概要の説明です。
	/// </summary>
	internal class MUICaller : MUICommon
	{
		/// <summary>
		/// The delegate is kept in a field because the DLL holds it after SetCallBack, and a
		/// delegate referenced only from native code can be collected by the garbage collector.
		/// </summary>
		public MUICaller()
		{
			m_muiCtrl = null;
			m_abort = false;
			m_pause = false;
			m_callBack = new MUIDLLCallBack(DoCallBack);
		}

		public void	SetMUICtrl(MUICtrl ctrl)
		{
			m_muiCtrl = ctrl;
		}

		/// <summary>
		/// Only stores the flag, which reaches the DLL at the next DllInit; values other than 0 and
		/// 1 are ignored.
		/// </summary>
		public void ErrOptionSet(int ErrAttNo, bool onoff)
		{
			if (ErrAttNo == 0)		// BDMV
			{
				m_ErrChkOp_BDROM = onoff;
			}
			else if (ErrAttNo == 1)	// ETC
			{
				m_ErrChkOp_ETC = onoff;
			}
		}

		/// <summary>
		/// DoCallBack reads this and answers false to the DLL; DllInit clears it at the start of
		/// each run.
		/// </summary>
		public void		Abort()
		{
			m_abort = true;
		}


		public bool		IsAborted()
		{
			return m_abort;
		}

		/// <summary>
		/// When set, the next progress callback blocks the DLL's calling thread in an infinite
		/// sleep; only Thread.Interrupt on that thread ends it, and DoCallBack catches that and
		/// answers true.
		/// </summary>
		public void		SetPause(bool pause)
		{
			m_pause = pause;
		}

		public StatusInfo	GetStatus()
		{
			return m_st;
		}

		/// <summary>
		/// Called by the DLL with mode 0 (item index in itemNo), 1 (text in msg) or 2 (warning to
		/// pass on). Modes 0 and 1 fall through to a progress update where per is a percent, so per
		/// 40 becomes Perc 0.4f. Returns false when aborted or on an unexpected exception, true
		/// otherwise; mode 2 returns early with the controller's answer.
		/// </summary>
		public bool		DoCallBack(byte mode, int itemNo, int per, string msg)
		{
			string file = "";
			try
			{
				switch (mode)
				{
					case 0:		// set currnet file
						// Without channel assignment itemNo indexes vesItem.Items directly; an
						// index outside the list leaves file empty.
						if (m_vesItem == null || m_vesItem.ChannelAssign == 0)
						{
							if (m_vesItem != null && itemNo >= 0 && itemNo < m_vesItem.Items.Count)
							{
								MUIESItem esItem = (MUIESItem)m_vesItem.Items[itemNo];
								file = esItem.ESPath;
							}
						}
						else
						{
							// With channel assignment all WAV inputs hang off Items[0], and itemNo
							// indexes its WAV list, bounded by the mux item count for this
							// ChannelAssign.
							if (m_vesItem != null)
							{
								MuiMultiWavESItem mMultiESItem = (MuiMultiWavESItem)m_vesItem.Items[0];
								int ItemCount = mMultiESItem.GetMltWavMuxItemCount(m_vesItem.ChannelAssign);
								if (itemNo >= 0 && itemNo < ItemCount)
								{
									SetInpInfoLPCM sInfoLPCM = (SetInpInfoLPCM)mMultiESItem.m_WavItems[itemNo];
									file = sInfoLPCM.m_wavPath;
								}
							}
						}
						break;

                    case 1:		// set message
						if (msg != null) file = msg;
                        break;

					case 2:		// check error
						{
							int n = LibWrap.GetErrorCode();
							float p = (per / 100.0f);

							SetStatus((MUIStatusCode)n, file, p);

							// The controller call is made while holding the shared mutex, so it
							// cannot overlap status updates guarded by the same mutex.
							if (m_mx != null)
								m_mx.WaitOne();

							int r = m_muiCtrl.MUICallBack_Warning(n, msg);

							if (m_mx != null)
								m_mx.ReleaseMutex();

							// The DLL gets true only when MUICallBack_Warning returned 0; any
							// other answer goes back as false.
							if (r == 0)
								return true;
							else
								return false;
						}
				}

				// Checked before the progress update, so after Abort the status percentage is no
				// longer changed and every later callback answers false.
				if (m_abort)
					return false;

				float per2 = (per / 100.0f);
				SetStatus(MUIStatusCode.S_PROC, file, per2);

				if (m_pause)
					Thread.Sleep(Timeout.Infinite);
			}
			catch (ThreadInterruptedException e)
			{
				Debug.WriteLine(e.Message);
				return true;
			}
			catch (Exception e)
			{
				SetError(MUIStatusCode.E_EXCEPTION, e.Message, "");
				return false;
			}

			return true;
		}

		/// <summary>
		/// Each step runs only if the previous one succeeded; on any failure the DLL's error code,
		/// message and executing path are read into the status before Terminate, which runs either
		/// way.
		/// </summary>
		public bool		StartGenerate(MUIVESItem vesItem)
		{
			bool r = true;
			m_vesItem = vesItem;

			// 初期化
			r = DllInit();

			// パラメータ設定
			if (r)
				r = SetVESParam(vesItem);

			// ESアイテム追加
			if (r)
				r = AddESItem(vesItem);

			// 生成
			if (r)
				r = DoGenerate();


			if (r)
				SetStatus(MUIStatusCode.S_DONE, 1.0f);
			else
				SetError((MUIStatusCode)LibWrap.GetErrorCode(), LibWrap.GetErrorString(), LibWrap.GetExecutingPath());

			// 終了処理
			LibWrap.Terminate();

			// Cleared so DoCallBack no longer resolves file names against the finished run's item.
			m_vesItem = null;
			return r;
		}

		public bool		GetLPCMInfo(string path, ref int SampleFrequency, ref int SampleSize, ref int ChAssign)
		{
			bool r = LibWrap.GetWAVInfo(path, ref SampleFrequency, ref SampleSize, ref ChAssign);
			if (!r)
				SetError((MUIStatusCode)LibWrap.GetErrorCode(), LibWrap.GetErrorString(), path);

			return r;
		}

		public bool		HaveCC(string path, MUIESType type)
		{
			return LibWrap.HaveCC(path, type);
		}

		public int		CreateVesInfo(string vesPath)
		{
			int r = LibWrap.CreateVesInfo(vesPath);
			if (r < 0)
				SetError((MUIStatusCode)LibWrap.GetErrorCode(), LibWrap.GetErrorString(), "");

			return r;
		}

		public bool		GetVesInfo(int handle, ref StVesInfo info)
		{
			bool r = LibWrap.GetVesInfo(handle, ref info);
			if (!r)
				SetError((MUIStatusCode)LibWrap.GetErrorCode(), LibWrap.GetErrorString(), "");

			return r;
		}

		/// <summary>
		/// Asks for the count first, then fetches the names by index 0 to count-1, so the array
		/// follows the DLL's ES numbering.
		/// </summary>
		public string[]	GetVesEsNames(int handle)
		{
			int esCount = LibWrap.GetVesEsCount(handle);
			string[] esNames = new string[esCount];
			for (int i=0; i<esCount; i++)
			{
				esNames[i] = LibWrap.GetVesEsName(handle, i);
			}

			return esNames;
		}

		public string	GetVesParamString(int handle, string tag)
		{
			string r = LibWrap.GetVesParamString(handle, tag);
			if (r == null)
				SetError((MUIStatusCode)LibWrap.GetErrorCode(), LibWrap.GetErrorString(), "");

			return r;
		}

		public bool		SetVesParamString(int handle, string tag, string data)
		{
			return LibWrap.SetVesParamString(handle, tag, data);
		}

		public int		FindUnit(int handle, long pts, MUIFrameType frameType, uint UI_Flag, long effectiveRange)
		{
			int r = LibWrap.FindUnit(handle, pts, frameType, UI_Flag, effectiveRange);
			if (r < 0)
				SetError((MUIStatusCode)LibWrap.GetErrorCode(), LibWrap.GetErrorString(), "");

			return r;
		}

		public int		GetNextUnit(int handle, int start, MUIFrameType frameType, uint UI_Flag)
		{
			int r = LibWrap.GetNextUnit(handle, start, frameType, UI_Flag);
			if (r < 0)
				SetError((MUIStatusCode)LibWrap.GetErrorCode(), LibWrap.GetErrorString(), "");

			return r;
		}

		public int		GetPrevUnit(int handle, int start, MUIFrameType frameType, uint UI_Flag)
		{
			int r = LibWrap.GetPrevUnit(handle, start, frameType, UI_Flag);
			if (r < 0)
				SetError((MUIStatusCode)LibWrap.GetErrorCode(), LibWrap.GetErrorString(), "");

			return r;
		}

		/// <summary>
		/// Passes channel number 0; the overload below lets the caller choose it.
		/// </summary>
		public bool		GetUnitInfo(int handle, int no, ref StUnitInfo info)
		{
			bool r = LibWrap.GetUnitInfo(handle, no, 0, ref info);
			if (!r)
				SetError((MUIStatusCode)LibWrap.GetErrorCode(), LibWrap.GetErrorString(), "");

			return r;
		}

		public bool		GetUnitInfo(int handle, int no, int nMultiChannelNum, ref StUnitInfo info)
		{
			bool r = LibWrap.GetUnitInfo(handle, no, nMultiChannelNum, ref info);
			if (!r)
				SetError((MUIStatusCode)LibWrap.GetErrorCode(), LibWrap.GetErrorString(), "");

			return r;
		}

		public bool		GetVirtualUnitInfo(int handle, int no, ref StUnitInfo info, int mode)
		{
			bool r = LibWrap.GetVirtualUnitInfo(handle, no, ref info, mode);
			if (!r)
				SetError((MUIStatusCode)LibWrap.GetErrorCode(), LibWrap.GetErrorString(), "");

			return r;
		}

		public void		DeleteVesInfo(int handle)
		{
			LibWrap.DeleteVesInfo(handle);
		}

		public bool		IsValidShiftTime(string srcVes, int startUnitNo, int frames)
		{
			bool r = LibWrap.IsValidShiftTime(srcVes, startUnitNo, frames);
			if (!r)
				SetError((MUIStatusCode)LibWrap.GetErrorCode(), LibWrap.GetErrorString(), "");

			return r;
		}

		public bool		ShiftTime(string srcVes, string dstVes, int startUnitNo, int frames, bool outText)
		{
			bool r = LibWrap.ShiftTime(srcVes, dstVes, startUnitNo, frames, outText);
			if (!r)
				SetError((MUIStatusCode)LibWrap.GetErrorCode(), LibWrap.GetErrorString(), "");

			return r;
		}

		public bool		IsValidSetRange(string srcVes, int unitOffset, int unitCount)
		{
			bool r = LibWrap.IsValidSetRange(srcVes, unitOffset, unitCount);
			if (!r)
				SetError((MUIStatusCode)LibWrap.GetErrorCode(), LibWrap.GetErrorString(), "");

			return r;
		}

        /// <summary>
        /// Runs DllInit first so the callback and error-check options are in place, then sets done
        /// or error status from the single DLL result.
        /// </summary>
        public bool		StartRange(string srcVes, string dstVes, int unitOffset, int unitCount, bool outText)
		{
			bool r = DllInit();

			if (r)
				r = LibWrap.StartRange(srcVes, dstVes, unitOffset, unitCount, outText);

			if (r)
				SetStatus(MUIStatusCode.S_DONE, 1.0f);
			else
				SetError((MUIStatusCode)LibWrap.GetErrorCode(), LibWrap.GetErrorString(), "");

			return r;
		}

		/// <summary>
		/// マルチチャンネルWavファイル作成指示
		/// </summary>
		/// <param name="BasewavPath">作成元となるWaveファイル名</param>
		/// <param name="wavPath">作成したWaveファイル名</param>
		/// <param name="nChannelAssign">Waveファイルのチャンネル数</param>
		/// <param name="nMultiChannelNum">作成するWaveファイルのチャンネル数</param>
		/// <returns>実行成功？（true or false）</returns>
		public bool		SetInpLPCMMultiChannelAssign(string BasewavPath, string wavPath, int nChannelAssign, int nMultiChannelNum)
		{
			// The native result is returned to the caller.
			return LibWrap.SetInpLPCMMultiChannelAssign(BasewavPath, wavPath, nChannelAssign, nMultiChannelNum);
		}

		public bool		SetLPCMMultiChannelAssignVal(int nMultiChannelNum)
		{
			return LibWrap.SetLPCMMultiChannelAssignVal(nMultiChannelNum);
		}

		public void		ClearLPCMMultiInfo()
		{
			LibWrap.ClearLPCMMultiInfo();
		}

		public void		AddMultiWavESItem(MUIVESItem vesItem)
		{
		}

		public void		nTestAdd(string esPath, int nInpWavChAssgn, int nItem)
		{
			LibWrap.nTestAdd(esPath, nInpWavChAssgn, nItem);
		}

		//------------------------------------------------------------------------
		// private methods
		//------------------------------------------------------------------------
		private bool	DllInit()
		{
			// Reset here so an Abort from an earlier run does not cancel this one.
			bool r = true;
			m_abort = false;
			try
			{
				LibWrap.Init();
				LibWrap.SetCallBack(m_callBack, 0);

				// The ETC option is sent only if the BD-ROM option was accepted; either failure
				// leaves r false and the run stops.
				r = LibWrap.SetErrChkOption(0, m_ErrChkOp_BDROM);
				if (r)
					r = LibWrap.SetErrChkOption(1, m_ErrChkOp_ETC);
			}
			catch (Exception e)
			{
				SetError(MUIStatusCode.E_EXCEPTION, e.Message + " (MUICaller.DllInit)", "");
				return false;
			}

			return r;
		}

		private bool	SetVESParam(MUIVESItem vesItem)
		{
			try
			{
				LibWrap.SetVESParam(vesItem.VesPath, vesItem.StartPTS, vesItem.OutTextFile, vesItem.ChannelAssign);	
			}
			catch (Exception e)
			{
				SetError(MUIStatusCode.E_EXCEPTION, e.Message, "");
				return false;
			}

			return true;
		}

		/// <summary>
		/// For each item the multichannel WAV inputs are registered first, then the ES itself. An
		/// item with more than one substream is rejected with E_INV_PARAM before its native
		/// AddESItem call, and the first failure ends the loop.
		/// </summary>
		private bool	AddESItem(MUIVESItem vesItem)
		{
			bool r = true;
            bool r1 = false;

			try
			{
				int n = vesItem.Items.Count;
				for (int i=0; i<n; i++)
				{
					MUIESItem esItem = (MUIESItem)vesItem.Items[i];
                    r1 = AddMltWavESItem(vesItem, i);
                    if (r1 == false)
                        return false;

					StMUIESItem stESItem = MakeStMUIESItem(esItem);
                    if (esItem.SubStreams.Count > 1)
                    {
                        SetError(MUIStatusCode.E_INV_PARAM, "Adjust the number of SubStream to 1 or less.", "");
                        return false;
                    }
                    r = LibWrap.AddESItem(stESItem, CreateSubStreamList(esItem));
                    if (r == false)
                        return false;
				}
				// A failure in any AddESItem stops the loop and is returned.
				return r;
			}
			catch (Exception e)
			{
				SetError(MUIStatusCode.E_EXCEPTION, e.Message, "");
				return false;
			}
		}

		/// <summary>
		/// Copies only the fields that apply to the ES type, and a null path becomes an empty
		/// string. Closed-caption data is copied only for MPEG2, AVC and VC1 with CCSpec set, and a
		/// null CCTC leaves the timecode fields at their defaults.
		/// </summary>
		private StMUIESItem	MakeStMUIESItem(MUIESItem src)
		{
			StMUIESItem dst = new StMUIESItem();
			dst.esPath = src.ESPath;
			if (dst.esPath == null)
				dst.esPath = "";

			dst.type = (int)src.ESType;
			switch (src.ESType)
			{
				case MUIESType.LPCM:
					dst.lpcmSampleFrequency	= src.LPCMSampleFrequency;
					dst.lpcmSampleSize		= src.LPCMSampleSize;
					dst.lpcmChAssign		= src.LPCMChAssign;
					break;

                case MUIESType.DTS_HD:
                    dst.dtshdSmoothMode = src.DTSHDSmoothMode;
                    dst.dtshdSmoothFrameStart = src.DTSHDSmoothFrameStart;
                    dst.dtshdSmoothFrameEnd = src.DTSHDSmoothFrameEnd;
                    break;

				case MUIESType.MPEG2:
				case MUIESType.AVC:
				case MUIESType.VC1:
					if (src.CCSpec)
					{
						dst.ccSpec = true;
						dst.ccMode = (int)src.CCMode;
						if (src.CCpath == null)
							dst.ccPath = "";
						else
							dst.ccPath = src.CCpath;
						if (src.CCTC != null)
						{
							dst.ccTC_h	= src.CCTC.H;
							dst.ccTC_m	= src.CCTC.M;
							dst.ccTC_s	= src.CCTC.S;
							dst.ccTC_f	= src.CCTC.F;
							dst.ccTC_type = (int)src.CCTC.Type;
						}
					}
					break;
			}
			return dst;
		}

		/// <summary>
		/// Returns null when there are no substreams, otherwise the first one; AddESItem has
		/// already rejected counts above one.
		/// </summary>
		private string CreateSubStreamList(MUIESItem item)
		{
			int count = item.SubStreams.Count;
			if (count == 0)
				return null;
			return (string)item.SubStreams[0];
		}

		/// <summary>
		/// With ChannelAssign 0 nothing is registered; otherwise each WAV of the item at index goes
		/// to the DLL with its channel assignment and multichannel count.
		/// </summary>
		private bool	AddMltWavESItem(MUIVESItem vesItem, int index)
		{
			if (vesItem.ChannelAssign == 0)
				return true;

			StMltWavItem sMltWavItem = new StMltWavItem();
			MuiMultiWavESItem mMultiESItem = (MuiMultiWavESItem)vesItem.Items[index];
			for(int i = 0; i < mMultiESItem.m_WavItems.Count; i++)
			{
				SetInpInfoLPCM sInfoLPCM = (SetInpInfoLPCM)mMultiESItem.m_WavItems[i];
				sMltWavItem.nInpWavChAssgn = sInfoLPCM.m_nChannelAssign;
				sMltWavItem.nMltWavChNum = sInfoLPCM.m_nMultiChannelNum;
				sMltWavItem.cInpWavPath = sInfoLPCM.m_wavPath;
				LibWrap.AddMltWavESItem(sInfoLPCM.m_wavPath, sInfoLPCM.m_nChannelAssign, sInfoLPCM.m_nMultiChannelNum);
			}

			return true;

		}

		/// <summary>
		/// The DLL's multichannel WAV list is cleared after every generation, successful or not, so
		/// the next run starts without the old inputs.
		/// </summary>
		private bool	DoGenerate()
		{
			bool ret = LibWrap.DoGenerate();
			ClearLPCMMultiInfo();

			return ret;
		}

		//-------------------------------------------------------------------
		// private member variables
		//-------------------------------------------------------------------
		private MUICtrl	m_muiCtrl;
		/// <summary>
		/// Set only during StartGenerate; DoCallBack reads it to name the current file.
		/// </summary>
		private MUIVESItem	m_vesItem;
		private bool	m_abort;
		private MUIDLLCallBack	m_callBack;
		private bool	m_pause;
		/// <summary>
		/// Passed to the DLL by DllInit; both stay false until ErrOptionSet changes them.
		/// </summary>
		private bool	m_ErrChkOp_BDROM;
		private bool	m_ErrChkOp_ETC;
	}
}
