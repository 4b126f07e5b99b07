// Stand-in for ResultViewApp.exe, the external Result View viewer that the main program starts
// from its own folder (and looks for by the process name "resultviewapp"): a plain window.
using System;
using System.Windows.Forms;

namespace ResultViewApp
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Form form = new Form();
            form.Name = "ResultViewApp";
            form.Text = "Result View";
            form.ClientSize = new System.Drawing.Size(480, 320);
            Application.Run(form);
        }
    }
}
