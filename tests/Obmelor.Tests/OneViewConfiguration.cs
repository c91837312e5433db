using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace Obmelor.Tests
{
    /// <summary>
    /// A configuration with the one tab Factory makes; MainController.Instance is set, without
    /// constructing it, because the views read it.
    /// </summary>
    class OneViewConfiguration : DeviceConfiguration
    {
        [ThreadStatic]
        private static Func<DeviceConfiguration, UserControl> _factory;

        public static OneViewConfiguration Create(Func<DeviceConfiguration, UserControl> factory)
        {
            EnsureController();
            _factory = factory;
            return new OneViewConfiguration();
        }

        /// <summary>
        /// The views read MainController.Instance; one that is not yet made stands in unconstructed.
        /// </summary>
        public static void EnsureController()
        {
            if (MainController.Instance == null)
                typeof(MainController).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static)
                    .SetValue(null, FormatterServices.GetUninitializedObject(typeof(MainController)));
        }

        protected override List<UserControl> CreateControls(params object[] args)
        {
            return new List<UserControl> { _factory(this) };
        }
    }
}
