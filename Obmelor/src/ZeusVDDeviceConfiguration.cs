/*
 * Describes the VD device type: the constructor sets its type name, and CreateControls builds its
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
    /// ZEUS NETVD V2.x 
    /// </summary>
    public class ZeusVDDeviceConfiguration : DeviceConfiguration
    {
        public ZeusVDDeviceConfiguration()
        {
            TypeName = ZEUS_VD;
        }

        protected override List<UserControl> CreateControls(params object[] args)
        {
            // GeneralView's second flag is false here but true for MC; the other pages match the
            // MC list apart from the OutputsView type.
            return new List<UserControl>
            {
                new AdministrationView(this, true),
                new InputsView(this, 4),
                new OutputsView(this, OutputsModelView.ZeusType.VD),
                new GeneralView(this, true, false),
                new MiscView(this, true),
                new UsersView(this, 10, 4),
                new LogView(this, false, false, false)
            };
        }
    }
}
