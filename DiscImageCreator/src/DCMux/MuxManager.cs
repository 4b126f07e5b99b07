/*
 * Wraps the multiplexer core. Start creates the core controller, presets the shared status to a
 * running state, and launches processing of the given project XML. It passes a callback that
 * stores each status message the core sends. The caller polls status until its message type leaves
 * the proceeding state, and may call Cancel in the meantime. Cancel uses the controller that Start
 * creates, so Start must run first.
 */
using System;
using Mux.Ctrl;

namespace DiscImageCreator.DCMux
{
   public class MuxManager
    {
        public StatusMsg status
        {
            get { return m_status; }
            set { m_status = value; }
        }

        //対象フォルダ操作する（オーサリングフォルダ貼込み直後）のを完了通知時
        public DIC_RC Start(String proj_xml)
        {
            try
            {
                //マルチプレクサ起動
                m_MuxCtrl = new CCtrl_Main();

                //コールバック関数指定
                CallBackFunc callback = new CallBackFunc(MyCallBack);

                // Status is set to proceeding before the core starts, so the caller's polling
                // loop doesn't exit at once and a first callback that comes before Start returns
                // is not overwritten.
                m_status.MsgType = Mux.Ctrl.MessageType.MESSAGE_PROCEEDING;
                m_status.StatusNum = MuxCommon.MuxStatusCode.MUXSTATUSCODE_RUNNING_M2TSMUX;

                if (m_MuxCtrl.Start(proj_xml, callback, MuxEvent.MUXEVENT_ALL) != MuxCommon.MuxStatusCode.MUXSTATUSCODE_RUNNING_START)
                {
                    return DIC_RC.E_MUX_CORE_START;
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return DIC_RC.S_OK;
       }

        public DIC_RC Cancel()
        {
            // Cancel counts as done only when the core answers with the running-exec code; any
            // other answer becomes E_MUX_CORE_CANCEL.
            if (m_MuxCtrl.Cancel() != MuxCommon.MuxStatusCode.MUXSTATUSCODE_RUNNING_EXEC)
            {
                return DIC_RC.E_MUX_CORE_CANCEL;
            }

            return DIC_RC.S_OK;
        }

        protected StatusMsg m_status;
        protected CCtrl_Main m_MuxCtrl;

        /// <summary>
        /// Called by the core for each status message and replaces m_status whole; error messages
        /// return 1 and all other messages return 0.
        /// </summary>
        protected int MyCallBack(StatusMsg StsMsg)
        {
            m_status = StsMsg;

            if (StsMsg.MsgType == Mux.Ctrl.MessageType.MESSAGE_ERROR)
            {
                //コア側の処理終了
                return 1;
            }
            
            return 0;
        }
    }
}
