using System.Collections.Generic;
namespace DiscImageCreatorGUI
{
    /// <summary>
    /// リスト
    /// </summary>
    public class readxmllist
    {
        private int no;
        /// <summary>
        /// 返還値
        /// </summary>
        public string[] data;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="no">メソッド番号</param>
        public readxmllist(int no)
        {
            this.no = no;
            // Fixed at 25 entries, indexes 0 to 24, each null until filled.
            data = new string[25];
        }
    }

    /// <summary>
    /// プログレスバー
    /// </summary>
    public class readxmlprogress
    {
        private int no;
        /// <summary>
        /// 返還値
        /// </summary>
        public string[] data;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="no">メソッド番号</param>
        public readxmlprogress(int no)
        {
            this.no = no;
            // Fixed at 7 entries, indexes 0 to 6, each null until filled.
            data = new string[7];
        }
    }

    /// <summary>
    /// パス
    /// </summary>
    public class readxmlpath
    {
        /// <summary>
        /// Starts empty, never null.
        /// </summary>
        public List<string> m_venc_list = new List<string>();
        public string m_proj_path;
        public string m_strm_path;
    }
}
