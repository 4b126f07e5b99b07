using System.ComponentModel;
using System.Windows.Forms;

namespace HybridEncoder
{
    /// <summary>
    /// Text box for a decimal figure (memory in GB, clock in GHz) of the encoder PC dialog; the
    /// dialog's KeyPress handlers let only digits, one point and backspace through.
    /// </summary>
    public class CustomNumTex : TextBox
    {
        public CustomNumTex(IContainer container)
        {
            container.Add(this);
        }
    }
}
