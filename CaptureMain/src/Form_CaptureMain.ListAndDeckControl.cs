/*
 * Manages the batch capture list and the VTR deck buttons of the capture form. Each list row keeps
 * the list number in subitem 0 and a status in 1. Subitems 2 and 3 hold the video and audio file
 * names, 4 to 6 the start, end and duration timecodes, and 7 to 9 the pulldown, scene change and
 * fixed field order flag texts. Selecting a row copies it into the edit controls, Move Down swaps
 * row contents, and ListFile_Read rebuilds the rows from an XML project file. Button states depend
 * on the shared fields m_nCaptureStatus, m_nSelectCaptureMode and m_nVTR_Status. Each deck command
 * calls a CommonCapture Vtr method, stops on a nonzero status, then updates the play/pause pair,
 * records the command through VTROperateButton_Check and writes the status bar.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace CaptureMain
{
    public partial class Form_CaptureMain : System.Windows.Forms.Form
    {
        // =================================================
        //   Betwn listItem UpDown Bottun
        // =================================================
        private void button_MoveDownList_BatchCap_Click(object sender, System.EventArgs e)
        {
            // Moves each selected entry one place down by exchanging its contents with the row
            // below. Rows are never removed or reinserted, so only texts and check states change.
            // Exceptions are shown in a message box and not passed on.
            try
            {
                // ListColorClear runs first whenever m_bListItemError is set; this method does not
                // reset the flag.
                if (m_bListItemError)
                {
                    ListColorClear();
                }

                string stStorageData = null;
                bool bStorageData;


                System.Windows.Forms.ListView.SelectedIndexCollection indexes = listView_BatchCap.SelectedIndices;

                foreach (int index in indexes)
                {
                    // The bound stops one short of the last row so that i + 1 is always a valid
                    // index, and a selected last row matches nothing and stays in place. Example:
                    // with three rows and row 1 selected, i runs 0 and 1, and at i = 1 rows 1 and
                    // 2 exchange contents.
                    for (int i = 0; i < listView_BatchCap.Items.Count - 1; i++)
                    {
                        // ListItembetwn UpDown Change
                        if (i == index)
                        {
                            // The check state belongs to the item rather than to a subitem, so it
                            // is swapped on its own through bStorageData.
                            bStorageData = listView_BatchCap.Items[i].Checked;
                            listView_BatchCap.Items[i].Checked = listView_BatchCap.Items[i + 1].Checked;
                            listView_BatchCap.Items[i + 1].Checked = bStorageData;

                            // Contents move while the rows stay. The check state and subitems 1 to
                            // 9 are swapped, but subitem 0, the list number, stays with its
                            // position, so numbering remains in order.
                            for (int j = 1; j < 10; j++)
                            {
                                stStorageData = listView_BatchCap.Items[i].SubItems[j].Text;
                                listView_BatchCap.Items[i].SubItems[j].Text = listView_BatchCap.Items[i + 1].SubItems[j].Text;
                                listView_BatchCap.Items[i + 1].SubItems[j].Text = stStorageData;

                            }
                            // The row that now holds the moved content is selected, focused and
                            // scrolled into view, so the selection follows the moved entry.
                            listView_BatchCap.Items[i + 1].Selected = true;
                            listView_BatchCap.Items[i + 1].Focused = true;
                            listView_BatchCap.EnsureVisible(i + 1);

                        }
                    }
                }

                // Marks the list as changed; ListFile_Read clears this flag again after a load.
                m_bDataUpdate = true;
            }
            catch (Exception ex)
            {
                CommonCapture.ErrorMessageShow("MoveDown List Item Error.", ex.Message);
            }

        }

        // =================================================
        //  Control List Items Bottun 
        // =================================================
        private bool listViewCheck_ControlBottun()
        {
            // Sets the Add, Update, Delete, Move Up and Move Down buttons and the list's own
            // Enabled state from the current selection and capture status. Returns true only when
            // some row is selected and no exception occurred.
            // listView_BatchCap_SelectedIndexChanged uses that result to decide whether to load
            // the row into the edit controls, and CaptureModeChange calls this method to refresh
            // the buttons.
            bool bSelectChk = false;
            bool bCaptureStatus = false;
            int nSelectItemNo = 0;
            // On an empty list this is -1, so the selection scan never runs and the method takes
            // the no-selection path.
            int lastItemIndex = listView_BatchCap.Items.Count - 1;

            try
            {
                // Both CAPTURE_ON and CAPTURE_STANDBY count as busy; while busy no list editing is
                // allowed even with a row selected.
                if (m_nCaptureStatus == CAPTURE_ON || m_nCaptureStatus == CAPTURE_STANDBY) { bCaptureStatus = true; }

                // Item Bottun Enable/Disable
                for (int i = 0; (i <= lastItemIndex && bSelectChk == false); i++)
                {
                    // The scan stops at the first selected row, so with several rows selected
                    // nSelectItemNo is the lowest selected index.
                    if (listView_BatchCap.Items[i].Selected == true)
                    {
                        bSelectChk = true;
                        nSelectItemNo = i;
                    }
                }

                // With no selection and no capture running, Add and the list itself keep whatever
                // state they already had; only a busy capture disables them here.
                if (bSelectChk == false || bCaptureStatus == true)
                {
                    button_UpdateList_BatchCap.Enabled = false;
                    button_DeleteList_BatchCap.Enabled = false;
                    button_MoveUpList_BatchCap.Enabled = false;
                    button_MoveDownList_BatchCap.Enabled = false;
                    if (bCaptureStatus == true)
                    {
                        button_AddList_BatchCap.Enabled = false;
                        listView_BatchCap.Enabled = false;
                    }
                }
                else
                {
                    // At LIST_COUNT_ITEM_MAX rows or more the Add button is not touched, so it
                    // keeps its previous state.
                    if (listView_BatchCap.Items.Count < LIST_COUNT_ITEM_MAX)
                    {
                        // 1 List item &  preview Mode
                        if (listView_BatchCap.Items.Count == 1)
                        {
                            // A single-row list in easy encode mode cannot grow; ListFile_Read
                            // likewise disables the easy encode option once more than one row is
                            // loaded.
                            if (radioButton_EasyEncode.Checked)
                            {
                                button_AddList_BatchCap.Enabled = false;
                            }
                            else
                            {
                                button_AddList_BatchCap.Enabled = true;
                            }
                        }
                        else
                        {
                            button_AddList_BatchCap.Enabled = true;
                        }
                    }
                    if (!button_UpdateList_BatchCap.Enabled)
                    {
                        button_UpdateList_BatchCap.Enabled = true;
                    }
                    if (!button_DeleteList_BatchCap.Enabled)
                    {
                        button_DeleteList_BatchCap.Enabled = true;
                    }
                    // Move Up is off for row 0 and Move Down is off for the last row. Example:
                    // with four rows and row 3 selected, lastItemIndex is 3, so Move Down is
                    // disabled and Move Up enabled. Each pair of checks only writes Enabled when
                    // the state must change.
                    if (!button_MoveUpList_BatchCap.Enabled && nSelectItemNo != 0)
                    {
                        button_MoveUpList_BatchCap.Enabled = true;
                    }
                    else if (button_MoveUpList_BatchCap.Enabled && nSelectItemNo == 0)
                    {
                        button_MoveUpList_BatchCap.Enabled = false;
                    }
                    if (!button_MoveDownList_BatchCap.Enabled && nSelectItemNo != lastItemIndex)
                    {
                        button_MoveDownList_BatchCap.Enabled = true;
                    }
                    else if (button_MoveDownList_BatchCap.Enabled && nSelectItemNo == lastItemIndex)
                    {
                        button_MoveDownList_BatchCap.Enabled = false;
                    }
                }

                // Re-enables the list once capture is no longer busy, since only the busy branch
                // above disables it.
                if (listView_BatchCap.Enabled == false && !bCaptureStatus)
                {
                    listView_BatchCap.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                CommonCapture.ErrorMessageShow("List View Bottun Check Error.", ex.Message);
                // An exception gives false, which the selection handler treats the same as no
                // selection.
                return false;
            }

            return bSelectChk;
        }
              
        // =================================================
        //   List Item Selection
        // =================================================
        private void listView_BatchCap_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            bool bFalseClickCheck = false;

            // Copies the selected row's stored values into the edit controls and the status bar.
            // Button states are refreshed first, and when nothing is selected the method returns
            // with the edit controls still showing their previous values.
            try
            {
                // List Item Selection Bottun Control
                bFalseClickCheck = listViewCheck_ControlBottun();

                if (!bFalseClickCheck)
                {
                    return;
                }

                System.Windows.Forms.ListView.SelectedIndexCollection indexes = listView_BatchCap.SelectedIndices;

                // With several rows selected each is copied in turn, so the controls end up
                // showing the last index in the collection.
                foreach (int index in indexes)
                {
                    // The inner scan only finds the row whose position equals index, so each row
                    // is read by that position.
                    for (int i = 0; i < listView_BatchCap.Items.Count; i++)
                    {
                        if (i == index)
                        {
                            listView_BatchCap.EnsureVisible(i);
                            // m_bDurationTimeCheck is held false while the three timecode controls
                            // are assigned and set back to true afterwards. The Set Start and Set
                            // End handlers put the same bracket around their timecode writes.
                            m_bDurationTimeCheck = false;
                            timeCode_Start_BatchCap.m_TimeCode = listView_BatchCap.Items[i].SubItems[4].Text;
                            timeCode_End_BatchCap.m_TimeCode = listView_BatchCap.Items[i].SubItems[5].Text;
                            timeCode_Duration_BatchCap.m_TimeCode = listView_BatchCap.Items[i].SubItems[6].Text;
                            m_bDurationTimeCheck = true;
                            textBox_VideoFileName_BatchCap.Text = listView_BatchCap.Items[i].SubItems[2].Text;
                            textBox_AudioFileName_BatchCap.Text = listView_BatchCap.Items[i].SubItems[3].Text;
                            // Subitems 7 to 9 hold the flag texts written by ListFile_Read, which
                            // GetCheckedValue turns into check states. Subitem 9 reads "Off" for
                            // rows loaded without a Fixed_Field_Order element.
                            checkBox_PullDown_BatchCap.Checked = GetCheckedValue(listView_BatchCap.Items[i].SubItems[7].Text);
                            checkBox_SceneChange_BatchCap.Checked = GetCheckedValue(listView_BatchCap.Items[i].SubItems[8].Text);
                            checkBox_FixedFieldOrder.Checked = GetCheckedValue(listView_BatchCap.Items[i].SubItems[9].Text);

                            // Audio use is taken from the row: a non-empty audio file name checks
                            // the Audio box and an empty one clears it.
                            if (textBox_AudioFileName_BatchCap.Text.Length > 0)
                            {
                                checkBox_Audio_BatchCap.Checked = true;
                            }
                            else
                            {
                                checkBox_Audio_BatchCap.Checked = false;
                            }

                            // Preprocess is switched on when either preprocess option is set but
                            // never switched off here, so it can stay checked from a previously
                            // selected row.
                            if (checkBox_PullDown_BatchCap.Checked ||
                                checkBox_SceneChange_BatchCap.Checked)
                            {
                                checkBox_Preprocess_BatchCap.Checked = true;
                            }

                            // Subitem 0 is the two-digit list number and subitem 1 the status
                            // text, which is "-" for rows loaded from a file.
                            toolStripStatusLabel_Capture.Text = " ListNo:" + listView_BatchCap.Items[i].SubItems[0].Text +
                                                                " Status:" + listView_BatchCap.Items[i].SubItems[1].Text;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while copying the row leaves the controls partly updated, with the
                // values assigned up to that point.
                CommonCapture.ErrorMessageShow("List View Select Error.", ex.Message);
            }
        }

        // =================================================
        //     Check Preprocess Mode
        // =================================================
        private void checkBox_Preprocess_BatchCap_CheckedChanged(object sender, System.EventArgs e)
        {


            try
            {
                // The preprocess options are enabled only while Preprocess is checked. Pulldown
                // also needs CheckPulldownEnable to accept m_nSelectVideoFormat, the mapped format
                // value set in ListFile_Read. Scene change and the info group only follow the
                // checkbox.
                if (checkBox_Preprocess_BatchCap.Checked)
                {

                    if (CheckPulldownEnable(m_nSelectVideoFormat))
                    {
                        checkBox_PullDown_BatchCap.Enabled = true;
                    }
                    else
                    {
                        checkBox_PullDown_BatchCap.Enabled = false;
                    }

                    checkBox_SceneChange_BatchCap.Enabled = true;
                    groupBox_PreprocessInfo.Enabled = true;
                }
                else
                {
                    checkBox_PullDown_BatchCap.Enabled = false;
                    checkBox_SceneChange_BatchCap.Enabled = false;
                    groupBox_PreprocessInfo.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                CommonCapture.ErrorMessageShow("PreProcess CheckBox Change Error.", ex.Message);
            }

        }

        // =================================================
        //     Check Audio
        // =================================================
        private void checkBox_Audio_CheckedChanged(object sender, System.EventArgs e)
        {
            bool bAudioUsing = false;

            try
            {
                // Checking Audio with an empty file name fills in m_DefaultFilePath. Unchecking
                // leaves the text in place and only disables the text box and its browse button.
                if (checkBox_Audio_BatchCap.Checked)
                {
                    bAudioUsing = true;
                    if (textBox_AudioFileName_BatchCap.Text.Length == 0)
                    {
                        textBox_AudioFileName_BatchCap.Text = m_DefaultFilePath;
                    }
                }

                textBox_AudioFileName_BatchCap.Enabled = bAudioUsing;
                button_SearchAudioFile_BatchCap.Enabled = bAudioUsing;
            }
            catch (Exception ex)
            {
                CommonCapture.ErrorMessageShow("Audio CheckBox Change Error.", ex.Message);
            }
        }

        // =================================================
        //     Get VTRTimeCode to StartTime
        // =================================================
        private void button_SetStartTime_BatchCap_Click(object sender, System.EventArgs e)
        {
            // Copies the deck timecode shown in label_TimeCode into the start field, then calls
            // set_Durationdata with 0. The end-time handler does the same for the end field with
            // 1.
            try
            {
                // StartTime Update

                m_bDurationTimeCheck = false;
                timeCode_Start_BatchCap.m_TimeCode = label_TimeCode.Text;
                m_bDurationTimeCheck = true;

                set_Durationdata(0);
           
            }
            catch (Exception ex)
            {
                CommonCapture.ErrorMessageShow("Set Batch List Start Time Code Error.", ex.Message);
            }
        }

        // =================================================
        //     Get VTRTimeCode to EndTime
        // =================================================
        private void button_SetEndTime_BatchCap_Click(object sender, System.EventArgs e)
        {
            // Mirror of the start-time handler for the end field, passing 1 to set_Durationdata.
            try
            {
                // EndTime Update

                m_bDurationTimeCheck = false;
                timeCode_End_BatchCap.m_TimeCode = label_TimeCode.Text;
                m_bDurationTimeCheck = true;

                set_Durationdata(1);
            }
            catch (Exception ex)
            {
                CommonCapture.ErrorMessageShow("Set Batch List End Time Code Error.", ex.Message);
            }
        }

        // =================================================
        //     Set Start Time code to Jump Time code
        // =================================================
        private void button_SetJumpTimeStart_BatchCap_Click(object sender, System.EventArgs e)
        {
            uint nSetTime = 0;

            try
            {
                // Converts the stored start timecode into the packed form built by
                // ChangeTimeCodetoInt and sends the deck there through VTRJumpStart, which reports
                // deck errors itself.
                nSetTime = ChangeTimeCodetoInt(timeCode_Start_BatchCap.m_TimeCode);
                VTRJumpStart(nSetTime);
            }
            catch (Exception ex)
            {
                CommonCapture.ErrorMessageShow("Set Start Time Code to Jump Time Code Error.", ex.Message);
            }
        }

        // =================================================
        //     Set End Time code to Jump Time code
        // =================================================
        private void button_SetJumpTimeEnd_BatchCap_Click(object sender, System.EventArgs e)
        {
            uint nSetTime = 0;

            try
            {
                // Same path as the start jump, using the end timecode field.
                nSetTime = ChangeTimeCodetoInt(timeCode_End_BatchCap.m_TimeCode);
                VTRJumpStart(nSetTime);
            }
            catch (Exception ex)
            {
                CommonCapture.ErrorMessageShow("Set End Time Code to Jump Time Code Error.", ex.Message);
            }
        }

        // =================================================
        //     ListView File Read From XML 
        // =================================================
        private bool ListFile_Read(string stFileName)
        {
            // Loads a project file into the setup fields and the batch list. nInputItem counts
            // setup elements over the whole file and must end at exactly 8. nitem counts the
            // elements of one list entry and must reach 8 for that entry to be added. The method
            // returns false on a version below 1, a bad entry, a wrong setup count or any
            // exception.
            string chkTex = "";
            string stStartTime = "";
            string stEndTime = "";
            string stVideoFileName = "";
            string stAudioFileName = "";
            string stDuration = "";
            string stPulldown = "";
            string stSceneChange = "";
            string stFieldOnly = "";
            // Holds only the most recent error text: a later problem overwrites an earlier one,
            // and one message shows it after the loop.
            string stErrorStage = null;
            double nVersion = 0;
            bool bError = false;
            bool bStatus = true;
            int nListViewNo = 0;
            int nitem = 0;
            int nInputItem = 0;

            XmlTextReader reader = null;
            try
            {
                // The reader resolves no external resources, works with normalization on and skips
                // whitespace nodes. Because whitespace is skipped, a Read right after a start tag
                // lands on the first child element instead of on indentation.
                reader = new XmlTextReader(stFileName);
                reader.XmlResolver = null;
                reader.Normalization = true;
                reader.WhitespaceHandling = WhitespaceHandling.None;

                // The loop ends at the end of the file or when a version error sets bError.
                // List-entry problems and setup-count problems do not stop reading.
                while (reader.Read() && bError == false)
                {
                    // Seeting Tag
                    if (reader.IsStartElement("ItemSetUp"))
                    {
                        // Steps past the ItemSetUp start tag. The children are then matched only
                        // in the order written here. Each IsStartElement looks at the current node
                        // and ReadElementString moves on to the next sibling, so an element that
                        // appears out of order is skipped and not counted.
                        reader.Read();

                        if (reader.IsStartElement("Capture_Version"))
                        {
                            // A version below 1 ends the whole read with its own message; a value
                            // that is not a number throws and is reported through the catch below.
                            nVersion = double.Parse(reader.ReadElementString("Capture_Version"));
                            if (nVersion < 1)
                            {
                                bError = true;
                                bStatus = false;
                                stErrorStage = "Project File version is wrong.";
                                break;
                            }
                        }

                        if (reader.IsStartElement("Video_Format"))
                        {
                            // Default Setup Video Format
                            m_nSelectVideoFormatIndexNo = int.Parse(reader.ReadElementString("Video_Format"));
                            // m_nSelectVideoFormatIndexNo keeps the index as stored, and
                            // CaptureModeChange uses it to pick the display text.
                            // m_nSelectVideoFormat receives the mapped value used elsewhere, for
                            // example by CheckPulldownEnable.
                            m_nSelectVideoFormat = m_nSelectVideoFormatIndexNo;  // Calc capture card format

                            // Check DVD Mode
                            int nDVD_Mode = 0;
                            // Indices 11 to 17 are folded onto lower values, and 14 to 17 also set
                            // DVD mode. Examples: 12 becomes 9; 15 becomes 9 with DVD mode 1; 17
                            // becomes 9 with DVD mode 1. Any other index maps to itself with DVD
                            // mode 0.
                            switch (m_nSelectVideoFormatIndexNo)
                            {
                                case 11:
                                case 12:
                                case 13:
                                    m_nSelectVideoFormat = m_nSelectVideoFormatIndexNo - 3;
                                    break;
                                case 14:
                                case 15:
                                    m_nSelectVideoFormat = m_nSelectVideoFormatIndexNo - 6;
                                    nDVD_Mode = 1;
                                    break;
                                case 16:
                                case 17:
                                    m_nSelectVideoFormat = m_nSelectVideoFormatIndexNo - 8;
                                    nDVD_Mode = 1;
                                    break;
                                default:
                                    break;
                            }
                            // Written every time Video_Format is read, so a file with a non-DVD
                            // index resets a DVD mode left over from an earlier load.
                            m_nDVDMode = nDVD_Mode;
                            ++nInputItem;
                        }
                        if (reader.IsStartElement("Video_BitSize")) 
                        {
                            m_nSelectVideoBitSize = int.Parse(reader.ReadElementString("Video_BitSize"));
                            ++nInputItem;
                        }
                        if (reader.IsStartElement("Audio_Channel")) 
                        {
                            m_nSelectAudioChannel = int.Parse(reader.ReadElementString("Audio_Channel"));
                            ++nInputItem;
                        }
                        if (reader.IsStartElement("Audio_BitSize")) 
                        {
                            m_nSelectAudioBitSize = int.Parse(reader.ReadElementString("Audio_BitSize"));
                            ++nInputItem;
                        }
                        if (reader.IsStartElement("CapNow_VideoFile"))
                        {
                            // CapNow_VideoFile, CapNow_AudioFile and CapNow_StartTime are read
                            // only to advance past them and count them. Of the four CapNow
                            // elements, only the start-time check box is applied.
                            reader.ReadElementString("CapNow_VideoFile");
                            ++nInputItem;
                        }
                        if (reader.IsStartElement("CapNow_AudioFile"))
                        {
                            reader.ReadElementString("CapNow_AudioFile");
                            ++nInputItem;
                        }
                        if (reader.IsStartElement("CapNow_StartTime_check"))
                        {
                            checkBox_StartTime_CapNow.Checked = GetCheckedValue(reader.ReadElementString("CapNow_StartTime_check"));
                            ++nInputItem;
                        }
                        if (reader.IsStartElement("CapNow_StartTime"))
                        {
                            reader.ReadElementString("CapNow_StartTime");
                            ++nInputItem;
                        }

                        // version 4.0
                        if(reader.IsStartElement("Field_Order"))
                        {
                            // Field_Order, Cropping_Lines and Aspect_ratio are optional and
                            // uncounted. When one is absent, m_PPInfo or m_nAspectRatio keeps the
                            // value it had before the load.
                            m_PPInfo.FieldOrder = int.Parse(reader.ReadElementString("Field_Order"));
                        }
                        if (reader.IsStartElement("Cropping_Lines"))
                        {
                            m_PPInfo.CroppingLines = int.Parse(reader.ReadElementString("Cropping_Lines"));
                        }
                        if (reader.IsStartElement("Aspect_ratio"))
                        {
                            m_nAspectRatio = int.Parse(reader.ReadElementString("Aspect_ratio"));
                        }
                    }
                    // List Data Tag
                    if (reader.IsStartElement("ItemList"))
                    {
                        // Steps into one ItemList entry and restarts the per-entry count. As with
                        // the setup block, its children are counted only when they appear in this
                        // order.
                        reader.Read();
                        nitem = 0;
                        if (reader.IsStartElement("Reserve_check"))
                        {
                            chkTex = reader.ReadElementString("Reserve_check");
                            ++nitem;
                        }
                        if (reader.IsStartElement("Video_File"))
                        {
                            stVideoFileName = reader.ReadElementString("Video_File");
                            ++nitem;
                        }
                        if (reader.IsStartElement("Audio_File"))
                        {
                            stAudioFileName = reader.ReadElementString("Audio_File");
                            ++nitem;
                        }
                        if (reader.IsStartElement("Start_time_code"))
                        {
                            stStartTime = reader.ReadElementString("Start_time_code");
                            ++nitem;
                        }
                        if (reader.IsStartElement("End_time_code"))
                        {
                            stEndTime = reader.ReadElementString("End_time_code");
                            ++nitem;
                        }
                        if (reader.IsStartElement("Duration"))
                        {
                            stDuration = reader.ReadElementString("Duration");
                            ++nitem;
                        }
                        if (reader.IsStartElement("Pulldown_Pattern"))
                        {
                            stPulldown = reader.ReadElementString("Pulldown_Pattern");
                            ++nitem;
                        }
                        if (reader.IsStartElement("Scene_Change"))
                        {
                            stSceneChange = reader.ReadElementString("Scene_Change");
                            ++nitem;
                        }
                        if (reader.IsStartElement("Fixed_Field_Order"))
                        {
                            // Fixed_Field_Order is optional and not counted; without it the entry
                            // stores "Off".
                            stFieldOnly = reader.ReadElementString("Fixed_Field_Order");
                        }
                        else
                        {
                            stFieldOnly = "Off";
                        }

                        // Display ListView
                        if (nitem == 8)
                        {
                            // An entry is added only when all eight counted elements were read, so
                            // every field below comes from this entry. The list is cleared only
                            // when the first valid entry arrives, so a file with no valid entries
                            // leaves the current list untouched. Entries are numbered from "00",
                            // so the third valid entry gets "02", and each starts with status "-".
                            if (nListViewNo == 0)
                            {
                                listView_BatchCap.Items.Clear();
                            }
                            System.Windows.Forms.ListViewItem item1 = new System.Windows.Forms.ListViewItem(nListViewNo.ToString("00"));
                            item1.SubItems.Add("-");
                            item1.SubItems.Add(stVideoFileName);
                            item1.SubItems.Add(stAudioFileName);
                            item1.SubItems.Add(stStartTime);
                            item1.SubItems.Add(stEndTime);
                            item1.SubItems.Add(stDuration);
                            item1.SubItems.Add(stPulldown);
                            item1.SubItems.Add(stSceneChange);
                            item1.SubItems.Add(stFieldOnly);
                            item1.Checked = GetCheckedValue(chkTex);
                            this.listView_BatchCap.Items.Add(item1);
                            nListViewNo++;
                        }
                        else
                        {
                            // A bad entry is skipped and reading continues; entries already added
                            // stay in the list.
                            stErrorStage = "Invarid parameter in List Item.";
                            bStatus = false;
                        }
                    }
                }
                // Exactly eight counted setup elements are required across the whole file:
                // Video_Format, Video_BitSize, both audio values and the four CapNow elements.
                // Field_Order, Cropping_Lines and Aspect_ratio are optional and not counted. A
                // second ItemSetUp block pushes the count past eight. A wrong version keeps its own message.
                if (nInputItem != 8 && !bError)
                {
                    stErrorStage = "Invarid parameter in Setup Param.";
                    bStatus = false;
                }

                // Every problem other than an exception is reported in a single message showing
                // the last recorded stage.
                if (!bStatus)
                {
                    CommonCapture.ErrorMessageShow("Project File Read Error.", stErrorStage);
                }

                // Easy Encode Button Enable/Disable
                if (listView_BatchCap.Items.Count > 1)
                {
                    // Easy encode is offered only while the list has at most one row, matching the
                    // Add button rule in listViewCheck_ControlBottun.
                    radioButton_EasyEncode.Enabled = false;
                }
                else
                {
                    radioButton_EasyEncode.Enabled = true;
                }
                // The loaded list counts as unchanged, also when bStatus is false.
                m_bDataUpdate = false;
            }
            catch (Exception ex)
            {
                CommonCapture.ErrorMessageShow("Project File Read Error.", ex.Message);
                bStatus = false;
            }
            finally
            {
                // The reader is closed on every path, including after an exception.
                if (reader != null) reader.Close();
            }

            return bStatus;
        }

        // =================================================
        //     [DaD] TextBox_VideoFileName DragDrop 
        // =================================================
        private void textBox_VideoFileName_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Both drop targets pass ".avi" as the extension to
            // CommonCapture.textBox_FileName_DragDrop, the audio box included.
            string stExtendTbl = ".avi";
            try
            {
                CommonCapture.textBox_FileName_DragDrop(sender, e, stExtendTbl);
            }
            catch (Exception ex)
            {
                CommonCapture.ErrorMessageShow("Capture File Path Check Error.", ex.Message);
            }
        }

        // =================================================
        //    [DaD] TextBox_AudioFileName DragDrop 
        // =================================================
        private void textBox_AudioFileName_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            string stExtendTbl = ".avi";
            try
            {
                CommonCapture.textBox_FileName_DragDrop(sender, e, stExtendTbl);
            }
            catch (Exception ex)
            {
                CommonCapture.ErrorMessageShow("Audio File Path Check Error.", ex.Message);
            }
        }

        // =================================================
        //     VTR Operate Bottun Status Check 
        // =================================================
        private void VTROperateButton_Check(int nStatus)
        {
            try
            {
                // Capture off Check
                if (m_nCaptureStatus == CAPTURE_STATUS_AUTOEJECT)
                {
                    // Any deck command turns a CAPTURE_STATUS_AUTOEJECT capture status into
                    // CAPTURE_STATUS_STOP. This method also stores the command in m_nVTR_Status,
                    // which VTR_StanbyOn, VTR_StanbyOff and VTR_Eject read to decide whether
                    // StopCapture must run first.
                    m_nCaptureStatus = CAPTURE_STATUS_STOP;
                }
                // Play Speed Check
                if (nStatus != VTR_PLAYSPEED)
                {
                    // Any command other than a speed change returns the speed slider to 0; the
                    // value is only written when it differs.
                    if (trackBar_VTRSpeed_BatchCap.Value != 0)
                    {
                        trackBar_VTRSpeed_BatchCap.Value = 0;
                    }
                }

                // vtr status Save
                m_nVTR_Status = nStatus;
            }
            catch (Exception ex)
            {
                CommonCapture.ErrorMessageShow(" VTR Operate Status Error.", ex.Message);
            }
        }

        // =================================================
        //     VTR Play/Pause Botton Display 
        // =================================================
        private void PlayBottun_Display(bool bPlayBottun)
        {
            bool bPauseBottun = false;

            try
            {
                // Play and Pause are shown as an exclusive pair: false shows Pause and true shows
                // Play. Visibility is written only when Play's current state differs from the
                // request.
                if (bPlayBottun == false)
                {
                    bPauseBottun = true;
                }
                // Botton Display
                if (button_Play_BatchCap.Visible != bPlayBottun)
                {
                    button_Play_BatchCap.Visible = bPlayBottun;
                    button_Pause_BatchCap.Visible = bPauseBottun;
                }
            }
            catch (Exception ex)
            {
                CommonCapture.ErrorMessageShow(" VTR Play/Pause Bottun Display Error.", ex.Message);
            }
        }

        // =================================================
        //     VTR Play Botton Click 
        // =================================================
        private void button_Play_Click(object sender, System.EventArgs e)
        {
            // Focus moves to the Pause button, which a successful play has just made visible.
            VTR_Play();

            button_Pause_BatchCap.Select();
            button_Pause_BatchCap.Focus();
        }

        // =================================================
        //     VTR Play 
        // =================================================
        private void VTR_Play()
        {
            try
            {
                // VTR Play
                int nStatus = CommonCapture.VtrPlay();

                // A nonzero status from the deck layer is shown with its code, and the buttons,
                // the recorded deck command and the status text stay unchanged.
                if (nStatus != 0)
                {
                    CommonCapture.ErrorMessageShow("VTR Play Error.", "Record Manager Error.", nStatus);
                    return;
                }

                // Botton Display Change
                PlayBottun_Display(false);
                VTROperateButton_Check(VTR_PLAY);
                toolStripStatusLabel_Capture.Text = " VTR Play.";
            }
            catch (Exception ex)
            {
                CommonCapture.ErrorMessageShow("VTR Play Error.", ex.Message);
            }
        }

        // =================================================
        //     Capture Stop Botton Click 
        // =================================================
        private void button_Stop_BatchCap_Click(object sender, System.EventArgs e)
        {
            StopCapture();
        }

        // =================================================
        //     VTR Pause Botton Click 
        // =================================================
        private void button_Pause_Click(object sender, System.EventArgs e)
        {
            // Focus moves to the Play button, which a successful pause has just made visible.
            VTR_Pause();

            button_Play_BatchCap.Select();
            button_Play_BatchCap.Focus();
        }
        // =================================================
        //     VTR Operation Pause
        // =================================================
        private void VTR_Pause()
        {
            try
            {
                // VTR Pause
                int nStatus = CommonCapture.VtrPause();

                if (nStatus != 0)
                {
                    CommonCapture.ErrorMessageShow("VTR Pause Error. ", "Record Manager Error.", nStatus);
                    return;
                }

                // Botton Display Change
                PlayBottun_Display(true);
                VTROperateButton_Check(VTR_PAUSE);
                toolStripStatusLabel_Capture.Text = " VTR Pause.";
            }
            catch (Exception ex)
            {
                CommonCapture.ErrorMessageShow("VTR Pause Error.", ex.Message);
            }
        }

        // =================================================
        //     VTR StandbyOn Click 
        // =================================================
        private void button_StanbyOn_Click(object sender, System.EventArgs e)
        {
            VTR_StanbyOn();
        }
        // =================================================
        //     VTR StanbyOn 
        // =================================================
        private void VTR_StanbyOn()
        {
            try
            {
                // Works as a toggle driven by m_bStandby_Status, which this method reads but never
                // changes.
                int nStatus = 0;

                // Without a VTR the click does nothing.
                if (m_nSelectDevice == SELECT_DEVICE_NOVTR)
                {
                    return;
                }

                // VTR Stanby Check
                if (m_bStandby_Status)
                {
                    // Leaving standby first stops any capture, unless the last recorded deck
                    // command was VTR_STOP.
                    if (m_nVTR_Status != VTR_STOP)
                    {
                        // VTR Capture Stop
                        StopCapture();
                    }
                    nStatus = CommonCapture.VtrStanby(false);        // StanbyOff
                    if (nStatus != 0) 
                    {
                        CommonCapture.ErrorMessageShow("VTR StanbyOff Error.", "Record Manager Error.", nStatus);
                        return;
                    }

                    // Botton Display Change
                    PlayBottun_Display(true);

                    // Passing the current m_nVTR_Status back keeps the recorded command. The call
                    // still clears an auto-eject capture status, and it resets the speed slider
                    // unless that command was VTR_PLAYSPEED.
                    VTROperateButton_Check(m_nVTR_Status);

                    toolStripStatusLabel_Capture.Text = " VTR StanbyOff.";
                }

                else
                {
                    nStatus = CommonCapture.VtrStanby(true);       // StanbyOn
                    if (nStatus != 0) 
                    {
                        CommonCapture.ErrorMessageShow("VTR StanbyOn Error.", "Record Manager Error.", nStatus);
                        return;
                    }

                    toolStripStatusLabel_Capture.Text = " VTR StanbyOn.";
                    // Entering standby records the deck as stopped.
                    VTROperateButton_Check(VTR_STOP);
                }
            }
            catch (Exception ex)
            {
                CommonCapture.ErrorMessageShow("VTR StanbyOn Error.", ex.Message);
            }
        }

        // =================================================
        //     VTR StanbyOff Click 
        // =================================================
        private void button_StanbyOff_Click(object sender, System.EventArgs e)
        {
            VTR_StanbyOff();
        }
        // =================================================
        //     VTR StanbyOff 
        // =================================================
        private void VTR_StanbyOff()
        {
            try
            {
                // Same steps as the standby-off branch of VTR_StanbyOn, but without the no-VTR
                // check.
                if (m_nVTR_Status != VTR_STOP)
                {
                    // VTR Capture Stop
                    StopCapture();
                }
                int nStatus = CommonCapture.VtrStanby(false);        // StanbyOff
                if (nStatus != 0)
                {
                    CommonCapture.ErrorMessageShow("VTR StanbyOff Error.", "Record Manager Error.", nStatus);
                    return;
                }

                // Botton Display Change
                PlayBottun_Display(true);

                VTROperateButton_Check(m_nVTR_Status);

                toolStripStatusLabel_Capture.Text = " VTR StanbyOff.";
            }
            catch (Exception ex)
            {
                CommonCapture.ErrorMessageShow("VTR StanbyOff Error.", ex.Message);
            }
        }

        // =================================================
        //     Change TimeCode formt string to Int 
        // =================================================
        private uint ChangeTimeCodetoInt(string stTimeCode)
        {
            // Packs four two-digit fields into one uint, one byte per field with the highest field
            // first. The fields sit at character positions 0-1, 3-4, 6-7 and 9-10, and characters
            // 2, 5 and 8 are not read. Each byte holds the tens digit in its upper four bits and
            // the units digit in its lower four.
            uint nTimeData = 0;
            try
            {
                // Example: "01:23:45:12" gives the bytes 0x01, 0x23, 0x45 and 0x12, so the result
                // is 0x01234512, which is 19088658.
                nTimeData += ((uint)(stTimeCode[0] - '0') * 16) + (uint)(stTimeCode[1] - '0');
                nTimeData <<= 8;
                nTimeData += ((uint)(stTimeCode[3] - '0') * 16) + (uint)(stTimeCode[4] - '0');
                nTimeData <<= 8;
                nTimeData += ((uint)(stTimeCode[6] - '0') * 16) + (uint)(stTimeCode[7] - '0');
                nTimeData <<= 8;
                nTimeData += ((uint)(stTimeCode[9] - '0') * 16) + (uint)(stTimeCode[10] - '0');

            }
            catch (Exception ex)
            {
                // A string shorter than 11 characters throws during packing. The error is shown
                // and the value packed so far is returned, which is 0 if the first field was
                // already missing.
                CommonCapture.ErrorMessageShow("Time Code Format Change Error.", ex.Message);
            }
            return nTimeData;
        }

        /// <summary>
        /// Sends a packed timecode to the deck. On success it records VTR_JUMP, which also resets
        /// the speed slider. The start, end and jump-field buttons all end here.
        /// </summary>
        private void VTRJumpStart(uint nTime)
        {
            int nStatus = 0;

            try
            {
                // VTR Jump
                nStatus = CommonCapture.VtrJump(nTime);

                if (nStatus != 0)
                {
                    CommonCapture.ErrorMessageShow("VTR Jump Error.",
                                  "Record Manager Error.", nStatus);
                    return;
                }
                VTROperateButton_Check(VTR_JUMP);

                toolStripStatusLabel_Capture.Text = " VTR Jump.";
            }
            catch (Exception ex)
            {
                CommonCapture.ErrorMessageShow("VTR Jump Start Error.", ex.Message);
            }
        }

        // =================================================
        //     Jump Botton Click 
        // =================================================
        private void button_JumpTime_Click(object sender, System.EventArgs e)
        {
            VTR_Jump();
        }
        // =================================================
        //     Start VTR Jump
        // =================================================
        private void VTR_Jump()
        {
            uint nJumpTime = 0;

            try
            {
                // The jump target comes from the separate jump timecode field, not from the list
                // entry fields.
                nJumpTime = ChangeTimeCodetoInt(timeCode_Jump_BatchCap.m_TimeCode);

                VTRJumpStart(nJumpTime);
            }
            catch (Exception ex)
            {
                CommonCapture.ErrorMessageShow("VTR Jump Error.", ex.Message);
            }
        }

        // =================================================
        //     VTR Eject Botton Click 
        // =================================================
        private void button_Eject_Click(object sender, System.EventArgs e)
        {
            VTR_Eject();
        }
        // =================================================
        //     VTR Eject
        // =================================================
        private void VTR_Eject()
        {
            try
            {
                // VTR Capture Stop
                if (m_nVTR_Status != VTR_STOP)
                {
                    StopCapture();
                }

                int nStatus = CommonCapture.VtrEject();

                if (nStatus != 0)
                {
                    CommonCapture.ErrorMessageShow("VTR Eject Error.", "Record Manager Error.", nStatus);
                    return;
                }

                // Botton Display Change
                PlayBottun_Display(true);
                toolStripStatusLabel_Capture.Text = "VTR Eject.";
                VTROperateButton_Check(VTR_STOP);
            }
            catch (Exception ex)
            {
                CommonCapture.ErrorMessageShow("VTR Eject Error.", ex.Message);
            }
        }

        // =================================================
        //     VTR Rewind Btton Click 
        // =================================================
        private void button_Rewind_Click(object sender, System.EventArgs e)
        {
            VTR_Rewind();
        }
        // =================================================
        //     VTR Rewind
        // =================================================
        private void VTR_Rewind()
        {
            try
            {
                // Start VTR Rewind
                int nStatus = CommonCapture.VtrRewind();

                if (nStatus != 0)
                {
                    CommonCapture.ErrorMessageShow("VTR Rewind Error.", "Record Manager Error.", nStatus);
                    return;
                }

                // Botton Display Change
                PlayBottun_Display(true);

                // Rewind, fast forward and both frame steps all record VTR_REWIND as the deck
                // command.
                VTROperateButton_Check(VTR_REWIND);
                toolStripStatusLabel_Capture.Text = " VTR Rewind.";
            }
            catch (Exception ex)
            {
                CommonCapture.ErrorMessageShow("VTR Rewind Error.", ex.Message);
            }
        }

        // =================================================
        //     VTR 1Frame Before Click 
        // =================================================
        private void button_BeforeFrame_Click(object sender, System.EventArgs e)
        {
            VTR_BeforeFrame();
        }
        // =================================================
        //     VTR 1Frame Back
        // =================================================
        private void VTR_BeforeFrame()
        {
            try
            {
                // Before Frame
                int nStatus = CommonCapture.VtrStepReverse();

                // A failed frame step returns without any message, and buttons and status text
                // stay unchanged.
                if (nStatus != 0)
                {
                    return;
                }

                // Botton Display Change
                PlayBottun_Display(true);
                VTROperateButton_Check(VTR_REWIND);
                toolStripStatusLabel_Capture.Text = " VTR StepBackward.";
            }
            catch (Exception ex)
            {
                CommonCapture.ErrorMessageShow("VTR StepBackward Error.", ex.Message);
            }
        }

        // =================================================
        //     VTR FastForward Click 
        // =================================================
        private void button_FastForward_Click(object sender, System.EventArgs e)
        {
            VTR_FastForward();
        }
        // =================================================
        //     VTR FastForward
        // =================================================
        private void VTR_FastForward()
        {
            try
            {
                // Start VTR FastForward
                int nStatus = CommonCapture.VtrFastFoward();

                if (nStatus != 0)
                {
                    CommonCapture.ErrorMessageShow("VTR FastForward Error.",
                                  "Record Manager Error.", nStatus);
                    return;
                }

                // Botton Display Change
                PlayBottun_Display(true);

                VTROperateButton_Check(VTR_REWIND);
                toolStripStatusLabel_Capture.Text = " VTR FastForward.";
            }
            catch (Exception ex)
            {
                CommonCapture.ErrorMessageShow("VTR FastForward Error.", ex.Message);
            }
        }

        // =================================================
        //     VTR 1Frame Next Click 
        // =================================================
        private void button_ForwardFrame_Click(object sender, System.EventArgs e)
        {
            VTR_ForwardFrame();
        }
        // =================================================
        //     VTR 1Frame Next 
        // =================================================
        private void VTR_ForwardFrame()
        {
            try
            {
                // Next Frame
                int nStatus = CommonCapture.VtrStepFoward();

                // As with the backward step, a nonzero status returns silently.
                if (nStatus != 0)
                {
                    return;
                }

                // Botton Display Change
                PlayBottun_Display(true);
                
                VTROperateButton_Check(VTR_REWIND);
                toolStripStatusLabel_Capture.Text = " VTR StepForward.";
            }
            catch (Exception ex)
            {
                CommonCapture.ErrorMessageShow("VTR StepForward Error.", ex.Message);
            }
        }

        // =================================================
        //     VTR Playing Change 
        // =================================================
        private void trackBar_VTRSpeed_Changed(object sender, System.EventArgs e)
        {
            VTR_SpeedChange();
        }
        // =================================================
        //     VTR Playing Change 
        // =================================================
        private void VTR_SpeedChange()
        {
            int nStatus = 0;

            try
            {
                // The slider value is sent as the play speed.
                nStatus = CommonCapture.VtrSpeedPlay(trackBar_VTRSpeed_BatchCap.Value);
                if (nStatus != 0)
                {
                    CommonCapture.ErrorMessageShow("VTR PlaySpeed Change Error.", "Record Manager Error.", nStatus);
                    return;
                }
                PlayBottun_Display(true);
                // Recording VTR_PLAYSPEED keeps VTROperateButton_Check from resetting the slider
                // that triggered this call.
                VTROperateButton_Check(VTR_PLAYSPEED);

                toolStripStatusLabel_Capture.Text =
                    " VTR PlaySpeed Change.";

            }
            catch (Exception ex)
            {
                CommonCapture.ErrorMessageShow("VTR PlaySpeed Change Error.", ex.Message);
            }
        }

        // =================================================
        //    Capture Mode Change & Check CaptureStart Enable/Disable
        // =================================================
        private void CaptureModeChange()
        {
            bool bStartButtonCheck = true;

            // Switches the capture panel between batch mode and capture-now mode. The two branches
            // are independent, so any other m_nSelectCaptureMode value leaves the controls as they
            // are.
            try
            {
                // Batch mode enables list editing, preprocessing and the start and end time
                // controls. CAPTURE_MODE_NOW disables the list and end time and shows the CapNow
                // options instead.
                if (m_nSelectCaptureMode == CAPTURE_MODE_BATCH)
                {
                    // List Item Selection Bottun
                    listViewCheck_ControlBottun();

                    // VTR control Bottun
                    VTRCheck_ControlBottun();

                    // Set StartTime Bottun Visible
                    button_SetStartTime_BatchCap.Enabled = true;
                    timeCode_Start_BatchCap.Enabled = true;

                    // Preprocess
                    groupBox_Preprocess.Enabled = true;
                    checkBox_Preprocess_BatchCap.Enabled = true;

                    // Timecode Selection Check Box Hide
                    checkBox_StartTime_CapNow.Visible = false;
                    checkBox_AutoPlay_CapNow.Visible = false;
                    checkBox_AutoEject_BatchCap.Visible = true;

                    // Auto eject is enabled only when a deck is present and easy encode is off.
                    // With SELECT_DEVICE_NOVTR its Enabled state is left unchanged.
                    if (m_nSelectDevice != SELECT_DEVICE_NOVTR)
                    {
                        checkBox_AutoEject_BatchCap.Enabled = radioButton_EasyEncode.Checked ? false : true;
                    }

                    // Progress Bar Display
                    progressBar_BatchCapture.Visible = true;
                    timeCode_Duration_BatchCap.Enabled = true;

                    textBox_Progress_BatchCap.Visible = true;
                    groupBox_BatchList.Enabled = true;

                    // Progress is reset to 0% only when no capture is running, so the progress of
                    // a running batch stays visible.
                    if (m_nCaptureStatus != CAPTURE_ON)
                    {
                        textBox_Progress_BatchCap.Text = "0%";
                        progressBar_BatchCapture.Value = 0;
                    }

                    bStartButtonCheck = true;
                    // In batch mode only standby or a device error blocks Start, and CAPTURE_ON
                    // does not. The two jump-to-timecode buttons follow the same rule.
                    if(m_nCaptureStatus == CAPTURE_STANDBY || m_bSelectDeviceError == true)
                    {
                        bStartButtonCheck = false;
                    }

                    button_CaptureStart_BatchCap.Enabled = bStartButtonCheck;
                    button_SetJumpTimeEnd_BatchCap.Enabled = bStartButtonCheck;
                    button_SetJumpTimeStart_BatchCap.Enabled = bStartButtonCheck;
                    timeCode_End_BatchCap.Enabled = true;
                    button_SetEndTime_BatchCap.Enabled = true;

                    m_CaptureToolTip.SetToolTip(this.button_CaptureStart_BatchCap, "Start Batch Capture");

                    // The format text uses the unmapped index from the project file, not
                    // m_nSelectVideoFormat.
                    textBox_VideoFormat_BatchCap.Text = CommonCapture.VideoFormatData[m_nSelectVideoFormatIndexNo] + "  -  " +
                                               CommonCapture.VideoBitSizeData[m_nSelectVideoBitSize];
                }

                if (m_nSelectCaptureMode == CAPTURE_MODE_NOW)
                {
                    // VTR Stop Bottun Enable
                    VTRCheck_ControlBottun();

                    groupBox_Preprocess.Enabled = false;
                    checkBox_Preprocess_BatchCap.Enabled = false;

                    // Timecode Selection Check Box Display 
                    checkBox_StartTime_CapNow.Visible = true;
                    checkBox_AutoPlay_CapNow.Visible = true;
                    checkBox_AutoEject_BatchCap.Visible = false;

                    //Progress Bar Hide
                    progressBar_BatchCapture.Visible = false;
                    timeCode_Duration_BatchCap.Enabled = false;
                    textBox_Progress_BatchCap.Visible = false;
                    groupBox_BatchList.Enabled = false;

                    bStartButtonCheck = true;
                    // In capture-now mode a running capture or a device error blocks Start, and
                    // the end-time controls are always off.
                    if (m_nCaptureStatus == CAPTURE_ON || m_bSelectDeviceError == true)
                    {
                        bStartButtonCheck = false;
                    }

                    button_CaptureStart_BatchCap.Enabled = bStartButtonCheck;
                    button_SetJumpTimeEnd_BatchCap.Enabled = false;
                    timeCode_End_BatchCap.Enabled = false;
                    button_SetEndTime_BatchCap.Enabled = false;

                    ChangeGUIStartTimeCapNow();

                    m_CaptureToolTip.SetToolTip(this.button_CaptureStart_BatchCap, "Start Capture");

                    int nVideoFormatLength = CommonCapture.VideoFormatData[m_nSelectVideoFormatIndexNo].Length;
                    int n4_3Length = 5;

                    // The format text drops its last five characters when m_nAspectRatio is
                    // ASPECT_RATIO_GENERAL and its last four otherwise. Example: for a
                    // 20-character entry the first 15 or 16 characters are shown. An entry shorter
                    // than the cut length makes Substring throw, which is reported as a tab
                    // control error.
                    if (m_nAspectRatio != ASPECT_RATIO_GENERAL)
                    {
                        n4_3Length = 4;
                    }
                    textBox_VideoFormat_BatchCap.Text = CommonCapture.VideoFormatData[m_nSelectVideoFormatIndexNo].Substring(0, nVideoFormatLength - n4_3Length) + "  -  " +
                                                                CommonCapture.VideoBitSizeData[m_nSelectVideoBitSize];
                }

            }
            catch (Exception ex)
            {
                CommonCapture.ErrorMessageShow("Tab Control Error.", ex.Message);
            }
        }

        // =================================================
        //     Save Xml From ListView
        // =================================================
        private void SaveToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
             try
            {
                // Writes to m_SelectFileName; the saved message appears whenever ListFile_Write
                // returns without throwing.
                ListFile_Write(m_SelectFileName);

                toolStripStatusLabel_Capture.Text = " File Saved.";

            }
            catch (Exception ex)
            {
                CommonCapture.ErrorMessageShow("File Save Error.", ex.Message);
            }
        }

        // =================================================
        //     Save Another Xml From ListView
        // =================================================
        private void SaveAnotherFileToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Saving under another name is left entirely to SaveAnotherFile, with no error
            // handling here.
            SaveAnotherFile();
        }
    }
}
