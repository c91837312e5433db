using System.Drawing;
using System.Windows.Forms;
using Obmelor.Properties;

namespace Obmelor
{
    /// <summary>
    /// The window's layout, built in code: menu, tool bar, device tabs with the terminal below
    /// them, the device info on the right and the status strip.
    /// </summary>
    partial class MainWindow
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            toolTip = new ToolTip(components);
            refreshTimer = new Timer(components) { Interval = 30000 };
            refreshTimer.Tick += refreshTimer_Tick;

            SuspendLayout();

            // Menu
            openItem = MenuCommand("openItem", Resources.MenuOpenConfiguration, openItem_Click, Keys.Control | Keys.O);
            saveItem = MenuCommand("saveItem", Resources.MenuSaveConfiguration, saveItem_Click, Keys.Control | Keys.S);
            exitItem = MenuCommand("exitItem", Resources.MenuExit, exitItem_Click, Keys.None);
            fileMenu = SubMenu(Resources.MenuFile, openItem, saveItem, new ToolStripSeparator(), exitItem);

            connectItem = MenuCommand("connectItem", Resources.Connect, connect_Click, Keys.None);
            disconnectItem = MenuCommand("disconnectItem", Resources.Disconnect, disconnect_Click, Keys.None);
            readItem = MenuCommand("readItem", Resources.ReadConfigurationCaption, read_Click, Keys.Control | Keys.R);
            sendItem = MenuCommand("sendItem", Resources.SendConfigurationCaption, send_Click, Keys.Control | Keys.E);
            refreshInfoItem = MenuCommand("refreshInfoItem", Resources.MenuRefreshDeviceInfo, refreshInfoItem_Click, Keys.F5);
            rebootSystemItem = MenuCommand("rebootSystemItem", Resources.MenuRebootSystem, rebootSystemItem_Click, Keys.None);
            rebootGsmItem = MenuCommand("rebootGsmItem", Resources.MenuRebootGsm, rebootGsmItem_Click, Keys.None);
            clearSdItem = MenuCommand("clearSdItem", Resources.MenuClearSD, clearSdItem_Click, Keys.None);
            deviceMenu = SubMenu(Resources.MenuDevice, connectItem, disconnectItem, new ToolStripSeparator(),
                readItem, sendItem, refreshInfoItem, new ToolStripSeparator(),
                rebootSystemItem, rebootGsmItem, clearSdItem);

            remoteInfoItem = MenuCommand("remoteInfoItem", Resources.MenuRemoteDeviceInfo, remoteInfo_Click, Keys.None);
            resetSmsItem = MenuCommand("resetSmsItem", Resources.MenuResetSmsCounter, resetSmsItem_Click, Keys.None);
            deleteNumbersItem = MenuCommand("deleteNumbersItem", Resources.MenuDeleteSavedNumbers, deleteNumbersItem_Click, Keys.None);
            remoteMenu = SubMenu(Resources.MenuRemote, remoteInfoItem, new ToolStripSeparator(), resetSmsItem, deleteNumbersItem);

            terminalItem = MenuCommand("terminalItem", Resources.MenuShowTerminal, terminalItem_Click, Keys.None);
            terminalItem.CheckOnClick = true;
            viewMenu = SubMenu(Resources.MenuView, terminalItem);

            usbItem = MenuCommand("usbItem", Resources.ProtocolUsb, protocolItem_Click, Keys.None);
            usbItem.Tag = Protocol.USB;
            smsItem = MenuCommand("smsItem", Resources.ProtocolSms, protocolItem_Click, Keys.None);
            smsItem.Tag = Protocol.SMS;
            protocolMenu = SubMenu(Resources.MenuConnectionProtocol, usbItem, smsItem);
            languageItem = MenuCommand("languageItem", Resources.MenuLanguage, languageItem_Click, Keys.None);
            serverItem = MenuCommand("serverItem", Resources.ServerSettings + "...", serverItem_Click, Keys.None);
            updatesItem = MenuCommand("updatesItem", Resources.MenuCheckForUpdates, updatesItem_Click, Keys.None);
            settingsMenu = SubMenu(Resources.MenuSettings, protocolMenu, languageItem, serverItem, new ToolStripSeparator(), updatesItem);

            menuStrip = new MenuStrip { Name = "menuStrip" };
            menuStrip.Items.AddRange(new ToolStripItem[] { fileMenu, deviceMenu, remoteMenu, viewMenu, settingsMenu });

            // Tool bar
            portBox = new ToolStripComboBox { Name = "portBox", DropDownStyle = ComboBoxStyle.DropDown, AutoSize = false, Width = 140 };
            portBox.TextChanged += portBox_TextChanged;
            refreshPortsButton = ToolButton("refreshPortsButton", Resources.RefreshPorts, refreshPortsButton_Click);
            connectButton = ToolButton("connectButton", Resources.Connect, connect_Click);
            disconnectButton = ToolButton("disconnectButton", Resources.Disconnect, disconnect_Click);
            deviceTypeBox = new ToolStripComboBox { Name = "deviceTypeBox", DropDownStyle = ComboBoxStyle.DropDownList, AutoSize = false, Width = 150 };
            deviceTypeBox.SelectedIndexChanged += deviceTypeBox_SelectedIndexChanged;
            phoneLabel = new ToolStripLabel(Resources.PhoneNumberLabel) { Name = "phoneLabel" };
            phoneBox = new ToolStripComboBox { Name = "phoneBox", DropDownStyle = ComboBoxStyle.DropDown, AutoSize = false, Width = 140 };
            phoneBox.DropDown += phoneBox_DropDown;
            remoteInfoButton = ToolButton("remoteInfoButton", Resources.RemoteInfoButton, remoteInfo_Click);
            readButton = ToolButton("readButton", Resources.ReadConfigurationCaption, read_Click);
            sendButton = ToolButton("sendButton", Resources.SendConfigurationCaption, send_Click);

            toolBar = new ToolStrip { Name = "toolBar", GripStyle = ToolStripGripStyle.Hidden, Padding = new Padding(4, 2, 4, 2) };
            toolBar.Items.AddRange(new ToolStripItem[]
            {
                new ToolStripLabel(Resources.PortLabel), portBox, refreshPortsButton, connectButton, disconnectButton,
                new ToolStripSeparator(),
                new ToolStripLabel(Resources.DeviceTypeLabel), deviceTypeBox,
                new ToolStripSeparator(),
                phoneLabel, phoneBox, remoteInfoButton,
                readButton, sendButton,
            });

            // Status strip
            statusLabel = new ToolStripStatusLabel { Name = "statusLabel", Spring = true, TextAlign = ContentAlignment.MiddleLeft };
            progressBar = new ToolStripProgressBar { Name = "progressBar", Visible = false, Width = 160, Style = ProgressBarStyle.Marquee };
            cancelButton = new ToolStripButton(Resources.Cancel) { Name = "cancelButton", Visible = false };
            cancelButton.Click += cancelButton_Click;
            connectionLabel = new ToolStripStatusLabel { Name = "connectionLabel", BorderSides = ToolStripStatusLabelBorderSides.Left };
            statusStrip = new StatusStrip { Name = "statusStrip" };
            statusStrip.Items.AddRange(new ToolStripItem[] { statusLabel, progressBar, cancelButton, connectionLabel });

            // Device tabs above the terminal
            deviceTabs = new TabControl { Name = "deviceTabs", Dock = DockStyle.Fill };

            terminalBox = new RichTextBox
            {
                Name = "terminalBox",
                Dock = DockStyle.Fill,
                ReadOnly = true,
                BackColor = SystemColors.Window,
                Font = new Font(FontFamily.GenericMonospace, 9f),
                WordWrap = false,
            };
            var terminalHeader = new Panel { Dock = DockStyle.Top, Height = 26, Padding = new Padding(0, 1, 0, 1) };
            terminalHeader.Controls.Add(new Label { Text = Resources.Terminal, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft });

            split = new SplitContainer
            {
                Name = "split",
                Dock = DockStyle.Fill,
                Orientation = Orientation.Horizontal,
                FixedPanel = FixedPanel.Panel2,
                Panel2Collapsed = true,
            };
            split.Panel1.Controls.Add(deviceTabs);
            split.Panel2.Controls.Add(terminalBox);
            split.Panel2.Controls.Add(terminalHeader);

            // Device info on the right
            localInfoTable = InfoTable("localInfoTable");
            localInfoGroup = new GroupBox { Name = "localInfoGroup", Text = Resources.DeviceInfo, Dock = DockStyle.Top, AutoSize = true, Padding = new Padding(6) };
            localInfoGroup.Controls.Add(localInfoTable);
            remoteInfoTable = InfoTable("remoteInfoTable");
            remoteInfoGroup = new GroupBox { Name = "remoteInfoGroup", Text = Resources.RemoteDeviceInfo, Dock = DockStyle.Top, AutoSize = true, Padding = new Padding(6) };
            remoteInfoGroup.Controls.Add(remoteInfoTable);
            infoPanel = new Panel { Name = "infoPanel", Dock = DockStyle.Right, Width = 300, Padding = new Padding(4, 4, 6, 4), AutoScroll = true };
            // The last one added docks first: the local info stays on top.
            infoPanel.Controls.Add(remoteInfoGroup);
            infoPanel.Controls.Add(localInfoGroup);

            // Form: the last control added docks first, so the menu ends up on top.
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1180, 760);
            MinimumSize = new Size(960, 600);
            StartPosition = FormStartPosition.CenterScreen;
            Name = "MainWindow";
            Controls.Add(split);
            Controls.Add(infoPanel);
            Controls.Add(statusStrip);
            Controls.Add(toolBar);
            Controls.Add(menuStrip);
            MainMenuStrip = menuStrip;
            ResumeLayout(false);
            PerformLayout();
        }

        private static ToolStripMenuItem MenuCommand(string name, string text, System.EventHandler click, Keys shortcut)
        {
            var item = new ToolStripMenuItem(text) { Name = name, ShortcutKeys = shortcut };
            item.Click += click;
            return item;
        }

        private static ToolStripMenuItem SubMenu(string text, params ToolStripItem[] items)
        {
            var menu = new ToolStripMenuItem(text);
            menu.DropDownItems.AddRange(items);
            return menu;
        }

        private static ToolStripButton ToolButton(string name, string text, System.EventHandler click)
        {
            var button = new ToolStripButton(text) { Name = name, DisplayStyle = ToolStripItemDisplayStyle.Text };
            button.Click += click;
            return button;
        }

        private static TableLayoutPanel InfoTable(string name)
        {
            var table = new TableLayoutPanel { Name = name, Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 135));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            return table;
        }

        /// <summary>
        /// Adds a caption and an empty value to an info table; the value is named "info" + name.
        /// </summary>
        private static Label InfoRow(TableLayoutPanel table, string name, string caption)
        {
            int row = table.RowCount++;
            // A row is 22 pixels high, or as high as its caption where the caption is too long for
            // the column's 135 pixels (less the caption's margins) and takes two lines.
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            var value = new Label { Name = "info" + name, Dock = DockStyle.Fill, AutoEllipsis = true, TextAlign = ContentAlignment.MiddleLeft };
            table.Controls.Add(new Label { Text = caption, AutoSize = true, MinimumSize = new Size(0, 22), MaximumSize = new Size(129, 0),
                                           TextAlign = ContentAlignment.MiddleLeft, ForeColor = SystemColors.GrayText }, 0, row);
            table.Controls.Add(value, 1, row);
            return value;
        }

        private ToolTip toolTip;
        private Timer refreshTimer;
        private MenuStrip menuStrip;
        private ToolStripMenuItem fileMenu, openItem, saveItem, exitItem;
        private ToolStripMenuItem deviceMenu, connectItem, disconnectItem, readItem, sendItem, refreshInfoItem,
            rebootSystemItem, rebootGsmItem, clearSdItem;
        private ToolStripMenuItem remoteMenu, remoteInfoItem, resetSmsItem, deleteNumbersItem;
        private ToolStripMenuItem viewMenu, terminalItem;
        private ToolStripMenuItem settingsMenu, protocolMenu, usbItem, smsItem, languageItem, serverItem, updatesItem;
        private ToolStrip toolBar;
        private ToolStripComboBox portBox, deviceTypeBox, phoneBox;
        private ToolStripLabel phoneLabel;
        private ToolStripButton refreshPortsButton, connectButton, disconnectButton, remoteInfoButton, readButton, sendButton;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel statusLabel, connectionLabel;
        private ToolStripProgressBar progressBar;
        private ToolStripButton cancelButton;
        private SplitContainer split;
        private TabControl deviceTabs;
        private RichTextBox terminalBox;
        private Panel infoPanel;
        private GroupBox localInfoGroup, remoteInfoGroup;
        private TableLayoutPanel localInfoTable, remoteInfoTable;
    }
}
