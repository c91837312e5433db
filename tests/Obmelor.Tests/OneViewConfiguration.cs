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
            if (MainController.Instance == null)
                typeof(MainController).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static)
                    .SetValue(null, FormatterServices.GetUninitializedObject(typeof(MainController)));
            _factory = factory;
            return new OneViewConfiguration();
        }

        protected override List<UserControl> CreateControls(params object[] args)
        {
            return new List<UserControl> { _factory(this) };
        }
    }
}
