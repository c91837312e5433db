using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Obmelor.SOLO;
using Xunit;

namespace Obmelor.Tests
{
    public class SoloViewTests
    {
        [Fact]
        public void SpinCodeEditedInTheGridReachesItsEntryAndCommand()
        {
            var configuration = OneViewConfiguration.Create(c => new SpinCodeView(c, 3, 2));
            // After this, codes left untouched give no command, as the last assertion checks.
            configuration.SetInitialData();

            using (Form form = Show(configuration))
                Edit(Grid(form).Rows[2].Cells["Code"], "4321");

            Assert.Equal("4321", configuration.Data.Single(d => d.Name == "SPIN3").Value);
            var commands = configuration.GetConfigurationCommands().Select(c => c.Command).ToList();
            Assert.Contains("SPIN3=4321;", commands);
            Assert.DoesNotContain("SPIN1=0;", commands);
        }

        [Fact]
        public void CounterAccessModeOpensTheCounterCellOnly()
        {
            using (Form form = Show(OneViewConfiguration.Create(c => new ExtendedSpinAccessView(c, 2))))
            {
                DataGridViewRow row = Grid(form).Rows[1];
                // Closed before the mode changes.
                Assert.True(row.Cells["Counter"].ReadOnly);

                // In counter mode only the counter cell opens; the time cells stay closed.
                Edit(row.Cells["AccessMode"], ExtendedSpinCodeData.AccessModeOptions.ElementAt(1)); // counter

                Assert.False(row.Cells["Counter"].ReadOnly);
                Assert.True(row.Cells["TimeMode"].ReadOnly);
                Assert.True(row.Cells["AccessTime"].ReadOnly);
            }
        }

        [Fact]
        public void CancelledOutputsDialogRestoresTheCodesOutputs()
        {
            var configuration = OneViewConfiguration.Create(c => new ExioSpinCodesView(c, 2, new[] { "A" }));
            var code = (ValuesArrayConfigurationData)configuration.Data.Single(d => d.Name == "SPIN1");
            // Joined into a string, so the comparison holds the values and not the array.
            string before = string.Join(",", code.ValuesArray);

            using (var dialog = new ExioSpinCodeOuputsView(configuration, 1, new[] { "A" }))
            {
                dialog.Show();
                Edit(Grid(dialog).Rows[1].Cells[3], true);
                Assert.NotEqual(before, string.Join(",", code.ValuesArray));
                // Closed without OK, as a cancel does.
                dialog.Close();
            }

            Assert.Equal(before, string.Join(",", code.ValuesArray));
        }

        [Fact]
        public void PinCodesResetKeepsTheNotificationTheDeviceTypeHas()
        {
            var configuration = OneViewConfiguration.Create(c => new PinAccessViewSolo(c, 10, 2, false, true));
            // This device type starts with PINN at 1, and the reset must leave it there.
            Assert.Equal("1", configuration.Data.Single(d => d.Name == "PINN").Value);

            using (Form form = Show(configuration))
                TestWindow.All(form).OfType<Button>().Single(b => b.Name == "buttonReset").PerformClick();

            Assert.Equal("1", configuration.Data.Single(d => d.Name == "PINN").Value);
        }

        [Fact]
        public void TheHotLineCaptionFollowsTheSelfUpdatingClock()
        {
            UiThread.Run(ui =>
            {
                var window = new TestWindow();
                new MainController(window).DeviceTypeChanged(DeviceConfiguration.SOLO, null, null, false);
                GroupBox hotLine = TestWindow.All(window.Tabs).OfType<GroupBox>().First(g => g.Name == "groupBoxTimeZone");

                // Set and cleared first, so the caption must follow each change and not only the
                // first.
                window.Entry("UDC").Value = "1";
                window.Entry("UDC").Value = "";
                Assert.Equal(Properties.Resources.HotLineSettingsSelfUpdatingClock, hotLine.Text);
                window.Entry("UDC").Value = "1";

                Assert.Equal(Properties.Resources.HotLineSettings, hotLine.Text);
                // With UDC at 1 the group's first control is enabled.
                Assert.True(hotLine.Controls[0].Enabled);
            });
        }

        private static Form Show(DeviceConfiguration configuration)
        {
            var tabs = new TabControl { Dock = DockStyle.Fill };
            // The first tab is moved into a new tab control, so its page is laid out in a shown
            // form.
            tabs.TabPages.Add(configuration.Tabs[0]);
            var form = new Form { Width = 1000, Height = 500 };
            form.Controls.Add(tabs);
            form.Show();
            return form;
        }

        /// <summary>
        /// Edits a cell as a user does: through its editing control.
        /// </summary>
        private static void Edit(DataGridViewCell cell, object value)
        {
            DataGridView grid = cell.DataGridView;
            grid.CurrentCell = cell;
            // True selects the whole text, so the new text replaces the old value.
            grid.BeginEdit(true);
            if (grid.EditingControl is ComboBox)
                ((ComboBox)grid.EditingControl).SelectedItem = value;
            else if (grid.EditingControl != null)
                grid.EditingControl.Text = (string)value;
            else
            {
                // A check box cell edits itself, as a click does.
                ((IDataGridViewEditingCell)cell).EditingCellFormattedValue = value;
                // Marks the cell changed, so EndEdit commits the new value.
                grid.NotifyCurrentCellDirty(true);
            }
            // Commits the value to the cell, and through it to the bound entry.
            grid.EndEdit();
        }

        private static DataGridView Grid(Control root)
        {
            // The first grid in depth order.
            return TestWindow.All(root).OfType<DataGridView>().First();
        }
    }
}
