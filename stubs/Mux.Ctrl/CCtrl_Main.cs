// Stand-in for the multiplexer engine Mux.Ctrl (m2ts, ISO and UDF muxing of an authoring project).
// Plain: Start reads the ProjectDefinition.xml it is given, then a thread of its own reports the
// three stages' progress and their finish through the callback and writes the output image file
// named by the project's <OutputImage> element (a list of the project's files, not a real image).
// Start returns once that thread has made its first report, as an engine's first callback may come
// before Start returns.
using System;
using System.IO;
using System.Threading;
using System.Xml;

namespace MuxCommon
{
    public enum MuxStatusCode
    {
        MUXSTATUSCODE_RUNNING_START,
        MUXSTATUSCODE_RUNNING_EXEC,
        MUXSTATUSCODE_RUNNING_M2TSMUX,
        MUXSTATUSCODE_FINISH_M2TSMUX,
        MUXSTATUSCODE_RUNNING_ISOMUX,
        MUXSTATUSCODE_FINISH_ISOMUX,
        MUXSTATUSCODE_RUNNING_UDFMUX,
        MUXSTATUSCODE_FINISH_UDFMUX,
        MUXSTATUSCODE_RUNNINGFINISH_,
    }
}

namespace Mux.Ctrl
{
    using MuxCommon;

    public enum MuxEvent { MUXEVENT_ALL }

    public enum MessageType { MESSAGE_PROCEEDING, MESSAGE_ERROR, MESSAGE_INFORMATION }

    /// <summary>One status report: Perc is the running stage's fraction, 0 to 1.</summary>
    public struct StatusMsg
    {
        public MessageType MsgType;
        public MuxStatusCode StatusNum;
        public float Perc;
    }

    /// <summary>Returns 1 to stop the engine.</summary>
    public delegate int CallBackFunc(StatusMsg StsMsg);

    public class CCtrl_Main
    {
        private Thread m_thread;
        private volatile bool m_cancel;
        private ManualResetEvent m_reported;

        public MuxStatusCode Start(string projXml, CallBackFunc callback, MuxEvent ev)
        {
            m_cancel = false;
            m_reported = new ManualResetEvent(false);
            m_thread = new Thread(() => Run(projXml, callback));
            m_thread.IsBackground = true;
            m_thread.Start();
            m_reported.WaitOne();
            return MuxStatusCode.MUXSTATUSCODE_RUNNING_START;
        }

        public MuxStatusCode Cancel()
        {
            m_cancel = true;
            if (m_thread != null) m_thread.Join();
            return MuxStatusCode.MUXSTATUSCODE_RUNNING_EXEC;
        }

        private void Run(string projXml, CallBackFunc callback)
        {
            string image;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(projXml);
                XmlNode node = doc.SelectSingleNode("//OutputImage");
                if (node == null) throw new InvalidDataException();
                image = node.InnerText.Trim();
            }
            catch (Exception)
            {
                Report(callback, MessageType.MESSAGE_ERROR, MuxStatusCode.MUXSTATUSCODE_RUNNINGFINISH_, 0);
                return;
            }
            MuxStatusCode[,] stages = {
                { MuxStatusCode.MUXSTATUSCODE_RUNNING_M2TSMUX, MuxStatusCode.MUXSTATUSCODE_FINISH_M2TSMUX },
                { MuxStatusCode.MUXSTATUSCODE_RUNNING_ISOMUX, MuxStatusCode.MUXSTATUSCODE_FINISH_ISOMUX },
                { MuxStatusCode.MUXSTATUSCODE_RUNNING_UDFMUX, MuxStatusCode.MUXSTATUSCODE_FINISH_UDFMUX } };
            for (int s = 0; s < 3; s++)
            {
                for (int i = 1; i <= 4; i++)
                {
                    Thread.Sleep(50);
                    if (m_cancel) return;
                    if (Report(callback, MessageType.MESSAGE_PROCEEDING, stages[s, 0], i / 4f) != 0) return;
                }
                Report(callback, MessageType.MESSAGE_PROCEEDING, stages[s, 1], 0);
            }
            try
            {
                string dir = Path.GetDirectoryName(projXml);
                using (StreamWriter w = new StreamWriter(image))
                {
                    foreach (string f in Directory.GetFiles(dir)) w.WriteLine(Path.GetFileName(f));
                }
            }
            catch (Exception)
            {
                Report(callback, MessageType.MESSAGE_ERROR, MuxStatusCode.MUXSTATUSCODE_RUNNINGFINISH_, 0);
                return;
            }
            Report(callback, MessageType.MESSAGE_PROCEEDING, MuxStatusCode.MUXSTATUSCODE_RUNNINGFINISH_, 1);
        }

        private int Report(CallBackFunc callback, MessageType type, MuxStatusCode code, float perc)
        {
            StatusMsg m;
            m.MsgType = type;
            m.StatusNum = code;
            m.Perc = perc;
            int result = callback(m);
            m_reported.Set();
            return result;
        }
    }
}
