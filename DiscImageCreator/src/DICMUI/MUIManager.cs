/*
 * Wraps MUI library calls for DiscImageCreator. Start builds a MUICtrl with a VES playlist holding
 * one elementary stream, whose MUI type is mapped from the stream coding type, and starts it.
 * StartSetRange converts BCD time codes into PTS values, finds the matching unit indices in the
 * VES info and starts a MUIRangeCtrl over that unit range. Both pass MyCallBack to MUI, which
 * stores each message in status, so callers read progress and completion from that property.
 * Cancel acts only on the controller created by Start.
 */
using System;
using DiscImageCreator.DCCommon;
using MUI;


namespace DiscImageCreator.DICMUI
{
    // DiscImageCreatorクラスからのコールバックで扱う．
    // MUI.MUIManagerとはあまり関係がない．（DiscImageCreatorのためのクラス）
    public class MUIManager
    {
        /// <summary>
        /// Last status message seen. Start and StartSetRange set it to STATUS/S_PROC before the
        /// work begins, and MyCallBack overwrites it with each message from MUI.
        /// </summary>
        protected MUI.MUIStatusMsg m_status;
        public MUI.MUIStatusMsg status
        {
            get { return m_status; }
            set { m_status = value; }
        }

        private MUI.MUICtrl m_ctrl;
        private MUI.MUIVESItem m_ves;

        public DIC_RC Start(DICStreamDataBase data)
        {
            try
            {
                m_ctrl = new MUI.MUICtrl();
                m_ves = new MUI.MUIVESItem(data.ves_path);
                m_status.MsgType = MUI.MUIMessageType.STATUS;
                m_status.StatusNum = MUI.MUIStatusCode.S_PROC;

                MUI.MUIESType est = MUI.MUIESType.UNKNOWN;
                // MPEG4 maps to AVC. Any other coding type returns E_MUI_FMT_NOTSUPPORT before an
                // item is added to the playlist.
                switch (data.stream_coding_type)
                {
                    case DICStreamDataBase.STREAM_CODING_TYPE.MPEG2: est = MUI.MUIESType.MPEG2; break;
                    case DICStreamDataBase.STREAM_CODING_TYPE.MPEG4: est = MUI.MUIESType.AVC; break;
                    case DICStreamDataBase.STREAM_CODING_TYPE.LPCM: est = MUI.MUIESType.LPCM; break;
                    // VC1はサポート外
                    default: return DIC_RC.E_MUI_FMT_NOTSUPPORT;
                }
                // The stream must be in the playlist before m_ctrl.Start is called with it.
                if(m_ves.AddItem(new MUI.MUIESItem(data.strm_path, est)) != MUIStatusCode.S_SUCCESS)
                    return DIC_RC.E_MUI_CORE_ADDVES;

                if(m_ctrl.Start(m_ves, this.MyCallBack) != MUIStatusCode.S_SUCCESS)
                    return DIC_RC.E_MUI_CORE_START;
            }
            catch (System.Exception e)
            {
                throw e;
            }

            return DIC_RC.S_OK;
        }

        public DIC_RC StartSetRange(DICStreamDataBase data, string output_path, double frame_pts)
        {
            // 戻り値はMUICtrlからのコールバックの値で正常終了かどうか判断する．
            // DIC_RCは，この関数内で行う処理でのエラーを通知する．（コールバックで得られない処理のエラー）

            m_status.MsgType = MUI.MUIMessageType.STATUS;
            m_status.StatusNum = MUI.MUIStatusCode.S_PROC;

            MUI.MUIVESInfo m = new MUIVESInfo(data.ves_path);
            try
            {
                int start_index = 0;
                // Defaults cover the whole stream, so a start_time of 0 and an end_time of
                // 0xffffffff mean no cut at that end. end_index is the first unit after the cut,
                // as the end time is (duration = end_time - start_time).
                int end_index = m.UnitCount;

                if (data.start_time != 0) {
                    // Each nibble of the time code is one decimal digit in the layout hh mm ss ff.
                    // For example, 0x01023015 gives 1 h, 2 min, 30 s and frame 15.
                    long start_hour =   (((long)data.start_time & 0xF0000000) >> 28) * 10
                                        + (((long)data.start_time & 0x0F000000) >> 24);
                    long start_min =    (((long)data.start_time & 0x00F00000) >> 20) * 10
                                        + (((long)data.start_time & 0x000F0000) >> 16);
                    long start_sec =    (((long)data.start_time & 0x0000F000) >> 12) * 10
                                        + (((long)data.start_time & 0x00000F00) >> 8);
                    long start_frame =  (((long)data.start_time & 0xF0) >> 4) * 10
                                        + (((long)data.start_time & 0x0F) >> 0);
                    // Uses a 90 kHz clock, offset by the stream's first PTS. With the example
                    // above and frame_pts 3003, this is 3750 * 90000 + 45045 + StartPTS =
                    // 337,545,045 + StartPTS.
                    long start_target_pts = ((start_hour * 60 + start_min) * 60 + start_sec) * 90000 + (long)(frame_pts * start_frame) + m.StartPTS;
                    start_index = m.FindUnit(start_target_pts);
                }

                if (data.end_time != 0xffffffff) {
                    long end_hour =     (((long)data.end_time & 0xF0000000) >> 28) * 10
                                        + (((long)data.end_time & 0x0F000000) >> 24);
                    long end_min =      (((long)data.end_time & 0x00F00000) >> 20) * 10
                                        + (((long)data.end_time & 0x000F0000) >> 16);
                    long end_sec =      (((long)data.end_time & 0x0000F000) >> 12) * 10
                                        + (((long)data.end_time & 0x00000F00) >> 8);
                    long end_frame =    (((long)data.end_time & 0xF0) >> 4) * 10
                                        + (((long)data.end_time & 0x0F) >> 0);
                    long end_target_pts = ((end_hour * 60 + end_min) * 60 + end_sec) * 90000 + (long)(frame_pts * end_frame) + m.StartPTS;

                    // normalize for avoiding infinite loop
                    if (end_target_pts > m.Duration + m.StartPTS) {
                        end_index = m.UnitCount;
                    }
                    else {
                        end_index = m.FindUnit(end_target_pts);
                    }
                }

                // A negative index from FindUnit means no unit matched. The error code depends
                // only on whether the stream is LPCM.
                if (start_index < 0 || end_index < 0) {
                    if (data.stream_coding_type == DICStreamDataBase.STREAM_CODING_TYPE.LPCM) {
                        m.Dispose();
                        return DIC_RC.E_MUI_RANGE_AUDIO_TIME;
                    }
                    else {
                        return DIC_RC.E_MUI_RANGE_VIDEO_TIME;
                    }               
                }

                MUI.MUIRangeCtrl range_ctrl = new MUIRangeCtrl();
                range_ctrl.SourcePath = data.ves_path;
                range_ctrl.DestPath = output_path;
                // SetRange takes a start and a count, with end_index exclusive. For example, start
                // 10 and end 25 copy 15 units.
                range_ctrl.SetRange(start_index, end_index - start_index);
                if(range_ctrl.Start(this.MyCallBack) != MUIStatusCode.S_SUCCESS)
                    return DIC_RC.E_MUI_CORE_START;
            }
            finally {
                // Runs on every exit from the try block, including the early error returns.
                if (m != null) {
                    m.Dispose();
                }
            }

            return DIC_RC.S_OK;
        }

        public DIC_RC Cancel()
        {
            // Calling Cancel before Start, or while only a range copy runs, does nothing and
            // reports S_OK.
            if (m_ctrl == null)
                return DIC_RC.S_OK;

            if (m_ctrl.Cancel() != MUIStatusCode.S_SUCCESS)
                return DIC_RC.E_MUI_CORE_CANCEL;

            return DIC_RC.S_OK;
        }


        /// <summary>
        /// Called by MUI for every message. Only ABORT returns E_ABORTED. ERROR and DONE both
        /// return S_SUCCESS, so callers must inspect status to tell success from failure.
        /// </summary>
        protected int MyCallBack(MUIStatusMsg StsMsg)
        {
            this.status = StsMsg;

            if ((StsMsg.MsgType == MUIMessageType.STATUS)
                && (StsMsg.StatusNum == MUIStatusCode.S_DONE))
            {
                return (int)MUIStatusCode.S_SUCCESS;
            }
            else if (StsMsg.MsgType == MUIMessageType.ERROR)
            {
                return (int)MUIStatusCode.S_SUCCESS;
            }
            else if (StsMsg.MsgType == MUIMessageType.ABORT)
            {
                return (int)MUIStatusCode.E_ABORTED;
            }

            return (int)MUIStatusCode.S_SUCCESS;
        }
    }

}
