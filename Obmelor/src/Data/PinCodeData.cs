using DeviceConnector;

namespace Obmelor
{
    /// <summary>
    /// A PIN code, carried as "PINn=code;" or, on firmware with per-code notification,
    /// "PINn=code,notification;".
    /// </summary>
    public class PinCodeData : ConfigurationData
    {
        private string _notificationEnabled;

        public PinCodeData()
        {
        }

        /// <summary>
        /// "1" enabled, "0" disabled, null or "" when the firmware has no notification flag.
        /// </summary>
        public string NotificationEnabled
        {
            get { return _notificationEnabled; }
            set { SetField(ref _notificationEnabled, value, "NotificationEnabled"); }
        }

        public override void ParseConfigurationData(string reply)
        {
            string notification;
            if (ParseValueAndRest(reply, out notification))
                NotificationEnabled = notification;
        }

        public override ConfigurationCommand GetCommand()
        {
            string notification = string.IsNullOrEmpty(NotificationEnabled) ? "" : "," + NotificationEnabled;
            return new ConfigurationCommand(Name + "=" + Value + notification + ";");
        }

        public override void CopyData(ConfigurationData source)
        {
            base.CopyData(source);
            PinCodeData other = source as PinCodeData;
            if (other != null)
                NotificationEnabled = other.NotificationEnabled;
        }
    }
}
