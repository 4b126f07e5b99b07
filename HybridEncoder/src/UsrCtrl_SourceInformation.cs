/*
 * Shows and edits the encoding settings of one selected source. AddSourceData builds them from
 * what AVISourceInfo reports for the media file, and ReadSinfXml builds them from a saved .sinf.
 * Each builds a new configuration instance, resets the access-point list and calls ShowConfig to
 * fill the controls. The combo handlers only move default values between controls. The
 * configuration itself changes only in button_Save_Click, which updates the shared instance in
 * place, writes it through CParseSinfXml and then raises the panel events. m_bSetting is raised
 * whenever code fills the controls, so the selection handlers ignore changes that code makes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CommonCtrlLib;
using CommonCtrlLibForm;

namespace HybridEncoder
{
    /// <summary>
    /// The source information panel of the Source Manager: the settings of the selected source,
    /// read from its media file (AddSourceData) or its .sinf (ReadSinfXml), edited here and saved
    /// as its .sinf. The settings live in CVideoConfigManage_Class, which the other panels share.
    /// </summary>
    public class UsrCtrl_SourceInformation : UserControl
    {
        private ErrorMessage CErrorMessage = new ErrorMessage();
        /// <summary>
        /// Kept between calls: ShowConfig reads the aspect ratio and memo from it, and Save writes
        /// into this same instance, so anything in it that the panel does not set is written back
        /// as it was read.
        /// </summary>
        private ParseSinfXml CParseSinfXml = new ParseSinfXml();
        /// <summary>
        /// Access-point frame numbers, in the same order as the items of listBox_AccessPoint, so a
        /// list index maps straight to a frame.
        /// </summary>
        private List<int> m_AccessPointList = new List<int>();
        /// <summary>Set while the controls are filled by code.</summary>
        private bool m_bSetting;

        /// <summary>
        /// A load replaces this with a new instance, while Save changes it in place, so holders of
        /// the reference see saved edits but not later loads.
        /// </summary>
        public VideoConfigManage_Class CVideoConfigManage_Class = new VideoConfigManage_Class();
        public AVISourceInfo CAVISourceInfo = new AVISourceInfo();
        /// <summary>The Source Manager's tree (shared instance).</summary>
        public TreeView m_treeView;

        public TextBox textBox_ContentName, textBox_SourceFile, textBox_StartTC, textBox_EndTC, textBox_Memo;
        public ComboBox comboBox_VideoFormat, comboBox_FrameRate, comboBox_TimeCodeFormat, comboBox_FieldOrder, comboBox_Cropping, comboBox_AspectRatio;
        public NumericUpDown numericUpDown_StartFrame;
        public ListBox listBox_AccessPoint;
        public Button button_Save;

        #region Events
        public class ChangeEventArgs : EventArgs
        {
        }
        public delegate void ChangeSourceInfoHandler(object sender, ChangeEventArgs args);
        /// <summary>The settings were read from the media file.</summary>
        public event ChangeSourceInfoHandler OnChangeSourceInfoHandler;
        /// <summary>The settings in CVideoConfigManage_Class are (re)loaded or saved.</summary>
        public event EventHandler SetSourceInfoPanel;
        /// <summary>The .sinf was saved.</summary>
        public event EventHandler UpdateTreeViewInfo;

        /// <summary>m_iFrame is an offset from the content start.</summary>
        public class TimeCodeChangedEventArgs : EventArgs
        {
            private int iFrame;
            public TimeCodeChangedEventArgs(int Frame) { iFrame = Frame; }
            public int m_iFrame { get { return iFrame; } }
        }
        public delegate void TimeCodeChangedHandler(object sender, TimeCodeChangedEventArgs args);
        /// <summary>An access point was picked: the preview moves there.</summary>
        public event TimeCodeChangedHandler OnTimeCodeChangedHandler;
        #endregion

        public UsrCtrl_SourceInformation()
        {
            // The controls must exist before InitComboBoxSetting clears them.
            BuildControls();
            InitComboBoxSetting();
        }

        private void BuildControls()
        {
            this.SuspendLayout();
            // The label order must match the fields array below entry for entry, since the loop
            // indexes both with the same i.
            string[] labels = { "Content Name", "Source File", "Video Format", "Frame Rate", "Time Code Format",
                                "Field Order", "Cropping Lines", "Aspect Ratio", "Start Time Code", "End Time Code", "Start Frame", "Memo" };
            textBox_ContentName = new TextBox();
            textBox_ContentName.Name = "textBox_ContentName";
            textBox_ContentName.ReadOnly = true;
            textBox_SourceFile = new TextBox();
            textBox_SourceFile.Name = "textBox_SourceFile";
            textBox_SourceFile.ReadOnly = true;
            comboBox_VideoFormat = NewCombo("comboBox_VideoFormat");
            comboBox_FrameRate = NewCombo("comboBox_FrameRate");
            comboBox_TimeCodeFormat = NewCombo("comboBox_TimeCodeFormat");
            comboBox_FieldOrder = NewCombo("comboBox_FieldOrder");
            comboBox_Cropping = NewCombo("comboBox_Cropping");
            comboBox_AspectRatio = NewCombo("comboBox_AspectRatio");
            textBox_StartTC = new TextBox();
            textBox_StartTC.Name = "textBox_StartTC";
            textBox_EndTC = new TextBox();
            textBox_EndTC.Name = "textBox_EndTC";
            numericUpDown_StartFrame = new NumericUpDown();
            numericUpDown_StartFrame.Name = "numericUpDown_StartFrame";
            // Raised from the default so that any int frame number fits; Save casts Value back to
            // int, and this maximum keeps that cast in range.
            numericUpDown_StartFrame.Maximum = int.MaxValue;
            textBox_Memo = new TextBox();
            textBox_Memo.Name = "textBox_Memo";
            Control[] fields = { textBox_ContentName, textBox_SourceFile, comboBox_VideoFormat, comboBox_FrameRate, comboBox_TimeCodeFormat,
                                 comboBox_FieldOrder, comboBox_Cropping, comboBox_AspectRatio, textBox_StartTC, textBox_EndTC, numericUpDown_StartFrame, textBox_Memo };
            for (int i = 0; i < fields.Length; i++)
            {
                // Twelve fields form two columns of six: i / 6 picks the column, 330 pixels apart,
                // and i % 6 picks the row, 26 pixels apart. For i = 8 (Start Time Code), col = 1
                // and row = 2, so the label goes at (338, 60) and the field at (455, 57).
                int col = i / 6, row = i % 6;
                Label label = new Label();
                label.Text = labels[i];
                label.Location = new Point(8 + col * 330, 8 + row * 26);
                label.Size = new Size(115, 20);
                this.Controls.Add(label);
                fields[i].Location = new Point(125 + col * 330, 5 + row * 26);
                fields[i].Width = 195;
                this.Controls.Add(fields[i]);
            }
            Label label_AccessPoint = new Label();
            label_AccessPoint.Text = "Access Points";
            label_AccessPoint.Location = new Point(670, 8);
            label_AccessPoint.AutoSize = true;
            this.Controls.Add(label_AccessPoint);
            listBox_AccessPoint = new ListBox();
            listBox_AccessPoint.Name = "listBox_AccessPoint";
            listBox_AccessPoint.Location = new Point(670, 26);
            listBox_AccessPoint.Size = new Size(150, 100);
            listBox_AccessPoint.SelectedIndexChanged += new EventHandler(listBox_AccessPoint_SelectedIndexChanged);
            this.Controls.Add(listBox_AccessPoint);
            button_Save = new Button();
            button_Save.Name = "button_Save";
            button_Save.Text = "&Save";
            button_Save.Location = new Point(670, 133);
            button_Save.Size = new Size(75, 26);
            button_Save.Click += new EventHandler(button_Save_Click);
            this.Controls.Add(button_Save);

            // Only these two combos have handlers; the other combos are plain selections that are
            // read at Save.
            comboBox_VideoFormat.SelectedIndexChanged += new EventHandler(comboBox_VideoFormat_SelectedIndexChanged);
            comboBox_FrameRate.SelectedIndexChanged += new EventHandler(comboBox_FrameRate_SelectedIndexChanged);
            this.Name = "UsrCtrl_SourceInformation";
            this.Size = new Size(841, 238);
            this.ResumeLayout(false);
        }

        private static ComboBox NewCombo(string name)
        {
            ComboBox comboBox = new ComboBox();
            comboBox.Name = name;
            // DropDownList lets the user pick only listed items, so SelectedIndex is a list
            // position or -1, and that index is what gets saved.
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            return comboBox;
        }

        /// <summary>Empties the panel (no source selected).</summary>
        public void InitComboBoxSetting()
        {
            // Clearing the combos can change their selections; with the flag up, the handlers
            // return at once.
            m_bSetting = true;
            // Only direct children are visited; the numeric box and the list box are neither
            // TextBox nor ComboBox, so they are reset by hand below.
            foreach (Control c in this.Controls)
            {
                if (c is TextBox) c.Text = "";
                if (c is ComboBox) ((ComboBox)c).Items.Clear();
            }
            numericUpDown_StartFrame.Value = 0;
            listBox_AccessPoint.Items.Clear();
            m_AccessPointList = new List<int>();
            // Save stays disabled until ShowConfig fills the panel from a loaded source;
            // CVideoConfigManage_Class and CParseSinfXml are left as they were.
            button_Save.Enabled = false;
            m_bSetting = false;
        }

        /// <summary>A new source: its settings are read from the media file.</summary>
        public void AddSourceData(string SourceFileName, string ContentName)
        {
            // A new reader on each call, so nothing from a previously added file remains in
            // CAVISourceInfo.
            CAVISourceInfo = new AVISourceInfo();
            CAVISourceInfo.m_AVISourceFileName = SourceFileName;
            // A negative result is a failure: an error naming the file is shown, the panel is
            // emptied, and CVideoConfigManage_Class keeps its previous instance.
            if (CAVISourceInfo.SetAVISorceInfo() < 0)
            {
                CErrorMessage.Show("ER_8002", SourceFileName);
                InitComboBoxSetting();
                return;
            }
            VideoConfigManage_Class config = new VideoConfigManage_Class();
            config.m_sContentName = ContentName;
            config.m_sSourceFileName = SourceFileName;
            // A negative format index from the file falls back to the class's default source
            // format.
            config.m_iVideoFormat = (CAVISourceInfo.m_iVideoFormatIndex >= 0) ? CAVISourceInfo.m_iVideoFormatIndex : config.DEFAULT_VIDEOFORMAT_SOURCE;
            // The AVI rate indexes line up with the frame-rate codes; a rate the format does not
            // allow becomes the format's first.
            config.m_iFrameRateIndex = config.ConvertFrameRateIndex(CAVISourceInfo.m_iFrameRateIndex);
            config.m_iStartFrameNumber = 0;
            config.m_sStartTimeCode = "00:00:00:00";
            // The end time code is the total frame count written as a time code, using the rate
            // value and time-code format derived from the rate set above, so the rate must be set
            // first. A negative count is clamped to 0 before the cast to ulong, which would
            // otherwise wrap to a huge value.
            config.m_sEndTimeCode = CommonFunc.FrameToTime((ulong)Math.Max(0, CAVISourceInfo.m_iTotalFrameCount),
                                                           config.m_iFrameRateValue, config.m_iTimeCodeFormat);
            // Called only after the start and end time codes are set, as in the .sinf load and in
            // Save.
            config.getm_Duration();
            // The new instance is published only once it is fully built.
            CVideoConfigManage_Class = config;
            // A blank parser, so the memo and aspect ratio that ShowConfig reads are not left over
            // from a previously read .sinf.
            CParseSinfXml = new ParseSinfXml();
            m_AccessPointList = new List<int>();
            ShowConfig();
            // Raised only for a source added from its media file; a .sinf load raises
            // SetSourceInfoPanel instead.
            if (OnChangeSourceInfoHandler != null)
            {
                OnChangeSourceInfoHandler(this, new ChangeEventArgs());
            }
        }

        /// <summary>A source with a .sinf: its saved settings and access points.</summary>
        public void ReadSinfXml(string SinfFileName)
        {
            CParseSinfXml = new ParseSinfXml();
            // On failure the error is shown with the parser's message, and the method returns
            // before CVideoConfigManage_Class, the access points or the controls change.
            if (!CParseSinfXml.ReadSinfXml(SinfFileName))
            {
                CErrorMessage.Show("ER_9999", SinfFileName + " " + CParseSinfXml.m_ErrMessage);
                return;
            }
            VideoConfigManage_Class config = new VideoConfigManage_Class();
            config.m_sContentName = CParseSinfXml.m_ContentName;
            config.m_sSourceFileName = CParseSinfXml.m_SourceFileName;
            config.m_iVideoFormat = CParseSinfXml.m_VideoFormat;
            config.m_iFrameRate = CParseSinfXml.m_FrameRate;
            // After the rate, whose setter resets the time-code format.
            config.m_iTimeCodeFormat = CParseSinfXml.m_TimeCodeFormat;
            config.m_iFieldOrder = CParseSinfXml.m_FieldOrder;
            config.m_iCropping = CParseSinfXml.m_UpperCroppingLines;
            config.m_iStartFrameNumber = CParseSinfXml.m_StartFrameNum;
            config.m_sStartTimeCode = CParseSinfXml.m_StartTimeCode;
            config.m_sEndTimeCode = CParseSinfXml.m_EndTimeCode;
            config.getm_Duration();
            CVideoConfigManage_Class = config;
            m_AccessPointList = new List<int>();
            // The count field, not the array length, bounds the copy, so only the first
            // m_NumOfAccessPoint entries are taken.
            for (int i = 0; i < CParseSinfXml.m_NumOfAccessPoint; i++)
            {
                m_AccessPointList.Add(CParseSinfXml.m_AccessPoint[i]);
            }
            // ShowConfig reads the aspect ratio and memo straight from CParseSinfXml, which is why
            // the parser is kept in the field.
            ShowConfig();
            if (SetSourceInfoPanel != null)
            {
                SetSourceInfoPanel(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Returns the live list, not a copy. Loads and InitComboBoxSetting assign a new list, so a
        /// caller's reference stops following the panel after the next load.
        /// </summary>
        public List<int> GetAccessPointData()
        {
            return m_AccessPointList;
        }

        /// <summary>Fills the controls from CVideoConfigManage_Class.</summary>
        private void ShowConfig()
        {
            VideoConfigManage_Class config = CVideoConfigManage_Class;
            // Every selection set below can raise a selection event; the flag stops the handlers
            // from replacing the loaded values with defaults.
            m_bSetting = true;
            textBox_ContentName.Text = config.m_sContentName;
            textBox_SourceFile.Text = config.m_sSourceFileName;
            comboBox_VideoFormat.Items.Clear();
            comboBox_VideoFormat.Items.AddRange(config.m_VideoFormatSource_String);
            // The format is selected before the rates are filled, because the allowed rates depend
            // on the format.
            comboBox_VideoFormat.SelectedIndex = config.m_iVideoFormat;
            FillFrameRate(config.m_iVideoFormat, config.m_iFrameRate);
            comboBox_TimeCodeFormat.Items.Clear();
            comboBox_TimeCodeFormat.Items.AddRange(config.m_TimeCodeFormat_String);
            comboBox_TimeCodeFormat.SelectedIndex = config.m_iTimeCodeFormat;
            // The time-code format can be chosen only when the rate allows drop frame; otherwise
            // the stored value is shown disabled.
            comboBox_TimeCodeFormat.Enabled = config.m_bDropFrame;
            comboBox_FieldOrder.Items.Clear();
            comboBox_FieldOrder.Items.AddRange(config.m_FieldOrder_String);
            // Out-of-range stored values are clamped to the list bounds: a field order of 5 shows
            // as index 2 and -1 shows as 0. Cropping is clamped to 0..6 in the same way.
            comboBox_FieldOrder.SelectedIndex = Math.Max(0, Math.Min(2, config.m_iFieldOrder));
            comboBox_Cropping.Items.Clear();
            comboBox_Cropping.Items.AddRange(config.m_CroppingLine_String);
            comboBox_Cropping.SelectedIndex = Math.Max(0, Math.Min(6, config.m_iCropping));
            comboBox_Cropping.Enabled = config.m_bCroppingEnable;
            comboBox_AspectRatio.Items.Clear();
            comboBox_AspectRatio.Items.AddRange(new object[] { CommonData.ASPECTRATIO_STRING_4_3, CommonData.ASPECTRATIO_STRING_16_9 });
            // Any stored ratio other than the 4:3 value shows as 16:9; Save maps the indexes back
            // the same way.
            comboBox_AspectRatio.SelectedIndex = (CParseSinfXml.m_iAspectRatio == CommonData.ASPECTRATIO_VALUE_4_3) ? 0 : 1;
            textBox_StartTC.Text = config.m_sStartTimeCode;
            textBox_EndTC.Text = config.m_sEndTimeCode;
            // NumericUpDown throws on a value below its minimum, which is 0 by default, so a
            // negative start frame is shown as 0.
            numericUpDown_StartFrame.Value = Math.Max(0, config.m_iStartFrameNumber);
            textBox_Memo.Text = CParseSinfXml.m_Memo;
            listBox_AccessPoint.Items.Clear();
            // Items are added in list order, which keeps each list-box index equal to its
            // m_AccessPointList index.
            foreach (int ap in m_AccessPointList)
            {
                listBox_AccessPoint.Items.Add(ap);
            }
            button_Save.Enabled = true;
            m_bSetting = false;
        }

        /// <summary>The frame rates the video format allows, with iFrameRate selected if allowed.</summary>
        private void FillFrameRate(int iVideoFormat, int iFrameRate)
        {
            // A throwaway instance with only the format set, used for that format's rate list and
            // index conversion; the shared configuration is not touched.
            VideoConfigManage_Class lookup = new VideoConfigManage_Class();
            lookup.m_iVideoFormat = iVideoFormat;
            comboBox_FrameRate.Items.Clear();
            // m_Current_FrameRate holds rate codes that index m_FrameRate_String, so the combo
            // holds positions in this list, not the codes themselves.
            foreach (int rate in lookup.m_Current_FrameRate)
            {
                comboBox_FrameRate.Items.Add(lookup.m_FrameRate_String[rate]);
            }
            // ConvertFrameRateIndex turns iFrameRate into a position in the list just filled.
            comboBox_FrameRate.SelectedIndex = lookup.ConvertFrameRateIndex(iFrameRate);
        }

        private void comboBox_VideoFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a user's choice gets past this check.
            if (m_bSetting) return;
            VideoConfigManage_Class lookup = new VideoConfigManage_Class();
            lookup.m_iVideoFormat = comboBox_VideoFormat.SelectedIndex;
            m_bSetting = true;
            // With the flag up, filling the rates does not start the rate handler halfway through;
            // the format's default rate is preselected.
            FillFrameRate(comboBox_VideoFormat.SelectedIndex, lookup.m_iDefaultFrameRate);
            comboBox_Cropping.Enabled = lookup.m_bCroppingEnable;
            m_bSetting = false;
            // Called directly once the flag is down, so the new default rate also brings its
            // field-order and time-code defaults. Nothing reaches CVideoConfigManage_Class until
            // Save.
            comboBox_FrameRate_SelectedIndexChanged(sender, e);
        }

        /// <summary>A new rate brings its field order and time-code format defaults.</summary>
        private void comboBox_FrameRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A negative index means no rate is selected, so there is no rate to look up.
            if (m_bSetting || comboBox_FrameRate.SelectedIndex < 0) return;
            VideoConfigManage_Class lookup = new VideoConfigManage_Class();
            lookup.m_iVideoFormat = comboBox_VideoFormat.SelectedIndex;
            // The format is set on the lookup before the rate index, because the index is a
            // position within that format's allowed rates.
            lookup.m_iFrameRateIndex = comboBox_FrameRate.SelectedIndex;
            comboBox_FieldOrder.SelectedIndex = lookup.m_iFieldOrder;
            comboBox_TimeCodeFormat.Enabled = lookup.m_bDropFrame;
            // Without drop frame the time-code format is forced to the rate's default; with drop
            // frame, the user's current choice is kept.
            if (!lookup.m_bDropFrame)
            {
                comboBox_TimeCodeFormat.SelectedIndex = lookup.m_iTimeCodeFormat;
            }
        }

        private void listBox_AccessPoint_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bSetting || listBox_AccessPoint.SelectedIndex < 0 || OnTimeCodeChangedHandler == null) return;
            // The list-box index doubles as the m_AccessPointList index, because ShowConfig fills
            // both in the same order.
            OnTimeCodeChangedHandler(this, new TimeCodeChangedEventArgs(m_AccessPointList[listBox_AccessPoint.SelectedIndex]));
        }

        /// <summary>Writes the panel's settings to CVideoConfigManage_Class and the .sinf.</summary>
        private void button_Save_Click(object sender, EventArgs e)
        {
            try
            {
                VideoConfigManage_Class config = CVideoConfigManage_Class;
                // A scratch instance gives the frame rate the combos now select, so the time codes
                // are checked against the rate being saved rather than the stored one;
                // CVideoConfigManage_Class is not touched until they pass.
                VideoConfigManage_Class edited = new VideoConfigManage_Class();
                edited.m_iVideoFormat = comboBox_VideoFormat.SelectedIndex;
                edited.m_iFrameRateIndex = comboBox_FrameRate.SelectedIndex;
                string startTC = textBox_StartTC.Text.Trim();
                string endTC = textBox_EndTC.Text.Trim();
                // Both time codes must be valid at that rate; a single error message names the
                // pair.
                if (!InputTC.IsTimeCode(startTC, edited.m_iFrameRateValue) || !InputTC.IsTimeCode(endTC, edited.m_iFrameRateValue))
                {
                    CErrorMessage.Show("ER_21001", startTC + " - " + endTC);
                    return;
                }

                // The same instance is updated, as the other panels hold it.
                config.m_iVideoFormat = edited.m_iVideoFormat;
                config.m_iFrameRateIndex = comboBox_FrameRate.SelectedIndex;
                // The time-code combo is read only when the rate allows drop frame, which is also
                // when it is enabled.
                if (config.m_bDropFrame)
                {
                    config.m_iTimeCodeFormat = comboBox_TimeCodeFormat.SelectedIndex;
                }
                config.m_iFieldOrder = comboBox_FieldOrder.SelectedIndex;
                // Cropping is saved as 0 whenever the format disables it, whatever the combo
                // shows.
                config.m_iCropping = config.m_bCroppingEnable ? comboBox_Cropping.SelectedIndex : 0;
                config.m_iStartFrameNumber = (int)numericUpDown_StartFrame.Value;
                config.m_sStartTimeCode = startTC;
                config.m_sEndTimeCode = endTC;
                // The end must come after the start, so equal codes are refused too, and nothing
                // is written to the .sinf.
                if (config.m_iEndFrame <= config.m_iStartFrame)
                {
                    CErrorMessage.Show("ER_3001", startTC + " - " + endTC);
                    return;
                }
                config.getm_Duration();

                // The parser is filled only after every check has passed.
                CParseSinfXml.m_ContentName = config.m_sContentName;
                CParseSinfXml.m_SourceFileName = config.m_sSourceFileName;
                CParseSinfXml.m_StartTimeCode = config.m_sStartTimeCode;
                CParseSinfXml.m_EndTimeCode = config.m_sEndTimeCode;
                CParseSinfXml.m_StartFrameNum = config.m_iStartFrameNumber;
                CParseSinfXml.m_VideoFormat = config.m_iVideoFormat;
                CParseSinfXml.m_UpperCroppingLines = config.m_iCropping;
                CParseSinfXml.m_FrameRate = config.m_iFrameRate;
                CParseSinfXml.m_TimeCodeFormat = config.m_iTimeCodeFormat;
                CParseSinfXml.m_FieldOrder = config.m_iFieldOrder;
                // Index 0 is stored as the 4:3 value and any other index as 16:9, the reverse of
                // ShowConfig's mapping.
                CParseSinfXml.m_iAspectRatio = (comboBox_AspectRatio.SelectedIndex == 0) ? CommonData.ASPECTRATIO_VALUE_4_3 : CommonData.ASPECTRATIO_VALUE_16_9;
                CParseSinfXml.m_Memo = textBox_Memo.Text;
                // The count and the array are set together, because ReadSinfXml uses the count to
                // decide how many entries to take.
                CParseSinfXml.m_NumOfAccessPoint = m_AccessPointList.Count;
                CParseSinfXml.m_WriteAccessPoint = m_AccessPointList.ToArray();

                string sinf = BAEVX1000.GetSourceInfoFileName(config.m_sContentName, ".sinf");
                // The folder is created before the write; CreateDirectory does nothing if the
                // folder already exists.
                Directory.CreateDirectory(BAEVX1000.GetSinfFolderName(config.m_sContentName));
                if (!CParseSinfXml.WriteSinfXml(sinf))
                {
                    CErrorMessage.Show("ER_9999", sinf + " " + CParseSinfXml.m_ErrMessage);
                    return;
                }
                // Refills the controls from the saved configuration, then notifies listeners:
                // first of the settings, then of the tree.
                ShowConfig();
                if (SetSourceInfoPanel != null)
                {
                    SetSourceInfoPanel(this, EventArgs.Empty);
                }
                if (UpdateTreeViewInfo != null)
                {
                    UpdateTreeViewInfo(this, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                // Any exception in the save path is reported with the panel's Name appended, and
                // the panel is not refreshed.
                CErrorMessage.Show("ER_9999", ex.Message + this.Name);
            }
        }
    }
}
