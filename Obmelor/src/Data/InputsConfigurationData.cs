using DeviceConnector;

namespace Obmelor
{
    /// <summary>
    /// An identifier entry (#0 location, #1..#4 inputs): a text label and, on ZEUS, a number,
    /// carried as "#1=label,number;" ("#1=label;" without a number).
    /// </summary>
    public class InputsConfigurationData : ConfigurationData
    {
        private string _numberValue = "";

        public InputsConfigurationData()
        {
        }

        public string NumberValue
        {
            get { return _numberValue; }
            set { SetField(ref _numberValue, value ?? "", "NumberValue"); }
        }

        public override void ParseConfigurationData(string reply)
        {
            string number;
            // When ParseValueAndRest returns false, NumberValue keeps its previous value.
            if (ParseValueAndRest(reply, out number))
                NumberValue = number;
        }

        public override ConfigurationCommand GetCommand()
        {
            // An empty number drops the comma, giving "#1=label;" rather than "#1=label,;".
            return new ConfigurationCommand(Name + "=" + Value + (NumberValue == "" ? "" : "," + NumberValue) + ";");
        }

        public override void CopyData(ConfigurationData source)
        {
            base.CopyData(source);
            InputsConfigurationData other = source as InputsConfigurationData;
            // Any other source type copies only the base data.
            if (other != null)
                NumberValue = other.NumberValue;
        }
    }
}
