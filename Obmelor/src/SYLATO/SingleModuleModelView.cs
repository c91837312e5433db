using System;
using System.Collections.Generic;
using System.Linq;
using Obmelor.Properties;

namespace Obmelor.SYLATO
{
    /// <summary>
    /// One row of the output window of a user or code entry `{paramName}{number}` (an
    /// ExtendedValuesConfigurationData): the outputs it switches on one unit. A null module
    /// appendix is the main unit, whose outputs 1 and 2 are the digits of BaseModuleAppendix
    /// ("12"); a module "A".."D" has outputs 1..4, stored as codes in ExtendedModulesAppendix
    /// ("A1B3"), kept sorted.
    /// </summary>
    public class SingleModuleModelView : ConfigurationModelView
    {
        private const int MAIN_UNIT_OUTPUTS = 2;

        private string _moduleAppendix;
        private ExtendedValuesConfigurationData _data;

        public SingleModuleModelView(IList<ConfigurationData> modelData, string paramName, int number, string moduleAppendix)
            : base(modelData, paramName, number, moduleAppendix)
        {
        }

        private bool IsMainUnit
        {
            get { return string.IsNullOrEmpty(_moduleAppendix); }
        }

        public string ModuleName
        {
            get { return IsMainUnit ? Resources.MainModule : string.Format(Resources.ModuleName, _moduleAppendix); }
        }

        /// <summary>
        /// How many outputs of this unit are ticked.
        /// </summary>
        public int CheckedOutputs
        {
            get { return new[] { Output1, Output2, Output3, Output4 }.Count(o => o == true); }
        }

        public bool? Output1
        {
            get { return GetOutput(1); }
            set { SetOutput(1, value); }
        }

        public bool? Output2
        {
            get { return GetOutput(2); }
            set { SetOutput(2, value); }
        }

        /// <summary>
        /// Null on the main unit, which has only two outputs.
        /// </summary>
        public bool? Output3
        {
            get { return GetOutput(3); }
            set { SetOutput(3, value); }
        }

        /// <summary>
        /// Null on the main unit, which has only two outputs.
        /// </summary>
        public bool? Output4
        {
            get { return GetOutput(4); }
            set { SetOutput(4, value); }
        }

        /// <summary>
        /// args: paramName, number, module appendix (null for the main unit). The entry itself is
        /// created by the list's model view (e.g. UserClipModelView); a missing one throws.
        /// </summary>
        protected override void CreateData(params object[] args)
        {
            string name = (string)args[0] + (int)args[1];
            _moduleAppendix = (string)args[2];
            _data = _modelData.FirstOrDefault(d => d.Name == name) as ExtendedValuesConfigurationData;
            if (_data == null)
                throw new InvalidOperationException(Resources.DataNotFound);
        }

        private bool? GetOutput(int output)
        {
            if (IsMainUnit)
            {
                if (output > MAIN_UNIT_OUTPUTS)
                    return null;
                return _data.BaseModuleAppendix.Contains(output.ToString());
            }
            return GetModuleCodes().Contains(_moduleAppendix + output);
        }

        private void SetOutput(int output, bool? value)
        {
            // An unchanged value raises no change event either.
            if (value == null || GetOutput(output) == null || GetOutput(output) == value)
                return;

            if (IsMainUnit)
            {
                string digit = output.ToString();
                string others = _data.BaseModuleAppendix.Replace(digit, "");
                _data.BaseModuleAppendix = new string((value.Value ? others + digit : others).OrderBy(c => c).ToArray());
            }
            else
            {
                List<string> codes = GetModuleCodes();
                string code = _moduleAppendix + output;
                codes.Remove(code);
                if (value.Value)
                    codes.Add(code);
                _data.ExtendedModulesAppendix = string.Concat(codes.OrderBy(c => c, StringComparer.Ordinal));
            }
            // Every output and the count may have changed.
            OnPropertyChanged("");
        }

        /// <summary>
        /// The two-character codes of ExtendedModulesAppendix, e.g. "A1B3" gives A1 and B3.
        /// </summary>
        private List<string> GetModuleCodes()
        {
            string value = _data.ExtendedModulesAppendix;
            var codes = new List<string>();
            for (int i = 0; i + 1 < value.Length; i += 2)
                codes.Add(value.Substring(i, 2));
            return codes.Distinct().ToList();
        }
    }
}
