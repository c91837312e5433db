using System;

namespace DeviceConnector
{
    /// <summary>
    /// Text that went to or came from the serial line.
    /// </summary>
    public class SerialDataEventArgs : EventArgs
    {
        public string Data { get; private set; }

        public SerialDataEventArgs(string data)
        {
            Data = data;
        }
    }
}
