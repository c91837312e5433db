using System.Collections.Generic;
using System.Windows.Forms;
using Obmelor.SYLATO;
using Obmelor.SOLO;
using InputsView = Obmelor.SOLO.InputsView;
using LogView = Obmelor.SYLATO.LogView;
using MiscView = Obmelor.SYLATO.MiscView;
using OutputsView = Obmelor.SOLO.OutputsView;
using UsersView = Obmelor.SYLATO.UsersView;
using WiegandView = Obmelor.SOLO.WiegandView;

namespace Obmelor
{
    /// <summary>
    /// Creates Solo KC (keypad intercom) device configuration. Its pages are the Solo Keypad ones,
    /// built from the keypad defaults: no device type is passed in, so there is no timer page and
    /// the service codes use the older page.
    /// </summary>
    public class SoloKcDeviceConfiguration : DeviceConfiguration
    {
        private const int CLIPS_COUNT = 600;
        private const int PINS_COUNT = 500;
        private const int SPINS_COUNT = 50;
        private const int INTERCOM_GROUPS_COUNT = 200;

        /// <summary>
        /// Create Solo KC configuration instance.
        /// </summary>
        public SoloKcDeviceConfiguration()
        {
            TypeName = SOLO_KC;
        }

        /// <summary>
        /// Create controls.
        /// </summary>
        protected override List<UserControl> CreateControls(params object[] args)
        {
            return new List<UserControl>
            {
                new IntercomViewKeypad(this, INTERCOM_GROUPS_COUNT),
                new ServiceButtonViewSoloKp(this),
                new PinAccessViewSolo(this, PINS_COUNT, VERSION_2, false, false),
                new SpinCodeView(this, SPINS_COUNT, VERSION_2),
                new UsersView(this, CLIPS_COUNT, VERSION_2),
                new InputsView(this, VERSION_2, true),
                new OutputsView(this, 1),
                new WiegandView(this, false, false, false, true),
                new SYLATO.AdministrationView(this, true, true, false),
                new MiscView(this, true),
                new LogView(this, true, true, true),
            };
        }
    }
}
