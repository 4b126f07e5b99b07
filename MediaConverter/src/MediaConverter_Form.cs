/*
 * Drives a single AVI-to-WAV conversion through the native CallUnManagedMCC calls from a small
 * WinForms dialog. Paths come from the two text boxes, which are filled by typing, by file dialogs
 * or by drag-and-drop. button_Start_Click checks the output directory, asks before overwriting,
 * and then runs MCC_Init, MCC_CreateConverter and MCC_Run in that order. It then records
 * m_istart_tc and starts the worker. DoWork polls the native progress and state, and
 * ProgressChanged feeds SetProgressValue. RunWorkerCompleted reports the outcome, terminates the
 * library and resets the button, so the caption "Start" or "Cancel" and the worker's IsBusy
 * together hold the job state.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;

namespace MediaConverter
{
    /// <summary>
    /// Runs one conversion at a time. The UI thread initializes, runs, stops and terminates the
    /// native library, while a BackgroundWorker only polls progress and state.
    /// </summary>
    public class MediaConverter_Form : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox textBox_InputFile;
        private System.Windows.Forms.TextBox textBox_OutputFile;
        private System.Windows.Forms.Label label_InputFileName;
        private System.Windows.Forms.Label label_OutputFileName;
        private System.Windows.Forms.Button button_InputFile;
        private System.Windows.Forms.Button button_OutFile;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        /// <summary>
        /// OverwritePrompt is turned off in InitializeComponent, so the only overwrite question is
        /// the one button_Start_Click asks.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Label label_Progress;
        private System.Windows.Forms.Label label_Percent;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Button button_Start;
        /// <summary>
        /// Configured with progress reporting and cancellation enabled. Its IsBusy flag is what
        /// FormClosing checks to refuse closing mid-job.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker_Convert;
        private System.Windows.Forms.GroupBox groupBox_Progress;
        private System.Windows.Forms.TextBox textBox_ElapsedTime;
        private System.Windows.Forms.Label label_ElapsedTime;
        private System.Windows.Forms.GroupBox groupBox_Setting;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Environment.TickCount taken once MCC_Run has succeeded; SetProgressValue subtracts it to
        /// show elapsed time.
        /// </summary>
        private int m_istart_tc;

        /// <summary>
        /// Builds the controls and then puts the progress display into its idle state.
        /// </summary>
        public MediaConverter_Form()
        {
            // Must run before SetProgressValue, which writes to the progress bar, label and
            // elapsed-time box that are created here.
            InitializeComponent();
            // A negative start time makes SetProgressValue show 00:00:00 and an empty bar.
            SetProgressValue(0, -1);
        }

        private void MediaConverter_Form_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Closing is refused while the worker is polling, so MCC_Terminate never runs under a
            // conversion. Otherwise the library is terminated on every close, even if no job ran.
            if (backgroundWorker_Convert.IsBusy)
            {
                MessageBox.Show("Media Converter is busy");
                e.Cancel = true;
                return;
            }
            // The return value is ignored, so the form closes whether or not termination succeeds.
            CallUnManagedMCC.MCC_Terminate();
        }

        /// <summary>
        /// Maps a native return code to a message ID and shows that code alongside MCC_GetError's
        /// value. Codes are compared as uint because the constants are uint while the failing
        /// values arrive as negative ints.
        /// </summary>
        private void ShowErrorMessageBox(int err)
        {
            // Every branch of the switch assigns this, so it is never left empty when shown.
            string messageID = "";
            uint tempval = (uint)err;
            switch (tempval)
            {
                case CallUnManagedMCC.MCC_ERR_NULLPARAM:
                    {
                        messageID = "ER_MCC_100001";
                        break;
                    }
                case CallUnManagedMCC.MCC_ERR_PARAM:
                    {
                        messageID = "ER_MCC_100002";
                        break;
                    }
                case CallUnManagedMCC.MCC_ERR_METHOD_CALL:
                    {
                        messageID = "ER_MCC_100003";
                        break;
                    }
                case CallUnManagedMCC.MCC_ERR_INIT:
                    {
                        messageID = "ER_MCC_100004";
                        break;
                    }
                case CallUnManagedMCC.MCC_ERR_NOTPREPARE:
                    {
                        messageID = "ER_MCC_100005";
                        break;
                    }
                case CallUnManagedMCC.MCC_ERR_START:
                    {
                        messageID = "ER_MCC_100006";
                        break;
                    }
                case CallUnManagedMCC.MCC_ERR_STOP:
                    {
                        messageID = "ER_MCC_100007";
                        break;
                    }
                case CallUnManagedMCC.MCC_ERR_ADDLOADER:
                    {
                        messageID = "ER_MCC_100008";
                        break;
                    }
                case CallUnManagedMCC.MCC_ERR_ADDWRITER:
                    {
                        messageID = "ER_MCC_100009";
                        break;
                    }
                case CallUnManagedMCC.MCC_ERR_CONNECTLOADER:
                    {
                        messageID = "ER_MCC_10000A";
                        break;
                    }
                case CallUnManagedMCC.MCC_ERR_SET_OUTPUTFILEPATH:
                    {
                        messageID = "ER_MCC_10000B";
                        break;
                    }
                case CallUnManagedMCC.MCC_ERR_LOAD_SONYWAVDESTDLL:
                    {
                        messageID = "ER_MCC_10000C";
                        break;
                    }
                case CallUnManagedMCC.MCC_ERR_OVER_WAV_SIZE:
                    {
                        messageID = "ER_MCC_10000D";
                        break;
                    }
                case CallUnManagedMCC.MCC_ERR_GETPROGRESS:
                    {
                        messageID = "ER_MCC_10000E";
                        break;
                    }
                case CallUnManagedMCC.MCC_ERR_GETDURATION:
                    {
                        messageID = "ER_MCC_10000F";
                        break;
                    }
                case CallUnManagedMCC.MCC_ERR_CONVERT:
                    {
                        messageID = "ER_MCC_100010";
                        break;
                    }
                case CallUnManagedMCC.MCC_ERR_FILEPATH_INPUT:
                    {
                        messageID = "ER_MCC_100011";
                        break;
                    }
                case CallUnManagedMCC.MCC_ERR_FILEPATH_OUTPUT:
                    {
                        messageID = "ER_MCC_100012";
                        break;
                    }
                case CallUnManagedMCC.MCC_ERR_NOTEXIST_INPUTFILE:
                    {
                        messageID = "ER_MCC_100013";
                        break;
                    }
                case CallUnManagedMCC.MCC_ERR_UNKNOWN_AUDIODATA:
                    {
                        messageID = "ER_MCC_100014";
                        break;
                    }
                // Any unlisted value, including a positive one, is reported as MCC_ERR_UNEXPECTED
                // with ID ER_MCC_300001.
                default:
                    {
                        // Replacing tempval means code1 shows the unexpected-error constant rather
                        // than the original value, so the raw err is not shown for unlisted codes.
                        tempval = CallUnManagedMCC.MCC_ERR_UNEXPECTED;
                        messageID = "ER_MCC_300001";
                        break;
                    }
            }
            
            // X8 prints eight hex digits, so MCC_ERR_FILEPATH_INPUT shows as FA000011.
            string strMessage = String.Format("   code1 = {0,0:X8}", tempval);
            // Read when the message is built, after the failing call has already returned.
            int err2 = CallUnManagedMCC.MCC_GetError();
            // The first formatted result is reused as part of the second format string. It holds
            // only text, spaces and hex digits, so it has no braces that could be misread as
            // placeholders.
            strMessage = String.Format(strMessage + "\n   code2 = {0,0:X8}", err2);

            CommonCtrlLibForm.ErrorMessage errmsg = new CommonCtrlLibForm.ErrorMessage();
            // Both the message ID and the two-line code text are passed to the shared error
            // dialog. Nothing here waits on it or reads a result.
            errmsg.Show(messageID, strMessage);
        }        
        
        /// <summary>
        /// Allows the drop only when GetDragDropFileName finds an existing .avi among the dropped
        /// files.
        /// </summary>
        private void textBox_InputFile_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // Only file-list data can be checked, so any other dragged content such as text is
                // refused outright.
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    string filter = ".avi";
                    // The same check runs again in DragDrop, so a file that disappears between
                    // entering and dropping is still rejected there.
                    string path = GetDragDropFileName(sender, e, filter);
                    if (path == null)
                    {
                        e.Effect = DragDropEffects.None;
                    }
                    else
                    {
                        // All includes Copy, Move and Link, so the drag source chooses which of
                        // these the drop performs.
                        e.Effect = DragDropEffects.All;
                    }
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            catch (Exception except)
            {
                MessageBox.Show(except.Message);
            }
        }

        /// <summary>
        /// Accepts any file drop here; the existence and extension rules are applied in the
        /// DragDrop handler.
        /// </summary>
        private void textBox_OutputFile_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    e.Effect = DragDropEffects.All;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            catch (Exception except)
            {
                MessageBox.Show(except.Message);
            }
        }

        private void textBox_InputFile_DragDrop(object sender, DragEventArgs e)
        {
            // The filter must be lowercase and include the dot, because GetDragDropFileName
            // compares it with the lowercased extension as-is.
            string filter = ".avi";
            string path = GetDragDropFileName(sender, e, filter);
            // Null means no dropped file qualified, and both boxes are then left untouched.
            if (path != null)
            {
                ((TextBox)sender).Text = path;
                ((TextBox)sender).SelectionStart = ((TextBox)sender).TextLength;

                // Cutting four characters relies on the ".avi" filter, which matches
                // case-insensitively: C:\v\clip.AVI becomes C:\v\clip.wav.
                string OutputFilePath = path.Substring(0, path.Length - 4);
                // Dropping an input always overwrites the output box, discarding any output path
                // chosen earlier.
                OutputFilePath += ".wav";
                textBox_OutputFile.Text = OutputFilePath;
                textBox_OutputFile.SelectionStart = textBox_OutputFile.TextLength;
            }
        }

        private void textBox_OutputFile_DragDrop(object sender, DragEventArgs e)
        {
            // A null filter makes GetDragDropFileName return the first dropped path without any
            // existence or extension check. Those rules are applied below instead.
            string filter = null;
            string path = GetDragDropFileName(sender, e, filter);
            if (path != null)
            {
                string ext = "";
                FileInfo info = null;

                info = new FileInfo(path);
                // Only a file that already exists is taken as the output target; anything else
                // leaves the box unchanged.
                if (info.Exists == false)
                {
                    return;
                }

                // GetExtension returns an empty string for a name without an extension, so an
                // existing file named out becomes out.wav.
                ext = Path.GetExtension(path);
                // The comparison is case-sensitive, so any other extension gets ".wav" appended:
                // out.avi becomes out.avi.wav.
                if (ext.Equals(".wav") == false)
                {
                    path += ".wav";
                }

                ((TextBox)sender).Text = path;
                ((TextBox)sender).SelectionStart = ((TextBox)sender).TextLength;
            }
        }

        /// <summary>
        /// Returns the first dropped path that passes, or null. With a null filter, the first
        /// non-null path is returned unchecked. Otherwise the file must exist and its lowercased
        /// extension must equal the filter, so the filter must be lowercase and include the dot.
        /// Exceptions are shown and yield null.
        /// </summary>
        protected string GetDragDropFileName(object sender, DragEventArgs e, string fileExtentionfilter)
        {
            // Both locals are reassigned on every pass of the loop below; the initial values only
            // matter if nothing is dropped.
            string path = "";
            string ext = "";
            try
            {
                if (!e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    return null;
                }

                // File-drop data is a string array of full paths, which is why this cast holds.
                string[] droppedFileNames = (string[])e.Data.GetData(DataFormats.FileDrop);
                // Files are examined in drop order and the first match wins. Dropping a.txt and
                // b.avi together yields b.avi.
                foreach (String droppedFileName in droppedFileNames)
                {
                    path = droppedFileName;
                    if (path != null)
                    {
                        if (fileExtentionfilter == null)
                        {
                            return path;
                        }

                        // Existence is checked only when a filter is given, so a null filter can
                        // return a path that does not exist.
                        FileInfo info = new FileInfo(path);
                        if (info.Exists == true)
                        {
                            ext = Path.GetExtension(path);
                            ext = ext.ToLower();

                            if (fileExtentionfilter.Equals(ext))
                            {
                                return path;
                            }
                        }
                    }
                }
            }
            catch (Exception except)
            {
                MessageBox.Show(except.Message);
            }

            // Reached when no dropped file passes, when the array is empty, or after an exception
            // has been shown.
            return null;
        }

        private void button_InputFile_Click(object sender, EventArgs e)
        {
            // Reset clears the filter and file name left from a previous use before they are set
            // again.
            openFileDialog1.Reset();
            // The All Files choice lets a non-AVI file through. Paths chosen here skip the
            // extension check that drag-and-drop applies.
            openFileDialog1.Filter = "AVI Files(*.avi) |*.avi|All Files(*.*)|*.*";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                textBox_InputFile.Text = openFileDialog1.FileName;
                textBox_InputFile.SelectionStart = textBox_InputFile.TextLength;
            }

            return;
        }

        private void button_OutFile_Click(object sender, EventArgs e)
        {
            // Reset clears the previous filter and file name, as with the open dialog.
            saveFileDialog1.Reset();
            saveFileDialog1.Filter = "Wav Files(*.wav) |*.wav|All Files(*.*)|*.*";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Unlike a drop on this box, a dialog choice need not exist already and is not
                // forced to end in .wav.
                textBox_OutputFile.Text = saveFileDialog1.FileName;
                textBox_OutputFile.SelectionStart = textBox_OutputFile.TextLength;
            }

            return;
        }

        /// <summary>
        /// The button caption is the job state: "Start" launches a conversion and "Cancel" requests
        /// cancellation. Any other caption does nothing.
        /// </summary>
        private void button_Start_Click(object sender, EventArgs e)
        {
            // Holds the return value of whichever native call ran last, so the error shown belongs
            // to the step that failed.
            int ret = 0;
            try
            {
                if (button_Start.Text.CompareTo("Start") == 0)
                {
                    string inputFilePath = textBox_InputFile.Text;
                    string outputFilePath = textBox_OutputFile.Text;
                    // Trimming removes stray spaces from pasted paths before they reach
                    // Directory.Exists or the native calls. Writing the results back makes the
                    // boxes show exactly what is used.
                    inputFilePath = inputFilePath.Trim();
                    outputFilePath = outputFilePath.Trim();
                    textBox_InputFile.Text = inputFilePath;
                    textBox_OutputFile.Text = outputFilePath;

                    try
                    {
                        // existence check of output file directory
                        // An empty or malformed path makes GetDirectoryName throw or return null.
                        // Both cases, like a missing directory, are reported as
                        // MCC_ERR_FILEPATH_OUTPUT.
                        if (Directory.Exists(Path.GetDirectoryName(outputFilePath)) == false)
                        {
                            // The uint constant is cast to int here, and ShowErrorMessageBox casts
                            // it back to uint. The bits survive the round trip, so the
                            // MCC_ERR_FILEPATH_OUTPUT case is matched.
                            uint msg = MediaConverter.CallUnManagedMCC.MCC_ERR_FILEPATH_OUTPUT;
                            ShowErrorMessageBox((int)msg);
                            return;
                        }
                    }
                    catch
                    {
                        uint msg = MediaConverter.CallUnManagedMCC.MCC_ERR_FILEPATH_OUTPUT;
                        ShowErrorMessageBox((int)msg);
                        return;
                    }

                    // confirmation of overwrite
                    if (File.Exists(outputFilePath) == true)
                    {
                        // The input path gets no check in this method; it goes straight to
                        // MCC_CreateConverter.
                        string msg = "The output file already exists, do you really want to overwrite it?";
                        // Button2 (Cancel) is the default, so pressing Enter leaves the existing
                        // file alone.
                        DialogResult result = MessageBox.Show(msg, "BAE-VX1000", 
                                                        MessageBoxButtons.OKCancel, 
                                                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if (result != DialogResult.OK)
                        {
                            return;
                        }
                    }

                    //MCC_Init
                    ret = CallUnManagedMCC.MCC_Init();
                    // Each native step runs only after the previous one returned non-negative. A
                    // negative return is shown and the start is abandoned, leaving the caption as
                    // "Start".
                    if (ret < 0)
                    {
                        ShowErrorMessageBox(ret);
                        return;
                    }

                    // MCC_CreateConverter
                    ret = CallUnManagedMCC.MCC_CreateConverter(inputFilePath, CallUnManagedMCC.MCC_TYPE.MCC_TYPE_AVI,
                                                                outputFilePath, CallUnManagedMCC.MCC_TYPE.MCC_TYPE_WAV);
                    // The source and target types are fixed to AVI and WAV, whatever extensions
                    // the paths actually have.
                    if (ret < 0)
                    {
                        ShowErrorMessageBox(ret);
                        return;
                    }

                    // MCC_Run
                    ret = CallUnManagedMCC.MCC_Run();
                    if (ret < 0)
                    {
                        ShowErrorMessageBox(ret);
                        return;
                    }

                    // Taken after MCC_Run succeeds, so elapsed time excludes the setup calls.
                    m_istart_tc = Environment.TickCount;
                    // kick background process
                    const int iparameter = 100;
                    // RunWorkerAsync returns at once. DoWork then polls on a pool thread while
                    // this handler finishes on the UI thread and changes the caption.
                    backgroundWorker_Convert.RunWorkerAsync(iparameter);
                    // RunWorkerCompleted restores "Start" when the job ends.
                    button_Start.Text = "Cancel";
                }
                else if (button_Start.Text.CompareTo("Cancel") == 0)
                {
                    // The button stays disabled until RunWorkerCompleted, so further clicks cannot
                    // repeat the cancel or start another job.
                    button_Start.Enabled = false;
                    // CancelAsync only sets CancellationPending. DoWork notices it at the top of
                    // its next loop pass, after at most one sleep plus one round of native
                    // queries.
                    backgroundWorker_Convert.CancelAsync();
                }
            }
            catch (Exception except)
            {
                // If anything here throws, the error text is shown and the caption keeps its
                // current value.
                MessageBox.Show(except.Message);
            }
            return;
        }

		// 変換率のセットと変換時間の表示
        private void SetProgressValue(int percentage, int iStartTime)
        {
            try
            {
				// 経過時間
                if (iStartTime >= 0)
                {
                    // The TickCount difference is in milliseconds: 3725000 ms shows as 01:02:05.
                    TimeSpan ts = new TimeSpan(0, 0, 0, 0, System.Environment.TickCount - iStartTime);
                    // The "0#" format pads to two digits. Hours is the hour within a day, so 25
                    // hours elapsed shows as 01. Int subtraction still gives the right difference
                    // if TickCount wraps, as long as the gap stays under about 24.9 days.
                    textBox_ElapsedTime.Text = ts.Hours.ToString("0#") 
                                                 + ":" + ts.Minutes.ToString("0#") 
                                                 + ":" + ts.Seconds.ToString("0#");
                }
                else
                {
                    // A negative start time means no job is timing, which is what the constructor
                    // and RunWorkerCompleted pass.
                    textBox_ElapsedTime.Text = "00:00:00";
                }

				// 変換率
                if (percentage > 100)
                {
                    percentage = 100;
                }
                else if (percentage < 0)
                {
                    percentage = 0;
                }

                // The clamp above keeps this within ProgressBar's default 0..100 range; an
                // out-of-range Value would throw.
                progressBar.Value = percentage;
                // The label shows the clamped value, so a report of 120 displays as 100 and a
                // report of -5 as 0.
                label_Progress.Text = percentage.ToString();
            }
            catch (Exception except)
            {
                // A failure while updating the display is shown to the user and does not stop the
                // worker.
                MessageBox.Show(except.Message);
            }
            return;
        }

		// バックグラウンド処理
        private void backgroundWorker_Convert_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a pool thread and touches no controls; progress reaches the UI only through
            // ReportProgress. If cancellation ends the loop, e.Result stays 0.
            BackgroundWorker worker = sender as BackgroundWorker;

            // ret is reused for both native queries in each pass. Only the state result can end
            // the loop.
            int ret = 0;
            int progress = 0;
            e.Result = 0;

            // Polls about every 33 ms, roughly 30 times a second, until cancellation is requested
            // or the state leaves MCC_RUNNING.
            while (!worker.CancellationPending)
            {
                // introduce sleep so that MMC process does not work heavily
                Thread.Sleep(33);

				// get progress
                ret = CallUnManagedMCC.MCC_GetProgress(ref progress);
                // A failed progress query skips only this report; the loop still goes on to check
                // the state.
                if (ret >= 0)
                {
                    // The native value is forwarded unchanged; SetProgressValue later clamps
                    // anything outside 0..100.
                    worker.ReportProgress(progress);
                }

				// get status
                ret = CallUnManagedMCC.MCC_GetState();
                // Any other state ends the job. The bar is filled and the state code becomes the
                // result, and a negative result is later shown as an error.
                if (ret != CallUnManagedMCC.MCC_RUNNING)
                {
                    // The bar is filled even when the final state is an error. RunWorkerCompleted
                    // then resets it to 0 once the outcome has been shown.
                    worker.ReportProgress(100);

					// termination process
                    e.Result = ret;
                    // Leaving here skips the next CancellationPending test, but the check after
                    // the loop still sees a pending cancel.
                    break;
                }
            }

            // Marks the run as cancelled whenever a cancel request is pending, even if the loop
            // ended on a state change.
            if (worker.CancellationPending)
            {
                // With Cancel set, RunWorkerCompleted takes its cancelled branch and never reads
                // Result, so a final state stored in the same pass is not reported.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Runs on the UI thread. Cancelled and Error must be tested before Result is read, because
        /// BackgroundWorker throws when Result is read after either.
        /// </summary>
        private void backgroundWorker_Convert_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Keeps the button inert while the outcome message boxes are open, so no new job can
            // start before MCC_Terminate has run.
            button_Start.Enabled = false;
            if (e.Cancelled == true)
            {
                // Stop is sent only on cancellation; a finished or failed job goes straight to
                // MCC_Terminate.
                CallUnManagedMCC.MCC_Stop();
                // The return value of MCC_Stop is ignored; the cancel message is shown either way.
                string messageStr = "Conversion canceled";
                MessageBox.Show(messageStr, "BAE-VX1000",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (e.Error != null)
            {
                // e.Error is set only when DoWork threw. Formatting it uses the exception's
                // ToString, which includes its type and stack trace.
                string messageStr = String.Format("An error occurred: {0}", e.Error);
                MessageBox.Show(messageStr);
            }
            else
            {
                // DoWork stores either 0 or the final MCC_GetState value, so the unboxing cast to
                // int holds.
                int iResult = (int)e.Result;
                if (iResult < 0) // error
                {
                    // A negative final state goes through the same code-to-ID mapping as a failed
                    // start step.
                    ShowErrorMessageBox(iResult);
                }
                else
                {
                    string messageStr = "Conversion finished";
                    MessageBox.Show(messageStr, "BAE-VX1000",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            // Terminate follows every run, so the next Start begins again from MCC_Init.
            CallUnManagedMCC.MCC_Terminate();

            // Returns the bar and label to 0 and the elapsed box to 00:00:00 for the next run.
            SetProgressValue(0, -1);
            button_Start.Text = "Start";
            // Re-enabling here undoes both the Cancel click's disable and the one at the top of
            // this handler.
            button_Start.Enabled = true;
        }

        /// <summary>
        /// Raised on the UI thread for each ReportProgress call. It always passes m_istart_tc, so
        /// the clock keeps counting from the moment MCC_Run succeeded.
        /// </summary>
        private void backgroundWorker_Convert_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Raised on the UI thread, so updating controls here needs no Invoke.
            SetProgressValue(e.ProgressPercentage, m_istart_tc);
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, not when called
            // from the finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires all the handlers above: drag events on both
        /// path boxes (which have AllowDrop set), the three button clicks, the worker's three
        /// events and FormClosing. Layout is suspended while the properties are set and resumed at
        /// the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MediaConverter_Form));
            this.textBox_InputFile = new System.Windows.Forms.TextBox();
            this.textBox_OutputFile = new System.Windows.Forms.TextBox();
            this.label_InputFileName = new System.Windows.Forms.Label();
            this.label_OutputFileName = new System.Windows.Forms.Label();
            this.button_InputFile = new System.Windows.Forms.Button();
            this.button_OutFile = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.label_Progress = new System.Windows.Forms.Label();
            this.label_Percent = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.button_Start = new System.Windows.Forms.Button();
            this.backgroundWorker_Convert = new System.ComponentModel.BackgroundWorker();
            this.groupBox_Progress = new System.Windows.Forms.GroupBox();
            this.textBox_ElapsedTime = new System.Windows.Forms.TextBox();
            this.label_ElapsedTime = new System.Windows.Forms.Label();
            this.groupBox_Setting = new System.Windows.Forms.GroupBox();
            this.groupBox_Progress.SuspendLayout();
            this.groupBox_Setting.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox_InputFile
            // 
            this.textBox_InputFile.AllowDrop = true;
            this.textBox_InputFile.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_InputFile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_InputFile.Location = new System.Drawing.Point(110, 24);
            this.textBox_InputFile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_InputFile.Name = "textBox_InputFile";
            this.textBox_InputFile.Size = new System.Drawing.Size(328, 21);
            this.textBox_InputFile.TabIndex = 0;
            this.textBox_InputFile.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBox_InputFile_DragDrop);
            this.textBox_InputFile.DragEnter += new System.Windows.Forms.DragEventHandler(this.textBox_InputFile_DragEnter);
            // 
            // textBox_OutputFile
            // 
            this.textBox_OutputFile.AllowDrop = true;
            this.textBox_OutputFile.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_OutputFile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_OutputFile.Location = new System.Drawing.Point(110, 47);
            this.textBox_OutputFile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_OutputFile.Name = "textBox_OutputFile";
            this.textBox_OutputFile.Size = new System.Drawing.Size(328, 21);
            this.textBox_OutputFile.TabIndex = 2;
            this.textBox_OutputFile.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBox_OutputFile_DragDrop);
            this.textBox_OutputFile.DragEnter += new System.Windows.Forms.DragEventHandler(this.textBox_OutputFile_DragEnter);
            // 
            // label_InputFileName
            // 
            this.label_InputFileName.AutoSize = true;
            this.label_InputFileName.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label_InputFileName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_InputFileName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_InputFileName.Location = new System.Drawing.Point(9, 27);
            this.label_InputFileName.Name = "label_InputFileName";
            this.label_InputFileName.Size = new System.Drawing.Size(80, 15);
            this.label_InputFileName.TabIndex = 2;
            this.label_InputFileName.Text = "AVI File Input ";
            this.label_InputFileName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_OutputFileName
            // 
            this.label_OutputFileName.AutoSize = true;
            this.label_OutputFileName.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label_OutputFileName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_OutputFileName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_OutputFileName.Location = new System.Drawing.Point(9, 49);
            this.label_OutputFileName.Name = "label_OutputFileName";
            this.label_OutputFileName.Size = new System.Drawing.Size(94, 15);
            this.label_OutputFileName.TabIndex = 3;
            this.label_OutputFileName.Text = "WAV File Output";
            this.label_OutputFileName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_InputFile
            // 
            this.button_InputFile.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_InputFile.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_InputFile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_InputFile.Location = new System.Drawing.Point(438, 24);
            this.button_InputFile.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.button_InputFile.Name = "button_InputFile";
            this.button_InputFile.Size = new System.Drawing.Size(31, 21);
            this.button_InputFile.TabIndex = 1;
            this.button_InputFile.Text = "...";
            this.button_InputFile.Click += new System.EventHandler(this.button_InputFile_Click);
            // 
            // button_OutFile
            // 
            this.button_OutFile.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_OutFile.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_OutFile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_OutFile.Location = new System.Drawing.Point(438, 47);
            this.button_OutFile.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.button_OutFile.Name = "button_OutFile";
            this.button_OutFile.Size = new System.Drawing.Size(31, 21);
            this.button_OutFile.TabIndex = 3;
            this.button_OutFile.Text = "...";
            this.button_OutFile.Click += new System.EventHandler(this.button_OutFile_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.OverwritePrompt = false;
            // 
            // label_Progress
            // 
            this.label_Progress.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label_Progress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Progress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_Progress.Location = new System.Drawing.Point(265, 27);
            this.label_Progress.Name = "label_Progress";
            this.label_Progress.Size = new System.Drawing.Size(28, 15);
            this.label_Progress.TabIndex = 43;
            this.label_Progress.Text = "100";
            this.label_Progress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Percent
            // 
            this.label_Percent.AutoSize = true;
            this.label_Percent.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Percent.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_Percent.Location = new System.Drawing.Point(292, 27);
            this.label_Percent.Name = "label_Percent";
            this.label_Percent.Size = new System.Drawing.Size(18, 15);
            this.label_Percent.TabIndex = 44;
            this.label_Percent.Text = "%";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(6, 24);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(260, 23);
            this.progressBar.TabIndex = 42;
            // 
            // button_Start
            // 
            this.button_Start.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Start.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Start.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_Start.Location = new System.Drawing.Point(407, 164);
            this.button_Start.Name = "button_Start";
            this.button_Start.Size = new System.Drawing.Size(80, 26);
            this.button_Start.TabIndex = 0;
            this.button_Start.Text = "Start";
            this.button_Start.Click += new System.EventHandler(this.button_Start_Click);
            // 
            // backgroundWorker_Convert
            // 
            this.backgroundWorker_Convert.WorkerReportsProgress = true;
            this.backgroundWorker_Convert.WorkerSupportsCancellation = true;
            this.backgroundWorker_Convert.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_Convert_DoWork);
            this.backgroundWorker_Convert.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_Convert_RunWorkerCompleted);
            this.backgroundWorker_Convert.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_Convert_ProgressChanged);
            // 
            // groupBox_Progress
            // 
            this.groupBox_Progress.Controls.Add(this.progressBar);
            this.groupBox_Progress.Controls.Add(this.textBox_ElapsedTime);
            this.groupBox_Progress.Controls.Add(this.label_ElapsedTime);
            this.groupBox_Progress.Controls.Add(this.label_Progress);
            this.groupBox_Progress.Controls.Add(this.label_Percent);
            this.groupBox_Progress.Location = new System.Drawing.Point(12, 97);
            this.groupBox_Progress.Name = "groupBox_Progress";
            this.groupBox_Progress.Size = new System.Drawing.Size(475, 61);
            this.groupBox_Progress.TabIndex = 46;
            this.groupBox_Progress.TabStop = false;
            // 
            // textBox_ElapsedTime
            // 
            this.textBox_ElapsedTime.BackColor = System.Drawing.Color.MidnightBlue;
            this.textBox_ElapsedTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_ElapsedTime.ForeColor = System.Drawing.Color.Lime;
            this.textBox_ElapsedTime.Location = new System.Drawing.Point(405, 24);
            this.textBox_ElapsedTime.Name = "textBox_ElapsedTime";
            this.textBox_ElapsedTime.ReadOnly = true;
            this.textBox_ElapsedTime.Size = new System.Drawing.Size(61, 21);
            this.textBox_ElapsedTime.TabIndex = 4;
            this.textBox_ElapsedTime.TabStop = false;
            this.textBox_ElapsedTime.Text = "00:00:00";
            this.textBox_ElapsedTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_ElapsedTime
            // 
            this.label_ElapsedTime.AutoSize = true;
            this.label_ElapsedTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ElapsedTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_ElapsedTime.Location = new System.Drawing.Point(316, 27);
            this.label_ElapsedTime.Name = "label_ElapsedTime";
            this.label_ElapsedTime.Size = new System.Drawing.Size(84, 15);
            this.label_ElapsedTime.TabIndex = 3;
            this.label_ElapsedTime.Text = "Elapsed Time";
            this.label_ElapsedTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_Setting
            // 
            this.groupBox_Setting.Controls.Add(this.textBox_OutputFile);
            this.groupBox_Setting.Controls.Add(this.label_InputFileName);
            this.groupBox_Setting.Controls.Add(this.textBox_InputFile);
            this.groupBox_Setting.Controls.Add(this.button_OutFile);
            this.groupBox_Setting.Controls.Add(this.label_OutputFileName);
            this.groupBox_Setting.Controls.Add(this.button_InputFile);
            this.groupBox_Setting.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox_Setting.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_Setting.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.groupBox_Setting.Location = new System.Drawing.Point(12, 12);
            this.groupBox_Setting.Name = "groupBox_Setting";
            this.groupBox_Setting.Size = new System.Drawing.Size(475, 79);
            this.groupBox_Setting.TabIndex = 0;
            this.groupBox_Setting.TabStop = false;
            this.groupBox_Setting.Text = "Setting";
            // 
            // MediaConverter_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(501, 196);
            this.Controls.Add(this.groupBox_Setting);
            this.Controls.Add(this.groupBox_Progress);
            this.Controls.Add(this.button_Start);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "MediaConverter_Form";
            this.Text = "AVI to WAV Converter";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MediaConverter_Form_FormClosing);
            this.groupBox_Progress.ResumeLayout(false);
            this.groupBox_Progress.PerformLayout();
            this.groupBox_Setting.ResumeLayout(false);
            this.groupBox_Setting.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
