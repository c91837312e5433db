using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Obmelor.Properties;
using Xunit;

namespace Obmelor.Tests
{
    /// <summary>
    /// The whole main window measures much text; Mono's drawing library (libgdiplus) is not safe
    /// to use from several threads at once, so these tests run alone, after the others.
    /// </summary>
    [CollectionDefinition("Main window", DisableParallelization = true)]
    public class MainWindowCollection
    {
    }

    [Collection("Main window")]
    public class MainWindowTests
    {
        /// <summary>
        /// The main window with its message boxes recorded (by caption) and answered No, and its
        /// file dialogs cancelled, so no modal box stops a test.
        /// </summary>
        class ObservedWindow : MainWindow
        {
            public readonly List<string> Asked = new List<string>();

            public IDeviceModel DeviceModel
            {
                get { return Model; }
            }

            protected override DialogResult ShowMessage(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
            {
                Asked.Add(caption);
                return buttons == MessageBoxButtons.OK ? DialogResult.OK : DialogResult.No;
            }

            protected override string ChooseFile(FileDialog dialog)
            {
                dialog.Dispose();
                return null;
            }
        }

        /// <summary>A menu, tool bar or status strip item of the window.</summary>
        static T Item<T>(Form window, string name) where T : ToolStripItem
        {
            return window.Controls.OfType<ToolStrip>().SelectMany(strip => strip.Items.Find(name, true)).OfType<T>().Single();
        }

        static T Child<T>(Form window, string name) where T : Control
        {
            return window.Controls.Find(name, true).OfType<T>().Single();
        }

        static IEnumerable<Binding> Bindings(Control control)
        {
            return control.DataBindings.Cast<Binding>().Concat(control.Controls.Cast<Control>().SelectMany(Bindings));
        }

        static TabPage[] Pages(Form window)
        {
            return Child<TabControl>(window, "deviceTabs").TabPages.Cast<TabPage>().ToArray();
        }

        [Fact]
        public void ShowsTheDefaultTypesTabsAndSwapsThemWhenAnotherTypeIsChosen()
        {
            UiThread.Run(ui =>
            {
                using (var window = new ObservedWindow())
                {
                    window.Show();
                    IDeviceModel model = window.DeviceModel;
                    Assert.Equal(DeviceConfiguration.ConfigurationTypes[0], model.DeviceTypeName);
                    TabPage[] before = Pages(window);
                    Assert.Equal(model.Tabs, before);
                    // An unsaved configuration would make the controller ask with a message box.
                    Assert.True(model.ConfigurationSaved);

                    Item<ToolStripComboBox>(window, "deviceTypeBox").SelectedItem = DeviceConfiguration.SYLATO2_PLUS;

                    Assert.Equal(DeviceConfiguration.SYLATO2_PLUS, model.DeviceTypeName);
                    Assert.Equal(model.Tabs, Pages(window));
                    Assert.Empty(before.Intersect(Pages(window)));
                    // Every bound control of the new tabs shows its value.
                    Assert.All(Pages(window).SelectMany(Bindings), binding => Assert.NotNull(binding.BindingManagerBase));
                    Assert.Empty(window.Asked);
                }
            });
        }

        [Fact]
        public void ConnectThroughTheWindowShowsTheDeviceInfoAndAsksToRead()
        {
            UiThread.Run(ui =>
            {
                Settings.Default.Protocol = (int)Protocol.USB;
                using (var device = new DeviceStandIn("--type", "\"" + DeviceConfiguration.SYLATO2_PLUS + "\"", "--fw", "3.5.2"))
                using (var window = new ObservedWindow())
                {
                    window.Show();
                    Assert.True(window.DeviceModel.ConfigurationSaved);
                    Item<ToolStripComboBox>(window, "portBox").Text = device.Port;
                    Item<ToolStripButton>(window, "connectButton").PerformClick();

                    ui.Until(() => window.Asked.Contains(Resources.ReadConfigurationCaption));
                    Assert.Equal(DeviceConfiguration.SYLATO2_PLUS, Child<Label>(window, "infoName").Text);
                    Assert.Equal("3.5.2", Child<Label>(window, "infoFirmware").Text);
                    Assert.Equal("356938035643809", Child<Label>(window, "infoDeviceImei").Text);
                    Assert.Equal(DeviceConfiguration.SYLATO2_PLUS, Item<ToolStripComboBox>(window, "deviceTypeBox").SelectedItem);
                    Assert.Equal(window.DeviceModel.Tabs, Pages(window));

                    Item<ToolStripButton>(window, "disconnectButton").PerformClick();
                    Assert.False(window.DeviceModel.Connected);
                }
            });
        }

        [Fact]
        public void BuiltUnderGermanTheWindowShowsGermanMenus()
        {
            UiThread.Run(ui =>
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("de");
                using (var window = new ObservedWindow())
                    Assert.Equal(new[] { "&Datei", "&Gerät" }, window.Controls.OfType<MenuStrip>().Single().Items.Cast<ToolStripItem>().Take(2).Select(item => item.Text));
            });
        }
    }
}
