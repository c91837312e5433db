using System;
using System.Collections.Generic;
using System.Globalization;
using Obmelor.Properties;

namespace Obmelor.SYLATO
{
    /// <summary>
    /// One output's settings, read by the POS request: the entry OS{n} (OS1, OS2, ...) holds
    /// "mode,pulse seconds,normally closed", e.g. "0,5,1". Mode 0 is pulse (the output stays on for
    /// the pulse time), 1 is bistable (each activation toggles it, so a second call can switch it
    /// off); normally closed is 1 or 0.
    /// </summary>
    public class SingleOutputModelView : ConfigurationModelView
    {
        private const int MODE = 0;
        private const int PULSE = 1;
        private const int NORMALLY_CLOSED = 2;
        private const int PULSE_MIN = 2;
        private const int PULSE_MAX = 10000;
        private static readonly string[] _defaults = { "0", "2", "0" };
        private static readonly string[] _outputModes = { Resources.OutputModePulse, Resources.OutputModeBistable };

        private SimpleConfigurationData _settings;

        public SingleOutputModelView(IList<ConfigurationData> modelData, int output)
            : base(modelData, output, "")
        {
        }

        /// <summary>
        /// appendix follows the output number in the entry's name.
        /// </summary>
        protected SingleOutputModelView(IList<ConfigurationData> modelData, int output, string appendix)
            : base(modelData, output, appendix)
        {
        }

        /// <summary>
        /// The mode names; a mode's index is its stored value.
        /// </summary>
        public static IEnumerable<string> OutputModes
        {
            get { return Array.AsReadOnly(_outputModes); }
        }

        public string OutputMode
        {
            get { return _outputModes[Mode]; }
            set
            {
                int mode = Array.IndexOf(_outputModes, value);
                if (mode >= 0)
                    SetField(MODE, mode.ToString(CultureInfo.InvariantCulture), "OutputMode");
                OnPropertyChanged("PulseDurationEnabled");
                OnPropertyChanged("DisableOutputByCallControlEnabled");
            }
        }

        /// <summary>
        /// Seconds, 2 to 10000; a value outside that is refused.
        /// </summary>
        public int PulseDuration
        {
            get { return ParseField(PULSE, PULSE_MIN, PULSE_MAX); }
            set
            {
                if (value >= PULSE_MIN && value <= PULSE_MAX)
                    SetField(PULSE, value.ToString(CultureInfo.InvariantCulture), "PulseDuration");
            }
        }

        public bool PulseDurationEnabled
        {
            get { return Mode == 0; }
        }

        /// <summary>
        /// Only a bistable output can be switched off by a second call.
        /// </summary>
        public bool DisableOutputByCallControlEnabled
        {
            get { return Mode == 1; }
        }

        public bool OutputNormallyClosed
        {
            get { return ParseField(NORMALLY_CLOSED, 0, 1) == 1; }
            set { SetField(NORMALLY_CLOSED, value ? "1" : "0", "OutputNormallyClosed"); }
        }

        private int Mode
        {
            get { return ParseField(MODE, 0, _outputModes.Length - 1); }
        }

        /// <summary>
        /// After the data was loaded or read: every binding rereads, then the view hears about the
        /// states that follow the mode.
        /// </summary>
        public void NotifyAfterConfigurationChange()
        {
            OnPropertyChanged("");
            OnPropertyChanged("PulseDurationEnabled");
            OnPropertyChanged("DisableOutputByCallControlEnabled");
        }

        public override void ResetToDefaultData()
        {
            _settings.Value = string.Join(",", _defaults);
        }

        protected override void CreateData(params object[] args)
        {
            string name = string.Format(CultureInfo.InvariantCulture, "OS{0}{1}", args[0], args[1]);
            CreateAndAddConfigurationEntry(out _settings, name, string.Join(",", _defaults), "");
        }

        public override IEnumerable<string> GetConfigParameterNames(params object[] args)
        {
            return new[] { _settings.Name };
        }

        /// <summary>
        /// A missing field or one outside min..max reads as its default.
        /// </summary>
        private int ParseField(int index, int min, int max)
        {
            int value;
            if (int.TryParse(Fields()[index], NumberStyles.Integer, CultureInfo.InvariantCulture, out value) && value >= min && value <= max)
                return value;
            return int.Parse(_defaults[index], CultureInfo.InvariantCulture);
        }

        private void SetField(int index, string value, string propertyName)
        {
            string[] fields = Fields();
            fields[index] = value;
            SetStringProperty(propertyName, _settings, string.Join(",", fields));
        }

        private string[] Fields()
        {
            string[] fields = (string[])_defaults.Clone();
            string[] stored = _settings.Value.Split(',');
            Array.Copy(stored, fields, Math.Min(stored.Length, fields.Length));
            return fields;
        }
    }
}
