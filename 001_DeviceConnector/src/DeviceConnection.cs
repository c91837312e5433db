using System;
using System.IO.Ports;

namespace DeviceConnector
{
    /// <summary>
    /// A serial port opened at construction; the constructor throws when the port can't be opened.
    /// </summary>
    public class DeviceConnection : IDisposable
    {
        private readonly SerialPort _port;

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
        /// Returns the text before value; throws TimeoutException when value hasn't arrived
        /// within timeout milliseconds.
        /// </summary>
        public string ReadTo(string value, int timeout)
        {
            _port.ReadTimeout = timeout;
            return _port.ReadTo(value);
        }

        /// <summary>
        /// Drops whatever the device sent that nobody has read.
        /// </summary>
        public void DiscardInBuffer()
        {
            _port.DiscardInBuffer();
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
