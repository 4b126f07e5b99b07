/*
 * Drives one multiplexing run on behalf of a client. Start creates a MUIThread and a WatchThread
 * and hands each of them this controller, the shared StatusInfo and the shared Mutex, starting the
 * watcher before the worker. Pause, Resume and Cancel forward to both threads, and m_pause tracks
 * whether the run is paused. GetStatus copies the shared status under the mutex for callers that
 * poll. The internal MUICallBack and MUICallBack_Warning methods pack the status into an
 * MUIStatusMsg for the client's CallBackFunc and abort the threads when the run has left S_PROC or
 * the client answers a warning with a nonzero value.
 */
using System;
using System.IO;
using System.Threading;

using System.Diagnostics;
using System.Reflection;

namespace MUI
{
    public class MUICtrl
    {
        /// <summary>
        /// Status record handed to both threads in Start and read back by GetStatus, Cancel and the
        /// callbacks; one instance lives as long as the controller and is cleared at each Start.
        /// </summary>
        private StatusInfo m_st;

        /// <summary>
        /// Client callback saved by Start; it may be null, and every place that uses it checks for
        /// null first, so a null callback only suppresses notifications.
        /// </summary>
        private CallBackFunc m_callBack;

        /// <summary>
        /// Worker for the current run; null before the first Start, and kept after a run ends so
        /// its IsExecute decides whether a new Start is allowed.
        /// </summary>
        private MUIThread m_mui;

        /// <summary>
        /// Watch thread created alongside m_mui on each Start; it is paused, resumed and aborted
        /// together with the worker.
        /// </summary>
        private WatchThread m_watch;

        /// <summary>
        /// One mutex shared by this controller and both threads to guard m_st; it is created once
        /// and reused across runs.
        /// </summary>
        private Mutex m_mx;

        // 再生、多重化休止フラグ
        private bool m_pause;


        // Error Check Option
        private bool m_ErrChkOp_BDROM;

        /// <summary>
        /// Like the BDROM flag, this starts true and changes only through SetErrChkOption.
        /// </summary>
        private bool m_ErrChkOp_ETC;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MUICtrl()
        {
            // The mutex and status exist before any run, so GetStatus and SetError work even if
            // Start is never called.
            m_mx        = new Mutex();
            m_st        = new StatusInfo();
            m_pause     = false;

            m_ErrChkOp_BDROM    = true;
            m_ErrChkOp_ETC      = true;
        }

        /// <summary>
        /// MUI処理 開始
        /// </summary>
        /// <param name="vesItem">多重化設定</param>
        /// <param name="CallBack">CallBack実体</param>
        /// <returns>MUI戻り値。想定通りのため、throwは無い</returns>
        public MUIStatusCode    Start(MUIVESItem vesItem, CallBackFunc CallBack)
        {
            // A new run starts only when there is no worker or the previous one has stopped
            // executing; otherwise S_PROC is returned and nothing changes.
            if(m_mui==null || m_mui.IsExecute()==false)
            {
                // Clearing first keeps the results of an earlier run out of the new one.
                m_st.Clear();

                Debug.WriteLine("Start() Start");

                m_callBack   = CallBack;
                try
                {
                    // Both threads get the same controller, status and mutex, so their updates
                    // land in the one place that GetStatus and the callbacks read.
                    m_mui        = new MUIThread();
                    m_mui.SetMUICtrl(this);
                    m_mui.SetStatus(m_st);
                    m_mui.SetMutex(m_mx);

                    m_watch       = new WatchThread();
                    m_watch.SetMUICtrl(this);
                    m_watch.SetStatus(m_st);
                    m_watch.SetMutex(m_mx);

                    // The watcher is started before the worker; if either Start returns false, the
                    // current status code from m_st is returned instead of S_SUCCESS.
                    if(m_watch.Start() == false)
                        return(m_st.StatusNum);

                    if(m_mui.Start(vesItem) == false)
                        return(m_st.StatusNum);
                }
                catch(Exception e)
                {
                    // The exception message is stored in the shared status with the method name
                    // appended, and the caller receives E_EXCEPTION.
                    SetError(MUIStatusCode.E_EXCEPTION, e.Message + " (MUICtrl.Start)");
                    goto ErrorReturn;
                }

                Debug.WriteLine("Start() End");
                return(MUIStatusCode.S_SUCCESS);
            }
            return(MUIStatusCode.S_PROC);
// Reached only through the goto in the catch block, because the S_PROC return above ends the
// normal path.
ErrorReturn:
            return(MUIStatusCode.E_EXCEPTION);
        }

        /// <summary>
        /// MUI処理 キャンセル
        /// </summary>
        public MUIStatusCode    Cancel()
        {
            // Cancelling when there is no run, or when the run has finished, does nothing and
            // succeeds.
            if(m_mui==null)
                return(MUIStatusCode.S_SUCCESS);

            if(m_mui.IsExecute()==false)
                return(MUIStatusCode.S_SUCCESS);

            // A paused run is resumed before it is aborted; Resume itself clears m_pause.
            if(m_pause)
                Resume();

            Debug.WriteLine("Cancel() Start");

            // Fixed half-second delay before the abort; Pause and Resume use the same delay.
            System.Threading.Thread.Sleep(500);

            try
            {
                if(m_mui!=null)
                    m_mui.Abort();

                if(m_watch!=null)
                    m_watch.Abort();

                // Polls every 200 ms until the worker stops executing, so Cancel returns only
                // after that.
                for(;;)
                {
                    if(m_mui.IsExecute()==false)
                        break;

                    System.Threading.Thread.Sleep(200);
                }

                // Once the threads stop, the client gets one last message copied from the final
                // status under the mutex; the finally block releases the mutex even if the
                // callback throws.
                if(m_callBack!=null)
                {
                    m_mx.WaitOne();

                    MUIStatusMsg sMsg;
                    sMsg.MsgType    = m_st.MsgType;
                    sMsg.StatusNum  = m_st.StatusNum;
                    sMsg.pMsgStr    = m_st.pMsgStr;
                    sMsg.pFileName  = m_st.pFileName;
                    sMsg.Perc       = m_st.Perc;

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
            catch(Exception e)
            {
                SetError(MUIStatusCode.E_EXCEPTION, e.Message + " (MUICtrl.Cancel)");
                goto ErrorReturn;
            }

            return(MUIStatusCode.S_SUCCESS);
ErrorReturn:
            return(MUIStatusCode.E_EXCEPTION);
        }

        /// <summary>
        /// MUI処理 一時休止
        /// </summary>
        public MUIStatusCode    Pause()
        {
            // A second Pause returns at once.
            if(m_pause)
                return(MUIStatusCode.S_SUCCESS);

            try
            {
                // m_pause is set only when the worker is running, so Pause on an idle controller
                // leaves it unpaused and a later Resume does nothing.
                if(m_mui!=null && m_mui.IsExecute())
                {
                    m_pause = true;
                    m_mui.Pause();
                }

                if(m_watch!=null && m_watch.IsExecute())
                    m_watch.Pause();

                System.Threading.Thread.Sleep(500);
            }
            catch(Exception e)
            {
                SetError(MUIStatusCode.E_EXCEPTION, e.Message + " (MUICtrl.Pause)");
                goto ErrorReturn;
            }

            return(MUIStatusCode.S_SUCCESS);
ErrorReturn:
            return(MUIStatusCode.E_EXCEPTION);
        }

        /// <summary>
        /// MUI処理 一時休止からの復帰
        /// </summary>
        public MUIStatusCode    Resume()
        {
            // Acts only after a Pause that marked the run as paused; here the delay comes before
            // the threads resume, whereas Pause waits after pausing them.
            if(m_pause==false)
                return(MUIStatusCode.S_SUCCESS);

            try
            {
                System.Threading.Thread.Sleep(500);

                // m_pause is cleared only when a worker exists; the watcher is resumed separately.
                if(m_mui!=null)
                {
                    m_pause = false;
                    m_mui.Resume();
                }

                if(m_watch!=null)
                    m_watch.Resume();
            }
            catch(Exception e)
            {
                SetError(MUIStatusCode.E_EXCEPTION, e.Message + " (MUICtrl.Resume)");
                goto ErrorReturn;
            }

            return(MUIStatusCode.S_SUCCESS);
ErrorReturn:
            return(MUIStatusCode.E_EXCEPTION);
        }

        /// <summary>
        /// MUI処理 状態の取得
        /// </summary>
        /// <returns>常にtrue</returns>
        public bool    GetStatus(ref MUIStatusMsg sMsg)
        {
            // All five fields are copied under the mutex; the return value is always true, so
            // callers must read the result from sMsg.StatusNum and MsgType.
            try{
                if(m_mx!=null)
                    m_mx.WaitOne();

                sMsg.MsgType    = m_st.MsgType;
                sMsg.Perc       = m_st.Perc;
                sMsg.pFileName  = m_st.pFileName;
                sMsg.pMsgStr    = m_st.pMsgStr;
                sMsg.StatusNum  = m_st.StatusNum;
            }
            finally{
                if(m_mx!=null)
                    m_mx.ReleaseMutex();
            }

            return(true);
        }

        /// <summary>
        /// バージョン文字列取得
        /// </summary>
        /// <returns>バージョン文字列</returns>
        public string GetVersionString() {
            // アセンブリの取得
            Assembly assmbly = Assembly.GetExecutingAssembly();
            // ProductVersion is read from the file of the assembly that contains this class, not
            // from the calling application.
            FileVersionInfo info = FileVersionInfo.GetVersionInfo(assmbly.Location);
            // 製品バージョンの取得
            return info.ProductVersion;
        }

        /// <summary>
        /// エラーチェック機能 オプションの設定
        /// </summary>
        /// <param name="ErrAttNo">MUIパスリストのエラー属性</param>
        /// <param name="onoff">エラーチェック オプションON/OFF</param>
        public bool	SetErrChkOption(MUICHKMode ErrAttNo, bool onoff)
        {
            // Only BDROM and ETC are recognized; any other mode leaves both flags unchanged and
            // returns false.
            bool rc = true;

            switch(ErrAttNo){
            case MUICHKMode.BDROM:	m_ErrChkOp_BDROM   = onoff;   break;
            case MUICHKMode.ETC:	m_ErrChkOp_ETC     = onoff;   break;
            default:                rc = false;     break;
            }

            return rc;
        }

        /// <summary>
        /// エラーチェック機能 オプションの取得
        /// </summary>
        /// <param name="ErrAttNo">MUIパスリストのエラー属性</param>
        /// <returns>希望の属性状態</returns>
        public bool	GetErrChkOption(MUICHKMode ErrAttNo)
        {
            // An unknown mode reads as false, the same as a disabled option, so false alone cannot
            // tell the two apart.
            switch(ErrAttNo){
            case MUICHKMode.BDROM:	return m_ErrChkOp_BDROM;
            case MUICHKMode.ETC:	return m_ErrChkOp_ETC;
            default:                return false;
            }
        }

        /// <summary>
        /// MuiCtrl 警告用コールバック
        /// </summary>
        /// <param name="errcode">エラー番号</param>
        /// <param name="errmsg">エラーメッセージ</param>
        /// <returns>コールバックの戻り値</returns>
        internal int MUICallBack_Warning(int errcode, string errmsg) {
            // Returns 1 without notifying anyone when no run was ever started; otherwise the
            // client's answer is returned, and 0 is returned when there is no callback.
            if(m_mui==null)
                return 1;

            int rc = 0;
            if(m_callBack!=null)
            {
                MUIStatusMsg sMsg;
                sMsg.MsgType    = MUIMessageType.WARNING;
                // errcode is cast straight to MUIStatusCode with no range check; the message type
                // is always WARNING, and the file name and percentage come from the shared status.
                sMsg.StatusNum  = (MUIStatusCode)errcode;
                sMsg.pMsgStr    = errmsg;
                sMsg.pFileName  = m_st.pFileName;
                sMsg.Perc       = m_st.Perc;

                Debug.WriteLine(String.Format("MUICtrl.CallBack() StatusCode = {0}, Perc = {1}, Path = {2}", sMsg.StatusNum, sMsg.Perc, sMsg.pFileName));

                rc = m_callBack(sMsg);
            }

            // Any nonzero answer from the client also aborts the watch thread without waiting.
            if(rc!=0 && m_watch!=null)
                m_watch.Abort_non_wait();

            return rc;
        }

        /// <summary>
        /// MuiCtrl コールバック
        /// </summary>
        /// <returns>0=処理中, 1=処理終了</returns>
        internal int MUICallBack()
        {
            // Returns 1 when no run exists; the processing flag is read before the client is
            // called, so whether the threads are stopped depends on the status at entry.
            if(m_mui==null)
                return 1;

            bool processing = m_st.StatusNum == MUIStatusCode.S_PROC;
            int  rc = 0;

            MUIStatusMsg sMsg;
            sMsg.MsgType    = m_st.MsgType;
            sMsg.StatusNum  = m_st.StatusNum;
            sMsg.pMsgStr    = m_st.pMsgStr;
            sMsg.pFileName  = m_st.pFileName;
            sMsg.Perc       = m_st.Perc;

            Debug.WriteLine(String.Format("MUICtrl.CallBack() StatusCode = {0}, Perc = {1}, Path = {2}", sMsg.StatusNum, sMsg.Perc, sMsg.pFileName));

            // A NullReferenceException from the client is rethrown as a new exception with the
            // same message; other exception types pass through unchanged.
            try{
                if(m_callBack!=null)
                    m_callBack(sMsg);
            }
            catch(System.NullReferenceException e){
                throw new System.NullReferenceException(e.Message);
            }

            // Once the status is anything but S_PROC, such as S_DONE or an error, both threads are
            // aborted without waiting and 1 is returned; while it is S_PROC, 0 is returned.
            if(processing==false)
            {
                if(m_watch!=null)
                    m_watch.Abort_non_wait();

                if(m_mui!=null)
                    m_mui.Abort_non_wait();

                rc = 1;
            }
            return(rc);
        }

        /// <summary>
        /// Copies the shared status under the mutex; exceptions raised while copying are swallowed,
        /// and the message is returned as far as it was filled.
        /// </summary>
        private MUIStatusMsg CreateStatusMsg()
        {
            MUIStatusMsg sMsg = new MUIStatusMsg();

            try{
                if(m_mx!=null)
                    m_mx.WaitOne();

                    sMsg.MsgType    = m_st.MsgType;
                    sMsg.StatusNum  = m_st.StatusNum;
                    sMsg.pMsgStr    = m_st.pMsgStr;
                    sMsg.pFileName  = m_st.pFileName;
                    sMsg.Perc       = m_st.Perc;
            }
            catch(Exception)
            {
            }
            finally{
                if(m_mx!=null)
                    m_mx.ReleaseMutex();
            }

            return(sMsg);
        }

        /// <summary>
        /// Marks the shared status as an error with the given code and message and resets the
        /// percentage to 0, leaving the file name unchanged; failures here are swallowed, so error
        /// reporting itself never throws.
        /// </summary>
        private void SetError(MUIStatusCode code, string msg)
        {
            try{
                if(m_mx!=null)
                    m_mx.WaitOne();

                m_st.MsgType    = MUIMessageType.ERROR;
                m_st.StatusNum  = code;
                m_st.pMsgStr    = msg;
                m_st.Perc       = 0;
            }
            catch(Exception)
            {
            }
            finally{
                if(m_mx!=null)
                    m_mx.ReleaseMutex();
            }
        }
    }
}
