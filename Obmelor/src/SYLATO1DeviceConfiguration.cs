/*
 * Builds the settings pages for a SYLATO1 device. CreateControls takes an optional DeviceType as
 * its first argument and merges it into the stored type. GetControls then turns that type into an
 * ordered list of views, adding the timer page only when the type supports a timer.
 */
using System.Collections.Generic;
using Obmelor.SYLATO;

namespace Obmelor
{
    public class SYLATO1DeviceConfiguration : DeviceConfiguration
    {
        private const int CLIPS_COUNT = 50;

        private DeviceType _deviceType = new DeviceType(0, 0, CLIPS_COUNT, 0, 0, false, false, false);

        public SYLATO1DeviceConfiguration()
        {
            TypeName = SYLATO1;
        }

        public SYLATO1DeviceConfiguration(params object[] args)
            : base(args)
        {
            TypeName = SYLATO1;
        }

        private List<System.Windows.Forms.UserControl> GetControls()
        {
            List<System.Windows.Forms.UserControl> controls = new List<System.Windows.Forms.UserControl>
            {
                new UsersView(this, _deviceType.ClipsCount, VERSION_1),
                new InputsView(this, false),
                new OutputsView(this, false),
                new AdministrationView(this, false, false, false, false)
            };

            controls.Add(new MiscView(this, true));

            if (_deviceType.SupportsTimer)
            {
                controls.Add(new SYLATOTimerView(this, VERSION_1, _deviceType.SupportsHolidays));
            }

            return controls;
        }

        protected override List<System.Windows.Forms.UserControl> CreateControls(params object[] args)
        {
            if (args != null && args.Length > 0)
            {
                // A first argument that is not a DeviceType makes this cast throw; null or empty
                // args leave the stored type unchanged.
                var deviceType = (DeviceType)args[0];
                if (deviceType.RemoteType)
                {
                    // For a remote type only the clip count is taken. For example, a remote type
                    // with 100 clips keeps the default type's other settings but passes 100 to
                    // UsersView.
                    _deviceType.ClipsCount = deviceType.ClipsCount;
                }
                else
                {
                    _deviceType = deviceType;
                }
            }

            return GetControls();
        }
    }
}
