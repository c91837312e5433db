using System.IO;
using System.Linq;
using System.Windows.Forms;
using DeviceConnector;
using Xunit;

namespace Obmelor.Tests
{
    /// <summary>
    /// The tabs show what is read, and what the user chooses or types in them reaches the data
    /// that is saved and sent.
    /// </summary>
    public class TabValuesTests
    {
        static T Find<T>(Control root, System.Func<T, bool> match) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                if (c is T && match((T)c)) return (T)c;
                var inner = Find(c, match);
                if (inner != null) return inner;
            }
            return null;
        }

        /// <summary>The model's tabs in a shown form, with the named tab selected.</summary>
        static TabPage Shown(TestWindow window, string tab)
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
        public void ValuesReadFromTheDeviceShowInTheTabs()
        {
            UiThread.Run(ui =>
            {
                var window = new TestWindow();
                var controller = new MainController(window);
                controller.DeviceTypeChanged(DeviceConfiguration.SYLATO2_PLUS, null, null, false);
                var delay = Find<NumericUpDown>(Shown(window, Properties.Resources.Inputs), n => n.Name == "numericUpDownInput1Delay");
                Assert.NotNull(delay);
                window.Model.Configuration.ParseConfiguration(";ID1=33;", false);
                Application.DoEvents();
                Assert.Equal(33, delay.Value);
            });
        }

        [Fact]
        public void ADropDownChoiceReachesTheSavedFile()
        {
            UiThread.Run(ui =>
            {
                var window = new TestWindow();
                var controller = new MainController(window);
                controller.DeviceTypeChanged(DeviceConfiguration.SOLO, null, null, false);
                ComboBox input1 = Find<ComboBox>(Shown(window, Properties.Resources.Outputs), c => c.DataSource != null);

                input1.SelectedIndex = 2;
                Assert.Equal("2", window.Model.Configuration.Data.Single(d => d.Name == "OD1").Value);
                string file = Path.GetTempFileName();
                controller.SaveConfiguration(file);

                using (DeviceConfiguration saved = DeviceConfiguration.LoadDeviceConfiguration(file))
                    Assert.Equal("2", saved.DataFromFile.Single(d => d.Name == "OD1").Value);
            });
        }

        [Fact]
        public void AValueStillInItsBoxReachesSend()
        {
            UiThread.Run(ui =>
            {
                var window = new TestWindow();
                var controller = new MainController(window);
                using (var device = new DeviceStandIn("--type", "\"" + DeviceConfiguration.SYLATO2_PLUS + "\""))
                {
                    controller.Connect(device.Port, Protocol.USB);
                    ui.Until(() => window.ReadConfigPrompts == 1);
                    controller.ReadConfiguration();
                    ui.Until(() => controller.OperationsEnabled);
                    var delay = Find<NumericUpDown>(Shown(window, Properties.Resources.Inputs), n => n.Name == "numericUpDownInput1Delay");

                    // Typed into the box, which is not left: the send is started from the tool bar.
                    delay.Controls.OfType<TextBox>().Single().Text = "7";
                    window.Terminal.Clear();
                    controller.SendConfiguration();
                    ui.Until(() => controller.OperationsEnabled);

                    Assert.Contains(";ID1=7;", string.Concat(window.Terminal.Where(t => t.StartsWith("> "))));
                }
            });
        }
    }
}
