/*
 * Keeps up to 21 snapshots of an ArrayList in a ring of slots, History0 to History20, and moves
 * through them for undo and redo while enabling or disabling the two buttons passed to init. add
 * copies a new snapshot into the next slot and clears the redo count. MoveUndo and MoveRedo step
 * Current one slot back or forward with wrap-around and rebuild PatternData as bytes from that
 * slot; the SceneChange variants do the same into SceneChangeData as ints. init must be called
 * before add, since it stores the buttons and sets Current to -1 so that the first snapshot lands
 * in slot 0.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace PreProcessGUI
{
    // PreProcessGUI의 UNDO, REDO를 관리하는 클래스
    public class ManageHistory
    {
        // HISTORY 최대값 (UNDO 값)
        private const int HISTORYMAX = 21;
        // HISTORY 생성시 사용하는 값
        public const int INVERSEPULLDOWN = 1;

        // 처리순번
        private int Current;
        // UNDO 최대값(HISTORY 최대값을 사용할 경우 처리순번과 HISTORY 최대값이 일치하지 않다)
        private int HistoryCount;
        // 처리순번계산용(HISTORY 최대값(21개)에서 벗어났는 지 체크)
        private int DataPoint;
        // REDO 카운터
        private int RedoCnt;
        // UNDO 카운터
        private int UndoCnt;
        // Undo버튼
        private Button buttonUndo;
        // Redo버튼
        private Button buttonRedo;

        // 인버스 덤프 패턴 백업
        public byte[] PatternData;
        // 씬 변경 후보 백업
        public int[] SceneChangeData;

        #region HISTORY저장

        // History단위로 저장 인버스 덤프패턴 백업
        private ArrayList History0  = new ArrayList();
        private ArrayList History1  = new ArrayList();
        private ArrayList History2  = new ArrayList();
        private ArrayList History3  = new ArrayList();
        private ArrayList History4  = new ArrayList();
        private ArrayList History5  = new ArrayList();
        private ArrayList History6  = new ArrayList();
        private ArrayList History7  = new ArrayList();
        private ArrayList History8  = new ArrayList();
        private ArrayList History9  = new ArrayList();
        private ArrayList History10 = new ArrayList();
        private ArrayList History11 = new ArrayList();
        private ArrayList History12 = new ArrayList();
        private ArrayList History13 = new ArrayList();
        private ArrayList History14 = new ArrayList();
        private ArrayList History15 = new ArrayList();
        private ArrayList History16 = new ArrayList();
        private ArrayList History17 = new ArrayList();
        private ArrayList History18 = new ArrayList();
        private ArrayList History19 = new ArrayList();
        private ArrayList History20 = new ArrayList();

        #endregion

        public ArrayList GetArrayData = new ArrayList();

        public ManageHistory( )
        {

        }

        /// <summary>
        /// Both buttons start disabled, and Current, HistoryCount and UndoCnt are reset.
        /// </summary>
        public void init( Button Undo, Button Redo )
        {
            buttonUndo = Undo;
            buttonRedo = Redo;

            buttonUndo.Enabled = false;
            buttonRedo.Enabled = false;
            Current    = -1;
            HistoryCount = 0;
            UndoCnt      = 0;

        }

        /// <summary>
        /// ArrayList내에 보존하는 값 복사.
        /// </summary>
        /// <param name="array">history보존배열</param>
        /// <param name="GraphKind">Graphkind</param>
        public void add( ArrayList array, int GraphKind )
        {
            // histroy 개수
            if( HistoryCount < HISTORYMAX )
            {
                // HistoryCount and UndoCnt both stop at 21, the number of slots.
                HistoryCount++;
            }

            // 처리순번
            if( Current < 20 )
            {
                // Current wraps from 20 back to 0, so once 21 snapshots exist the next add
                // overwrites the oldest slot; for example, the 22nd add writes slot 0.
                Current++;
            }else
            {
                Current = 0;
            }

            // undo 개수
            if( UndoCnt < HISTORYMAX )
            {
                // UndoCnt counts the snapshots reachable by undo, including the current one, so a
                // value of 1 means nothing is left to undo.
                UndoCnt++;
            }

            // 값 copy
            copyHistory( GetObject(Current), array );

            DataPoint = Current;
            // A new snapshot drops all redo steps, although the slots after Current keep their old
            // contents until they are overwritten.
            RedoCnt = 0;

            // UNDO,REDO버튼 상태 확인
            CheckButton();
        }

        /*    copyHistory
        *    ArrayList내에 보존하는 값 복사.
        *    인수로 넘어온 targetarray에 보존하는 값 복사.
        */
        public void copyHistory( ArrayList targetArray, ArrayList array )
        {
            // The target slot is emptied first, so a reused slot holds only the new snapshot; the
            // slot gets its own list holding the same elements.
            targetArray.Clear();

            for( int i = 0; i < array.Count; i++ )
            {
                targetArray.Add( array[i] );
            }
        }

        /// <summary>
        /// ArrayList내에 저장하는 값을 인버스덤프 패턴 값으로 변경
        /// </summary>
        /// <param name="array">인버스 덤프 패턴 ArrayList</param>
        public void copyPulldown( ArrayList array )
        {
            // historycopy용 array 작성
            PatternData = new byte[array.Count];

            for( int i = 0; i < array.Count; i++ )
            {
                // Convert.ToByte throws for values outside 0 to 255 or that cannot be converted,
                // and the exception reaches the caller.
                PatternData[i] = Convert.ToByte( array[i] );
            }

        }

        /// <summary>
        /// ArrayList내에 저장하는 값을 씬 변경 후보 값으로 변경
        /// </summary>
        /// <param name="array">변경 후보 ArrayList</param>
        public void copySceneChange( ArrayList array )
        {
            // historycopy용 array 작성
            SceneChangeData = new int[array.Count];

            for( int i = 0; i < array.Count; i++ )
            {
                SceneChangeData[i] = Convert.ToInt32( array[i] );
            }

        }

        /// <summary>
        /// 보관된 ArrayList객체를 index로,
        /// </summary>
        /// <param name="index">처리순번</param>
        /// <returns>객체</returns>
        public ArrayList GetObject( int index )
        {
            ArrayList obj = null;
            // Any index outside 0 to 20 matches no case and returns null.
            switch (index)
            {
                case 0: obj = History0; break;
                case 1: obj = History1; break;
                case 2: obj = History2; break;
                case 3: obj = History3; break;
                case 4: obj = History4; break;
                case 5: obj = History5; break;
                case 6: obj = History6; break;
                case 7: obj = History7; break;
                case 8: obj = History8; break;
                case 9: obj = History9; break;
                case 10: obj = History10; break;
                case 11: obj = History11; break;
                case 12: obj = History12; break;
                case 13: obj = History13; break;
                case 14: obj = History14; break;
                case 15: obj = History15; break;
                case 16: obj = History16; break;
                case 17: obj = History17; break;
                case 18: obj = History18; break;
                case 19: obj = History19; break;
                case 20: obj = History20; break;
            }
            return( obj );
        }

        /// <summary>
        /// 역방향 덤프 패턴 작성
        /// </summary>
        /// <param name="index">배열 번호</param>
        public void Pulldown( int index )
        {
            copyPulldown( GetObject(index) );
        }

        /// <summary>
        /// Redo 처리 
        /// </summary>
        public void MoveRedo()
        {
            // 처리번호를 오른쪽으로 이동
            if( Current == 20 )
            {
                // Steps forward one slot with wrap-around, then rebuilds PatternData from it.
                // Callers rely on the Redo button, which CheckButton enables only while RedoCnt is
                // non-zero.
                Current = 0;
            }else
            {
                Current++;
            }

            // 인버스덤프 패턴 작성
            Pulldown( Current );
            RedoCnt--;
            UndoCnt++;

            CheckButton();
        }

        /// <summary>
        /// Undo처리
        /// </summary>
        public bool MoveUndo()
        {
            bool ret = true;

            // 처리번호를 왼쪽으로 이동
            if( Current == 0 )
            {
                // Steps back one slot with wrap-around, so from slot 0 it goes to slot 20, which
                // after the ring has wrapped holds the next older snapshot.
                Current = 20;
            }else
            {
                Current--;
            }

            // 인버스덤프 패턴 작성
            Pulldown( Current );
            RedoCnt++;
            UndoCnt--;

            CheckButton();

            // Returns false once only the current snapshot is left. For example, after three adds
            // Current is 2 and UndoCnt is 3; one undo gives Current 1, UndoCnt 2 and true, and a
            // second gives Current 0, UndoCnt 1, false, and a disabled Undo button.
            if( UndoCnt == 1 )
            {
                ret = false;
            }

            return( ret );
        }

         /// <summary>
        /// 씬 변경 후보점 선정 처리 
        /// </summary>
        /// <param name="index"></param>
        public void SceneChange( int index )
        {
            // Uses the same slots as Pulldown, but converts them to ints in SceneChangeData
            // instead of bytes.
            copySceneChange( GetObject(index) );
        }

        /// <summary>
        /// Redo 처리 
        /// </summary>
        public void MoveRedoSceneChange()
        {
            // 처리번호를 오른쪽으로 이동
            if( Current == 20 )
            {
                // Mirrors MoveRedo but rebuilds SceneChangeData; both method pairs move the same
                // Current and counters.
                Current = 0;
            }else
            {
                Current++;
            }

            // 씬 변경 후보 작성
            SceneChange( Current );
            RedoCnt--;
            UndoCnt++;

            CheckButton();
        }

        /// <summary>
        /// Undo처리
        /// </summary>
        public bool MoveUndoSceneChange()
        {
            bool ret = true;

            // 처리번호를 왼쪽으로 이동
            if( Current == 0 )
            {
                Current = 20;
            }else
            {
                Current--;
            }

            // 씬 변경 후보 작성
            SceneChange( Current );
            RedoCnt++;
            UndoCnt--;

            CheckButton();

            // Same rule as MoveUndo: false once UndoCnt drops to 1.
            if( UndoCnt == 1 )
            {
                ret = false;
            }

            return( ret );
        }

        /// <summary>
        /// Undo_Redo 버튼의 활성/비활성 처리
        /// REDO_UNDO 위치
        /// </summary>
        public void CheckButton()
        {
            // Redo 처리
            if( RedoCnt == 0 )
            {
                // Redo stays disabled while RedoCnt is zero, which is the case after every add
                // until the next undo.
                buttonRedo.Enabled = false;
            }else
            {
                buttonRedo.Enabled = true;
            }

            // Undo 처리
            if( UndoCnt == 1 )
            {
                // Undo is disabled at exactly 1, the state right after the first add, since that
                // snapshot is the oldest one left.
                buttonUndo.Enabled = false;
            }else
            {
                buttonUndo.Enabled = true;
            }
        }
    }
}
