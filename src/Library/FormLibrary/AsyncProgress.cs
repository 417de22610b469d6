/*
 * Starts a dedicated STA thread with its own message loop for a ProgressForm, and blocks the
 * constructor until the form is shown, so Frm can be used as soon as construction returns.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using PELDEBEX.Client.Global;

namespace PELDEBEX.Client.Library.FormLibrary
{
    /// <summary>A progress dialog that runs on a UI thread of its own, so that work on any thread can show its steps in it.</summary>
    public class AsyncProgress
    {
        public AsyncProgress(bool topMost, bool showInTaskbar)
        {
            ProgressForm form = null;
            Exception error = null;
            using (var shown = new ManualResetEventSlim())
            {
                var thread = new Thread(() =>
                {
                    try
                    {
                        form = new ProgressForm { TopMost = topMost, ShowInTaskbar = showInTaskbar };
                        // Signalled from Shown, so the window handle exists before Step or close
                        // call BeginInvoke on it.
                        form.Shown += (sender, e) => shown.Set();
                        Application.Run(form);
                    }
                    catch (Exception ex)
                    {
                        error = ex;
                        // Also signals on failure, so the constructor does not wait for ever; it
                        // then rethrows the exception with its original stack trace.
                        shown.Set();
                    }
                })
                {
                    // A background thread, so an open dialog does not keep the process alive.
                    Name = "AsyncProgress",
                    IsBackground = true
                };
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                shown.Wait();
            }

            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }

            Frm = form;
        }

        public IProgressDialog Frm { get; }
    }
}
