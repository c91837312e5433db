using System.Text.RegularExpressions;
using DeviceConnector;

namespace Obmelor
{
    /// <summary>
    /// The display's firmware info (entry "1100"), read as "1100=revision,yyyyMMdd;". It can't be
    /// written, so its command is empty.
    /// </summary>
    public class LcdInfoData : ConfigurationData
    {
        public LcdInfoData()
        {
        }

        public string FwRevision { get; set; }
        public string FwReleaseDate { get; set; }

        public override void ParseConfigurationData(string reply)
        {
            Match m = MatchField(reply, Name);
            if (!m.Success)
                return;
            // Value keeps the matched text with both fields together, and the properties below are
            // split from it.
            Value = m.Groups[1].Value;
            string[] parts = Value.Split(',');
            FwRevision = parts[0];
            // A reply without a comma leaves the date empty.
            FwReleaseDate = parts.Length > 1 ? parts[1] : "";
        }

        public override ConfigurationCommand GetCommand()
        {
            return new ConfigurationCommand("");
        }

        public override void CopyData(ConfigurationData source)
        {
            base.CopyData(source);
            LcdInfoData other = source as LcdInfoData;
            if (other != null)
            {
                FwRevision = other.FwRevision;
                FwReleaseDate = other.FwReleaseDate;
            }
        }
    }
}
