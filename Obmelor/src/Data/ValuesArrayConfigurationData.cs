using System.Text.RegularExpressions;
using DeviceConnector;

namespace Obmelor
{
    /// <summary>
    /// An entry whose value is a comma-separated list, e.g. "SPIN3=1234,100,02,0,0,0,0;".
    /// </summary>
    public class ValuesArrayConfigurationData : ConfigurationData
    {
        public ValuesArrayConfigurationData()
        {
        }

        public ValuesArrayConfigurationData(string name, string value, string description)
            : base(name, value, description)
        {
        }

        public string[] ValuesArray { get; set; }

        public override void ParseConfigurationData(string reply)
        {
            Match m = MatchField(reply, Name);
            if (m.Success)
                ValuesArray = Overlay(m.Groups[1].Value.Split(','));
        }

        public override ConfigurationCommand GetCommand()
        {
            return new ConfigurationCommand(Name + "=" + (ValuesArray == null ? Value : string.Join(",", ValuesArray)) + ";");
        }

        public override void CopyData(ConfigurationData source)
        {
            base.CopyData(source);
            ValuesArrayConfigurationData other = source as ValuesArrayConfigurationData;
            if (other != null)
                ValuesArray = other.ValuesArray == null ? null : Overlay(other.ValuesArray);
        }

        /// <summary>
        /// The given values in place of the current ones; slots they don't reach keep theirs, so
        /// the array never gets shorter than the model views use it.
        /// </summary>
        private string[] Overlay(string[] values)
        {
            string[] result = ValuesArray == null || ValuesArray.Length <= values.Length ? new string[values.Length] : (string[])ValuesArray.Clone();
            values.CopyTo(result, 0);
            return result;
        }
    }
}
