/*
 * Exposes the alarm routing stored in the module's values array named "IO" plus the appendix as
 * bindable rows, one per input, giving which administrators (1–5) are notified and which outputs
 * are driven. Each row finds that array in CreateData and then reads and rewrites its own string
 * slot in place. Setters update the slot and then raise a blanket property-changed notice.
 */
using Obmelor.Properties;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System;

namespace Obmelor.SYLATO
{
    public class ExioAlarmSettingsModelView : ConfigurationModelView
    {

        public BindingList<ExioAdminLinkData> AdminLinks { get; set; }

        public BindingList<ExioOutputLinkData> OutputLinks { get; set; }

        public int MaxAllowedOutputs
        {
            get { return 4; }
        }

        /// <summary>
        /// inputIndex is zero-based, so index 0 is input 1. The count covers local outputs 1 and 2
        /// plus any A1–D4 module outputs.
        /// </summary>
        public int GetCheckedOutputsCount(int inputIndex)
        {
            return OutputLinks[inputIndex].CheckedOutputs;
        }

        public ExioAlarmSettingsModelView(IList<ConfigurationData> modelData, string modulAppendix) : base(modelData, modulAppendix)
        { }

        protected override void CreateData(params object[] args)
        {
            // args[0] must be the module appendix. It is passed on to every row, so all rows bind
            // to the same IO array.
            string modulAppendix = (string)args[0];
            this.AdminLinks = new BindingList<ExioAdminLinkData>();
            this.OutputLinks = new BindingList<ExioOutputLinkData>();

            // Both lists get one row per input, numbered 1 to 4, so index i in either list is
            // input i + 1.
            for (int i = 0; i < this.MaxAllowedOutputs; i++)
            {
                this.AdminLinks.Add(new ExioAdminLinkData(_modelData, i + 1, modulAppendix));
                this.OutputLinks.Add(new ExioOutputLinkData(_modelData, i + 1, modulAppendix));
            }
        }
    }

    /// <summary>
    /// The slot string holds the enabled admin numbers as single ascending digits, such as "135"
    /// for admins 1, 3 and 5, or "0" for none.
    /// </summary>
    public class ExioAdminLinkData : ConfigurationModelView
    {
        private int _number;
        private string _moduleAppendix;
        private ValuesArrayConfigurationData _data;
        private int ValueIndex
        {
            // Inputs 1–4 map to slots 20–23.
            get { return 19 + _number; }
        }

        public string InputTitle
        {
            get { return Resources.Input + " " + _number; }
        }

        public bool Administrator1
        {
            get { return GetAdminNotificationEnabled(1); }
            set { SetSharedAdminData(1, value); }
        }

        public bool Administrator2
        {
            get { return GetAdminNotificationEnabled(2); }
            set { SetSharedAdminData(2, value); }
        }

        public bool Administrator3
        {
            get { return GetAdminNotificationEnabled(3); }
            set { SetSharedAdminData(3, value); }
        }

        public bool Administrator4
        {
            get { return GetAdminNotificationEnabled(4); }
            set { SetSharedAdminData(4, value); }
        }

        public bool Administrator5
        {
            get { return GetAdminNotificationEnabled(5); }
            set { SetSharedAdminData(5, value); }
        }

        public ExioAdminLinkData(IList<ConfigurationData> modelData, int inputNumber, string appendix) : base(modelData, inputNumber, appendix)
        { }

        public override void ResetToDefaultData()
        {
            _data.ValuesArray[ValueIndex] = "0";
        }

        protected override void CreateData(params object[] args)
        {
            _number = (int)args[0];
            _moduleAppendix = (string)args[1];
            // With FirstOrDefault and as, _data is null if no entry has the IO name or the entry
            // is not a values array. Every accessor below dereferences _data, so that entry must
            // exist.
            _data = _modelData.FirstOrDefault(d => d.Name.Equals(
                String.Format("IO{0}", _moduleAppendix)))
                as ValuesArrayConfigurationData;
        }

        private bool GetAdminNotificationEnabled(int adminNumber)
        {
            // Admin 3 is enabled when "3" appears anywhere in the slot, as in "235".
            return _data.ValuesArray[ValueIndex].Contains(adminNumber.ToString());
        }

        private void SetSharedAdminData(int adminNumber, bool set)
        {
            string currentAdminData = _data.ValuesArray[ValueIndex];
            
            if (set)
            {
                currentAdminData = FormatSharedAdminValue(adminNumber, currentAdminData);
            }
            else
            {
                currentAdminData = currentAdminData.Replace(adminNumber.ToString(), "");
            }
            _data.ValuesArray[ValueIndex] = currentAdminData;
            // Clearing the last admin leaves "", which reverts to the "0" placeholder.
            if (currentAdminData == "")
            {
                ResetToDefaultData();
            }
            // An empty property name tells bound controls to refresh all properties, so every
            // admin checkbox updates.
            OnPropertyChanged("");
        }

        private string FormatSharedAdminValue(int adminNumber, string currentValue)
        {
            // Dropping the placeholder first makes adding admin 1 to "0" give "1", not "01".
            currentValue = currentValue.Replace("0", "");
            string checkString = adminNumber.ToString();
            if (String.IsNullOrEmpty(currentValue))
            {
                currentValue = checkString;
            }
            else if (!currentValue.Contains(checkString))
            {
                int match;
                // Inserts before the first digit that sorts after the new one, which keeps the
                // digits ascending. Adding 3 to "25" compares "3" with "2" (greater), then with
                // "5" (less), giving "235". If no digit is larger, as when adding 4 to "123", the
                // new digit is appended.
                for (int i = 0; i < currentValue.Length; i++)
                {
                    match = String.Compare(checkString, 0, currentValue, i, 1);
                    if (match < 0)
                    {
                        currentValue = currentValue.Insert(i, checkString);
                        return currentValue;
                    }
                }
                currentValue += checkString;
            }
            return currentValue;
        }
    }

    public class ExioOutputLinkData : ConfigurationModelView
    {
        private int _number;
        private string _moduleAppendix;
        private ValuesArrayConfigurationData _data;

        public string InputTitle
        {
            get { return Resources.Input + " " + _number; }
        }

        private int ValueIndex
        {
            // Inputs 1–4 map to slots 16–19.
            get { return 15 + _number; }
        }

        public int MaxAllowedOutputs
        {
            get { return 4; }
        }

        /// <summary>
        /// For example, "12B3" gives one module output plus two local ones, so 3.
        /// </summary>
        public int CheckedOutputs
        {
            get
            {
                int count = 0;
                count += CheckedExioOutputs;
                if (this.Output1) count++;
                if (this.Output2) count++;
                return count;
            }
        }

        private int CheckedExioOutputs
        {
            get
            {
                int count = 0;
                string currentValue = _data.ValuesArray[ValueIndex];
                // Checks the 16 pairs A1 to D4 as substrings, counting each pair at most once.
                string moduleLetters = "ABCD";
                for (int i = 0; i < moduleLetters.Length; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        string valueToInclude = moduleLetters[i].ToString() + (j + 1).ToString();
                        if (currentValue.Contains(valueToInclude))
                        {
                            count++;
                        }
                    }
                }
                return count;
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

        public ExioOutputLinkData(IList<ConfigurationData> modelData, int number, string moduleAppendx) : base(modelData, number, moduleAppendx)
        { }

        public override void ResetToDefaultData()
        {
            _data.ValuesArray[ValueIndex] = "0";
        }

        protected override void CreateData(params object[] args)
        {
            _number = (int)args[0];
            _moduleAppendix = (string)args[1];
            _data = _modelData.FirstOrDefault(d => d.Name.Equals(
                String.Format("IO{0}", _moduleAppendix)))
                as ValuesArrayConfigurationData;
        }

        private bool GetOutputEnabled(int outputNumber)
        {
            // Only the leading run of digits holds local outputs. Digits inside module pairs are
            // ignored, so Output1 is false for "2A1".
            string outputRegex = @"^\d+(?=.*)";
            string fullValue = _data.ValuesArray[ValueIndex];
            Match numberMatch = Regex.Match(fullValue, outputRegex);
            return numberMatch.Value.Contains(outputNumber.ToString());
        }

        private void SetSharedOutputData(int outputNumber, bool set)
        {
            string fullValue = _data.ValuesArray[ValueIndex];
            // Removing "0" turns the placeholder into "", so the first output set starts clean.
            // The A1–D4 pairs contain no zeros.
            fullValue = fullValue.Replace("0", "");
            string localOutputs;
            string outputRegex = @"^\d+(?=.*)";
            Match numberMatch = Regex.Match(fullValue, outputRegex);
            localOutputs = numberMatch.Value;
            if (set)
            {
                localOutputs = FormatSharedOutputValue(outputNumber, localOutputs);
            }
            else
            {
                localOutputs = localOutputs.Replace(outputNumber.ToString(), "");
            }
            // TrimStart drops the old leading run of 1s and 2s, and the rebuilt local digits are
            // put back in front. Setting output 2 on "1B3" gives local "12" and slot "12B3".
            fullValue = fullValue.TrimStart(new char[] { '1', '2' }).Insert(0, localOutputs);
            _data.ValuesArray[ValueIndex] = fullValue;
            // Clearing the only local output when there are no module pairs leaves "", which
            // reverts to "0".
            if (fullValue == "")
            {
                ResetToDefaultData();
            }
            OnPropertyChanged("");
        }

        private string FormatSharedOutputValue(int outputNumber, string currentValue)
        {
            string checkString = outputNumber.ToString();
            if (String.IsNullOrEmpty(currentValue))
            {
                currentValue = checkString;
            }
            else if (!currentValue.Contains(checkString))
            {
                int match;
                for (int i = 0; i < currentValue.Length; i++)
                {
                    // This uses the same ascending insertion as the admin formatter, so outputs 1
                    // and 2 together always read "12".
                    match = String.Compare(checkString, 0, currentValue, i, 1);
                    if (match < 0)
                    {
                        currentValue = currentValue.Insert(i, checkString);
                        return currentValue;
                    }
                }
                currentValue += checkString;
            }
            return currentValue;
        }
    }
}
