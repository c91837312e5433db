namespace Obmelor.SOLO
{
    partial class ServiceButtonViewSoloKp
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServiceButtonViewSoloKp));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxRemote = new System.Windows.Forms.GroupBox();
            this.buttonSendSettings = new System.Windows.Forms.Button();
            this.buttonReadSettings = new System.Windows.Forms.Button();
            this.groupBoxTradeButton = new System.Windows.Forms.GroupBox();
            this.comboServiceMode = new System.Windows.Forms.ComboBox();
            this.labelTradeButton = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBoxDAMode = new System.Windows.Forms.GroupBox();
            this.label28 = new System.Windows.Forms.Label();
            this.panelTimeAccess = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.trackBarTimeZoneEnd = new System.Windows.Forms.TrackBar();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.trackBarTimeZoneStart = new System.Windows.Forms.TrackBar();
            this.comboOutputMode = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.groupBoxCallMode = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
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
            this.panel2 = new System.Windows.Forms.Panel();
            this.numericUpDownSelfDialNum = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDownSelfDialNumDelay = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDownDelayNextCall = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.groupBoxTimeZone = new System.Windows.Forms.GroupBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.trackBar2 = new System.Windows.Forms.TrackBar();
            this.intercomModelViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBoxRemote.SuspendLayout();
            this.groupBoxTradeButton.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBoxDAMode.SuspendLayout();
            this.panelTimeAccess.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTimeZoneEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTimeZoneStart)).BeginInit();
            this.groupBoxCallMode.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSelfDialNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSelfDialNumDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelayNextCall)).BeginInit();
            this.panel4.SuspendLayout();
            this.groupBoxTimeZone.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intercomModelViewBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.groupBoxRemote, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxTradeButton, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxCallMode, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // groupBoxRemote
            // 
            resources.ApplyResources(this.groupBoxRemote, "groupBoxRemote");
            this.groupBoxRemote.Controls.Add(this.buttonSendSettings);
            this.groupBoxRemote.Controls.Add(this.buttonReadSettings);
            this.groupBoxRemote.Name = "groupBoxRemote";
            this.groupBoxRemote.TabStop = false;
            // 
            // buttonSendSettings
            // 
            resources.ApplyResources(this.buttonSendSettings, "buttonSendSettings");
            this.buttonSendSettings.ImageKey = Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.buttonSendSettings.Name = "buttonSendSettings";
            this.buttonSendSettings.UseVisualStyleBackColor = true;
            this.buttonSendSettings.Click += new System.EventHandler(this.buttonSendSettings_Click);
            // 
            // buttonReadSettings
            // 
            resources.ApplyResources(this.buttonReadSettings, "buttonReadSettings");
            this.buttonReadSettings.ImageKey = Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.buttonReadSettings.Name = "buttonReadSettings";
            this.buttonReadSettings.UseVisualStyleBackColor = true;
            this.buttonReadSettings.Click += new System.EventHandler(this.buttonReadSettings_Click);
            // 
            // groupBoxTradeButton
            // 
            resources.ApplyResources(this.groupBoxTradeButton, "groupBoxTradeButton");
            this.tableLayoutPanel1.SetColumnSpan(this.groupBoxTradeButton, 2);
            this.groupBoxTradeButton.Controls.Add(this.comboServiceMode);
            this.groupBoxTradeButton.Controls.Add(this.labelTradeButton);
            this.groupBoxTradeButton.Name = "groupBoxTradeButton";
            this.groupBoxTradeButton.TabStop = false;
            // 
            // comboServiceMode
            // 
            resources.ApplyResources(this.comboServiceMode, "comboServiceMode");
            this.comboServiceMode.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.intercomModelViewBindingSource, "ServiceMode", true));
            this.comboServiceMode.DisplayMember = "Description";
            this.comboServiceMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboServiceMode.FormattingEnabled = true;
            this.comboServiceMode.Name = "comboServiceMode";
            this.comboServiceMode.SelectedIndexChanged += new System.EventHandler(this.comboServiceMode_SelectedIndexChanged);
            // 
            // labelTradeButton
            // 
            resources.ApplyResources(this.labelTradeButton, "labelTradeButton");
            this.labelTradeButton.ImageKey = Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.labelTradeButton.Name = "labelTradeButton";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.groupBoxDAMode);
            this.panel1.Name = "panel1";
            // 
            // groupBoxDAMode
            // 
            resources.ApplyResources(this.groupBoxDAMode, "groupBoxDAMode");
            this.groupBoxDAMode.Controls.Add(this.label28);
            this.groupBoxDAMode.Controls.Add(this.panelTimeAccess);
            this.groupBoxDAMode.Controls.Add(this.comboOutputMode);
            this.groupBoxDAMode.Controls.Add(this.label29);
            this.groupBoxDAMode.Name = "groupBoxDAMode";
            this.groupBoxDAMode.TabStop = false;
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.ForeColor = System.Drawing.Color.Red;
            this.label28.ImageKey = Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label28.Name = "label28";
            // 
            // panelTimeAccess
            // 
            resources.ApplyResources(this.panelTimeAccess, "panelTimeAccess");
            this.panelTimeAccess.Controls.Add(this.label19);
            this.panelTimeAccess.Controls.Add(this.label18);
            this.panelTimeAccess.Controls.Add(this.textBox2);
            this.panelTimeAccess.Controls.Add(this.label6);
            this.panelTimeAccess.Controls.Add(this.textBox1);
            this.panelTimeAccess.Controls.Add(this.label9);
            this.panelTimeAccess.Controls.Add(this.label10);
            this.panelTimeAccess.Controls.Add(this.label11);
            this.panelTimeAccess.Controls.Add(this.trackBarTimeZoneEnd);
            this.panelTimeAccess.Controls.Add(this.label8);
            this.panelTimeAccess.Controls.Add(this.label7);
            this.panelTimeAccess.Controls.Add(this.trackBarTimeZoneStart);
            this.panelTimeAccess.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panelTimeAccess.Name = "panelTimeAccess";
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
            this.textBox2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.intercomModelViewBindingSource, "AccessTimeEnd", true));
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ImageKey = Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label6.Name = "label6";
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.intercomModelViewBindingSource, "AccessTimeStart", true));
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
            this.trackBarTimeZoneEnd.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.intercomModelViewBindingSource, "AccessTimeEnd", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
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
            // trackBarTimeZoneStart
            // 
            resources.ApplyResources(this.trackBarTimeZoneStart, "trackBarTimeZoneStart");
            this.trackBarTimeZoneStart.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.intercomModelViewBindingSource, "AccessTimeStart", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.trackBarTimeZoneStart.LargeChange = 1;
            this.trackBarTimeZoneStart.Maximum = 24;
            this.trackBarTimeZoneStart.Name = "trackBarTimeZoneStart";
            // 
            // comboOutputMode
            // 
            resources.ApplyResources(this.comboOutputMode, "comboOutputMode");
            this.comboOutputMode.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.intercomModelViewBindingSource, "OutputMode", true));
            this.comboOutputMode.DisplayMember = "Description";
            this.comboOutputMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboOutputMode.FormattingEnabled = true;
            this.comboOutputMode.Name = "comboOutputMode";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.ImageKey = Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label29.Name = "label29";
            // 
            // groupBoxCallMode
            // 
            resources.ApplyResources(this.groupBoxCallMode, "groupBoxCallMode");
            this.groupBoxCallMode.Controls.Add(this.tabControl1);
            this.groupBoxCallMode.Name = "groupBoxCallMode";
            this.tableLayoutPanel1.SetRowSpan(this.groupBoxCallMode, 2);
            this.groupBoxCallMode.TabStop = false;
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Controls.Add(this.tableLayoutPanel2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.ToolTipText = Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.panel3, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel4, 0, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel2_Paint);
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.labelHotLine);
            this.panel3.Controls.Add(this.textBoxNumber5);
            this.panel3.Controls.Add(this.label17);
            this.panel3.Controls.Add(this.textBoxNumber4);
            this.panel3.Controls.Add(this.label16);
            this.panel3.Controls.Add(this.textBoxNumber3);
            this.panel3.Controls.Add(this.label15);
            this.panel3.Controls.Add(this.textBoxNumber2);
            this.panel3.Controls.Add(this.label14);
            this.panel3.Controls.Add(this.label13);
            this.panel3.Controls.Add(this.textBoxNumber1);
            this.panel3.Controls.Add(this.label12);
            this.panel3.Name = "panel3";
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
            this.textBoxNumber5.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.intercomModelViewBindingSource, "CallNumber5", true));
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
            this.textBoxNumber4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.intercomModelViewBindingSource, "CallNumber4", true));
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
            this.textBoxNumber3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.intercomModelViewBindingSource, "CallNumber3", true));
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
            this.textBoxNumber2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.intercomModelViewBindingSource, "CallNumber2", true));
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
            this.textBoxNumber1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.intercomModelViewBindingSource, "CallNumber1", true));
            this.textBoxNumber1.Name = "textBoxNumber1";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.ImageKey = Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label12.Name = "label12";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.numericUpDownSelfDialNum);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.numericUpDownSelfDialNumDelay);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.numericUpDownDelayNextCall);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Name = "panel2";
            // 
            // numericUpDownSelfDialNum
            // 
            resources.ApplyResources(this.numericUpDownSelfDialNum, "numericUpDownSelfDialNum");
            this.numericUpDownSelfDialNum.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.intercomModelViewBindingSource, "SelfDialNum", true));
            this.numericUpDownSelfDialNum.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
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
            this.numericUpDownSelfDialNumDelay.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.intercomModelViewBindingSource, "SelfDialNumDelay", true));
            this.numericUpDownSelfDialNumDelay.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownSelfDialNumDelay.Name = "numericUpDownSelfDialNumDelay";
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
            this.numericUpDownDelayNextCall.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.intercomModelViewBindingSource, "DelayNextCall", true));
            this.numericUpDownDelayNextCall.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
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
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Controls.Add(this.groupBoxTimeZone);
            this.panel4.Name = "panel4";
            // 
            // groupBoxTimeZone
            // 
            resources.ApplyResources(this.groupBoxTimeZone, "groupBoxTimeZone");
            this.groupBoxTimeZone.Controls.Add(this.panel5);
            this.groupBoxTimeZone.ForeColor = System.Drawing.Color.Red;
            this.groupBoxTimeZone.Name = "groupBoxTimeZone";
            this.groupBoxTimeZone.TabStop = false;
            // 
            // panel5
            // 
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Controls.Add(this.label20);
            this.panel5.Controls.Add(this.label21);
            this.panel5.Controls.Add(this.textBox3);
            this.panel5.Controls.Add(this.textBox4);
            this.panel5.Controls.Add(this.label22);
            this.panel5.Controls.Add(this.label23);
            this.panel5.Controls.Add(this.label24);
            this.panel5.Controls.Add(this.trackBar1);
            this.panel5.Controls.Add(this.label25);
            this.panel5.Controls.Add(this.label26);
            this.panel5.Controls.Add(this.label27);
            this.panel5.Controls.Add(this.trackBar2);
            this.panel5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel5.Name = "panel5";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.ImageKey = Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label20.Name = "label20";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.ImageKey = Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label21.Name = "label21";
            // 
            // textBox3
            // 
            resources.ApplyResources(this.textBox3, "textBox3");
            this.textBox3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.intercomModelViewBindingSource, "TimeZoneEnd", true));
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            // 
            // textBox4
            // 
            resources.ApplyResources(this.textBox4, "textBox4");
            this.textBox4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.intercomModelViewBindingSource, "TimeZoneStart", true));
            this.textBox4.Name = "textBox4";
            this.textBox4.ReadOnly = true;
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.ImageKey = Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label22.Name = "label22";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.ImageKey = Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label23.Name = "label23";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.ImageKey = Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label24.Name = "label24";
            // 
            // trackBar1
            // 
            resources.ApplyResources(this.trackBar1, "trackBar1");
            this.trackBar1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.intercomModelViewBindingSource, "TimeZoneEnd", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.trackBar1.LargeChange = 1;
            this.trackBar1.Maximum = 24;
            this.trackBar1.Name = "trackBar1";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.ImageKey = Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label25.Name = "label25";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.ImageKey = Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label26.Name = "label26";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.ImageKey = Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label27.Name = "label27";
            // 
            // trackBar2
            // 
            resources.ApplyResources(this.trackBar2, "trackBar2");
            this.trackBar2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.intercomModelViewBindingSource, "TimeZoneStart", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.trackBar2.LargeChange = 1;
            this.trackBar2.Maximum = 24;
            this.trackBar2.Name = "trackBar2";
            // 
            // intercomModelViewBindingSource
            // 
            this.intercomModelViewBindingSource.DataSource = typeof(ServiceButtonModelView);
            // 
            // ServiceButtonViewSoloKp
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ServiceButtonViewSoloKp";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBoxRemote.ResumeLayout(false);
            this.groupBoxTradeButton.ResumeLayout(false);
            this.groupBoxTradeButton.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.groupBoxDAMode.ResumeLayout(false);
            this.groupBoxDAMode.PerformLayout();
            this.panelTimeAccess.ResumeLayout(false);
            this.panelTimeAccess.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTimeZoneEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTimeZoneStart)).EndInit();
            this.groupBoxCallMode.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSelfDialNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSelfDialNumDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelayNextCall)).EndInit();
            this.panel4.ResumeLayout(false);
            this.groupBoxTimeZone.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intercomModelViewBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox groupBoxTradeButton;
        private System.Windows.Forms.ComboBox comboServiceMode;
        private System.Windows.Forms.Label labelTradeButton;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBoxDAMode;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Panel panelTimeAccess;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TrackBar trackBarTimeZoneEnd;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TrackBar trackBarTimeZoneStart;
        private System.Windows.Forms.ComboBox comboOutputMode;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.GroupBox groupBoxCallMode;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label labelHotLine;
        private System.Windows.Forms.TextBox textBoxNumber5;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textBoxNumber4;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox textBoxNumber3;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox textBoxNumber2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBoxNumber1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.NumericUpDown numericUpDownSelfDialNum;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numericUpDownSelfDialNumDelay;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numericUpDownDelayNextCall;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.GroupBox groupBoxTimeZone;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TrackBar trackBar2;
        private System.Windows.Forms.BindingSource intercomModelViewBindingSource;
        private System.Windows.Forms.GroupBox groupBoxRemote;
        private System.Windows.Forms.Button buttonSendSettings;
        private System.Windows.Forms.Button buttonReadSettings;
    }
}
