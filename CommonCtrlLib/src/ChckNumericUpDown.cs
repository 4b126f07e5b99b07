/*
 * Restricts a NumericUpDown to whole-number entry as the user types. Key presses for '.' and '+'
 * are discarded, and so is '-' when Minimum is not negative. Each text change raises
 * ChangeTextString, then parses the edit box text as a long and checks it against the limits.
 * Rejected text is replaced by lastAcceptedText. Accepted text becomes the new lastAcceptedText,
 * and the event is raised again.
 */
using System;
using System.Windows.Forms;

 namespace CommonCtrlLib
{
    public class ChckNumericUpDown : NumericUpDown
    {
        // 入力文字数を保持
        public int InputLength;
    
        // 文字の変更検知（1文字はいっても呼ばれる）
        [System.ComponentModel.Category("ChckNumericUpDown")]
        [System.ComponentModel.Description("文字が変更された")]
        public event EventHandler ChangeTextString;

        // 入力できる文字数
        [System.ComponentModel.Category("ChckNumericUpDown")]
        [System.ComponentModel.Description("入力できる最大文字数")]
        
        public int TextLength
        {
            get
            {
                // The second child control is cast to TextBox as the edit box; its MaxLength
                // limits how many characters can be typed.
                TextBox editBox = (TextBox)Controls[1];
                return editBox.MaxLength;
            }
            set
            {
                TextBox editBox = (TextBox)Controls[1];
                editBox.MaxLength = value;
            }
        }
        
        //以前の文字列を保持
        private string lastAcceptedText = "";

        public ChckNumericUpDown()
            : base()
        {
            this.KeyPress += new KeyPressEventHandler(EventCall_KeyPress);
            this.TextChanged += new System.EventHandler(EventCallTextChang);
            // Seeds the restore text with the initial display text, so an early invalid entry
            // rolls back to it.
            lastAcceptedText = this.Text;
        }

        // 文字の変更を通知
        protected virtual void OnChangeTextString(EventArgs e)
        {
            if (ChangeTextString != null)
            {
                ChangeTextString(this, e);
            }
        }

        private void EventCall_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool cancelchar = false;
            NumericUpDown kp = (NumericUpDown)sender;
            
            cancelchar = false;

            if ((e.KeyChar.ToString().Equals(".")) || (e.KeyChar.ToString().Equals("+")))
            {
                cancelchar = true;
            }
            else
            {
                // A minus sign is blocked here only when Minimum is zero or above; with a negative
                // Minimum it passes through to execTextCheck.
                if (kp.Minimum >= 0)
                {
                    if (e.KeyChar.ToString().Equals("-"))
                    {
                        cancelchar = true;
                    }
                }
            }
            
            if(cancelchar == true)
            {
                e.Handled = cancelchar;
            }
        }
        
        // TextBoxの文字列が変更されたら
        private void EventCallTextChang(object sender, System.EventArgs e)
        {
            // Subscribers are notified here before validation, and again from execTextCheck when
            // the text is accepted.
            this.OnChangeTextString(new EventArgs());
            
            NumericUpDown numupdn = (NumericUpDown)sender;
            TextBox textbox = (TextBox)numupdn.Controls[1];
            // The decimal limits are cast to long, dropping any fraction: Maximum 99.9 becomes 99.
            long maxval = (long)numupdn.Maximum;
            long minval = (long)numupdn.Minimum;
            
            // When Minimum is above 1, the lower limit drops to 0 so a partial entry can be
            // typed. For example, with Minimum 50 the first digit "5" would otherwise be rejected
            // before "55" is complete.
            if (1 < minval)
            {
                minval = 0;
            }
            
            execTextCheck(textbox, maxval, minval);
        }
        
        //入力文字列をチェック
        //余計な文字や初期値（0を始端にして数値に変換できない文字）が入力されたら前の文字に戻す
        private void execTextCheck(TextBox tm,long maxval,long minval)
        {
            bool chckResult = true;
            long chckVal = 0;
            
            // Empty text is always accepted. A lone '-' is accepted only when the lower limit is
            // negative, so a negative number can be started.
            if ((tm.Text.Length > 0) && (tm.Text.Equals("-") != true))
            {
                try
                {
                    // Text that is not a plain integer, such as "1.5" or "12a", throws and is
                    // rejected by the catch.
                    chckVal = Convert.ToInt64(tm.Text);

                    //マックス・ミニアムの範囲を超えていたらチェックNG
                    if ((chckVal > maxval) || (chckVal < minval))
                    {
                        chckResult = false;
                    }
                }
                catch
                {
                    chckResult = false;
                }
            }
            else
            {
                if ((tm.Text.Equals("-") == true) && (minval >= 0))
                {
                    chckResult = false;
                }
            }

            if (chckResult == false)
            {
                recaver(tm);
            }
            else
            {
                // Only accepted text becomes the restore point, and InputLength follows its
                // character count.
                lastAcceptedText = tm.Text;
                InputLength = tm.Text.Length;
                this.OnChangeTextString(new EventArgs());
            }
        }

        // 文字列を戻す
        private void recaver(TextBox tm)
        {
            int seloldstart = 0;
            int nSelectLength = 0;
            int length = 0;
            int caretPos = 0;

            // With no accepted text to return to, the edit box is cleared.
            if (lastAcceptedText.Length <= 0)
            {
                tm.Text = "";
                return;
            }
            // カーソルの位置を記録
            seloldstart = tm.SelectionStart;
            nSelectLength = tm.SelectionLength;
            // The caret keeps its distance from the end. Typing "4" after accepted "123" leaves
            // the caret at 4 of 4, a distance of 0, so it returns to 3. Typing "9" in front leaves
            // it at 1 of 4, a distance of 3, so it returns to 0.
            length = tm.Text.Length;

            // 文字列を1つ前に戻す
            tm.Text = lastAcceptedText;

            // カーソル位置を小さくする
            caretPos = length - seloldstart;
            caretPos = tm.Text.Length - caretPos;
            
            // Clamped when the restored text is shorter than that distance.
            if (caretPos < 0) caretPos = 0;

            // カーソル位置を小さくした分シフト
            tm.SelectionStart = caretPos;
            return;
        }
    }
}
