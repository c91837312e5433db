using System.Linq;
using Xunit;

namespace Obmelor.Tests
{
    public class DeviceConfigurationTests
    {
        [Fact]
        public void EveryTypeIsBuiltWithItsTabs()
        {
            var controller = new MainController(new TestWindow());
            foreach (string name in DeviceConfiguration.ConfigurationTypes)
            {
                using (DeviceConfiguration configuration = DeviceConfiguration.CreateType(new DeviceType(name, null, null, false)))
                {
                    Assert.NotNull(configuration);
                    Assert.NotEmpty(configuration.Tabs);
                    Assert.All(configuration.Tabs, page => Assert.False(string.IsNullOrEmpty(page.Text)));
                }
            }
        }
    }
}
