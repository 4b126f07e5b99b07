/*
 * Starts the desktop application by loading settings from an INI file beside the executable,
 * allowing only one running instance through a mutex named after the product, showing a setup
 * wizard when the settings are not marked initialized, and then running the main form.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;

using CGLCheckMulti;
using CommonCtrlLib;
using CommonCtrlLibForm;

using CDCHEUnifiedDecodersLib;
using RalriBex;

namespace HybridEncoder
{
    static class Program
    {
        public static ErrorMessage CErrorMessage = new ErrorMessage();

        private static ParseIni CParseIni = new ParseIni();

        /// <summary>
        /// 해당 애플리케이션의 주 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            CParseIni.m_InitFilename = Application.StartupPath + "\\BAEVX1000.ini";
            CParseIni.ReadIniFile();

            using (Mutex m = new Mutex(false, Application.ProductName))
            {
                try
                {
                    // A zero timeout returns at once: true if this process now owns the mutex,
                    // false if another instance holds it.
                    if (m.WaitOne(0, false))
                    {
                        try
                        {
                            GC.KeepAlive(m);

                            // The comparison is case-sensitive, so only exactly "TRUE" skips the
                            // wizard.
                            if (String.Compare(CParseIni.m_Initialized, "TRUE") != 0)
                            {
                                SystemSetupWizard CSystemSetupWizard = new SystemSetupWizard(false);
                                CSystemSetupWizard.ShowDialog();
                            }

                            Application.Run(new BAEVX1000());
                        }
                        finally
                        {
                            // Application.Run blocks until the main form closes, so the mutex is
                            // held for the whole session.
                            m.ReleaseMutex();
                        }
                    }
                    else
                    {
                        CErrorMessage.Show("ER_2005");
                        m.Close();
                    }
                }
                catch
                {
                    // Any exception here shows the same error code as a second instance.
                    CErrorMessage.Show("ER_2005");
                }
            }
        }
    }
}
