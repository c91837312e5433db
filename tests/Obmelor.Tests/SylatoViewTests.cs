using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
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
        public void ZeusLiteOutputsHaveOnlyOutputOne()
        {
            var configuration = OneViewConfiguration.Create(c => new OutputsView(c, OutputsModelView.ZeusType.VD_LITE));

            var names = configuration.Data.Select(d => d.Name).ToList();
            Assert.Contains("OS1", names);
            Assert.DoesNotContain("OS2", names);
            Assert.DoesNotContain("OD2", names);
        }

        [Fact]
        public void TimerRangesKeepTheirTextLayoutAndOverlapOnlyWhenTheyShareTime()
        {
            List<TimerRange> ranges = SingleTimerGridModelView.Parse("08:00-12:00,junk,13:00-17:30");

            Assert.Equal("08:00-12:00,13:00-17:30", SingleTimerGridModelView.Format(ranges));
            Assert.True(SingleTimerGridModelView.Overlaps(ranges[1], SingleTimerGridModelView.Parse("17:00-18:00")));
            Assert.False(SingleTimerGridModelView.Overlaps(ranges[0], SingleTimerGridModelView.Parse("12:00-13:00")));
        }

        [Theory]
        [InlineData("DAY", 0, true)]
        [InlineData("DAY", 1, false)]
        [InlineData("MON", 0, false)]
        [InlineData("SUN", 1, true)]
        [InlineData("HOL", 0, true)]
        public void TimerGridIsEditableOnlyForTheKindsOfDayTheModeUses(string appendix, int mode, bool used)
        {
            Assert.Equal(used, SingleTimerGridPresenter.IsUsedInMode(appendix, mode));
        }

        [Fact]
        public void LocalLayoutHidesTheRemoteColumnAndRemoteLayoutRestoresIt()
        {
            var panel = new TableLayoutPanel { ColumnCount = 2 };
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120));
            var settings = new GroupBox();
            var remote = new GroupBox();
            panel.Controls.Add(settings, 0, 0);
            panel.Controls.Add(remote, 1, 0);

            LogAppereance.LocalWindow(panel);
            LogAppereance.LocalWindow(panel);
            Assert.False(remote.Visible);
            Assert.True(settings.Visible);
            Assert.Equal(0, panel.ColumnStyles[1].Width);

            LogAppereance.RemoteWindow(panel);
            Assert.True(remote.Visible);
            Assert.Equal(SizeType.Absolute, panel.ColumnStyles[1].SizeType);
            Assert.Equal(120, panel.ColumnStyles[1].Width);
        }
    }
}
