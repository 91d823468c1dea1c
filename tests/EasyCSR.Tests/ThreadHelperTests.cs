using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using ThreadSafeControls;
using ValdaLor.Code;
using Xunit;

namespace EasyCSR.Tests
{
    /// <summary>
    /// CallbackHelper and ControlInvoker: a setter called from a worker thread changes the control
    /// on the thread that made it.
    /// </summary>
    public class ThreadHelperTests
    {
        private static void FromWorker(Action set)
        {
            Thread worker = new Thread(() => set());
            worker.Start();
            Stopwatch waited = Stopwatch.StartNew();
            // Invoke waits for this thread to run the call, so it keeps pumping until then.
            while (!worker.Join(10) && waited.Elapsed < TimeSpan.FromSeconds(20))
            {
                Application.DoEvents();
            }
            Assert.False(worker.IsAlive);
        }

        [Fact]
        public void Setters_FromAnotherThreadRunOnTheControlsThread()
        {
            using (Form form = new Form())
            {
                Label label = new Label();
                ProgressBar bar = new ProgressBar();
                form.Controls.Add(label);
                form.Controls.Add(bar);
                form.Show();
                List<int> setOn = new List<int>();
                label.TextChanged += (sender, e) => setOn.Add(Thread.CurrentThread.ManagedThreadId);

                FromWorker(() => CallbackHelper.SetText(label, "one"));
                FromWorker(() => ControlInvoker.SetControlText(label, "two"));
                FromWorker(() => CallbackHelper.SetProgressValue(bar, 40));
                FromWorker(() => ControlInvoker.IncrementProgressBar(bar));

                Assert.Equal("two", label.Text);
                Assert.Equal(41, bar.Value);
                int own = Thread.CurrentThread.ManagedThreadId;
                Assert.Equal(new[] { own, own }, setOn);
            }
        }
    }
}
