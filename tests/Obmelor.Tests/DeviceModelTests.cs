using System.Collections.Generic;
using System.IO;
using System.Linq;
using DeviceConnector;
using Xunit;

namespace Obmelor.Tests
{
    public class DeviceModelTests
    {
        const string Type = DeviceConfiguration.SYLATO2_PLUS;


        static string SavedConfiguration(string typeName, string clip3)
        {
            string file = Path.GetTempFileName();
            using (DeviceConfiguration configuration = DeviceConfiguration.CreateType(new DeviceType(typeName, null, null, false)))
            {
                configuration.Data.First(d => d.Name == "CLP3").Value = clip3;
                DeviceConfiguration.SaveDeviceConfiguration(file, configuration);
            }
            return file;
        }

        static ConfigurationData Entry(IDeviceModel model, string name)
        {
            return model.Configuration.Data.First(d => d.Name == name);
        }

        [Fact]
        public void ConnectReadSendLogAndRebootAgainstTheDevice()
        {
            UiThread.Run(ui =>
            {
                var window = new TestWindow();
                var controller = new MainController(window);
                using (var device = new DeviceStandIn("--type", "\"" + Type + "\"", "--config", SavedConfiguration(Type, "0888"), "--log", "5"))
                {
                    controller.Connect(device.Port, Protocol.USB);
                    ui.Until(() => window.ReadConfigPrompts == 1);
                    IDeviceModel model = window.Model;
                    Assert.True(model.Connected);
                    Assert.Equal(Type, model.DeviceTypeName);
                    Assert.Equal(window.Tabs.TabPages.Cast<object>(), model.Tabs);

                    controller.ReadConfiguration();
                    ui.Until(() => !model.OperationInProgress && Entry(model, "CLP3").Value == "0888");

                    Entry(model, "CLP3").Value = "0999";
                    window.Terminal.Clear();
                    controller.SendConfiguration();
                    ui.Until(() => controller.OperationsEnabled);
                    string sent = string.Concat(window.Terminal.Where(t => t.StartsWith("> ")));
                    Assert.Contains("CLP3=0999", sent);
                    Assert.DoesNotContain("CLP4=", sent);

                    Entry(model, "CLP3").Value = "0";
                    // Saved, so reading again asks nothing about unsaved changes.
                    controller.SaveConfiguration(Path.GetTempFileName());
                    controller.ReadConfiguration();
                    ui.Until(() => controller.OperationsEnabled && Entry(model, "CLP3").Value == "0999");

                    var log = new LogReader();
                    controller.ReadLogInfo(log);
                    ui.Until(() => log.Replies.Count == 1);
                    Assert.Contains("Num. of LOG Entries:5;", log.Replies[0]);
                    controller.ReadLogEvents(log, new[] { 2, 4 });
                    ui.Until(() => log.Replies.Count == 2);
                    Assert.Equal(new[] { ";EVN2=", ";EVN3=", ";EVN4=" }, log.Replies[1].Split('\n').Where(l => l.StartsWith(";EVN")).Select(l => l.Substring(0, 6)));

                    controller.RebootSystem();
                    ui.Until(() => !model.Connected && !model.OperationInProgress);
                }
            });
        }

        [Fact]
        public void ALogRangeReadsTheEventsFromTheFirstToTheLastAsked()
        {
            UiThread.Run(ui =>
            {
                var window = new TestWindow();
                var controller = new MainController(window);
                using (var device = new DeviceStandIn("--type", "\"" + Type + "\"", "--log", "12"))
                {
                    controller.Connect(device.Port, Protocol.USB);
                    ui.Until(() => window.ReadConfigPrompts == 1);
                    window.Terminal.Clear();

                    window.Model.Configuration.LogPresenter.ReadLog(3, 8);
                    ui.Until(() => controller.OperationsEnabled && window.Terminal.Any(t => t.Contains(";EVN")));

                    Assert.Contains(window.Terminal, t => t.StartsWith("> ;PLOG=3,8;"));
                    string events = string.Concat(window.Terminal.Where(t => t.StartsWith("< ")));
                    Assert.Equal(6, events.Split(new[] { ";EVN" }, System.StringSplitOptions.None).Length - 1);
                }
            });
        }

        [Fact]
        public void SavedConfigurationLoadsBackWithItsTypeAndValues()
        {
            UiThread.Run(ui =>
            {
                var window = new TestWindow();
                var controller = new MainController(window);
                string file = SavedConfiguration(Type, "0777");
                controller.LoadConfiguration(file);
                Assert.Equal(Type, window.Model.DeviceTypeName);
                Assert.Equal("0777", Entry(window.Model, "CLP3").Value);

                string copy = Path.GetTempFileName();
                controller.SaveConfiguration(copy);
                controller.DeviceTypeChanged(DeviceConfiguration.TMC1, null, null, false);
                controller.LoadConfiguration(copy);
                Assert.Equal("0777", Entry(window.Model, "CLP3").Value);
                Assert.True(window.Model.ConfigurationSaved);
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
                    ui.Until(() => !window.Model.OperationInProgress, 30000);
                    Assert.False(window.Model.Connected);
                    Assert.True(window.Connectivity);
                    Assert.Equal(0, window.ReadConfigPrompts);
                }
            });
        }
    }
}
