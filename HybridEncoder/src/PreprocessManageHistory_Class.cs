/*
 * Keeps an undo and redo history of up to 21 integer lists in a ring of fixed slots, History0 to
 * History20, and sets the enabled state of an Undo and a Redo button. init must run first to bind
 * the buttons and set Current to -1. add then copies each new list into the next slot, wrapping
 * from 20 back to 0, and clears any redo steps. MoveUndo and MoveRedo step Current back or forward
 * and copy that slot into PatternData as bytes, while the SceneChange variants copy it into
 * SceneChangeData as ints. All four share the same Current and counters, and CheckButton turns
 * those counters into button states after each change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace HybridEncoder
{
    /// <summary>
    /// プレプロセスマネージクラス
    /// </summary>
    public class PreprocessManageHistory_Class
    {
        /// <summary>
        /// ヒストリー数
        /// </summary>
        private const int HISTORYMAX = 21;

        /// <summary>
        /// 逆プルダウンデータ
        /// </summary>
        public const int INVERSEPULLDOWN = 1;

        /// <summary>
        /// カレントポイター
        /// </summary>
        private int Current;

        /// <summary>
        /// ヒストリーカウント
        /// </summary>
        private int HistoryCount;

        /// <summary>
        /// データポイント
        /// </summary>
        private int DataPoint;

        /// <summary>
        /// Redoカウント
        /// </summary>
        private int RedoCnt;

        /// <summary>
        /// Undoカウント
        /// </summary>
        private int UndoCnt;

        /// <summary>
        /// 「＜」(Undo）ボタン
        /// </summary>
        private Button buttonUndo;

        /// <summary>
        /// 「＞」(Redo）ボタン
        /// </summary>
        private Button buttonRedo;

        /// <summary>
        /// ヒストリー　データ１
        /// </summary>
        private List<int> History0 = new List<int>();

        /// <summary>
        /// ヒストリー　データ２
        /// </summary>
        private List<int> History1 = new List<int>();

        /// <summary>
        /// ヒストリー　データ３
        /// </summary>
        private List<int> History2 = new List<int>();

        /// <summary>
        /// ヒストリー　データ４
        /// </summary>
        private List<int> History3 = new List<int>();

        /// <summary>
        /// ヒストリー　データ５
        /// </summary>
        private List<int> History4 = new List<int>();

        /// <summary>
        /// ヒストリー　データ６
        /// </summary>
        private List<int> History5 = new List<int>();

        /// <summary>
        /// ヒストリー　データ７
        /// </summary>
        private List<int> History6 = new List<int>();

        /// <summary>
        /// ヒストリー　データ８
        /// </summary>
        private List<int> History7 = new List<int>();

        /// <summary>
        /// ヒストリー　データ９
        /// </summary>
        private List<int> History8 = new List<int>();

        /// <summary>
        /// ヒストリー　データ１０
        /// </summary>
        private List<int> History9 = new List<int>();

        /// <summary>
        /// ヒストリー　データ１１
        /// </summary>
        private List<int> History10 = new List<int>();

        /// <summary>
        /// ヒストリー　データ１２
        /// </summary>
        private List<int> History11 = new List<int>();

        /// <summary>
        /// ヒストリー　データ１３
        /// </summary>
        private List<int> History12 = new List<int>();

        /// <summary>
        /// ヒストリー　データ１４
        /// </summary>
        private List<int> History13 = new List<int>();

        /// <summary>
        /// ヒストリー　データ１５
        /// </summary>
        private List<int> History14 = new List<int>();

        /// <summary>
        /// ヒストリー　データ１６
        /// </summary>
        private List<int> History15 = new List<int>();

        /// <summary>
        /// ヒストリー　データ１７
        /// </summary>
        private List<int> History16 = new List<int>();

        /// <summary>
        /// ヒストリー　データ１８
        /// </summary>
        private List<int> History17 = new List<int>();

        /// <summary>
        /// ヒストリー　データ１９
        /// </summary>
        private List<int> History18 = new List<int>();

        /// <summary>
        /// ヒストリー　データ２０
        /// </summary>
        private List<int> History19 = new List<int>();

        /// <summary>
        /// ヒストリー　データ２１
        /// </summary>
        private List<int> History20 = new List<int>();
               
        /// <summary>
        /// 取得アレイデータ「リスト様」
        /// </summary>
        public List<int> GetArrayData = new List<int>();

        /// <summary>
        /// プルダウンデータ
        /// </summary>
        public byte[] PatternData;

        /// <summary>
        /// シーンチェンジデータ
        /// </summary>
        public int[] SceneChangeData;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PreprocessManageHistory_Class()
        {
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="Undo">「＜」Undo ボタン</param>
        /// <param name="Redo">「＞」Redo ボタン</param>
        public void init(Button Undo, Button Redo)
        {
            //ボタン
            this.buttonUndo = Undo;
            this.buttonRedo = Redo;
            // Both buttons start disabled because nothing is stored yet; Current is then set to -1
            // so the first add moves it to slot 0.
            Undo.Enabled = false;
            Redo.Enabled = false;

            //カレント
            Current = -1;

            //ヒストリーカウント
            HistoryCount = 0;

            //アンドゥカウント
            UndoCnt = 0;
        }

        /// <summary>
        /// ヒストリー追加
        /// </summary>
        /// <param name="array">追加アレイデータリスト(逆プルダウンデータ：１,シーンチェンジデータ：２,いらないもの：０のリストデータ)</param>
        /// <param name="GraphKind">使用しない</param>
        public void add(List<int> array, int GraphKind)
        {
            // HistoryCount rises with each add but stops at 21, the number of slots.
            if (HistoryCount < HISTORYMAX)
            {
                HistoryCount++;
            }
            // Advances Current around the ring: from 20 it goes back to 0 and overwrites the
            // oldest slot. After init, the first call moves it from -1 to 0.
            if (Current < HISTORYMAX - 1)
            {
                Current++;
            }
            else
            {
                Current = 0;
            }
            // UndoCnt stops at 21, so with a full ring at most 20 undo steps are possible before
            // it reaches 1.
            if (UndoCnt < HISTORYMAX)
            {
                UndoCnt++;
            }

            // Copies the caller's values into the slot, so later changes to the caller's list do
            // not alter the history.
            copyHistory(GetObject(Current), array);
            // Records the slot just written.
            DataPoint = Current;
            // A new entry drops any redo steps: Redo is disabled even if earlier undos left
            // entries ahead of Current, and the next adds overwrite them.
            RedoCnt = 0;
            CheckButton();

        }

        /// <summary>
        /// ヒストリーにコピー
        /// </summary>
        /// <param name="targetArray">ターゲット　コピー ヒストリーオブジェクト</param>
        /// <param name="array">コピー人 リストデータ</param>
        public void copyHistory(List<int> targetArray, List<int> array)
        {
            // Clearing first means a slot reused after wrapping holds only the new values, not
            // leftovers from a longer older list.
            targetArray.Clear();
            for (int loopcnt = 0; loopcnt < array.Count; loopcnt++)
            {
                targetArray.Add(array[loopcnt]);
            }
        }

        /// <summary>
        /// 逆プルダウンデータへのコピー
        /// </summary>
        /// <param name="array">コピー人　ヒストリーオブジェクト</param>
        public void copyPulldown(List<int> array)
        {
            // Allocates a new array on each call, so earlier PatternData references keep their old
            // contents.
            this.PatternData = new byte[array.Count];
            for (int loopcnt = 0; loopcnt < array.Count; loopcnt++)
            {
                // Convert.ToByte throws OverflowException for values outside 0 to 255, so pulldown
                // history lists must hold byte-range values.
                this.PatternData[loopcnt] = Convert.ToByte(array[loopcnt]);
            }
        }

        /// <summary>
        /// シーンチェンジデータへのコピー
        /// </summary>
        /// <param name="array">コピー人　ヒストリーオブジェクト</param>
        public void copySceneChange(List<int> array)
        {
            // Allocates a new int array on each call; values are copied without conversion.
            this.SceneChangeData = new int[array.Count];
            for (int loopcnt = 0; loopcnt < array.Count; loopcnt++)
            {
                this.SceneChangeData[loopcnt] = array[loopcnt];
            }
        }

        /// <summary>
        /// ヒストリーオブジェクトを取得 
        /// </summary>
        /// <param name="index">index カレント</param>
        /// <returns>ヒストリーオブジェクト</returns>
        public List<int> GetObject(int index)
        {
            // Any index outside 0 to 20, such as -1 before the first add, matches no case and
            // returns null. copyHistory and the copy methods then throw a NullReferenceException
            // on it.
            List<int> objArray = null;
            switch (index)
            {
                case 0:
                    objArray = History0;
                    break;
                case 1:
                    objArray = History1;
                    break;
                case 2:
                    objArray = History2;
                    break;
                case 3:
                    objArray = History3;
                    break;
                case 4:
                    objArray = History4;
                    break;
                case 5:
                    objArray = History5;
                    break;
                case 6:
                    objArray = History6;
                    break;
                case 7:
                    objArray = History7;
                    break;
                case 8:
                    objArray = History8;
                    break;
                case 9:
                    objArray = History9;
                    break;
                case 10:
                    objArray = History10;
                    break;
                case 11:
                    objArray = History11;
                    break;
                case 12:
                    objArray = History12;
                    break;
                case 13:
                    objArray = History13;
                    break;
                case 14:
                    objArray = History14;
                    break;
                case 15:
                    objArray = History15;
                    break;
                case 16:
                    objArray = History16;
                    break;
                case 17:
                    objArray = History17;
                    break;
                case 18:
                    objArray = History18;
                    break;
                case 19:
                    objArray = History19;
                    break;
                case 20:
                    objArray = History20;
                    break;
            }

            return objArray;

        }

        /// <summary>
        /// 指定したカレントの逆プルダウンデータを取得
        /// </summary>
        /// <param name="index">カレント</param>
        public void Pulldown(int index)
        {
            // Copies the slot at index into PatternData without moving Current.
            copyPulldown(GetObject(index));
        }

        /// <summary>
        /// 次のヒストリーへ移動
        /// </summary>
        public void MoveRedo()
        {
            // Steps forward with wraparound from 20 to 0. RedoCnt is not tested here; the Redo
            // button state set by CheckButton is what shows whether a step exists.
            if (Current == HISTORYMAX - 1)
            {
                Current = 0;
            }
            else
            {
                Current++;
            }
            Pulldown(Current);
            // One redo moves one count from redo to undo. After add, add and MoveUndo the counts
            // are RedoCnt 1 and UndoCnt 1, and MoveRedo restores them to 0 and 2.
            RedoCnt--;
            UndoCnt++;
            CheckButton();
        }
        /// <summary>
        /// 以前のヒストリーに移動
        /// </summary>
        /// <returns>true:null false:それ以外</returns>
        public bool MoveUndo()
        {
            bool bresult = true;
            // Steps back with wraparound from 0 to 20, so after the ring has wrapped, undo reaches
            // the older entries in the high slots.
            if (Current == 0)
            {
                Current = HISTORYMAX - 1;
            }
            else
            {
                Current--;
            }

            Pulldown(Current);
            RedoCnt++;
            UndoCnt--;
            CheckButton();
            // Returns false once this step reaches the oldest reachable entry (UndoCnt 1) and true
            // otherwise. After two adds, one MoveUndo returns false.
            if (UndoCnt == 1)
            {
                bresult = false;
            }
            return bresult;
        }

        /// <summary>
        /// 指定したカレントのシーンチェンジデータを取得
        /// </summary>
        /// <param name="index">カレント</param>
        public void SceneChange(int index)
        {
            // Works like Pulldown but copies the slot into SceneChangeData.
            copySceneChange(GetObject(index));
        }

        /// <summary>
        /// 次のヒストリー(Redo)へ移動
        /// </summary>
        public void MoveRedoSceneChange()
        {
            // Uses the same cursor and counters as MoveRedo, so pulldown and scene change
            // histories cannot be navigated separately within one instance.
            if (Current == HISTORYMAX - 1)
            {
                Current = 0;
            }
            else
            {
                Current++;
            }
            SceneChange(Current);
            RedoCnt--;
            UndoCnt++;
            CheckButton();
        }
        /// <summary>
        /// 以前のヒストリー(Undo)へ移動
        /// </summary>
        /// <returns>true:null false:それ以外</returns>
        public bool MoveUndoSceneChange()
        {
            // Mirrors MoveUndo, including the false return once UndoCnt drops to 1.
            bool bresult = true;
            if (Current == 0)
            {
                Current = HISTORYMAX - 1;
            }
            else
            {
                Current--;
            }

            SceneChange(Current);
            RedoCnt++;
            UndoCnt--;
            CheckButton();
            if (UndoCnt == 1)
            {
                bresult = false;
            }
            return bresult;
        }

        /// <summary>
        /// ボタン ON/OFF
        /// </summary>
        public void CheckButton()
        {
            // Redo is enabled whenever steps remain ahead of Current, that is, whenever RedoCnt is
            // nonzero.
            if (RedoCnt == 0)
            {
                buttonRedo.Enabled = false;
            }
            else
            {
                buttonRedo.Enabled = true;
            }
            // Undo is disabled at UndoCnt 1 because Current then sits on the oldest entry that can
            // be restored, so a single added entry leaves Undo off.
            if (UndoCnt == 1)
            {
                buttonUndo.Enabled = false;
            }
            else
            {
                buttonUndo.Enabled = true;
            }
        }
    }
}
