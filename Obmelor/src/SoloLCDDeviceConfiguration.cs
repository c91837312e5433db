/*
 * Builds the configuration pages for the Solo Keypad with LCD. It follows the plain keypad's
 * layout, but passes the LCD flag to the intercom page and uses only the older spin-code page.
 * CreateControls adopts a DeviceType passed as its first argument, or for a remote type copies a
 * few fields onto the local preset. GetControls then turns that state into the page list.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Obmelor.SYLATO;
using Obmelor.SOLO;
using AdministrationView = Obmelor.SOLO.AdministrationView;
using InputsView = Obmelor.SOLO.InputsView;
using LogView = Obmelor.SYLATO.LogView;
using MiscView = Obmelor.SYLATO.MiscView;
using OutputsView = Obmelor.SOLO.OutputsView;
using UsersView = Obmelor.SYLATO.UsersView;
using WiegandView = Obmelor.SOLO.WiegandView;
using SYLATOTimerView = Obmelor.SYLATO.SYLATOTimerView;

namespace Obmelor
{
 /// <summary>
    /// Creates Solo Keypad with LCD device configuration.
    /// </summary>
    public class SoloLCDDeviceConfiguration : DeviceConfiguration
    {
        /// <summary>
        /// Preset limits with 200 intercom groups. Remote updates never touch IntercomGroups,
        /// PinsCount or ClipsCount.
        /// </summary>
        private DeviceType _deviceType = new DeviceType(PINS_COUNT, SPINS_COUNT, CLIPS_COUNT) { IntercomGroups = INTERCOM_GROUPS_COUNT };

        private const int CLIPS_COUNT = 600;
        private const int PINS_COUNT = 500;
        private const int SPINS_COUNT = 50;
        private const int INTERCOM_GROUPS_COUNT = 200;

        private const int FW_TYPE = 0; // SYLATO fw

        /// <summary>
        /// Create configuration instance.
        /// </summary>
        public SoloLCDDeviceConfiguration()
        {
            TypeName = SOLO_KEYPAD_LCD;
        }

        /// <summary>
        /// Create configuration instance.
        /// </summary>
        public SoloLCDDeviceConfiguration(params object[] args)
            : base(args)
        {
            TypeName = SOLO_KEYPAD_LCD;
        }

        /// <summary>
        /// Get Solo Keypad controls.
        /// </summary>
        private List<UserControl> GetControls()
        {
            var list = new List<UserControl>();
            list.Add(new IntercomViewKeypad(this, _deviceType.IntercomGroups, true));
            list.Add(new ServiceButtonViewSoloKp(this));
            list.Add(new PinAccessViewSolo(this, _deviceType.PinsCount, VERSION_2, false, _deviceType.PinCodeTypeNotif));
            // With zero or fewer spin codes, no spin page is added. HasNewSoloSpinCodes is not
            // consulted, so the extended page never appears for this model.
            if (_deviceType.SPinCodesCount > 0)
            {
                list.Add(new SpinCodeView(this, _deviceType.SPinCodesCount, VERSION_2));
            }
            list.Add(new UsersView(this, _deviceType.ClipsCount, VERSION_2));
            list.Add(new InputsView(this, VERSION_2, true));
            list.Add(new OutputsView(this, 1));
            list.Add(new WiegandView(this, false, false, false, true));
            // Uses the SYLATO administration page, as the plain keypad does.
            list.Add(new SYLATO.AdministrationView(this, true, true, _deviceType.PinCodeTypeNotif));
            list.Add(new MiscView(this, true));
            if (_deviceType.SupportsTimer)
            {
                list.Add(new SYLATOTimerView(this, VERSION_2, _deviceType.SupportsHolidays));
            }
            list.Add(new LogView(this, true, true, true));
            return list;
        }

        /// <summary>
        /// Create controls.
        /// </summary>
        protected override List<UserControl> CreateControls(params object[] args)
        {
            // Null or empty args keep the current device type. A first argument of another type
            // makes the cast throw.
            if (args != null && args.Length > 0)
            {
                var deviceType = (DeviceType)args[0];
                // Remote types contribute only intercom buttons, the PIN code type notification
                // and the spin count. A remote SPinCodesCount of 0 therefore removes the spin
                // page, while the PIN page stays at the local count.
                if (deviceType.RemoteType)
                {
                    // remote configuration may not have correct PIN, SPIN users counts 
                    _deviceType.IntercomButtons = deviceType.IntercomButtons;
                    _deviceType.PinCodeTypeNotif = deviceType.PinCodeTypeNotif;
                    _deviceType.SPinCodesCount = deviceType.SPinCodesCount;
                }
                else
                {
                    _deviceType = deviceType;
                }
            }
            return GetControls();
        }
    }
}
