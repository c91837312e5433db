/*
 * Edits one module's part of an input's output assignment, which is kept in one shared string slot
 * of the input's values-array record. The string holds the main output digits first, then module
 * outputs written as module appendix plus output digit. The four OutputN properties read and write
 * this module's pairs and raise a change notice after every write.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Obmelor.Properties;

namespace Obmelor.SYLATO
{
    public class SingleExioModulesInputModelView : ConfigurationModelView
    {
        private int _inputNumber;
        private string _moduleAppendix;
        private ValuesArrayConfigurationData _data;

        #region Properties

        private int ValueIndex
        {
            // The output strings of inputs 1..4 are slots 16..19 of the values array, so input 2
            // uses slot 17.
            get { return 15 + _inputNumber; }
        }

        public string ModuleName
        {
            get { return string.Format(Resources.ModuleName, _moduleAppendix); }
        }

        /// <summary>
        /// Counts this module's outputs by calling the four OutputN getters, each of which is a
        /// substring test on the slot.
        /// </summary>
        public int CheckedOutputs
        {
            get
            {
                int countedOutputs = 0;

                if (Output1)
                    countedOutputs++;

                if (Output2)
                    countedOutputs++;

                if (Output3)
                    countedOutputs++;

                if (Output4)
                    countedOutputs++;

                return countedOutputs;
            }
        }

        public int CheckedMainOutputs
        {
            get
            {
                // Counts only the leading output digits, e.g. "12B3" gives 2; the "0" of no outputs gives 0.
                return Regex.Match(_data.ValuesArray[ValueIndex], @"^[1-9]+").Value.Length;
            }
        }

        public bool Output1
        {
            get { return GetSharedOutputProperty(_moduleAppendix + "1"); }
            set { SetSharedOutputProperty(_moduleAppendix + "1", value); }
        }

        public bool Output2
        {
            get { return GetSharedOutputProperty(_moduleAppendix + "2"); }
            set { SetSharedOutputProperty(_moduleAppendix + "2", value); }
        }

        public bool Output3
        {
            get { return GetSharedOutputProperty(_moduleAppendix + "3"); }
            set { SetSharedOutputProperty(_moduleAppendix + "3", value); }
        }



        public bool Output4
        {
            get { return GetSharedOutputProperty(_moduleAppendix + "4"); }
            set { SetSharedOutputProperty(_moduleAppendix + "4", value); }
        }

        #endregion

        public SingleExioModulesInputModelView(IList<ConfigurationData> modelData, int inputNumber, string inputAppendix, string moduleAppendix)
            : base(modelData, inputNumber, inputAppendix, moduleAppendix)
        {
        }

        public override IEnumerable<string> GetConfigParameterNames(params object[] args)
        {
            throw new NotImplementedException();
        }

        public override void ResetToDefaultData()
        {
            _data.ValuesArray[ValueIndex] = "";
        }

        /// <summary>
        /// Looks up the same record as ExioModulesInputModelView, so every row of one input edits
        /// the same string; ValueIndex picks the slot from the input number.
        /// </summary>
        protected override void CreateData(params object[] args)
        {
            var inputAppendix = (string)args[1];
            _inputNumber = (int)args[0];
            _moduleAppendix = (string)args[2];
            _data = _modelData.FirstOrDefault(d => d.Name.Equals(string.Format("IO{0}", inputAppendix))) as ValuesArrayConfigurationData;
        }

        /// <summary>
        /// Setting keeps the main digits in front: for "12B2" and A1, main is "12", trimming leaves
        /// "B2", formatting gives "A1B2", and the result is "12A1B2". Clearing removes every
        /// occurrence, so clearing B2 from "12A1B2" leaves "12A1".
        /// </summary>
        private void SetSharedOutputProperty(string moduleOutput, bool set)
        {
            string configString = _data.ValuesArray[ValueIndex];

            if(set)
            {
                string mainOutputsString = Regex.Match(configString, @"^\d+(?=.*)").Value;
                configString = configString.TrimStart(new char[] { '1', '2' });

                configString = FormatModulOutputValue(moduleOutput, configString);

                if (!string.IsNullOrEmpty(mainOutputsString))
                    configString = configString.Insert(0, mainOutputsString);
            }
            else
            {
                configString = configString.Replace(moduleOutput, "");
            }

            _data.ValuesArray[ValueIndex] = configString;
            // An empty name is the usual binding signal that all properties may have changed, so
            // the counts and the other OutputN flags refresh too.
            OnPropertyChanged("");
        }

        private bool GetSharedOutputProperty(string moduleOutput)
        {
            string configString = _data.ValuesArray[ValueIndex];

            // A stored "0" means no outputs. It is reset to "" so later writes start empty, while
            // this call still answers from the old "0", which contains no module pair.
            if (configString.Equals("0"))
            {
                ResetToDefaultData();
            }

            return configString.Contains(moduleOutput);
        }

        /// <summary>
        /// Inserts the pair before the first character that sorts after the pair's first character,
        /// comparing one character at a time; A1 into "B2" stops at i=0 and gives "A1B2". A pair
        /// already present is returned unchanged, and with no earlier stop the pair is appended.
        /// </summary>
        private string FormatModulOutputValue(string moduleOutput, string currentValue)
        {
            if (string.IsNullOrEmpty(currentValue))
            {
                return moduleOutput;
            }

            if (!currentValue.Contains(moduleOutput))
            {
                int comparedValue;

                for (int i = 0; i < currentValue.Length; i++)
                {
                    comparedValue = String.Compare(moduleOutput, 0, currentValue, i, 1);

                    if (comparedValue < 0)
                    {
                        return currentValue.Insert(i, moduleOutput);
                    }

                }

                currentValue += moduleOutput;
            }

            return currentValue;
        }
    }
}
