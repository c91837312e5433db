using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Obmelor.Properties;

namespace Obmelor.SYLATO
{
    /// <summary>
    /// A user control for uploading and downloading SYLATO parameters
    /// </summary>
    public class SYLATOTimerView : UserControl, IConfigurationControl
    {
        private SYLATOTimerPresenter _presenter;
        private readonly bool _showHolidays;
        private readonly int _outputsCount;
        private readonly MainController _main = MainController.Instance as MainController;

        readonly List<BindingSource> _bindings = new List<BindingSource>();

        public SYLATOTimerView(DeviceConfiguration model, int outputsCount, bool showHolidays)
        {
            InitializeComponent();

            _showHolidays = showHolidays;

            if (outputsCount == 1)
            {
                tabControl1.Controls.Remove(tabTimer2);
                _presenter = new SYLATOTimerPresenter(model, this, _showHolidays, new TabPage[] { tabTimer1 });
            }
            else
                _presenter = new SYLATOTimerPresenter(model, this, _showHolidays, new TabPage[] { tabTimer1, tabTimer2 });

            _outputsCount = outputsCount;
            groupBox3.Enabled = _main.RemoteModeEnabled;
            _main.PropertyChanged += MainController_PropertyChanged;
            buttonRead.Click += buttonRead_Click;
            buttonSend.Click += buttonSend_Click;
        }

        public string TabName { get { return Resources.TimerManagement; } }

        /// <summary>
        /// A list of BindingSources for validation outside the view
        /// </summary>
        public IList<BindingSource> Bindings { get { return _bindings; } }

        public void RefreshView()
        {
            Refresh();
        }

        /// <summary>
        /// The reply ends with the POS group, i.e. with the last output's settings.
        /// </summary>
        private void buttonRead_Click(object sender, EventArgs e)
        {
            RemoteReadSendBox.Read(ConfigRequestCommand.TIMER_TMC, "OS" + _outputsCount);
        }

        /// <summary>
        /// Sends the timers' entries; of the weekdays, only those ticked in "Days to send".
        /// </summary>
        private void buttonSend_Click(object sender, EventArgs e)
        {
            string[] weekdays = { "MON", "TUE", "WED", "THU", "FRI", "SAT", "SUN" };
            CheckBox[] ticks = { checkBoxMonday, checkBoxTuesday, checkBoxWednesday, checkBoxThursday, checkBoxFriday, checkBoxSaturday, checkBoxSunday };
            string[] leftOut = weekdays.Where((day, i) => !ticks[i].Checked).ToArray();
            RemoteReadSendBox.Send(_presenter.GetConfigParameterNames(leftOut));
        }

        private void MainController_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("RemoteModeEnabled"))
                groupBox3.Enabled = _main.RemoteModeEnabled;
        }

        public ConfigurationModelView CreateModelView(IList<ConfigurationData> model)
        {
            return new SYLATOTimerModelView(model);
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            _main.PropertyChanged -= MainController_PropertyChanged;
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SYLATOTimerView));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabTimer1 = new TabPage();
            this.tabTimer2 = new TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBoxDaysSelection = new System.Windows.Forms.GroupBox();
            this.buttonSend = new System.Windows.Forms.Button();
            this.checkBoxSunday = new System.Windows.Forms.CheckBox();
            this.checkBoxSaturday = new System.Windows.Forms.CheckBox();
            this.checkBoxFriday = new System.Windows.Forms.CheckBox();
            this.checkBoxThursday = new System.Windows.Forms.CheckBox();
            this.checkBoxWednesday = new System.Windows.Forms.CheckBox();
            this.checkBoxTuesday = new System.Windows.Forms.CheckBox();
            this.checkBoxMonday = new System.Windows.Forms.CheckBox();
            this.buttonRead = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBoxDaysSelection.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.tabControl1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabTimer1);
            this.tabControl1.Controls.Add(this.tabTimer2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabTimer1
            // 
            resources.ApplyResources(this.tabTimer1, "tabTimer1");
            this.tabTimer1.Name = "tabTimer1";
            this.tabTimer1.ToolTipText = Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.tabTimer1.UseVisualStyleBackColor = true;
            // 
            // tabTimer2
            // 
            resources.ApplyResources(this.tabTimer2, "tabTimer2");
            this.tabTimer2.Name = "tabTimer2";
            this.tabTimer2.ToolTipText = Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.tabTimer2.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.groupBox3, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.groupBoxDaysSelection);
            this.groupBox3.Controls.Add(this.buttonRead);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // groupBoxDaysSelection
            // 
            resources.ApplyResources(this.groupBoxDaysSelection, "groupBoxDaysSelection");
            this.groupBoxDaysSelection.Controls.Add(this.buttonSend);
            this.groupBoxDaysSelection.Controls.Add(this.checkBoxSunday);
            this.groupBoxDaysSelection.Controls.Add(this.checkBoxSaturday);
            this.groupBoxDaysSelection.Controls.Add(this.checkBoxFriday);
            this.groupBoxDaysSelection.Controls.Add(this.checkBoxThursday);
            this.groupBoxDaysSelection.Controls.Add(this.checkBoxWednesday);
            this.groupBoxDaysSelection.Controls.Add(this.checkBoxTuesday);
            this.groupBoxDaysSelection.Controls.Add(this.checkBoxMonday);
            this.groupBoxDaysSelection.Name = "groupBoxDaysSelection";
            this.groupBoxDaysSelection.TabStop = false;
            // 
            // buttonSend
            // 
            resources.ApplyResources(this.buttonSend, "buttonSend");
            this.buttonSend.ImageKey = Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.UseVisualStyleBackColor = true;
            // 
            // checkBoxSunday
            // 
            resources.ApplyResources(this.checkBoxSunday, "checkBoxSunday");
            this.checkBoxSunday.ImageKey = Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.checkBoxSunday.Name = "checkBoxSunday";
            this.checkBoxSunday.UseVisualStyleBackColor = true;
            // 
            // checkBoxSaturday
            // 
            resources.ApplyResources(this.checkBoxSaturday, "checkBoxSaturday");
            this.checkBoxSaturday.ImageKey = Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.checkBoxSaturday.Name = "checkBoxSaturday";
            this.checkBoxSaturday.UseVisualStyleBackColor = true;
            // 
            // checkBoxFriday
            // 
            resources.ApplyResources(this.checkBoxFriday, "checkBoxFriday");
            this.checkBoxFriday.ImageKey = Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.checkBoxFriday.Name = "checkBoxFriday";
            this.checkBoxFriday.UseVisualStyleBackColor = true;
            // 
            // checkBoxThursday
            // 
            resources.ApplyResources(this.checkBoxThursday, "checkBoxThursday");
            this.checkBoxThursday.ImageKey = Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.checkBoxThursday.Name = "checkBoxThursday";
            this.checkBoxThursday.UseVisualStyleBackColor = true;
            // 
            // checkBoxWednesday
            // 
            resources.ApplyResources(this.checkBoxWednesday, "checkBoxWednesday");
            this.checkBoxWednesday.ImageKey = Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.checkBoxWednesday.Name = "checkBoxWednesday";
            this.checkBoxWednesday.UseVisualStyleBackColor = true;
            // 
            // checkBoxTuesday
            // 
            resources.ApplyResources(this.checkBoxTuesday, "checkBoxTuesday");
            this.checkBoxTuesday.ImageKey = Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.checkBoxTuesday.Name = "checkBoxTuesday";
            this.checkBoxTuesday.UseVisualStyleBackColor = true;
            // 
            // checkBoxMonday
            // 
            resources.ApplyResources(this.checkBoxMonday, "checkBoxMonday");
            this.checkBoxMonday.ImageKey = Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.checkBoxMonday.Name = "checkBoxMonday";
            this.checkBoxMonday.UseVisualStyleBackColor = true;
            // 
            // buttonRead
            // 
            resources.ApplyResources(this.buttonRead, "buttonRead");
            this.buttonRead.ImageKey = Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.UseVisualStyleBackColor = true;
            // 
            // SYLATOTimerView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "SYLATOTimerView";
            this.groupBox1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBoxDaysSelection.ResumeLayout(false);
            this.groupBoxDaysSelection.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private GroupBox groupBox1;
        private TabControl tabControl1;
        private TabPage tabTimer1;
        private TabPage tabTimer2;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox groupBox3;
        private GroupBox groupBoxDaysSelection;
        private Button buttonSend;
        private CheckBox checkBoxSunday;
        private CheckBox checkBoxSaturday;
        private CheckBox checkBoxFriday;
        private CheckBox checkBoxThursday;
        private CheckBox checkBoxWednesday;
        private CheckBox checkBoxTuesday;
        private CheckBox checkBoxMonday;
        private Button buttonRead;
    }
}
