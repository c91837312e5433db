/*
 * Describes one device type: the constructor sets its type name, and CreateControls builds its
 * editing pages, each bound to this configuration. Unlike the Lite variants, it asks for four
 * inputs and adds a users page.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Obmelor.ZEUS;
using Obmelor.SYLATO;
using InputsView = Obmelor.ZEUS.InputsView;

namespace Obmelor
{
    /// <summary>
    /// ZEUS NET V2.x 
    /// </summary>
    public class ZeusMCDeviceConfiguration : DeviceConfiguration
    {
        public ZeusMCDeviceConfiguration()
        {
            TypeName = ZEUS_MC;
        }

        protected override List<UserControl> CreateControls(params object[] args)
        {
            // These pages differ from the VD type's only in the OutputsView type and GeneralView's
            // second flag.
            return new List<UserControl>
            {
                new AdministrationView(this, true),
                new InputsView(this, 4),
                new OutputsView(this, OutputsModelView.ZeusType.MC),
                new GeneralView(this, true, true),
                new MiscView(this, true),
                new UsersView(this, 10, 4),
                new LogView(this, false, false, false)
            };
        }
    }
}
