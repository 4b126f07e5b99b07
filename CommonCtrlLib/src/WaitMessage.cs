namespace CommonCtrlLib
{
    /// <summary>
    /// WaitMessage（WaitMessage.cs）クラス
    /// </summary>
    public class WaitMessage
    {

        /// <summary>
        /// Public flag read and written by other code; this class never sets it.
        /// </summary>
        public bool m_WindowClose;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WaitMessage()
        {
        }


    }

}
