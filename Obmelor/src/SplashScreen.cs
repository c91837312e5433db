using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Obmelor.Properties;

namespace Obmelor
{
    /// <summary>
    /// The small window shown while the update search runs. ShowSplashScreen runs it on the
    /// calling thread (a thread of its own) until CloseSplashScreen, which any thread may call, at
    /// any time and more than once.
    /// </summary>
    static class SplashScreen
    {
        /// <summary>
        /// A close that comes before the window is up still counts when the window follows this
        /// soon after; an older one is a leftover.
        /// </summary>
        private static readonly TimeSpan EarlyCloseValidity = TimeSpan.FromSeconds(5);
        private static readonly object _lock = new object();
        private static Form _form;
        private static DateTime? _earlyClose;
        /// <summary>Set once the shown window is to close.</summary>
        private static bool _closeRequested;

        public static void ShowSplashScreen()
        {
            Form form;
            lock (_lock)
            {
                bool closedBefore = _earlyClose.HasValue && DateTime.UtcNow - _earlyClose.Value < EarlyCloseValidity;
                _earlyClose = null;
                if (closedBefore || _form != null)
                    return;
                form = _form = CreateForm();
                _closeRequested = false;
            }
            form.Shown += (s, e) =>
            {
                lock (_lock)
                {
                    if (_closeRequested)
                        form.Close();
                }
            };
            try
            {
                Application.Run(form);
            }
            finally
            {
                lock (_lock)
                {
                    if (_form == form)
                        _form = null;
                }
                form.Dispose();
            }
        }

        public static void CloseSplashScreen()
        {
            lock (_lock)
            {
                if (_form == null)
                {
                    _earlyClose = DateTime.UtcNow;
                    return;
                }
                // Without a handle yet, the window closes as soon as it is shown.
                _closeRequested = true;
                if (_form.IsHandleCreated)
                    _form.BeginInvoke((MethodInvoker)_form.Close);
            }
        }

        private static Form CreateForm()
        {
            var form = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                Text = Settings.Default.ApplicationName,
                StartPosition = FormStartPosition.CenterScreen,
                ShowInTaskbar = false,
                TopMost = true,
                ClientSize = new Size(360, 150),
                // A thin frame around the white face.
                BackColor = Color.SteelBlue,
                Padding = new Padding(2),
            };
            var face = new Panel { Dock = DockStyle.Fill, BackColor = Color.White };
            var name = new Label
            {
                Text = Settings.Default.ApplicationName,
                Font = new Font(FontFamily.GenericSansSerif, 18f, FontStyle.Bold),
                TextAlign = ContentAlignment.MiddleCenter,
                Bounds = new Rectangle(10, 14, 340, 40),
            };
            var version = new Label
            {
                Text = string.Format(Resources.SplashVersion, Assembly.GetExecutingAssembly().GetName().Version),
                TextAlign = ContentAlignment.MiddleCenter,
                Bounds = new Rectangle(10, 56, 340, 20),
            };
            var searching = new Label
            {
                Text = Resources.SearchingForUpdatesCaption + "...",
                TextAlign = ContentAlignment.MiddleCenter,
                Bounds = new Rectangle(10, 84, 340, 20),
            };
            var bar = new ProgressBar
            {
                Style = ProgressBarStyle.Marquee,
                MarqueeAnimationSpeed = 30,
                Bounds = new Rectangle(30, 112, 300, 16),
            };
            face.Controls.AddRange(new Control[] { name, version, searching, bar });
            form.Controls.Add(face);
            return form;
        }
    }
}
