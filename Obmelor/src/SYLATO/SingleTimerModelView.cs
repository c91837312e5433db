/*
 * Holds the settings of one numbered timer as named configuration entries, which are created in
 * CreateData with the timer number built into each name, and exposes them as bindable properties.
 * Day/week mode and master/slave/precondition operation are chosen by display name through static
 * lists of selection objects, each of which writes the stored integer when applied; choosing a
 * mode also copies the program between the timer's Monday entry and its day entry. Holidays are
 * kept as one comma-separated "dd.MM" string and mirrored in a sorted BindingList, which is
 * rebuilt from that string after every add or remove. NotifyAfterConfigurationChanged re-syncs the
 * selections and the holiday list after the stored values change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Globalization;
using Obmelor.Properties;

namespace Obmelor.SYLATO
{
    public class SingleTimerModelView : ConfigurationModelView
    {
        /// <summary>
        /// Selection last applied through TimerModeDisp; NotifyAfterConfigurationChanged resets it
        /// from the stored TimerMode.
        /// </summary>
        private TimerModeSelection _currentTimerMode;
        private TimerOperationSelection _currentJumperState;

        /// <summary>
        /// Set from the first CreateData argument and built into every entry name, e.g. 3 gives
        /// "T3EN", "T3MOD" and "H3DAY".
        /// </summary>
        private int _timerNumber;
        private int _outputsCount;

        /// <summary>
        /// Comma-separated "dd.MM" list; the Holidays collection is always rebuilt from it.
        /// </summary>
        SimpleConfigurationData _holidays;

        public BindingList<Holiday> Holidays { get; set; }

        /// <summary>
        /// Copies between the timer's Monday entry and its day entry: 0 hands "T{n}MON" to CopyData
        /// of "T{n}DAY", 1 does the reverse. For timer 2 and value 0, source is "T2MON" and target
        /// "T2DAY". Any other value, or a missing entry, leaves both unchanged.
        /// </summary>
        public void CopyTimers(int targetValue)
        {
            string monday = String.Format("T{0}MON", _timerNumber);
            string day = String.Format("T{0}DAY", _timerNumber);
            ConfigurationData merge = null;
            ConfigurationData source = null;
            switch (targetValue)
            {
                case 0:
                    source = _modelData.Where(x => x.Name.Equals(monday)).FirstOrDefault();
                    merge = _modelData.Where(x => x.Name.Equals(day)).FirstOrDefault();
                    break;
                case 1:
                    source = _modelData.Where(x => x.Name.Equals(day)).FirstOrDefault();
                    merge = _modelData.Where(x => x.Name.Equals(monday)).FirstOrDefault();
                    break;
            }
            if (merge != null && source != null)
                merge.CopyData(source);
        }

        private enum TMode
        {
            Day = 0,
            Week = 1
        }

        private enum TOperation
        {
            Slave = 0,
            Master = 1,
            Precondition = 2
        }

        /// <summary>
        /// Pairs a display name with an action that writes the matching value into a view model;
        /// subclasses choose both in their constructor.
        /// </summary>
        private abstract class TimerParameter
        {
            protected Action<SingleTimerModelView> SetData;

            public string Name { get; protected set; }

            public void SetTimerData(SingleTimerModelView mv)
            {
                SetData(mv);
            }

            protected abstract void NotifyChangedProperties(SingleTimerModelView mv);
        }

        /// <summary>
        /// Day writes TimerMode 0 and Week writes 1, each then running CopyTimers with the value
        /// just stored.
        /// </summary>
        private class TimerModeSelection : TimerParameter
        {
            public TimerModeSelection(TMode m)
            {
                switch (m)
                {
                    case TMode.Day:
                        Name = Resources.DayMode;
                        SetData = DayMode;
                        break;
                    case TMode.Week:
                        Name = Resources.WeekMode;
                        SetData = WeekMode;
                        break;
                }
            }

            private void DayMode(SingleTimerModelView mv)
            {
                mv.TimerMode = 0;
                mv.CopyTimers(mv.TimerMode);
            }

            private void WeekMode(SingleTimerModelView mv)
            {
                mv.TimerMode = 1;
                mv.CopyTimers(mv.TimerMode);
            }

            protected override void NotifyChangedProperties(SingleTimerModelView mv)
            {
                mv.OnPropertyChanged("TimerMode");
            }
        }
        /// <summary>
        /// Master writes 0, Slave 1 and Precondition 2 into TimerJumperMode.
        /// </summary>
        private class TimerOperationSelection : TimerParameter
        {
            public TimerOperationSelection(TOperation op)
            {
                switch (op)
                {
                    case TOperation.Slave:
                        Name = Resources.SlaveMode;
                        SetData = SetOperationToSlave;
                        break;
                    case TOperation.Master:
                        Name = Resources.MasterMode;
                        SetData = SetOperationToMaster;
                        break;
                    case TOperation.Precondition:
                        Name = Resources.Precondition;
                        SetData = SetOperationToPrecondition;
                        break;
                }
            }

            private void SetOperationToPrecondition(SingleTimerModelView mv)
            {
                mv.TimerJumperMode = 2;
            }

            private void SetOperationToSlave(SingleTimerModelView mv)
            {
                mv.TimerJumperMode = 1;
            }

            private void SetOperationToMaster(SingleTimerModelView mv)
            {
                mv.TimerJumperMode = 0;
            }

            protected override void NotifyChangedProperties(SingleTimerModelView mv)
            {
                mv.OnPropertyChanged("TimerOperationMode");
            }
        }

        SimpleConfigurationData _timerPowerState;
        /// <summary>
        /// Stored as "1" for true and "0" for false; setting it raises "TimerEnabledMode".
        /// </summary>
        public bool TimerPowerState
        {            
            get
            {
                return GetSimpleBoolProperty(_timerPowerState, "1", "0", false);
            }
            set
            {
                SetSimpleBoolProperty("TimerEnabledMode", _timerPowerState, value, "1", "0");
            }
        }

        SimpleConfigurationData _timerMode;
        public int TimerMode
        {
            get
            {
                return GetIntProperty(_timerMode, 0, 1, 0);
            }
            set
            {
                SetIntProperty("TimerMode", _timerMode, value, 0, 1);
            }
        }

        /// <summary>
        /// Position in this list equals the stored TimerMode (Day 0, Week 1), which
        /// NotifyAfterConfigurationChanged relies on when indexing it.
        /// </summary>
        static List<TimerModeSelection> _timerModes = 
            new List<TimerModeSelection>{ new TimerModeSelection(TMode.Day), new TimerModeSelection(TMode.Week)};

        public static IEnumerable<string> TimerModes 
        { 
            get {
                return _timerModes.ConvertAll<string>(m => m.Name).AsReadOnly();
            }
        }

        public string TimerModeDisp
        {
            get 
            {
                return _currentTimerMode.Name;
            }
            // The value is matched against the display names; applying the match writes TimerMode
            // and runs CopyTimers before "TimerMode" is raised.
            set
            {
                _currentTimerMode = _timerModes.Find(st => String.Equals(st.Name, value));
                _currentTimerMode.SetTimerData(this);
                OnPropertyChanged("TimerMode");
            }
        }       

        static List<TimerOperationSelection> _timerJumperSettings =
           new List<TimerOperationSelection>{ new TimerOperationSelection(TOperation.Master), new TimerOperationSelection(TOperation.Slave),
                new TimerOperationSelection(TOperation.Precondition)};

        public static IEnumerable<string> TimerJumperSettings
        { 
            get 
            {
                return _timerJumperSettings.ConvertAll<string>(x => x.Name);
            } 
        }

        public string TimerJumperModeDisp
        {
            get 
            {
                return _currentJumperState.Name;
            }
            // Applying the matched selection writes TimerJumperMode, then "TimerOperationMode" is
            // raised for bound views.
            set
            {
                _currentJumperState = _timerJumperSettings.Find(st => String.Equals(st.Name, value));
                _currentJumperState.SetTimerData(this);
                OnPropertyChanged("TimerOperationMode");
            }
        }

        SimpleConfigurationData _timerJumperMode;
        public int TimerJumperMode
        {
            get
            {
                return GetIntProperty(_timerJumperMode, 0, 2, 0);
            }
            set
            {
                SetIntProperty("TimerOperationMode", _timerJumperMode, value, 0, 2);
            }
        }

        SimpleConfigurationData _timerOutput;

        public SimpleConfigurationData TimerOutputCfg 
        {
            get { return _timerOutput; }
        }

        /// <summary>
        /// One choice per output value, all sharing the name "T{n}OUT": Disabled "0", Output1 "1",
        /// and Output2 "2" only on two-output devices.
        /// </summary>
        List<SimpleConfigurationData> _timerOutputModes;

        public ConfigurationData TimerOutput 
        {
            get 
            {
                // Resolves the current "T{n}OUT" entry against the list of choices, so a binding
                // gets one of the list's own objects.
                return GetConfigurationDataPropertyFromList<SimpleConfigurationData>(_timerOutput, _timerOutputModes, 0);
            }
            set
            {
                SetConfigurationDataProperty("TimerOutputMode", _timerOutput, value);
            }
        }

        public int SelectedOutput
        {
            get
            {
                // A value that isn't an integer reads as 0, the Disabled choice.
                int output = 0;
                int.TryParse(_timerOutput.Value, out output);
                return output;
            } 
        }

        public IEnumerable<ConfigurationData> TimerOutputModes
        {
            get { return _timerOutputModes.AsReadOnly(); }
        }

        public bool HasHolidays
        {
            get
            {
                return Holidays != null && Holidays.Count > 0;
            } 
        }

        public SingleTimerModelView(IList<ConfigurationData> modelData, params object[] args) : base(modelData, args) {}

        /// <summary>
        /// The first two arguments must be the timer number and the output count as boxed ints, or
        /// the casts throw.
        /// </summary>
        protected override void CreateData(params object[] args)
        {
            _timerNumber = (int)args[0];
            _outputsCount = (int)args[1];

            _timerOutputModes = new List<SimpleConfigurationData>();

            _timerOutputModes.Add(new SimpleConfigurationData
            {
                Name = String.Format("T{0}OUT", _timerNumber), 
                Value = "0",
                Description = Resources.Disabled
            });
            _timerOutputModes.Add(new SimpleConfigurationData
            {
                Name = String.Format("T{0}OUT", _timerNumber),
                Value = "1",
                Description = Resources.Output1
            });
            // Any other count, such as 1, offers only Disabled and Output1.
            if (_outputsCount == 2)
                _timerOutputModes.Add(new SimpleConfigurationData
                {
                    Name = String.Format("T{0}OUT", _timerNumber),
                    Value = "2",
                    Description = Resources.Output2
                });

            // Enable, mode and operation entries start at "0": disabled, day mode, master.
            CreateAndAddConfigurationEntry<SimpleConfigurationData>(out _timerPowerState, 
                String.Format("T{0}EN", _timerNumber), "0", "");
            CreateAndAddConfigurationEntry<SimpleConfigurationData>(out _timerMode, 
                String.Format("T{0}MOD", _timerNumber), "0", "");
            CreateAndAddConfigurationEntry<SimpleConfigurationData>(out _timerJumperMode,
                String.Format("T{0}MOUT", _timerNumber), "0", "");

            // The output entry starts with the Disabled choice's name, value and description.
            CreateAndAddConfigurationEntry<SimpleConfigurationData>(out _timerOutput,
                _timerOutputModes[0].Name, _timerOutputModes[0].Value, _timerOutputModes[0].Description);

            // Selects the choice at the list position equal to the timer number as the initial
            // output.
            TimerOutput = _timerOutputModes[_timerNumber];

            // Defaults are Day and Master; applying them writes 0 to both stored values and copies
            // the Monday program into the day entry.
            _currentTimerMode = _timerModes[0];            
            _currentJumperState = _timerJumperSettings[0];

            _currentTimerMode.SetTimerData(this);
            _currentJumperState.SetTimerData(this);

            //IMPORTANT - after all the data mapping, create holidays
            CreateAndAddConfigurationEntry<SimpleConfigurationData>(out _holidays,
                String.Format("H{0}DAY", _timerNumber), "", "");
            
            Holidays = new BindingList<Holiday>();

            // Fills the Holidays list from the "H{n}DAY" entry just created.
            SetTimersFromConfigData();            
        }

        public override void ResetToDefaultData()
        {
            //do nothing here..
        }

        /// <summary>
        /// Raises the "TimerRefresh" notification so that bound views refresh their timer display.
        /// </summary>
        public void RefreshTimer()
        {
            OnPropertyChanged("TimerRefresh");
        }

        /// <summary>
        /// Called after stored values change; TimerMode indexes the two-entry mode list directly,
        /// so it must be 0 or 1.
        /// </summary>
        internal void NotifyAfterConfigurationChanged()
        {
            _currentTimerMode = _timerModes[TimerMode];
            // The list is ordered Master, Slave, Precondition, which write 0, 1 and 2 through their
            // setters, so the stored value is the list position.
            _currentJumperState = _timerJumperSettings[TimerJumperMode];
            // Holidays are reloaded from the entry before "TimerMode" is raised.
            SetTimersFromConfigData();
            OnPropertyChanged("TimerMode");
        } 

        public void SetTimersFromConfigData()
        {
            Holidays.Clear();
            
            // Empty pieces are dropped, so "" or ",," yields no holidays and the list stays empty.
            string[] storedDays = _holidays.Value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            List<Holiday> parsedHolidays = new List<Holiday>();

            if(storedDays.Length > 0)
            {
                // Each piece goes through Holiday.Parse, so every entry is dated in the leap year
                // the Holiday class uses. For "05.03,01.01" the list becomes 01.01, 05.03.
                foreach (var holiday in storedDays)
                    parsedHolidays.Add(new Holiday(Holiday.Parse(holiday)));
                // Sorting by the full date gives calendar order within the year, since all entries
                // share one year.
                var ordered = from t in parsedHolidays
                              orderby t.GetDay()
                              select t;               
                foreach (var h in ordered)
                    Holidays.Add(h);
            }
        }

        /// <summary>
        /// A date whose day and month already appear is ignored, whatever its year; otherwise it is
        /// appended and RefreshHolidaysData stores it and re-sorts the list.
        /// </summary>
        internal void AddHoliday(DateTime date)
        {
            if (Holidays.Any(x => x.GetDay().Day == date.Day && x.GetDay().Month == date.Month))
                return;
            Holidays.Add(new Holiday(date));
            RefreshHolidaysData();
        }

        /// <summary>
        /// rowIndex is a position in the sorted Holidays list; an index outside it makes RemoveAt
        /// throw before anything is stored.
        /// </summary>
        internal void RemoveHoliday(int rowIndex)
        {
            Holidays.RemoveAt(rowIndex);
            RefreshHolidaysData();
        }

        /// <summary>
        /// Writes each holiday as "dd.MM" followed by a comma, trims the last comma, e.g.
        /// "01.01,05.03", then rebuilds Holidays from that string so its order is sorted again.
        /// </summary>
        public void RefreshHolidaysData()
        {
            _holidays.Value = "";
            StringBuilder list = new StringBuilder();
            foreach (var h in Holidays)
            {
                list.Append(h.ToString());
                list.Append(",");
            }
            _holidays.Value = list.ToString().TrimEnd(new char[]{','});
            SetTimersFromConfigData();
        }

        /// <summary>
        /// Returns the stored date, whose year is the Holiday class's leap year, not the current
        /// one.
        /// </summary>
        internal DateTime GetDay(int columnIndex)
        {
            return Holidays[columnIndex].GetDay();
        }

        /// <summary>
        /// This view model reports no parameter names.
        /// </summary>
        public override IEnumerable<string> GetConfigParameterNames(params object[] args)
        {
            return Enumerable.Empty<string>();
        }
    }  
    
    /// <summary>
    /// Holds one holiday as a day and month, kept in a DateTime whose year is fixed to a leap year.
    /// </summary>
    public class Holiday
    {
        const int LEAP_YEAR = 2000;
        DateTime _day;

        /// <summary>
        /// Reads as "dd.MM" using en-US formatting; setting it parses the text into the fixed year.
        /// </summary>
        public string Day
        {
            get
            {
                return _day.ToString("dd.MM", new CultureInfo("en-US"));
            }
            set
            {
                _day = ParseDay(value);
            }
        }

        public Holiday(DateTime day)
        {
            _day = day;
        }

        /// <summary>
        /// Gives the "dd.MM" form that RefreshHolidaysData joins into the stored string and
        /// ParseDay reads back.
        /// </summary>
        public override string ToString()
        {
            return _day.ToString("dd.MM");
        }

        private static DateTime ParseDay(string value)
        {
            DateTime parsed;
            // Stored values are written by ToString as "dd.MM"; the exact parse covers that form,
            // read in a leap year so that 29.02 parses in any year, and anything else falls back
            // to culture-dependent DateTime.Parse, which throws on unparseable text.
            if (!DateTime.TryParseExact(value + "." + LEAP_YEAR, "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out parsed))
                parsed = DateTime.Parse(value);
            // Only day and month are kept; the year is forced to a leap year, so ordering and
            // equality of holidays ignore any year in the input and 29.02 is a day.
            return new DateTime(LEAP_YEAR, parsed.Month, parsed.Day, 0, 0, 0);
        }

        /// <summary>
        /// Public entry to ParseDay, used when the stored list is loaded.
        /// </summary>
        public static DateTime Parse(string day)
        {
            return ParseDay(day);
        }

        internal  DateTime GetDay()
        {
            return _day;
        }
    }
}
