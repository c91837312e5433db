/*
 * Builds the WLock configuration pages from a DeviceType preset with PIN, spin-code and clip
 * counts, using first-version page options throughout. CreateControls stores any DeviceType passed
 * as its first argument, and GetControls turns it into the page list. No intercom page is
 * included.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Obmelor.SYLATO;
using Obmelor.SOLO;
using AdministrationView = Obmelor.SYLATO.AdministrationView;
using InputsView = Obmelor.SYLATO.InputsView;
using LogView = Obmelor.SYLATO.LogView;
using MiscView = Obmelor.SYLATO.MiscView;
using OutputsView = Obmelor.SYLATO.OutputsView;
using UsersView = Obmelor.SYLATO.UsersView;
using SYLATOTimerView = Obmelor.SYLATO.SYLATOTimerView;

namespace Obmelor
{
    /// <summary>
    /// Creates WLock device configuration.
    /// </summary>
    public class WLockDeviceConfiguration : DeviceConfiguration
    {
        /// <summary>
        /// Preset used when CreateControls gets no arguments; otherwise it is replaced whole.
        /// </summary>
        private DeviceType _deviceType = new DeviceType(PINS_COUNT, SPINS_COUNT, CLIPS_COUNT);

        private const int PINS_COUNT = 500;
        private const int SPINS_COUNT = 50;
        private const int CLIPS_COUNT = 100;

        private const int FW_TYPE = 0; // SYLATO fw

        /// <summary>
        /// Create WLock configuration instance.
        /// </summary>
        public WLockDeviceConfiguration()
        {
            TypeName = WLOCK;
        }

        /// <summary>
        /// Create WLock configuration instance.
        /// </summary>
        public WLockDeviceConfiguration(params object[] args) : base(args)
        {
            TypeName = WLOCK;
        }
        /// <summary>
        /// Get WLock controls.
        /// </summary>
        private List<UserControl> GetControls()
        {
            var list = new List<UserControl>();
            list.Add(new PinAccessViewSolo(this, _deviceType.PinsCount, VERSION_1, false, _deviceType.PinCodeTypeNotif, true));
            // A spin count of zero or less leaves out the spin-code page.
            if (_deviceType.SPinCodesCount > 0)
            {
                list.Add(new SpinCodeView(this, _deviceType.SPinCodesCount, VERSION_1));
            }
            list.Add(new UsersView(this, _deviceType.ClipsCount, VERSION_1));
            list.Add(new InputsView(this, false));
            list.Add(new OutputsView(this, false));
            list.Add(new WiegandView(this, true, false, false, false));
            list.Add(new AdministrationView(this, false, false, false, false));
            list.Add(new MiscView(this, true));
            // The timer page is added only when SupportsTimer is set, and its holiday option
            // follows SupportsHolidays.
            if (_deviceType.SupportsTimer)
            {
                list.Add(new SYLATOTimerView(this, VERSION_1, _deviceType.SupportsHolidays));
            }
            list.Add(new LogView(this, true, true, false));
            return list;
        }

        /// <summary>
        /// Create controls.
        /// </summary>
        protected override List<UserControl> CreateControls(params object[] args)
        {
            // Unlike the Solo models, there is no remote-type branch. Any DeviceType given first
            // replaces the preset entirely, remote or not, and a first argument of another type
            // makes the cast throw.
            if (args != null && args.Length > 0)
            {
                _deviceType = (DeviceType)args[0];
            }
            return GetControls();
        }
    }
}
