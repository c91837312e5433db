/*
 * Presents one SPIN entry's output selection as nullable boolean properties, reading and rewriting
 * a single string at slot 2 of that entry's values array. The string starts with a run of
 * main-unit output digits (such as "12"), followed by module entries made of the module appendix
 * and an output number (such as "A1"), and holds "0" when nothing is selected. CreateData must run
 * before any other member, since it locates the entry that every getter and setter reads. The
 * Output setters send main-unit changes to SetSharedOutputProperty and module changes to
 * SetSharedModuleOutputProperty, and both use FormatSharedOutputValue to place a new entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Obmelor.SYLATO;
using Obmelor.Properties;

namespace Obmelor.SOLO
{
    public class SingleExioSpinCodeOutputModelView : Obmelor.SYLATO.ConfigurationModelView
    {
        private int _codeNumber;
        /// <summary>
        /// Empty means the main unit; otherwise it prefixes every module entry and enables Output3
        /// and Output4.
        /// </summary>
        private string _moduleAppendix;
        /// <summary>
        /// Null if no entry is named SPIN plus the code number, or if that entry is not a
        /// ValuesArrayConfigurationData.
        /// </summary>
        private ValuesArrayConfigurationData _data;

        /// <summary>
        /// Slot in the values array that holds the output string; every read and write in this
        /// class goes through it.
        /// </summary>
        private int ValueIndex
        {
            get
            {
                return 2;
            }
        }

        public SingleExioSpinCodeOutputModelView(IList<ConfigurationData> modelData, int codeNumber, string moduleAppendix)
            : base(modelData, codeNumber, moduleAppendix)
        {
        }

        public override IEnumerable<string> GetConfigParameterNames(params object[] args)
        {
            return Enumerable.Empty<string>();
        }

        public override void ResetToDefaultData()
        {
            // "0" is the form that means no output is selected; the setters fall back to it when
            // their result comes out empty.
            _data.ValuesArray[ValueIndex] = "0";
        }

        protected override void CreateData(params object[] args)
        {
            // args[0] is required and must be an int; args[1] is optional and, when present, must
            // be a string.
            _codeNumber = (int)args[0];
            if (args.Count() > 1)
            {
                _moduleAppendix = (string)args[1];
            }
            else
            {
                _moduleAppendix = "";
            }

            // For code number 3 this looks for an entry named exactly SPIN3; FirstOrDefault with
            // the as cast leaves _data null if none matches.
            _data = _modelData.FirstOrDefault(d => d.Name.Equals(string.Format("SPIN{0}", _codeNumber))) as ValuesArrayConfigurationData;
        }

        public string ModuleName
        {
            get
            {
                if (string.IsNullOrEmpty(_moduleAppendix))
                {
                    return Resources.MainModule;
                }
                else
                {
                    return string.Format(Resources.ModuleName, _moduleAppendix);
                }
            }
        }

        public int CheckedOutputs
        {
            get
            {
                int count = 0;
                if ((bool)Output1)
                {
                    count++;
                }

                if ((bool)Output2)
                {
                    count++;
                }

                // Output3 and Output4 return null for the main unit, and casting null to bool
                // would throw, so they are counted only for a module.
                if (!string.IsNullOrEmpty(_moduleAppendix))
                {
                    if ((bool)Output3)
                    {
                        count++;
                    }

                    if ((bool)Output4)
                    {
                        count++;
                    }
                }
                return count;
            }
        }

        public bool? Output1
        {
            get
            {    
                // For the main unit the key is just "1", which parses as a number and is looked up
                // in the leading digit run; for a module such as "A" the key "A1" is found by
                // substring search.
                return GetSharedOutputProperty(_moduleAppendix + "1");
            }
            set
            {
                if (string.IsNullOrEmpty(_moduleAppendix))
                {
                    SetSharedOutputProperty("1", (bool)value);
                }
                else
                {
                    SetSharedModuleOutputProperty(_moduleAppendix + "1", (bool)value);
                }
            }
        }

        public bool? Output2
        {
            get
            {
                return GetSharedOutputProperty(_moduleAppendix + "2");
            }
            set
            {
                if (string.IsNullOrEmpty(_moduleAppendix))
                {
                    SetSharedOutputProperty("2", (bool)value);
                }
                else
                {
                    SetSharedModuleOutputProperty(_moduleAppendix + "2", (bool)value);
                }
            }
        }

        public bool? Output3
        {
            // Exists only for modules: the getter returns null and the setter does nothing when
            // there is no module appendix.
            get
            {
                if (string.IsNullOrEmpty(_moduleAppendix))
                {
                    return null;
                }

                return GetSharedOutputProperty(_moduleAppendix + "3");
            }
            set
            {
                if (string.IsNullOrEmpty(_moduleAppendix))
                {
                    return;
                }
                SetSharedModuleOutputProperty(_moduleAppendix + "3", (bool)value);
            }
        }

        public bool? Output4
        {
            get
            {
                if (string.IsNullOrEmpty(_moduleAppendix))
                {
                    return null;
                }

                return GetSharedOutputProperty(_moduleAppendix + "4");
            }
            set
            {
                if (string.IsNullOrEmpty(_moduleAppendix))
                {
                    return;
                }
                SetSharedModuleOutputProperty(_moduleAppendix + "4", (bool)value);
            }
        }

        private void SetSharedModuleOutputProperty(string moduleValue, bool set)
        {
            // Turning on "A1" with value "12": there are no zeros to drop, the leading run "12" is
            // taken off, the rest is empty, so FormatSharedOutputValue gives "A1" and the result
            // is "12A1".
            string value = _data.ValuesArray[ValueIndex];
            if (set)
            {
                // The "0" default is dropped first, as for a main-unit output. The leading digit
                // run holds the main-unit outputs; they are taken off here and put back in front
                // after the module entry is placed, so module entries always follow them.
                value = value.Replace("0", "");
                string leadingNumber = Regex.Match(value, @"^\d+(?=.*)").Value;
                value = value.TrimStart('1', '2');
                value = FormatSharedOutputValue(moduleValue, value);
                if (!string.IsNullOrEmpty(leadingNumber))
                {
                    value = value.Insert(0, leadingNumber);
                }
            }
            else
            {
                // Clearing removes every occurrence of the module entry, e.g. "12A1" without "A1"
                // gives "12".
                value = value.Replace(moduleValue, "");
            }

            _data.ValuesArray[ValueIndex] = value;
            // As for a main-unit output, once the last output is cleared the value falls back to
            // "0" instead of staying empty.
            if (value == "")
            {
                ResetToDefaultData();
            }
            OnPropertyChanged("");
        }
        private void SetSharedOutputProperty(string output, bool set)
        {
            string currentValue = _data.ValuesArray[ValueIndex];
            // Zeros are removed so the "0" placeholder never stays beside real entries once an
            // output changes.
            currentValue = currentValue.Replace("0", "");

            // The lookahead accepts any remainder, so this takes the longest run of digits at the
            // start: the main-unit part.
            string leadingNumber = Regex.Match(currentValue, @"^\d+(?=.*)").Value;
            if (set)
            {
                leadingNumber = FormatSharedOutputValue(output, leadingNumber);
            }
            else
            {
                // Only the leading run is edited, so module entries such as "A1" keep their digit.
                leadingNumber = leadingNumber.Replace(output, "");
            }

            // Strips the old leading 1s and 2s and puts the rebuilt run in front, e.g. clearing
            // "1" from "12A1" gives run "2" and result "2A1".
            currentValue = currentValue.TrimStart('1', '2').Insert(0, leadingNumber);            
            _data.ValuesArray[ValueIndex] = currentValue;
            if (currentValue == "")
            {
                ResetToDefaultData();
            }
            OnPropertyChanged("Output" + output);
        }
        private bool GetSharedOutputProperty(string output)
        {
            string values = _data.ValuesArray[ValueIndex];
            if (values.Equals("0"))
            {
                ResetToDefaultData();
            }
            int outputNumber = 0;
            // A numeric key is a main-unit output and is looked for only in the leading digit run
            // after zeros at both ends are trimmed, e.g. "2" in "12A1" matches within "12"; a
            // non-numeric key is a module entry and may match anywhere in the string.
            if (int.TryParse(output, out outputNumber))
            {
                string pattern = @"^\d+(?=.*)";
                Match match = Regex.Match(values.Trim('0'), pattern);
                return match.Value.Contains(outputNumber.ToString());
            }
            else
            {
                return values.Contains(output);
            }
        }

        private string FormatSharedOutputValue(string value, string currentValue)
        {
            if (string.IsNullOrEmpty(currentValue))
            {
                return value;
            }

            // A value already present is returned unchanged, so setting an output twice adds no
            // duplicate.
            if (!currentValue.Contains(value))
            {
                for (int j = 0; j < currentValue.Length; j++)
                {
                    // Only the first character of the new entry is compared, against one character
                    // of the current value at a time; it is inserted before the first character it
                    // sorts ahead of. For "1" into "2" the result is "12"; for "2" into "1"
                    // nothing sorts after it, so it is appended, also giving "12".
                    int result = string.Compare(value, 0, currentValue, j, 1);
                    if (result < 0)
                    {
                        return currentValue.Insert(j, value);
                    }
                }
                currentValue = currentValue + value;
            }

            return currentValue;
        }
    }
}
