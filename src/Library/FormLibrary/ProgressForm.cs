/*
 * A fixed dialog with no control box, showing a label above a progress bar. Step and close post
 * their work to the form's own thread with BeginInvoke and return at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PELDEBEX.Client.Global;

namespace PELDEBEX.Client.Library.FormLibrary
{
    /// <summary>A small window with a text and a progress bar; its methods may be called from any thread.</summary>
    internal class ProgressForm : Form, IProgressDialog
    {
        private readonly Label _label = new Label { Dock = DockStyle.Top, Height = 40, TextAlign = ContentAlignment.MiddleLeft };
        /// <summary>
        /// With a step of 10 and the bar's default range of 0 to 100, ten calls fill the bar, and
        /// further calls leave it at 100.
        /// </summary>
        private readonly ProgressBar _progressBar = new ProgressBar { Dock = DockStyle.Bottom, Step = 10 };

        public ProgressForm()
        {
            ClientSize = new Size(360, 70);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(_label);
            Controls.Add(_progressBar);
        }

        public void Step(string text)
        {
            BeginInvoke((Action)(() =>
            {
                _label.Text = text;
                _progressBar.PerformStep();
            }));
        }

        public void close()
        {
            BeginInvoke((Action)Close);
        }
    }
}
