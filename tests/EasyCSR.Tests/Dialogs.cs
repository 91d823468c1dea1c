using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace EasyCSR.Tests
{
    /// <summary>
    /// Closes each window that opens while it lives, from a WinForms timer that ticks inside the
    /// modal loop on the test's own thread, and keeps the windows it saw. A window it sees is
    /// first handed to the test's check, then closed as its close box would.
    /// </summary>
    internal sealed class Dialogs : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 100 };
        private readonly List<Form> before;

        public List<Form> Seen { get; } = new List<Form>();

        public Dialogs(Action<Form> onOpen = null)
        {
            before = Application.OpenForms.Cast<Form>().ToList();
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Except(before).Except(Seen).ToList())
                {
                    Seen.Add(form);
                    onOpen?.Invoke(form);
                    if (form.Visible)
                    {
                        form.Close();
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }

        /// <summary>
        /// The texts of a window's labels, so a message box's message can be read back.
        /// </summary>
        public static string LabelText(Form form)
        {
            return string.Join("|", form.Controls.OfType<Label>().Select(label => label.Text));
        }
    }
}
