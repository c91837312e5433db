using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using DeviceConnector;
using Obmelor.Properties;
using Obmelor.Utilities;

namespace Obmelor
{
    /// <summary>
    /// The program's main window: the device type's tabs, the device info, the terminal of the
    /// serial traffic and the commands, each handed to the MainController it creates. The members
    /// the controller and ObmelorContext call may come from any thread; they run on the window's.
    /// </summary>
    public partial class MainWindow : Form, IMainWindow
    {
        /// <summary>
        /// Long replies are shown broken after the first field end past this many characters:
        /// Mono's terminal box takes tens of seconds to lay out a line of a whole configuration.
        /// </summary>
        private const int TerminalLineLength = 100;
        private static readonly Color SentColor = Color.RoyalBlue;
        private static readonly Color ReceivedColor = Color.DarkGreen;
        private static readonly Color RemoteColor = Color.LightGoldenrodYellow;

        private readonly MainController _controller;
        private readonly Protocol _protocol;
        private readonly List<InfoField> _info = new List<InfoField>();
        private IDeviceModel _model;
        private DeviceConfiguration _shownConfiguration;
        private string _connectedPort;
        private bool _disconnected = true;
        private bool _busy;
        private bool _portsAvailable;
        private bool _remoteOptions;
        private bool _remoteStyle;
        private bool _updateInProgress;
        /// <summary>Set while the window itself changes the device type box.</summary>
        private bool _showingType;

        /// <summary>
        /// Raised, once the language chosen in the settings is saved, to restart the program in it.
        /// Hides the inherited event, which also fires on every keyboard layout switch.
        /// </summary>
        public new event InputLanguageChangedEventHandler InputLanguageChanged;
        /// <summary>Raised, once the new protocol is saved, to restart the program with it.</summary>
        public event Action ConnectionProtocolChanged;
        /// <summary>Raised by the manual update check.</summary>
        public event EventHandler ApplicationUpdateRequest;

        public MainWindow()
        {
            InitializeComponent();
            // Only USB and SMS have an implementation; a saved FTP value falls back to USB.
            _protocol = (Protocol)Settings.Default.Protocol == Protocol.SMS ? Protocol.SMS : Protocol.USB;
            usbItem.Checked = _protocol == Protocol.USB;
            smsItem.Checked = _protocol == Protocol.SMS;
            phoneBox.Text = Settings.Default.RemotePhoneNumber;
            AddInfoFields();
            // The controller calls ChangeConnectivity and ShowModel from its constructor.
            _controller = new MainController(this);
            _controller.ConnectionProtocol = _protocol;
            UpdateCommands();
            UpdateTitle();
        }

        /// <summary>The device model the window shows.</summary>
        protected IDeviceModel Model
        {
            get { return _model; }
        }

        #region Members ObmelorContext uses

        public string ErrorMessage
        {
            set { Send(() => Ask(value, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error)); }
        }

        /// <summary>The text and the caption of an information.</summary>
        public Tuple<string, string> InfoMessage
        {
            set { Send(() => Ask(value.Item1, value.Item2, MessageBoxButtons.OK, MessageBoxIcon.Information)); }
        }

        /// <summary>
        /// True while an update search or download runs: the manual check is offered again once
        /// it is set back to false.
        /// </summary>
        public bool UpdateInProgress
        {
            get { return _updateInProgress; }
            set { Send(() => { _updateInProgress = value; UpdateCommands(); }); }
        }

        public DialogResult QuestionMessage(IWin32Window owner, string text, string caption)
        {
            return Call(() => ShowMessage(owner != null && Visible ? owner : null, text, caption,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question));
        }

        /// <summary>
        /// Shows or hides the terminal without saving the choice.
        /// </summary>
        public void CheckLogVisible(bool visible)
        {
            Send(() =>
            {
                terminalItem.Checked = visible;
                ShowTerminal(visible);
            });
        }

        #endregion

        #region IMainWindow

        /// <summary>
        /// True: disconnected, so the connection, the device type and the file load are offered
        /// and the remote look ends; false: connected.
        /// </summary>
        public void ChangeConnectivity(bool enable)
        {
            Post(() =>
            {
                _disconnected = enable;
                if (enable)
                {
                    if (_model == null || !_model.OperationInProgress)
                        _busy = false;
                    _remoteOptions = false;
                    _remoteStyle = false;
                }
                UpdateCommands();
                RefreshInfo();
            });
        }

        public void EnableDeviceOperations()
        {
            Post(() =>
            {
                _busy = false;
                statusLabel.Text = "";
                progressBar.Visible = false;
                cancelButton.Visible = false;
                UpdateCommands();
                RefreshInfo();
            });
        }

        public void DisableDeviceOperations(string labelMessage)
        {
            Post(() =>
            {
                _busy = true;
                statusLabel.Text = labelMessage;
                ShowProgress(_model == null ? 0 : _model.OperationProgress);
                progressBar.Visible = true;
                cancelButton.Visible = true;
                UpdateCommands();
            });
        }

        /// <summary>
        /// A silent operation: the commands wait for it, with no text or progress.
        /// </summary>
        public void DisableDeviceOperations()
        {
            Post(() =>
            {
                _busy = true;
                UpdateCommands();
            });
        }

        /// <summary>
        /// Shows the model's tabs and info and follows its changes; true when a serial port is
        /// there to connect to.
        /// </summary>
        public bool ShowModel(IDeviceModel modelDevice)
        {
            return Call(() =>
            {
                if (_model != null)
                    _model.PropertyChanged -= Model_PropertyChanged;
                _model = modelDevice;
                _model.PropertyChanged += Model_PropertyChanged;
                _showingType = true;
                deviceTypeBox.Items.Clear();
                deviceTypeBox.Items.AddRange(_model.DeviceTypes);
                _showingType = false;
                ShowConfiguration();
                return RefreshPorts() > 0;
            });
        }

        public void SaveConfigurationPrompt()
        {
            Send(() => SaveConfigurationAs());
        }

        public void EnableConnectionOptions(bool enable)
        {
            Post(() =>
            {
                _portsAvailable = enable;
                if (!enable && _disconnected && !_busy)
                    statusLabel.Text = Resources.NoSerialPort;
                UpdateCommands();
            });
        }

        public void ChangeRemoteOptions(bool enabled)
        {
            Post(() =>
            {
                _remoteOptions = enabled;
                RefreshInfo();
            });
        }

        public void ToolStripText(string labeslMessage)
        {
            Post(() => statusLabel.Text = labeslMessage);
        }

        public void ToolStripText(FtpOperationState state)
        {
            switch (state)
            {
                case FtpOperationState.Connecting:
                    ToolStripText(Resources.Connecting);
                    break;
                case FtpOperationState.ReadingFile:
                    ToolStripText(Resources.ReadingConfigurationFromDevice);
                    break;
                case FtpOperationState.SendingFile:
                    ToolStripText(Resources.SendingConfigurationToDevice);
                    break;
                case FtpOperationState.Verifying:
                    ToolStripText(Resources.Verifying);
                    break;
                default:
                    ToolStripText("");
                    break;
            }
        }

        /// <summary>
        /// Remote: the remote device's info is highlighted and the title says so.
        /// </summary>
        public void WindowStyle(bool remote)
        {
            Post(() =>
            {
                _remoteStyle = remote;
                RefreshInfo();
            });
        }

        public void StatusStripShow(bool enable)
        {
            Post(() => statusStrip.Visible = enable);
        }

        /// <summary>
        /// Runs d after the user agrees to send SMS messages, unless the daily limit is reached.
        /// </summary>
        public void ShowSmsWarningDialog(MethodInvoker d)
        {
            Send(() =>
            {
                if (!new SettingsWriter().RemotePermission())
                    Ask(Resources.SmsLimitReached, Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else if (Ask(Resources.SmsWarning, Resources.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    d();
            });
        }

        public void ShowWarning(string text)
        {
            Send(() => Ask(text, Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning));
        }

        public void MainFocus()
        {
            Post(() =>
            {
                Activate();
                BringToFront();
            });
        }

        /// <summary>
        /// Start: the device info is read again now and then while the device is idle.
        /// </summary>
        public void EnableRefreshTimer(bool start)
        {
            Post(() => refreshTimer.Enabled = start);
        }

        public void DisableAllControls(bool disable)
        {
            Post(() =>
            {
                menuStrip.Enabled = !disable;
                toolBar.Enabled = !disable;
                deviceTabs.Enabled = !disable;
            });
        }

        /// <summary>
        /// Asks, once the connect has finished, whether to read the configuration.
        /// </summary>
        public void ShowReadConfigPrompt()
        {
            Post(() => Later(() =>
            {
                if (_model.Connected && Ask(Resources.ReadConfigurationQuestion, Resources.ReadConfigurationCaption,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    _controller.ReadConfiguration();
            }));
        }

        public void PrintToTerminal(string text, bool sent)
        {
            string lines = Regex.Replace(text.Replace("\r\n", "\n").TrimEnd('\n'), "[^\n]{" + TerminalLineLength + "}[^;\n]*;", "$0\n");
            Post(() => AppendToTerminal((sent ? "> " : "< ") + lines.TrimEnd('\n') + "\n", sent ? SentColor : ReceivedColor));
        }

        public void PrinToTerminal(string text)
        {
            Post(() => AppendToTerminal(text, terminalBox.ForeColor));
        }

        /// <summary>
        /// Shows the text the user sends by SMS to the device to start it off.
        /// </summary>
        public void ShowInitSmsMessage(Connector connector, string initMessage, string phoneNUmber)
        {
            Send(() => Ask(string.Format(Resources.SendInitSms, phoneNUmber) + Environment.NewLine + Environment.NewLine + initMessage,
                Resources.RemoteDeviceInfo, MessageBoxButtons.OK, MessageBoxIcon.Information));
        }

        #endregion

        #region Dialogs

        /// <summary>
        /// Every message box of the window goes through here; owner is null while the window is
        /// hidden.
        /// </summary>
        protected virtual DialogResult ShowMessage(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return owner == null ? MessageBox.Show(text, caption, buttons, icon) : MessageBox.Show(owner, text, caption, buttons, icon);
        }

        /// <summary>
        /// Shows a file dialog; the chosen file, or null.
        /// </summary>
        protected virtual string ChooseFile(FileDialog dialog)
        {
            using (dialog)
                return dialog.ShowDialog(this) == DialogResult.OK ? dialog.FileName : null;
        }

        private DialogResult Ask(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return ShowMessage(Visible ? this : null, text, caption, buttons, icon);
        }

        private bool Confirm(string question)
        {
            return Ask(question, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        private void ShowError(string text)
        {
            Ask(text, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// A language or protocol change restarts the program: not while the device is busy.
        /// When idle the user may save the configuration first.
        /// </summary>
        private bool RefuseRestart()
        {
            if (!_controller.CheckOperationInProgress())
                return false;
            Ask(Resources.OperationInProgressRestart, Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return true;
        }

        /// <summary>
        /// Frees the port before the window is disposed for a restart.
        /// </summary>
        private void PrepareRestart()
        {
            if (_model.Connected)
                _controller.Disconnect();
        }

        #endregion

        #region Commands

        private void connect_Click(object sender, EventArgs e)
        {
            string port = portBox.Text.Trim();
            if (port.Length == 0 || !_disconnected || _busy)
                return;
            _connectedPort = port;
            if (_protocol == Protocol.SMS)
            {
                // The controller reads the remote device at the saved number once the modem answers.
                RemotePhoneNumber();
                ShowSmsWarningDialog(() => _controller.Connect(port, _protocol));
            }
            else
            {
                _controller.Connect(port, _protocol);
            }
        }

        private void disconnect_Click(object sender, EventArgs e)
        {
            _controller.Disconnect();
        }

        private void refreshPortsButton_Click(object sender, EventArgs e)
        {
            _controller.COMPortsAvailable(RefreshPorts() > 0);
        }

        private void portBox_TextChanged(object sender, EventArgs e)
        {
            UpdateCommands();
        }

        private void deviceTypeBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            string type = deviceTypeBox.SelectedItem as string;
            if (_showingType || _controller == null || type == null || type == _model.DeviceTypeName)
                return;
            try
            {
                _controller.DeviceTypeChanged(type, null, null, false);
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
            // Shows the model's type again if it kept the old one.
            ShowDeviceType();
        }

        private void read_Click(object sender, EventArgs e)
        {
            _controller.ReadConfiguration();
        }

        private void send_Click(object sender, EventArgs e)
        {
            _controller.SendConfiguration();
        }

        private void refreshInfoItem_Click(object sender, EventArgs e)
        {
            _controller.ReadLocalInfo();
        }

        private void rebootSystemItem_Click(object sender, EventArgs e)
        {
            _controller.RebootSystem();
        }

        private void rebootGsmItem_Click(object sender, EventArgs e)
        {
            _controller.RebootGsm();
        }

        private void clearSdItem_Click(object sender, EventArgs e)
        {
            _controller.ClearDeviceSD();
        }

        private void remoteInfo_Click(object sender, EventArgs e)
        {
            string phone = RemotePhoneNumber();
            ShowSmsWarningDialog(() => _controller.ReadRemoteDeviceInfo(phone));
        }

        private void resetSmsItem_Click(object sender, EventArgs e)
        {
            _controller.ResetSMSCounter();
            Ask(Resources.SmsCounterReset, Resources.SuccessMessage, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void deleteNumbersItem_Click(object sender, EventArgs e)
        {
            if (!Confirm(Resources.DeleteSavedNumbersQuestion))
                return;
            PhoneLister.Delete();
            phoneBox.Items.Clear();
        }

        private void phoneBox_DropDown(object sender, EventArgs e)
        {
            string text = phoneBox.Text;
            phoneBox.Items.Clear();
            phoneBox.Items.AddRange(PhoneLister.PhoneNumberList.Cast<object>().ToArray());
            phoneBox.Text = text;
        }

        private void openItem_Click(object sender, EventArgs e)
        {
            string file = ChooseFile(new OpenFileDialog { Filter = Resources.ConfigurationFileFilter });
            if (file == null)
                return;
            try
            {
                _controller.LoadConfiguration(file);
            }
            catch (Exception ex) when (ex is XmlException || ex is InvalidOperationException)
            {
                ShowError(Resources.FileIsNotCorrectlyStructured);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                ShowError(ex.Message);
            }
        }

        private void saveItem_Click(object sender, EventArgs e)
        {
            SaveConfigurationAs();
        }

        private void exitItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            _controller.DeviceOperationCancel();
        }

        private void protocolItem_Click(object sender, EventArgs e)
        {
            var protocol = (Protocol)((ToolStripMenuItem)sender).Tag;
            if (protocol == _protocol || !Confirm(Resources.ProtocolChangeRestart) || RefuseRestart())
                return;
            Settings.Default.Protocol = (int)protocol;
            Settings.Default.Save();
            PrepareRestart();
            if (ConnectionProtocolChanged != null)
                ConnectionProtocolChanged();
        }

        private void languageItem_Click(object sender, EventArgs e)
        {
            if (_model.OperationInProgress)
            {
                Ask(Resources.OperationInProgressRestart, Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                using (var settings = new SettingsWindow())
                {
                    // OK only when another language has been saved.
                    if (settings.ShowDialog(this) != DialogResult.OK)
                        return;
                }
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
                return;
            }
            if (RefuseRestart())
                return;
            PrepareRestart();
            InputLanguageChangedEventHandler handler = InputLanguageChanged;
            if (handler != null)
                handler(this, new InputLanguageChangedEventArgs(SavedCulture(), 0));
        }

        private void serverItem_Click(object sender, EventArgs e)
        {
            try
            {
                using (var server = new ServerSettingsWindow(this))
                    server.ShowDialog(this);
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
        }

        private void updatesItem_Click(object sender, EventArgs e)
        {
            UpdateInProgress = true;
            if (ApplicationUpdateRequest != null)
                ApplicationUpdateRequest(this, EventArgs.Empty);
        }

        private void terminalItem_Click(object sender, EventArgs e)
        {
            ShowTerminal(terminalItem.Checked);
            ObmelorContext.SaveTerminalWindowSettings(terminalItem.Checked);
        }

        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            if (!_disconnected && !_busy && _protocol == Protocol.USB)
                _controller.ReadLocalInfo();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // The terminal keeps the colours only of what it gets once it has a handle, and it has
            // none while it is hidden.
            if (!terminalBox.IsHandleCreated)
                terminalBox.Handle.ToString();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.Cancel)
                return;
            refreshTimer.Stop();
            // Asks about saving, stops a running operation and closes the port.
            _controller.ExitApplication();
        }

        #endregion

        #region View

        private sealed class InfoField
        {
            public Label Value;
            public Func<IDeviceModel, string> Read;
        }

        private void AddInfoFields()
        {
            AddInfo(localInfoTable, "DeviceTypeName", Resources.InfoDeviceType, m => m.DeviceTypeName);
            AddInfo(localInfoTable, "Name", Resources.Name, m => m.Name);
            AddInfo(localInfoTable, "Firmware", Resources.FirmwareVersion, m => m.Firmware);
            AddInfo(localInfoTable, "FWReleaseDate", Resources.FirmwareReleaseDate, m => m.FWReleaseDate);
            AddInfo(localInfoTable, "DeviceImei", Resources.InfoImei, m => m.DeviceImei);
            AddInfo(localInfoTable, "SignalStrength", Resources.InfoSignal, m => Signal(m.SignalStrength, m.SignalStrengthDetailed));
            AddInfo(localInfoTable, "DeviceTime", Resources.InfoDeviceTime, m => m.DeviceTime);
            AddInfo(localInfoTable, "Status", Resources.InfoStatus, m => m.Status);
            AddInfo(localInfoTable, "ConfigurationSource", Resources.InfoConfigurationSource, m => m.ConfigurationSource);
            AddInfo(remoteInfoTable, "NameRemote", Resources.Name, m => m.NameRemote);
            AddInfo(remoteInfoTable, "FirmwareRemote", Resources.FirmwareVersion, m => m.FirmwareRemote);
            AddInfo(remoteInfoTable, "FwReleaseDateRemote", Resources.FirmwareReleaseDate, m => m.FwReleaseDateRemote);
            AddInfo(remoteInfoTable, "DeviceImeiRemote", Resources.InfoImei, m => m.DeviceImeiRemote);
            AddInfo(remoteInfoTable, "SignalStrengthRemote", Resources.InfoSignal, m => Signal(m.SignalStrengthRemote, m.SignalStrengthRemoteDetailed));
            AddInfo(remoteInfoTable, "DeviceTimeRemote", Resources.InfoDeviceTime, m => m.DeviceTimeRemote);
        }

        private void AddInfo(TableLayoutPanel table, string name, string caption, Func<IDeviceModel, string> read)
        {
            _info.Add(new InfoField { Value = InfoRow(table, name, caption), Read = read });
        }

        private static string Signal(int percent, string detail)
        {
            if (percent == 0 && detail == null)
                return null;
            return detail == null ? percent + " %" : percent + " %, " + detail;
        }

        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Post(() =>
            {
                switch (e.PropertyName)
                {
                    case "Configuration":
                    case "Tabs":
                        ShowConfiguration();
                        break;
                    case "OperationProgress":
                        ShowProgress(_model.OperationProgress);
                        break;
                    case "OperationInProgress":
                        break;
                    default:
                        // DeviceType, Connected, ConfigurationSource and the info fields.
                        ShowDeviceType();
                        RefreshInfo();
                        break;
                }
            });
        }

        private void Configuration_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsSaved")
                Post(UpdateTitle);
        }

        /// <summary>
        /// Puts the pages of the model's configuration into the tab control, in their order.
        /// </summary>
        private void ShowConfiguration()
        {
            if (_shownConfiguration != null)
                _shownConfiguration.PropertyChanged -= Configuration_PropertyChanged;
            _shownConfiguration = _model.Configuration;
            if (_shownConfiguration != null)
                _shownConfiguration.PropertyChanged += Configuration_PropertyChanged;

            deviceTabs.SuspendLayout();
            // Mono moves the focus of a removed page into the tab control while its pages go.
            if (deviceTabs.Contains(split.ActiveControl))
                split.ActiveControl = deviceTabs;
            deviceTabs.TabPages.Clear();
            foreach (TabPage page in _model.Tabs)
            {
                deviceTabs.TabPages.Add(page);
                ControlBindings.BindUnbound(page);
            }
            deviceTabs.ResumeLayout();
            ShowDeviceType();
            RefreshInfo();
        }

        private void ShowDeviceType()
        {
            _showingType = true;
            deviceTypeBox.SelectedIndex = deviceTypeBox.Items.IndexOf(_model.DeviceTypeName);
            _showingType = false;
        }

        /// <summary>
        /// Fills the port list; keeps a typed port. Returns how many ports were found.
        /// </summary>
        private int RefreshPorts()
        {
            string[] ports = _model.ConnectionOptions ?? new string[0];
            string text = portBox.Text;
            portBox.Items.Clear();
            portBox.Items.AddRange(ports);
            portBox.Text = text.Length == 0 && ports.Length > 0 ? ports[0] : text;
            _portsAvailable = ports.Length > 0;
            UpdateCommands();
            return ports.Length;
        }

        private void ShowProgress(int percent)
        {
            progressBar.Style = percent > 0 ? ProgressBarStyle.Blocks : ProgressBarStyle.Marquee;
            progressBar.Value = Math.Max(0, Math.Min(100, percent));
        }

        private void RefreshInfo()
        {
            if (_model == null)
                return;
            foreach (InfoField field in _info)
            {
                string text = field.Read(_model);
                field.Value.Text = string.IsNullOrEmpty(text) ? Resources.NotAvailable : text;
                toolTip.SetToolTip(field.Value, field.Value.Text);
            }
            remoteInfoGroup.Visible = _protocol == Protocol.SMS;
            remoteInfoGroup.Enabled = _remoteOptions || _remoteStyle;
            remoteInfoGroup.BackColor = _remoteStyle ? RemoteColor : SystemColors.Control;
            connectionLabel.Text = _disconnected ? Resources.NotConnected : string.Format(Resources.ConnectedTo, _connectedPort);
            UpdateTitle();
        }

        private void UpdateTitle()
        {
            string title = Settings.Default.ApplicationName;
            if (_model != null)
                title += " - " + _model.DeviceTypeName + (_model.ConfigurationSaved ? "" : " *");
            if (_remoteStyle)
                title += " - " + Resources.RemoteMode;
            Text = title;
        }

        /// <summary>
        /// Offers each command when the connection, the protocol and the device's state allow it.
        /// </summary>
        private void UpdateCommands()
        {
            bool idle = !_busy;
            bool connected = !_disconnected;
            bool offline = _disconnected && idle;
            bool usb = _protocol == Protocol.USB;

            portBox.Enabled = refreshPortsButton.Enabled = offline;
            connectButton.Enabled = connectItem.Enabled = offline && (_portsAvailable || portBox.Text.Trim().Length > 0);
            disconnectButton.Enabled = disconnectItem.Enabled = connected && idle;
            deviceTypeBox.Enabled = openItem.Enabled = offline;
            saveItem.Enabled = idle;
            foreach (ToolStripItem item in new ToolStripItem[] { readItem, readButton, sendItem, sendButton, refreshInfoItem, rebootSystemItem, rebootGsmItem, clearSdItem })
                item.Enabled = connected && idle && usb;
            remoteInfoItem.Enabled = remoteInfoButton.Enabled = connected && idle && !usb;
            phoneBox.Enabled = idle && !usb;
            resetSmsItem.Enabled = deleteNumbersItem.Enabled = idle;
            protocolMenu.Enabled = languageItem.Enabled = idle;
            updatesItem.Enabled = !_updateInProgress;

            // Whole configurations go over USB; over SMS the tabs read and send their own parts.
            readButton.Visible = sendButton.Visible = usb;
            phoneLabel.Visible = phoneBox.Visible = remoteInfoButton.Visible = !usb;
        }

        private void ShowTerminal(bool visible)
        {
            split.Panel2Collapsed = !visible;
            if (visible && split.Height > 300)
                split.SplitterDistance = split.Height - 180;
        }

        private void AppendToTerminal(string text, Color color)
        {
            terminalBox.SelectionStart = terminalBox.TextLength;
            terminalBox.SelectionLength = 0;
            terminalBox.SelectionColor = color;
            terminalBox.AppendText(text);
            terminalBox.ScrollToCaret();
        }

        /// <summary>
        /// Asks for a file and saves the configuration there; false when nothing was saved.
        /// </summary>
        private bool SaveConfigurationAs()
        {
            string file = ChooseFile(new SaveFileDialog { Filter = Resources.ConfigurationFileFilter, DefaultExt = "xml", AddExtension = true });
            if (file == null)
                return false;
            try
            {
                _controller.SaveConfiguration(file);
                return true;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is InvalidOperationException)
            {
                ShowError(string.Format(Resources.WriteToFileFailed, file));
                return false;
            }
        }

        /// <summary>
        /// The number in the phone box, used as given, saved as the remote device's number and in
        /// the number list.
        /// </summary>
        private string RemotePhoneNumber()
        {
            string phone = phoneBox.Text;
            Settings.Default.RemotePhoneNumber = phone;
            Settings.Default.Save();
            PhoneLister.SaveXml(phone);
            return phone;
        }

        private static CultureInfo SavedCulture()
        {
            try
            {
                return string.IsNullOrEmpty(Settings.Default.Language) ? CultureInfo.InvariantCulture : CultureInfo.GetCultureInfo(Settings.Default.Language);
            }
            catch (CultureNotFoundException)
            {
                return CultureInfo.InvariantCulture;
            }
        }

        #endregion

        #region Threads

        /// <summary>
        /// Runs action on the window's thread; from another thread it is queued and this returns.
        /// </summary>
        private void Post(Action action)
        {
            if (IsDisposed)
                return;
            if (!IsHandleCreated || !InvokeRequired)
            {
                action();
                return;
            }
            try
            {
                BeginInvoke(action);
            }
            catch (Exception e) when ((e is InvalidOperationException || e is ObjectDisposedException) && (IsDisposed || !IsHandleCreated))
            {
                // Closing: nothing left to show it on.
            }
        }

        /// <summary>
        /// Runs action on the window's thread and waits for it.
        /// </summary>
        private void Send(Action action)
        {
            Call(() => { action(); return true; });
        }

        private T Call<T>(Func<T> func)
        {
            if (!IsHandleCreated || !InvokeRequired)
                return func();
            return (T)Invoke(func);
        }

        /// <summary>
        /// Runs action once the window's thread has finished what it is doing now.
        /// </summary>
        private void Later(Action action)
        {
            if (IsHandleCreated && !IsDisposed)
                BeginInvoke(action);
            else
                action();
        }

        #endregion
    }
}
