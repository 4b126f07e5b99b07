/*
 * Validates the still-image average and maximum bit rate inputs on the slide show encoder form and
 * disposes the form's components. CheckBitRate shows an error and returns false at the first
 * failing rule; the value-changed handler enables the low-pass filter choice.
 */
using System;
using System.Windows.Forms;


namespace HybridEncoder
{
    public partial class SlideShowEncoder : System.Windows.Forms.Form
    {
        #region ビットレートの読み込み、作成

        //========  平均、最大ビットレートのイベント追加
        private void chckNumericUpDown_StillAveBitRate_ValueChanged(object sender, System.EventArgs e)
        {
            comboBox_LowPassFilter.Enabled = true;
        }



        //---- ビットレートをチェック
        private bool CheckBitRate()
        {
            // Empty input is rejected before any Value comparison.
            if ((this.chckNumericUpDown_StillAveBitRate.InputLength == 0) || (this.chckNumericUpDown_StillMaxBitRate.InputLength == 0))
            {
                CErrorMessage.Show("ER_23006");  //数値が入力されていません。
                return false;
            }
            else if (this.chckNumericUpDown_StillAveBitRate.Value > this.chckNumericUpDown_StillMaxBitRate.Value)
            {
                CErrorMessage.Show("ER_23001");  //平均レートが最大レート値を超えています。
                return false;
            }
            else if (this.chckNumericUpDown_StillAveBitRate.Value < 5 || this.chckNumericUpDown_StillMaxBitRate.Value < 5)
            {
                // A rate below 5 reuses the empty-input message, e.g. average 4 with max 10 passes
                // the ordering check but fails here.
                CErrorMessage.Show("ER_23006");
                return false;
            }

            return true;
        }
        #endregion



        #region "Disposeメソッドのオーバーライド"

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only when disposing is true.
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }
        #endregion
    }
}
