using System.Linq;
using Obmelor.SYLATO;
using Xunit;

namespace Obmelor.Tests
{
    public class SylatoViewTests
    {
        [Fact]
        public void OutputSettingEditedThroughItsModelViewIsSent()
        {
            var configuration = OneViewConfiguration.Create(c => new OutputsView(c, true));
            configuration.SetInitialData();

            SingleOutputModelView output2 = SingleOutputView.Instance2;
            output2.OutputMode = SingleOutputModelView.OutputModes.ElementAt(1);
            output2.PulseDuration = 1;
            output2.OutputNormallyClosed = true;

            Assert.Equal("1,2,1", configuration.Data.Single(d => d.Name == "OS2").Value);
            Assert.Contains("OS2=1,2,1;", configuration.GetConfigurationCommands().Select(c => c.Command));
        }

        [Fact]
        public void TimersRemoteSendLeavesOutTheWeekdaysNotTicked()
        {
            var configuration = OneViewConfiguration.Create(c => new SYLATOTimerView(c, 2, false));

            var names = new SYLATOTimerModelView(configuration.Data).GetConfigParameterNames("MON", "WED", "THU", "FRI", "SAT", "SUN").ToList();

            Assert.Contains("T1TUE", names);
            Assert.Contains("T2DAY", names);
            Assert.Contains("T2MOD", names);
            Assert.DoesNotContain("T1MON", names);
            Assert.DoesNotContain("H1DAY", names);
        }

        [Fact]
        public void ZeusLiteOutputsHaveOnlyOutputOne()
        {
            var configuration = OneViewConfiguration.Create(c => new OutputsView(c, OutputsModelView.ZeusType.VD_LITE));

            var names = configuration.Data.Select(d => d.Name).ToList();
            Assert.Contains("OS1", names);
            Assert.DoesNotContain("OS2", names);
            Assert.DoesNotContain("OD2", names);
        }
    }
}
