/*
 * Builds the settings pages for a SYLATO2 Plus device from a DeviceType given to CreateControls.
 * The type's SupportsScs flag chooses, for PINs, SPin codes and users alike, between the plain
 * views and extended ones that also receive the connected modules. Counts of zero drop the PIN and
 * SPin pages, and temperature support adds a temperature page. The remaining pages follow in a
 * fixed order ending with the log.
 */
using System.Collections.Generic;
using Obmelor.SYLATO;
using Obmelor.SOLO;
using Obmelor.TMC;
using InputsView = Obmelor.SYLATO.InputsView;
using OutputsView = Obmelor.SYLATO.OutputsView;
using AdministrationView = Obmelor.SYLATO.AdministrationView;
using IntercomView = Obmelor.SYLATO.IntercomView;

namespace Obmelor
{
    public class SYLATO2PlusDeviceConfiguration : DeviceConfiguration
    {
        private const int PINS_COUNT = 500;
        private const int SPINS_COUNT = 50;
        private const int CLIPS_COUNT = 200;
        private const int FW_TYPE = 0;
        private const int INTERCOM_BUTTONS = 2;

        /// <summary>
        /// Default type used when CreateControls receives no arguments.
        /// </summary>
        private DeviceType _deviceType = new DeviceType(PINS_COUNT, SPINS_COUNT, CLIPS_COUNT, 0, FW_TYPE, false,
               false, false);

        public SYLATO2PlusDeviceConfiguration()
        {
            TypeName = SYLATO2_PLUS;
        }

        public SYLATO2PlusDeviceConfiguration(params object[] args)
            : base(args)
        {
            TypeName = SYLATO2_PLUS;
        }

        private List<System.Windows.Forms.UserControl> GetControls()
        {
            List<System.Windows.Forms.UserControl> controls = new List<System.Windows.Forms.UserControl>();

            controls.Add(new IntercomView(this));

            if (_deviceType.PinsCount > 0)
            {
                // Without SCS support the same PIN page as SYLATO2 is used; with it, the extended
                // PIN view also takes the connected modules.
                if (_deviceType.SupportsScs == false)
                {
                    controls.Add(new PinAccessViewSolo(this, _deviceType.PinsCount, VERSION_2, true, 
                        _deviceType.PinCodeTypeNotif, true));
                }
                else
                {
                    controls.Add(new ExtendedPinAccessView(this, _deviceType.PinsCount, VERSION_2, true, _deviceType.ConnectedModules));
                }
            }

            // Checked separately from the PIN count, so a type can show SPin codes with no PIN
            // page, or the reverse.
            if (_deviceType.SPinCodesCount > 0)
            {
                if (_deviceType.SupportsScs)
                {
                    controls.Add(new ExioSpinCodesView(this, _deviceType.SPinCodesCount, _deviceType.ConnectedModules));
                }
                else
                {
                    controls.Add(new SpinCodeView(this, _deviceType.SPinCodesCount, VERSION_2));
                }
            }

            if (_deviceType.SupportsScs == false)
            {
                controls.Add(new UsersView(this, _deviceType.ClipsCount, VERSION_2));
            }
            else
            {
                controls.Add(new ExtendedUsersView(this, _deviceType.ClipsCount, VERSION_2, _deviceType.ConnectedModules));
                // The modules page needs a module list, so with SCS support but null
                // ConnectedModules only the extended users page appears.
                if (_deviceType.ConnectedModules != null)
                {
                    controls.Add(new ExtendedModulesView(this, _deviceType.ConnectedModules));
                }
            }
            controls.Add(new InputsView(this, true));
            controls.Add(new OutputsView(this, true));
            controls.Add(new WiegandView(this, true, false, true, true));
            // The last flag follows SupportsScs, so the administration page receives the same
            // switch that selects the extended views.
            controls.Add(new AdministrationView(this, true, true, false, _deviceType.SupportsScs));
            controls.Add(new MiscView(this, true));
            if (_deviceType.SupportsTemp)
            {
                controls.Add(new TemperatureView(this, 2));
            }
            // Unlike the timer check in SYLATO1, the timer page here is always added; only holiday
            // support varies.
            controls.Add(new SYLATOTimerView(this, VERSION_2, _deviceType.SupportsHolidays));
            controls.Add(new LogView(this, true, true, true));
            return controls;
        }

        protected override List<System.Windows.Forms.UserControl> CreateControls(params object[] args)
        {
            if (args != null && args.Length > 0)
            {
                // The passed type replaces the stored one whole; a first argument that is not a
                // DeviceType makes the cast throw, and null or empty args keep the current type.
                _deviceType = (DeviceType)args[0];
            }

            return GetControls();
        }
    }
}
