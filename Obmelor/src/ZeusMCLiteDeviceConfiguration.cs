/*
 * Describes the smaller MC device type: the constructor sets its type name, and CreateControls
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
    /// ZEUS 300 NET V2.x 
    /// </summary>
    public class ZeusMCLiteDeviceConfiguration : DeviceConfiguration
    {
        public ZeusMCLiteDeviceConfiguration()
        {
            TypeName = ZEUS_MC_LITE;
        }

        protected override List<UserControl> CreateControls(params object[] args)
        {
            // These pages differ from the VD Lite pages only in the OutputsView type and
            // GeneralView's second flag.
            return new List<UserControl>
            {
                new AdministrationView(this, false),
                new InputsView(this, 2),
                new OutputsView(this, OutputsModelView.ZeusType.MC_LITE),
                new GeneralView(this, false, true),
                new MiscView(this, true),
                new LogView(this, false, false, false)
            };
        }
    }
}
