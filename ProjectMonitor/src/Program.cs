/*
 * Starts a Windows Forms app that puts an icon with a context menu in the tray and runs a
 * ProjectMonitorParent form whose mode comes from the first command-line argument. Main sets the
 * ini file path, creates a Program instance whose constructor builds the menu and shows the icon,
 * then builds the form and stores it in the static ProjectMonitorParentFrm. The message loop runs
 * only if the form's DongleCheck succeeds. The tray double-click and the show menu item share
 * ShowForm. The exit item quits only when the form's GetEncodeJobStatus returns true.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using CommonCtrlLib;
using CommonCtrlLibForm;

namespace ProjectMonitor
{
    public class Program: IDisposable
    {
        public static ProjectMonitorParent ProjectMonitorParentFrm;
        private static ParseIni CParseIni = new ParseIni();
        public static ErrorMessage CErrorMessage = new ErrorMessage();
        // NotifyIcon クラスのインスタンスを作成
        private MenuItem menuShowForm = new MenuItem();
        private MenuItem menuLine = new MenuItem();
        private MenuItem menuExit = new MenuItem();
        private ContextMenu contextMenu = new ContextMenu();
        private NotifyIcon notifyIcon = new NotifyIcon();

        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // The ini path is built from the executable's folder. For example, a startup path
                // of C:\App gives C:\App\BAEVX1000.ini. It is set before the Program and the form
                // are created.
                CParseIni.m_InitFilename = Application.StartupPath  + "\\" + "BAEVX1000.ini";

                // The using block makes Dispose run when Application.Run returns or when Main
                // returns early, so the tray icon is hidden in both cases.
                using (Program notifyIcon1 = new Program())
                {
                    ProjectMonitorParent CProjectMonitorParent = null;
                   
                    // With no arguments the form is built in "Encode" mode; otherwise only args[0]
                    // is used and any further arguments are ignored.
                    if(args.Length == 0)
                    {
                         CProjectMonitorParent = new ProjectMonitorParent("Encode");
                    }
                    else
                    {
                         CProjectMonitorParent = new ProjectMonitorParent(args[0]);
                    }
                    // Exit and Show form read the running form from here.
                    ProjectMonitorParentFrm = CProjectMonitorParent;


                    // A failed dongle check returns before the message loop starts, so the form is
                    // never run.
                    if(!CProjectMonitorParent.DongleCheck())
                    {
                        return;  
                    }

                    Application.Run(CProjectMonitorParent);
                }

            }
            catch
            {
                 // Any exception thrown during startup or inside the message loop is reported with
                 // the generic ER_9999 code, and then Main ends.
                 CErrorMessage.Show("ER_9999");
            }
        }

        public Program()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            CreateMenu();
            CreateNotifyIcon();
        }

        private void CreateMenu()
        {
            // メニュー項目のテキストを指定
            menuShowForm.Text = "フォームを表示(&S)";
            // メニューが選択された時のイベント・ハンドラを指定
            menuShowForm.Click += new EventHandler(menuShowForm_Click);
            // メニュー項目をコンテキスト・メニューに追加
            this.contextMenu.MenuItems.Add(menuShowForm);

            // 横線
            menuLine.Text = "-";
            // メニュー項目をコンテキスト・メニューに追加
            this.contextMenu.MenuItems.Add(menuLine);

            // メニュー項目のテキストを指定
            menuExit.Text = "終了(&X)";
            // メニューが選択された時のイベント・ハンドラを指定
            menuExit.Click += new EventHandler(menuExit_Click);
            // メニュー項目をコンテキスト・メニューに追加
            this.contextMenu.MenuItems.Add(menuExit);
        }

        private void CreateNotifyIcon()
        {
            // 指定したアイコン・リソースを NotifyIcon クラスにセット
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            // The icon is loaded at 16x16 from an embedded resource; if that resource is missing,
            // this throws while the Program is being constructed, and Main's catch handles it.
            this.notifyIcon.Icon = new Icon(myAssembly.GetManifestResourceStream("ProjectMonitor.App-icon.ico"), 16, 16);
            // アイコンがタスクトレイに格納されているときの表示テキスト
            this.notifyIcon.Text = "BAE-VX1000 Project Monitor";
            this.notifyIcon.ContextMenu = this.contextMenu;
            // イベント・ハンドラ指定
            this.notifyIcon.DoubleClick += new EventHandler(notifyIcon_DoubleClick);
            // アイコンを表示する
            this.notifyIcon.Visible = true;
        }

        private void notifyIcon_DoubleClick(object sender, EventArgs e)
        {
            // フォームを表示
            ShowForm();
        }

        private void menuShowForm_Click(object sender, EventArgs e)
        {
            // フォームを表示
            ShowForm();
        }

        private void menuExit_Click(object sender, EventArgs e)
        {
            // This relies on Main having set ProjectMonitorParentFrm; when the status is false,
            // the app keeps running and shows a warning instead.
            if(ProjectMonitorParentFrm.GetEncodeJobStatus())
            {
                Application.Exit();
            }
            else
            {
                MessageBox.Show("It cannot be finished so that there is a project carrying out."
                        ,"BAE-VX1000"
                        ,MessageBoxButtons.OK
                        ,MessageBoxIcon.Hand);
            }
        }

        private void ShowForm()
        {
            // A closed form is disposed and cannot be shown again, so a new one is built in "ICON"
            // mode and the static reference is replaced; later exit checks then use the new form.
            if (ProjectMonitorParentFrm == null || ProjectMonitorParentFrm.IsDisposed)
            {
                ProjectMonitorParentFrm = new ProjectMonitorParent("ICON");
                ProjectMonitorParentFrm.Show();
            }
            else
            {
                // Making the form visible and activating it before restoring WindowState brings a
                // hidden or minimized form to the front at normal size.
                ProjectMonitorParentFrm.Visible = true;
                ProjectMonitorParentFrm.Activate();
                ProjectMonitorParentFrm.WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// Dispose only hides the tray icon; Main's using block is what calls it.
        /// </summary>
        public void Dispose()
        {
            // タスクトレイアイコン非表示、
            this.notifyIcon.Visible = false;
        }
    }
}
