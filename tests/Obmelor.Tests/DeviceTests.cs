using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DeviceConnector;
using Xunit;

namespace Obmelor.Tests
{
    /// <summary>
    /// The jobs done with a device on the USB serial line, through the controller as the main
    /// window drives it, against the device stand-in.
    /// </summary>
    public class DeviceTests
    {
        const string Type = DeviceConfiguration.SYLATO2_PLUS;

        /// <summary>
        /// Runs test with the device stand-in (started with options) connected as the tool bar
        /// connects it; the window has offered to read, and its terminal is cleared.
        /// </summary>
        static void Connected(Action<UiThread, TestWindow, MainController> test, params string[] options)
        {
            UiThread.Run(ui =>
            {
                var window = new TestWindow();
                using (var device = new DeviceStandIn(new[] { "--type", "\"" + Type + "\"" }.Concat(options).ToArray()))
                {
                    var controller = new MainController(window);
                    controller.Connect(device.Port, Protocol.USB);
                    ui.Until(() => window.ReadConfigPrompts == 1);
                    // Clearing after the read prompt leaves only what the test itself causes in
                    // Sent and Terminal. The exact match on Sent in the info test depends on this.
                    window.Terminal.Clear();
                    test(ui, window, controller);
                }
            });
        }

        [Fact]
        public void AValueStillInItsBoxIsSent()
        {
            Connected((ui, window, controller) =>
            {
                var delay = TestWindow.All(TabValuesTests.Shown(window, Properties.Resources.Inputs)).OfType<System.Windows.Forms.NumericUpDown>()
                    .Single(n => n.Name == "numericUpDownInput1Delay");

                // Typed into the box, which is not left: the send is started from the tool bar.
                delay.Controls.OfType<System.Windows.Forms.TextBox>().Single().Text = "7";
                controller.SendConfiguration();
                // Waiting for OperationsEnabled lets the send finish before Sent is checked.
                ui.Until(() => controller.OperationsEnabled);

                Assert.Contains(";ID1=7;", window.Sent);
            });
        }

        [Fact]
        public void RebootingTheSystemDisconnects()
        {
            Connected((ui, window, controller) =>
            {
                controller.RebootSystem();
                // Both conditions are waited for, so the check runs only once the reboot has
                // disconnected the model and the operation is over.
                ui.Until(() => !window.Model.Connected && !window.Model.OperationInProgress);
                Assert.Contains(";RST;", window.Sent);
            });
        }

        [Fact]
        public void RebootingTheGsmModuleKeepsTheDeviceConnected()
        {
            Connected((ui, window, controller) =>
            {
                controller.RebootGsm();
                // Asked for while the reboot is under way: read once it is done.
                var log = new LogReader();
                controller.ReadLogInfo(log);
                // One reply to the log read shows that the controller carried out the read after
                // the GSM reboot.
                ui.Until(() => log.Replies.Count == 1);
                Assert.Contains(";GSMRST;", window.Sent);
                Assert.True(window.Model.Connected);
            });
        }

        [Fact]
        public void ClearingTheSdCardEmptiesTheLog()
        {
            Connected((ui, window, controller) =>
            {
                controller.ClearDeviceSD();
                ui.Until(() => controller.OperationsEnabled);

                var log = new LogReader();
                controller.ReadLogInfo(log);
                ui.Until(() => log.Replies.Count == 1);
                Assert.Contains(";SDCLR;", window.Sent);
                Assert.Contains("NO LOG Entries", log.Replies[0]);
            }, "--log", "5");
        }

        [Fact]
        public void RefreshingTheInfoAsksTheDeviceAgain()
        {
            Connected((ui, window, controller) =>
            {
                controller.ReadLocalInfo();
                ui.Until(() => !window.Model.OperationInProgress && window.Sent != "");
                // Sent is exactly the info request with its "> " prefix, since nothing else was
                // written after the clear.
                Assert.Equal("> " + Connector.INFO_REQUEST + Connector.REQUEST_END, window.Sent);
            });
        }

        [Fact]
        public void ALogRangeTypedInItsBoxesReadsTheEventsFromTheFirstToTheLast()
        {
            Connected((ui, window, controller) =>
            {
                var log = TestWindow.All(TabValuesTests.Shown(window, Properties.Resources.Log)).ToList();
                // The from-to radio button makes the two boxes the range that Read uses.
                log.OfType<RadioButton>().Single(r => r.Name == "radioButtonLogFromTo").Checked = true;
                // Typed into the boxes, which are not left: Read is clicked at once, for a second
                // range too.
                foreach (string[] range in new[] { new[] { "3", "8" }, new[] { "2", "7" } })
                {
                    // The terminal is cleared for each range, so the events counted below come
                    // only from the second read.
                    window.Terminal.Clear();
                    log.Single(c => c.Name == "numericUpDownFrom").Controls.OfType<TextBox>().Single().Text = range[0];
                    log.Single(c => c.Name == "numericUpDownTo").Controls.OfType<TextBox>().Single().Text = range[1];
                    log.OfType<Button>().Single(b => b.Name == "buttonRead").PerformClick();
                    // A range is done once operations are enabled again and some terminal line
                    // holds an event.
                    ui.Until(() => controller.OperationsEnabled && window.Terminal.Any(t => t.Contains(";EVN")));
                }

                Assert.Contains(";PLOG=2,7;", window.Sent);
                string events = string.Concat(window.Terminal.Where(t => t.StartsWith("< ")));
                // Received lines start with "< ". From 2 to 7 is 6 events, and splitting on ";EVN"
                // gives one more piece than there are events.
                Assert.Equal(6, events.Split(new[] { ";EVN" }, StringSplitOptions.None).Length - 1);
            }, "--log", "12");
        }

        [Fact]
        public void TheLogTabOpensAfterAReadWhoseReplyHoldsNoEventCount()
        {
            Connected((ui, window, controller) =>
            {
                controller.ReadConfiguration();
                ui.Until(() => controller.OperationsEnabled && window.Terminal.Any(t => t.Contains("NO LOG Entries")));

                var to = TestWindow.All(TabValuesTests.Shown(window, Properties.Resources.Log)).OfType<NumericUpDown>().Single(n => n.Name == "numericUpDownTo");
                // With "--log", "0" the reply carries "NO LOG Entries" rather than a count, and
                // the To box then holds 2.
                Assert.Equal(2, to.Value);
            }, "--log", "0");
        }

        [Fact]
        public void AReadThatPutsATimerInWeekModeKeepsMondayAsRead()
        {
            Connected((ui, window, controller) =>
            {
                TabValuesTests.Shown(window, Properties.Resources.TimerManagement);
                controller.ReadConfiguration();
                // The read is over once T1MOD reaches "1", and T1MON must still hold the value
                // read with it. The timer tab is shown during the read.
                ui.Until(() => controller.OperationsEnabled && window.Entry("T1MOD").Value == "1");

                Assert.Equal("07:30-09:00", window.Entry("T1MON").Value);
            }, "--config", DeviceStandIn.Configuration(Type, "T1MOD=1", "T1MON=07:30-09:00"));
        }

        [Fact]
        public void SavedConfigurationLoadsBackWithItsTypeAndValues()
        {
            UiThread.Run(ui =>
            {
                var window = new TestWindow();
                var controller = new MainController(window);
                // DeviceStandIn.Configuration gives a configuration file of this type with CLP3
                // set to 0777.
                controller.LoadConfiguration(DeviceStandIn.Configuration(Type, "CLP3=0777"));
                string copy = Path.GetTempFileName();
                controller.SaveConfiguration(copy);
                // Switching to TMC1 first means the reload must bring back both the type and the
                // values from the file.
                controller.DeviceTypeChanged(DeviceConfiguration.TMC1, null, null, false);

                controller.LoadConfiguration(copy);
                Assert.Equal(Type, window.Model.DeviceTypeName);
                Assert.Equal("0777", window.Entry("CLP3").Value);
                Assert.True(window.Model.ConfigurationSaved);
            });
        }

        [Fact]
        public void AnOpenedConfigurationSavedAgainKeepsItsVersion()
        {
            UiThread.Run(ui =>
            {
                var window = new TestWindow();
                var controller = new MainController(window);
                string file = Path.GetTempFileName();
                // A SOLO configuration is saved with version 3.5.2. Loading it and saving it again
                // through the controller must keep that version.
                using (DeviceConfiguration read = DeviceConfiguration.CreateType(new DeviceType(DeviceConfiguration.SOLO, "3.5.2", null, false)))
                    DeviceConfiguration.SaveDeviceConfiguration(file, "3.5.2", read);

                controller.LoadConfiguration(file);
                controller.SaveConfiguration(file);
                using (DeviceConfiguration saved = DeviceConfiguration.LoadDeviceConfiguration(file))
                    Assert.Equal("3.5.2", saved.ConfigVersion);
            });
        }

        [Fact]
        public void DeviceThatDoesNotAnswerLeavesTheModelDisconnected()
        {
            UiThread.Run(ui =>
            {
                var window = new TestWindow();
                var controller = new MainController(window);
                using (var far = new PseudoTerminal())
                {
                    controller.Connect(far.SlaveName, Protocol.USB);
                    // The far end never answers, and the wait allows up to 30000 for the connect
                    // attempt to give up.
                    ui.Until(() => !window.Model.OperationInProgress, 30000);
                    Assert.False(window.Model.Connected);
                    Assert.True(window.Connectivity);
                    // Connectivity stays true, and the window was never asked to prompt for a
                    // read.
                    Assert.Equal(0, window.ReadConfigPrompts);
                }
            });
        }
    }
}
