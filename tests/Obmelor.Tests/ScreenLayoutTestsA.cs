using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Obmelor.SYLATO;
using Obmelor.TMC;
using Xunit;

namespace Obmelor.Tests
{
    /// <summary>
    /// The designer screens whose layout comes from their .resx: each opens under the display
    /// without an exception and leaves none of its visible controls with an empty size.
    /// </summary>
    public class ScreenLayoutTestsA
    {

        static readonly Dictionary<string, Func<Control>> Screens = new Dictionary<string, Func<Control>>
        {
            { "LogView", () => Hosted(dc => new LogView(dc, true, true, true)) },
            { "InputsView", () => Hosted(dc => new SYLATO.InputsView(dc, true)) },
            { "TemperatureView", () => Hosted(dc => new TemperatureView(dc, 2)) },
            { "IntercomButtonView", () => Descendant<SYLATO.IntercomButtonView>(Hosted(dc => new SYLATO.IntercomView(dc))) },
            { "SingleOutputView", () => Hosted(dc => new SingleOutputView(dc, 1, "", false)) },
            { "SYLATOTimerView", () => Hosted(dc => new SYLATOTimerView(dc, 2, true)) },
            { "SingleTimerView", () => Hosted(dc => new SingleTimerView(dc, 1, 2, true)) },
            { "SettingsWindow", () => new SettingsWindow() },
            { "DatePickerDialog", () => new DatePickerDialog(new DateTime(2024, 5, 17)) },
        };

        public static IEnumerable<object[]> ScreenNames
        {
            get { return Screens.Keys.Select(k => new object[] { k }); }
        }

        [Theory]
        [MemberData(nameof(ScreenNames))]
        public void ScreenOpensWithEveryVisibleControlSized(string screen)
        {
            Control control = Screens[screen]();
            Form form = control as Form;
            if (form == null)
            {
                form = new Form { ClientSize = new Size(800, 560) };
                control.Dock = DockStyle.Fill;
                form.Controls.Add(control);
            }
            using (form)
            {
                form.Show();
                Application.DoEvents();
                var empty = Visible(form).Where(c => c.Width <= 0 || c.Height <= 0)
                    .Select(c => c.Name + " " + c.Size).ToList();
                Assert.Empty(empty);
                form.Close();
            }
        }

        /// <summary>
        /// ServerSettingsWindow needs the main window, which this branch lacks, so its embedded
        /// resources are checked instead: every placed control has a size, and every text control
        /// a text.
        /// </summary>
        [Fact]
        public void ServerSettingsWindowResourcesPlaceEveryControl()
        {
            var set = new ResourceManager("Obmelor.ServerSettingsWindow", typeof(MainController).Assembly)
                .GetResourceSet(System.Globalization.CultureInfo.InvariantCulture, true, true);
            var values = set.Cast<DictionaryEntry>().ToDictionary(e => (string)e.Key, e => e.Value);
            string[] controls = { "groupBox1", "checkBoxSecondaryAddress", "checkBoxPrimaryAddress",
                "labelAddressSecondary", "label1", "buttonApply", "labelPort", "buttonTestDefault",
                "buttonTestSecondary", "textBoxAddressPrimary", "textBoxAddressSecondary",
                "buttonResetDefault", "buttonResetSecondary", "textBoxPort", "checkBoxEnableUpdates" };
            foreach (var name in controls)
            {
                Assert.True(values.ContainsKey(name + ".Location"), name);
                var size = (Size)values[name + ".Size"];
                Assert.True(size.Width > 0 && size.Height > 0, name);
                if (!name.StartsWith("textBox"))
                    Assert.False(string.IsNullOrEmpty(values[name + ".Text"] as string), name);
            }
        }

        static IEnumerable<Control> Visible(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (!c.Visible)
                    continue;
                yield return c;
                foreach (var child in Visible(c))
                    yield return child;
            }
        }

        static Control Hosted(Func<DeviceConfiguration, UserControl> factory)
        {
            return OneViewConfiguration.Create(factory).Tabs[0].Controls[0];
        }

        static T Descendant<T>(Control root) where T : Control
        {
            return root as T ?? root.Controls.Cast<Control>().Select(Descendant<T>).FirstOrDefault(c => c != null);
        }
    }
}
