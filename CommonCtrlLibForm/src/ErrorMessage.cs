/*
 * Holds the single code-to-text table and turns a code into a modal error window. GetMessageText
 * is the only lookup path: Show builds its first two lines from it, and ErrorLookup fills its list
 * from MessageTable's keys and calls it as well. Show creates, shows and disposes a fresh form on
 * every call, so an instance keeps no state and can be reused. Because the table is a
 * SortedDictionary of strings, keys come out in string order, not numeric order. For example,
 * "ER_12001" sorts before "ER_2001", and the lookup list shows them in that order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CommonCtrlLibForm
{
    /// <summary>
    /// Shows an error by its code: a modal window with the code, the code's text and the detail
    /// that the caller adds. The text table is the one that ErrorLookup reads too.
    /// </summary>
    public class ErrorMessage
    {
        /// <summary>One line per code that the programs show.</summary>
        public static readonly SortedDictionary<string, string> MessageTable = new SortedDictionary<string, string>
        {
            { "ER_0002", "The settings could not be read." },
            { "ER_0003", "The settings could not be shown." },
            { "ER_0004", "The settings could not be saved." },
            { "ER_0005", "Mail is on but no event to send it for is selected." },
            { "ER_0006", "A mail setting is missing or not valid." },
            { "ER_12001", "Enter the host name of the encoder PC." },
            { "ER_12002", "Enter the priority." },
            { "ER_12003", "The encoder PC's performance could not be read." },
            { "ER_12004", "The encoder PC could not be connected." },
            { "ER_12005", "The password and its confirmation differ." },
            { "ER_12006", "Wait until the connection ends before closing." },
            { "ER_12007", "Enter the number of processes." },
            { "ER_12008", "The priority must be 50 or more." },
            { "ER_12009", "Enter the IP address of the encoder PC." },
            { "ER_13007", "A required field is empty." },
            { "ER_13008", "The folder does not exist." },
            { "ER_13009", "Select a still picture." },
            { "ER_13010", "The still picture file does not exist." },
            { "ER_13011", "The duration of the still picture is not valid." },
            { "ER_13012", "Select a movie source." },
            { "ER_13013", "The movie source file does not exist." },
            { "ER_13017", "This profile and level need another value." },
            { "ER_14001", "Preprocessing is running: the window cannot be closed now." },
            { "ER_14002", "The pulldown data could not be exported." },
            { "ER_14003", "There is no pulldown data to export." },
            { "ER_14004", "The pulldown data could not be imported." },
            { "ER_14005", "There is no scene-change data to export." },
            { "ER_14006", "Preprocessing failed." },
            { "ER_2001", "Setting files or folders are missing." },
            { "ER_2002", "Close the other windows first." },
            { "ER_2003", "The licence key could not be checked." },
            { "ER_2005", "The program is already running." },
            { "ER_21001", "The frame is outside the source." },
            { "ER_21002", "The pulldown pattern of this frame does not allow the change." },
            { "ER_21003", "This frame already holds a division point." },
            { "ER_21004", "The scene-change record could not be written." },
            { "ER_23001", "The average bit rate is above the maximum bit rate." },
            { "ER_23003", "This video format needs another aspect ratio." },
            { "ER_23004", "This video format does not fit the profile and level." },
            { "ER_23006", "A number is not entered." },
            { "ER_3001", "The range is empty." },
            { "ER_3002", "The jump list could not be saved." },
            { "ER_3003", "The jump list could not be read." },
            { "ER_3004", "There are no encoded files to review." },
            { "ER_3005", "The encode manager could not be started." },
            { "ER_3006", "The jump list could not be updated." },
            { "ER_3007", "This item cannot be changed." },
            { "ER_3008", "No project is open." },
            { "ER_3009", "The job could not be added to the job list." },
            { "ER_3010", "The job list could not be read." },
            { "ER_3011", "The customize data could not be imported." },
            { "ER_3012", "The customize data could not be exported." },
            { "ER_3013", "A source file does not exist." },
            { "ER_3014", "The decoder could not be set up." },
            { "ER_3015", "The decoder could not be started." },
            { "ER_3016", "The check point could not be set." },
            { "ER_5001", "The pulldown file could not be imported." },
            { "ER_5002", "The pulldown pattern file could not be read." },
            { "ER_5003", "The pulldown pattern file could not be reloaded." },
            { "ER_5004", "The pulldown pattern could not be updated." },
            { "ER_5005", "The range is empty." },
            { "ER_8002", "The entry could not be added." },
            { "ER_9999", "An unexpected error occurred." },
            { "ER_DIC_FB1000001", "A stream index could not be read." },
            { "ER_DIC_FB1500001", "The WAV file could not be opened." },
            { "ER_DIC_FB1500002", "The WAV file could not be read." },
            { "ER_DIC_FB1500003", "The WAV format is not supported (48 kHz, 16, 20 or 24 bit, 1 to 8 channels)." },
            { "ER_DIC_FB1600001", "Select the output folder." },
            { "ER_DIC_FB1600002", "Add exactly one video stream." },
            { "ER_DIC_FB1600003", "Add at most one audio stream." },
            { "ER_DIC_FB1670001", "The video's frame rate is not set." },
            { "ER_DIC_FB1670002", "The video's format is not set." },
            { "ER_DIC_FB1670003", "The video's aspect ratio is not set." },
            { "ER_DIC_FB1680001", "The audio's channels are not set." },
            { "ER_DIC_FB1680002", "The audio's sample rate is not set." },
            { "ER_DIC_FB1700001", "A stream is not in the format that was set." },
            { "ER_DIC_FB1700002", "The start or end time of the video is not valid." },
            { "ER_DIC_FB1700003", "The start or end time of the audio is not valid." },
            { "ER_DIC_FB1700004", "An old stream index could not be deleted." },
            { "ER_DIC_FB1770001", "Stream indexing could not start." },
            { "ER_DIC_FB1770002", "Stream indexing could not be cancelled." },
            { "ER_DIC_FB1770003", "Stream indexing failed." },
            { "ER_DIC_FB1770004", "A stream could not be added to the index." },
            { "ER_DIC_FB1770005", "The stream index could not be cut to its range." },
            { "ER_DIC_FB1820001", "The playlist could not be created." },
            { "ER_DIC_FB1820002", "The clip could not be created." },
            { "ER_DIC_FB1820003", "The playlist file could not be written." },
            { "ER_DIC_FB1820004", "The clip descriptor file could not be written." },
            { "ER_DIC_FB1820005", "The authoring template could not be copied." },
            { "ER_DIC_FB1900001", "The mux template could not be copied." },
            { "ER_DIC_FB1970001", "The multiplexer could not start." },
            { "ER_DIC_FB1970002", "The multiplexer could not be cancelled." },
            { "ER_DIC_FB1970003", "The multiplexer failed." },
            { "ER_DIC_FB3FFFFFF", "An unexpected error occurred while creating the disc image." },
            { "ER_GUI_06008", "The source file does not exist." },
            { "ER_GUI_06009", "The decoder could not be set up." },
            { "ER_GUI_06010", "The preview could not be set up." },
            { "ER_GUI_06011", "The decoder could not be started." },
            { "ER_MCC_100001", "A parameter is missing." },
            { "ER_MCC_100002", "A parameter is not valid." },
            { "ER_MCC_100003", "The converter was called in the wrong order." },
            { "ER_MCC_100004", "The converter could not be initialized." },
            { "ER_MCC_100005", "The converter is not prepared." },
            { "ER_MCC_100006", "The conversion could not be started." },
            { "ER_MCC_100007", "The conversion could not be stopped." },
            { "ER_MCC_100008", "The input file could not be loaded." },
            { "ER_MCC_100009", "The output file could not be created." },
            { "ER_MCC_10000A", "The input could not be connected." },
            { "ER_MCC_10000B", "The output file path could not be set." },
            { "ER_MCC_10000C", "The WAV writer could not be loaded." },
            { "ER_MCC_10000D", "The WAV file would be too large." },
            { "ER_MCC_10000E", "The progress could not be read." },
            { "ER_MCC_10000F", "The duration could not be read." },
            { "ER_MCC_100010", "The conversion failed." },
            { "ER_MCC_100011", "The input file path is not valid." },
            { "ER_MCC_100012", "The output file path is not valid." },
            { "ER_MCC_100013", "The input file does not exist." },
            { "ER_MCC_100014", "The input holds no PCM audio that can be converted." },
            { "ER_MCC_300001", "An unexpected converter error occurred." },
        };

        /// <summary>The code's text, or "" for a code that the table doesn't hold.</summary>
        public static string GetMessageText(string code)
        {
            string text;
            // TryGetValue keeps an unknown code from throwing, and the empty string stands for
            // "not found", which ErrorLookup tests through Length. A null code still throws
            // ArgumentNullException, because SortedDictionary rejects null keys.
            return MessageTable.TryGetValue(code, out text) ? text : "";
        }

        /// <summary>
        /// Shows the code and its text with no detail line, the same as Show(code, "").
        /// </summary>
        public void Show(string code)
        {
            Show(code, "");
        }

        /// <summary>
        /// Blocks until the user closes the window, because it uses ShowDialog, and returns
        /// nothing. The code must not be null, since GetMessageText passes it straight to the
        /// dictionary.
        /// </summary>
        public void Show(string code, string detail)
        {
            // Lines are joined with "\r\n" because a multiline TextBox breaks lines only on that
            // pair. Show("ER_3008", "job.xml") gives "ER_3008", "No project is open." and
            // "job.xml" on three lines. An unknown code gives the code followed by an empty second
            // line.
            string message = code + "\r\n" + GetMessageText(code);
            // A null or empty detail adds no third line, so Show(code) ends right after the table
            // text.
            if (!String.IsNullOrEmpty(detail))
            {
                message += "\r\n" + detail;
            }
            // The using block disposes the form after ShowDialog returns. A modal form is only
            // hidden when it closes, not disposed, so without this every call would leave a window
            // handle behind. Disposing the form also disposes the text box and the button in its
            // Controls.
            using (Form form = new Form())
            {
                form.Name = "ErrorMessage";
                form.Text = "Error";
                // A fixed border with no minimize or maximize box keeps the window at the 400 by
                // 160 client size that the control bounds below are laid out for.
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                // The window is centered on the screen rather than on a parent, because ShowDialog
                // is given no owner here.
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ClientSize = new Size(400, 160);
                // The text box and the button are created on every call and belong to this one
                // form only.
                TextBox textBox = new TextBox();
                textBox.Name = "textBox_ErrorMessage";
                textBox.Multiline = true;
                textBox.ReadOnly = true;
                // The vertical scroll bar lets a long detail be read inside the fixed
                // 105-pixel-high box. The text is read-only but can still be selected and copied.
                textBox.ScrollBars = ScrollBars.Vertical;
                // Layout keeps a 10-pixel margin. The box spans 10 to 390 across and 10 to 115
                // down, and the button spans 125 to 150 down, leaving 10 below it in the 160-pixel
                // client area. The button's right edge, 315 + 75 = 390, lines up with the box.
                textBox.SetBounds(10, 10, 380, 105);
                textBox.Text = message;
                Button button = new Button();
                button.Text = "OK";
                // Setting DialogResult to OK makes a click close the modal window without any
                // Click handler.
                button.DialogResult = DialogResult.OK;
                button.SetBounds(315, 125, 75, 25);
                form.Controls.Add(textBox);
                form.Controls.Add(button);
                // AcceptButton lets Enter close the window as well, the same as clicking OK.
                form.AcceptButton = button;
                // The result of ShowDialog is not used, so OK, Enter and the title-bar close
                // button all simply end the call.
                form.ShowDialog();
            }
        }
    }
}
