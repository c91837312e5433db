using System.Text.RegularExpressions;
using DeviceConnector;

namespace Obmelor
{
    /// <summary>
    /// An administrator number (TN1..TN10) whose key carries its notification mode as a suffix:
    /// "TN3=..." both, "TN3V=..." voice only, "TN3M=..." text only.
    /// </summary>
    public class ZeusAdminNumberConfigurationData : ConfigurationData
    {
        private string _nameSuffix = "";

        public ZeusAdminNumberConfigurationData()
        {
        }

        public string NameSuffix
        {
            get { return _nameSuffix; }
            set { SetField(ref _nameSuffix, value ?? "", "NameSuffix"); }
        }

        public override void ParseConfigurationData(string reply)
        {
            // A null reply leaves the suffix and value unchanged.
            if (reply == null)
                return;
            // After the name only an optional V or M may come before "=", so "TN1" never matches
            // "TN10=...". The semicolons on both sides mean an entry counts only when it sits
            // between two of them.
            Match m = Regex.Match(reply, "(?<=;)" + Regex.Escape(Name) + "([VM]?)=([^;]*)(?=;)");
            if (!m.Success)
                return;
            // An empty suffix means both notification kinds.
            NameSuffix = m.Groups[1].Value;
            Value = m.Groups[2].Value;
        }

        public override ConfigurationCommand GetCommand()
        {
            // The suffix is written back so the mode survives a read and a send.
            return new ConfigurationCommand(Name + NameSuffix + "=" + Value + ";");
        }

        public override void CopyData(ConfigurationData source)
        {
            base.CopyData(source);
            ZeusAdminNumberConfigurationData other = source as ZeusAdminNumberConfigurationData;
            if (other != null)
                NameSuffix = other.NameSuffix;
        }
    }
}
