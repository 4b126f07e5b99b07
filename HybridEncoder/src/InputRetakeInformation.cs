/*
 * Dialog whose caller fills the public fields before showing it. Load copies the unit's start and
 * end time codes into two masked boxes. Every edit in either box recomputes a byte total: ToOffset
 * converts both boxes to frame offsets, and ShowSize sums entries of m_CDM between them. OK checks
 * the offsets again against the unit's length and shows ER_3001 if they fail. Otherwise it stores
 * them in m_RetakeStartFrameOffset and m_RetakeEndFrameOffset and closes with DialogResult.OK.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace HybridEncoder
{
    /// <summary>
    /// Asks for the range of an angle unit to encode again (Retake). The range must lie inside
    /// the angle unit (m_StartTC up to m_EndTC) with its start before its end; OK gives it as frame
    /// offsets from the angle unit's start and shows the data size of the range from the
    /// customize data (per-frame sizes).
    /// </summary>
    public class InputRetakeInformation : Form
    {
        /// <summary>
        /// This must be assigned before the dialog loads, because Rate and Format read it for every
        /// time-code conversion.
        /// </summary>
        public CommonCtrlLib.VideoConfigManage_Class m_OrgCVideoConfigManage_Class;
        public string m_StartTC;
        public string m_EndTC;
        public string m_VencXmlFileName;
        public CommonCtrlLib.ParseVencXml m_CParseVencXml;
        public int m_iVideoBlockIndex;
        public int m_iAngleUnitIndex;
        /// <summary>
        /// This is used only when it is an ArrayList of per-frame sizes, each a boxed int. Any
        /// other value leaves the size label blank.
        /// </summary>
        public object m_CDM;
        /// <summary>
        /// These hold frame offsets from m_StartTC and carry a result only after OK; otherwise they
        /// stay 0.
        /// </summary>
        public int m_RetakeStartFrameOffset = 0;
        public int m_RetakeEndFrameOffset = 0;

        private static CommonCtrlLibForm.ErrorMessage CErrorMessage = new CommonCtrlLibForm.ErrorMessage();
        private MaskedTextBox maskedTextBox_Start, maskedTextBox_End;
        private Label label_Range, label_Size;
        private Button button_OK, button_Cancel;

        public InputRetakeInformation()
        {
            this.Text = "Retake Setting";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(330, 170);
            label_Range = AddLabel("", 12, 10, 300);
            AddLabel("Retake Start", 12, 42, 100);
            maskedTextBox_Start = AddTimeCode(120, 38);
            AddLabel("Retake End", 12, 72, 100);
            maskedTextBox_End = AddTimeCode(120, 68);
            label_Size = AddLabel("", 12, 100, 300);
            // Both boxes share one handler, so the size label follows edits in either box.
            maskedTextBox_Start.TextChanged += new EventHandler(maskedTextBox_TextChanged);
            maskedTextBox_End.TextChanged += new EventHandler(maskedTextBox_TextChanged);
            button_OK = new Button();
            button_OK.Text = "OK";
            button_OK.Location = new Point(150, 132);
            button_OK.Click += new EventHandler(button_OK_Click);
            button_Cancel = new Button();
            button_Cancel.Text = "Cancel";
            button_Cancel.Location = new Point(240, 132);
            // Cancel closes the modal dialog through DialogResult alone, leaving the offset fields
            // unchanged.
            button_Cancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(button_OK);
            this.Controls.Add(button_Cancel);
            // Enter runs button_OK_Click, so pressing Enter goes through the same validation as
            // clicking OK.
            this.AcceptButton = button_OK;
            this.CancelButton = button_Cancel;
            this.Load += new EventHandler(InputRetakeInformation_Load);
        }

        private void maskedTextBox_TextChanged(object sender, EventArgs e)
        {
            ShowSize();
        }

        private Label AddLabel(string text, int x, int y, int w)
        {
            Label l = new Label();
            l.Text = text;
            l.Location = new Point(x, y);
            l.Size = new Size(w, 20);
            this.Controls.Add(l);
            return l;
        }

        private MaskedTextBox AddTimeCode(int x, int y)
        {
            MaskedTextBox m = new MaskedTextBox();
            // Each 0 in the mask requires a digit, and the colons are fixed literals, giving the
            // 11-character HH:MM:SS:FF shape that ToOffset checks.
            m.Mask = "00:00:00:00";
            m.Location = new Point(x, y);
            m.Width = 100;
            this.Controls.Add(m);
            return m;
        }

        void InputRetakeInformation_Load(object sender, EventArgs e)
        {
            label_Range.Text = "Angle Unit : " + m_StartTC + " - " + m_EndTC;
            // Setting the text raises TextChanged, so the size label is filled as soon as the
            // dialog appears.
            maskedTextBox_Start.Text = m_StartTC;
            maskedTextBox_End.Text = m_EndTC;
        }

        private int Rate { get { return m_OrgCVideoConfigManage_Class.m_iFrameRateValue; } }
        private int Format { get { return m_OrgCVideoConfigManage_Class.m_iTimeCodeFormat; } }

        /// <summary>Offset of a time code from the angle unit's start; -1 if it is not a time code.</summary>
        private long ToOffset(string tc)
        {
            string[] p = tc.Split(':');
            int v;
            // The checks short-circuit, so p[3] is only read when there are exactly four parts.
            // The frame part must be below Rate; at Rate 30, for example, "00:00:01:30" returns
            // -1.
            if (p.Length != 4 || tc.Length != 11 || int.TryParse(p[3], out v) == false || v >= Rate)
            {
                return -1;
            }
            foreach (string s in p)
            {
                if (int.TryParse(s, out v) == false) return -1;
            }
            // A time code before m_StartTC gives a negative result, which both callers reject in
            // the same way as -1.
            return (long)CommonCtrlLib.CommonFunc.TimeToFrame(tc, Rate, Format) - (long)CommonCtrlLib.CommonFunc.TimeToFrame(m_StartTC, Rate, Format);
        }

        private void ShowSize()
        {
            long s = ToOffset(maskedTextBox_Start.Text), e = ToOffset(maskedTextBox_End.Text);
            ArrayList sizes = m_CDM as ArrayList;
            if (sizes == null || s < 0 || e <= s)
            {
                label_Size.Text = "";
                return;
            }
            long total = 0;
            // The loop stops at the end of the list, so a range reaching past the data counts only
            // the frames present. For example, s=2 and e=5 add sizes[2]+sizes[3]+sizes[4]; the end
            // frame itself is excluded.
            for (long i = s; i < e && i < sizes.Count; i++)
            {
                // The cast unboxes the entry, so each entry must be a boxed int.
                total += (int)sizes[(int)i];
            }
            // The "###,##0" format groups thousands, so 1234567 shows as 1,234,567, and 0 still
            // shows as 0.
            label_Size.Text = "Data size : " + total.ToString("###,##0") + " byte";
        }

        void button_OK_Click(object sender, EventArgs e)
        {
            long lStart = ToOffset(maskedTextBox_Start.Text);
            long lEnd = ToOffset(maskedTextBox_End.Text);
            // lLength is the largest end offset allowed.
            long lLength = (long)CommonCtrlLib.CommonFunc.DiffFrame(m_StartTC, m_EndTC, Rate, Format);
            // With lLength 300, a start of 0 and an end of 300 pass. An end of 301, or an end
            // equal to the start, fails.
            if (lStart < 0 || lEnd <= lStart || lEnd > lLength)
            {
                CErrorMessage.Show("ER_3001", maskedTextBox_Start.Text + " - " + maskedTextBox_End.Text);
                return;
            }
            m_RetakeStartFrameOffset = (int)lStart;
            m_RetakeEndFrameOffset = (int)lEnd;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
