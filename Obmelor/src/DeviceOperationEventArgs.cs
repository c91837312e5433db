/*
 * Carries one device operation, the device's name and its data string as event arguments; the
 * constructor fills all three, and each stays settable afterwards.
 */
using System;
using DeviceConnector;

namespace Obmelor
{
    public class DeviceOperationEventArgs : EventArgs
    {
        public DeviceOperation Operation { get; set; }

        public String DeviceData { get; set; }

        public String DeviceName { get; set; }

        public DeviceOperationEventArgs(DeviceOperation operation, String deviceName, String deviceData)
        {
            Operation = operation;
            DeviceData = deviceData;
            DeviceName = deviceName;
        }
    }
}
