//
// DiscImageCreaterオーサリング・マルチプレクサ管理クラス
//
using System;
using System.Collections.Generic;
using System.Linq;

using System.Reflection;
using System.IO;
using System.Threading;

namespace DiscImageCreator
{
    //プロジェクトデータクラス
    public class DICProject
    {
        public List<DICStreamDataBase> strm_list
        {
            get { return m_strm_list; }
            set { m_strm_list = value; }
        }

        public List<DICVideoData> video_list
        {
            get { return m_video_list; }
            set { m_video_list = value; }
        }

        public List<DICAudioData> audio_list
        {
            get { return m_audio_list; }
            set { m_audio_list = value; }
        }

        public String authoring_dir
        {
            get { return m_authoring_dir; }
            set { m_authoring_dir = value; }
        }

        public String mux_dir
        {
            get { return m_mux_dir; }
            set { m_mux_dir = value; }
        }

        //ストリームデータ追加
        public bool Add(DICStreamDataBase data)
        {
            // Routes the stream by coding type: MPEG4 and MPEG2 go to video_list and LPCM goes to
            // audio_list, so the object must be of the matching subclass or the cast throws. Any
            // other type returns false and nothing is stored.
            if (data.stream_coding_type == DICStreamDataBase.STREAM_CODING_TYPE.MPEG4 ||
                data.stream_coding_type == DICStreamDataBase.STREAM_CODING_TYPE.MPEG2)
            {
                m_video_list.Add((DICVideoData)data);
            }
            else if (data.stream_coding_type == DICStreamDataBase.STREAM_CODING_TYPE.LPCM)
            {
                m_audio_list.Add((DICAudioData)data);
            }
            else
            {
                return false;
            }
            // Every accepted stream also goes into strm_list, which keeps the order of Add calls
            // across video and audio; the MUI and parse steps walk this list.
            m_strm_list.Add(data);

            return true;
        }

        /// <summary>
        /// Lists start empty and folders start as empty strings, so ProcInit's path check fails
        /// until both folders are set.
        /// </summary>
        protected List<DICStreamDataBase> m_strm_list = new List<DICStreamDataBase>();
        protected List<DICVideoData> m_video_list = new List<DICVideoData>();
        protected List<DICAudioData> m_audio_list = new List<DICAudioData>();
        protected String m_authoring_dir = "";
        protected String m_mux_dir = "";
    }

    //オーサリング・マルチプレクサ管理クラス
    public class DICManager : IDisposable
    {
        /// <summary>
        /// Sleep in milliseconds between polls of the MUI and mux cores.
        /// </summary>
        const int WAIT_INTERVAL = 1;

        /// <summary>
        /// CANCEL is set by a stage whose polling loop saw the stop flag; ThreadProc checks for it
        /// after each stage.
        /// </summary>
        public enum DIC_PROC
        {
            WAIT,       //停止中
            INIT,       //初期化中
            MUI,        //MUI処理中
            AUTHORING,  //オーサリング処理中
            MUX,        //マルチプレクサ処理中
            DONE,       //すべて完了
            CANCEL,     //キャンセル中
        };

        //動作状況
        public class DIC_STATUS
        {
            public DIC_PROC proc
            {
                get { return m_proc; }
                // Each setter locks the status object itself, which is the same lock GetStatus
                // takes, so a snapshot never overlaps a single write; getters do not lock.
                set { lock (this) { m_proc = value; } }
            }

            public DIC_RC err_code
            {
                get { return m_err_code; }
                set { lock (this) { m_err_code = value; } }
            }
            
            public int progress
            {
                get { return m_progress; }
                set { lock (this) { m_progress = value; } }
            }

            public MUI.MUIStatusMsg mui_status
            {
                get { return m_mui_status; }
                set { lock (this) { m_mui_status = value; } }
            }

            public Mux.Ctrl.StatusMsg mux_status
            {
                get { return m_mux_status; }
                set { lock (this) { m_mux_status = value; } }
            }

            protected DIC_PROC m_proc;
            protected int m_progress;
            protected DIC_RC m_err_code;
            protected MUI.MUIStatusMsg m_mui_status;
            protected Mux.Ctrl.StatusMsg m_mux_status;
            protected int m_progress_base;

            /// <summary>
            /// Copies every field except m_progress_base from the given status into this one;
            /// GetStatus calls it while holding the source's lock.
            /// </summary>
            public void Set(ref DIC_STATUS status)
            {
                m_proc = status.proc;
                m_err_code = status.m_err_code;
                m_progress = status.m_progress;
                m_mui_status = status.m_mui_status;
                m_mux_status = status.m_mux_status;
            }
        }

        //動作状況を取得
        public void GetStatus(ref DIC_STATUS status)
        {
            // The caller's own DIC_STATUS receives a copy, so its values change only on the next
            // call; the lock is taken on the current m_status, and Start replaces that object.
            lock (m_status)
            {
                status.Set(ref m_status);
            }
        }

        //プログレス設定
        protected void SetProgress(int progress)
        {
            //工程別に調整
            switch (m_status.proc)
            {
                // Maps a stage's 0-100 value onto the overall bar by the current proc: INIT 0-5,
                // MUI 5-45, AUTHORING 45-50, MUX 50-100. For example, 55 during MUX gives
                // (int)27.5 + 50 = 77. Because proc picks the band, proc must be set before the
                // stage reports progress.
                case DIC_PROC.INIT:         //初期処理(5%)
                    m_status.progress = (int)(progress * 0.05);
                    break;
                case DIC_PROC.MUI:          //MUI処理(40%)
                    m_status.progress = (int)(progress * 0.40) + 5;
                    break;
                case DIC_PROC.AUTHORING:    //オーサリング処理(5%)
                    m_status.progress = (int)(progress * 0.05) + 45;
                    break;
                case DIC_PROC.MUX:          //マルチプレクサ処理(50%)
                    m_status.progress = (int)(progress * 0.50) + 50;
                    break;
                case DIC_PROC.DONE:         //完了
                    m_status.progress = progress;
                    break;
                // WAIT and CANCEL pass the value through unscaled; Start's SetProgress(0) on a
                // fresh status lands here.
                default:
                    m_status.progress = progress;
                    break;
            }
        }

        protected DIC_STATUS m_status = new DIC_STATUS();
        /// <summary>
        /// Set by Cancel and read by the polling loops in ProcMui and ProcMux on the worker thread;
        /// Start clears it.
        /// </summary>
        protected bool m_stop_flag;
        protected String m_template_auth_path;
        protected String m_template_mux_path;

        //コンストラクタ
        public DICManager()
        {
            // Template folders are resolved beside the entry assembly, under template\authoring
            // and template\mux.
            Assembly Asm = System.Reflection.Assembly.GetEntryAssembly();

            //オーサリングテンプレートフォルダのパス
            m_template_auth_path = Path.GetDirectoryName(Asm.Location) + "\\template\\authoring";

            //マルチプレクサテンプレートフォルダのパス
            m_template_mux_path = Path.GetDirectoryName(Asm.Location) + "\\template\\mux";
        }

        //終了処理
        public void Dispose()
        {
            // Only raises the stop flag and does not wait for the worker thread to finish.
            Cancel();
        }

        //オーサリング開始
        public DIC_RC Start(DICProject proj)
        {
            // Clears the stop flag and gives the run a fresh status object whose proc is WAIT, the
            // enum's 0 member.
            m_stop_flag = false;

            m_status = new DIC_STATUS();
            SetProgress(0);

            //スレッド開始
            ThreadPool.QueueUserWorkItem(new WaitCallback(ThreadProc), proj);

            // Returns at once. The outcome is seen only through GetStatus: proc reaches DONE on
            // success, err_code is set on failure with proc left at the failing stage, and proc
            // becomes CANCEL after a cancel.
            return DIC_RC.S_OK;
        }

        //オーサリングキャンセル
        public DIC_RC Cancel()
        {
            //スレッド終了
            m_stop_flag = true;

            // The flag takes effect only when a polling loop in ProcMui or ProcMux next sees it;
            // ProcInit and ProcAuthoring run to their end first.
            return DIC_RC.S_OK;
        }

        //スレッド処理
        public void ThreadProc(Object obj)
        {
            // Runs the four stages in order, setting each stage's proc before its call so that
            // SetProgress scales into the right band. Any exception ends the run with E_EXCEPTION.
            try
            {
                DIC_RC rc = DIC_RC.S_OK;
                DICProject proj = (DICProject)obj;

                //初期処理
                m_status.proc = DIC_PROC.INIT;
                rc = ProcInit(proj);
                if (rc !=DIC_RC.S_OK )
                {
                    // The error is recorded and proc stays at the failing stage.
                    m_status.err_code = rc;

                    return;
                }

                //キャンセル
                if (m_status.proc == DIC_PROC.CANCEL)
                {
                    // A cancelling stage sets proc to CANCEL and returns the core's cancel result;
                    // when that result is S_OK, this check is what stops the run without an error
                    // code.
                    return;
                }

                //MUI処理開始
                m_status.proc = DIC_PROC.MUI;
                rc = ProcMui(proj);
                if (rc != DIC_RC.S_OK)
                {
                    m_status.err_code = rc;

                    return;
                }

                //キャンセル
                if (m_status.proc == DIC_PROC.CANCEL)
                {
                    return;
                }

                //オーサリング処理
                m_status.proc = DIC_PROC.AUTHORING;
                rc = ProcAuthoring(proj);
                if (rc != DIC_RC.S_OK)
                {
                    m_status.err_code = rc;

                    return;
                }

                //キャンセル
                if (m_status.proc == DIC_PROC.CANCEL)
                {
                    return;
                }

                //マルチプレクサ処理
                m_status.proc = DIC_PROC.MUX;
                rc = ProcMux(proj);
                if (rc != DIC_RC.S_OK)
                {
                    m_status.err_code = rc;

                    return;
                }

                //キャンセル
                if (m_status.proc == DIC_PROC.CANCEL)
                {
                    return;
                }

                //完了
                m_status.proc = DIC_PROC.DONE;
                // Under DONE the value passes through unscaled, so the bar ends at exactly 100.
                SetProgress(100);
            }
            catch
            {
                m_status.err_code = DIC_RC.E_EXCEPTION;
            }
        }

        //初期処理
        private DIC_RC ProcInit(DICProject proj)
        {
            SetProgress(0);

            //フォルダパスチェック
            if (String.IsNullOrEmpty(proj.authoring_dir) ||
                String.IsNullOrEmpty(proj.mux_dir))
            {
                return DIC_RC.E_PROJ_FILE_PATH;
            }

            //フレームレート、ビデオ形式、アスペクト比チェック
            if (proj.video_list.Count != 1)
            {
                return DIC_RC.E_PROJ_VIDEO_COUNT;
            }

            // A byte value of 0 is each enum's UNKNOWN member, so an unset frame rate, format or
            // aspect ratio fails here.
            if ((byte)proj.video_list[0].frame_rate == 0)
            {
                return DIC_RC.E_PROJ_FRAME_RATE;
            }

            if ((byte)proj.video_list[0].video_format == 0)
            {
                return DIC_RC.E_PROJ_VIDEO_FMT;
            }

            if ((byte)proj.video_list[0].aspect_ratio == 0)
            {
                return DIC_RC.E_PROJ_ASPECT_RATIO;
            }

            // Audio is optional: zero streams pass, one stream is checked and given the video's
            // clocks per frame, and two or more give E_PROJ_AUDIO_COUNT.
            if (proj.audio_list.Count != 0)
            {
                if (proj.audio_list.Count == 1)
                {
                    //音声形式チェック
                    if ((byte)proj.audio_list[0].audio_presentation_type == 0)
                    {
                        return DIC_RC.E_PROJ_AUDIO_P_TYPE;
                    }
                    if ((byte)proj.audio_list[0].sample_frequency == 0)
                    {
                        return DIC_RC.E_PROJ_SAMPLE_FREQUENCY;
                    }

                    //1フレームあたりのオーディオサンプル数を取得
                    proj.audio_list[0].SetFrameFPS(proj.video_list[0].frame_fps);
                }
                else
                {
                    return DIC_RC.E_PROJ_AUDIO_COUNT;
                }
            }

            // The INIT band is 0-5, so this reports 5 overall.
            SetProgress(100);

            return DIC_RC.S_OK;
        }

        //MUI処理
        private DIC_RC ProcMui(DICProject proj)
        {
            // For each stream, old outputs are deleted and one MUI core pass runs over the whole
            // stream. When a range is set, a second pass writes the cut to a new file and repoints
            // ves_path at it. Each stream gets an equal share of the MUI band.
            DIC_RC rc = DIC_RC.S_OK;
            DICMUI.MUIManager mui_seamless = null;
            DICMUI.MUIManager mui_cut = null;

            try
            {
                SetProgress(0);

                // Integer share per stream: with 3 streams it is 33, so the last stream ends at 99
                // and SetProgress(100) below closes the gap. Streams added through Add put the one
                // required video into strm_list, so the divisor is not zero.
                int mui_percent = 100 / proj.strm_list.Count;
                int progress_base = 0;
                int seamless_percent = 0;
                int cut_percent = 0;
                bool cut_flag;
                String OutPath;

                foreach (DICStreamDataBase dat in proj.strm_list)
                {
                    mui_seamless = null;
                    mui_cut = null;
                    // Reset for each stream, because a stream with a cut shrinks it to 80%.
                    seamless_percent = mui_percent;

                    //既に生成済みのファイルを削除
                    try
                    {
                        System.IO.File.Delete(dat.ves_path);
                        // Side files are named from the stream path with its last three characters
                        // replaced; for example, movie.ves gives movie.mui and movie.xui.
                        // File.Delete does not fail on a missing file, so only other errors map to
                        // E_MUI_DELETE_MUIFILE.
                        System.IO.File.Delete(dat.ves_path.Substring(0, dat.ves_path.Length - 3) + "mui");
                        System.IO.File.Delete(dat.ves_path.Substring(0, dat.ves_path.Length - 3) + "xui");
                    }
                    catch
                    {
                        return DIC_RC.E_MUI_DELETE_MUIFILE;
                    }

                    //プログレス計算用
                    cut_flag = false;

                    // A start of 0 with an end of 0xFFFFFFFF means the whole stream; anything else
                    // asks for a cut. In that case the stream's share is split 80/20 between the
                    // two passes, so a share of 50 becomes 40 and 10.
                    if (dat.start_time != 0 || dat.end_time != 0xFFFFFFFF)
                    {
                        cut_percent = (int)(seamless_percent * 0.20);
                        seamless_percent = (int)(seamless_percent * 0.80);
                        cut_flag = true;
                    }

                    //シームレス範囲指定
                    mui_seamless = new DICMUI.MUIManager();
                    rc = mui_seamless.Start(dat);
                    if (rc != DIC_RC.S_OK)
                    {
                        return rc;
                    }
                    m_status.mui_status = mui_seamless.status;

                    // Polls while the core sends STATUS messages, and also leaves the loop once
                    // StatusNum is no longer S_PROC; the check after the loop decides the result
                    // from the last message type.
                    while (mui_seamless.status.MsgType == MUI.MUIMessageType.STATUS)
                    {
                        //キャンセル
                        if (m_stop_flag )
                        {
                            // Asks the core to cancel, marks proc CANCEL and returns the core's
                            // cancel result.
                            rc = mui_seamless.Cancel();
                            m_status.proc = DIC_PROC.CANCEL;

                            return rc;
                        }

                        //プログレス設定
                        SetProgress((int)(mui_seamless.status.Perc * seamless_percent) + progress_base);
                        m_status.mui_status = mui_seamless.status;

                        //終了
                        if (mui_seamless.status.StatusNum != MUI.MUIStatusCode.S_PROC )
                        {
                            break;
                        }

                        Thread.Sleep(WAIT_INTERVAL);
                    }
                    m_status.mui_status = mui_seamless.status;

                    // A WARNING fails the stage just as an ERROR does.
                    if (mui_seamless.status.MsgType == MUI.MUIMessageType.ERROR ||
                        mui_seamless.status.MsgType == MUI.MUIMessageType.WARNING)
                    {
                        return DIC_RC.E_MUI_CORE_PROC;
                    }

                    if (cut_flag)
                    {
                        //カット編集用の映像素材ファイルパス
                        OutPath = dat.ves_path + ".ves";

                        //既に生成済みのファイルを削除
                        try
                        {
                            // The cut output is the source path plus .ves, so movie.ves becomes
                            // movie.ves.ves, with side files movie.ves.mui and movie.ves.xui.
                            System.IO.File.Delete(OutPath);
                            System.IO.File.Delete(OutPath.Substring(0, OutPath.Length - 3) + "mui"); 
                            System.IO.File.Delete(OutPath.Substring(0, OutPath.Length - 3) + "xui");
                        }
                        catch
                        {
                            return DIC_RC.E_MUI_DELETE_MUIFILE;
                        }

                        //カット編集
                        mui_cut = new DICMUI.MUIManager();
                        rc = mui_cut.StartSetRange(dat, OutPath, dat.frame_fps);
                        if (rc != DIC_RC.S_OK)
                        {
                            return rc;
                        }
                        m_status.mui_status = mui_cut.status;
                        // ves_path now points at the cut file inside the project object, so
                        // ProcAuthoring's VesParse and the later steps read the cut instead of the
                        // source.
                        dat.ves_path = OutPath;

                        //MUI処理終了待ち
                        while (mui_cut.status.MsgType == MUI.MUIMessageType.STATUS)
                        {
                            //キャンセル
                            if (m_stop_flag)
                            {
                                rc = mui_cut.Cancel();
                                m_status.proc = DIC_PROC.CANCEL;

                                return rc;
                            }

                            //プログレス設定
                            SetProgress((int)(mui_cut.status.Perc * cut_percent) + progress_base + seamless_percent);
                            m_status.mui_status = mui_cut.status;

                            //終了
                            if (mui_cut.status.StatusNum != MUI.MUIStatusCode.S_PROC)
                            {
                                break;
                            }

                            Thread.Sleep(WAIT_INTERVAL);
                        }
                        m_status.mui_status = mui_cut.status;

                        if (mui_cut.status.MsgType == MUI.MUIMessageType.ERROR ||
                            mui_cut.status.MsgType == MUI.MUIMessageType.WARNING)
                        {
                            return DIC_RC.E_MUI_CORE_PROC;
                        }
                    }

                    // Advances by the full share whether or not a cut ran, so each stream starts
                    // where the previous one ended.
                    progress_base += mui_percent;
                }

                SetProgress(100);
            }
            finally
            {
                mui_seamless = null;
                mui_cut = null;
            }
            return rc;
        }

        //オーサリング処理
        private DIC_RC ProcAuthoring(DICProject proj)
        {
            // The steps report 0, 50, 70, 90 and 100 within this stage, which SetProgress maps to
            // 45, 47, 48, 49 and 50 overall.
            SetProgress(0);

            //テンプレートフォルダのコピー
            try
            {
                // Template files replace same-named files in authoring_dir, and PatchExec moves
                // the old files into a backup subfolder first.
                this.CopyFolder(m_template_auth_path, proj.authoring_dir);
            }
            catch
            {
                return DIC_RC.E_AUTH_COPY_TEMPLATE;
            }

            //映像素材ファイルの解釈
            foreach (DICStreamDataBase dat in proj.strm_list)
            {
                // Every stream's ves_path must parse; the first stream that fails stops authoring.
                if (dat.VesParse() == false)
                {
                    return DIC_RC.E_VES_PARSE;
                }
            }
            SetProgress(50);

            //PlayList作成・書き込み
            DiscImageCreator.DCAuthoring.PlayList.PlayListWriter pl = new
                DiscImageCreator.DCAuthoring.PlayList.PlayListWriter();
            {
                DiscImageCreator.DCAuthoring.PlayList.PlayListCreater pc =
                    new DiscImageCreator.DCAuthoring.PlayList.PlayListCreater(proj);
                {
                    // A null playlist from the creator fails the stage, and so does any exception
                    // while writing MoviePlayList.xml.
                    DiscImageCreator.DCAuthoring.PlayList.mplsData plData = pc.CreateMplsData();
                    if (plData == null)
                    {
                        return DIC_RC.E_AUTH_CREATE_MPLS;
                    }

                    pl.AddPlayList(plData);
                    try
                    {
                        pl.CreateXML(proj.authoring_dir + "\\MoviePlayList.xml");
                    }
                    catch
                    {
                        return DIC_RC.E_AUTH_CREATE_MPLS;
                    }
                    SetProgress(70);
                }
            }

            //Clip作成・書込み
            DiscImageCreator.DCAuthoring.Clip.ClipWriter cw = new
                DiscImageCreator.DCAuthoring.Clip.ClipWriter();
            {
                DiscImageCreator.DCAuthoring.Clip.ClipCreater cc =
                    new DiscImageCreator.DCAuthoring.Clip.ClipCreater(proj);
                {
                    // A null clip gives E_AUTH_CREATE_CLIP, while a failure writing
                    // CLIPDescriptor.xml gives E_AUTH_CREATE_CLIP_XML.
                    DiscImageCreator.DCAuthoring.Clip.clipData clData = cc.CreateClipData();
                    if (clData == null)
                    {
                        return DIC_RC.E_AUTH_CREATE_CLIP;
                    }

                    cw.AddClip(clData);
                    try
                    {
                        cw.CreateXML(proj.authoring_dir + "\\CLIPDescriptor.xml");
                    }
                    catch
                    {
                        return DIC_RC.E_AUTH_CREATE_CLIP_XML;
                    }
                    SetProgress(90);
                }
            }

            //XMLの文字列置換
            DiscImageCreator.DCAuthoring.StrReplace stREp = new
                DiscImageCreator.DCAuthoring.StrReplace(proj.authoring_dir);
            {
                // Runs over authoring_dir after both XML files are written; any exception it
                // throws is not caught here and reaches ThreadProc's E_EXCEPTION.
                stREp.StrReplace_start();
                SetProgress(100);
                return DIC_RC.S_OK;
            }
        }//ProcAuthoring()

        //マルチプレクサ処理
        private DIC_RC ProcMux(DICProject proj)
        {
            // Copies the mux template into authoring_dir, starts the mux core on
            // ProjectDefinition.xml there, and polls until the core leaves the proceeding state or
            // reports finish.
            DIC_RC rc = DIC_RC.S_OK;
            DiscImageCreator.DCMux.MuxManager m_mux = null;

            // Shares of the stage's 0-100 scale: 5 for the template copy, then 50 for M2TS, 10 for
            // ISO and 35 for UDF, summing to 100. FINISH_ISOMUX gives 65, which maps to (int)32.5
            // + 50 = 82 overall.
            int progress_base = 5;
            int m2ts_percent = 50;
            int iso_percent = 10;
            int udf_percent = 35;

            //テンプレートフォルダのコピー
            try
            {
                this.CopyFolder(m_template_mux_path, proj.authoring_dir);
            }
            catch
            {
                return DIC_RC.E_MUX_COPY_TEMPLATE;
            }

            SetProgress(progress_base);

            m_mux = new DiscImageCreator.DCMux.MuxManager();
            // If start fails, its result code is returned before the status loop below.
            rc = m_mux.Start(proj.authoring_dir + "\\ProjectDefinition.xml");
            if (rc != DIC_RC.S_OK)
            {
                return rc;
            }

            while (m_mux.status.MsgType == Mux.Ctrl.MessageType.MESSAGE_PROCEEDING)
            {
                //キャンセル
                if (m_stop_flag)
                {
                    // Asks the core to cancel, marks proc CANCEL and returns the core's cancel
                    // result.
                    rc = m_mux.Cancel();
                    m_status.proc = DIC_PROC.CANCEL;

                    return rc;
                }

                //終了
                if (m_mux.status.StatusNum == MuxCommon.MuxStatusCode.MUXSTATUSCODE_RUNNINGFINISH_)
                {
                    // Breaking here leaves MsgType as the last message set it; after the loop,
                    // only ERROR and INFORMATION count as failure.
                    break;
                }

                // While Perc is positive, the running phase code picks the offset; at zero, a
                // phase's finish code jumps straight to that phase's end.
                if (m_mux.status.Perc > 0)
                {
                    if (m_mux.status.StatusNum == MuxCommon.MuxStatusCode.MUXSTATUSCODE_RUNNING_M2TSMUX)
                    {
                        SetProgress((int)(m_mux.status.Perc * m2ts_percent) + progress_base);
                    }
                    else if (m_mux.status.StatusNum == MuxCommon.MuxStatusCode.MUXSTATUSCODE_RUNNING_ISOMUX)
                    {
                        SetProgress((int)(m_mux.status.Perc * iso_percent) + progress_base + m2ts_percent);
                    }
                    else if (m_mux.status.StatusNum == MuxCommon.MuxStatusCode.MUXSTATUSCODE_RUNNING_UDFMUX)
                    {
                        SetProgress((int)(m_mux.status.Perc * udf_percent) + progress_base + m2ts_percent + iso_percent);
                    }
                }
                else
                {
                    if (m_mux.status.StatusNum == MuxCommon.MuxStatusCode.MUXSTATUSCODE_FINISH_M2TSMUX)
                    {
                        SetProgress(m2ts_percent + progress_base);
                    }
                    else if (m_mux.status.StatusNum == MuxCommon.MuxStatusCode.MUXSTATUSCODE_FINISH_ISOMUX)
                    {
                        SetProgress(progress_base + m2ts_percent + iso_percent);
                    }
                    else if (m_mux.status.StatusNum == MuxCommon.MuxStatusCode.MUXSTATUSCODE_FINISH_UDFMUX)
                    {
                        SetProgress(progress_base + m2ts_percent + iso_percent + udf_percent);
                    }
                }

                m_status.mux_status = m_mux.status;

                Thread.Sleep(WAIT_INTERVAL);
            }
            m_status.mux_status = m_mux.status;

            // INFORMATION messages are treated as failure, the same as ERROR.
            if (m_mux.status.MsgType == Mux.Ctrl.MessageType.MESSAGE_ERROR ||
                m_mux.status.MsgType == Mux.Ctrl.MessageType.MESSAGE_INFORMATION)
            {
                    return DIC_RC.E_MUX_CORE_PROC;
            }

            SetProgress(100);

            return rc;
        }

        //フォルダのコピー
        private void CopyFolder(string a_source, string a_destination)
        {
            //コピー先のディレクトリがなければ作成
            if (Directory.Exists(a_destination) == false)
            {
                // Recursive: subfolders are created and copied depth-first, then this folder's own
                // files go through PatchExec.
                Directory.CreateDirectory(a_destination);
            }

            //フォルダ以下のすべてのフォルダを取得
            string[] sourceSubDir = Directory.GetDirectories(a_source);

            foreach (string dirPath in sourceSubDir)
            {
                //サブフォルダの相対パス
                string temp_base = dirPath.Substring(a_source.Length);
                // temp_base is the subfolder path relative to a_source with its leading separator,
                // such as \BDMV, so appending it to both roots mirrors the tree.
                Directory.CreateDirectory(a_destination + temp_base);

                if (Directory.Exists(dirPath) == true)
                {
                    this.CopyFolder(a_source + temp_base, a_destination + temp_base);
                }
            }

            //素材データを貼り込み
            PatchExec(a_source, a_destination);
        }

        /// <summary>
        /// For each source file, a destination file with the same name, compared ignoring case, is
        /// moved into a_destination\backup before the source is copied in. An earlier backup of
        /// that name is deleted first. File.Copy runs without overwrite, so the move is what frees
        /// the name, and a failing move or copy throws to the caller.
        /// </summary>
        private void PatchExec(string a_source, string a_destination)
        {
            //コピー元・コピー先のフォルダ情報
            DirectoryInfo source = new DirectoryInfo(a_source);
            DirectoryInfo destination = new DirectoryInfo(a_destination);

            //コピー元のファイルリスト
            FileInfo[] sourceFile = source.GetFiles();

            //コピー先のファイルリスト
            FileInfo[] desitinationFile = destination.GetFiles();

            foreach (FileInfo sourceFi in sourceFile)
            {
                foreach (FileInfo desitinationFi in desitinationFile)
                {
                    if (String.Compare(sourceFi.Name, desitinationFi.Name, true) == 0)
                    {
                        //コピー先のファイル名が同名なら差分ディレクトリにファイル待避
                        String temp_backUp = a_destination + "\\" + "backup";

                        if (Directory.Exists(temp_backUp) == false)
                        {
                            Directory.CreateDirectory(temp_backUp);
                        }

                        String temp_dst = temp_backUp + "\\" + desitinationFi.Name;

                        if (File.Exists(temp_dst) == true)
                        {
                            File.Delete(temp_dst);
                        }

                        //差分ファイル待避
                        File.Move(desitinationFi.FullName, temp_dst);
                        // Only the first name match is moved before moving on to the copy.
                        break;
                    }
                }

                //素材フォルダのファイルコピー
                String temp_src = a_destination + "\\" + sourceFi.Name;
                File.Copy(sourceFi.FullName, temp_src);
            }
        }
    }//DICManager
}
