namespace DeviceConnector
{
    /// <summary>
    /// A read by SMS: the request, and when its reply is complete, either once a message holds
    /// ExpMessage or once ExpMessagesCount messages have arrived.
    /// </summary>
    public class SmsReadOperation
    {
        /// <summary>
        /// Text put before the request; empty for none.
        /// </summary>
        public string Prefix { get; private set; }
        public string Request { get; private set; }
        public string ExpMessage { get; private set; }
        public int ExpMessagesCount { get; private set; }

        public SmsReadOperation(string prefix, string request, string expMessage)
        {
            Prefix = prefix;
            Request = request;
            ExpMessage = expMessage;
        }

        public SmsReadOperation(string prefix, string request, int expMessagesCount)
        {
            Prefix = prefix;
            Request = request;
            ExpMessagesCount = expMessagesCount;
        }

        /// <summary>
        /// The text sent to the device.
        /// </summary>
        public string Command
        {
            get { return (Prefix ?? "") + Request; }
        }
    }
}
