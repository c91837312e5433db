/*
 * Builds the Solo model's configuration pages, in a fixed order, from a DeviceType that starts
 * with built-in counts. CreateControls either adopts a DeviceType passed as its first argument or,
 * for a remote type, copies a few of its fields onto the local one. GetControls then reads that
 * state to choose which pages to include and how large to make them.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Obmelor.SYLATO;
using Obmelor.SOLO;
using AdministrationView = Obmelor.SOLO.AdministrationView;
using InputsView = Obmelor.SOLO.InputsView;
using IntercomView = Obmelor.SOLO.IntercomView;
using OutputsView = Obmelor.SOLO.OutputsView;
using WiegandView = Obmelor.SOLO.WiegandView;
using LogView = Obmelor.SYLATO.LogView;
using MiscView = Obmelor.SYLATO.MiscView;
using UsersView = Obmelor.SYLATO.UsersView;
using SYLATOTimerView = Obmelor.SYLATO.SYLATOTimerView;

namespace Obmelor
{
    /// <summary>
    /// Creates Solo device configuration.
    /// </summary>
    public class SoloDeviceConfiguration : DeviceConfiguration
    {
        /// <summary>
        /// Built from the constants below, which can be used ahead of their declarations because
        /// they are compile-time constants. CreateControls either replaces this value or overwrites
        /// part of it.
        /// </summary>
        private DeviceType _deviceType = new DeviceType(PINS_COUNT, SPINS_COUNT, CLIPS_COUNT);

        private const int PINS_COUNT = 500;
        private const int SPINS_COUNT = 50;
        private const int CLIPS_COUNT = 1000;

        private const int FW_TYPE = 0; // SYLATO fw
        private const int INTERCOM_BUTTONS = 8;

        /// <summary>
        /// Create Solo configuration instance.
        /// </summary>
        public SoloDeviceConfiguration()
        {
            TypeName = SOLO;
        }

        /// <summary>
        /// Create Solo configuration instance.
        /// </summary>
        public SoloDeviceConfiguration(params object[] args)
            : base(args)
        {
            TypeName = SOLO;
        }

        /// <summary>
        /// Get Solo controls.
        /// </summary>
        private List<UserControl> GetControls()
        {
            var list = new List<UserControl>();
            list.Add(new IntercomView(this, _deviceType.IntercomButtons));
            list.Add(new PinAccessViewSolo(this, _deviceType.PinsCount, VERSION_2, true, _deviceType.PinCodeTypeNotif));
            // A count of zero or less drops the spin-code page entirely. Otherwise
            // HasNewSoloSpinCodes picks the extended page over the older SpinCodeView.
            if (_deviceType.SPinCodesCount > 0)
            {
                if (_deviceType.HasNewSoloSpinCodes)
                {
                    list.Add(new ExtendedSpinAccessView(this, _deviceType.SPinCodesCount));
                }
                else
                {
                    list.Add(new SpinCodeView(this, _deviceType.SPinCodesCount, VERSION_2));
                }
            }
            list.Add(new UsersView(this, _deviceType.ClipsCount, VERSION_2));
            list.Add(new InputsView(this, VERSION_2, true));
            list.Add(new OutputsView(this, FW_TYPE));
            list.Add(new WiegandView(this, true, false, false, true));
            list.Add(new AdministrationView(this, 0, _deviceType.PinCodeTypeNotif));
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
            // Null or empty args keep the current device type, and any arguments after the first
            // are ignored. A first argument that is not a DeviceType makes the cast throw.
            if (args != null && args.Length > 0)
            {
                var deviceType = (DeviceType)args[0];
                // For a remote type, only intercom buttons, spin count and firmware model type are
                // taken over, so PIN count, clip count and timer flags stay as they were. For
                // example, a remote type with SPinCodesCount 0 removes the spin page, while the
                // PIN page keeps its local count.
                if (deviceType.RemoteType)
                {
                    // remote configuration may not have correct PIN users count 
                    _deviceType.IntercomButtons = deviceType.IntercomButtons;
                    _deviceType.SPinCodesCount = deviceType.SPinCodesCount;
                    _deviceType.FwModelType = deviceType.FwModelType;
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
