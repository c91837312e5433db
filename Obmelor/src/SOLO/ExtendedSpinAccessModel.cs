/*
 * Models the extended SPIN code settings: one shared output mode entry plus a list of per-code
 * records. Each record is backed by a single configuration entry whose ValuesArray packs the code,
 * use counter, hex flag byte and four time fields. ExtendedSpinAccessModelView builds the output
 * mode choices and one ExtendedSpinCodeData per code, and each record exposes its slots as
 * bindable string and bool properties. Flag-backed properties read and write ValuesArray[2]
 * through IsSet and SetCodeFlag, and SetCodeFlag raises a "CodeFlag" change that listeners use to
 * update per-row state. Time slots mean month/day or hour/minute depending on the TimeModeHours
 * flag, so that flag must match the data written.
 */
using Obmelor.SYLATO;
using Obmelor.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.CSharp;

namespace Obmelor.SOLO
{
    public class ExtendedSpinAccessModelView : ConfigurationModelView
    {
        /// <summary>
        /// Number of codes, read from args[0] in CreateData and used only to size Codes.
        /// </summary>
        private int _codesCount;
        
        /// <summary>
        /// Choices for the output mode; all three share the name SPINO and differ only by Value 0,
        /// 1 or 2.
        /// </summary>
        private List<SimpleConfigurationData> _codesOutputModes;
        private SimpleConfigurationData _codesOutputMode;

        public IEnumerable<ConfigurationData> CodesOutputModes { get { return (_codesOutputModes.AsReadOnly()); } }
        /// <summary>
        /// The getter resolves through the base helper with the choice list and 0 as arguments; the
        /// setter raises the change under "CodesOutputMode".
        /// </summary>
        public ConfigurationData CodesOutputMode { get { return GetConfigurationDataPropertyFromList<SimpleConfigurationData>(_codesOutputMode, _codesOutputModes, 0); } set { SetConfigurationDataProperty("CodesOutputMode", _codesOutputMode, value); } }

        /// <summary>
        /// Zero-based list of code records; Codes[0] holds the entry named SPIN1, since CreateData
        /// numbers codes from 1.
        /// </summary>
        public BindingList<ExtendedSpinCodeData> Codes { get; set; }

        public ExtendedSpinAccessModelView(IList<ConfigurationData> modelData, params object[] args)
            : base(modelData, args)
        {
        }

        /// <summary>
        /// Writes the range into the code at zero-based codeIdx: date true stores start and end
        /// month/day, false stores hour/minute. It leaves the TimeModeHours flag alone, so the
        /// caller must keep that flag consistent with the chosen form.
        /// </summary>
        public void SetAccessTime(TimerRange timeRange, int codeIdx, bool date)
        {
            if (date)
            {
                Codes[codeIdx].SetAccessTimeDataDays(timeRange);
            }
            else
            {
                Codes[codeIdx].SetAccessTimeDataHours(timeRange);
            }
        }

        public TimerRange GetCodeAccessTimeRange(int codeIdx)
        {
            return (Codes[codeIdx].AccessTimeDt);
        }

        public override IEnumerable<string> GetConfigParameterNames(params object[] args)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Resets every code record to its defaults; the SPINO output mode entry keeps its current
        /// value.
        /// </summary>
        public override void ResetToDefaultData()
        {
            foreach (ExtendedSpinCodeData code in Codes)
            {
                code.ResetToDefaultData();
            }
        }

        protected override void CreateData(params object[] args)
        {
            // args[0] must be a boxed int, otherwise this cast throws.
            _codesCount = (int)(args[0]);
            _codesOutputModes = new List<SimpleConfigurationData>();
            _codesOutputModes.Add(new SimpleConfigurationData() { Name = "SPINO", Value = "0", Description = Properties.Resources.Disabled });
            _codesOutputModes.Add(new SimpleConfigurationData() { Name = "SPINO", Value = "1", Description=Properties.Resources.Output1 });
            _codesOutputModes.Add(new SimpleConfigurationData() { Name = "SPINO", Value = "2", Description=Properties.Resources.Output2 });
            // Registers the single SPINO entry with the first choice's name, value "0" and
            // description as its starting data.
            CreateAndAddConfigurationEntry<SimpleConfigurationData>(out _codesOutputMode, _codesOutputModes[0].Name, _codesOutputModes[0].Value, _codesOutputModes[0].Description);
            Codes = new BindingList<ExtendedSpinCodeData>(); 
            for (int i = 0; i < _codesCount;i++ )
            {
                // Codes are numbered from 1, so entry names run SPIN1, SPIN2 and so on; every
                // record shares _modelData with this view.
                Codes.Add(new ExtendedSpinCodeData(_modelData, i + 1));
            }
        }
    }

    /// <summary>
    /// One SPIN code backed by a single entry whose ValuesArray has seven slots: [0] code, [1]
    /// counter, [2] flags as hex, [3] to [6] start and end time fields.
    /// </summary>
    public class ExtendedSpinCodeData : ConfigurationModelView
    {
        /// <summary>
        /// The 1-based code number taken from args[0], which also forms the entry name.
        /// </summary>
        public int _number;

        private ValuesArrayConfigurationData _data;

        public ValuesArrayConfigurationData Data { get { return (_data); } }

        public static IEnumerable<string> AccessModeOptions { get { return (_accessModeOptions.AsReadOnly()); } }
        public static IEnumerable<string> TimeModeOptions { get { return (_timeModeOptions.AsReadOnly()); } }

        public string CodeName { get { return (_data.Name); } }

        public string Code
        {
            get
            {
                // A stored "0" means no code, so it is shown as an empty string.
                if (_data.ValuesArray[0].Equals("0"))
                {
                    return "";
                }
                return (_data.ValuesArray[0]);
            }
            set
            {
                // Input that does not parse as an int is stored as "0"; for example "12a" becomes
                // "0" and also disables the code below.
                int newVal = 0;
                Int32.TryParse(value, out newVal);
                _data.ValuesArray[0] = newVal.ToString();
                OnPropertyChanged("SpinCodeValue");

                // A positive code sets CodeEnabled, while zero or a negative number clears it;
                // this also raises the "CodeFlag" change through SetCodeFlag.
                CodeEnabled = newVal > 0;
            }
        }
        public string UserName
        {
            get { return (_data.Description); }
            set { _data.Description = value; OnPropertyChanged("UserName"); }
        }
        public string Counter
        {
            // When the counter flag is clear, the getter shows the infinite-access text instead of
            // the stored count.
            get { if (!IsSet(CodeFlag.CounterEnabled)) { return Properties.Resources.InfiniteAccess; } return (_data.ValuesArray[1]); }
            set
            {
                // A value that fails to parse is stored as "0".
                int newVal = 0;
                Int32.TryParse(value, out newVal);
                _data.ValuesArray[1] = newVal.ToString();
                OnPropertyChanged("SpinCodeCounter");
            }
        }
        public bool Notification
        {
            get { return IsSet(CodeFlag.Notification); }
            set
            {
                SetCodeFlag(value, CodeFlag.Notification);
            }
        }

        public bool CodeEnabled
        {
            get { return IsSet(CodeFlag.CodeEnabled); }
            set { SetCodeFlag(value, CodeFlag.CodeEnabled); }
        }

        public bool WeekendTimeEnabled
        {
            get { return IsSet(CodeFlag.WeekendEnabled); }
            set { SetCodeFlag(value, CodeFlag.WeekendEnabled); }
        }

        public bool TimeEnabled { get { return IsSet(CodeFlag.TimeEnabled); } }
        public bool CounterEnabled { get { return IsSet(CodeFlag.CounterEnabled); } }
        public bool HourModeEnabled { get { return IsSet(CodeFlag.TimeModeHours); } }

        public string AccessMode
        {
            get {
                // Both flags map to index 3 (combined), time only to 2, counter only to 1 and
                // neither to 0 (disabled), matching the list order set in the static constructor.
                if (IsSet(CodeFlag.TimeEnabled) && IsSet(CodeFlag.CounterEnabled))
                {
                    return _accessModeOptions[3];
                }
                else if (IsSet(CodeFlag.TimeEnabled))
                {
                    return _accessModeOptions[2];
                }
                else if (IsSet(CodeFlag.CounterEnabled))
                {
                    return _accessModeOptions[1];
                }
                else
                {
                    return _accessModeOptions[0];
                }
            }
            set
            {
                if (value == _accessModeOptions[0]) //Disabled
                {
                    SetCodeFlag(false, CodeFlag.TimeEnabled);
                    SetCodeFlag(false, CodeFlag.CounterEnabled);
                }
                else if (value == _accessModeOptions[3]) //Both
                {
                    SetCodeFlag(true, CodeFlag.TimeEnabled);
                    SetCodeFlag(true, CodeFlag.CounterEnabled);
                }
                else if (value == _accessModeOptions[1]) //Counter
                {
                    SetCodeFlag(false, CodeFlag.TimeEnabled);
                    SetCodeFlag(true, CodeFlag.CounterEnabled);
                }
                else //Time
                {
                    // Any string that matches none of the other three options lands here and
                    // selects time-only access.
                    SetCodeFlag(true, CodeFlag.TimeEnabled);
                    SetCodeFlag(false, CodeFlag.CounterEnabled);
                }
            }
        }

        public string TimeMode
        {
            get
            {
                // TimeModeHours set means the time slots hold hour/minute; clear means they hold
                // calendar month/day.
                if (IsSet(CodeFlag.TimeModeHours)) //Hours
                {
                    return _timeModeOptions[1];
                }
                else
                {
                    return _timeModeOptions[0];
                }
            }
            set
            {
                // Any value other than the hours option selects calendar mode.
                if (value == _timeModeOptions[1]) //Hours
                {
                    SetCodeFlag(true, CodeFlag.TimeModeHours);
                }
                else
                {
                    SetCodeFlag(false, CodeFlag.TimeModeHours);
                }
            }
        }

        public TimerRange AccessTimeDt
        {
            get
            {
                // Calendar mode builds "day.month" from slots [4] and [3], e.g. [3]="6", [4]="15"
                // gives "15.6". Hour mode builds "hour:minute" from [3] and [4], e.g. "8:5" for
                // 08:05, since the setters store no leading zeros.
                DateTime? start;
                if (!IsSet(CodeFlag.TimeModeHours))
                    start = TimerRange.ParseTime(_data.ValuesArray[4] + "." + _data.ValuesArray[3], true);
                else
                    start = TimerRange.ParseTime(_data.ValuesArray[3] + ":" + _data.ValuesArray[4], false);
                DateTime? end;
                if (!IsSet(CodeFlag.TimeModeHours))
                    end = TimerRange.ParseTime(_data.ValuesArray[6] + "." + _data.ValuesArray[5], true);
                else
                    end = TimerRange.ParseTime(_data.ValuesArray[5] + ":" + _data.ValuesArray[6], false);

                // Both parses must yield a value because .Value is read directly; the third
                // argument is true in calendar mode.
                return new TimerRange(start.Value, end.Value, !IsSet(CodeFlag.TimeModeHours));
            }
        }

        public string AccessTime
        {
            get
            {
                // Without the time flag, the code is shown as valid at all times.
                if (!IsSet(CodeFlag.TimeEnabled))
                {
                    return "24/7";
                }
                DateTime? start;
                if (!IsSet(CodeFlag.TimeModeHours))
                    start = TimerRange.ParseTime(_data.ValuesArray[4] + "." + _data.ValuesArray[3], true);
                else
                    start = TimerRange.ParseTime(_data.ValuesArray[3] + ":" + _data.ValuesArray[4], false);
                DateTime? end;
                if (!IsSet(CodeFlag.TimeModeHours))
                    end = TimerRange.ParseTime(_data.ValuesArray[6] + "." + _data.ValuesArray[5], true);
                else
                    end = TimerRange.ParseTime(_data.ValuesArray[5] + ":" + _data.ValuesArray[6], false);

                // If either time fails to parse, the text is empty rather than a partial range.
                if (start.HasValue && end.HasValue)
                {
                    TimerRange time = new TimerRange(start.Value, end.Value, !IsSet(CodeFlag.TimeModeHours));
                    return time.Start + " - " + time.End;
                }

                return "";
            }
        }


        /// <summary>
        /// Bit flags stored in ValuesArray[2] as hex; e.g. CodeEnabled | TimeEnabled = 0x0A.
        /// </summary>
        enum CodeFlag
        {
            None = 0,
            Notification = 0x1,
            CodeEnabled = 0x2,
            CounterEnabled = 0x4,
            TimeEnabled = 0x8,
            WeekendEnabled = 0x10,
            TimeModeHours = 0x20
        }

        /// <summary>
        /// List order fixes the indices AccessMode and TimeMode compare against: access 0 disabled,
        /// 1 counter, 2 time, 3 combined; time 0 calendar, 1 hours.
        /// </summary>
        static ExtendedSpinCodeData()
        {
            _accessModeOptions = new List<string>() { Properties.Resources.Disabled, Properties.Resources.CounterAccessMode, Properties.Resources.TimeAccessMode, Properties.Resources.CombinedAccessMode };
            _timeModeOptions = new List<string>() { Properties.Resources.CalendarMode, Properties.Resources.HourMode };
        }

        private static List<string> _accessModeOptions;
        private static List<string> _timeModeOptions;

        public ExtendedSpinCodeData(IList<ConfigurationData> modelData, int codeNumber)
            : base(modelData, codeNumber)
        {
        }

        public override IEnumerable<string> GetConfigParameterNames(params object[] args)
        {
            throw new NotImplementedException();
        }

        public override void ResetToDefaultData()
        {
            _data.Description = "";
            _data.Value = "";
            // Defaults are no code, counter 100 and flags "02" (only CodeEnabled). The zeroed time
            // slots are then overwritten by the next call with the month and day of a default
            // TimerRange.
            _data.ValuesArray = new string[] { "0", "100", "02", "0", "0", "0", "0" };
            SetAccessTimeDataDays(new TimerRange());
            // Raising "CodeFlag" lets listeners refresh the row's enabled cells, since the flags
            // were replaced here without SetCodeFlag.
            OnPropertyChanged("CodeFlag");
        }

        private bool IsSet(CodeFlag flag)
        {
            int values;
            // An unparsable flag string counts as no flag set.
            return ((Int32.TryParse(_data.ValuesArray[2], System.Globalization.NumberStyles.HexNumber, null, out values))
                && (((CodeFlag)(values)).HasFlag(flag)));
        }

        private void SetCodeFlag(bool set, CodeFlag flag)
        {
            int values = 0;
            // If the slot does not parse, values stays 0, so the update starts from an empty flag
            // set.
            Int32.TryParse(_data.ValuesArray[2], System.Globalization.NumberStyles.HexNumber, null, out values);
            CodeFlag flags = (CodeFlag)values;
            if (set)
            {
                FlagsHelper.Set<CodeFlag>(ref flags, flag);
            }
            else
            {
                FlagsHelper.Unset<CodeFlag>(ref flags, flag);
            }

            values = (int)flags;
            string hex = values.ToString("X");
            // Pads to two hex digits: 0x0A becomes "0A", while 0x2A stays "2A".
            if(values <= 15)
                hex = hex.Insert(0, "0");
            _data.ValuesArray[2] = hex;
            // Every flag change raises "CodeFlag", which the presenter uses to enable or disable
            // the row's time and counter cells.
            OnPropertyChanged("CodeFlag");
        }

        public void SetAccessTimeDataHours(TimerRange time)
        {
            // Hour and minute are stored without zero padding, so 08:05 becomes "8" and "5".
            _data.ValuesArray[3] = time.StartD.Hour.ToString();
            _data.ValuesArray[4] = time.StartD.Minute.ToString();
            _data.ValuesArray[5] = time.EndD.Hour.ToString();
            _data.ValuesArray[6] = time.EndD.Minute.ToString();
            OnPropertyChanged("Access Time");
        }

        public void SetAccessTimeDataDays(TimerRange time)
        {
            // Month goes in [3] and day in [4], mirroring the day.month string AccessTimeDt builds
            // from them.
            _data.ValuesArray[3] = time.StartD.Month.ToString();
            _data.ValuesArray[4] = time.StartD.Day.ToString();
            _data.ValuesArray[5] = time.EndD.Month.ToString();
            _data.ValuesArray[6] = time.EndD.Day.ToString();
            OnPropertyChanged("Access Time");
        }

        protected override void CreateData(params object[] args)
        {
            _number = (int)(args[0]);
            // The entry is named from the code number, e.g. SPIN3 for code 3.
            CreateAndAddConfigurationEntry(out _data, String.Format("SPIN{0}", _number), "", "");
            // Fills the seven-slot ValuesArray that every accessor indexes into.
            ResetToDefaultData();
        }
       
    }
}
