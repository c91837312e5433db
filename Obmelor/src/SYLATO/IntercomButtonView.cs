/*
 * Builds the settings page for one intercom button, binding every editable control through one
 * BindingSource to an IntercomButtonModelView that CreateModelView builds from a list of
 * ConfigurationData. The constructor lays out the controls, records the appendix and tab name, and
 * then creates an IntercomButtonPresenter. That presenter calls RefreshButton whenever the
 * intercom model view reports a "SelfUpdatingClockEnabled" change. RefreshButton reads
 * MiscModelView.Instance.SelfUpdatingClock and passes the result through SelfClockChanged, which
 * restyles the time-window group box and locks or unlocks it. Until CreateModelView runs, the
 * binding source holds only a type, so the controls show no device data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Obmelor.Properties;
using System.Drawing;

namespace Obmelor.SYLATO
{
    /// <summary>
    /// Settings page for one intercom button: call numbers, redial counts and delays, and the
    /// hotline time window.
    /// </summary>
    public class IntercomButtonView : UserControl, IConfigurationControl
    {
        /// <summary>
        /// The model view currently bound to the controls; null until the first CreateModelView
        /// call, and replaced by each later call.
        /// </summary>
        private IntercomButtonModelView mv;

        /// <summary>
        /// Shared by every instance of this view: each slot holds the model view most recently
        /// created by a view whose appendix is "A" or "B", and stays null until then.
        /// </summary>
        private static IntercomButtonModelView _instanceA = null;
        private static IntercomButtonModelView _instanceB = null;

        public IntercomButtonPresenter Presenter
        {
            get { return _presenter; }
        }

        /// <summary>
        /// Created in the constructor; it subscribes to the intercom model view and drives
        /// RefreshButton.
        /// </summary>
        private IntercomButtonPresenter _presenter;
        /// <summary>
        /// Passed to each new IntercomButtonModelView, and also decides which static slot
        /// CreateModelView fills.
        /// </summary>
        private string _appendixMV;
        /// <summary>
        /// The last state applied by SelfClockChanged, compared against each request so that
        /// repeated requests are skipped.
        /// </summary>
        private bool _timeZoneEnabled;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.NumericUpDown numericUpDownSelfDialNum;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numericUpDownSelfDialNumDelay;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numericUpDownDelayNextCall;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBoxNumber1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBoxNumber5;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textBoxNumber4;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox textBoxNumber3;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox textBoxNumber2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.BindingSource intercomButtonModelViewBindingSource;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.GroupBox groupBoxTimeZone;
        private System.Windows.Forms.Panel panelTimeZone;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TrackBar trackBarTimeZoneEnd;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TrackBar trackBarTimeZoneStart;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label labelHotLine;
        private System.Windows.Forms.Label label20;

        /// <summary>
        /// Set once in the constructor by filling the ButtonNumber resource format with the button
        /// number.
        /// </summary>
        public string TabName
        {
            get;
            private set;
        }

        public static IntercomButtonModelView InstanceB
        {
            get { return IntercomButtonView._instanceB; }
        }
        public static IntercomButtonModelView InstanceA
        {
            get { return IntercomButtonView._instanceA; }
        }

        public IList<BindingSource> Bindings
        {
            get
            {
                // A read-only wrapper, so callers can't add or remove binding sources.
                return this._bindings.AsReadOnly();
            }
        }

        /// <summary>
        /// Holds only the single binding source added in the constructor.
        /// </summary>
        List<BindingSource> _bindings = new List<BindingSource>();
        public IntercomButtonView(IntercomPresenter intercomPresenter, string appendixMV, int buttonNumber)
        {
            InitializeComponent();

            // Seeded from the designer state so the first SelfClockChanged call only restyles when
            // the requested state really differs from what the panel shows.
            this._timeZoneEnabled = this.panelTimeZone.Enabled;

            this._appendixMV = appendixMV;

            this._bindings.Add(this.intercomButtonModelViewBindingSource);

            this.TabName = String.Format(Properties.Resources.ButtonNumber, buttonNumber);

            // Created last, so the view handed over already has its controls, binding list and tab
            // name set.
            _presenter = new IntercomButtonPresenter(intercomPresenter, this);
        }

        public void RefreshView()
        {
            // Only repaints; it neither rebinds nor re-reads the clock setting, which
            // RefreshButton does.
            this.Refresh();
        }

        public ConfigurationModelView CreateModelView(IList<ConfigurationData> model)
        {
            // Each call replaces the model view and rebinds every control to it.
            mv = new IntercomButtonModelView(_appendixMV, model);
            // Replaces the type placeholder set in InitializeComponent with a live instance, so
            // every binding now reads and writes mv.
            this.intercomButtonModelViewBindingSource.DataSource = this.mv;
            // Only appendix "A" or "B" is published through the static slots. A later view with
            // the same appendix overwrites the earlier one, and any other appendix is never
            // exposed.
            if (this._appendixMV == "A")
            {
                _instanceA = this.mv;
            }
            else if (this._appendixMV == "B")
            {
                _instanceB = this.mv;
            }
            // The same instance that is kept in mv and, for appendix A or B, in its static slot.
            return this.mv;
        }

        internal void SelfClockChanged(bool enabled)
        {
            // Repeated calls with an unchanged state do nothing, so RefreshButton can run often
            // without building a new Font each time.
            if (enabled != _timeZoneEnabled)
            {
                // Enabled gives a regular caption in ActiveCaption colour; disabled gives a bold
                // red caption with the self-updating-clock text, which matches the designer's red
                // default.
                if (enabled)
                {
                    this.groupBoxTimeZone.Text = Properties.Resources.HotLineSettings;
                    this.groupBoxTimeZone.Font = new Font(this.groupBoxTimeZone.Font, FontStyle.Regular);
                    this.groupBoxTimeZone.ForeColor = System.Drawing.SystemColors.ActiveCaption;
                }
                else
                {
                    this.groupBoxTimeZone.Text = Properties.Resources.HotLineSettingsSelfUpdatingClock;
                    this.groupBoxTimeZone.Font = new Font(this.groupBoxTimeZone.Font, FontStyle.Bold);
                    this.groupBoxTimeZone.ForeColor = Color.Red;
                }

                _timeZoneEnabled = enabled;
                // Disabling the panel locks both track bars. The hour text boxes are read-only, so
                // the track bars (0 to 24) are the only way to edit the window.
                this.panelTimeZone.Enabled = enabled;
            }
        }
        
        /// <summary>
        /// Only forwards to SelfClockChanged.
        /// </summary>
        private void EnableIntercomButtonTimeZone(bool enabled)
        {
            SelfClockChanged(enabled);
        }

        public void RefreshButton()
        {
            // The time window is editable only while the device's self-updating clock value is
            // neither null nor empty.
            EnableIntercomButtonTimeZone((String.IsNullOrEmpty(MiscModelView.Instance.SelfUpdatingClock.Value) == false));
        }

        /// <summary>
        /// The components container owns the binding source, because it was created with
        /// this.components, so the binding source is disposed here; base.Dispose handles the child
        /// controls.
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
        /// Binds the numeric boxes (maximum 10000) to the redial values, and binds the five text
        /// boxes to the call numbers. Both track bars (0 to 24) write to the model on every
        /// property change, so the read-only hour boxes follow while dragging. The binding source
        /// starts with only the model view type as its data source.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IntercomButtonView));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.numericUpDownSelfDialNum = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDownSelfDialNumDelay = new System.Windows.Forms.NumericUpDown();
            this.label20 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDownDelayNextCall = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelHotLine = new System.Windows.Forms.Label();
            this.textBoxNumber5 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.textBoxNumber4 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBoxNumber3 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textBoxNumber2 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.textBoxNumber1 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBoxTimeZone = new System.Windows.Forms.GroupBox();
            this.panelTimeZone = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.trackBarTimeZoneEnd = new System.Windows.Forms.TrackBar();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.trackBarTimeZoneStart = new System.Windows.Forms.TrackBar();
            this.intercomButtonModelViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSelfDialNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSelfDialNumDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelayNextCall)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBoxTimeZone.SuspendLayout();
            this.panelTimeZone.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTimeZoneEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTimeZoneStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intercomButtonModelViewBindingSource)).BeginInit();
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
            this.numericUpDownSelfDialNum.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.intercomButtonModelViewBindingSource, "SelfDialNum", true));
            this.numericUpDownSelfDialNum.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownSelfDialNum.Name = "numericUpDownSelfDialNum";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ImageKey = Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label5.Name = "label5";
            // 
            // numericUpDownSelfDialNumDelay
            // 
            resources.ApplyResources(this.numericUpDownSelfDialNumDelay, "numericUpDownSelfDialNumDelay");
            this.numericUpDownSelfDialNumDelay.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.intercomButtonModelViewBindingSource, "SelfDialNumDelay", true));
            this.numericUpDownSelfDialNumDelay.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownSelfDialNumDelay.Name = "numericUpDownSelfDialNumDelay";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.ImageKey = Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label20.Name = "label20";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ImageKey = Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label1.Name = "label1";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ImageKey = Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label4.Name = "label4";
            // 
            // numericUpDownDelayNextCall
            // 
            resources.ApplyResources(this.numericUpDownDelayNextCall, "numericUpDownDelayNextCall");
            this.numericUpDownDelayNextCall.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.intercomButtonModelViewBindingSource, "DelayNextCall", true));
            this.numericUpDownDelayNextCall.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownDelayNextCall.Name = "numericUpDownDelayNextCall";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ImageKey = Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ImageKey = Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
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
            this.labelHotLine.ImageKey = Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.labelHotLine.Name = "labelHotLine";
            // 
            // textBoxNumber5
            // 
            resources.ApplyResources(this.textBoxNumber5, "textBoxNumber5");
            this.textBoxNumber5.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.intercomButtonModelViewBindingSource, "CallNumber5", true));
            this.textBoxNumber5.Name = "textBoxNumber5";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.ImageKey = Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label17.Name = "label17";
            // 
            // textBoxNumber4
            // 
            resources.ApplyResources(this.textBoxNumber4, "textBoxNumber4");
            this.textBoxNumber4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.intercomButtonModelViewBindingSource, "CallNumber4", true));
            this.textBoxNumber4.Name = "textBoxNumber4";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.ImageKey = Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label16.Name = "label16";
            // 
            // textBoxNumber3
            // 
            resources.ApplyResources(this.textBoxNumber3, "textBoxNumber3");
            this.textBoxNumber3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.intercomButtonModelViewBindingSource, "CallNumber3", true));
            this.textBoxNumber3.Name = "textBoxNumber3";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.ImageKey = Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label15.Name = "label15";
            // 
            // textBoxNumber2
            // 
            resources.ApplyResources(this.textBoxNumber2, "textBoxNumber2");
            this.textBoxNumber2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.intercomButtonModelViewBindingSource, "CallNumber2", true));
            this.textBoxNumber2.Name = "textBoxNumber2";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.ImageKey = Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label14.Name = "label14";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.ImageKey = Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label13.Name = "label13";
            // 
            // textBoxNumber1
            // 
            resources.ApplyResources(this.textBoxNumber1, "textBoxNumber1");
            this.textBoxNumber1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.intercomButtonModelViewBindingSource, "CallNumber1", true));
            this.textBoxNumber1.Name = "textBoxNumber1";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.ImageKey = Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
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
            this.groupBoxTimeZone.ForeColor = System.Drawing.Color.Red;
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
            this.panelTimeZone.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panelTimeZone.Name = "panelTimeZone";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.ImageKey = Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label19.Name = "label19";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.ImageKey = Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label18.Name = "label18";
            // 
            // textBox2
            // 
            resources.ApplyResources(this.textBox2, "textBox2");
            this.textBox2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.intercomButtonModelViewBindingSource, "TimeZoneEnd", true));
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.intercomButtonModelViewBindingSource, "TimeZoneStart", true));
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ImageKey = Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.ImageKey = Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label10.Name = "label10";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.ImageKey = Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label11.Name = "label11";
            // 
            // trackBarTimeZoneEnd
            // 
            resources.ApplyResources(this.trackBarTimeZoneEnd, "trackBarTimeZoneEnd");
            this.trackBarTimeZoneEnd.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.intercomButtonModelViewBindingSource, "TimeZoneEnd", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.trackBarTimeZoneEnd.LargeChange = 1;
            this.trackBarTimeZoneEnd.Maximum = 24;
            this.trackBarTimeZoneEnd.Name = "trackBarTimeZoneEnd";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ImageKey = Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ImageKey = Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ImageKey = Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label6.Name = "label6";
            // 
            // trackBarTimeZoneStart
            // 
            resources.ApplyResources(this.trackBarTimeZoneStart, "trackBarTimeZoneStart");
            this.trackBarTimeZoneStart.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.intercomButtonModelViewBindingSource, "TimeZoneStart", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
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
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.MinimumSize = new System.Drawing.Size(408, 434);
            this.Name = "IntercomButtonView";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSelfDialNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSelfDialNumDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelayNextCall)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.groupBoxTimeZone.ResumeLayout(false);
            this.panelTimeZone.ResumeLayout(false);
            this.panelTimeZone.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTimeZoneEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTimeZoneStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intercomButtonModelViewBindingSource)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
