/*
 * Wraps one PIN-code configuration entry whose eight-slot ValuesArray holds the code, the use
 * counter, the enabled output digits, a two-digit hex flag byte and four time parts. Every
 * property reads and writes those strings directly, so the array is the only state. Slot 3 is
 * decoded by IsSet and rewritten by SetCodeFlag. The time parts mean month/day or hour/minute
 * depending on the TimeModeHours bit, so the SetAccessTime method used must match TimeMode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using Obmelor.SYLATO;
using Obmelor.Properties;
using Obmelor.Utilities;

namespace Obmelor.SOLO
{
    public class ExioSpinCodeData : SYLATO.ConfigurationModelView
    {
        /// <summary>
        /// Bits of the flag byte stored as hex text in ValuesArray[3]; for example CodeEnabled plus
        /// TimeEnabled is 2 + 8 = 10, stored as "0A".
        /// </summary>
        private enum CodeFlag
        {
            None = 0,
            Notification = 1,
            CodeEnabled = 1 << 1,
            CounterEnabled = 1 << 2,
            TimeEnabled = 1 << 3,
            WeekendEnabled = 1 << 4,
            TimeModeHours = 1 << 5
        };

        public int _number;

        private ValuesArrayConfigurationData _data;

        public ValuesArrayConfigurationData Data
        {
            get { return _data; }
        }

        /// <summary>
        /// Filled once by the static constructor; AccessMode relies on the order Disabled, Counter,
        /// Time, Combined.
        /// </summary>
        private static List<string> _accessModeOptions;

        public static IEnumerable<string> AccessModeOptions
        {
            get { return _accessModeOptions.AsReadOnly(); }
        }

        private static List<string> _timeModeOptions;

        public static IEnumerable<string> TimeModeOptions
        {
            get { return _timeModeOptions.AsReadOnly(); }
        }

        public string CodeName
        {
            get { return _data.Name; }
        }

        public string Code
        {
            get { return _data.ValuesArray[0].Equals("0") ? "" : _data.ValuesArray[0]; }

            // Non-numeric text parses to 0, which stores "0" and clears CodeEnabled; any positive
            // number sets it. The event name raised is SpinCodeValue, not Code.
            set
            {
                int tempCode = 0;
                int.TryParse(value, out tempCode);
                _data.ValuesArray[0] = tempCode.ToString();
                OnPropertyChanged("SpinCodeValue");
                CodeEnabled = tempCode>0;
            }
        }

        public string UserName
        {
            get { return _data.Description; }

            set
            {
                _data.Description = value;
                OnPropertyChanged("UserName");
            }
        }

        public string Counter
        {
            // When the counter bit is off, the stored count is hidden and the InfiniteAccess text
            // is shown instead.
            get { return IsSet(CodeFlag.CounterEnabled) ? _data.ValuesArray[1] : Resources.InfiniteAccess; }

            // Unparsable text stores "0"; the CounterEnabled bit is left unchanged, since only
            // AccessMode changes it.
            set
            {
                int tempCounter = 0;
                int.TryParse(value, out tempCounter);
                _data.ValuesArray[1] = tempCounter.ToString();
                OnPropertyChanged("SpinCodeCounter");
            }
        }

        public bool Output1
        {
            get { return GetOutputEnabled(1); }
            set { SetSharedOutputData(1, value); }
        }

        public bool Output2
        {
            get { return GetOutputEnabled(2); }
            set { SetSharedOutputData(2, value); }
        }

        public bool Notification
        {
            get { return IsSet(CodeFlag.Notification); }
            set { SetCodeFlag(value, CodeFlag.Notification); }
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

        public bool TimeEnabled
        {
            get { return IsSet(CodeFlag.TimeEnabled); }
        }

        public bool CounterEnabled
        {
            get { return IsSet(CodeFlag.CounterEnabled); }
        }

        public bool HourModeEnabled
        {
            get { return IsSet(CodeFlag.TimeModeHours); }
        }

        /// <summary>
        /// Both TimeEnabled and CounterEnabled give option 3, time alone gives 2, counter alone
        /// gives 1, and neither gives 0.
        /// </summary>
        public string AccessMode
        {
            get
            {
                if (IsSet(CodeFlag.TimeEnabled) && IsSet(CodeFlag.CounterEnabled))
                {
                    return _accessModeOptions[3];
                }
                if (IsSet(CodeFlag.TimeEnabled))
                {
                    return _accessModeOptions[2];
                }
                if (IsSet(CodeFlag.CounterEnabled))
                {
                    return _accessModeOptions[1];
                }
                return _accessModeOptions[0];
            }

            // Text matching none of options 0, 1 or 3 falls to the last branch and selects
            // time-only access.
            set
            {
                if (value == _accessModeOptions[0])
                {
                    SetCodeFlag(false, CodeFlag.TimeEnabled);
                    SetCodeFlag(false, CodeFlag.CounterEnabled);
                }

                else if (value == _accessModeOptions[3])
                {
                    SetCodeFlag(true, CodeFlag.TimeEnabled);
                    SetCodeFlag(true, CodeFlag.CounterEnabled);
                }

                else if (value == _accessModeOptions[1])
                {
                    SetCodeFlag(false, CodeFlag.TimeEnabled);
                    SetCodeFlag(true, CodeFlag.CounterEnabled);
                }

                else
                {
                    SetCodeFlag(true, CodeFlag.TimeEnabled);
                    SetCodeFlag(false, CodeFlag.CounterEnabled);
                }
            }
        }

        public string TimeMode
        {
            get { return IsSet(CodeFlag.TimeModeHours) ? _timeModeOptions[1] : _timeModeOptions[0]; }
            set
            {
                if (value == _timeModeOptions[1])
                {
                    SetCodeFlag(true, CodeFlag.TimeModeHours);
                }
                else
                {
                    SetCodeFlag(false, CodeFlag.TimeModeHours);
                }
            }
        }

        /// <summary>
        /// Slot 2 starts with a run of enabled output digits in ascending order. Zeros are
        /// stripped, the run is edited, and the leading 1 and 2 characters are replaced by the new
        /// run. For example, "12" with output 1 cleared becomes "2". Clearing output 2 after that
        /// leaves an empty string, which resets the whole entry to defaults, including output "1".
        /// </summary>
        private void SetSharedOutputData(int outputNumber, bool set)
        {
            string sharedOutputData = _data.ValuesArray[2];
            sharedOutputData = sharedOutputData.Replace("0", "");
            string output;
            // The lookahead always matches, so this captures just the leading digit run.
            string pattern = @"^\d+(?=.*)";
            Match match = Regex.Match(sharedOutputData, pattern);
            output = match.Value;

            if (set)
            {
                output = FormatSharedOutputValue(outputNumber, output);
            }
            else
            {
                output = output.Replace(outputNumber.ToString(), "");
            }

            sharedOutputData = sharedOutputData.TrimStart('1', '2').Insert(0, output);

            _data.ValuesArray[2] = sharedOutputData;

            if (sharedOutputData == "")
            {
                ResetToDefaultData();
            }

            OnPropertyChanged("Output" + outputNumber);
        }

        /// <summary>
        /// Keeps the run sorted. Empty input yields the digit alone, and a digit already present is
        /// left as is. Otherwise the digit goes before the first larger character: adding 1 to "2"
        /// inserts at 0, giving "12", while adding 2 to "1" finds none and appends, also giving
        /// "12".
        /// </summary>
        private string FormatSharedOutputValue(int outputNumber, string currentValue)
        {
            string outputVal = outputNumber.ToString();

            if (string.IsNullOrEmpty(currentValue))
            {
                return outputVal;
            }

            if (currentValue.Contains(outputVal))
            {
                return currentValue;
            }

            for (int i = 0; i < currentValue.Length; i++)
            {
                int result = String.Compare(outputVal, 0, currentValue, i, 1);
                if (result < 0)
                {
                    return currentValue.Insert(i, outputVal);
                }
            }
            return currentValue + outputVal;
        }

        /// <summary>
        /// Reads the leading digit run of the raw slot, without stripping zeros.
        /// </summary>
        private bool GetOutputEnabled(int outputNumber)
        {
            string pattern = @"^\d+(?=.*)";
            string valueStr = _data.ValuesArray[2];
            Match match = Regex.Match(valueStr, pattern);
            return match.Value.Contains(outputNumber.ToString());
        }

        /// <summary>
        /// In calendar mode each part is read as day.month, so slot 5 = 15 and slot 4 = 3 give
        /// "15.3"; in hour mode it is read as hour:minute. Value is read with no null check, so a
        /// part ParseTime rejects throws InvalidOperationException.
        /// </summary>
        public TimerRange AccessTimeDt
        {
            get
            {
                DateTime? time1 = !IsSet(CodeFlag.TimeModeHours) ? TimerRange.ParseTime(_data.ValuesArray[5] + "." + _data.ValuesArray[4], true) : TimerRange.ParseTime(_data.ValuesArray[4] + ":" + _data.ValuesArray[5], false);
                DateTime? time2 = !IsSet(CodeFlag.TimeModeHours) ? TimerRange.ParseTime(_data.ValuesArray[7] + "." + _data.ValuesArray[6], true) : TimerRange.ParseTime(_data.ValuesArray[6] + ":" + _data.ValuesArray[7], false);

                return new TimerRange(time1.Value, time2.Value, !IsSet(CodeFlag.TimeModeHours));
            }
        }

        /// <summary>
        /// Gives "24/7" when time access is off, empty text when either part fails to parse, and
        /// otherwise Start and End joined by " - ".
        /// </summary>
        public String AccessTime
        {
            get
            {
                if (!IsSet(CodeFlag.TimeEnabled))
                {
                    return "24/7";
                }

                DateTime? time1 = !IsSet(CodeFlag.TimeModeHours) ? TimerRange.ParseTime(_data.ValuesArray[5] + "." + _data.ValuesArray[4], true) : TimerRange.ParseTime(_data.ValuesArray[4] + ":" + _data.ValuesArray[5], false);
                DateTime? time2 = !IsSet(CodeFlag.TimeModeHours) ? TimerRange.ParseTime(_data.ValuesArray[7] + "." + _data.ValuesArray[6], true) : TimerRange.ParseTime(_data.ValuesArray[6] + ":" + _data.ValuesArray[7], false);

                if (time1 != null && time2 != null)
                {
                    TimerRange range = new TimerRange(time1.Value, time2.Value, !IsSet(CodeFlag.TimeModeHours));
                    return range.Start + " - " + range.End;
                }
                return "";
            }
        }

        static ExioSpinCodeData()
        {
            _accessModeOptions = new List<string>()
            {
                Resources.Disabled, Resources.CounterAccessMode, Resources.TimeAccessMode, Resources.CombinedAccessMode
            };

            _timeModeOptions = new List<string>()
            {
                Resources.CalendarMode, Resources.HourMode
            };
        }

        public ExioSpinCodeData(IList<ConfigurationData> modelData, int codeNumber) : base(modelData, new object[] { codeNumber })
        {
        }

        /// <summary>
        /// The defaults are no code, counter 100, output 1 and flags "02", which is CodeEnabled
        /// only. The time slots are then overwritten with the month and day of a default
        /// TimerRange.
        /// </summary>
        public override void ResetToDefaultData()
        {
            _data.Description = "";
            _data.Value = "";
            _data.ValuesArray = new[] { "0", "100", "1", "02", "0", "0", "0", "0" };
            SetAccessTimeDataDays(new TimerRange());
            OnPropertyChanged("CodeFlag");
        }

        /// <summary>
        /// If slot 3 is not valid hex, every flag reads as unset.
        /// </summary>
        private bool IsSet(CodeFlag flag)
        {
            int convertedFlags;
            return int.TryParse(_data.ValuesArray[3], System.Globalization.NumberStyles.HexNumber, null, out convertedFlags) && ((CodeFlag)convertedFlags).HasFlag(flag);
        }
        /// <summary>
        /// Unparsable text counts as zero. The result is written back as uppercase hex padded to
        /// two digits: setting TimeModeHours on "02" gives 34, written "22", while setting
        /// TimeEnabled gives 10, written "0A". The CodeFlag event is what the presenter uses to
        /// update the access cells.
        /// </summary>
        private void SetCodeFlag(bool set, CodeFlag flag)
        {
            int tempFlags = 0;
            int.TryParse(_data.ValuesArray[3], System.Globalization.NumberStyles.HexNumber, null, out tempFlags);
            CodeFlag state = (CodeFlag)tempFlags;

            if (set)
            {
                FlagsHelper.Set(ref state, flag);
            }
            else
            {
                FlagsHelper.Unset(ref state, flag);
            }
            tempFlags = (int)state;
            string tempFlagsString = tempFlags.ToString("X");
            if (tempFlags <= 15)
            {
                tempFlagsString = tempFlagsString.Insert(0, "0");
            }
            _data.ValuesArray[3] = tempFlagsString;
            OnPropertyChanged("CodeFlag");
        }

        /// <summary>
        /// Hour and minute are written without padding, so 9:05 is stored as "9" and "5", matching
        /// the hour-mode parsing in AccessTimeDt.
        /// </summary>
        public void SetAccessTimeDataHours(TimerRange time)
        {
            _data.ValuesArray[4] = time.StartD.Hour.ToString();
            _data.ValuesArray[5] = time.StartD.Minute.ToString();
            _data.ValuesArray[6] = time.EndD.Hour.ToString();
            _data.ValuesArray[7] = time.EndD.Minute.ToString();
            OnPropertyChanged("Access Time");
        }

        public void SetAccessTimeDataDays(TimerRange time)
        {
            _data.ValuesArray[4] = time.StartD.Month.ToString();
            _data.ValuesArray[5] = time.StartD.Day.ToString();
            _data.ValuesArray[6] = time.EndD.Month.ToString();
            _data.ValuesArray[7] = time.EndD.Day.ToString();
            OnPropertyChanged("Access Time");
        }

        /// <summary>
        /// Creates the entry named SPIN plus the number, for example SPIN3, and then fills it with
        /// defaults.
        /// </summary>
        protected override void CreateData(params object[] args)
        {
            _number = (int)args[0];

            CreateAndAddConfigurationEntry(out _data, String.Format("SPIN{0}", _number), "", "");

            ResetToDefaultData();
        }

    }
}
