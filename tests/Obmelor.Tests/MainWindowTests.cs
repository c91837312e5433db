using System.Collections.Generic;
using System.Linq;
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

    /// <summary>
    /// Runs in the collection above, so never at the same time as another test.
    /// </summary>
    [Collection("Main window")]
    public class MainWindowTests
    {
        /// <summary>
        /// The main window with its message boxes recorded (by caption) and answered with Answer,
        /// and its file dialogs cancelled, so no modal box stops a test.
        /// </summary>
        class ObservedWindow : MainWindow
        {
            /// <summary>
            /// The caption of every message box shown, in order; the tests check which boxes came
            /// up by caption alone.
            /// </summary>
            public readonly List<string> Asked = new List<string>();
            /// <summary>
            /// Given to every box that has more than an OK button; No unless a test sets it.
            /// </summary>
            public DialogResult Answer = DialogResult.No;

            public IDeviceModel DeviceModel
            {
                // Lets the tests read the model behind the window.
                get { return Model; }
            }

            protected override DialogResult ShowMessage(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
            {
                Asked.Add(caption);
                // An OK-only box has one possible answer, so it gets OK whatever Answer holds.
                return buttons == MessageBoxButtons.OK ? DialogResult.OK : Answer;
            }

            protected override string ChooseFile(FileDialog dialog)
            {
                // Disposed here because it is never shown; null is the cancelled choice.
                dialog.Dispose();
                return null;
            }
        }

        /// <summary>A menu, tool bar or status strip item of the window.</summary>
        static T Item<T>(Form window, string name) where T : ToolStripItem
        {
            // Searches every strip of the window, menus included, with their drop-downs to any
            // depth; Single throws unless exactly one item has the name.
            return window.Controls.OfType<ToolStrip>().SelectMany(strip => Items(strip.Items)).OfType<T>().Single(item => item.Name == name);
        }

        static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
        {
            // Each item comes before its own drop-down items, depth first; items without a
            // drop-down add nothing more.
            return items.Cast<ToolStripItem>().SelectMany(item => new[] { item }.Concat(
                item is ToolStripDropDownItem ? Items(((ToolStripDropDownItem)item).DropDownItems) : Enumerable.Empty<ToolStripItem>()));
        }

        static T Child<T>(Form window, string name) where T : Control
        {
            // Searches all descendants; Single throws unless exactly one control of type T has the
            // name.
            return window.Controls.Find(name, true).OfType<T>().Single();
        }

        static NumericUpDown Delay(Form window)
        {
            // Null while no delay box exists yet, where Child would throw.
            return TestWindow.All(window).OfType<NumericUpDown>().FirstOrDefault(n => n.Name == "numericUpDownInput1Delay");
        }

        static TabPage[] Pages(Form window)
        {
            return Child<TabControl>(window, "deviceTabs").TabPages.Cast<TabPage>().ToArray();
        }

        [Fact]
        public void StartOpensTheMainWindowInTheSavedLanguageWithTheTerminalAsItWasLeft()
        {
            UiThread.Run(ui =>
            {
                // Settings.Default is shared by every test in the process, so these values outlive
                // the test; only Language is put back below.
                Settings.Default.FirstLaunch = false;
                Settings.Default.LastUpdateSearch = System.DateTime.Now;
                // German, checked below by the text of the first menu.
                Settings.Default.Language = "de";
                // The terminal item's check mark must show this saved value.
                Settings.Default.ShowLog = true;
                try
                {
                    // The context opens the main window itself; the window is found below among
                    // the open forms.
                    new ObmelorContext();
                    using (MainWindow window = Application.OpenForms.OfType<MainWindow>().Single())
                    {
                        Assert.True(window.Visible);
                        // The "&" marks the access key of the file menu.
                        Assert.Equal("&Datei", window.Controls.OfType<MenuStrip>().Single().Items[0].Text);
                        Assert.True(Item<ToolStripMenuItem>(window, "terminalItem").Checked);
                    }
                }
                finally
                {
                    // Put back even when an assertion fails, so no later test starts in German.
                    Settings.Default.Language = "";
                }
            });
        }

        [Fact]
        public void EveryTypeChosenOfflineShowsItsTabs()
        {
            UiThread.Run(ui =>
            {
                using (var window = new ObservedWindow())
                {
                    window.Show();
                    foreach (string type in DeviceConfiguration.ConfigurationTypes.Reverse())
                    {
                        // Setting the selected item raises the box's change event, as a user's
                        // choice does.
                        Item<ToolStripComboBox>(window, "deviceTypeBox").SelectedItem = type;
                        Assert.Equal(type, window.DeviceModel.DeviceTypeName);
                        Assert.NotEmpty(Pages(window));
                        // The pages shown must be the model's tabs, in the same order.
                        Assert.Equal(window.DeviceModel.Tabs, Pages(window));
                    }
                    // A type chosen offline has its defaults, saved, so nothing was asked.
                    Assert.Empty(window.Asked);
                }
            });
        }

        [Fact]
        public void ConnectShowsTheDeviceInfoAndReadsTheConfigurationIntoTheTabs()
        {
            UiThread.Run(ui =>
            {
                Settings.Default.Protocol = (int)Protocol.USB;
                // Yes accepts the offer to read the configuration after connecting, which the wait
                // below depends on.
                using (var window = new ObservedWindow { Answer = DialogResult.Yes })
                using (var device = new DeviceStandIn("--type", "\"" + DeviceConfiguration.SYLATO2_PLUS + "\"", "--fw", "3.5.2",
                    "--config", DeviceStandIn.Configuration(DeviceConfiguration.SYLATO2_PLUS, "ID1=33")))
                {
                    window.Show();
                    Item<ToolStripComboBox>(window, "portBox").Text = device.Port;
                    Item<ToolStripButton>(window, "connectButton").PerformClick();

                    // Waits for both: the read question was asked and the read value reached the
                    // delay box.
                    ui.Until(() => window.Asked.Contains(Resources.ReadConfigurationCaption) && Delay(window).Value == 33);
                    Assert.Equal(DeviceConfiguration.SYLATO2_PLUS, Child<Label>(window, "infoName").Text);
                    Assert.Equal("3.5.2", Child<Label>(window, "infoFirmware").Text);
                }
            });
        }

        [Fact]
        public void ChangingTheProtocolSavesItAndRestartsTheProgram()
        {
            UiThread.Run(ui =>
            {
                // Starts from USB, so choosing SMS is a change of protocol.
                Settings.Default.Protocol = (int)Protocol.USB;
                using (var window = new ObservedWindow { Answer = DialogResult.Yes })
                {
                    bool restarted = false;
                    // The event stands in for the restart the window asks for.
                    window.ConnectionProtocolChanged += () => restarted = true;
                    Item<ToolStripMenuItem>(window, "smsItem").PerformClick();

                    Assert.Equal((int)Protocol.SMS, Settings.Default.Protocol);
                    Assert.True(restarted);
                    // Put back for the tests that follow; this is skipped if an assertion above
                    // fails.
                    Settings.Default.Protocol = (int)Protocol.USB;
                }
            });
        }

        [Fact]
        public void TheTerminalShowsTheTrafficAndItsVisibilityIsSaved()
        {
            UiThread.Run(ui =>
            {
                using (var window = new ObservedWindow())
                {
                    window.Show();
                    // True marks text sent to the device and false text received, as the "> " and
                    // "< " prefixes expected below show.
                    window.PrintToTerminal(";INFO;\r\n", true);
                    window.PrintToTerminal("SOLO\r\nOK\r\n", false);
                    Application.DoEvents();
                    // The box keeps "\n" alone for each "\r\n": ";INFO;\r\n" becomes "> ;INFO;\n".
                    Assert.Equal("> ;INFO;\n< SOLO\nOK\n", Child<RichTextBox>(window, "terminalBox").Text);

                    // Hidden first, so the click that shows the terminal must save true.
                    Settings.Default.ShowLog = false;
                    Item<ToolStripMenuItem>(window, "terminalItem").PerformClick();
                    Assert.True(Settings.Default.ShowLog);
                }
            });
        }

        [Fact]
        public void ChoosingAnotherLanguageSavesIt()
        {
            UiThread.Run(ui =>
            {
                Settings.Default.Language = "";
                using (var settings = new SettingsWindow())
                {
                    settings.Show();
                    // Index 1 is the language saved as "de", as the assertion below requires.
                    var languages = (ComboBox)settings.Controls.Find("comboBox1", true).Single();
                    languages.SelectedIndex = 1;
                    ((Button)settings.Controls.Find("buttonOK", true).Single()).PerformClick();

                    Assert.Equal(DialogResult.OK, settings.DialogResult);
                    Assert.Equal("de", Settings.Default.Language);
                }
                // Not in a finally, so a failed assertion leaves German behind.
                Settings.Default.Language = "";
            });
        }

        [Fact]
        public void ServerSettingsApplySavesTheUpdateAddresses()
        {
            UiThread.Run(ui =>
            {
                Settings.Default.UrlSecondaryDisabled = false;
                // The primary address is set beforehand; Apply must keep it while saving the
                // secondary address and the port.
                Settings.Default.UrlAddressPrimary = "http://updates.example/own/";
                Settings.Default.UrlAddressSecondary = "";
                using (var window = new ObservedWindow())
                using (var server = new ServerSettingsWindow(window))
                {
                    server.Show();
                    server.Controls.Find("textBoxAddressSecondary", true).Single().Text = "http://127.0.0.1";
                    server.Controls.Find("textBoxPort", true).Single().Text = "80";
                    ((Button)server.Controls.Find("buttonApply", true).Single()).PerformClick();

                    Assert.Equal("http://updates.example/own/", Settings.Default.UrlAddressPrimary);
                    Assert.Equal("http://127.0.0.1", Settings.Default.UrlAddressSecondary);
                    Assert.Equal("80", Settings.Default.UrlPort);
                }
            });
        }
    }
}
