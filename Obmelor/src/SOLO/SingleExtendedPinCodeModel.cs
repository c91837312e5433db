/*
 * Presents one pin code as bindable properties over one ExtendedValuesConfigurationData entry,
 * which CreateData adds to the shared model data under the name "PIN" plus the number and then
 * resets to defaults. Outputs 1 and 2 are kept as digits in the BaseModuleAppendix string, in
 * ascending order. Notification and code-enabled states are bits in ModuleFlag, which is stored as
 * hex text. Setting PinCode also updates CodeEnabled, so the flag follows whether a code is
 * present.
 */
using Obmelor.SYLATO;
using Obmelor.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obmelor.SOLO
{
    public class SingleExtendedPinCodeModel : ConfigurationModelView
    {
        private ExtendedValuesConfigurationData _data;
        private int Number { get; set; }

        public bool CanSelect
        {
            get
            {
                // The appendix strings are counted by character. The result is true while their
                // combined length plus one is under 8. For example, "12" and "123" give 2+3+1=6,
                // which is true, while a combined length of 7 gives false.
                int baseCodesCount = _data.BaseModuleAppendix.Count();
                int extendedModulesCodesCount = _data.ExtendedModulesAppendix.Count();
                return 8 - (baseCodesCount + extendedModulesCodesCount + 1) > 0;
            }
        }
        public ExtendedValuesConfigurationData Data
        {
            get { return _data; }
        }

        public string Name
        {
            get
            {
                return _data.Name;
            }
        }

        public string PinCode
        {
            get
            {
                // A stored "0" means no code and is shown as an empty box.
                if (_data.Value != "0")
                    return _data.Value;
                else return String.Empty;
            }
            set
            {
                if (value == null) value = "";
                // Leading zeros are dropped, so "007" becomes "7" while "0" stays "0"; "000" trims
                // to empty, which is stored as "0" too.
                if (value.Length > 1) value = value.TrimStart('0');
                if (value == "") value = "0";
                // Any stored value other than "0" switches the code-enabled flag on, and "0"
                // switches it off.
                SetStringProperty("PinCode", _data, value);
                CodeEnabled = (value != "0");
            }
        }

        public string UserName
        {
            get
            {
                return _data.Description;
            }
            set
            {
                // The user name is held in the entry's Description field.
                _data.Description = value;
                OnPropertyChanged("UserName");
            }
        }

        public bool Output1
        {
            get
            {
                // This is true when BaseModuleAppendix contains the digit "1".
                return GetSharedOutputProperty(1);
            }
            set { SetSharedOutputProperty(1, value); }
        }

        public bool Output2
        {
            get
            {
                return GetSharedOutputProperty(2);
            }
            set { SetSharedOutputProperty(2, value); }
        }

        public bool NotificationEnabled
        {
            get
            {
                return IsSet(ModuleFlags.NotificationEnable);
            }
            set
            {
                SetModuleFlags(value, ModuleFlags.NotificationEnable);
            }
        }

        public bool CodeEnabled
        {
            get
            {
                return IsSet(ModuleFlags.ClipEnable);
            }
            set
            {
                SetModuleFlags(value, ModuleFlags.ClipEnable);
            }
        }

        public SingleExtendedPinCodeModel(IList<ConfigurationData> modelData, int pinNumber)
            : base(modelData, pinNumber)
        {
        }

        public override void ResetToDefaultData()
        {
            // Output1 is set first, which makes BaseModuleAppendix non-empty before Output2's
            // false branch calls Replace on it. Digits for other outputs already in the appendix
            // are kept.
            Output1 = true;
            Output2 = false;
            NotificationEnabled = false;
            CodeEnabled = false;
            _data.ExtendedModulesAppendix = "";
            // Value and Description are written directly, not through the setters. "0" agrees with
            // CodeEnabled, which was just cleared.
            _data.Value = "0";
            _data.Description = "";
        }

        protected override void CreateData(params object[] args)
        {
            Number = (int)args[0];
            // These PIN names are what the presenter matches against when it loads entries from a
            // file.
            CreateAndAddConfigurationEntry<ExtendedValuesConfigurationData>(out _data, "PIN" + Number, "", "");
            ResetToDefaultData();
        }

        public override IEnumerable<string> GetConfigParameterNames(params object[] args)
        {
            return null;
        }

        private void SetSharedOutputProperty(int outputNumber, bool set)
        {
            string searchedValue = outputNumber.ToString();
            if (set)
            {
                // When the appendix is null or empty, the digit becomes the whole string.
                if (String.IsNullOrEmpty(_data.BaseModuleAppendix))
                {
                    _data.BaseModuleAppendix = searchedValue;
                    OnPropertyChanged("Output" + outputNumber);
                    return;
                }
                else if (!_data.BaseModuleAppendix.Contains(searchedValue))
                {
                    int result;
                    // string.Compare(x, i, y, j, length)
                    for (int i = 0; i < _data.BaseModuleAppendix.Length; i++)
                    {
                        // Each character is compared with the new digit, and the digit is inserted
                        // before the first larger one, which keeps the order ascending. For
                        // example, adding "2" to "13": "2" against "1" is greater, "2" against "3"
                        // is less, so the result is "123".
                        result = string.Compare(searchedValue, 0, _data.BaseModuleAppendix, i, 1);
                        if (result < 0)
                        {
                            _data.BaseModuleAppendix = _data.BaseModuleAppendix.Insert(i, searchedValue);
                            OnPropertyChanged("Output" + outputNumber);
                            return;
                        }
                    }
                    // When no character is larger, the digit goes at the end.
                    _data.BaseModuleAppendix += searchedValue;
                }
            }
            else
            {
                // Replace removes every occurrence of the digit. Clearing a digit that is not
                // present leaves the string unchanged but still raises the change.
                _data.BaseModuleAppendix = _data.BaseModuleAppendix.Replace(outputNumber.ToString(), "");
            }
            OnPropertyChanged("Output" + outputNumber);
        }

        private bool GetSharedOutputProperty(int searchNumber)
        {
            return !String.IsNullOrEmpty(_data.BaseModuleAppendix)
                && _data.BaseModuleAppendix.Contains(searchNumber.ToString());
        }

        private bool IsSet(ModuleFlags flag)
        {
            int flags = 0;
            // ModuleFlag is read as hex. Null or unparseable text makes every flag read as clear.
            if (!Int32.TryParse(_data.ModuleFlag,
                                System.Globalization.NumberStyles.HexNumber,
                                null, out flags))
            {
                return false;
            }

            return ((ModuleFlags)flags).HasFlag(flag);
        }

        private void SetModuleFlags(bool set, ModuleFlags flag)
        {
            int flags = 0;
            // If parsing fails, flags stays 0, so only the requested flag can end up set.
            Int32.TryParse(_data.ModuleFlag,
                                System.Globalization.NumberStyles.HexNumber,
                                null, out flags);
            ModuleFlags f = (ModuleFlags)flags;
            if (set)
                FlagsHelper.Set(ref f, flag);
            else
                FlagsHelper.Unset(ref f, flag);
            flags = (int)f;
            string value = flags.ToString("X");
            // Values from 0 to 15 are padded to two hex digits, for example 0xA becomes "0A".
            if (flags <= 15)
                value = value.Insert(0, "0");
            _data.ModuleFlag = value;
        }
    }
}
