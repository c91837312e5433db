using System.Collections.Generic;

namespace DeviceConnector
{
    /// <summary>
    /// Commands sent to the device as one transmission, after an optional prefix.
    /// </summary>
    public class SendOperation
    {
        public string Prefix { get; private set; }
        public IList<ConfigurationCommand> Commands { get; private set; }

        public SendOperation(string prefix, IList<ConfigurationCommand> commands)
        {
            Prefix = prefix;
            Commands = commands;
        }
    }
}
