/*
 * Describes the elementary streams that go into a multiplex, and runs a single range-extraction
 * job. MUIESItem holds a stream's path and type together with optional LPCM parameters, a DTS-HD
 * smoothing range, caption settings and sub-stream paths, and exposes them inside the assembly
 * through read-only properties. HaveCC and GetLPCMInfo query the file itself through an MUICaller
 * that is created on first use. MuiMultiWavESItem is an LPCM item assembled from several WAV
 * files, each kept as a SetInpInfoLPCM record in the order it was added. MUIRangeThread runs
 * MUICaller.StartRange on its own thread, moves the shared status from S_PROC to S_DONE under the
 * inherited mutex, and calls back its MUIRangeCtrl unless the job was aborted.
 */
using System;
using System.Collections;

namespace MUI
{
    /// <summary>
    /// 多重化設定(ES情報)
    /// </summary>
    public class MUIESItem
    {
        private        string           m_esPath;

        private        MUIESType        m_esType;

        private        int              m_lpcmSampleFrequency;
        private        int              m_lpcmSampleSize;
        protected      int              m_lpcmChAssign;

        /// <summary>
        /// The smoothing range is given in AU units, and -1 at both ends means no range was set.
        /// </summary>
        private        bool             m_dtshd_smoothing_flag;
        private        int              m_dtshd_smoothing_frame_st;
        private        int              m_dtshd_smoothing_frame_ed;

        /// <summary>
        /// m_ccSpec becomes true once SetCCInfo is called and returns to false only through Init.
        /// </summary>
        private        bool             m_ccSpec;
        private        MUICCMode        m_ccMode;
        private        string           m_ccPath;
        private        MUITC            m_ccTC;

        /// <summary>
        /// Sub-stream file paths, stored as strings in the order AddSubStream received them.
        /// </summary>
        private ArrayList m_subStreams;

        /// <summary>
        /// Created on first use by HaveCC or GetLPCMInfo and reused after that.
        /// </summary>
        private MUICaller   m_caller;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="path">ESファイルのパス</param>
        /// <param name="type">ESの種類</param>
        public MUIESItem(string path, MUIESType type)
        {
            // Init sets all defaults; the multi-WAV subclass also calls it to reset the item when
            // the WAV with number 1 is registered.
            this.Init(path, type);
        }

		public bool HaveCC {
			get {
				// Only MPEG2, AVC and VC1 streams are probed, and every other type reports false
				// without opening the file; each read asks MUICaller again because the result is
				// not cached.
				if (m_esType == MUIESType.MPEG2 ||
					m_esType == MUIESType.AVC ||
					m_esType == MUIESType.VC1) {
					if (m_caller == null) {
						m_caller = new MUICaller();
					}
					return (m_caller.HaveCC(m_esPath, m_esType));
				}
				else {
					return false;
				}
			}
		}

		internal MUIESType ESType {
			get{return(m_esType);}
		}

        internal string ESPath {
            get{return(m_esPath);}
        }

        internal int LPCMSampleFrequency {
            get{return(m_lpcmSampleFrequency);}
        }

        internal int LPCMSampleSize {
            get{return(m_lpcmSampleSize);}
        }
        internal int LPCMChAssign {
            get{return(m_lpcmChAssign);}
        }

        internal bool             DTSHDSmoothMode {
            get{return(m_dtshd_smoothing_flag);}
        }
        internal int              DTSHDSmoothFrameStart {
            get{return(m_dtshd_smoothing_frame_st);}
        }
        internal int              DTSHDSmoothFrameEnd {
            get{return(m_dtshd_smoothing_frame_ed);}
        }
        internal bool               CCSpec {
            get{return(m_ccSpec);}
        }
        internal MUICCMode        CCMode {
            get{return(m_ccMode);}
        }
        internal string             CCpath {
            get{return(m_ccPath);}
        }
        internal MUITC              CCTC {
            get{return(m_ccTC);}
        }

        /// <summary>
        /// Returns the list itself, so adding to it changes this item.
        /// </summary>
        internal ArrayList SubStreams {
            get{return(m_subStreams);}
        }

        /// <summary>
        /// 字幕情報を設定する。
        /// </summary>
        /// <param name="mode">字幕ポートの時刻設定方法</param>
        /// <param name="ccPath">字幕ESのファイルパス　CC_SPECIFIED_VIDEOの場合はnull</param>
        /// <param name="offsetTC">CaptionPortにおける時刻</param>
        public void SetCCInfo(MUICCMode mode, string ccPath, MUITC offsetTC)
        {
            // Calling this marks captions as specified; mode, path and offset are stored as given,
            // with no check that the path fits the mode.
            m_ccSpec = true;

            m_ccMode = mode;
            m_ccPath = ccPath;
            m_ccTC   = offsetTC;
        }

        /// <summary>
        /// DTS-HD　スムーズ用	ショートカット処理フラグの指定
        /// </summary>
        /// <param name="mode">スムーズモード</param>
        public void SetDTSHDSmoothingFlag(MUISmoothingMode mode)
        {
            // Any mode other than OFF enables smoothing; this overload also resets the range to -1
            // and -1, so it discards any range set earlier.
            if(mode==MUISmoothingMode.OFF)
                m_dtshd_smoothing_flag = false;
            else
                m_dtshd_smoothing_flag = true;

            m_dtshd_smoothing_frame_st = -1;
            m_dtshd_smoothing_frame_ed = -1;
        }

        /// <summary>
        /// DTS-HD　スムーズ用	ショートカット処理フラグの指定
        /// </summary>
        /// <param name="mode">スムーズモード</param>
        /// <param name="Start_AU">スムーズ区間の開始AU位置（DTS・XLLAUデリミタ単位）</param>
        /// <param name="End_AU">スムーズ区間の終了AU位置（DTS・XLLAUデリミタ単位）</param>
        public void SetDTSHDSmoothingFlag(MUISmoothingMode mode, int Start_AU, int End_AU)
        {
            if(mode==MUISmoothingMode.OFF)
                m_dtshd_smoothing_flag = false;
            else
                m_dtshd_smoothing_flag = true;

            // The start and end positions are stored as given, without any ordering or range
            // check.
            m_dtshd_smoothing_frame_st = Start_AU;
            m_dtshd_smoothing_frame_ed = End_AU;
        }

        /// <summary>
        /// LPCM用	サンプリング周波数、サンプルサイズ、チャンネルアサイン設定
        /// </summary>
        /// <param name="SampleFrequency">SampleFrequency値 -1=設定無し</param>
        /// <param name="SampleSize">SampleSize値 -1=設定無し</param>
        /// <param name="ChAssign">ChAssign値	-1=設定無し</param>
        public void SetLPCMInfo(int SampleFrequency, int SampleSize, int ChAssign)
        {
            // The values are stored only for LPCM items, and the call is ignored for any other
            // type; -1 is kept as given to mean not set.
            if(m_esType==MUIESType.LPCM)
            {
                m_lpcmSampleFrequency   = SampleFrequency;
                m_lpcmSampleSize        = SampleSize;
                m_lpcmChAssign          = ChAssign;
            }
        }

        /// <summary>
        /// LPCM用	サンプリング周波数、サンプルサイズ、チャンネルアサインを取得
        /// </summary>
        public bool GetLPCMInfo(ref int SampleFrequency, ref int SampleSize, ref int ChAssign)
        {
            if(m_caller==null)
            {
                m_caller = new MUICaller();
            }

            // This item's own LPCM fields are passed by reference, so MUICaller can overwrite them
            // even when it returns false; the caller's ref arguments are written only on success.
            bool rc = m_caller.GetLPCMInfo(m_esPath, ref m_lpcmSampleFrequency, ref m_lpcmSampleSize, ref m_lpcmChAssign);
            if(rc)
            {
                SampleFrequency = m_lpcmSampleFrequency;
                SampleSize      = m_lpcmSampleSize;
                ChAssign        = m_lpcmChAssign;
            }
            return(rc);
        }

        /// <summary>
        /// サブストリーム追加
        /// </summary>
        /// <param name="path">サブストリームファイルのパス</param>
        public void AddSubStream(string path)
        {
            // Each call appends one entry, with no check for null or duplicate paths.
            m_subStreams.Add(path);
        }

        /// <summary>
        /// A null path becomes an empty string, so ESPath is never null; the sub-stream list is
        /// replaced, which drops any paths added earlier.
        /// </summary>
        protected void Init(string path, MUIESType type)
        {
            m_esPath = "";
            if (path != null)
                m_esPath = path;
            m_esType = type;
            m_caller = null;

            m_subStreams = new ArrayList();

            m_lpcmSampleFrequency   = 0;
            m_lpcmSampleSize        = 0;
            m_lpcmChAssign          = 0;

            m_dtshd_smoothing_flag      = false;
            m_dtshd_smoothing_frame_st  = -1;
            m_dtshd_smoothing_frame_ed  = -1;

            m_ccSpec    = false;
            m_ccMode    = MUICCMode.REGISTRY;
            m_ccPath    = "";
            m_ccTC      = null;
        }
    }

    /// <summary>
    /// One WAV input of a multi-WAV LPCM item: its path, its channel assign value and the
    /// multi-channel number it was registered under.
    /// </summary>
    internal class SetInpInfoLPCM
    {
        public string           m_wavPath;
        public int              m_nChannelAssign;
        public int              m_nMultiChannelNum;
        public SetInpInfoLPCM()
        { }
    }

    /// <summary>
    /// 多重化設定(ES情報)
    /// </summary>
    public class MuiMultiWavESItem : MUIESItem
    {
        /// <summary>
        /// A field of this class, separate from the base class's private field of the same name;
        /// SetLPCMMultiChannelAssignVal sets it.
        /// </summary>
        private MUICaller   m_caller;
        /// <summary>
        /// WAV inputs in the order they were added; base Init leaves this list alone, so
        /// re-initializing for number 1 does not remove earlier entries.
        /// </summary>
        internal ArrayList m_WavItems;
        private int m_nMultilpcmChAssign;
        /// <summary>
        /// The base item starts with an empty path, and the path is taken from the WAV registered
        /// with multi-channel number 1.
        /// </summary>
        public MuiMultiWavESItem()
             : base(null, MUIESType.LPCM )
        {
            this.Init();
        }

        /// <summary>
        /// (Multi Audio) マルチチャンネルアサイン設定
        /// </summary>
        /// <param name="wavPath">Wavファイルのパス</param>
        /// <param name="nChannelAssign">Wavファイルのチャンネルアサイン値</param>
        /// <param name="nMultiChannelNum">マルチチャンネル毎の番号</param>
        /// <returns>設定成功：true / 設定失敗：false</returns>
        public bool
        SetInpLPCMMultiChannelAssign(
            string  wavPath,
            int     nChannelAssign,
            int     nMultiChannelNum
            )
        {
            bool bRet = false;
            // Number 1 re-initializes the base item with this WAV's path, which also clears any
            // LPCM, smoothing, caption and sub-stream settings made earlier.
            if( nMultiChannelNum == 1 )
            {
                // 一つ目の要素
                Init( wavPath, MUIESType.LPCM );
            }
            // Every call appends one record and returns true; numbers and assign values are not
            // validated, so a repeated number produces a repeated record.
            bRet = true;

            if( bRet == true )
            {   // アイテム追加
                SetInpInfoLPCM Item = new SetInpInfoLPCM();
                Item.m_wavPath          = wavPath;
                Item.m_nChannelAssign   = nChannelAssign;
                Item.m_nMultiChannelNum = nMultiChannelNum;
                m_WavItems.Add(Item);
            }
            return true;
        }

        /// <summary>
        /// (Multi Audio) マルチチャンネルアサイン設定
        /// </summary>
        /// <param name="nMultiChannelAssign">Multi Audioのチャンネルアサイン値</param>
        /// <returns>設定成功：true / 設定失敗：false</returns>
        public bool
        SetLPCMMultiChannelAssignVal(
            int     nMultiChannelAssign
            )
        {
            // The value is kept for the internal nMultilpcmChAssign property and also passed to a
            // new MUICaller, whose result is returned; each call creates a new caller.
            m_nMultilpcmChAssign = nMultiChannelAssign;
            m_caller = new MUICaller();
            return m_caller.SetLPCMMultiChannelAssignVal(nMultiChannelAssign);
        }

        private void
        Init()
        {
            m_nMultilpcmChAssign = 0;
            // 格納先作成
            m_WavItems = new ArrayList();
        }

        /// <summary>
        /// 多重化設定
        /// マルチチャンネルアサイン値毎の必要Wavファイル数を取得（内部用)
        /// </summary>
        /// <param name="nChannelAssign">マルチチャンネルアサイン値</param>
        /// <returns>必要Wavファイル数</returns>
        internal int
        GetMltWavMuxItemCount(
            int nChannelAssign
            )
        {
            // --> Multi Channel Assign値毎の必要チャンネル数算出(Min:2ch Max:8ch)
            int nMltMaxFile = 0;

            // Maps an assign value to a WAV file count: 1 and 3 give 2, 4 to 7 give 4, 8 and 9
            // give 6, and 10 and 11 give 8; any other value, including 2, gives 0. For example,
            // assign value 5 needs 4 files.
            switch( nChannelAssign )
            {
            case 1:
            case 3:
                nMltMaxFile = 2;
                break;
            case 4:
            case 5:
            case 6:
            case 7:
                nMltMaxFile = 4;
                break;
            case 8:
            case 9:
                nMltMaxFile = 6;
                break;
            case 10:
            case 11:
                nMltMaxFile = 8;
                break;
            default:
                nMltMaxFile = 0;
                break;
            }

            return nMltMaxFile;
        }

        internal int
        nMultilpcmChAssign
        {
            get { return m_nMultilpcmChAssign; }
        }
    }


    /// <summary>
    /// Start hands the inherited m_mx and m_st to the MUICaller, so the range job reports into the
    /// same status and lock that IsExecute reads.
    /// </summary>
    internal class MUIRangeThread : MUICommon
    {
        private string      m_srcVesPath;
        private string      m_dstVesPath;
        private int        m_unitOffset;
        private int        m_unitCount;
        private bool        m_outText;

        private MUIRangeCtrl    m_muiRangeCtrl;

        private System.Threading.Thread     m_thread;

        private MUICaller   m_caller;

        public MUIRangeThread()
        {
            m_caller = new MUICaller();
        }

        /// <summary>
        /// MUIRangeCtrlクラスのセット
        /// </summary>
        /// <param name="ctrl">MUIRangeCtrlクラス</param>
        public void SetMUIRangeCtrl(MUIRangeCtrl ctrl)
        {
            m_muiRangeCtrl   = ctrl;
        }

        /// <summary>
        /// The arguments are stored for ThreadMain to read; if the thread cannot be created or
        /// started, the exception goes to SetError and false is returned.
        /// </summary>
        public bool Start(string srcVesPath, string dstVesPath, int unitOffset, int unitCount, bool outText)
        {
            m_srcVesPath    = srcVesPath;
            m_dstVesPath    = dstVesPath;
            m_unitOffset    = unitOffset;
            m_unitCount     = unitCount;
            m_outText       = outText;

            m_caller.SetMutex(m_mx);
            m_caller.SetStatus(m_st);

            try{
                m_thread        = new System.Threading.Thread(new System.Threading.ThreadStart(ThreadMain));
                m_thread.Name   = "MUI Generator SetRange Process Thread";
                m_thread.Start();
            }
            catch(Exception e)
            {
                SetError(MUIStatusCode.E_EXCEPTION, e.Message, "");
                goto ErrorReturn;
            }

            return(true);
ErrorReturn:
            return(false);
        }

        public void ThreadMain()
        {
            StartRange();
        }

        /// <summary>
        /// Aborts the worker thread and blocks until it ends; m_thread is assigned only in Start,
        /// so Start must have run first.
        /// </summary>
        public void Stop()
        {
            m_thread.Abort();
            m_thread.Join();
        }

        public void Pause()
        {
            m_caller.SetPause(true);
        }

        public void Resume()
        {
            m_caller.SetPause(false);
            // If the worker is blocked in a sleep, wait or join, it is interrupted so it wakes
            // without waiting out the delay.
            if((m_thread.ThreadState & System.Threading.ThreadState.WaitSleepJoin) != 0)
                m_thread.Interrupt();
        }

        public void Abort_non_wait()
        {
            m_caller.Abort();
        }

        /// <summary>
        /// Unlike Abort_non_wait, this takes the shared mutex before telling the caller to abort,
        /// so it blocks while another holder, such as StartRange's final callback, has the lock;
        /// exceptions are swallowed.
        /// </summary>
        public void Abort()
        {
            try{
                if(m_mx!=null)
                    m_mx.WaitOne();

                m_caller.Abort();
            }
            catch(Exception)
            {
            }
            finally{
                if(m_mx!=null)
                    m_mx.ReleaseMutex();
            }

            System.Diagnostics.Debug.WriteLine("MUIThread.Abort()");
        }

        /// <summary>
        /// Sets S_PROC under the mutex, runs the job without holding the lock so status readers are
        /// not blocked, and sets S_DONE only when the job returns true; on an exception, SetError
        /// records it and false is returned.
        /// </summary>
        public bool StartRange()
        {
            bool rc;

            try{
                if(m_mx!=null)
                    m_mx.WaitOne();

                m_st.StatusNum = MUIStatusCode.S_PROC;

                if(m_mx!=null)
                    m_mx.ReleaseMutex();

                rc = m_caller.StartRange(m_srcVesPath, m_dstVesPath, m_unitOffset, m_unitCount, m_outText);

                if(rc==true)
                {
                    if(m_mx!=null)
                        m_mx.WaitOne();

                    m_st.StatusNum = MUIStatusCode.S_DONE;

                    if(m_mx!=null)
                        m_mx.ReleaseMutex();
                }
            }
            catch(Exception e)
            {
                SetError(MUIStatusCode.E_EXCEPTION, e.Message, "");
                rc = false;
            }

            // The range controller is called while the mutex is held, and only when the job was
            // not aborted, so an aborted run ends without a callback.
            if(m_mx!=null)
                m_mx.WaitOne();

            if(m_caller.IsAborted()==false)
                m_muiRangeCtrl.MUICallBack();

            if(m_mx!=null)
                m_mx.ReleaseMutex();
            return(rc);
         }

        public bool IsExecute()
        {
            bool    rc = false;

            if(m_mx!=null)
                m_mx.WaitOne();

            // True only while the status is S_PROC, so it is false before StartRange runs and
            // after S_DONE or an error.
            rc = m_st.StatusNum == MUIStatusCode.S_PROC;

            if(m_mx!=null)
                m_mx.ReleaseMutex();

            System.Diagnostics.Debug.WriteLine(String.Format("MUIThread.IsExecute() : {0}", rc));

            return(rc);
        }
    } /* ---- end of class MUIRangeThread ---- */
}
