using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LCD7Editor.Tests
{
    /// <summary>
    /// Answers the modal dialogs that the code under test opens on this thread: every 50 ms each
    /// open modal form is handed to answer, which sets it up and returns its DialogResult. The
    /// texts of the labels on each answered form are kept in Texts.
    /// </summary>
    public sealed class DialogAnswerer : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        private readonly Timer timer = new Timer { Interval = 50 };

        public DialogAnswerer(Func<Form, DialogResult> answer)
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    Texts.Add(string.Join(" ", LabelsOf(form)));
                    form.DialogResult = answer(form);
                }
            };
            timer.Start();
        }

        private static IEnumerable<string> LabelsOf(Control control)
        {
            foreach (Control child in control.Controls)
            {
                if (child is Label) yield return child.Text;
                foreach (string text in LabelsOf(child)) yield return text;
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
