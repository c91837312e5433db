/*
 * Provides the settings page for one intercom button, where designer-built controls are bound to a
 * BindingSource. CreateModelView swaps that source's type-only DataSource for a live
 * IntercomButtonModelView built from the model list and _appendixMV. The constructor builds the
 * controls, records the binding source, sets the tab title and then creates the presenter. When
 * the presenter reports a self-updating clock change, RefreshButton reads the shared clock value,
 * and SelfClockChanged uses it to enable or disable the time-window panel and restyle its group
 * box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Obmelor.SYLATO;
using Obmelor.Properties;
using Equin.ApplicationFramework;

namespace Obmelor.SOLO
{
    /// <summary>
    /// One button's settings page. Its binding source is exposed through Bindings and filled by
    /// CreateModelView.
    /// </summary>
    public class IntercomButtonView : UserControl, IConfigurationControl
    {
        private IntercomButtonPresenter _presenter;
        /// <summary>
        /// Static, so it is shared by every button view. CreateModelView only appends, so each call
        /// adds one more entry and nothing here removes any.
        /// </summary>
        private static List<IntercomButtonModelView> _buttons = new List<IntercomButtonModelView>();
        /// <summary>
        /// Passed unchanged into every IntercomButtonModelView that this view creates.
        /// </summary>
        private string _appendixMV;
        /// <summary>
        /// Holds the state last applied to panelTimeZone, so SelfClockChanged can tell when a call
        /// would change nothing.
        /// </summary>
        private bool _timeZoneEnabled;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private NumericUpDown numericUpDownSelfDialNum;
        private Label label5;
        private NumericUpDown numericUpDownSelfDialNumDelay;
        private Label label1;
        private Label label4;
        private NumericUpDown numericUpDownDelayNextCall;
        private Label label3;
        private Label label2;
        private Panel panel2;
        private Label label13;
        private TextBox textBoxNumber1;
        private Label label12;
        private TextBox textBoxNumber5;
        private Label label17;
        private TextBox textBoxNumber4;
        private Label label16;
        private TextBox textBoxNumber3;
        private Label label15;
        private TextBox textBoxNumber2;
        private Label label14;
        private BindingSource intercomButtonModelViewBindingSource;
        private Panel panel3;
        private GroupBox groupBoxTimeZone;
        private Panel panelTimeZone;
        private Label label9;
        private Label label10;
        private Label label11;
        private TrackBar trackBarTimeZoneEnd;
        private Label label8;
        private Label label7;
        private Label label6;
        private TrackBar trackBarTimeZoneStart;
        private Label label19;
        private Label label18;
        private TextBox textBox2;
        private TextBox textBox1;
        private Label labelHotLine;
        private Label label20;

        public IntercomButtonPresenter Presenter
        {
            get { return _presenter; }
        }

        public string TabName { get; private set; }

        public static List<IntercomButtonModelView> Buttons
        {
            get { return _buttons; }
        }

        /// <summary>
        /// Wraps the list read-only, so callers can read the binding sources but cannot add or
        /// remove any; the constructor puts the one designer binding source in it.
        /// </summary>
        public IList<BindingSource> Bindings
        {
            get { return _bindings.AsReadOnly(); }
        }

        private List<BindingSource> _bindings = new List<BindingSource>();


        public IntercomButtonView(IntercomPresenter intercomPresenter, string appendixMV, int buttonNumber)
        {
            InitializeComponent();

            // Starts from the panel's designer state so that the first SelfClockChanged call is
            // compared with what is actually shown.
            _timeZoneEnabled = this.panelTimeZone.Enabled;
            _appendixMV = appendixMV;
            _bindings.Add(this.intercomButtonModelViewBindingSource);
            // For example, buttonNumber 3 gives the title "Button 3".
            TabName = String.Format("Button {0}", buttonNumber);
            // Created last, so the controls, the binding list and TabName are all set before the
            // presenter receives this view.
            _presenter = new IntercomButtonPresenter(intercomPresenter, this);

        }

        public void RefreshView()
        {
            this.Refresh();
        }


        public ConfigurationModelView CreateModelView(IList<ConfigurationData> model)
        {
            IntercomButtonModelView mv = new IntercomButtonModelView(_appendixMV, model);
            // Replaces the designer's type-only data source with the live instance the controls
            // edit.
            this.intercomButtonModelViewBindingSource.DataSource = mv;
            _buttons.Add(mv);
            return mv;
        }


        /// <summary>
        /// Applies one of two styles to the time-window group box and enables or disables the panel
        /// inside it to match. The enabled argument comes from RefreshButton.
        /// </summary>
        internal void SelfClockChanged(bool enabled)
        {

            // Nothing changes when the state is the same, so repeated calls do not keep building
            // new Font objects.
            if (enabled == _timeZoneEnabled)
                return;

            if (enabled)
            {
                // Enabled state: regular font, ActiveCaption colour and the plain hot-line
                // caption.
                this.groupBoxTimeZone.Text = Resources.HotLineSettings;
                // Builds a new Font from the current one, keeping its family and size and changing
                // only the style.
                this.groupBoxTimeZone.Font = new Font(this.groupBoxTimeZone.Font, FontStyle.Regular);
                this.groupBoxTimeZone.ForeColor = SystemColors.ActiveCaption;
            }
            else
            {
                // Disabled state: bold red text with a caption that mentions the self-updating
                // clock, matching the red ForeColor the designer gives the group box.
                this.groupBoxTimeZone.Text = Resources.HotLineSettingsSelfUpdatingClock;
                this.groupBoxTimeZone.Font = new Font(this.groupBoxTimeZone.Font, FontStyle.Bold);
                this.groupBoxTimeZone.ForeColor = Color.Red;
            }

            // The flag is stored together with the panel state so that the next comparison sees
            // what is on screen.
            _timeZoneEnabled = enabled;
            this.panelTimeZone.Enabled = enabled;
        }


        public void RefreshButton()
        {
            // A null or empty clock value disables the time window.
            EnableIntercomButtonTimeZone(!String.IsNullOrEmpty(MiscModelView.Instance.SelfUpdatingClock.Value));
        }


        /// <summary>
        /// Only forwards to SelfClockChanged, so both paths share the same unchanged-state check.
        /// </summary>
        private void EnableIntercomButtonTimeZone(bool enabled)
        {
            SelfClockChanged(enabled);
        }

        /// <summary>
        /// Disposes only the designer container, which holds the binding source; child controls are
        /// disposed by the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The two track bars write TimeZoneStart and TimeZoneEnd to the model view on every move
        /// (OnPropertyChanged). The read-only text boxes bound to the same properties show those
        /// values. Each slider runs from the default minimum of 0 up to 24 in steps of 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(IntercomButtonView));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panel1 = new Panel();
            this.numericUpDownSelfDialNum = new NumericUpDown();
            this.label5 = new Label();
            this.numericUpDownSelfDialNumDelay = new NumericUpDown();
            this.label20 = new Label();
            this.label1 = new Label();
            this.label4 = new Label();
            this.numericUpDownDelayNextCall = new NumericUpDown();
            this.label3 = new Label();
            this.label2 = new Label();
            this.panel2 = new Panel();
            this.labelHotLine = new Label();
            this.textBoxNumber5 = new TextBox();
            this.label17 = new Label();
            this.textBoxNumber4 = new TextBox();
            this.label16 = new Label();
            this.textBoxNumber3 = new TextBox();
            this.label15 = new Label();
            this.textBoxNumber2 = new TextBox();
            this.label14 = new Label();
            this.label13 = new Label();
            this.textBoxNumber1 = new TextBox();
            this.label12 = new Label();
            this.panel3 = new Panel();
            this.groupBoxTimeZone = new GroupBox();
            this.panelTimeZone = new Panel();
            this.label19 = new Label();
            this.label18 = new Label();
            this.textBox2 = new TextBox();
            this.textBox1 = new TextBox();
            this.label9 = new Label();
            this.label10 = new Label();
            this.label11 = new Label();
            this.trackBarTimeZoneEnd = new TrackBar();
            this.label8 = new Label();
            this.label7 = new Label();
            this.label6 = new Label();
            this.trackBarTimeZoneStart = new TrackBar();
            this.intercomButtonModelViewBindingSource = new BindingSource(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDownSelfDialNum)).BeginInit();
            ((ISupportInitialize)(this.numericUpDownSelfDialNumDelay)).BeginInit();
            ((ISupportInitialize)(this.numericUpDownDelayNextCall)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBoxTimeZone.SuspendLayout();
            this.panelTimeZone.SuspendLayout();
            ((ISupportInitialize)(this.trackBarTimeZoneEnd)).BeginInit();
            ((ISupportInitialize)(this.trackBarTimeZoneStart)).BeginInit();
            ((ISupportInitialize)(this.intercomButtonModelViewBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.numericUpDownSelfDialNum);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.numericUpDownSelfDialNumDelay);
            this.panel1.Controls.Add(this.label20);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.numericUpDownDelayNextCall);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Name = "panel1";
            // 
            // numericUpDownSelfDialNum
            // 
            resources.ApplyResources(this.numericUpDownSelfDialNum, "numericUpDownSelfDialNum");
            this.numericUpDownSelfDialNum.DataBindings.Add(new Binding("Value", this.intercomButtonModelViewBindingSource, "SelfDialNum", true));
            this.numericUpDownSelfDialNum.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownSelfDialNum.Name = "numericUpDownSelfDialNum";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ImageKey = Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label5.Name = "label5";
            // 
            // numericUpDownSelfDialNumDelay
            // 
            resources.ApplyResources(this.numericUpDownSelfDialNumDelay, "numericUpDownSelfDialNumDelay");
            this.numericUpDownSelfDialNumDelay.DataBindings.Add(new Binding("Value", this.intercomButtonModelViewBindingSource, "SelfDialNumDelay", true));
            this.numericUpDownSelfDialNumDelay.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownSelfDialNumDelay.Name = "numericUpDownSelfDialNumDelay";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.ImageKey = Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label20.Name = "label20";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ImageKey = Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label1.Name = "label1";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ImageKey = Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label4.Name = "label4";
            // 
            // numericUpDownDelayNextCall
            // 
            resources.ApplyResources(this.numericUpDownDelayNextCall, "numericUpDownDelayNextCall");
            this.numericUpDownDelayNextCall.DataBindings.Add(new Binding("Value", this.intercomButtonModelViewBindingSource, "DelayNextCall", true));
            this.numericUpDownDelayNextCall.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownDelayNextCall.Name = "numericUpDownDelayNextCall";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ImageKey = Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ImageKey = Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label2.Name = "label2";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.labelHotLine);
            this.panel2.Controls.Add(this.textBoxNumber5);
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.textBoxNumber4);
            this.panel2.Controls.Add(this.label16);
            this.panel2.Controls.Add(this.textBoxNumber3);
            this.panel2.Controls.Add(this.label15);
            this.panel2.Controls.Add(this.textBoxNumber2);
            this.panel2.Controls.Add(this.label14);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.textBoxNumber1);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Name = "panel2";
            // 
            // labelHotLine
            // 
            resources.ApplyResources(this.labelHotLine, "labelHotLine");
            this.labelHotLine.ImageKey = Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.labelHotLine.Name = "labelHotLine";
            // 
            // textBoxNumber5
            // 
            resources.ApplyResources(this.textBoxNumber5, "textBoxNumber5");
            this.textBoxNumber5.DataBindings.Add(new Binding("Text", this.intercomButtonModelViewBindingSource, "CallNumber5", true));
            this.textBoxNumber5.Name = "textBoxNumber5";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.ImageKey = Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label17.Name = "label17";
            // 
            // textBoxNumber4
            // 
            resources.ApplyResources(this.textBoxNumber4, "textBoxNumber4");
            this.textBoxNumber4.DataBindings.Add(new Binding("Text", this.intercomButtonModelViewBindingSource, "CallNumber4", true));
            this.textBoxNumber4.Name = "textBoxNumber4";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.ImageKey = Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label16.Name = "label16";
            // 
            // textBoxNumber3
            // 
            resources.ApplyResources(this.textBoxNumber3, "textBoxNumber3");
            this.textBoxNumber3.DataBindings.Add(new Binding("Text", this.intercomButtonModelViewBindingSource, "CallNumber3", true));
            this.textBoxNumber3.Name = "textBoxNumber3";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.ImageKey = Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label15.Name = "label15";
            // 
            // textBoxNumber2
            // 
            resources.ApplyResources(this.textBoxNumber2, "textBoxNumber2");
            this.textBoxNumber2.DataBindings.Add(new Binding("Text", this.intercomButtonModelViewBindingSource, "CallNumber2", true));
            this.textBoxNumber2.Name = "textBoxNumber2";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.ImageKey = Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label14.Name = "label14";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.ImageKey = Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label13.Name = "label13";
            // 
            // textBoxNumber1
            // 
            resources.ApplyResources(this.textBoxNumber1, "textBoxNumber1");
            this.textBoxNumber1.DataBindings.Add(new Binding("Text", this.intercomButtonModelViewBindingSource, "CallNumber1", true));
            this.textBoxNumber1.Name = "textBoxNumber1";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.ImageKey = Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label12.Name = "label12";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.groupBoxTimeZone);
            this.panel3.Name = "panel3";
            // 
            // groupBoxTimeZone
            // 
            resources.ApplyResources(this.groupBoxTimeZone, "groupBoxTimeZone");
            this.groupBoxTimeZone.Controls.Add(this.panelTimeZone);
            this.groupBoxTimeZone.ForeColor = Color.Red;
            this.groupBoxTimeZone.Name = "groupBoxTimeZone";
            this.groupBoxTimeZone.TabStop = false;
            // 
            // panelTimeZone
            // 
            resources.ApplyResources(this.panelTimeZone, "panelTimeZone");
            this.panelTimeZone.Controls.Add(this.label19);
            this.panelTimeZone.Controls.Add(this.label18);
            this.panelTimeZone.Controls.Add(this.textBox2);
            this.panelTimeZone.Controls.Add(this.textBox1);
            this.panelTimeZone.Controls.Add(this.label9);
            this.panelTimeZone.Controls.Add(this.label10);
            this.panelTimeZone.Controls.Add(this.label11);
            this.panelTimeZone.Controls.Add(this.trackBarTimeZoneEnd);
            this.panelTimeZone.Controls.Add(this.label8);
            this.panelTimeZone.Controls.Add(this.label7);
            this.panelTimeZone.Controls.Add(this.label6);
            this.panelTimeZone.Controls.Add(this.trackBarTimeZoneStart);
            this.panelTimeZone.ForeColor = SystemColors.ControlText;
            this.panelTimeZone.Name = "panelTimeZone";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.ImageKey = Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label19.Name = "label19";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.ImageKey = Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label18.Name = "label18";
            // 
            // textBox2
            // 
            resources.ApplyResources(this.textBox2, "textBox2");
            this.textBox2.DataBindings.Add(new Binding("Text", this.intercomButtonModelViewBindingSource, "TimeZoneEnd", true));
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.DataBindings.Add(new Binding("Text", this.intercomButtonModelViewBindingSource, "TimeZoneStart", true));
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ImageKey = Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.ImageKey = Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label10.Name = "label10";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.ImageKey = Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label11.Name = "label11";
            // 
            // trackBarTimeZoneEnd
            // 
            resources.ApplyResources(this.trackBarTimeZoneEnd, "trackBarTimeZoneEnd");
            this.trackBarTimeZoneEnd.DataBindings.Add(new Binding("Value", this.intercomButtonModelViewBindingSource, "TimeZoneEnd", true, DataSourceUpdateMode.OnPropertyChanged));
            this.trackBarTimeZoneEnd.LargeChange = 1;
            this.trackBarTimeZoneEnd.Maximum = 24;
            this.trackBarTimeZoneEnd.Name = "trackBarTimeZoneEnd";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ImageKey = Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ImageKey = Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ImageKey = Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label6.Name = "label6";
            // 
            // trackBarTimeZoneStart
            // 
            resources.ApplyResources(this.trackBarTimeZoneStart, "trackBarTimeZoneStart");
            this.trackBarTimeZoneStart.DataBindings.Add(new Binding("Value", this.intercomButtonModelViewBindingSource, "TimeZoneStart", true, DataSourceUpdateMode.OnPropertyChanged));
            this.trackBarTimeZoneStart.LargeChange = 1;
            this.trackBarTimeZoneStart.Maximum = 24;
            this.trackBarTimeZoneStart.Name = "trackBarTimeZoneStart";
            // 
            // intercomButtonModelViewBindingSource
            // 
            this.intercomButtonModelViewBindingSource.DataSource = typeof(IntercomButtonModelView);
            // 
            // IntercomButtonView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.MinimumSize = new Size(408, 434);
            this.Name = "IntercomButtonView";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.numericUpDownSelfDialNum)).EndInit();
            ((ISupportInitialize)(this.numericUpDownSelfDialNumDelay)).EndInit();
            ((ISupportInitialize)(this.numericUpDownDelayNextCall)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.groupBoxTimeZone.ResumeLayout(false);
            this.panelTimeZone.ResumeLayout(false);
            this.panelTimeZone.PerformLayout();
            ((ISupportInitialize)(this.trackBarTimeZoneEnd)).EndInit();
            ((ISupportInitialize)(this.trackBarTimeZoneStart)).EndInit();
            ((ISupportInitialize)(this.intercomButtonModelViewBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
