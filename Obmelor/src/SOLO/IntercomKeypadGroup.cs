/*
 * Models one intercom keypad group as configuration entries whose names carry the group number:
 * output, redirect delay, two call numbers, apartment number and, when lcd is true, a name.
 * CreateData registers the entries. The string properties read and write them with range or format
 * handling. ResetToDefaultData restores the same starting values CreateData gives.
 */
using Obmelor.SYLATO;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Obmelor.SOLO
{
    public class IntercomKeypadGroup : ConfigurationModelView
    {
        /// <summary>
        /// Shared output choices; their Name "KPO{0}" is a format template filled with the group
        /// number in CreateData.
        /// </summary>
        private static List<SimpleConfigurationData> _outputsSelect;
        private SimpleConfigurationData _appartmentNumber;
        private PhoneNumberConfigurationData _callNumber1;
        private PhoneNumberConfigurationData _callNumber2;
        private SimpleConfigurationData _driveOutput;
        private CommaSeperatedValueData _name;
        private SimpleConfigurationData _redirectDelay;

        public static IList<SimpleConfigurationData> OutputsSelect { get { return (_outputsSelect); } }

        public int GroupNumber { get; private set; }

        public ConfigurationData AppartmentNumberCfg { get { return (_appartmentNumber); } }
        public string AppartmentNumber { get { return (_appartmentNumber.Value); } set { SetStringProperty("AppartmentNumber", _appartmentNumber, value); } }
        public ConfigurationData CallNumber1Cfg { get { return (_callNumber1); } }
        public string CallNumber1 { get { return (_callNumber1.Value); } set { SetPhoneNumberStringProperty("CallNumber1", _callNumber1, value); } }
        public ConfigurationData CallNumber2Cfg { get { return (_callNumber2); } }
        public string CallNumber2 { get { return (_callNumber2.Value); } set { SetPhoneNumberStringProperty("CallNumber2", _callNumber2, value); } }
        public ConfigurationData DriveOutputCfg { get { return (_driveOutput); } }
        /// <summary>
        /// The getter returns the Value of the item the base helper picks from the shared output
        /// list, with 0 passed as its last argument.
        /// </summary>
        public string DriveOutput { get { return (GetConfigurationDataPropertyFromList<SimpleConfigurationData>(_driveOutput, _outputsSelect, 0).Value); } set { SetStringProperty("DriveOutput", _driveOutput, value); } }
        public ConfigurationData NameCfg { get { return (_name); } }
        /// <summary>
        /// An empty or null name is stored as "Empty", and any case of "empty" reads back as "", so
        /// clearing the name round-trips. _name exists only when lcd was true.
        /// </summary>
        public string Name { get { if (_name.Value.ToUpper().Equals("EMPTY")) return ""; return (_name.Value); } set { SetStringProperty("Name", _name, (String.IsNullOrEmpty(value) ? "Empty" : value)); } }
        public ConfigurationData RedirectDelayCfg { get { return (_redirectDelay); } }
        /// <summary>
        /// The bounds 0 and 10000 are passed on both read and write. Text that does not parse keeps
        /// the value currently read, e.g. "abc" writes the existing delay back.
        /// </summary>
        public string RedirectDelay { get { return (GetIntProperty(_redirectDelay, 0, 10000, 60).ToString()); } set { int delay; if (!Int32.TryParse(value, out delay)) delay = GetIntProperty(_redirectDelay, 0, 10000, 60); SetIntProperty("RedirectDelay", _redirectDelay, delay, 0, 10000); } }

        static IntercomKeypadGroup()
        {
            _outputsSelect = new List<SimpleConfigurationData>();
            _outputsSelect.Add(new SimpleConfigurationData("KPO{0}", "1", "Output 1"));
            _outputsSelect.Add(new SimpleConfigurationData("KPO{0}", "2", "Output 2"));
        }

        public IntercomKeypadGroup(IList<ConfigurationData> modelData, int groupNumber, bool lcd)
            : base(modelData, groupNumber, lcd)
        {
            GroupNumber = groupNumber;
        }

        public override void ResetToDefaultData()
        {
            // DriveOutput goes through its property setter, while the other fields are assigned
            // directly.
            DriveOutput = _outputsSelect[0].Value;
            // 25 matches the initial value given in CreateData.
            _redirectDelay.Value = "25";
            _callNumber1.Value = "";
            _callNumber2.Value = "";
            // The apartment number defaults to the group number.
            _appartmentNumber.Value = GroupNumber.ToString();
            // _name is null when the group was built without lcd, so the name is reset only when
            // it exists.
            if (_name != null)
                Name = "";
        }

        protected override void CreateData(params object[] args)
        {
            // args must hold the group number as int, then the lcd flag as bool, the order the
            // constructor passes to the base.
            int groupNumber = (int)(args[0]);
            bool lcd = (bool)(args[1]);
            // For group 3 this creates KPO3 with value "1"; the following entries use the same
            // pattern (KPT3, KPA3, KPB3, KPN3).
            CreateAndAddConfigurationEntry<SimpleConfigurationData>(out _driveOutput, String.Format(_outputsSelect[0].Name, groupNumber), _outputsSelect[0].Value, _outputsSelect[0].Description);
            CreateAndAddConfigurationEntry<SimpleConfigurationData>(out _redirectDelay, String.Format("KPT{0}",groupNumber), "25", "");
            CreateAndAddConfigurationEntry<PhoneNumberConfigurationData>(out _callNumber1, String.Format("KPA{0}",groupNumber), "", "");
            CreateAndAddConfigurationEntry<PhoneNumberConfigurationData>(out _callNumber2, String.Format("KPB{0}",groupNumber), "", "");
            CreateAndAddConfigurationEntry<SimpleConfigurationData>(out _appartmentNumber, String.Format("KPN{0}",groupNumber), groupNumber.ToString(), "");
            if (lcd)
            {
                // Unlike the other entries, the name format includes "=", e.g. NAME=3.
                CreateAndAddConfigurationEntry<CommaSeperatedValueData>(out _name, String.Format("NAME={0}",groupNumber), "", "");
            }
        }

        public override IEnumerable<string> GetConfigParameterNames(params object[] args)
        {
            // Lists five parameter names; the optional name entry is not included.
            return new List<string>() { _appartmentNumber.Name, _callNumber1.Name, _callNumber2.Name, _driveOutput.Name, _redirectDelay.Name };
        }
    }
}
