using System;
using System.IO.Ports;
using System.Text;

namespace DeviceConnector
{
    /// <summary>
    /// A serial port opened at construction; the constructor throws when the port can't be opened.
    /// </summary>
    public class DeviceConnection : IDisposable
    {
        private readonly SerialPort _port;
        private readonly StringBuilder _received = new StringBuilder();

        public DeviceConnection(string portName)
        {
            _port = new SerialPort(portName);
            Open();
        }

        public string PortName
        {
            get { return _port.PortName; }
        }

        public bool IsOpen
        {
            get { return _port.IsOpen; }
        }

        public void Open()
        {
            if (!_port.IsOpen)
                _port.Open();
        }

        public void Write(string text)
        {
            _port.Write(text);
        }

        /// <summary>
        /// Returns the text before value and keeps what follows it for the next read; throws
        /// TimeoutException when nothing arrives for timeout milliseconds before value has come.
        /// Reads what has arrived at once, not byte by byte.
        /// </summary>
        public string ReadTo(string value, int timeout)
        {
            byte[] buffer = new byte[4096];
            _port.ReadTimeout = timeout;
            while (true)
            {
                int end = _received.ToString().IndexOf(value, StringComparison.Ordinal);
                if (end >= 0)
                {
                    string text = _received.ToString(0, end);
                    _received.Remove(0, end + value.Length);
                    return text;
                }
                int count = _port.Read(buffer, 0, buffer.Length);
                _received.Append(_port.Encoding.GetString(buffer, 0, count));
            }
        }

        /// <summary>
        /// Drops whatever the device sent that nobody has read.
        /// </summary>
        public void DiscardInBuffer()
        {
            _port.DiscardInBuffer();
            _received.Clear();
        }

        public void Close()
        {
            if (_port.IsOpen)
                _port.Close();
        }

        public void Dispose()
        {
            Close();
            _port.Dispose();
        }
    }
}
