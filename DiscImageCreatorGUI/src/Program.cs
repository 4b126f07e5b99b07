/*
 * Runs the main form only if a mutex named after the product can be taken at once, so a second
 * running copy exits, and stops before the message loop if DongleCheck returns false.
 */
using System;
using System.Windows.Forms;

namespace DiscImageCreatorGUI
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            string app = Application.ProductName;
            System.Threading.Mutex mt = new System.Threading.Mutex(false, app);

            if (mt.WaitOne(0, false))
            {
                var form = new DiscImageCreator();
                if (form.DongleCheck() == false)
                {
                    return;
                }
                Application.Run(form);
            }

            // Keeps the mutex reachable until Application.Run returns, so it is not collected and
            // released while the form is open.
            GC.KeepAlive(mt);

            mt.Close();
        }
    }
}
