/*
 * Panel with two spin boxes for the deblocking alpha and beta offsets. The m_DebAlpha and
 * m_DebBeta properties read the boxes as integers and clamp written values into -6..6 before
 * storing them. A caller setting 9 therefore gets 6 rather than the ArgumentOutOfRangeException
 * that NumericUpDown.Value throws outside its limits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace HybridEncoder
{
    /// <summary>The AVC deblocking filter offsets, alpha and beta (-6 to 6).</summary>
    public class DeblockingSet : UserControl
    {
        private Label label_Alpha = new Label();
        private Label label_Beta = new Label();
        private NumericUpDown numericUpDown_Alpha = new NumericUpDown();
        private NumericUpDown numericUpDown_Beta = new NumericUpDown();

        public DeblockingSet()
        {
            label_Alpha.Text = "Slice Alpha";
            label_Alpha.Location = new Point(10, 10);
            label_Alpha.Size = new Size(100, 18);
            numericUpDown_Alpha.Location = new Point(120, 8);
            label_Beta.Text = "Slice Beta";
            label_Beta.Location = new Point(10, 40);
            label_Beta.Size = new Size(100, 18);
            numericUpDown_Beta.Location = new Point(120, 38);
            foreach (NumericUpDown num in new NumericUpDown[] { numericUpDown_Alpha, numericUpDown_Beta })
            {
                // The limits must cover negative values, because the NumericUpDown default range
                // of 0 to 100 would reject any negative offset.
                num.Minimum = -6;
                num.Maximum = 6;
                num.Size = new Size(60, 21);
            }
            this.Controls.AddRange(new Control[] { label_Alpha, numericUpDown_Alpha, label_Beta, numericUpDown_Beta });
            this.Size = new Size(332, 73);
        }

        public int m_DebAlpha
        {
            // Value is a decimal; with the default of zero decimal places it always holds a whole
            // number, so the cast loses nothing.
            get { return (int)numericUpDown_Alpha.Value; }
            // For example, 9 becomes Math.Min(6, 9) = 6, and -8 becomes Math.Max(-6, -8) = -6.
            set { numericUpDown_Alpha.Value = Math.Max(-6, Math.Min(6, value)); }
        }

        public int m_DebBeta
        {
            get { return (int)numericUpDown_Beta.Value; }
            set { numericUpDown_Beta.Value = Math.Max(-6, Math.Min(6, value)); }
        }
    }
}
