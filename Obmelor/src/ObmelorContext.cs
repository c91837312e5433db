/*
 * Runs the application's startup and lifetime as a WinForms application context. It allows one
 * running copy, applies the saved UI culture, shows a first-launch dialog once, then decides
 * whether to search for updates before showing the main window. Automatic searches run at most
 * once per 24 hours and check synchronously behind a splash screen. Manual searches, requested
 * from the main window, run asynchronously and report through updater_UpdateOperationFinished.
 * Most update outcomes end at the UpdateInstalled setter, where true ends the process and false
 * shows the main window unless the search was manual.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using WebUpdater;
using System.IO;
using System.Reflection;
using Obmelor.Utilities;
using System.Globalization;

namespace Obmelor
{
    class ObmelorContext : ApplicationContext
    {
        MainWindow mainWindow;
        FirstLaunchWindow firstLauncWindow;
        /// <summary>
        /// Backing field of the static UILanguage, set once during construction from the saved
        /// settings.
        /// </summary>
        private static CultureInfo _uiLanguage;
        // Web updater
        private static String APP_NAME = Properties.Settings.Default.ApplicationName;
        private readonly String _urlAdressPrimary = Properties.Settings.Default.UrlAddressPrimaryDefault;
        private readonly String _urlAddressSecondary = Properties.Settings.Default.UrlAddressSecondary;
        private readonly String _urlPort = Properties.Settings.Default.UrlPort;
        /// <summary>
        /// Joined after the secondary address and port in CreateUpdater to form the secondary
        /// update URL.
        /// </summary>
        private readonly String _urlSecondaryFolderPath = Properties.Settings.Default.UrlSecondaryFolderPath;
        private readonly String _versionFile = Properties.Settings.Default.UrlVersionFile;
        /// <summary>
        /// Shared by the search, the download and the completion handler. Each CreateUpdater call
        /// replaces it, so the automatic path must call UpdatesExist before it subscribes to the
        /// event.
        /// </summary>
        private IAutoUpdater _updater;
        public String LocalVersion { get; private set; }
        /// <summary>
        /// Set by Update before it branches, and read later by the UpdateInstalled setter and the
        /// NewerVersionExists case once the asynchronous result arrives.
        /// </summary>
        private Boolean _manualUpdate;
        /// <summary>
        /// Created only when a download starts, which is why only the download-failure cases close
        /// it.
        /// </summary>
        private DownloadProgressView _progressView;
        /// <summary>
        /// Write-only switch that the update paths use to report their outcome. True ends the
        /// process because the installer has taken over. False shows the main window.
        /// </summary>
        private bool UpdateInstalled
        {
            set
            {
                if (value == true)
                {
                    Environment.Exit(0);
                }
                else
                {
                    // In a manual search the main window is already shown and wired, so calling
                    // CreateMainWindow again would subscribe its events a second time.
                    if (!_manualUpdate)
                    {
                        // ejecuta MainWindow si no existe update disponible
                        CreateMainWindow();
                    }
                }
            }
        }
        public ObmelorContext()
        {
            // Returns true when another copy is running, after it has shown its own warning.
            if (!CheckAnotherInstance())
            {
                SetUILanguage();

                if (Properties.Settings.Default.FirstLaunch == true)
                {
                    firstLauncWindow = new FirstLaunchWindow(false);
                    firstLauncWindow.ShowDialog();
                    // Cleared and saved only after the modal dialog closes, so the dialog appears
                    // again if the process ends while it is open.
                    Properties.Settings.Default.FirstLaunch = false;
                    Properties.Settings.Default.Save();
                }

                mainWindow = new MainWindow();
                // Reading Handle creates the window handle before the window is shown, which gives
                // the Invoke call in CreateMainWindow a target.
                IntPtr handle = mainWindow.Handle;
                this.LocalVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                this.Update(false);
            }
            else
            {
                Environment.Exit(0);
            }
        }

        private void SetUILanguage()
        {
            Thread.CurrentThread.CurrentUICulture = this.TryGetCultureInfoFromSettings();
            UILanguage = Thread.CurrentThread.CurrentUICulture;
        }

        /// <summary>
        /// Decides whether to search, and how. An automatic search blocks until the check is done.
        /// A manual search returns at once and leaves the result to
        /// updater_UpdateOperationFinished.
        /// </summary>
        private void Update(Boolean manualUpdate)
        {
            try
            {
                Boolean checkUpdates = Properties.Settings.Default.SoftwareUpdateEnabled;
                DateTime lastUpdateSearch = Properties.Settings.Default.LastUpdateSearch;
                DateTime now = DateTime.Now;

                if (!checkUpdates && !manualUpdate)
                {
                    this.UpdateInstalled = false;
                    return;
                }
                if (!manualUpdate)
                {
                    // Example: last search at 08:00 and now 20:00 the same day gives 12 hours, so
                    // the search is skipped. A clock set back gives a negative difference, which
                    // also skips.
                    TimeSpan difference = now - lastUpdateSearch;
                    double totalHours = difference.TotalHours;
                    if (totalHours < 24) //buscar actualizaciones solamente 1 vez cada 24 horas
                    {
                        this.UpdateInstalled = false;
                        return;
                    }
                }
                // Stamped before the search runs, so a failed or declined search also starts a new
                // 24-hour wait.
                Properties.Settings.Default.LastUpdateSearch = DateTime.Now;
                Properties.Settings.Default.Save();

                // The splash runs on its own thread so it stays responsive while this thread
                // blocks on the check. As a background thread, it cannot keep the process alive.
                Thread thread = new Thread(new ThreadStart(SplashScreen.ShowSplashScreen));
                thread.IsBackground = true;
                thread.Start();
                String processName = Assembly.GetExecutingAssembly().GetName().Name;
                Thread.Sleep(500);

                _manualUpdate = manualUpdate;
                switch (_manualUpdate)
                {
                    case true:
                        {
                            _updater = this.CreateUpdater();
                            _updater.UpdateOperationFinished += new EventHandler<UpdateOperationEventArgs>(updater_UpdateOperationFinished);
                            _updater.BeginUpdateSearchAsync(true);
                            break;
                        }
                    default: // _manualUpdate == false
                        {
                            // UpdatesExist blocks this thread during the check and leaves _updater
                            // set. The subscription and the download below reuse that same
                            // instance.
                            if (this.UpdatesExist())
                            {
                                SplashScreen.CloseSplashScreen();
                                // The owner is null because the main window has not been shown yet
                                // on this path.
                                if (mainWindow.QuestionMessage(null, String.Format(Properties.Resources.UpdateAvailable, processName), Properties.Resources.UpdateAvailableCaption) == DialogResult.Yes)
                                {
                                    _updater.UpdateOperationFinished += new EventHandler<UpdateOperationEventArgs>(updater_UpdateOperationFinished);
                                    this.StartDownloadingUpdates(false);
                                }
                                else
                                {
                                    this.UpdateInstalled = false;
                                }
                            }
                            else
                            {
                                SplashScreen.CloseSplashScreen();
                                this.UpdateInstalled = false;
                            }
                            break;
                        }
                }
            }
            catch (Exception e)
            {
                // Any failure here ends the process after the error has been handed to the main
                // window, which may not be visible yet.
                mainWindow.ErrorMessage = e.Message + e.StackTrace;
                Environment.Exit(0);
            }
        }

        private Updater CreateUpdater()
        {
            // Example: secondary address "host", port "8080" and folder "/updates" give
            // "host:8080/updates".
            return new Updater(APP_NAME, _urlAdressPrimary, _urlAddressSecondary + ":" + _urlPort + _urlSecondaryFolderPath, _versionFile, this.LocalVersion);
        }

        private Boolean UpdatesExist()
        {
            _updater = this.CreateUpdater();
            return _updater.CheckUpdatesExists(false);
        }

        private void StartDownloadingUpdates(Boolean checkConnection)
        {
            // The progress view receives the same updater that performs the download, and the
            // outcome arrives in updater_UpdateOperationFinished.
            _progressView = new DownloadProgressView(_updater as Updater);
            _progressView.Show();
            _updater.StartDownloadingUpdatesAsync();
        }

        /// <summary>
        /// Maps each updater result to cleanup. Failures during a download close the progress view.
        /// Failures and answers from the search close the splash. Failures dispose the updater and
        /// clear the window's in-progress state before reporting through UpdateInstalled.
        /// </summary>
        private void updater_UpdateOperationFinished(object sender, UpdateOperationEventArgs e)
        {
            String processName = Assembly.GetExecutingAssembly().GetName().Name;
            switch (e.UpdateOperationResult)
            {
                case UpdateOperationResult.UpdateCompleted:
                    {
                        // The installation has taken over, so the setter ends this process.
                        this.UpdateInstalled = true;
                        break;
                    }
                case UpdateOperationResult.DownloadFileInvalid:
                    {
                        _progressView.Close();
                        mainWindow.ErrorMessage = Properties.Resources.FileNotValidMsi;
                        _updater.Dispose();
                        mainWindow.UpdateInProgress = false;
                        this.UpdateInstalled = false;
                        break;
                    }
                case UpdateOperationResult.DownloadFailed:
                    {
                        _progressView.Close();
                        mainWindow.ErrorMessage = Properties.Resources.DownloadingUpdatesFailed;
                        _updater.Dispose();
                        mainWindow.UpdateInProgress = false;
                        this.UpdateInstalled = false;
                        break;
                    }
                case UpdateOperationResult.NoConnection:
                    {
                        SplashScreen.CloseSplashScreen();
                        mainWindow.ErrorMessage = Properties.Resources.NoConnection;
                        mainWindow.UpdateInProgress = false;
                        _updater.Dispose();
                        this.UpdateInstalled = false;
                        break;
                    }
                case UpdateOperationResult.NewerVersionExists:
                    {
                        SplashScreen.CloseSplashScreen();
                        // The && short-circuits, so no question is asked unless the search was
                        // manual.
                        if (_manualUpdate == true && mainWindow.QuestionMessage(mainWindow, String.Format(Properties.Resources.UpdateAvailable, processName), Properties.Resources.UpdateAvailableCaption) == DialogResult.Yes)
                        {
                            this.StartDownloadingUpdates(false);
                        }
                        else
                        {
                            // Declining keeps the updater undisposed and does not go through
                            // UpdateInstalled, so the already-shown window stays as it is.
                            mainWindow.UpdateInProgress = false;
                        }
                        break;
                    }
                case UpdateOperationResult.VersionFileNotFound:
                    {
                        SplashScreen.CloseSplashScreen();
                        mainWindow.ErrorMessage = Properties.Resources.VersionFileNotFound;
                        mainWindow.UpdateInProgress = false;
                        _updater.Dispose();
                        this.UpdateInstalled = false;
                        break;
                    }
                case UpdateOperationResult.UpToDate:
                    {
                        SplashScreen.CloseSplashScreen();
                        // Neither disposes the updater nor sets UpdateInstalled. The window stays
                        // shown, and a later manual request creates a new updater.
                        mainWindow.InfoMessage = Tuple.Create<String, String>(String.Format(Properties.Resources.UpToDate, processName), Properties.Resources.SearchingForUpdatesCaption);
                        mainWindow.UpdateInProgress = false;
                        break;
                    }
            }
        }

        /// <summary>
        /// Waits for a restarting copy to exit if one is named, then counts processes with this
        /// module's name. Returns true, after warning the user, when more than one is found.
        /// </summary>
        private Boolean CheckAnotherInstance()
        {
            Boolean result = false;
            String[] args = Environment.GetCommandLineArgs();
            int restartedFrom;
            // args[0] is the executable path. A numeric args[1] is the process id passed by a
            // restart.
            if (args.Length > 1 && Int32.TryParse(args[1], out restartedFrom))
            {
                try
                {
                    // GetProcessById throws ArgumentException when no process with that id is
                    // running.
                    Process.GetProcessById(restartedFrom).WaitForExit();
                }
                catch (ArgumentException)
                {
                    // The copy that restarted this one has already exited.
                }
            }

            Process currentProcess = Process.GetCurrentProcess();
            String moduleName = currentProcess.MainModule.ModuleName;
            // Example: "Obmelor.exe" becomes "Obmelor", the form that GetProcessesByName expects.
            String moduleExtensionLess = Path.GetFileNameWithoutExtension(moduleName);
            Process[] sameNameProcesses;
            sameNameProcesses = Process.GetProcessesByName(moduleExtensionLess);
            // The list includes this process, so a count above one means another copy is running.
            if (sameNameProcesses.Length > 1)
            {
                MessageBox.Show(Properties.Resources.ApplicationAnotherInstance,
                    Properties.Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                result = true;
            }
            return result;
        }

        public static CultureInfo UILanguage
        {
            get { return _uiLanguage; }
            private set { _uiLanguage = value; }
        }

        /// <summary>
        /// Falls back to the invariant culture when the saved language is empty or is not a known
        /// culture name.
        /// </summary>
        private CultureInfo TryGetCultureInfoFromSettings()
        {
            CultureInfo result = CultureInfo.InvariantCulture;

            try
            {
                if (!String.IsNullOrEmpty(Properties.Settings.Default.Language))
                {
                    result = CultureInfo.GetCultureInfo(Properties.Settings.Default.Language);
                }
            }
            catch (Exception)
            {
                // Reset restores every setting to its default, not only Language. The invariant
                // culture is still returned.
                Properties.Settings.Default.Reset();
            }

            return result;
        }

        #region Events

        /// <summary>
        /// ExitThread ends this context's message loop, which ends the application.
        /// </summary>
        private void MainWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            ExitThread();
        }

        private void MainWindow_InputLanguageChanged(object sender, InputLanguageChangedEventArgs e)
        {
            // The language and protocol changes restart the application. A new process is
            // launched with this process's id, then this message loop ends. The new copy waits for
            // this process to exit before its single-instance check.
            mainWindow.Dispose();
            // Reload rereads the saved settings and drops changes that were made in memory but
            // never saved.
            Properties.Settings.Default.Reload();
            // The new copy receives this process id, and CheckAnotherInstance waits on it.
            Process.Start(Assembly.GetExecutingAssembly().Location, Process.GetCurrentProcess().Id.ToString());
            ExitThread();
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Saved at once. CreateMainWindow reads ShowLog when it next wires the window.
        /// </summary>
        public static void SaveTerminalWindowSettings(Boolean visible)
        {
            Properties.Settings.Default.ShowLog = visible;
            Properties.Settings.Default.Save();
        }

        #endregion

        #region Events creation
        /// <summary>
        /// Invoke runs the wiring on the thread that owns the window handle, whatever thread calls
        /// this. Any failure reports the error and ends the process.
        /// </summary>
        private void CreateMainWindow()
        {
            try
            {
                mainWindow.Invoke((MethodInvoker)(() =>
                {
                    this.mainWindow.CheckLogVisible(Properties.Settings.Default.ShowLog);
                    this.mainWindow.FormClosed += new FormClosedEventHandler(MainWindow_FormClosed);
                    this.mainWindow.InputLanguageChanged += new InputLanguageChangedEventHandler(MainWindow_InputLanguageChanged);
                    this.mainWindow.ConnectionProtocolChanged += new Action(mainWindow_ConnectionProtocolChanged);
                    this.mainWindow.ApplicationUpdateRequest += new EventHandler(mainWindow_ApplicationUpdateRequest);
                    this.mainWindow.Show();
                }));               
            }
            catch (Exception e)
            {
                mainWindow.ErrorMessage = e.Message;
                Environment.Exit(0);
            }
        }
        #endregion

        #region event handlers
        /// <summary>
        /// Restarts the same way a language change does, but without reloading the settings first.
        /// </summary>
        void mainWindow_ConnectionProtocolChanged()
        {
            this.mainWindow.Dispose();
            Process.Start(Assembly.GetExecutingAssembly().Location, Process.GetCurrentProcess().Id.ToString());
            ExitThread();
        }

        void mainWindow_ApplicationUpdateRequest(object sender, EventArgs e)
        {
            // A manual search. Because the window is already shown, outcomes that set
            // UpdateInstalled to false leave it as it is.
            this.Update(true);
        }

        #endregion  
    }
}
