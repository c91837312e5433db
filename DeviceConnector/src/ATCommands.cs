namespace DeviceConnector
{
    public static class ATCommands
    {
        /// <summary>
        /// Sets the number to which message will be sent.
        /// </summary>
        public const string FORMAT_PREPARE_SMS = "AT+CMGS=\"{0}\"";

        /// <summary>
        /// Sets index of message after mayor read to delete it only.
        /// </summary>
        public const string FORMAT_DELETE_SMS = "AT+CMGD={0}"; //It also confirms message.

        /// <summary>
        /// Says that SIM card has to be read from its begining.
        /// </summary>
        public const string READ_SIM_CARD = "AT+CMGL=\"ALL\"";

        /// <summary>
        /// Set modem in an SMS mode (not hybrid (SMS/Byte mode)).
        /// </summary>
        public const string MESSAGE_MODE = "AT+CMGF=1";
    }
}
