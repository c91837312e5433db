using System.Text.RegularExpressions;
using DeviceConnector;

namespace Obmelor
{
    /// <summary>
    /// An entry whose key already holds "=", such as the keypad group name "NAME=3": carried as
    /// "NAME=3,Smith;".
    /// </summary>
    public class CommaSeperatedValueData : ConfigurationData
    {
        public CommaSeperatedValueData()
        {
        }

        public override void ParseConfigurationData(string reply)
        {
            if (reply == null)
                return;
            Match m = Regex.Match(reply, "(?<=;)" + Regex.Escape(Name) + ",([^;]*)(?=;)");
            if (m.Success)
                Value = m.Groups[1].Value;
        }

        public override ConfigurationCommand GetCommand()
        {
            return new ConfigurationCommand(Name + "," + Value + ";");
        }
    }
}
