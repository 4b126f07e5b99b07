/*
 * Shifts the time code of a VES file that is already loaded, in two steps. ShiftTime has MUICaller
 * validate the start unit and frame count and remembers them; WriteFile then writes the shifted
 * file to a new path. When either step fails, it returns the status code from the caller's status
 * and puts that status's message in ErrorString.
 */
namespace MUI
{
    /// <summary>
    /// 指定区間のVESファイルを抽出する
    /// </summary>
    public class MUIShiftTime
    {
        private string      m_vesPath;

        private string      m_errorString;
        private int         m_startUnitNo;
        private int         m_frames;

        private bool        m_outText;
        /// <summary>
        /// Becomes true only after ShiftTime has accepted its arguments, and WriteFile refuses to
        /// run until then.
        /// </summary>
        private bool        m_setParam;

        private MUICaller   m_caller;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="vesPath">読み込み済VESファイルのパス</param>
        public MUIShiftTime(string vesPath)
        {
            Init(vesPath);
        }

        /// <summary>
        /// エラー文字列の取得
        /// </summary>
        public string ErrorString
        {
            get{return(m_errorString);}
        }

        /// <summary>
        /// TCのシフト(に必要な時間)の設定
        /// </summary>
        /// <param name="startUnit">シフトするユニット番号</param>
        /// <param name="frames">シフトするフレーム数</param>
        /// <returns>戻り値</returns>
        public MUIStatusCode ShiftTime(int startUnit, int frames)
        {
            // When validation fails, the stored parameters stay as they were, so a shift accepted
            // earlier can still be written.
            if(m_caller.IsValidShiftTime(m_vesPath, startUnit, frames)==false)
            {
                StatusInfo si = m_caller.GetStatus();

                m_errorString = si.pMsgStr;

                return(si.StatusNum);
            }

            m_startUnitNo   = startUnit;
            m_frames        = frames;
            m_setParam      = true;

            return MUIStatusCode.S_SUCCESS;
        }

        /// <summary>
        /// Time-Shift済のVESファイルの作成
        /// </summary>
        /// <param name="vesPath">Time-Shift済VESファイルのパス</param>
        /// <returns>戻り値</returns>
        public MUIStatusCode WriteFile(string vesPath)
        {
            if(m_setParam==false)
            {
                m_errorString = "The parameter is not set.";

                return(MUIStatusCode.E_INV_PARAM);
            }

            if(m_caller.ShiftTime(m_vesPath, vesPath, m_startUnitNo, m_frames, m_outText)==false)
            {
                StatusInfo  si = m_caller.GetStatus();

                m_errorString = si.pMsgStr;

                return(si.StatusNum);
            }

            return(MUIStatusCode.S_SUCCESS);
        }

        private void Init(string vesPath)
        {
            m_vesPath     = "";
            if (vesPath != null)
                m_vesPath = vesPath;
            m_errorString = "";

            m_outText   = false;
            m_setParam  = false;
            // -1 marks the start unit and frame count as not yet set.
            m_startUnitNo = -1;
            m_frames = -1;

            m_caller = new MUICaller();
            // The caller gets a new StatusInfo of its own; error details are later read back
            // through m_caller.GetStatus.
            m_caller.SetStatus(new StatusInfo());
        }
    }
}
