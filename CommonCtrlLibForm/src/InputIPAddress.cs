/*
 * IPv4 entry built in code from four three-character text boxes with dot labels between them. Key
 * filtering lets only digits, control keys and a dot through, and the dot jumps to the next box.
 * Leaving a box clamps a value above 255 to 255. Text joins and splits the four boxes, and
 * ToolTipText puts one tip on all four.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CommonCtrlLibForm
{
    /// <summary>
    /// IPv4 address entry: four boxes of up to three digits (0-255) separated by dots. Text reads
    /// "a.b.c.d" ("..." while empty) and setting it fills the boxes from a dotted string.
    /// </summary>
    public class InputIPAddress : UserControl
    {
        private TextBox[] m_Octet = new TextBox[4];
        private ToolTip m_ToolTip = new ToolTip();
        private string m_ToolTipText = "";

        public InputIPAddress()
        {
            // Boxes are 32 pixels wide and dots 10, starting at 2. The last box ends at 2 + 4 × 32
            // + 3 × 10 = 160, so the control is 162 by 30.
            int x = 2;
            for (int i = 0; i < 4; i++)
            {
                TextBox box = new TextBox();
                box.Name = "textBox_Octet" + (i + 1);
                box.MaxLength = 3;
                box.TextAlign = HorizontalAlignment.Center;
                box.SetBounds(x, 4, 32, 21);
                box.KeyPress += Octet_KeyPress;
                box.Leave += Octet_Leave;
                m_Octet[i] = box;
                Controls.Add(box);
                x += 32;
                if (i < 3)
                {
                    Label dot = new Label();
                    dot.Text = ".";
                    dot.SetBounds(x, 8, 10, 16);
                    Controls.Add(dot);
                    x += 10;
                }
            }
            Size = new Size(x + 2, 30);
        }

        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get
            {
                // Empty boxes still give their dots, so the result always holds three dots, for
                // example "10..1." when two boxes are filled.
                return m_Octet[0].Text + "." + m_Octet[1].Text + "." + m_Octet[2].Text + "." + m_Octet[3].Text;
            }
            set
            {
                if (value == null)
                {
                    value = "";
                }
                // Parts beyond the fourth are dropped, and missing parts leave boxes empty, so
                // "10.0.1" fills three boxes and clears the fourth. Values are not range-checked
                // here.
                string[] parts = value.Split('.');
                for (int i = 0; i < 4; i++)
                {
                    m_Octet[i].Text = i < parts.Length ? parts[i].Trim() : "";
                }
            }
        }

        public string ToolTipText
        {
            get { return m_ToolTipText; }
            set
            {
                if (value == null)
                {
                    value = "";
                }
                m_ToolTipText = value;
                foreach (TextBox box in m_Octet)
                {
                    m_ToolTip.SetToolTip(box, m_ToolTipText);
                }
            }
        }

        private void Octet_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox box = (TextBox)sender;
            int index = Array.IndexOf(m_Octet, box);
            if (e.KeyChar == '.')
            {
                // A dot moves on to the next box.
                e.Handled = true;
                // The dot is always swallowed. It moves focus only from a box that is not empty
                // and not the last.
                if (index < 3 && box.Text.Length > 0)
                {
                    m_Octet[index + 1].Focus();
                }
            }
            else if (!Char.IsControl(e.KeyChar) && (e.KeyChar < '0' || e.KeyChar > '9'))
            {
                e.Handled = true;
            }
        }

        private void Octet_Leave(object sender, EventArgs e)
        {
            TextBox box = (TextBox)sender;
            int value;
            // Three digits allow up to 999, and anything over 255 becomes 255 when focus leaves.
            // Text that is not a number fails TryParse and is left unchanged.
            if (box.Text.Length > 0 && int.TryParse(box.Text, out value) && value > 255)
            {
                box.Text = "255";
            }
        }
    }
}
