using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Management;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace DeviceConnector
{
    /// <summary>
    /// Connects to a device by GSM modem, addressed by the phone number given at construction.
    /// </summary>
    public class ModemConnector : Connector
    {
        private const string CTRL_Z = "\x1A";
        private const string AT_END = "\r";

        private string _destinationNumber;

        public ModemConnector(string phoneNumber)
        {
            // Stored as given, with no format check.
            _destinationNumber = phoneNumber;
            SmsTimeout = 90000;
            PollInterval = 2000;
        }

        /// <summary>
        /// The remote device's phone number.
        /// </summary>
        public string DestinationNumber
        {
            get { return _destinationNumber; }
            set { _destinationNumber = value; }
        }

        /// <summary>
        /// Milliseconds to wait for the device's reply messages.
        /// </summary>
        public int SmsTimeout { get; set; }

        /// <summary>
        /// Milliseconds between two reads of the received messages.
        /// </summary>
        public int PollInterval { get; set; }

        /// <summary>
        /// The text of the device's reply to the last ReadConfiguration.
        /// </summary>
        public string Response { get; private set; }

        /// <summary>
        /// Returns true after each message is sent; false stops sending. Set by the caller to
        /// enforce a message limit.
        /// </summary>
        public Func<bool> SendPermission { get; set; }

        /// <summary>
        /// True ends the wait for reply messages at once; set by the caller to cancel it.
        /// </summary>
        public Func<bool> Cancelled { get; set; }

        /// <summary>
        /// Puts the modem into text mode; throws when it doesn't answer.
        /// </summary>
        public void Initialize()
        {
            AtCommand(ATCommands.MESSAGE_MODE);
        }

        /// <summary>
        /// Sends command.Command to the device, then collects its reply messages until one holds
        /// command.ExpMessage, or command.ExpMessagesCount have arrived, or SmsTimeout passes, or
        /// Cancelled is true; the collected text, a line a message, is in Response.
        /// </summary>
        public void ReadConfiguration(SendCommand command)
        {
            Response = "";
            if (!SendSms(command.Command))
                return;
            StringBuilder reply = new StringBuilder();
            int count = 0;
            DateTime end = DateTime.Now.AddMilliseconds(SmsTimeout);
            Func<bool> cancelled = Cancelled ?? (() => false);
            while (DateTime.Now < end && !cancelled())
            {
                foreach (string message in ReadMessages())
                {
                    reply.Append(message).Append("\r\n");
                    count++;
                }
                bool markerArrived = !string.IsNullOrEmpty(command.ExpMessage) && reply.ToString().Contains(command.ExpMessage);
                bool countArrived = command.ExpMessagesCount > 0 && count >= command.ExpMessagesCount;
                if (markerArrived || countArrived)
                    break;
                SpinWait.SpinUntil(cancelled, PollInterval);
            }
            Response = reply.ToString();
        }

        /// <summary>
        /// The remote device's info text, read by SMS; "" when no reply arrives.
        /// </summary>
        public override string ReadDeviceInfo()
        {
            ReadConfiguration(new SendCommand { Command = INFO_REQUEST, ExpMessage = "Entries" });
            return Response;
        }

        /// <summary>
        /// Sends one message to the device; false when SendPermission refuses it.
        /// </summary>
        public bool SendSms(string text)
        {
            if (SendPermission != null && !SendPermission())
                return false;
            Write(string.Format(ATCommands.FORMAT_PREPARE_SMS, _destinationNumber) + AT_END);
            ReadTo("> ", Timeout);
            Write(text + CTRL_Z);
            ReadTo(REPLY_END, Timeout);
            return true;
        }

        /// <summary>
        /// The texts of the messages received from the device, deleted from the modem once read.
        /// </summary>
        public IList<string> ReadMessages()
        {
            string list = AtCommand(ATCommands.READ_SIM_CARD);
            List<string> messages = new List<string>();
            foreach (Match m in Regex.Matches(list, "\\+CMGL: (\\d+),\"[^\"]*\",\"([^\"]*)\"[^\\r\\n]*\\r?\\n(.*?)(?=\\r?\\n\\+CMGL:|$)", RegexOptions.Singleline))
            {
                if (!SameNumber(m.Groups[2].Value, _destinationNumber))
                    continue;
                messages.Add(m.Groups[3].Value.TrimEnd('\r', '\n'));
                AtCommand(string.Format(ATCommands.FORMAT_DELETE_SMS, m.Groups[1].Value));
            }
            return messages;
        }

        private string AtCommand(string command)
        {
            Connection.DiscardInBuffer();
            Write(command + AT_END);
            return ReadTo(REPLY_END, Timeout);
        }

        /// <summary>
        /// Numbers match when their last nine digits do, so +38640123456 and 040123456 are the same.
        /// </summary>
        private static bool SameNumber(string a, string b)
        {
            string x = Regex.Replace(a ?? "", "\\D", ""), y = Regex.Replace(b ?? "", "\\D", "");
            int n = Math.Min(9, Math.Min(x.Length, y.Length));
            return n > 0 && x.Substring(x.Length - n) == y.Substring(y.Length - n);
        }
    }
}
