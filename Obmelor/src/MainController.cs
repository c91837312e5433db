/*
 * Sits between the main window and a SYLATOModel device model, turning UI requests into device
 * operations over USB or SMS and reacting when they finish. Each request first disables the view's
 * device operations, then starts a model operation only if none is running. Several requests
 * instead wait in a single pending slot, which is replayed when a GsmRebooted completion arrives
 * while still connected. Every completion passes through modelDevice_DeviceOperationFinished. It
 * re-enables the view, unlocks the tabs and dispatches on the operation kind to update the device
 * type, hand log data to the stored requester, or disconnect. OperationsEnabled and
 * RemoteModeEnabled raise PropertyChanged for listeners.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using Obmelor.SYLATO;
using Obmelor.Properties;
using DeviceConnector;
using Obmelor.Utilities;
using System.Text.RegularExpressions;

namespace Obmelor
{
    public class MainController : IMainController, IOperationController, INotifyPropertyChanged
    {
        /// <summary>
        /// Created in the constructor; every device operation and its completion event go through
        /// it.
        /// </summary>
        private IDeviceModel _modelDevice;
        private IMainWindow _mainView;
        /// <summary>
        /// Receiver of log results. Each log request sets it before the busy check, and the
        /// completion handler reads it back, so a newer request replaces the receiver of an older
        /// one still running.
        /// </summary>
        private IOperationRequester _operationRequester;
        /// <summary>
        /// One slot for a request made while the model was busy; a later busy request of another
        /// kind overwrites it. Reset to Unknown after a replay, on a GsmRebooted completion while
        /// disconnected, and on a successful remote connect.
        /// </summary>
        private DeviceOperation _pendingOperation;
        /// <summary>
        /// Kept with a queued ReadLogEvents so that the replay asks for the same range.
        /// </summary>
        private int[] _pendingEventRange;
        /// <summary>
        /// Set by Connect. Decides whether the USB-only reads and sends start, and whether
        /// SmsAllowed applies its message limit.
        /// </summary>
        private Protocol _connectionProtocol;
        public static List<string> phoneNumberList = new List<string>();
        public Protocol ConnectionProtocol
        {
            get
            {
                return _connectionProtocol;
            }
            set
            {
                _connectionProtocol = value;
            }
        }

        /// <summary>
        /// Set by each constructor call, so Instance returns the most recently built controller, or
        /// null before any.
        /// </summary>
        private static MainController _instance;

        public static IOperationController Instance
        {
            get { return _instance; }
        }
        /// <summary>
        /// Holds the SMS allowance; SmsAllowed asks it for permission and ResetSMSCounter clears
        /// it.
        /// </summary>
        private SettingsWriter _settingsWriter;
        private bool _operationsEnabled;
        public static bool PreventPageSwitchError { get; set; }

        public MainController(IMainWindow mainView)
        {
            _instance = this;
            _mainView = mainView;
            _modelDevice = new SYLATOModel();
            _settingsWriter = new SettingsWriter();
            _modelDevice.DeviceOperationFinished += modelDevice_DeviceOperationFinished;
            // Puts view and model in the disconnected state at start. This must follow the model's
            // creation, because the OperationsEnabled setter reads _modelDevice.Connected.
            Disconnect();
            // If the view cannot display the model, the connection options stay disabled.
            if (!_mainView.ShowModel(_modelDevice))
                _mainView.EnableConnectionOptions(false);
        }

        /// <summary>
        /// Always false; SmsAllowed does not use it and asks the SettingsWriter instead.
        /// </summary>
        public bool RemotePermission
        {
            get
            {
                return false;
            }
        }

        private bool _remoteModeEnabled;
        public bool RemoteModeEnabled
        {
            get { return _remoteModeEnabled; }
            set
            {
                _remoteModeEnabled = value;
                OnPropertyChanged("RemoteModeEnabled");
            }
        }

        public Connector Connector
        {
            get { return _modelDevice.Connector; }
        }

        /// <summary>
        /// Opening the port, attaching the terminal echo handlers and starting the info read share
        /// one try. Any exception there shows the port failure box and runs Disconnect.
        /// </summary>
        public void Connect(string connectionPort, Protocol protocol)
        {
            try
            {
                DeviceConnection dc = new DeviceConnection(connectionPort);
                _connectionProtocol = protocol;

                _modelDevice.Connect(dc);
                _modelDevice.Connector.SerialDataReceived += Connector_SerialDataReceived;
                _modelDevice.Connector.SerialDataSent += Connector_SerialDataSent;
                _mainView.DisableDeviceOperations(Resources.Connecting);
                // Passes readConfig true only over USB; the result comes back later as a Connect
                // completion.
                _modelDevice.ReadDeviceInfo(_connectionProtocol == Protocol.USB);
            }
            catch (Exception)
            {
                MessageBox.Show(String.Format(Resources.FailedToOpenPort, connectionPort),
                    Resources.FailedToOpenPortCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                Disconnect();
            }
            // Runs on success and failure alike; operations come back only when a completion
            // reaches the handler.
            OperationsEnabled = false;
        }

        public void Disconnect()
        {
            OperationsEnabled = false;
            RemoteModeEnabled = false;
            // Passes true, the same value the completion handler passes when the model reports it
            // is not connected.
            _mainView.ChangeConnectivity(true);
            _modelDevice.Disconnect(true);
        }

        public void COMPortsAvailable(bool available)
        {
            _mainView.EnableConnectionOptions(available);
        }

        /// <summary>
        /// While busy, the read is queued. While idle, it starts only over USB; otherwise nothing
        /// is sent and the view stays disabled.
        /// </summary>
        public void ReadConfiguration(bool lcdNamesOnly = false)
        {
            string statusText = lcdNamesOnly ? Resources.ReadingLCDParametersFromDevice
                : Resources.ReadingConfigurationFromDevice;
            _mainView.DisableDeviceOperations(statusText);
            OperationsEnabled = false;
            if (!_modelDevice.OperationInProgress)
            {
                if (_connectionProtocol == Protocol.USB)
                {
                    _modelDevice.ReadConfiguration(lcdNamesOnly);
                }
            }
            else
            {
                _pendingOperation = DeviceOperation.ReadConfiguration;
            }
        }

        /// <summary>
        /// Does nothing while busy: no queueing and no status change.
        /// </summary>
        public void ReadLocalInfo()
        {
            if (!_modelDevice.OperationInProgress)
            {
                _mainView.DisableDeviceOperations();
                _modelDevice.ReadLocalInfo();
            }
        }

        public void ReadDeviceInfo(bool readConfig)
        {
            if (!_modelDevice.OperationInProgress)
                _modelDevice.ReadDeviceInfo(readConfig);
        }

        public void ReadLogInfo(IOperationRequester requester)
        {
            // Stored before the busy check so that a queued replay reports to this same requester.
            _operationRequester = requester;
            _mainView.DisableDeviceOperations(Resources.ReadingConfigurationFromDevice);
            if (!_modelDevice.OperationInProgress)
            {
                OperationsEnabled = false;
                _modelDevice.ReadLogInfo();
            }
            else
            {
                _pendingOperation = DeviceOperation.ReadLogInfo;
            }
        }

        /// <summary>
        /// The range goes straight to the model, or into _pendingEventRange to be replayed later.
        /// </summary>
        public void ReadLogEvents(IOperationRequester requester, int[] eventRange)    // from device
        {
            _operationRequester = requester;
            _mainView.DisableDeviceOperations(Resources.ReadingConfigurationFromDevice);
            if (!_modelDevice.OperationInProgress)
            {
                OperationsEnabled = false;
                _modelDevice.ReadLogEvents(eventRange);
            }
            else
            {
                _pendingOperation = DeviceOperation.ReadLogEvents;
                _pendingEventRange = eventRange;
            }
        }

        /// <summary>
        /// Checks the SMS allowance first and locks the tabs until the completion arrives. A busy
        /// model drops the request without queueing it.
        /// </summary>
        public void ReadConfiguration(SmsReadOperation smsReadOperation)
        {
            if (!SmsAllowed())
                return;
            _mainView.DisableDeviceOperations(Resources.ReadingConfigurationFromDevice);
            OperationsEnabled = false;
            if (!_modelDevice.OperationInProgress)
            {
                TabsLocked(true);
                _modelDevice.ReadConfiguration(smsReadOperation);
            }
        }


        /// <summary>
        /// Unlike the local ReadLogEvents, this leaves OperationsEnabled untouched and does not
        /// queue when busy.
        /// </summary>
        public void ReadLogEventsRemote(IOperationRequester requester, SmsReadOperation op)    // from device
        {
            if (!SmsAllowed())
                return;
            _operationRequester = requester;

            _mainView.DisableDeviceOperations(Resources.ReadingConfigurationFromDevice);
            if (!_modelDevice.OperationInProgress)
            {
                TabsLocked(true);
                _modelDevice.ReadLogEventsRemote(op);
            }

        }

        /// <summary>
        /// No SmsAllowed check here, unlike the other remote requests.
        /// </summary>
        public void ReadRemoteDeviceInfo(string phoneNumber)
        {
            _mainView.DisableDeviceOperations(Resources.Connecting);
            if (!_modelDevice.OperationInProgress)
            {
                TabsLocked(true);
                _mainView.DisableDeviceOperations(Resources.Connecting);
                _modelDevice.ReadDeviceInfoRemote(phoneNumber);
            }
        }

        public void ReadLogInfoRemote(IOperationRequester requester)
        {
            if (!SmsAllowed())
                return;
            _operationRequester = requester;
            _mainView.DisableDeviceOperations(Resources.ReadingConfigurationFromDevice);
            if (!_modelDevice.OperationInProgress)
            {
                TabsLocked(true);
                _modelDevice.ReadLogInfoRemote();
            }
        }

        /// <summary>
        /// Also called by the ReadConfiguration branch of the completion handler, right after the
        /// save prompt.
        /// </summary>
        public void ApplyConfiguration()
        {
            _mainView.DisableDeviceOperations(Resources.ApplyingConfigurationData);
            OperationsEnabled = false;
            if (!_modelDevice.OperationInProgress)
            {
                _modelDevice.ApplyConfiguration();
            }
        }

        public void SendConfiguration()
        {
            _mainView.DisableDeviceOperations(Resources.SendingConfigurationToDevice);
            OperationsEnabled = false;
            if (!_modelDevice.OperationInProgress)
            {
                if (_connectionProtocol == Protocol.USB)
                {
                    _modelDevice.SendConfiguration();
                }
            }
            else
            {
                _pendingOperation = DeviceOperation.SendConfiguration;
            }
        }
        /// <summary>
        /// Sends the named parameters, or only the changed ones when changedOnly is true. It is
        /// guarded by the SMS allowance and locks the tabs until completion.
        /// </summary>
        public void SendConfiguration(IEnumerable<string> parameterNames, bool changedOnly = false)
        {
            if (!SmsAllowed())
                return;
            _mainView.DisableDeviceOperations(Resources.SendingConfigurationToDevice);
            if (!_modelDevice.OperationInProgress)
            {
                TabsLocked(true);
                _modelDevice.SendConfiguration(parameterNames, changedOnly);
            }
        }

        /// <summary>
        /// Over SMS, false once the day's messages are used up, after telling the user so.
        /// </summary>
        private bool SmsAllowed()
        {
            // Over USB the first test is already true and the allowance is never consulted; only
            // an SMS connection reaches RemotePermission.
            if (_connectionProtocol != Protocol.SMS || _settingsWriter.RemotePermission())
                return true;
            _mainView.ShowWarning(Resources.SmsLimitReached);
            return false;
        }

        public void RebootSystem()
        {
            _mainView.DisableDeviceOperations(Resources.SendingRebootCommandToSystem);
            OperationsEnabled = false;
            if (!_modelDevice.OperationInProgress)
            {
                _modelDevice.SendRebootSystemCommand();
            }
        }

        /// <summary>
        /// While busy, the reboot is queued and replayed by a later GsmRebooted completion.
        /// </summary>
        public void RebootGsm()
        {
            _mainView.DisableDeviceOperations(Resources.SendingRebootCommandForGSMModule);
            OperationsEnabled = false;
            if (!_modelDevice.OperationInProgress)
            {
                _modelDevice.SendRebootGsmCommand();
            }
            else
                _pendingOperation = DeviceOperation.RebootGsm;

        }

        public void ClearDeviceSD()
        {
            _mainView.DisableDeviceOperations(Resources.SendingRebootCommandToSystem);
            OperationsEnabled = false;
            if (!_modelDevice.OperationInProgress)
            {
                _modelDevice.SendSDCLRCommand();
            }
        }

        public void ClearDeviceSDFtp()
        {
            _mainView.DisableDeviceOperations(Resources.SendingRebootCommandToSystem);
            OperationsEnabled = false;
        }
        /// <summary>
        /// The save prompt comes first, while the model still holds the current configuration, and
        /// only then is the new DeviceType set.
        /// </summary>
        public void DeviceTypeChanged(string typeName, string fw, string data, bool remote)
        {
            CheckConfigurationSaveStatus();
            _modelDevice.DeviceType = new DeviceType(typeName, fw, data, remote, false);
        }

        public void LoadConfiguration(string fileName)
        {
            CheckConfigurationSaveStatus();
            _modelDevice.LoadConfiguration(fileName);
        }

        public void SaveConfiguration(string fileName)
        {
            _modelDevice.SaveConfiguration(fileName);
        }

        /// <summary>
        /// Asks only when the model reports unsaved changes. Yes opens the view's save prompt;
        /// either answer lets the caller carry on.
        /// </summary>
        public void CheckConfigurationSaveStatus()
        {
            if (!_modelDevice.ConfigurationSaved)
                if (MessageBox.Show(Resources.CurrentConfigurationIsNotSaved,
                                    Resources.ConfigurationNotSaved,
                                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                    _mainView.SaveConfigurationPrompt();
        }

        public void DeviceOperationCancel()
        {
            _modelDevice.OperationCancel();
        }

        /// <summary>
        /// Replays a queued read, send, reboot or log request, the log requests with the requester
        /// and range they were made with; other values do nothing. A replayed configuration read
        /// always uses lcdNamesOnly false.
        /// </summary>
        void ExecutePendingOperation(DeviceOperation pendingOperation, IDeviceModel modelDevice)
        {
            // Each case calls the public request method again, so the replay repeats its busy
            // check, view status and OperationsEnabled handling.
            switch (pendingOperation)
            {
                case DeviceOperation.ReadConfiguration:
                    ReadConfiguration();
                    break;
                case DeviceOperation.SendConfiguration:
                    SendConfiguration();
                    break;
                case DeviceOperation.RebootSystem:
                    RebootSystem();
                    break;
                case DeviceOperation.RebootGsm:
                    RebootGsm();
                    break;
                case DeviceOperation.ReadLogInfo:
                    ReadLogInfo(_operationRequester);
                    break;
                case DeviceOperation.ReadLogEvents:
                    ReadLogEvents(_operationRequester, _pendingEventRange);
                    break;
            }
        }

        public void ResetAllData()
        {
        }
        public void ResetSMSCounter()
        {
            _settingsWriter.Reset();
        }

        /// <summary>
        /// Order matters: prompt to save, cancel any running operation, then disconnect, so the
        /// model is idle when the port closes.
        /// </summary>
        public void ExitApplication()
        {
            CheckConfigurationSaveStatus();
            if (_modelDevice.Connected)
            {
                if (_modelDevice.OperationInProgress)
                    _modelDevice.OperationCancel();
                Disconnect();
            }
        }

        /// <summary>
        /// While busy it returns true with no prompt; while idle it offers to save first and then
        /// returns false.
        /// </summary>
        public bool CheckOperationInProgress()
        {
            var inProgress = true;
            if (!_modelDevice.OperationInProgress)
            {
                CheckConfigurationSaveStatus();
                inProgress = false;
            }
            return inProgress;
        }

        public void ParseLogConfiguration(string command)
        {
            _modelDevice.ParseLogConfiguration(command);
        }

        public void ShowWarning(string text)
        {
            _mainView.ShowWarning(text);
        }

        public void TabsLocked(bool enabled)
        {
            // Passing true locks by disabling the parent of the first tab. This needs the model to
            // hold at least one tab.
            _modelDevice.Tabs[0].Parent.Enabled = !enabled;
        }
        private void modelDevice_DeviceOperationFinished(object sender, DeviceOperationEventArgs e)
        {
            // These three steps run for every completion, including the cases below that return
            // early.
            _mainView.ChangeConnectivity(!_modelDevice.Connected);
            _mainView.EnableDeviceOperations();
            TabsLocked(false);
            var devName = "";

            // Null if the sender is not a SYLATOModel. The Connect and ConnectRemote branches
            // dereference it.
            SYLATOModel dev = sender as SYLATOModel;

            switch (e.Operation)
            {
                case DeviceOperation.Connect:
                    // A Connect completion while disconnected changes nothing but the view state.
                    if (_modelDevice.Connected)
                    {
                        devName = e.DeviceName;
                        DeviceTypeChanged(devName, dev.Firmware, e.DeviceData, RemoteModeEnabled);
                        // Over USB the log presenter gets the device data and the user is offered
                        // a configuration read. Otherwise a remote info read starts with the saved
                        // phone number, and the status is disabled again because
                        // EnableDeviceOperations above just enabled it.
                        if (_connectionProtocol == Protocol.USB)
                        {
                            LogPresenter l = _modelDevice.Configuration.LogPresenter;
                            if (l != null)
                                l.NotifyReadConfigFinished(e.DeviceData);
                            _mainView.ShowReadConfigPrompt();
                        }
                        else
                        {
                            _modelDevice.ReadDeviceInfoRemote(Settings.Default.RemotePhoneNumber);
                            _mainView.DisableDeviceOperations(Resources.ReadingConfigurationFromDevice);
                        }
                    }
                    break;
                case DeviceOperation.ConnectRemote:
                    devName = e.DeviceName;
                    // An empty device name leaves remote mode and the device type unchanged.
                    if (!String.IsNullOrEmpty(devName))
                    {
                        RemoteModeEnabled = true;
                        DeviceTypeChanged(devName, dev.Firmware, e.DeviceData, RemoteModeEnabled);
                        // A remote session starts with no queued local request.
                        _pendingOperation = DeviceOperation.Unknown;
                        _mainView.ChangeRemoteOptions(true);
                        _mainView.WindowStyle(true);
                    }
                    break;
                case DeviceOperation.GsmRebooted:
                    // In remote mode this returns before OperationsEnabled is set.
                    if (RemoteModeEnabled) return;

                    if (_pendingOperation != DeviceOperation.Unknown)
                    {
                        if (_modelDevice.Connected)
                        {
                            // The replay's own return skips the final OperationsEnabled = true,
                            // leaving the flag as the replayed request set it.
                            ExecutePendingOperation(_pendingOperation, _modelDevice);
                            _pendingOperation = DeviceOperation.Unknown;
                            return;
                        }
                        _pendingOperation = DeviceOperation.Unknown;
                    }
                    // A queued request is dropped if the connection was lost, and the view and
                    // model are then put back into the disconnected state.
                    if (!_modelDevice.Connected)
                    {
                        Disconnect();
                    }

                    break;
                case DeviceOperation.ReadConfiguration:
                    // The save prompt runs before ApplyConfiguration and the log presenter is
                    // given the raw ConfigResponse.
                    CheckConfigurationSaveStatus();
                    ApplyConfiguration();
                    LogPresenter lx = _modelDevice.Configuration.LogPresenter;
                    if (lx != null)
                        lx.NotifyReadConfigFinished(_modelDevice.ConfigResponse);

                    // "ReadConfiguration" is not a property of this class; listeners use the name
                    // only to learn that a read finished.
                    OnPropertyChanged("ReadConfiguration");
                    break;
                case DeviceOperation.ReadLogInfo:
                    // Returns before OperationsEnabled is set, so the flag stays false as
                    // ReadLogInfo left it.
                    _operationRequester.OperationResponseLogInfo(e.DeviceData);
                    return;
                case DeviceOperation.ReadLogInfoRemote:
                    // Empty data is not forwarded, but operations are still re-enabled below.
                    if (!String.IsNullOrEmpty(e.DeviceData))
                        _operationRequester.OperationResponseLogInfoRemote(e.DeviceData);
                    break;
                case DeviceOperation.ReadLogEvents:
                    if (!String.IsNullOrEmpty(e.DeviceData))
                    {
                        _operationRequester.OperationResponse(e.DeviceData);
                        LogPresenter l = _modelDevice.Configuration.LogPresenter;
                        if (l != null)
                            l.NotifyReadConfigFinished(e.DeviceData);
                    }
                    break;
                case DeviceOperation.SystemRebooted:
                    Disconnect();
                    break;
                case DeviceOperation.Disconnected:
                    // Keeps the current type name and clears firmware and data, with remote mode
                    // off.
                    DeviceTypeChanged(_modelDevice.DeviceTypeName, null, null, false);
                    break;
                case DeviceOperation.CountSMS:
                    // A reply containing "Num. of LOG Entries", in any case, goes to the log info
                    // receiver; any other reply goes to the general response. The dot in the
                    // pattern matches any character.
                    if (Regex.Match(e.DeviceData, "Num. of LOG Entries", RegexOptions.IgnoreCase).Success)
                        _operationRequester.OperationResponseLogInfo(e.DeviceData);
                    else
                        _operationRequester.OperationResponse(e.DeviceData);
                    break;
            }
            // Reached unless a case returned; the setter keeps the flag false if the model is no
            // longer connected.
            OperationsEnabled = true;
        }

        private void Connector_SerialDataReceived(object sender, SerialDataEventArgs e)
        {
            // The second argument marks direction: false for data received from the device, true
            // for data sent to it.
            _mainView.PrintToTerminal(e.Data, false);
        }

        private void Connector_SerialDataSent(object sender, SerialDataEventArgs e)
        {
            _mainView.PrintToTerminal(e.Data, true);
        }

        public bool OperationsEnabled
        {
            get { return _operationsEnabled; }
            private set
            {
                // Setting true while disconnected stores false. The event fires on every set, even
                // when the value does not change.
                _operationsEnabled = value && _modelDevice.Connected;
                OnPropertyChanged("OperationsEnabled");
            }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            // Copied to a local so that the null check and the call use the same delegate, even if
            // a handler unsubscribes in between.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion

        public void EnableRefreshInfo(bool enabled)
        {
            _mainView.EnableRefreshTimer(enabled);
        }
    }
}
