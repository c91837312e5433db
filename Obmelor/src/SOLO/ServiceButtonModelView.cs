/*
 * Exposes the service-button settings of a device configuration as bindable properties, each
 * backed by a named entry that CreateData creates and adds to the shared model data. Output and
 * service modes are chosen from two static choice lists shared by every instance. Phone numbers go
 * through a phone-number setter, and the delays and hours are read and written as integers within
 * fixed ranges. ResetToDefaultData restores the call numbers, delays and access hours.
 * GetConfigParameterNames lists the names of all fourteen created entries in creation order.
 */
using Obmelor.SYLATO;
using Obmelor.Properties;
using Obmelor.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Obmelor.SOLO
{
    public class ServiceButtonModelView : ConfigurationModelView
    {
        #region [ Static data ]

        /// <summary>
        /// Built once by the static constructor; both lists are shared by every instance, and their
        /// first items serve as the defaults in CreateData.
        /// </summary>
        private static List<SimpleConfigurationData> _outputModes;

        private static List<SimpleConfigurationData> _serviceModes;

        #endregion [ Static data ]

        #region [ Non readonly properties ]

        /// <summary>
        /// Hands out a read-only wrapper, so callers cannot add or remove choices, though the items
        /// themselves are the shared instances.
        /// </summary>
        public static IList<SimpleConfigurationData> OutputModes
        {
            get { return _outputModes.AsReadOnly(); }
        }
    
        public static IList<SimpleConfigurationData> ServiceModes
        {
            get { return _serviceModes.AsReadOnly(); }
        }
    
        #endregion


        #region [ Data field ]

        /// <summary>
        /// These fields are assigned only through the out parameters in CreateData and stay null
        /// until it has run.
        /// </summary>
        private PhoneNumberConfigurationData _callNumber1;
        private PhoneNumberConfigurationData _callNumber2;        
        private PhoneNumberConfigurationData _callNumber3;
        private PhoneNumberConfigurationData _callNumber4;

        private PhoneNumberConfigurationData _callNumber5;
        private SimpleConfigurationData _delayNextCall;
        private SimpleConfigurationData _selfDialNumDelay;

        private SimpleConfigurationData _selfDialNum;
        private SimpleConfigurationData _accessTimeStart;
        private SimpleConfigurationData _accessTimeEnd;
        private SimpleConfigurationData _outputMode;

        private SimpleConfigurationData _serviceMode;
        private SimpleConfigurationData _timeZoneStart;
        private SimpleConfigurationData _timeZoneEnd;
        #endregion [ Data field ]

        #region [ Properties ]

        public string CallNumber1
        {
            get { return _callNumber1.Value; }
            // The getter returns the stored text unchanged, while the setter routes through
            // SetPhoneNumberStringProperty under the property's name.
            set { SetPhoneNumberStringProperty("CallNumber1", _callNumber1, value); }
        }

        public string CallNumber2
        {
            get { return _callNumber2.Value; }
            set { SetPhoneNumberStringProperty("CallNumber2", _callNumber2, value); }
        }

        public string CallNumber3
        {
            get { return _callNumber3.Value; }
            set { SetPhoneNumberStringProperty("CallNumber3", _callNumber3, value); }
        }

        public string CallNumber4
        {
            get { return _callNumber4.Value; }
            set { SetPhoneNumberStringProperty("CallNumber4", _callNumber4, value); }
        }

        public string CallNumber5
        {
            get { return _callNumber5.Value; }
            set { SetPhoneNumberStringProperty("CallNumber5", _callNumber5, value); }
        }

        /// <summary>
        /// Exposes the underlying RTNA entry itself, alongside the integer view given by
        /// DelayNextCall.
        /// </summary>
        public SimpleConfigurationData GetDelayNextCall
        {
            get { return _delayNextCall; }
        }

        public int DelayNextCall
        {
            // The range 0 to 10000 matches the setter's bounds, and the last argument, 15, matches
            // the default written in CreateData and ResetToDefaultData.
            get { return GetIntProperty(_delayNextCall, 0, 10000, 15); }
            set { SetIntProperty("DelayNextCall", _delayNextCall, value, 0, 10000); }
        }

        public SimpleConfigurationData GetSelfDialNumDelay
        {
            get { return _selfDialNumDelay; }
        }
    
        public int SelfDialNumDelay
        {
            get { return GetIntProperty(_selfDialNumDelay, 0, 10000, 10); }
            set { SetIntProperty("SelfDialNumDelay", _selfDialNumDelay, value, 0, 10000); }
        }

        public int SelfDialNum
        {
            get { return GetIntProperty(_selfDialNum, 0, 10000, 0); }
            set { SetIntProperty("SelfDialNum", _selfDialNum, value, 0, 10000); }
        }

        public int AccessTimeStart
        {
            // Access and time-zone hours use the range 0 to 24 in both getter and setter, with 0
            // as the last getter argument and as the created default.
            get { return GetIntProperty(_accessTimeStart, 0, 24, 0); }
            set { SetIntProperty("AccessTimeStart", _accessTimeStart, value, 0, 24); }
        }

        public int AccessTimeEnd
        {
            get { return GetIntProperty(_accessTimeEnd, 0, 24, 0); }
            set { SetIntProperty("AccessTimeEnd", _accessTimeEnd, value, 0, 24); }
        }

        public ConfigurationData OutputMode
        {
            get { return GetConfigurationDataPropertyFromList(_outputMode, _outputModes); }
            set 
            {
                SetConfigurationDataProperty("OutputMode", _outputMode, value);
                // Besides its own notification, this raises one for TimeZoneEnabled, so anything
                // bound to that name re-reads it after the output mode changes; ServiceMode does
                // the same.
                OnPropertyChanged("TimeZoneEnabled");
            }
        }

        public ConfigurationData ServiceMode
        {
            get { return GetConfigurationDataPropertyFromList(_serviceMode, _serviceModes); }
            set 
            {
                SetConfigurationDataProperty("ServiceMode", _serviceMode, value);
                OnPropertyChanged("TimeZoneEnabled");
            }
        }

        public int TimeZoneStart
        {
            get { return GetIntProperty(_timeZoneStart, 0, 24, 0); }
            set { SetIntProperty("TimeZoneStart", _timeZoneStart, value, 0, 24); }
        }       

        public int TimeZoneEnd
        {
            get { return GetIntProperty(_timeZoneEnd, 0, 24, 0); }
            set { SetIntProperty("TimeZoneEnd", _timeZoneEnd, value, 0, 24); }
        }        

        public bool IsSelfUpdatingClockSet
        {
            // True only when a UDC entry exists in the model data and its value is neither null
            // nor empty.
            get { return Udc != null && !string.IsNullOrEmpty(Udc.Value); }
        }

        private ConfigurationData Udc
        {
            // UDC is not one of the entries this class creates, so it is looked up by name in the
            // shared model data on each read; SingleOrDefault yields null when none matches and
            // throws if more than one entry carries that name.
            get { return _modelData.SingleOrDefault(d => d.Name.Equals("UDC")); }
        }
        #endregion [ Properties ]

        #region [ Static constructor ]

        static ServiceButtonModelView()
        {
            _outputModes = new List<SimpleConfigurationData>();
            _outputModes.Add(new SimpleConfigurationData("TBOU", "1", Resources.Output1));
            _outputModes.Add(new SimpleConfigurationData("TBOU", "2", Resources.Output2));

            _serviceModes = new List<SimpleConfigurationData>();
            _serviceModes.Add(new SimpleConfigurationData("TBE", "0", Resources.CallMode));
            _serviceModes.Add(new SimpleConfigurationData("TBE", "1", Resources.DirectAccessMode));          
        }
        #endregion [ Static constructor ]

        #region [ Constructors ]

        /// <summary>
        /// Passes null as the creation arguments; CreateData here takes no values from them.
        /// </summary>
        public ServiceButtonModelView(IList<ConfigurationData> modelData)
            : base(modelData, null)
        {
        }

        #endregion [ Constructors ]

        #region [ Public methods ]

        public override void ResetToDefaultData()
        {
            // Writes the entries directly instead of through the property setters, and leaves
            // output mode, service mode and the two time-zone hours as they are.
            _callNumber1.Value = "";
            _callNumber2.Value = "";
            _callNumber3.Value = "";
            _callNumber4.Value = "";           
            _callNumber5.Value = "";
            _delayNextCall.Value = "15";
            _selfDialNumDelay.Value = "10";
            _selfDialNum.Value = "0";
            _accessTimeStart.Value = "0";
            _accessTimeEnd.Value = "0";
        }

        #endregion [ Public methods ]

        #region [ To implement in derived class ]

        protected override void CreateData(params object[] args)
        {
            // Create simple enregistrable configuration data
            CreateAndAddConfigurationEntry(out _outputMode, _outputModes[0].Name, _outputModes[0].Value, _outputModes[0].Description);            
            // Both mode entries start from the first choice of their list: TBOU with value 1 and
            // TBE with value 0.
            CreateAndAddConfigurationEntry(out _serviceMode, _serviceModes[0].Name, _serviceModes[0].Value, _serviceModes[0].Description);
            // Call numbers start empty, the delays at 15 and 10, and the self-dial number and all
            // four hour entries at 0.
            CreateAndAddConfigurationEntry(out _callNumber1, "ATN1", "", "");
            CreateAndAddConfigurationEntry(out _callNumber2, "ATN2", "", "");
            CreateAndAddConfigurationEntry(out _callNumber3, "ATN3", "", "");
            CreateAndAddConfigurationEntry(out _callNumber4, "ATN4", "", "");
            CreateAndAddConfigurationEntry(out _callNumber5, "ATN5", "", "");
            CreateAndAddConfigurationEntry(out _delayNextCall, "RTNA", "15", "");
            CreateAndAddConfigurationEntry(out _selfDialNumDelay, "SDDA", "10", "");
            CreateAndAddConfigurationEntry(out _selfDialNum, "SDNA", "0", "");
            CreateAndAddConfigurationEntry(out _accessTimeStart, "TBZS","0", "");
            CreateAndAddConfigurationEntry(out _accessTimeEnd, "TBZE", "0", "");
            CreateAndAddConfigurationEntry(out _timeZoneStart, "TZSA", "0", "");
            CreateAndAddConfigurationEntry(out _timeZoneEnd, "TZEA", "0", "");
        }

        public override IEnumerable<string> GetConfigParameterNames(params object[] args)
        {
            // Keeps the order in which CreateData created the entries, so the fourteen names line
            // up with that sequence.
            return new List<string>()
            { 
                _outputMode.Name, 
                _serviceMode.Name, 
                _callNumber1.Name,
                _callNumber2.Name,
                _callNumber3.Name,
                _callNumber4.Name,
                _callNumber5.Name,
                _delayNextCall.Name,
                _selfDialNumDelay.Name,
                _selfDialNum.Name,
                _accessTimeStart.Name,
                _accessTimeEnd.Name,                
                _timeZoneStart.Name,
                _timeZoneEnd.Name
            };
        }
        #endregion [ To implement in derived class ]       
    }
}
