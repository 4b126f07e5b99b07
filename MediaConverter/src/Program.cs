/*
 * Starts the Windows Forms application on a single-threaded apartment thread and runs
 * MediaConverter_Form as its main window until that form closes.
 */
using System;
using System.Windows.Forms;

namespace MediaConverter
{
    static class Program
    {
        // The main entry point for the application.
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MediaConverter_Form());
        }
    }
}
