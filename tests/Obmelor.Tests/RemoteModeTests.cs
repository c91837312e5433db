using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DeviceConnector;
using Obmelor.Properties;
using Obmelor.SYLATO;
using Xunit;

namespace Obmelor.Tests
{
    public class RemoteModeTests
    {
        const string Type = DeviceConfiguration.SOLO;
        const string Phone = "+38640111222";


        static string SavedConfiguration()
        {
            string file = Path.GetTempFileName();
            using (DeviceConfiguration configuration = DeviceConfiguration.CreateType(new DeviceType(Type, null, null, false)))
            {
                configuration.Data.First(d => d.Name == "#1").Value = "Front door";
                DeviceConfiguration.SaveDeviceConfiguration(file, configuration);
            }
            return file;
        }

        static ConfigurationData Entry(IDeviceModel model, string name)
        {
            return model.Configuration.Data.First(d => d.Name == name);
        }

        static void SetSmsCount(int sent)
        {
            Settings.Default.SentMessages = sent;
            Settings.Default.DateSet = true;
            Settings.Default.MessageDate = DateTime.Now;
        }

        [Fact]
        public void RemoteSessionThroughTheModem()
        {
            UiThread.Run(ui =>
            {
                SetSmsCount(0);
                Settings.Default.RemotePhoneNumber = Phone;
                var window = new TestWindow();
                var controller = new MainController(window);
                using (var modem = new DeviceStandIn("--modem", "--phone", Phone, "--type", Type, "--config", SavedConfiguration(), "--log", "6"))
                {
                    controller.Connect(modem.Port, Protocol.SMS);
                    ui.Until(() => controller.RemoteModeEnabled);
                    IDeviceModel model = window.Model;
                    Assert.Equal(Type, model.NameRemote);
                    Assert.Equal(Type, model.DeviceTypeName);

                    controller.ReadConfiguration(new SmsReadOperation("", ConfigRequestCommand.INPUTS, "CLP1"));
                    ui.Until(() => !model.OperationInProgress && Entry(model, "#1").Value == "Front door");

                    Entry(model, "#1").Value = "Back door";
                    controller.SendConfiguration(new[] { "#1" }, false);
                    ui.Until(() => !model.OperationInProgress);
                    Entry(model, "#1").Value = "";
                    // Saved, so reading again asks nothing about unsaved changes.
                    controller.SaveConfiguration(Path.GetTempFileName());
                    controller.ReadConfiguration(new SmsReadOperation("", ConfigRequestCommand.INPUTS, "CLP1"));
                    ui.Until(() => !model.OperationInProgress && Entry(model, "#1").Value == "Back door");

                    var log = new LogReader();
                    controller.ReadLogInfoRemote(log);
                    ui.Until(() => log.Replies.Count == 1);
                    Assert.Contains("Num. of LOG Entries:6;", log.Replies[0]);
                    controller.ReadLogEventsRemote(log, new SmsReadOperation("", string.Format(ConfigRequestCommand.FORMAT_SELECT_LOG_EVENTS, 2, 4), 4));
                    ui.Until(() => log.Replies.Count == 2);
                    Assert.Equal(3, log.Replies[1].Split(new[] { ";EVN" }, StringSplitOptions.None).Length - 1);
                }
            });
        }

        [Fact]
        public void SmsPastTheDailyLimitIsRefusedUntilTheCounterIsReset()
        {
            UiThread.Run(ui =>
            {
                SetSmsCount(0);
                Settings.Default.RemotePhoneNumber = Phone;
                var window = new TestWindow();
                var controller = new MainController(window);
                using (var modem = new DeviceStandIn("--modem", "--phone", Phone, "--type", Type, "--config", SavedConfiguration()))
                {
                    controller.Connect(modem.Port, Protocol.SMS);
                    ui.Until(() => controller.RemoteModeEnabled);
                    IDeviceModel model = window.Model;

                    SetSmsCount(100);
                    window.Terminal.Clear();
                    controller.SendConfiguration(new[] { "#1" }, false);
                    ui.Until(() => !model.OperationInProgress);
                    Assert.DoesNotContain(window.Terminal, t => t.Contains("AT+CMGS"));
                    Assert.Equal(new[] { Resources.SmsLimitReached }, window.Warnings);

                    controller.ResetSMSCounter();
                    controller.SendConfiguration(new[] { "#1" }, false);
                    ui.Until(() => !model.OperationInProgress);
                    Assert.Contains(window.Terminal, t => t.Contains("AT+CMGS"));
                    Assert.Equal(1, Settings.Default.SentMessages);
                }
            });
        }

        static IEnumerable<Control> Controls(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
        }

        [Fact]
        public void TheTabsRemoteBoxesFollowRemoteModeWhenTheTypeIsAlreadyChosen()
        {
            UiThread.Run(ui =>
            {
                Settings.Default.RemotePhoneNumber = Phone;
                var window = new TestWindow();
                var controller = new MainController(window);
                controller.DeviceTypeChanged(Type, null, null, false);
                RemoteReadSendBox box = Controls(window.Tabs).OfType<RemoteReadSendBox>().First();
                Assert.False(box.Enabled);
                using (var modem = new DeviceStandIn("--modem", "--phone", Phone, "--type", Type))
                {
                    controller.Connect(modem.Port, Protocol.SMS);
                    ui.Until(() => controller.RemoteModeEnabled && !window.Model.OperationInProgress);
                    Assert.Same(box, Controls(window.Tabs).OfType<RemoteReadSendBox>().First());
                    Assert.True(box.Enabled);

                    controller.Disconnect();
                    Assert.False(box.Enabled);
                }
            });
        }

        [Fact]
        public void CancelEndsTheWaitForAnSmsReplyAtOnce()
        {
            UiThread.Run(ui =>
            {
                SetSmsCount(0);
                Settings.Default.RemotePhoneNumber = Phone;
                var window = new TestWindow();
                var controller = new MainController(window);
                using (var modem = new DeviceStandIn("--modem", "--phone", Phone, "--type", Type))
                {
                    controller.Connect(modem.Port, Protocol.SMS);
                    ui.Until(() => controller.RemoteModeEnabled && !window.Model.OperationInProgress);
                    controller.ReadConfiguration(new SmsReadOperation("", ConfigRequestCommand.INPUTS, "a marker no reply holds"));
                    Assert.True(window.Model.OperationInProgress);

                    controller.DeviceOperationCancel();
                    ui.Until(() => !window.Model.OperationInProgress, 3000);
                }
            });
        }
    }
}
