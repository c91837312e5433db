/*
 * Builds the Solo Keypad configuration pages from a DeviceType preset with PIN, spin-code and clip
 * counts and 200 intercom groups. CreateControls either adopts a DeviceType given as its first
 * argument or, for a remote type, copies a few of its fields onto the local one. GetControls then
 * reads that state to pick and size the pages.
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
    /// Creates Solo Keypad device configuration.
    /// </summary>
    public class SoloKPDeviceConfiguration : DeviceConfiguration
    {
        /// <summary>
        /// IntercomGroups is set by object initializer. Remote updates in CreateControls do not
        /// change it, so the intercom page keeps 200 groups unless a non-remote type replaces
        /// _deviceType.
        /// </summary>
        private DeviceType _deviceType = new DeviceType(PINS_COUNT, SPINS_COUNT, CLIPS_COUNT) { IntercomGroups = INTERCOM_GROUPS_COUNT };

        private const int CLIPS_COUNT = 600;
        private const int PINS_COUNT = 500;
        private const int SPINS_COUNT = 50;
        private const int INTERCOM_GROUPS_COUNT = 200;

        private const int FW_TYPE = 0; // SYLATO fw

        /// <summary>
        /// Create Solo Keypad configuration instance.
        /// </summary>
        public SoloKPDeviceConfiguration()
        {
            TypeName = SOLO_KEYPAD;
        }

        /// <summary>
        /// Create Solo Keypad configuration instance.
        /// </summary>
        public SoloKPDeviceConfiguration(params object[] args)
            : base(args)
        {
            TypeName = SOLO_KEYPAD;
        }

        /// <summary>
        /// Get Solo Keypad controls.
        /// </summary>
        private List<UserControl> GetControls()
        {
            var list = new List<UserControl>();
            list.Add(new IntercomViewKeypad(this, _deviceType.IntercomGroups));
            list.Add(new ServiceButtonViewSoloKp(this));
            list.Add(new PinAccessViewSolo(this, _deviceType.PinsCount, VERSION_2, false, _deviceType.PinCodeTypeNotif));
            // Unlike the plain Solo, there is no check for a positive count here, so a spin page
            // is always added, even when SPinCodesCount is 0.
            if (_deviceType.HasNewSoloSpinCodes)
            {
                list.Add(new ExtendedSpinAccessView(this, _deviceType.SPinCodesCount));
            }
            else
            {
                list.Add(new SpinCodeView(this, _deviceType.SPinCodesCount, VERSION_2));
            }
            list.Add(new UsersView(this, _deviceType.ClipsCount, VERSION_2));
            list.Add(new InputsView(this, VERSION_2, true));
            list.Add(new OutputsView(this, 1));
            list.Add(new WiegandView(this, false, false, false, true));
            // This model uses the SYLATO administration page, not the Solo one imported by the alias.
            list.Add(new SYLATO.AdministrationView(this, true, true, _deviceType.PinCodeTypeNotif));
            list.Add(new MiscView(this, true));
            // The timer page is added only when the device type reports timer support, and its
            // holiday option follows SupportsHolidays.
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
            // Null or empty args keep the current device type, and extra arguments are ignored. A
            // first argument that is not a DeviceType makes the cast throw.
            if (args != null && args.Length > 0)
            {
                var deviceType = (DeviceType)args[0];
                // For a remote type, only the spin count, the PIN code type notification and the
                // intercom buttons are copied. PIN and clip counts, intercom groups, timer flags
                // and HasNewSoloSpinCodes therefore stay local. For example, a remote
                // SPinCodesCount of 30 sizes the spin page at 30, while UsersView still gets the
                // local clip count.
                if (deviceType.RemoteType)
                {
                    // remote configuration may not have correct PIN, SPIN users counts  
                    _deviceType.SPinCodesCount = deviceType.SPinCodesCount;
                    _deviceType.PinCodeTypeNotif = deviceType.PinCodeTypeNotif;
                    _deviceType.IntercomButtons = deviceType.IntercomButtons;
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
