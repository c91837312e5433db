using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using WebUpdater;

namespace Obmelor
{
    /// <summary>
    /// A small modeless window with the installer download's progress. It has no Cancel: whoever
    /// starts the download closes it when the download ends.
    /// </summary>
    public class DownloadProgressView : Form
    {
        private readonly Updater _updater;
        private readonly ProgressBar _progressBar = new ProgressBar();
        private readonly Label _percentLabel = new Label();

        /// <param name="updater">The updater whose download is shown; null shows an idle bar.</param>
        public DownloadProgressView(Updater updater)
        {
            Text = Properties.Resources.DownloadingUpdatesCaption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(320, 72);

            _progressBar.SetBounds(12, 12, 296, 23);
            _percentLabel.SetBounds(12, 43, 296, 20);
            _percentLabel.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(_progressBar);
            Controls.Add(_percentLabel);
            ShowProgress(0);

            _updater = updater;
            if (_updater != null)
            {
                _updater.DownloadProgressChanged += Updater_DownloadProgressChanged;
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (_updater != null)
            {
                _updater.DownloadProgressChanged -= Updater_DownloadProgressChanged;
            }
            base.OnFormClosed(e);
        }

        private void Updater_DownloadProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }

            // The updater raises progress on the thread that started the download; without a
            // SynchronizationContext there that is a thread-pool thread.
            if (InvokeRequired)
            {
                BeginInvoke(new Action<int>(ShowProgress), e.ProgressPercentage);
            }
            else
            {
                ShowProgress(e.ProgressPercentage);
            }
        }

        private void ShowProgress(int percent)
        {
            _progressBar.Value = Math.Max(_progressBar.Minimum, Math.Min(_progressBar.Maximum, percent));
            _percentLabel.Text = percent + " %";
        }
    }
}
