using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LCD7Editor.Tests
{
    /// <summary>
    /// Answers the modal dialogs that the code under test opens on this thread: every 50 ms each
    /// open modal form is handed to answer, which sets it up and returns its DialogResult. The
    /// answer runs from the form's own message loop, so a dialog that it opens in turn is answered
    /// too. The texts of the labels on each answered form are kept in Texts. A form that answer
    /// throws on, or that is still open after 30 s, is closed, and Dispose fails the test with why.
    /// </summary>
    public sealed class DialogAnswerer : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        private readonly List<string> failures = new List<string>();
        private readonly Dictionary<Form, DateTime> firstSeen = new Dictionary<Form, DateTime>();
        private readonly HashSet<Form> answering = new HashSet<Form>();
        private readonly Timer timer = new Timer { Interval = 50 };

        public DialogAnswerer(Func<Form, DialogResult> answer)
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !answering.Contains(f)).ToList())
                {
                    string text = string.Join(" ", LabelsOf(form));
                    if (!firstSeen.ContainsKey(form)) firstSeen[form] = DateTime.Now;
                    if (DateTime.Now - firstSeen[form] > TimeSpan.FromSeconds(30))
                    {
                        failures.Add("\"" + form.Text + "\" (" + text + ") was still open after 30 s");
                        form.DialogResult = DialogResult.Cancel;
                        continue;
                    }
                    answering.Add(form);
                    Texts.Add(text);
                    form.BeginInvoke((Action)(() =>
                    {
                        try
                        {
                            form.DialogResult = answer(form);
                        }
                        catch (Exception ex)
                        {
                            failures.Add("answering \"" + form.Text + "\" (" + text + ") failed: " + ex.GetBaseException().Message);
                            form.DialogResult = DialogResult.Cancel;
                        }
                        answering.Remove(form);
                    }));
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
            Assert.Empty(failures);
        }
    }
}
