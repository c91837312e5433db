/*
 * Command text plus the reply conditions ReadConfiguration waits for.
 */
namespace DeviceConnector
{
    public class SendCommand
    {
        /// <summary>
        /// Zero or less turns the message count check off.
        /// </summary>
        public int ExpMessagesCount { get; set; }
        /// <summary>
        /// Null or empty turns the marker text check off.
        /// </summary>
        public string ExpMessage { get; set; }
        public string Command { get; set; }
    }
}
