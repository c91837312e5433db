using System;

namespace DeviceConnector
{
    /// <summary>
    /// Talks to a device over a DeviceConnection: each text written raises SerialDataSent and each
    /// text read raises SerialDataReceived.
    /// </summary>
    public class Connector : IDisposable
    {
        /// <summary>
        /// Request that makes the device answer with its info text.
        /// </summary>
        public const string INFO_REQUEST = ";INFO;";

        /// <summary>
        /// Ends every reply of the device and of the GSM modem.
        /// </summary>
        public const string REPLY_END = "\r\nOK\r\n";

        /// <summary>
        /// Ends every request.
        /// </summary>
        public const string REQUEST_END = "\r\n";

        public const int DEFAULT_TIMEOUT = 5000;

        public event EventHandler<SerialDataEventArgs> SerialDataSent;
        public event EventHandler<SerialDataEventArgs> SerialDataReceived;

        public Connector()
        {
            Timeout = DEFAULT_TIMEOUT;
        }

        public Connector(DeviceConnection connection)
            : this()
        {
            Connection = connection;
        }

        public DeviceConnection Connection { get; set; }

        /// <summary>
        /// Milliseconds a reply may take.
        /// </summary>
        public int Timeout { get; set; }

        public void Write(string text)
        {
            Connection.Write(text);
            OnSerialData(SerialDataSent, text);
        }

        public string ReadTo(string terminator, int timeout)
        {
            string text = Connection.ReadTo(terminator, timeout);
            OnSerialData(SerialDataReceived, text + terminator);
            return text;
        }

        /// <summary>
        /// Sends a request and returns the reply without its end marker.
        /// </summary>
        public string Request(string request)
        {
            Connection.DiscardInBuffer();
            Write(request + REQUEST_END);
            return ReadTo(REPLY_END, Timeout);
        }

        public virtual string ReadDeviceInfo()
        {
            return Request(INFO_REQUEST);
        }

        public void Close()
        {
            if (Connection != null)
                Connection.Close();
        }

        public void Dispose()
        {
            if (Connection != null)
                Connection.Dispose();
        }

        private void OnSerialData(EventHandler<SerialDataEventArgs> handler, string text)
        {
            if (handler != null)
                handler(this, new SerialDataEventArgs(text));
        }
    }
}
