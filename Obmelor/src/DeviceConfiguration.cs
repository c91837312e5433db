/*
 * Holds one device's settings as a bindable list of ConfigurationData entries, shows them on one
 * tab page per control that the subclass supplies, and works out which settings must be sent back
 * to the device. Values come in either from a device string through ParseConfiguration or from an
 * XML file through LoadDeviceConfiguration and ReadXml; both then call SetInitialData, which
 * snapshots the entries into _dataCopy. GetConfigurationCommands compares the live entries with
 * that snapshot and turns the changed ones into commands. Any list change clears IsSaved, while
 * loading and saving set it again. CreateType maps a device type name to the matching subclass.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DeviceConnector;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.IO;
using Obmelor.SOLO;
using Obmelor.Utilities;
using Obmelor.SYLATO;

namespace Obmelor
{
    /// <summary>
    /// Subclasses supply the controls through CreateControls and fill _data; this base class keeps
    /// the edit tracking, the change events and the XML reading and writing.
    /// </summary>
    public abstract class DeviceConfiguration : IDisposable, INotifyPropertyChanged, IXmlSerializable, INotifyPropertyChanging
    {
        /// <summary>
        /// Each pattern is matched against an entry's Name and may match anywhere in it; they sort
        /// entries into the groups that GetConfigurationCommands treats differently.
        /// </summary>
        private const string USER_CLIP = @"CLP\d+";
        /// <summary>
        /// The lookbehind requires a word boundary before PIN, so "PIN3" matches but "SPIN3" does
        /// not.
        /// </summary>
        private const string PIN_CODE = @"(?<=\bPIN)\d+";
        /// <summary>
        /// "SPINC5" does not match here, because the characters after SPIN are not digits, so SPIN
        /// codes and SPIN counters fall into separate groups.
        /// </summary>
        private const string SPIN_CODE = @"(?<=SPIN)\d+";
        private const string SPIN_COUNTER = @"(?<=SPINC)\d+";
        private const string NAME = @"NAME=\d+";
        private const string INTER_GROUP = @"KP[A|B|O|T|N]\d+";

        /// <summary>
        /// Holds one page per control returned by CreateControls, in the same order.
        /// </summary>
        private List<TabPage> _tabs = new List<TabPage>();
        /// <summary>
        /// A BindingList, so adding, removing or resetting entries raises ListChanged, which
        /// Data_ListChanged turns into IsSaved = false.
        /// </summary>
        private BindingList<ConfigurationData> _data;
        /// <summary>
        /// Snapshot taken by SetInitialData. While it is empty, GetConfigurationCommands returns an
        /// empty list.
        /// </summary>
        private List<ConfigurationData> _dataCopy = new List<ConfigurationData>();
        /// <summary>
        /// Static, so it is shared by all instances; LoadDeviceConfiguration sets it to true.
        /// </summary>
        private static bool _fromFile;
        /// <summary>
        /// Searched by CodeReaderPresenter and LogPresenter to find their presenters.
        /// </summary>
        private List<UserControl> configControls;

        /// <summary>
        /// CreateType matches these names. Several pairs, such as SOLO_KP and SOLO_KEYPAD, lead to
        /// the same subclass.
        /// </summary>
        public const string SYLATO1 = "SYLATO1";
        public const string SYLATO2 = "SYLATO2";
        public const string SYLATO1_LITE = "WIGI";
        public const string SOLO = "SOLO";
        public const string SOLO_KP = "SOLO-KP";
        public const string SOLO_KP_LCD = "SOLO-KP LCD";
        public const string SOLO_KEYPAD = "SOLO KP";
        public const string SOLO_KEYPAD_LCD = "SOLO KP LCD";
        public const string SOLO_KOCOM = "SOLO-KC";
        public const string SOLO_KC = "SOLO KC";
        public const string TMC1 = "TMC1";
        public const string SYLATO2_PLUS = "SYLATO2 Plus";
        public const string SYLATO2_EXIO = "SYLATO2-EXIO";
        public const string WLOCK = "WLOCK";
        public const string ZEUS_MC = "ZEUS4 MC";
        public const string ZEUS_VD = "ZEUS4 VD";
        public const string ZEUS_MC_LITE = "ZEUS4 MC Lite";
        public const string ZEUS_VD_LITE = "ZEUS4 VD Lite";

        /// <summary>
        /// Hardware versions by their number of outputs: one (SYLATO1, TMC1, WLOCK) or two (SYLATO2,
        /// the SOLO family).
        /// </summary>
        public const int VERSION_1 = 1;
        public const int VERSION_2 = 2;

        /// <summary>
        /// Runs from the base constructor, before the subclass constructor body, so it cannot rely
        /// on fields that body sets. Every returned control must implement IConfigurationControl,
        /// or the cast in CreateTabs throws.
        /// </summary>
        protected abstract List<UserControl> CreateControls(params object[] args);

        /// <summary>
        /// True when any entry name has digits right after a word-bounded "PIN". An entry named
        /// "SPIN2" alone gives false.
        /// </summary>
        public bool ContainsPinCodes
        {
            get
            {
                return _data.FirstOrDefault(x => Regex.IsMatch(x.Name, PIN_CODE)) != null;
            }
        }

        /// <summary>
        /// The wrapper blocks adding or removing pages, but the pages themselves are the live ones.
        /// </summary>
        public ReadOnlyCollection<TabPage> Tabs
        {
            get
            {
                return _tabs.AsReadOnly();
            }
        }
        
        /// <summary>
        /// Returns the BindingList itself, so changes made through it still raise ListChanged.
        /// </summary>
        public IList<ConfigurationData> Data
        {
            get
            {
                return _data;
            }
        }

        /// <summary>
        /// Set by ReadXml to the list just read from the file; it stays null until a file has been
        /// read.
        /// </summary>
        public List<ConfigurationData> DataFromFile { get; private set; }

        public static string[] ConfigurationTypes
        {
            get
            {
                return _configurationTypes;
            }
        }

        /// <summary>
        /// Set only by subclasses.
        /// </summary>
        public string TypeName { get; protected set; }

        /// <summary>
        /// Raised by ParseConfiguration before any entry is overwritten.
        /// </summary>
        public event EventHandler DataChanging;
        private void OnDataChanging()
        {
            if (DataChanging != null)
                DataChanging(this, new EventArgs());
        }

        private bool _isSaved;
        /// <summary>
        /// The setter raises PropertyChanged on every assignment, even when the value is unchanged.
        /// </summary>
        public bool IsSaved
        {
            get
            {
                return _isSaved;
            }
            set
            {
                _isSaved = value;
                OnPropertyChanged("IsSaved");
            }
        }

        /// <summary>
        /// Raised after new values are copied or parsed into the entries, so listeners can refresh.
        /// </summary>
        public event EventHandler DataChanged;
        private void OnDataChanged()
        {
            if (DataChanged != null)
                DataChanged(this, new EventArgs());
        }

        /// <summary>
        /// Raised before commands are built and before WriteXml, so listeners can commit pending
        /// edits into the entries first.
        /// </summary>
        public event EventHandler DataEndEdit;
        private void OnDataEndEdit()
        {
            if (DataEndEdit != null)
                DataEndEdit(this, new EventArgs());
        }

        /// <summary>
        /// Static, so the mode of the most recent parse applies to every instance.
        /// </summary>
        public static bool RemoteMode { get; private set; }

        /// <summary>
        /// Set only by LoadDeviceConfiguration, from the version stored in the loaded document.
        /// </summary>
        public string ConfigVersion { get; private set; }

        /// <summary>
        /// The handler is attached after the tabs are built, so entries added while the controls
        /// are created raise no change notification. IsSaved is then set to true.
        /// </summary>
        public DeviceConfiguration()
        {
            _data = new BindingList<ConfigurationData>();
            CreateTabs();
            _data.ListChanged += Data_ListChanged;
            IsSaved = true;
        }

        /// <summary>
        /// Same steps as the parameterless constructor; args are passed on to CreateControls.
        /// </summary>
        public DeviceConfiguration(params object[] args)
        {
            _data = new BindingList<ConfigurationData>();
            CreateTabs(args);
            _data.ListChanged += Data_ListChanged;
            IsSaved = true;
        }

        /// <summary>
        /// Each control is docked to fill its page, and the page title comes from its TabName.
        /// </summary>
        private void CreateTabs(params object[] args)
        {
            configControls = CreateControls(args);
            foreach (UserControl control in configControls)
            {
                TabPage page = new TabPage(((IConfigurationControl)control).TabName);
                control.Dock = DockStyle.Fill;
                page.Controls.Add(control);
                _tabs.Add(page);
            }
        }

        /// <summary>
        /// Returns the presenter of the first control that implements ICodeReaderControl, or null
        /// when there is none.
        /// </summary>
        public ICodeReaderPresenter CodeReaderPresenter
        {
            get
            {
                foreach (UserControl control in configControls)
                {
                    if(control is ICodeReaderControl)
                        return (control as ICodeReaderControl).Presenter;
                }
                return null;
            }
        }

        /// <summary>
        /// Returns the presenter of the first LogView, or null when there is none.
        /// </summary>
        public LogPresenter LogPresenter
        {
            get
            {
                foreach (UserControl control in configControls)
                {
                    if (control is LogView)
                        return (control as LogView).Presenter;
                }
                return null;
            }
        }

        /// <summary>
        /// Every entry receives the whole device string and takes its own value out of it.
        /// </summary>
        private void ParseAllData(string configurationData)
        {
            foreach (ConfigurationData data in Data)
            {
                data.ParseConfigurationData(configurationData);
            }                
        }

        /// <summary>
        /// The entry at NewIndex supplies the property name, so listeners learn which setting
        /// changed.
        /// </summary>
        private void Data_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (IsSaved)
                IsSaved = false;
            OnPropertyChanged(Data[e.NewIndex].Name);
        }

        /// <summary>
        /// Call this after loading, parsing and configuration has been copied
        /// to this configuration.
        /// </summary>
        /// 
        public void SetInitialData()
        {
            // The snapshot is cleared first so it holds only the current entries. Array entries
            // get a new ValuesArrayConfigurationData filled through CopyData; all other entries
            // use ShallowCopy.
            _dataCopy.Clear();
            foreach (ConfigurationData data in Data)
            {
                if (data is ValuesArrayConfigurationData)
                {
                    ValuesArrayConfigurationData vdata = new ValuesArrayConfigurationData(data.Name, "", "");
                    vdata.CopyData(data);
                    _dataCopy.Add(vdata);
                }
                else
                {
                    _dataCopy.Add(data.ShallowCopy());
                }
            }
        }

        /// <summary>
        /// Compares data from this device configuration with running copy and generates
        /// a list of all changed data in same device command forms
        /// </summary>
        /// <returns>List of commands required to update the device to current settings.</returns>
        public List<DeviceConnector.ConfigurationCommand> GetConfigurationCommands()
        {
            // Raised first so edits still pending in the UI are part of the comparison.
            OnDataEndEdit();
            // When one of these settings is true, every entry in that group is sent even if it has
            // not changed.
            bool forceUserClips = Properties.Settings.Default.UserClipsSendAll;
            bool forcePinCodes = Properties.Settings.Default.PinCodesSendAll;
            bool forceIntercomGroups = Properties.Settings.Default.IntercomGroupsSendAll;
            bool forceSPINs = Properties.Settings.Default.SpinCodesSendAll;

            List<ConfigurationData> changedData = new List<ConfigurationData>();
            // With no snapshot, nothing is compared and no commands are returned.
            if (_dataCopy.Count > 0)
            {
                foreach (var data in Data)
                {
                    // Entries are paired with their snapshot by Name. An entry with no snapshot is
                    // neither compared nor sent.
                    ConfigurationData dcopy = _dataCopy.FirstOrDefault(x => x.Name.Equals(data.Name));
                    if (dcopy == null)
                    {
                        continue;
                    }

                    if ((Regex.IsMatch(data.Name, USER_CLIP) && !forceUserClips) ||
                        (Regex.IsMatch(data.Name, PIN_CODE) && !forcePinCodes))
                    {
                        // For extended entries, a difference in the value, either appendix or the
                        // module flag counts as a change.
                        if (data is ExtendedValuesConfigurationData)
                        {
                            ExtendedValuesConfigurationData normData = (ExtendedValuesConfigurationData)data;
                            ExtendedValuesConfigurationData copyData = (ExtendedValuesConfigurationData)dcopy;
                            if (!normData.Value.Equals(copyData.Value) ||
                                !normData.BaseModuleAppendix.Equals(copyData.BaseModuleAppendix) ||
                                !normData.ExtendedModulesAppendix.Equals(copyData.ExtendedModulesAppendix) ||
                                !normData.ModuleFlag.Equals(copyData.ModuleFlag))
                            {
                                changedData.Add(data);
                            }
                        }
                        else if (data is PinCodeData)
                        {
                            PinCodeData pinData = (PinCodeData)data;
                            PinCodeData pinCopy = (PinCodeData)dcopy;
                            // && binds tighter than ||, so the notification flag is compared only
                            // when the live flag is not null.
                            if (!pinData.Value.Equals(pinCopy.Value) ||
                                pinData.NotificationEnabled != null && !pinData.NotificationEnabled.Equals(pinCopy.NotificationEnabled))
                            {
                                changedData.Add(data);
                            }
                        }
                        else if (!data.Value.Equals(dcopy.Value))
                        {
                            changedData.Add(data);
                        }
                    }
                    else if ((Regex.IsMatch(data.Name, NAME) && !forceIntercomGroups) ||
                        (Regex.IsMatch(data.Name, INTER_GROUP) && !forceIntercomGroups) ||
                        (Regex.IsMatch(data.Name, SPIN_CODE) && !forceSPINs) ||
                        (Regex.IsMatch(data.Name, SPIN_COUNTER) && !forceSPINs))
                    {
                        // NAME and INTER_GROUP entries both follow IntercomGroupsSendAll; SPIN
                        // codes and counters follow SpinCodesSendAll. Array entries are compared
                        // element by element, in order.
                        if (data is ValuesArrayConfigurationData)
                        {
                            if (!((data as ValuesArrayConfigurationData).ValuesArray.SequenceEqual((dcopy as ValuesArrayConfigurationData).ValuesArray)))
                            {
                                changedData.Add(data);
                            }
                        }
                        else if (!data.Value.Equals(dcopy.Value))
                        {
                            changedData.Add(data);
                        }
                    }
                    else
                    {
                        // Reached by entries that match none of the patterns, and by entries whose
                        // group is forced. For example, with PinCodesSendAll true, an unchanged
                        // "PIN3" skips both comparisons and is sent.
                        changedData.Add(data);
                    }
                }
            }
            // OrderBy is stable, so commands keep their list order within each SendLast value, and
            // lower SendLast values come first.
            return changedData.Select(cfgData => cfgData.GetCommand()).OrderBy(x => x.SendLast).ToList();
        }

        /// <summary>
        /// With changedOnly, a name missing from either list is skipped. Without it, every name
        /// must exist in Data, because the result of Find is used without a null check.
        /// </summary>
        public List<DeviceConnector.ConfigurationCommand> GetConfigurationCommands(IEnumerable<string> parameterNames, bool changedOnly)
        {
            OnDataEndEdit();
            List<DeviceConnector.ConfigurationCommand> commands = new List<DeviceConnector.ConfigurationCommand>();

            foreach (var name in parameterNames)
            {
                if (changedOnly)
                {
                    ConfigurationData dcopy = _dataCopy.Find(delegate(ConfigurationData x) { return x.Name.Equals(name); });
                    ConfigurationData cfgData = Data.ToList().Find(cData => cData.Name.Equals(name));
                    if (dcopy != null && cfgData != null && dcopy.Value != cfgData.Value)
                        commands.Add(cfgData.GetCommand());
                }
                else
                {
                    commands.Add(Data.ToList().Find(cData => cData.Name.Equals(name)).GetCommand());
                }
            }

            return commands.OrderBy(x => x.SendLast).ToList();
        }

        /// <summary>
        /// Chooses the subclass by name and, for some types, which constructor to use. For example,
        /// a non-remote SYLATO1 with 40 clips gets the parameterless constructor and one with 60
        /// clips gets the type. For SYLATO2, a remote type gets the parameterless one instead. An
        /// unknown name returns null.
        /// </summary>
        public static DeviceConfiguration CreateType(DeviceType type)
        {
            switch (type.TypeName)
            {
                case SYLATO1:
                    if (type.ClipsCount > 50 || type.RemoteType)
                    {
                        return new SYLATO1DeviceConfiguration(type);
                    }
                    return new SYLATO1DeviceConfiguration();
                case SYLATO1_LITE:
                    if (type.ClipsCount > 50 || type.RemoteType)
                    {
                        return new SYLATO1LiteDeviceConfiguration(type);
                    }
                    return new SYLATO1LiteDeviceConfiguration();
                case SYLATO2:
                    if (type.RemoteType || type.PinsCount == 0)
                        return new SYLATO2DeviceConfiguration();
                    return new SYLATO2DeviceConfiguration(type);
                case SOLO:
                    if (type.ClipsCount > 0 || type.RemoteType)
                        return new SoloDeviceConfiguration(type);
                    return new SoloDeviceConfiguration();
                case SOLO_KP:
                case SOLO_KEYPAD:
                    if (type.ClipsCount > 0 || type.RemoteType)
                        return new SoloKPDeviceConfiguration(type);
                    return new SoloKPDeviceConfiguration();
                case SOLO_KP_LCD:
                case SOLO_KEYPAD_LCD:
                    if (type.ClipsCount > 0 || type.RemoteType)
                        return new SoloLCDDeviceConfiguration(type);
                    return new SoloLCDDeviceConfiguration(); 
                case SOLO_KOCOM:
                case SOLO_KC:
                    return new SoloKcDeviceConfiguration();
                case ZEUS_MC:
                    return new ZeusMCDeviceConfiguration();
                case ZEUS_VD:
                    return new ZeusVDDeviceConfiguration();
                case ZEUS_MC_LITE:
                    return new ZeusMCLiteDeviceConfiguration();
                case ZEUS_VD_LITE:
                    return new ZeusVDLiteDeviceConfiguration();
                case TMC1:
                    return new TMC1DeviceConfiguration();
                case SYLATO2_PLUS:
                    if (type.RemoteType || type.PinsCount == 0)
                        return new SYLATO2PlusDeviceConfiguration();
                    return new SYLATO2PlusDeviceConfiguration(type);
                case SYLATO2_EXIO:
                    if (type.RemoteType || type.PinsCount == 0)
                        return new Sylato2ExioDeviceConfiguration();
                    return new Sylato2ExioDeviceConfiguration(type);
                case WLOCK:
                    if(type.RemoteType || type.ClipsCount == 0)
                        return new WLockDeviceConfiguration();
                    return new WLockDeviceConfiguration(type);
            }
            return null;
        }

        /// <summary>
        /// Copy all configuration data from this list to the list provided.
        /// CopyData method of each data line in this list is called to copy
        /// all data from another list into this one.
        /// </summary>
        /// <param name="data">Configuration data to copy</param>
        public void CopyAllData(List<ConfigurationData> data)
        {
            // Copies values from the given list into this configuration's entries, matched by
            // Name. Entries with no match keep their values, and extra entries in the given list
            // are ignored. The entry objects stay the same, so controls bound to them keep
            // working.
            foreach (var item in _data)
            {
                ConfigurationData cData = data.Find(delegate(ConfigurationData d) { return string.Equals(d.Name, item.Name); });
                if (cData != null)
                    item.CopyData(cData);
            }
            //Notify UI of data change
            OnDataChanged();  
        }             

        /// <summary>
        /// Static method that loads DeviceConfiguration data from file including updating UI and
        /// backing data.
        /// </summary>
        /// <param name="fileName">File name to load</param>
        /// <returns>DeviceConfiguration that was parsed from file.</returns>
        public static DeviceConfiguration LoadDeviceConfiguration(string fileName)
        {
            //Load configuration data from file
            ConfigurationDocument doc;
            // A file with an obsolete firmware revision is passed to the converter before it is
            // opened for reading.
            XmlSerializer ser = new XmlSerializer(typeof(ConfigurationDocument));
            if (XmlOldFirmwareConverter.CheckObsoleteFirmwareRevision(fileName))
            {
                XmlOldFirmwareConverter.ConvertXmlFile(fileName);
            }

            XmlReaderSettings readerSettings = new XmlReaderSettings();
            // With these settings a DTD makes reading throw, external resources are not resolved,
            // and whitespace-only nodes are skipped.
            readerSettings.DtdProcessing = DtdProcessing.Prohibit;
            readerSettings.XmlResolver = null;
            readerSettings.IgnoreWhitespace = true;
            using (Stream r = File.OpenRead(fileName))
            using (XmlReader reader = XmlReader.Create(r, readerSettings))
            {
                doc = (ConfigurationDocument)ser.Deserialize(reader);
                // The version stored in the document is copied onto the configuration, because
                // ConfigVersion can only be set inside this class.
                doc.Configuration.ConfigVersion = doc.ConfigVersion;
            }
            //Loading from file means this configuration is saved
            doc.Configuration.IsSaved = true;
            // Any change notification raised while the values were filled could have cleared
            // IsSaved, so it is set afterwards.
            _fromFile = true;
            return doc.Configuration;
        }

        /// <summary>
        /// Static method to save DeviceConfiguration to file.
        /// </summary>
        /// <param name="fileName">File name to create and save data to.</param>
        /// <param name="config">Configuration to save</param>
        public static void SaveDeviceConfiguration(string fileName, DeviceConfiguration config)
        {
            //Create configuration file and write data to it
            XmlSerializer ser = new XmlSerializer(typeof(ConfigurationDocument));
            ConfigurationDocument doc = new ConfigurationDocument();
            doc.Configuration = config;
            // File.Create overwrites an existing file. IsSaved is set only if serialization
            // finishes without throwing.
            using (Stream w = File.Create(fileName))
            {
                ser.Serialize(w, doc);
            }
            //We are saving file so is current 
            config.IsSaved = true;
        }

        /// <summary>
        /// Static method to save DeviceConfiguration to file while preserving old firmware version
        /// compatibility.
        /// </summary>
        /// <param name="fileName">File name to create and save data to.</param>
        /// <param name="version">Version string</param>
        /// <param name="config">Configuration to save</param>
        public static void SaveDeviceConfiguration(string fileName, string version, DeviceConfiguration config)
        {
            XmlSerializer ser = new XmlSerializer(typeof(ConfigurationDocument));
            ConfigurationDocument doc = null;
            // With a null or empty version, the document is built with its default constructor.
            if (!string.IsNullOrEmpty(version))
            {
                doc = new ConfigurationDocument(version);
            }
            else
            {
                doc = new ConfigurationDocument();
            }
            doc.Configuration = config;
            using (Stream w = File.Create(fileName))
            {
                ser.Serialize(w, doc);
            }
            //We are saving file so is current 
            config.IsSaved = true;
        }

        /// <summary>
        /// Parses configurations and notifies change to UI.
        /// Use this when configuration is received via serial port.
        /// </summary>
        /// <param name="configurationData">Configuration data in form of 
        /// string of data separated by separator string.</param>
        public void ParseConfiguration(string configurationData, bool remoteMode)
        {
            // Set before parsing so it already holds the new mode while entries parse.
            RemoteMode = remoteMode;
            OnDataChanging();
            ParseAllData(configurationData);
            // Values read from the device are not yet in a file, so the configuration is marked
            // unsaved.
            IsSaved = false;
            // The snapshot is taken after parsing, so later command lists contain only edits made
            // after this point.
            SetInitialData();
            OnDataChanged();
        }

        /// <summary>
        /// Only the tab pages are disposed. Disposing a TabPage also disposes the configuration
        /// control it contains.
        /// </summary>
        public void Dispose()
        {
            foreach (var page in this.Tabs)
            {
                page.Dispose();
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;
        protected void OnPropertyChanging(string name)
        {
            // The handler is copied to a local first, so an unsubscribe between the null check and
            // the call cannot leave a null delegate.
            PropertyChangingEventHandler handler = this.PropertyChanging;
            if (handler != null)
                handler(this, new PropertyChangingEventArgs(name));
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(name));
        }

        #region Serialization

        /// <summary>
        /// One serializer of the Data element for every read and write: one made with a root
        /// attribute is not cached by the framework, so each would build a new assembly.
        /// </summary>
        private static readonly XmlSerializer DataSerializer =
            new XmlSerializer(typeof(List<ConfigurationData>), new XmlRootAttribute("Data"));

        /// <summary>
        /// Returns null, as IXmlSerializable expects.
        /// </summary>
        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader r)
        {
            // An empty wrapper element has no Data child, so it is consumed and the entries are
            // left unchanged.
            bool wasEmpty = r.IsEmptyElement;
            r.ReadStartElement();
            if (wasEmpty)
                return;

            //Read configuration data
            List<ConfigurationData> newData;
            // The only accepted child is a "Data" element; any other node throws XmlException.
            if (r.Name == "Data")
            {
                newData = (List<ConfigurationData>)DataSerializer.Deserialize(r); 
            }
            else
                throw new XmlException("Unexpected node: " + r.Name);

            // Consumes the closing wrapper tag so the outer serializer continues after this
            // element.
            r.ReadEndElement();

            // Values are copied into the existing entries before the snapshot, so the file's
            // values count as unchanged.
            CopyAllData(newData);
            SetInitialData();
            //Save data to list so we can use it to come back to original state if user
            //decides to escape. We are loading config from file so it should be the same already.
            DataFromFile = newData;
            OnDataChanged();
        }

        /// <summary>
        /// Writes only the Data element that ReadXml expects. ConfigVersion is not written here.
        /// </summary>
        public void WriteXml(XmlWriter w)
        {
            OnDataEndEdit();
            //Write configuration data
            DataSerializer.Serialize(w, _data.ToList());
        }

        #endregion //Serialization

        /// <summary>
        /// Lists 15 names. The aliases SOLO_KP, SOLO_KP_LCD and SOLO_KOCOM, which CreateType also
        /// accepts, are not in the list.
        /// </summary>
        protected static string[] _configurationTypes =
        {
            ZEUS_MC, ZEUS_VD, ZEUS_MC_LITE, ZEUS_VD_LITE, 
            SYLATO1, SYLATO2, SYLATO2_PLUS, SYLATO2_EXIO, SYLATO1_LITE,
            SOLO, SOLO_KEYPAD, SOLO_KEYPAD_LCD, SOLO_KC,
            TMC1, WLOCK
        };
    }
}
