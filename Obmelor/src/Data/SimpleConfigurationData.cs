namespace Obmelor
{
    /// <summary>
    /// A plain NAME=value entry; also the type of every choice-list option.
    /// </summary>
    public class SimpleConfigurationData : ConfigurationData
    {
        public SimpleConfigurationData()
        {
        }

        public SimpleConfigurationData(string name, string value, string description)
            : base(name, value, description)
        {
        }
    }
}
