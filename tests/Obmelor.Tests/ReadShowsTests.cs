using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Obmelor.Tests
{
    public class ReadShowsTests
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

        [Fact]
        public void ValuesReadFromTheDeviceShowInTheTabs()
        {
            UiThread.Run(ui =>
            {
                var window = new TestWindow();
                var controller = new MainController(window);
                controller.DeviceTypeChanged(DeviceConfiguration.SYLATO2_PLUS, null, null, false);
                var form = new Form { Size = new System.Drawing.Size(1000, 700) };
                window.Tabs.Dock = DockStyle.Fill;
                form.Controls.Add(window.Tabs);
                form.Show();
                var model = window.Model;
                var inputs = model.Tabs.First(t => t.Text == Obmelor.Properties.Resources.Inputs);
                window.Tabs.SelectedTab = inputs;
                Application.DoEvents();
                var delay = Find<NumericUpDown>(inputs, n => n.Name == "numericUpDownInput1Delay");
                Assert.NotNull(delay);
                model.Configuration.ParseConfiguration(";ID1=33;", false);
                Application.DoEvents();
                Assert.Equal(33, delay.Value);
                form.Close();
            });
        }
    }
}
