/*
 * Describes the smaller VD device type: the constructor sets its type name, and CreateControls
 * builds its editing pages, each bound to this configuration. It passes false to
 * AdministrationView, asks for two inputs and has no users page.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Obmelor.ZEUS;
using Obmelor.SYLATO;
using InputsView = Obmelor.ZEUS.InputsView;

namespace Obmelor
{
    /// <summary>
    /// ZEUS NETVD 300 V2.x 
    /// </summary>
    public class ZeusVDLiteDeviceConfiguration : DeviceConfiguration
    {
        public ZeusVDLiteDeviceConfiguration()
        {
            TypeName = ZEUS_VD_LITE;
        }

        protected override List<UserControl> CreateControls(params object[] args)
        {
            // Both GeneralView flags are false here, while MC Lite passes true as the second one.
            return new List<UserControl>
            {
                new AdministrationView(this, false),
                new InputsView(this, 2),
                new OutputsView(this, OutputsModelView.ZeusType.VD_LITE),
                new GeneralView(this, false, false),
                new MiscView(this, true),
                new LogView(this, false, false, false)
            };
        }
    }
}
