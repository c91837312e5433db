/*
 * Builds the settings pages for a SYLATO2 device from a DeviceType. CreateControls replaces the
 * stored type with the first argument when one is given. GetControls then puts the intercom page
 * first and a PIN page only when the type has PINs, followed by the users, inputs, outputs,
 * administration, misc and log pages.
 */
using System.Collections.Generic;
using Obmelor.SYLATO;
using Obmelor.SOLO;
using InputsView = Obmelor.SYLATO.InputsView;
using OutputsView = Obmelor.SYLATO.OutputsView;
using AdministrationView = Obmelor.SYLATO.AdministrationView;
using IntercomView = Obmelor.SYLATO.IntercomView;

namespace Obmelor
{
    public class SYLATO2DeviceConfiguration : DeviceConfiguration
    {
        private const int PINS_COUNT = 0;
        private const int CLIPS_COUNT = 200;
        private const int FW_TYPE = 0;
        private const int INTERCOM_BUTTONS = 2;

        /// <summary>
        /// Used as-is when CreateControls gets no arguments, so its values decide the pages in that
        /// case.
        /// </summary>
        private DeviceType _deviceType = new DeviceType(PINS_COUNT, CLIPS_COUNT, false, FW_TYPE, null, false);

        public SYLATO2DeviceConfiguration()
        {
            TypeName = SYLATO2;
        }

        public SYLATO2DeviceConfiguration(params object[] args)
            : base(args)
        {
            TypeName = SYLATO2;
        }

        private List<System.Windows.Forms.UserControl> GetControls()
        {
            List<System.Windows.Forms.UserControl> controls = new List<System.Windows.Forms.UserControl>();

            controls.Add(new IntercomView(this));

            // A PIN count of zero or below leaves the PIN page out.
            if (_deviceType.PinsCount > 0)
            {
                controls.Add(new PinAccessViewSolo(this, _deviceType.PinsCount, VERSION_2, true,
                    _deviceType.PinCodeTypeNotif, true));
            }
            controls.Add(new UsersView(this, _deviceType.ClipsCount, VERSION_2));
            controls.Add(new InputsView(this, true));
            controls.Add(new OutputsView(this, true));
            controls.Add(new AdministrationView(this, true, true, false, false));
            controls.Add(new MiscView(this, true));
            controls.Add(new LogView(this, false, true, true));
            return controls;
        }

        protected override List<System.Windows.Forms.UserControl> CreateControls(params object[] args)
        {
            if (args != null && args.Length > 0)
            {
                // Unlike SYLATO1, the passed type replaces the stored one whole, with no special
                // handling for remote types; a first argument of another type makes the cast
                // throw.
                _deviceType = (DeviceType)args[0];
            }

            return GetControls();
        }
    }
}
