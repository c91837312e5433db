/*
 * Event data carrying an init message and a phone number, both settable after construction.
 */
using System;

namespace DeviceConnector
{
    public class CommandsUploadedEventArgs : EventArgs
    {
        public string InitMessage { get; set; }
        public string PhoneNumber { get; set; }

        /// <summary>
        /// Stores both values as given, with no checks, so null passes through.
        /// </summary>
        public CommandsUploadedEventArgs(string initMessage, string phoneNumber)
        {
            InitMessage = initMessage;
            PhoneNumber = phoneNumber;
        }
    }
}
