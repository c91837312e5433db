using System.IO.Ports;
using System.Management;

namespace DeviceConnector
{
    /// <summary>
    /// Connects to a device by GSM modem, addressed by the phone number given at construction.
    /// </summary>
    public class ModemConnector : Connector
    {
        private string _destinationNumber;

        public ModemConnector(string phoneNumber)
        {
            // Stored as given, with no format check.
            _destinationNumber = phoneNumber;
        }

        public void ReadConfiguration(SendCommand command)
        {
        }

        /// <summary>
        /// Always returns an empty string; no device information is read here.
        /// </summary>
        public override string ReadDeviceInfo()
        {
            return "";
        }
    }
}
