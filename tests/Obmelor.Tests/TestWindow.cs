/*
 * Implements IMainWindow for tests: it keeps the model's tabs in one TabControl and records
 * terminal lines, warnings and read-config prompts so that tests can inspect them. Most of the
 * other members do nothing. ShowModel stores the model and fills the tabs, then refills them
 * whenever the model raises a change of Configuration. Entry and Sent read back what the
 * controller did, and All walks a control tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DeviceConnector;

namespace Obmelor.Tests
{
    /// <summary>
    /// Stands in for the main window through IMainWindow: hosts the model's tabs and records what
    /// the controller asks of it.
    /// </summary>
    class TestWindow : IMainWindow
    {
        public readonly TabControl Tabs = new TabControl();
        /// <summary>
        /// Lines the device sent are prefixed "&gt; " and lines it received "&lt; ". PrinToTerminal
        /// adds lines with no prefix.
        /// </summary>
        public readonly List<string> Terminal = new List<string>();
        public readonly List<string> Warnings = new List<string>();
        public int ReadConfigPrompts;
        public bool Connectivity = true;
        public IDeviceModel Model;

        public void ChangeConnectivity(bool enable) { Connectivity = enable; }
        public void EnableDeviceOperations() { }
        public void DisableDeviceOperations(string labelMessage) { }
        public void DisableDeviceOperations() { }
        public bool ShowModel(IDeviceModel modelDevice)
        {
            Model = modelDevice;
            ShowTabs(modelDevice);
            // The tab pages are rebuilt whenever the model's configuration is replaced, so Tabs
            // always shows the current pages.
            modelDevice.PropertyChanged += (s, e) => { if (e.PropertyName == "Configuration") ShowTabs(modelDevice); };
            return true;
        }
        public void SaveConfigurationPrompt() { }
        public void EnableConnectionOptions(bool enable) { }
        public void ChangeRemoteOptions(bool enabled) { }
        public void ToolStripText(string labeslMessage) { }
        public void ToolStripText(FtpOperationState state) { }
        public void WindowStyle(bool remote) { }
        public void StatusStripShow(bool enable) { }
        /// <summary>
        /// The callback runs at once, as if the user had confirmed the warning.
        /// </summary>
        public void ShowSmsWarningDialog(MethodInvoker d) { d(); }
        public void ShowWarning(string text) { Warnings.Add(text); }
        public void MainFocus() { }
        public void EnableRefreshTimer(bool start) { }
        public void DisableAllControls(bool disable) { }
        public void ShowReadConfigPrompt() { ReadConfigPrompts++; }
        public void PrintToTerminal(string text, bool sent) { Terminal.Add((sent ? "> " : "< ") + text); }
        public void PrinToTerminal(string text) { Terminal.Add(text); }
        public void ShowInitSmsMessage(Connector connector, string initMessage, string phoneNUmber) { }

        /// <summary>The entry of the configuration shown.</summary>
        public ConfigurationData Entry(string name)
        {
            // Throws if the shown configuration has no entry of that name.
            return Model.Configuration.Data.First(d => d.Name == name);
        }

        /// <summary>What went to the device since the terminal was last cleared.</summary>
        public string Sent
        {
            // Joins only the sent lines, keeping each "> " prefix, with no separator between them.
            get { return string.Concat(Terminal.Where(t => t.StartsWith("> "))); }
        }

        /// <summary>Every control under root.</summary>
        public static IEnumerable<Control> All(Control root)
        {
            // Depth first: each control is followed by all of its descendants, and the root itself
            // is not included.
            return root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        private void ShowTabs(IDeviceModel model)
        {
            // The old pages are cleared first so that a new model does not add to them.
            Tabs.TabPages.Clear();
            foreach (TabPage page in model.Tabs)
                Tabs.TabPages.Add(page);
        }
    }
}
