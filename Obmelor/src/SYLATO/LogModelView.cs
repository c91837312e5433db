/*
 * Exposes the device's event-log settings to data binding as typed properties, each backed by a
 * SimpleConfigurationData entry keyed by a short device name. CreateData receives the three show
 * flags and creates the entries: four are always made, and the three optional ones stay null when
 * their flag is false, which is why ResetToDefaultData checks them. Flag properties convert the
 * stored "1"/"0" strings to and from bool through the base helpers. FromEvents and ToEvents are
 * plain local state that SetEventsCount moves to fit the device's event count. The log-mode
 * choices live in one static list shared by every instance.
 */
using System.Collections.Generic;
using Obmelor.Properties;
using System.ComponentModel;
using DeviceConnector;
using Obmelor.Utilities;

namespace Obmelor.SYLATO
{
    public class LogModelView : ConfigurationModelView
    {
        /// <summary>
        /// Built once in the static constructor with three modes whose values are "0", "1" and "2",
        /// each with a localized description; LogModes exposes it for a selector and the LogMode
        /// getter resolves against it.
        /// </summary>
        private static List<SimpleConfigurationData> _logModes;

        private SimpleConfigurationData _autoLogClear;
        private SimpleConfigurationData _pinCodeActivate;
        private SimpleConfigurationData _systemLogEnable;
        private SimpleConfigurationData _clipModeEnable;
        private SimpleConfigurationData _intercomUseEnable;
        /// <summary>
        /// These two entries are also handed out raw through LastEventsCfg and LogModeCfg, so
        /// callers outside the bool/int wrappers can reach them.
        /// </summary>
        private SimpleConfigurationData _lastEvents;
        private SimpleConfigurationData _logMode;
        
        // Start at the spin boxes' minimums (From 1, To 2): Mono's binding throws when it pushes
        // a value below a NumericUpDown's Minimum.
        private int _fromEvents = 1;
        private int _toEvents = 2;
        /// <summary>
        /// Written only by SetEventsCount; EventsCount has no setter and raises no change
        /// notification of its own.
        /// </summary>
        private int _eventsCount;

        public IEnumerable<ConfigurationData> LogModes
        {
            get
            {
                return _logModes;
            }
        }
        /// <summary>
        /// Each flag property below reads "1" as true and "0" as false, and its setter passes its
        /// own property name as the first argument to the base helper.
        /// </summary>
        public bool AutoLogClear
        {
            get
            {
                return GetSimpleBoolProperty(_autoLogClear, "1", "0", true);
            }
            set
            {
                SetSimpleBoolProperty("AutoLogClear", _autoLogClear, value, "1", "0");
            }
        }
        public bool PinCodeActivate
        {
            get
            {
                return GetSimpleBoolProperty(_pinCodeActivate, "1", "0", true);
            }
            set
            {
                SetSimpleBoolProperty("PinCodeActivate", _pinCodeActivate, value, "1", "0");
            }
        }
        public bool SystemLogEnable
        {
            get
            {
                return GetSimpleBoolProperty(_systemLogEnable, "1", "0", true);
            }
            set
            {
                SetSimpleBoolProperty("SystemLogEnable", _systemLogEnable, value, "1", "0");
            }
        }
        public bool ClipModeEnable
        {
            get
            {
                return GetSimpleBoolProperty(_clipModeEnable, "1", "0", true);
            }
            set
            {
                SetSimpleBoolProperty("ClipModeEnable", _clipModeEnable, value, "1", "0");
            }
        }
        public bool IntercomUseEnable
        {
            get
            {
                return GetSimpleBoolProperty(_intercomUseEnable, "1", "0", true);
            }
            set
            {
                SetSimpleBoolProperty("IntercomUseEnable", _intercomUseEnable, value, "1", "0");
            }
        }
        
        public SimpleConfigurationData LastEventsCfg
        {
            get
            {
                return _lastEvents;
            }
        }
        public SimpleConfigurationData LogModeCfg
        {
            get
            {
                return _logMode;
            }
        }

        public ConfigurationData LogMode
        {
            get
            {
                // Looks up the stored mode value in the shared _logModes list rather than
                // returning the entry itself, so a binding gets one of the three listed choices.
                return GetConfigurationDataPropertyFromList<SimpleConfigurationData>(_logMode, _logModes, 0);
            }
            set
            {
                SetConfigurationDataProperty("LogMode", _logMode, value);
            }
        }

        /// <summary>
        /// FromEvents and ToEvents are not device entries; their setters raise a change
        /// notification on every assignment, even when the value is unchanged.
        /// </summary>
        public int FromEvents
        {
            get
            {
                return _fromEvents;
            }
            set
            {
                _fromEvents = value;    
                OnPropertyChanged("FromEvents");
            }
        }
        public int ToEvents 
        {
            get
            {
                return _toEvents;
            }
            set
            {
                _toEvents = value;
                OnPropertyChanged("ToEvents");
            }
        }
        public int LastEvents
        {
            get
            {
                // Both helpers get the range 1 to 10000 for the LOGN entry; the getter's last
                // argument is 1, the same as the entry's initial value.
                return GetIntProperty(_lastEvents, 1, 10000, 1);
            }
            set
            {
                SetIntProperty("LastEvents", _lastEvents, value, 1, 10000);
            }
        }
        /// <summary>
        /// The three flags go to the base constructor and come back as args[0], args[1] and args[2]
        /// in CreateData, in this order.
        /// </summary>
        public LogModelView(IList<ConfigurationData> modelData, bool showPinCodeActivate, bool showClipEnable, bool showIntercomEnable)
            :base(modelData, showPinCodeActivate, showClipEnable, showIntercomEnable)
        {
        }

        static LogModelView()
        {
            _logModes = new List<SimpleConfigurationData>();
            _logModes.Add(new SimpleConfigurationData() { Name = "", Value = "0", Description = Obmelor.Properties.Resources.EventLogOff });
            _logModes.Add(new SimpleConfigurationData() { Name = "", Value = "1", Description = Obmelor.Properties.Resources.EventLogOnFlash });
            _logModes.Add(new SimpleConfigurationData() { Name = "", Value = "2", Description = Obmelor.Properties.Resources.EventLogOnUsb });
        }

        public int EventsCount
        {
            get
            {
                return _eventsCount;
            }
        }

        /// <summary>
        /// LogPresenter.NotifyReadConfigFinished calls this with the count parsed from the device's
        /// reply, or 0 when the reply holds no count.
        /// </summary>
        public void SetEventsCount(int count)
        {
            _eventsCount = count;
            // Keeps a window of at most 501 entries ending at the count: 1200 gives 700..1200, 300
            // gives 1..300. No events give 1..2, as the To box goes no lower (Mono's binding
            // throws below it).
            FromEvents = _eventsCount - 500 <= 0 ? 1 : _eventsCount - 500;
            ToEvents = _eventsCount == 0 ? 2 : _eventsCount;
        }

        /// <summary>
        /// ALC and LOGN are written directly on Value rather than through the property setters;
        /// they and LOGI are created unconditionally in CreateData, and LOGI is left as it is.
        /// </summary>
        public override void ResetToDefaultData()
        {
            _autoLogClear.Value = "1";
            _lastEvents.Value = "1";
            // The optional entries are null when their show flag was false, so each one is reset
            // only if it exists.
            if (_systemLogEnable != null)
            {
                SystemLogEnable = false;
            }
            if (_pinCodeActivate != null)
            {
                PinCodeActivate = false;
            }
            if (_clipModeEnable != null)
            {
                ClipModeEnable = false;
            }
            if (_intercomUseEnable != null)
            {
                IntercomUseEnable = false;
            }
        }

        /// <summary>
        /// The casts require at least three boolean arguments in the order pin code, clip,
        /// intercom; anything else throws before any entry is created.
        /// </summary>
        protected override void CreateData(params object[] args)
        {
            bool showPinCodeActivate = (bool)args[0];
            bool showClipEnable = (bool)args[1];
            bool showIntercomEnable = (bool)args[2];

            // The entries start with "1" for ALC and LOGN and "0" for LOGI and EVS.
            CreateAndAddConfigurationEntry(out _autoLogClear, "ALC", "1", "");
            CreateAndAddConfigurationEntry(out _lastEvents, "LOGN", "1", "");
            CreateAndAddConfigurationEntry(out _logMode, "LOGI", "0", "");
            CreateAndAddConfigurationEntry(out _systemLogEnable, "EVS", "0", "");
            
            // Each optional entry is created only when its flag is set; otherwise its field stays
            // null and its property must not be used.
            if (showPinCodeActivate)
            {
                CreateAndAddConfigurationEntry(out _pinCodeActivate, "EVPIN", "0", "");
            }
            if (showClipEnable)
            {
                CreateAndAddConfigurationEntry(out _clipModeEnable, "EVCN", "0", "");
            }
            if (showIntercomEnable)
            {
                CreateAndAddConfigurationEntry(out _intercomUseEnable, "EVDIN", "0", "");
            }
        }

        /// <summary>
        /// Ignores args and always names just the log mode and auto-clear entries, so SendLogConfig
        /// in LogPresenter sends only those two.
        /// </summary>
        public override IEnumerable<string> GetConfigParameterNames(params object[] args)
        {
            return new List<string>() 
            {
                _logMode.Name,
                _autoLogClear.Name
            };
        }

    }
}
