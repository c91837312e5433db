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
                ValuesArray = m.Groups[1].Value.Split(',');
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
                ValuesArray = other.ValuesArray == null ? null : (string[])other.ValuesArray.Clone();
        }
    }
}
