/*
 * Configures a device whose type name is SYLATO2_PLUS and builds its pages in a fixed order:
 * administration, inputs, outputs, temperature, timer, miscellaneous and log.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obmelor
{
    public class TMC2DeviceConfiguration : DeviceConfiguration
    {
        public TMC2DeviceConfiguration()
        {
            this.TypeName = SYLATO2_PLUS;
        }

        protected override List<UserControl> CreateControls(params object[] args)
        {
            // Each call builds a new list of new views. The order of the list is the order in
            // which the pages are returned.
            List<UserControl> controls = new List<UserControl>();
            controls.Add(new SYLATO.AdministrationView(this, false, false));
            controls.Add(new SYLATO.InputsView(this, false));
            controls.Add(new SYLATO.OutputsView(this, false));
            controls.Add(new TMC.TemperatureView(this, 0));
            // Of these pages, only the timer view is given VERSION_2.
            controls.Add(new SYLATO.SYLATOTimerView(this, VERSION_2, false));
            controls.Add(new SYLATO.MiscView(this, true));
            controls.Add(new SYLATO.LogView(this, false, false, false));

            return controls;
        }
    }
}
