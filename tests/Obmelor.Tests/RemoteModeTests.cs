using System;
using System.IO;
using System.Linq;
using DeviceConnector;
using Obmelor.Properties;
using Obmelor.SYLATO;
using Xunit;

namespace Obmelor.Tests
{
    /// <summary>
    /// Remote mode: the device far away, reached by SMS through the modem stand-in.
    /// </summary>
    public class RemoteModeTests
    {
        const string Type = DeviceConfiguration.SOLO;
        const string Phone = "+38640111222";

        /// <summary>
        /// Dated now, so the count is taken as today's count.
        /// </summary>
        static void SetSmsCount(int sent)
        {
            Settings.Default.SentMessages = sent;
            Settings.Default.DateSet = true;
            Settings.Default.MessageDate = DateTime.Now;
        }

        /// <summary>
        /// Runs test with the modem stand-in (started with the options given) connected as the
        /// tool bar connects it, by a new controller unless one is given; the remote info read is
        /// done.
        /// </summary>
        static void Connected(Action<UiThread, TestWindow, MainController> test, Func<string[]> options = null, Func<TestWindow, MainController> controller = null)
        {
            UiThread.Run(ui =>
            {
                var window = new TestWindow();
                // A given controller is built by the test, so it can set the window up before
                // connecting.
                MainController main = controller == null ? new MainController(window) : controller(window);
                // Built inside the run, on the UI thread.
                string[] more = options == null ? new string[0] : options();
                using (var modem = new DeviceStandIn(new[] { "--modem", "--phone", Phone, "--type", Type }.Concat(more).ToArray()))
                {
                    // Each test starts with no SMS counted as sent today.
                    SetSmsCount(0);
                    Settings.Default.RemotePhoneNumber = Phone;
                    main.Connect(modem.Port, Protocol.SMS);
                    // Connected means remote mode is on and the remote info read has ended.
                    ui.Until(() => main.RemoteModeEnabled && !window.Model.OperationInProgress);
                    test(ui, window, main);
                }
            });
        }

        [Fact]
        public void RemoteInfoShowsTheFarDeviceAndItsTabs()
        {
            Connected((ui, window, controller) =>
            {
                Assert.Equal(Type, window.Model.NameRemote);
                Assert.Equal(Type, window.Model.DeviceTypeName);
            });
        }

        [Fact]
        public void ATabsRemoteSendAndReadCarryItsValues()
        {
            Connected((ui, window, controller) =>
            {
                window.Entry("#1").Value = "Back door";
                controller.SendConfiguration(new[] { "#1" }, false);
                ui.Until(() => !window.Model.OperationInProgress);
                // Cleared after sending, so only a read from the device can bring the value back.
                window.Entry("#1").Value = "";
                // Saved, so reading again asks nothing about unsaved changes.
                controller.SaveConfiguration(Path.GetTempFileName());

                // CLP1 marks the reply that ends the read; compare the cancel test, whose marker
                // no reply holds.
                controller.ReadConfiguration(new SmsReadOperation("", ConfigRequestCommand.INPUTS, "CLP1"));
                ui.Until(() => !window.Model.OperationInProgress && window.Entry("#1").Value == "Back door");
            }, () => new[] { "--config", DeviceStandIn.Configuration(Type) });
        }

        [Fact]
        public void RemoteLogReadsTheCountAndTheEvents()
        {
            Connected((ui, window, controller) =>
            {
                var log = new LogReader();
                controller.ReadLogInfoRemote(log);
                ui.Until(() => log.Replies.Count == 1);
                controller.ReadLogEventsRemote(log, new SmsReadOperation("", string.Format(ConfigRequestCommand.FORMAT_SELECT_LOG_EVENTS, 2, 4), 4));
                ui.Until(() => log.Replies.Count == 2);

                Assert.Contains("Num. of LOG Entries:6;", log.Replies[0]);
                // Splitting gives one piece more than there are matches: three events give four
                // pieces.
                Assert.Equal(3, log.Replies[1].Split(new[] { ";EVN" }, StringSplitOptions.None).Length - 1);
            }, () => new[] { "--log", "6" });
        }

        [Fact]
        public void RemoteLogInfoOfADeviceWithOneEventShowsTheCount()
        {
            Connected((ui, window, controller) =>
            {
                var text = TestWindow.All(window.Tabs).OfType<System.Windows.Forms.RichTextBox>().Single(t => t.Name == "richTextBox");
                controller.ReadLogInfoRemote(window.Model.Configuration.LogPresenter);
                // The caption followed by the count, 1 here from --log 1.
                ui.Until(() => text.Text == Resources.NumberOfLOGEventsOnRemoteDevice + 1);
            }, () => new[] { "--log", "1" });
        }

        [Fact]
        public void SmsPastTheDailyLimitIsRefusedUntilTheCounterIsReset()
        {
            Connected((ui, window, controller) =>
            {
                // 100 already sent today is past the limit, as the refusal below shows.
                SetSmsCount(100);
                // Cleared so the check below sees only the traffic of this send.
                window.Terminal.Clear();
                controller.SendConfiguration(new[] { "#1" }, false);
                ui.Until(() => !window.Model.OperationInProgress);
                // AT+CMGS starts sending an SMS, so its absence means nothing went out.
                Assert.DoesNotContain("AT+CMGS", window.Sent);
                Assert.Equal(new[] { Resources.SmsLimitReached }, window.Warnings);

                controller.ResetSMSCounter();
                controller.SendConfiguration(new[] { "#1" }, false);
                ui.Until(() => !window.Model.OperationInProgress);
                Assert.Contains("AT+CMGS", window.Sent);
                // The reset counts from zero, so one send leaves 1.
                Assert.Equal(1, Settings.Default.SentMessages);
            });
        }

        [Fact]
        public void TheTabsRemoteBoxesFollowRemoteModeWhenTheTypeIsAlreadyChosen()
        {
            RemoteReadSendBox box = null;
            Connected((ui, window, controller) =>
            {
                // The box built before connecting is kept rather than rebuilt, and connecting
                // enabled it.
                Assert.Same(box, TestWindow.All(window.Tabs).OfType<RemoteReadSendBox>().First());
                Assert.True(box.Enabled);

                controller.Disconnect();
                Assert.False(box.Enabled);
            }, null, window =>
            {
                var controller = new MainController(window);
                // The type is chosen while offline, so the tabs exist before remote mode starts.
                controller.DeviceTypeChanged(Type, null, null, false);
                box = TestWindow.All(window.Tabs).OfType<RemoteReadSendBox>().First();
                Assert.False(box.Enabled);
                return controller;
            });
        }

        [Fact]
        public void CancelEndsTheWaitForAnSmsReplyAtOnce()
        {
            Connected((ui, window, controller) =>
            {
                // No reply holds this marker, so only the cancel can end the wait.
                controller.ReadConfiguration(new SmsReadOperation("", ConfigRequestCommand.INPUTS, "a marker no reply holds"));
                Assert.True(window.Model.OperationInProgress);

                controller.DeviceOperationCancel();
                // The bound given here fails the test if the cancel does not end the wait in time.
                ui.Until(() => !window.Model.OperationInProgress, 3000);
            });
        }
    }
}
