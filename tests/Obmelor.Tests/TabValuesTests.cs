using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Obmelor.Tests
{
    /// <summary>
    /// What the user chooses in a tab reaches the data that is saved.
    /// </summary>
    public class TabValuesTests
    {
        /// <summary>The model's tabs in a shown form, with the named tab selected.</summary>
        internal static TabPage Shown(TestWindow window, string tab)
        {
            var form = new Form { Size = new System.Drawing.Size(1000, 700) };
            window.Tabs.Dock = DockStyle.Fill;
            form.Controls.Add(window.Tabs);
            form.Show();
            window.Tabs.SelectedTab = window.Model.Tabs.First(t => t.Text == tab);
            Application.DoEvents();
            return window.Tabs.SelectedTab;
        }

        [Fact]
        public void ADropDownChoiceReachesTheSavedFile()
        {
            UiThread.Run(ui =>
            {
                var window = new TestWindow();
                var controller = new MainController(window);
                controller.DeviceTypeChanged(DeviceConfiguration.SOLO, null, null, false);
                ComboBox input1 = TestWindow.All(Shown(window, Properties.Resources.Outputs)).OfType<ComboBox>().First(c => c.DataSource != null);

                // Chosen as a user chooses: the choice is committed.
                input1.SelectedIndex = 2;
                typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(input1, new object[] { EventArgs.Empty });
                Assert.Equal("2", window.Entry("OD1").Value);
                string file = Path.GetTempFileName();
                controller.SaveConfiguration(file);

                using (DeviceConfiguration saved = DeviceConfiguration.LoadDeviceConfiguration(file))
                    Assert.Equal("2", saved.DataFromFile.Single(d => d.Name == "OD1").Value);
            });
        }
    }
}
