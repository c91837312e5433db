/*
 * Exposes a device's IP and alarm-server settings as typed properties over named configuration
 * entries held in the base class. CreateData creates one entry per setting under a fixed parameter
 * name and default value, and keeps a reference to each entry in an instance field. The properties
 * read and write those entries through base-class helpers. Four settings take values from option
 * lists, which are built once in the static constructor and shared by every instance.
 * GetConfigParameterNames reports the same names that CreateData registers.
 */
using System.Collections.Generic;
using Obmelor.SYLATO;
using Obmelor.Properties;

namespace Obmelor.ZEUS
{
    public class IPSettingsModelView : ConfigurationModelView 
    {
        #region Member Fields/Properties

        /// <summary>
        /// Option lists shared by all instances. Each entry's Name matches the parameter name
        /// CreateData uses for the matching setting, and Value holds the option code as a string.
        /// </summary>
        private static List<SimpleConfigurationData> _ipConnectionModes;
        private static List<SimpleConfigurationData> _ipEventModes;
        private static List<SimpleConfigurationData> _ipSendingProtocols;
        private static List<SimpleConfigurationData> _connectionTypes;

        /// <summary>
        /// Entry references assigned in CreateData. Properties and GetConfigParameterNames use them
        /// without null checks, so CreateData must run before either is used.
        /// </summary>
        private SimpleConfigurationData _ipConnectionMode;
        private SimpleConfigurationData _ipEventMode;
        private SimpleConfigurationData _ipSendingProtocol;
        private SimpleConfigurationData _connectionType;
        private SimpleConfigurationData _apn;
        private SimpleConfigurationData _ipAddressPrimary;
        private SimpleConfigurationData _ipAddressSecondary;
        private SimpleConfigurationData _ipPortNumber;
        private SimpleConfigurationData _userName;
        private SimpleConfigurationData _password;
        private SimpleConfigurationData _maxResends;
        private SimpleConfigurationData _alarmServerIp1;
        private SimpleConfigurationData _alarmServerIp2;
        private SimpleConfigurationData _alarmServerPort;

        /// <summary>
        /// AsReadOnly wraps the shared list, so callers cannot add or remove options through these
        /// properties.
        /// </summary>
        public static IEnumerable<ConfigurationData> IpConnectionModes { get { return _ipConnectionModes.AsReadOnly(); } }
        public static IEnumerable<ConfigurationData> IpEventModes { get { return _ipEventModes.AsReadOnly(); } }
        public static IEnumerable<ConfigurationData> IpSendingProtocols { get { return _ipSendingProtocols.AsReadOnly(); } }
        public static IEnumerable<ConfigurationData> ConnectionTypes { get { return _connectionTypes.AsReadOnly(); } }

        /// <summary>
        /// The getter passes the stored entry, its option list and 0 to the base helper. The setter
        /// repeats the property's own name as a string, so a rename must update that string as
        /// well.
        /// </summary>
        public ConfigurationData IpConnectionMode { get { return GetConfigurationDataPropertyFromList(_ipConnectionMode, _ipConnectionModes, 0); } set { SetConfigurationDataProperty("IpConnectionMode", _ipConnectionMode, value); } }
        public ConfigurationData IpEventMode { get { return GetConfigurationDataPropertyFromList(_ipEventMode, _ipEventModes, 0); } set { SetConfigurationDataProperty("IpEventMode", _ipEventMode, value); } }
        public ConfigurationData IpSendingProtocol { get { return GetConfigurationDataPropertyFromList(_ipSendingProtocol, _ipSendingProtocols, 0); } set { SetConfigurationDataProperty("IpSendingProtocol", _ipSendingProtocol, value); } }
        public ConfigurationData ConnectionType { get { return GetConfigurationDataPropertyFromList(_connectionType, _connectionTypes, 0); } set { SetConfigurationDataProperty("ConnectionType", _connectionType, value); } }

        /// <summary>
        /// Free-text settings read the entry's Value directly and hand writes to SetStringProperty
        /// under the property name.
        /// </summary>
        public string Apn { get { return _apn.Value; } set { SetStringProperty("Apn", _apn, value); } }
        public string IpAddressPrimary { get { return _ipAddressPrimary.Value; } set { SetStringProperty("IpAddressPrimary", _ipAddressPrimary, value); } }
        public string IpAddressSecondary { get { return _ipAddressSecondary.Value; } set { SetStringProperty("IpAddressSecondary", _ipAddressSecondary, value); } } 
        public string IpPortNumber { get { return _ipPortNumber.Value; } set { SetStringProperty("IpPortNumber", _ipPortNumber, value); } }
        public string UserName { get { return _userName.Value; } set { SetStringProperty("UserName", _userName, value); } }
        public string Password { get { return _password.Value; } set { SetStringProperty("Password", _password, value); } }

        /// <summary>
        /// The literals 0 and 1000 appear in both the getter and the setter, so a range change has
        /// to be made in both places. The getter also passes 0 a second time as its last argument.
        /// </summary>
        public int MaxResend { get { return GetIntProperty(_maxResends, 0, 1000, 0); } set { SetIntProperty("MaxResend", _maxResends, value, 0, 1000); } }

        public string AlarmServerIp1 { get { return _alarmServerIp1.Value; } set { SetStringProperty("AlarmServerIp1", _alarmServerIp1, value); } }
        public string AlarmServerIp2 { get { return _alarmServerIp2.Value; } set { SetStringProperty("AlarmServerIp2", _alarmServerIp2, value); } }
        public string AlarmServerPort { get { return _alarmServerPort.Value; } set { SetStringProperty("AlarmServerPort", _alarmServerPort, value); } }

        #endregion

        /// <summary>
        /// Hands the supplied entries to the base class.
        /// </summary>
        public IPSettingsModelView(IList<ConfigurationData> modelData)
            : base(modelData)
        {
        }

        #region Constructor
        /// <summary>
        /// Runs once, before first use of the type, so the static option lists exist before any
        /// instance property or ResetToDefaultData indexes them.
        /// </summary>
        static IPSettingsModelView()
        {
            _ipConnectionModes = new List<SimpleConfigurationData>();
            // Description text comes from localized resources; Value "0" is the first option and
            // matches the "0" default given to IPEN in CreateData.
            _ipConnectionModes.Add(new SimpleConfigurationData { Name = "IPEN", Value = "0", Description = Obmelor.Properties.Resources.ModeDisabled });
            _ipConnectionModes.Add(new SimpleConfigurationData { Name = "IPEN", Value = "1", Description = Obmelor.Properties.Resources.ModeEnabled });

            _ipEventModes = new List<SimpleConfigurationData>();
            _ipEventModes.Add(new SimpleConfigurationData { Name = "IPCID", Value = "0", Description = Obmelor.Properties.Resources.ModeDisabled });
            _ipEventModes.Add(new SimpleConfigurationData { Name = "IPCID", Value = "1", Description = Obmelor.Properties.Resources.ModeEnabled });

            _connectionTypes = new List<SimpleConfigurationData>();
            _connectionTypes.Add(new SimpleConfigurationData { Name = "IPMOD", Value = "0", Description = Obmelor.Properties.Resources.ConnectionOnDemand });
            _connectionTypes.Add(new SimpleConfigurationData { Name = "IPMOD", Value = "1", Description = Obmelor.Properties.Resources.AlwaysConnected });

            _ipSendingProtocols = new List<SimpleConfigurationData>();
            // Four protocol codes, "0" to "3". Index 0 matches the "0" default that CreateData
            // gives IPPR.
            _ipSendingProtocols.Add(new SimpleConfigurationData { Name = "IPPR", Value = "0", Description = Obmelor.Properties.Resources.Default });
            _ipSendingProtocols.Add(new SimpleConfigurationData { Name = "IPPR", Value = "1", Description = Obmelor.Properties.Resources.Protocol1 });
            _ipSendingProtocols.Add(new SimpleConfigurationData { Name = "IPPR", Value = "2", Description = Obmelor.Properties.Resources.Protocol2 });
            _ipSendingProtocols.Add(new SimpleConfigurationData { Name = "IPPR", Value = "3", Description = Obmelor.Properties.Resources.Protocol3 });
        }

        #endregion

        #region IConfigurationModelView

        public override void ResetToDefaultData()
        {
            // Goes through the property setters, so each change follows the same path as a user
            // edit. Element [0] of each list has Value "0", matching the CreateData default.
            IpConnectionMode        = _ipConnectionModes[0];
            IpEventMode             = _ipEventModes[0];
            // Only these six properties are reassigned. User name, password, sending protocol,
            // connection type, resend count and the alarm-server settings keep their current
            // values.
            IpAddressPrimary        = "";
            IpAddressSecondary      = "";
            IpPortNumber            = "";
            Apn                     = "";
        }
        /// <summary>
        /// Each call fills one field through its out parameter with a new entry holding a name, a
        /// default value and an empty string. Option-backed settings default to "0", the count to
        /// "0", and text settings to "".
        /// </summary>
        protected override void CreateData(params object[] args)
        {
            // The names here must stay equal to the Name values in the static option lists for the
            // same setting.
            CreateAndAddConfigurationEntry(out _ipConnectionMode, "IPEN", "0", "");
            CreateAndAddConfigurationEntry(out _ipEventMode, "IPCID", "0", "");
            CreateAndAddConfigurationEntry(out _apn, "IPAPN", "", "");
            CreateAndAddConfigurationEntry(out _ipAddressPrimary, "IPADD1", "", "");
            CreateAndAddConfigurationEntry(out _ipAddressSecondary, "IPADD2", "", "");
            CreateAndAddConfigurationEntry(out _ipPortNumber, "IPPORT", "", "");
            CreateAndAddConfigurationEntry(out _userName, "IPUSR", "", "");
            CreateAndAddConfigurationEntry(out _password, "IPPSW", "", "");
            CreateAndAddConfigurationEntry(out _ipSendingProtocol, "IPPR", "0", "");
            CreateAndAddConfigurationEntry(out _connectionType, "IPMOD", "0", "");
            // IPCRE backs MaxResend; its "0" default is within the 0 to 1000 passed by that
            // property.
            CreateAndAddConfigurationEntry(out _maxResends, "IPCRE", "0", "");
            CreateAndAddConfigurationEntry(out _alarmServerIp1, "ALADD1", "", "");
            CreateAndAddConfigurationEntry(out _alarmServerIp2, "ALADD2", "", "");
            CreateAndAddConfigurationEntry(out _alarmServerPort, "ALPORT", "", "");
        }

        /// <summary>
        /// Builds a new list on each call from the fields' Name values, in the order CreateData
        /// creates them, so callers get a fresh list. A field left unassigned would throw when its
        /// Name is read.
        /// </summary>
        public override IEnumerable<string> GetConfigParameterNames(params object[] args)
        {
            return new List<string>
                {
                    _ipConnectionMode.Name,
                    _ipEventMode.Name,
                    _apn.Name,
                    _ipAddressPrimary.Name,
                    _ipAddressSecondary.Name,
                    _ipPortNumber.Name,
                    _userName.Name,
                    _password.Name,
                    _ipSendingProtocol.Name,
                    _connectionType.Name,
                    _maxResends.Name,
                    _alarmServerIp1.Name,
                    _alarmServerIp2.Name,
                    _alarmServerPort.Name
                };
        }
        #endregion
    }
}
