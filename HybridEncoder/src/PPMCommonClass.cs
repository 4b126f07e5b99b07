/*
 * Holds the shared types of the preprocessing application. A video format selector turns a format
 * index into a frame width and height, and a parameter record holds default values for one
 * preprocessing run. There is also an enum of pulldown pattern levels and a scene change class
 * that calls native routines through CommonCtrlLib.CallPPMController. InitDTCPreprocess starts the
 * native scene change and pulldown parts, and CloseDTCPreprocess closes them. Load asks the native
 * side to read a file, then pulls each record by index into SceneChangeInfoDataList as
 * SceneChangeInfoData objects. InfoWrite passes only a file name and a content name, so the
 * managed list is not part of that call.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;  //C#で C++のDllが使えるようになる名前空間

namespace HybridEncoder
{
    /// <summary>
    /// 前処理アプリケーション共通クラス
    /// </summary>
    public class PPMCommonClass
    {
        /// <summary>
        /// Public uint color format codes for the two YUV sampling layouts, exposed for callers of
        /// this class.
        /// </summary>
        public const uint COLOR_YUV_420 = 0x00010006;
        public const uint COLOR_YUV_422 = 0x00020006;

        /// <summary>
        /// ビデオフォーマット共通クラス
        /// </summary>
        public class VideoForamt
        {
            //********************************************************************
            //  ビデオフォーマット
            //********************************************************************
            private const int VIDEO_FORMAT_720_480 = 0;              //:720x480 30Hz
            private const int VIDEO_FORMAT_720_486 = 1;              //:720x486 29.97Hz
            private const int VIDEO_FORMAT_720_576 = 2;              //:720x576 25Hz
            private const int VIDEO_FORMAT_1920_1080 = 3;            //:1920x1080 60Hz
            private const int VIDEO_FORMAT_1440_1080 = 4;            //:1440x1080 60Hz
            private const int VIDEO_FORMAT_1280_720 = 5;             //:1280x720 60Hz
            private const int VIDEO_FORMAT_352_240 = 6;              //:352x240 30Hz
            private const int VIDEO_FORMAT_352_288 = 7;              //:352x288 25Hz
            private const int VIDEO_FORMAT_352_480 = 8;              //:352x480  フィールド（8bit/10bit HyblidG4対応）
            private const int VIDEO_FORMAT_352_576 = 9;              //:352x576  フィールド（8bit/10bit HyblidG4対応）
            private const int VIDEO_FORMAT_704_480 = 10;             //:704x480  フィールド（8bit/10bit HyblidG4対応）
            private const int VIDEO_FORMAT_704_576 = 11;             //:704x576  フィールド（8bit/10bit HyblidG4対応）
            
            /// <summary>
            /// ビデオ幅
            /// </summary>
            private int iWidth;
            /// <summary>
            /// ビデオ高さ
            /// </summary>
            private int iHeight;

            /// <summary>
            /// 幅フレームメモリサイズ
            /// </summary>
            public int m_iWidth
            {
                // Stays 0 until m_iVideoFormat is set with one of the known indexes.
                get { return iWidth; }
            }

            /// <summary>
            /// 高さフレームメモリサイズ
            /// </summary>
            public int m_iHeight
            {
                get { return iHeight; }
            }

            /// <summary>
            ///ビデオフォーマット
            /// </summary>
            public int m_iVideoFormat
            {
                // Write-only property: the index itself is not stored, only the width and height
                // it selects, so the chosen format can be read back only through m_iWidth and
                // m_iHeight.
                set
                {
                    // An index outside 0 to 11 matches no case and leaves the previous width and
                    // height unchanged; for example, setting 3 and then 12 still gives 1920x1080.
                    switch (value)
                    {
                        case VIDEO_FORMAT_720_480:
                            iWidth = 720;
                            iHeight = 480;
                            break;
                        case VIDEO_FORMAT_720_486:
                            iWidth = 720;
                            iHeight = 486;
                            break;
                        case VIDEO_FORMAT_720_576:
                            iWidth = 720;
                            iHeight = 576;
                            break;
                        case VIDEO_FORMAT_1920_1080:
                            iWidth = 1920;
                            iHeight = 1080;
                            break;
                        case VIDEO_FORMAT_1440_1080:
                            iWidth = 1440;
                            iHeight = 1080;
                            break;
                        case VIDEO_FORMAT_1280_720:
                            iWidth = 1280;
                            iHeight = 720;
                            break;
                        case VIDEO_FORMAT_352_240:
                            iWidth = 352;
                            iHeight = 240;
                            break;
                        case VIDEO_FORMAT_352_288:
                            iWidth = 352;
                            iHeight = 288;
                            break;
                        case VIDEO_FORMAT_352_480:
                            iWidth = 352;
                            iHeight = 480;
                            break;
                        case VIDEO_FORMAT_352_576:
                            iWidth = 352;
                            iHeight = 576;
                            break;
                        case VIDEO_FORMAT_704_480:
                            iWidth = 704;
                            iHeight = 480;
                            break;
                        case VIDEO_FORMAT_704_576:
                            iWidth = 704;
                            iHeight = 576;
                            break;
                    }
                }
            }

            /// <summary>
            /// Empty instance method; calling it changes no state.
            /// </summary>
            public void VideoFormat()
            {
            }
        }

        /// <summary>
        /// 前処理ソフト パラメータリストクラス
        /// </summary>
        public class PPMParameter
        {
            public string m_InputMediaFileName;       //入力メディアファイル名
            public int m_iWidth;                      //画像幅
            public int m_iHeight;                     //画像高さ
            public ulong m_lAbsStartFramePos;         //入力メディア絶対スタートフレーム位置
            public ulong m_lAbsEndFramePos;           //入力メディア絶対エンドフレーム位置
            public int m_iPulldownMode;               //プルダウンモード  0:解析のみ 1:解析&逆プルダウンあり
            public int m_iSceneChangeMode;            //シーンチェンジモード 0:解析のみ 1:解析&整合化あり
            public int m_iTargetFramePos;             //ターゲットフレーム位置
            public int m_iOutputImageMode;            //出力対象動画データモード 0:解析対象動画 1:ターゲット画像
            public string m_PulldownFileName;         //プルダウンファイル名
            public string m_SceneChangeFileName;      //シーン切り替わり点ファイル名
            public string m_ContentName;              //入力ファイル内芯名
            public int m_iFrameType;                  //フレーム単位の構造タイプ 0:フレーム単位 1:フィールド単位
            public int m_iCroppingLines;              //クロッピングライン数インタレース上下合計ライン数
            public int m_iAccseccPointNum;            //アクセスポイント数
            /// <summary>
            /// Stays null after construction, so a caller must assign an array before reading any
            /// access point from it.
            /// </summary>
            public int[] m_iAccesspoint;              //アクセスポイントテーブル最大15個
            public int m_iForceFieldOrderMode;        //強制オーダーモード 0:無効 1:有効
            public int m_iLimit;                      //リミット値
            public int m_iRate;                       //リミット比率
            public int[] m_iCode;                     //認証コード

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public PPMParameter()
            {
                // The defaults describe a 1920x1080, frame-based run with every mode at 0, no file
                // names and no access points.
                m_InputMediaFileName = null;
                m_iWidth = 1920;
                m_iHeight = 1080;
                m_lAbsStartFramePos = 0;
                m_lAbsEndFramePos = 0;
                m_iPulldownMode = 0;
                m_iSceneChangeMode = 0;
                m_iTargetFramePos = 0;
                m_iOutputImageMode = 0;
                m_PulldownFileName = null;
                m_SceneChangeFileName = null;
                m_ContentName = null;
                m_iFrameType = 0;
                m_iCroppingLines = 0;
                m_iAccseccPointNum = 0;
                m_iAccesspoint = null;
                m_iForceFieldOrderMode = 0;
                m_iLimit = 0;
                m_iRate = 0;
                // The only array allocated up front, with three zeroed entries, while
                // m_iAccesspoint stays null.
                m_iCode = new int[3];
            }

        }

        /// <summary>
        /// プルダウンレベルタイプ定義
        /// </summary>
        public class Pulldown
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public Pulldown()
            {
            }

            /// <summary>
            /// Members number 0 to 5 in declaration order, which are the same codes documented for
            /// SceneChangeInfoData.m_InversePulldownPattern, so a stored pattern value can be cast
            /// to enumLevel.
            /// </summary>
            public enum enumLevel
            {
                PULLDOWN_PATTERN_NONE=0,
                PULLDOWN_PATTERN_AA,
                PULLDOWN_PATTERN_BB,
                PULLDOWN_PATTERN_BC,
                PULLDOWN_PATTERN_CD,
                PULLDOWN_PATTERN_DD
            }
        }

        /// <summary>
        /// シーンチャンジ情報クラス
        /// </summary>
        public class SceneChangeInfo
        {
            /// <summary>
            /// 事前判定用クラスリスト
            /// </summary>
            public List<SceneChangeInfoData> SceneChangeInfoDataList = new List<SceneChangeInfoData>();

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public SceneChangeInfo()
            {
            }

            /// <summary>
            /// 事前判定用初期化
            /// </summary>
            /// <returns>結果 OK/NG</returns>
            public int InitDTCPreprocess()
            {
                // Starts as success (0) and becomes -1 if either native init reports a nonzero
                // result.
                int iRet = 0;

                int iresult = CommonCtrlLib.CallPPMController.DTCInitSceneChange();
                if (iresult != 0)
                {
                    iRet = -1;
                }
                // Runs even when the scene change init failed, so both native parts are attempted;
                // the -1 result does not say which one failed.
                iresult = CommonCtrlLib.CallPPMController.DTCInitPulldown();
                if (iresult != 0)
                {
                    iRet = -1;
                }
                return iRet;
            }

            /// <summary>
            /// 事前判定　クローズ処理
            /// </summary>
            public void CloseDTCPreprocess()
            {
                // Closes pulldown first and scene change second, the reverse of the init order;
                // nothing is reported back to the caller.
                CommonCtrlLib.CallPPMController.DTCClosePulldown();
                CommonCtrlLib.CallPPMController.DTCCloseSceneChange();
                return;
            }

            /// <summary>
            /// シーンチェンジ判定保存情報データリストファイルロード
            /// </summary>
            /// <param name="Filename">シーンチェンジファイル名</param>
            /// <returns>読み込み結果 true:Ok false:NG</returns>
            public bool Load(string Filename)
            {
                bool bresult = true;
                // Filled by the native read with the number of records it holds.
                UInt32 iInfocount = 0;

                try
                {

                    // A zero result means the file was read; any other result returns false and
                    // leaves SceneChangeInfoDataList as it was.
                    if (CommonCtrlLib.CallPPMController.DTCReadSceneChangeFile(Filename, ref iInfocount) == 0)
                    {
                        // Old records are dropped only after a successful read, so the list then
                        // reflects the file just loaded.
                        SceneChangeInfoDataList.Clear();
                        try
                        {
                            // Records are fetched by index from 0 to iInfocount-1 and appended in
                            // that order: a count of 3 gives entries for indexes 0, 1 and 2. A
                            // count of 0 leaves the list empty and still returns true.
                            for (uint i = 0; i < iInfocount; i++)
                            {
                                SceneChangeInfoData SceneChangeInfoDataclass = new SceneChangeInfoData();    
                                // A fresh record struct for each index is filled by the native
                                // call through the ref argument.
                                CommonCtrlLib.CallPPMController.DTC_SceneChange_Record pecord = new CommonCtrlLib.CallPPMController.DTC_SceneChange_Record();
                                CommonCtrlLib.CallPPMController.DTCGetSceneChangeInfoRecord(i, ref pecord);
                                // Each of the five native fields is copied one to one into the
                                // matching property of the new entry.
                                SceneChangeInfoDataclass.m_FrameNumber = pecord.FrameNo;
                                SceneChangeInfoDataclass.m_FrameStructureType = pecord.FrameStructureType;
                                SceneChangeInfoDataclass.m_InversePulldownPattern = pecord.InversePulldownPattern;
                                SceneChangeInfoDataclass.m_DetectionPoint = pecord.DetectionPoint;
                                SceneChangeInfoDataclass.m_DivisionPointFlag = pecord.DivisionPointFlag;
                                SceneChangeInfoDataList.Add(SceneChangeInfoDataclass);
                            }
                        }
                        catch
                        {
                            // An exception partway through keeps the entries added so far in the
                            // list, but the method reports false.
                            bresult = false;
                        }
                        return bresult;
                    }
                    else
                        bresult = false;
                }
                catch
                {
                    // Catches exceptions thrown by the native read call itself, turning them into
                    // a false result.
                    bresult = false;
                }

                return bresult;
            }
            /// <summary>
            /// 事前判定情報保存ファイルライト
            /// </summary>
            /// <param name="Filename">信クローファイル名</param>
            /// <param name="ContentName">信クロー名</param>
            /// <returns>読み込み結果 true:Ok false:NG</returns>
            public bool InfoWrite(string Filename, string ContentName)
            {
                bool bresult = true;

                // Only the file name and content name go to the native write; entries in
                // SceneChangeInfoDataList are not passed.
                int iresult = CommonCtrlLib.CallPPMController.DTCWriteSceneChangeFile(Filename, ContentName);
                // Any nonzero native result maps to false.
                if (iresult != 0)
                {
                    bresult = false;
                }

                return bresult;
            }

            /// <summary>
            /// ダミーファイルの作成
            /// </summary>
            /// <param name="filename">シーンチェンジファイル名</param>
            /// <param name="ContentName">信クロー名</param>
            /// <param name="AbsStratFrame">絶対スタートフレーム</param>
            /// <param name="AbsEndFrame">絶対エンドフレーム</param>
            /// <returns>作成結果 true:OK false:NG</returns>
            public bool CreateDummyFile(string filename, string ContentName, long AbsStratFrame, long AbsEndFrame)
            {
                //　不要につきDeleteしない ダミー

                return true;
            }

            /// <summary>
            /// 事前判定結果保存クラス
            /// </summary>
            public class SceneChangeInfoData
            {
                /// <summary>
                /// フレーム番号
                /// </summary>
                private UInt32 FrameNumber;

                /// <summary>
                /// フレームタイプ
                /// 0:フレーム 1:フィールド
                /// </summary>
                private UInt16 FrameStructureType;

                /// <summary>
                /// プルダウンパターン
                /// 0x00：該当なし
                /// 0x01：プルダウンパターンAA
                /// 0x02：プルダウンパターンBB
                /// 0x03：プルダウンパターンBC
                /// 0x04：プルダウンパターンCD
                /// 0x05：プルダウンパターンDD
                /// </summary>
                private UInt16 InversePulldownPattern;

                /// <summary>
                /// シーンチェンジ層
                /// 0x00-0xFF
                /// </summary>
                private UInt32 DetectionPoint;

                /// <summary>
                /// 分割点フラグ
                /// ビットごとに分割点情報を示す（MSBから、第1分割点、第2分割点、、、第32分割点）
                /// </summary>
                private UInt32 DivisionPointFlag;

                /// <summary>
                /// フレーム番号
                /// </summary>
                public UInt32 m_FrameNumber
                {
                    get { return FrameNumber; }
                    set { FrameNumber = value; }
                }

                /// <summary>
                /// フレームタイプ
                /// 0:フレーム 1:フィールド
                /// </summary>
                public UInt16 m_FrameStructureType
                {
                    // Stores the raw value; 0 means frame and 1 means field, and no other values
                    // are rejected.
                    get { return FrameStructureType; }
                    set { FrameStructureType = value; }
                }
                /// <summary>
                /// プルダウンパターン
                /// 0x00：該当なし
                /// 0x01：プルダウンパターンAA
                /// 0x02：プルダウンパターンBB
                /// 0x03：プルダウンパターンBC
                /// 0x04：プルダウンパターンCD
                /// 0x05：プルダウンパターンDD
                /// </summary>
                public UInt16 m_InversePulldownPattern
                {
                    get { return InversePulldownPattern; }
                    // Stores any UInt16 as given; values 0x00 to 0x05 line up with
                    // Pulldown.enumLevel.
                    set { InversePulldownPattern = value; }
                }
                /// <summary>
                /// シーンチェンジ層
                /// 0x00-0xFF
                /// </summary>
                public UInt32 m_DetectionPoint
                {
                    // The setter accepts any UInt32; the 0x00-0xFF range is not enforced here.
                    get { return DetectionPoint; }
                    set { DetectionPoint = value; }
                }

                /// <summary>
                /// 分割点フラグ
                /// ビットごとに分割点情報を示す（MSBから、第1分割点、第2分割点、、、第32分割点）
                /// </summary>
                public UInt32 m_DivisionPointFlag
                {
                    // Bit 31 is the first division point, so 0x80000000 marks only the first point
                    // and 0x00000001 only the 32nd.
                    get { return DivisionPointFlag; }
                    set { DivisionPointFlag = value; }
                }

                /// <summary>
                /// コンストラクタ
                /// </summary>
                public SceneChangeInfoData()
                {
                }

            }
        }
    }
}
