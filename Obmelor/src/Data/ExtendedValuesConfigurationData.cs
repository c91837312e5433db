using System.Text.RegularExpressions;
using DeviceConnector;

namespace Obmelor
{
    /// <summary>
    /// A user or code entry with output links and flags, carried as
    /// "NAME=value,baseOutputs,flags,moduleOutputs;", e.g. "CLP3=0888123456,12,06,A1B3;".
    /// </summary>
    public class ExtendedValuesConfigurationData : ConfigurationData
    {
        private string _baseModuleAppendix = "";
        private string _extendedModulesAppendix = "";
        private string _moduleFlag = "";

        public ExtendedValuesConfigurationData()
        {
        }

        /// <summary>
        /// The main unit's output digits in ascending order, e.g. "12".
        /// </summary>
        public string BaseModuleAppendix
        {
            get { return _baseModuleAppendix; }
            set { SetField(ref _baseModuleAppendix, value ?? "", "BaseModuleAppendix"); }
        }

        /// <summary>
        /// Extension module output codes, e.g. "A1B3".
        /// </summary>
        public string ExtendedModulesAppendix
        {
            get { return _extendedModulesAppendix; }
            set { SetField(ref _extendedModulesAppendix, value ?? "", "ExtendedModulesAppendix"); }
        }

        /// <summary>
        /// ModuleFlags as hex digits.
        /// </summary>
        public string ModuleFlag
        {
            get { return _moduleFlag; }
            set { SetField(ref _moduleFlag, value ?? "", "ModuleFlag"); }
        }

        public override void ParseConfigurationData(string reply)
        {
            Match m = MatchField(reply, Name);
            // A reply without this entry leaves every field as it was.
            if (!m.Success)
                return;
            // The wire order is value, base outputs, flags, module outputs.
            // "0888123456,12,06,A1B3" gives Value "0888123456", BaseModuleAppendix "12",
            // ModuleFlag "06" and ExtendedModulesAppendix "A1B3". Missing trailing fields become
            // empty.
            string[] parts = m.Groups[1].Value.Split(',');
            Value = parts[0];
            BaseModuleAppendix = parts.Length > 1 ? parts[1] : "";
            ModuleFlag = parts.Length > 2 ? parts[2] : "";
            ExtendedModulesAppendix = parts.Length > 3 ? parts[3] : "";
        }

        public override ConfigurationCommand GetCommand()
        {
            // All four fields are always written, empty ones too, in the order
            // ParseConfigurationData reads them back.
            return new ConfigurationCommand(string.Format("{0}={1},{2},{3},{4};", Name, Value, BaseModuleAppendix, ModuleFlag, ExtendedModulesAppendix));
        }

        public override void CopyData(ConfigurationData source)
        {
            base.CopyData(source);
            ExtendedValuesConfigurationData other = source as ExtendedValuesConfigurationData;
            if (other != null)
            {
                BaseModuleAppendix = other.BaseModuleAppendix;
                ExtendedModulesAppendix = other.ExtendedModulesAppendix;
                ModuleFlag = other.ModuleFlag;
            }
        }
    }
}
