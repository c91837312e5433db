/*
 * Holds one configuration command text with two flags, SendAlone and SendLast, each false unless a
 * constructor sets it.
 */
namespace DeviceConnector
{
    public class ConfigurationCommand
    {
        public string Command { get; set; }
        public bool SendAlone { get; set; }
        public bool SendLast { get; set; }

        /// <summary>
        /// SendLast keeps its default of false here, as it also does in the two-argument
        /// constructor.
        /// </summary>
        public ConfigurationCommand(string command)
        {
            Command = command;
            SendAlone = false;
        }

        public ConfigurationCommand(string command, bool sendAlone)
        {
            Command = command;
            SendAlone = sendAlone;
        }

        public ConfigurationCommand(string command, bool sendAlone, bool sendLast)
        {
            Command = command;
            SendAlone = sendAlone;
            SendLast = sendLast;
        }
    }
}
