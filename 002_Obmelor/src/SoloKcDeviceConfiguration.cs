using System.Collections.Generic;
using System.Windows.Forms;

namespace Obmelor
{
    // SKELETON
    public class SoloKcDeviceConfiguration : DeviceConfiguration
    {
        public SoloKcDeviceConfiguration() { TypeName = SOLO_KC; }
        protected override List<UserControl> CreateControls(params object[] args) { return new List<UserControl>(); }
    }
}
