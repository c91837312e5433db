/*
 * Builds the user-interface views for the SYLATO1 Lite device, starting from default capacities of
 * 1000 PIN codes, 50 SPIN codes and 50 clips. CreateControls can override these with a DeviceType
 * passed as its first argument. GetControls then turns the resulting counts and flags into an
 * ordered list of views.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Obmelor.SOLO;
using Obmelor.SYLATO;
using InputsView = Obmelor.SYLATO.InputsView;
using OutputsView = Obmelor.SYLATO.OutputsView;
using AdministrationView = Obmelor.SYLATO.AdministrationView;

namespace Obmelor
{
    public class SYLATO1LiteDeviceConfiguration : DeviceConfiguration
    {
        #region Constants
        private const int CLIPS_COUNT = 50;
        private const int PINS_COUNT = 1000;
        private const int SPINS_COUNT = 50;
        #endregion
        #region Fields
        /// <summary>
        /// Field initializers run before the base constructor, so these defaults exist even if the
        /// base constructor calls CreateControls. The defaults are 0 intercom groups, firmware
        /// model 0 and no timer.
        /// </summary>
        private DeviceType _deviceType = new DeviceType(PINS_COUNT, SPINS_COUNT, CLIPS_COUNT, 0, 0, false);
        #endregion
        #region Constructors
        public SYLATO1LiteDeviceConfiguration()
        {
            TypeName = SYLATO1_LITE;
        }
        public SYLATO1LiteDeviceConfiguration(params object[] args) : base(args)
        {
            TypeName = SYLATO1_LITE;
        }
        #endregion
        #region Private Methods
        protected override List<UserControl> CreateControls(params object[] args)
        {
            if (args != null && args.Length > 0)
            {
                // The cast throws InvalidCastException if the first argument is not a DeviceType.
                DeviceType deviceType = (DeviceType)args[0];
                // For a remote type, only the clip and PIN counts are copied onto the defaults, so
                // SPIN count and feature flags stay at their default values. Any other type
                // replaces the defaults completely.
                if (deviceType.RemoteType)
                {
                    _deviceType.ClipsCount = deviceType.ClipsCount;
                    _deviceType.PinsCount = deviceType.PinsCount;
                }
                else
                    _deviceType = deviceType;
            }
            return GetControls();
        }
        private List<UserControl> GetControls()
        {
            List<UserControl> controls = new List<UserControl>()
            {
                new PinAccessViewSolo(this, _deviceType.PinsCount, VERSION_1, false, _deviceType.PinCodeTypeNotif, true),
                new UsersView(this, _deviceType.ClipsCount, VERSION_1),
                new InputsView(this, false),
                new OutputsView(this, false),
                new WiegandView(this, true, false, false, false), new AdministrationView(this, false, false, false, false),
                new MiscView(this, true)
            };
            // Puts the SPIN view right after the PIN view, at position 1.
            if (_deviceType.SPinCodesCount > 0)
                controls.Insert(1, new SpinCodeView(this, _deviceType.SPinCodesCount, VERSION_1));
			if (_deviceType.SupportsTimer)
				controls.Add(new SYLATOTimerView(this, VERSION_1, _deviceType.SupportsHolidays));
			// The log view is always added last, after any optional views.
			controls.Add(new LogView(this,true,true,false));
            return controls;
        }
        #endregion
    }
}
