using System.Text;

namespace HybridEncoder
{
    /// <summary>
    /// Collects the detail lines of one error message (for example the reasons a movie source is
    /// refused), which the caller then shows with its error code.
    /// </summary>
    public class ErrorMessageString
    {
        private StringBuilder m_Message = new StringBuilder();

        /// <summary>Starts a new message.</summary>
        public void Init()
        {
            m_Message.Length = 0;
        }

        /// <summary>Adds a line.</summary>
        public void SetMessage(string message)
        {
            m_Message.Append(message).Append("\r\n");
        }

        /// <summary>Adds an empty line.</summary>
        public void NewLine()
        {
            m_Message.Append("\r\n");
        }

        public string GetMessage()
        {
            return m_Message.ToString();
        }
    }
}
