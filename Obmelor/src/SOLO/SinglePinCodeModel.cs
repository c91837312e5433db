/*
 * Wraps one PIN entry, named PIN plus its number, and exposes its code, user name and notification
 * flag as bindable properties. CreateData reads the number and the admin notification flag,
 * creates the entry, then resets it. A stored "0" means no code. The getter shows it as empty, and
 * the setter strips leading zeros.
 */
using System;
using System.Collections.Generic;
using Obmelor.SYLATO;

namespace Obmelor.SOLO
{
    public class SinglePinCodeModel : ConfigurationModelView
    {
        public int Number { get; set; }
        private bool _showAdminNotif;
        private PinCodeData _data;
        public PinCodeData DataCfg {
            get
            {
                return _data;
            }
        }
        public string Name { get { return _data.Name; } }
        public string UserName { get { return _data.Description; } set { _data.Description = value; OnPropertyChanged("UserName"); } }
        public bool AdminNotification
        {
            get { return _data.NotificationEnabled == "1"; }
            set { _data.NotificationEnabled = value ? "1" : "0"; OnPropertyChanged("AdminNotification"); }
        }
        public string PinCode
        {
            get { if (_data.Value == "0") return string.Empty; else return _data.Value; }
            set 
            {
                if (value == null)
                    value = "";
                // Example: "00420" is stored as "420" and "000" as empty; null becomes empty first
                // so TrimStart cannot throw.
                value = value.TrimStart('0');
                SetStringProperty("PinCode", _data, value); 
            }
        }
        public SinglePinCodeModel(IList<ConfigurationData> model, int number, bool showNotifToAdmin)
            : base(model, number, showNotifToAdmin)
        {

        }

        protected override void CreateData(params object[] args)
        {
            Number = (int)args[0];
            _showAdminNotif = (bool)args[1];
            CreateAndAddConfigurationEntry(out _data, String.Format("PIN{0}", Number), "", "");
            ResetToDefaultData();
        }
        /// <summary>
        /// Sets the flag to empty, which AdminNotification reads as false, unlike the "0" that the
        /// default reset writes.
        /// </summary>
        public void ResetCodeNotif()
        {
            _data.NotificationEnabled = "";
        }
        public override void ResetToDefaultData()
        {
            _data.Value = "0";
            _data.Description = "";
            // The flag is reset only when admin notification applied at creation; otherwise it
            // keeps its current value.
            if (_showAdminNotif)
                _data.NotificationEnabled = "0";
        }
    }
}
