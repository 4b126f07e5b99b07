using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace TestShared
{
    /// <summary>
    /// Runs an action on the UI thread and answers every modal window (message boxes, ErrorMessage,
    /// dialogs) that it opens: each window's texts are recorded, then the answer decides how it
    /// closes. Needs a display (the tests run under Xvfb).
    /// </summary>
    public static class ModalWatcher
    {
        /// <summary>
        /// Runs action; every modal window it opens is recorded and closed with answer(form),
        /// which may also fill the form's controls first (default: DialogResult.OK).
        /// Returns the texts of the windows, one string per window, in the order they opened.
        /// </summary>
        public static List<string> Run(Action action, Func<Form, DialogResult> answer = null)
        {
            List<string> seen = new List<string>();
            HashSet<Form> handled = new HashSet<Form>();
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form form in OpenForms())
                {
                    if (!form.Modal || handled.Contains(form) || !form.Visible) continue;
                    handled.Add(form);
                    seen.Add(TextsOf(form));
                    // Answered from the message loop, not from the tick: an answer that opens a
                    // further window (a file dialog's message box) is then answered as well.
                    Form current = form;
                    current.BeginInvoke((MethodInvoker)delegate
                    {
                        DialogResult result = answer == null ? DialogResult.OK : answer(current);
                        if (result != DialogResult.None)
                        {
                            current.DialogResult = result;
                            current.Close();
                        }
                    });
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return seen;
        }

        /// <summary>
        /// Answers Mono's file dialog (Open or Save As) with a path, every other window (a message box
        /// of the dialog's own too) with answer. The dialog is first sent to the home folder, because
        /// the folder that it remembers from an earlier run may be gone, and then it takes no path.
        /// </summary>
        public static Func<Form, DialogResult> FileDialog(string path, DialogResult answer = DialogResult.OK)
        {
            return f =>
            {
                Control home = AllControls(f).FirstOrDefault(c => c.GetType().Name == "PopupButton" && c.Text == "Personal");
                if (home == null) return answer;
                ComboBox name = AllControls(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                Button button = AllControls(f).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open");
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(home, new object[] { EventArgs.Empty });
                name.Text = path;
                // Clicked after this answer returns, so that a question the dialog asks is answered too.
                f.BeginInvoke((MethodInvoker)delegate { button.PerformClick(); });
                return DialogResult.None;
            };
        }

        public static IEnumerable<Control> AllControls(Control c)
        {
            foreach (Control k in c.Controls)
            {
                yield return k;
                foreach (Control g in AllControls(k)) yield return g;
            }
        }

        /// <summary>Pumps the UI thread until condition holds or the time runs out.</summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return true;
        }

        private static List<Form> OpenForms()
        {
            List<Form> forms = new List<Form>();
            foreach (Form f in Application.OpenForms) forms.Add(f);
            return forms;
        }

        /// <summary>The window's caption, its controls' texts and (for a message box) its message.</summary>
        public static string TextsOf(Control control)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(control.Text);
            if (control is Form)
            {
                for (Type t = control.GetType(); t != typeof(Form); t = t.BaseType)
                {
                    foreach (FieldInfo fi in t.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
                    {
                        if (fi.FieldType == typeof(string)) sb.Append("\n").Append(fi.GetValue(control));
                    }
                }
            }
            foreach (Control c in control.Controls) sb.Append("\n").Append(TextsOf(c));
            return sb.ToString();
        }
    }
}
