using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Nova.Windows.Forms;

namespace NovaGigabitController.Tests
{
    /// <summary>
    /// Answers the modal windows a job opens while the test waits in their modal loop: each message
    /// box's text is recorded and the box closed with the given answer; any other modal window is
    /// handed to <see cref="OnDialog"/>.
    /// </summary>
    public sealed class DialogAnswerer : IDisposable
    {
        private readonly Timer _timer = new Timer();
        private readonly DialogResult _answer;

        public DialogAnswerer(DialogResult answer = DialogResult.OK)
        {
            _answer = answer;
            _timer.Interval = 50;
            _timer.Tick += OnTick;
            _timer.Start();
        }

        /// <summary>The messages of the boxes answered so far.</summary>
        public List<string> Messages { get; } = new List<string>();

        /// <summary>Called for every other modal window that is shown; it closes the window itself.</summary>
        public Action<Form> OnDialog { get; set; }

        private void OnTick(object sender, EventArgs e)
        {
            foreach (Form form in ToList(Application.OpenForms))
            {
                if (!form.Visible || !form.Modal)
                {
                    continue;
                }
                CustomMessageBox box = form as CustomMessageBox;
                if (box != null)
                {
                    Messages.Add(box.Message);
                    box.DialogResult = _answer;
                }
                else if (OnDialog != null)
                {
                    OnDialog(form);
                }
            }
        }

        private static List<Form> ToList(FormCollection forms)
        {
            List<Form> list = new List<Form>();
            foreach (Form form in forms)
            {
                list.Add(form);
            }
            return list;
        }

        public void Dispose()
        {
            _timer.Stop();
            _timer.Dispose();
        }
    }
}
