/*
 * Checks that SYLATO views built through OneViewConfiguration.Create carry edits into the
 * configuration's Data and into the commands it sends. The timer checks cover which parameter
 * names a send leaves out, how the tabs change when the mode changes, and how holiday dates are
 * parsed. The mode switch is done with the view in a shown form, and Choose writes each combo box
 * pick through its first data binding.
 */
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

            // The model view of output 2 is taken from a static on SingleOutputView after the
            // configuration has been built.
            SingleOutputModelView output2 = SingleOutputView.Instance2;
            output2.OutputMode = SingleOutputModelView.OutputModes.ElementAt(1);
            output2.PulseDuration = 1;
            output2.OutputNormallyClosed = true;

            // The three settings are joined into one comma-separated OS2 value, and the same value
            // goes out as the command "OS2=1,2,1;".
            Assert.Equal("1,2,1", configuration.Data.Single(d => d.Name == "OS2").Value);
            Assert.Contains("OS2=1,2,1;", configuration.GetConfigurationCommands().Select(c => c.Command));
        }

        [Fact]
        public void TimersRemoteSendLeavesOutTheWeekdaysNotTicked()
        {
            var configuration = OneViewConfiguration.Create(c => new SYLATOTimerView(c, 2, false));

            // TUE is the one weekday not excluded, so T1TUE stays in. Holiday (H) names are left
            // out even though no H name is passed.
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
            // The VD_LITE type builds data for output 1 only.
            var configuration = OneViewConfiguration.Create(c => new OutputsView(c, OutputsModelView.ZeusType.VD_LITE));

            var names = configuration.Data.Select(d => d.Name).ToList();
            Assert.Contains("OS1", names);
            Assert.DoesNotContain("OS2", names);
            Assert.DoesNotContain("OD2", names);
        }

        [Fact]
        public void TimerGoesFromWeekToDayModeWithALaterDayTabOpen()
        {
            var configuration = OneViewConfiguration.Create(c => new SingleTimerView(c, 1, 2, false));
            var view = (SingleTimerView)configuration.Tabs[0].Controls[0];
            // The mode combo box is found by name among all nested controls.
            ComboBox mode = TestWindow.All(view).OfType<ComboBox>().First(c => c.Name == "comboBoxTimerMode");
            // The view is hosted in a shown form so that focus and data binding act as they do on
            // screen.
            using (var form = new Form())
            {
                form.Controls.Add(view);
                form.Show();
                Choose(mode, 1);
                view.TabControl.SelectedIndex = 2;

                // Going back to mode 0 while tab index 2 is selected must leave only the Daily tab
                // and set T1MOD to "0".
                Choose(mode, 0);

                Assert.Equal(new[] { Properties.Resources.Daily }, view.TabControl.TabPages.Cast<TabPage>().Select(p => p.Text));
                Assert.Equal("0", configuration.Data.Single(d => d.Name == "T1MOD").Value);
            }
        }

        [Fact]
        public void AHolidayOnThe29thOfFebruaryIsReadInAnyYear()
        {
            var configuration = OneViewConfiguration.Create(c => new SingleTimerView(c, 1, 2, true));
            var view = (SingleTimerView)configuration.Tabs[0].Controls[0];

            // 29.02 is valid only in leap years, yet it is read whatever the current year.
            configuration.ParseConfiguration(";H1DAY=24.12,29.02;", false);

            Assert.Equal(new[] { "29.02", "24.12" }, view.Presenter.ModelView.Holidays.Select(h => h.Day));
        }

        /// <summary>A choice in the drop-down with the focus in it, written as the presenter writes it.</summary>
        static void Choose(ComboBox combo, int index)
        {
            // Pending messages are handled first so that the Focus call takes effect.
            Application.DoEvents();
            combo.Focus();
            combo.SelectedIndex = index;
            // The pick is pushed to the bound source now rather than waiting for the binding's own
            // update.
            combo.DataBindings[0].WriteValue();
        }
    }
}
