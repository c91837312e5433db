using Obmelor.SYLATO;
using Obmelor.Utilities;

namespace Obmelor.SOLO 
{
    partial class IntercomViewKeypad 
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IntercomViewKeypad));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxRemoteIntercom = new System.Windows.Forms.GroupBox();
            this.labelSMSUserNamesWarning = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.panelNumerics = new System.Windows.Forms.Panel();
            this.numericMaxSlot = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.numericMinSlot = new System.Windows.Forms.NumericUpDown();
            this.buttonIntercomRead = new System.Windows.Forms.Button();
            this.buttonIntercomSend = new System.Windows.Forms.Button();
            this.groupBoxIntercomGroups = new System.Windows.Forms.GroupBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.configurationDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.intercomKeypadGroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.groupBoxIntercomSettings = new System.Windows.Forms.GroupBox();
            this.groupBoxSoundSettings = new System.Windows.Forms.GroupBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.intercomModelViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.checkBoxMuteInputBeep = new System.Windows.Forms.CheckBox();
            this.checkBoxMuteRing = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.trackBarSpeakerLevel = new System.Windows.Forms.TrackBar();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.trackBarMicrophoneLevel = new System.Windows.Forms.TrackBar();
            this.numericUpDownDelayNextCall = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.buttonResetGroups = new System.Windows.Forms.Button();
            this.buttonLoadGroups = new System.Windows.Forms.Button();
            this.buttonSaveGroups = new System.Windows.Forms.Button();
            this.panelSendOptions = new System.Windows.Forms.Panel();
            this.rbSendAll = new System.Windows.Forms.RadioButton();
            this.rbSendChanged = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.buttonLcd = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.groupNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.appartmentNumberCfgDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.appartmentNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.callNumber1CfgDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.callNumber1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.callNumber2CfgDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.callNumber2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.driveOutputCfgDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.driveOutputDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.nameCfgDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.redirectDelayCfgDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.redirectDelayDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBoxRemoteIntercom.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelNumerics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericMaxSlot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericMinSlot)).BeginInit();
            this.groupBoxIntercomGroups.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.configurationDataBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intercomKeypadGroupBindingSource)).BeginInit();
            this.groupBoxIntercomSettings.SuspendLayout();
            this.groupBoxSoundSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intercomModelViewBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarSpeakerLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMicrophoneLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelayNextCall)).BeginInit();
            this.panel2.SuspendLayout();
            this.panelSendOptions.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.groupBoxRemoteIntercom, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxIntercomGroups, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxIntercomSettings, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.panelSendOptions, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // groupBoxRemoteIntercom
            // 
            resources.ApplyResources(this.groupBoxRemoteIntercom, "groupBoxRemoteIntercom");
            this.groupBoxRemoteIntercom.Controls.Add(this.labelSMSUserNamesWarning);
            this.groupBoxRemoteIntercom.Controls.Add(this.panel1);
            this.groupBoxRemoteIntercom.Controls.Add(this.buttonIntercomRead);
            this.groupBoxRemoteIntercom.Controls.Add(this.buttonIntercomSend);
            this.groupBoxRemoteIntercom.Name = "groupBoxRemoteIntercom";
            this.groupBoxRemoteIntercom.TabStop = false;
            // 
            // labelSMSUserNamesWarning
            // 
            resources.ApplyResources(this.labelSMSUserNamesWarning, "labelSMSUserNamesWarning");
            this.labelSMSUserNamesWarning.ForeColor = System.Drawing.Color.Firebrick;
            this.labelSMSUserNamesWarning.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.labelSMSUserNamesWarning.Name = "labelSMSUserNamesWarning";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.panelNumerics);
            this.panel1.Name = "panel1";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label11.Name = "label11";
            // 
            // panelNumerics
            // 
            resources.ApplyResources(this.panelNumerics, "panelNumerics");
            this.panelNumerics.Controls.Add(this.numericMaxSlot);
            this.panelNumerics.Controls.Add(this.label9);
            this.panelNumerics.Controls.Add(this.label10);
            this.panelNumerics.Controls.Add(this.numericMinSlot);
            this.panelNumerics.Name = "panelNumerics";
            // 
            // numericMaxSlot
            // 
            resources.ApplyResources(this.numericMaxSlot, "numericMaxSlot");
            this.numericMaxSlot.Name = "numericMaxSlot";
            this.numericMaxSlot.ValueChanged += new System.EventHandler(this.numericMaxSlot_ValueChanged);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label10.Name = "label10";
            // 
            // numericMinSlot
            // 
            resources.ApplyResources(this.numericMinSlot, "numericMinSlot");
            this.numericMinSlot.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericMinSlot.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericMinSlot.Name = "numericMinSlot";
            this.numericMinSlot.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericMinSlot.ValueChanged += new System.EventHandler(this.numericMinSlot_ValueChanged);
            // 
            // buttonIntercomRead
            // 
            resources.ApplyResources(this.buttonIntercomRead, "buttonIntercomRead");
            this.buttonIntercomRead.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.buttonIntercomRead.Name = "buttonIntercomRead";
            this.buttonIntercomRead.UseVisualStyleBackColor = true;
            this.buttonIntercomRead.Click += new System.EventHandler(this.buttonIntercomRead_Click);
            // 
            // buttonIntercomSend
            // 
            resources.ApplyResources(this.buttonIntercomSend, "buttonIntercomSend");
            this.buttonIntercomSend.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.buttonIntercomSend.Name = "buttonIntercomSend";
            this.buttonIntercomSend.UseVisualStyleBackColor = true;
            this.buttonIntercomSend.Click += new System.EventHandler(this.buttonIntercomSend_Click);
            // 
            // groupBoxIntercomGroups
            // 
            resources.ApplyResources(this.groupBoxIntercomGroups, "groupBoxIntercomGroups");
            this.tableLayoutPanel1.SetColumnSpan(this.groupBoxIntercomGroups, 2);
            this.groupBoxIntercomGroups.Controls.Add(this.dataGridView1);
            this.groupBoxIntercomGroups.Name = "groupBoxIntercomGroups";
            this.groupBoxIntercomGroups.TabStop = false;
            // 
            // dataGridView1
            // 
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.groupNumberDataGridViewTextBoxColumn,
            this.appartmentNumberCfgDataGridViewTextBoxColumn,
            this.appartmentNumberDataGridViewTextBoxColumn,
            this.callNumber1CfgDataGridViewTextBoxColumn,
            this.callNumber1DataGridViewTextBoxColumn,
            this.callNumber2CfgDataGridViewTextBoxColumn,
            this.callNumber2DataGridViewTextBoxColumn,
            this.driveOutputCfgDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.driveOutputDataGridViewTextBoxColumn,
            this.nameCfgDataGridViewTextBoxColumn,
            this.redirectDelayCfgDataGridViewTextBoxColumn,
            this.redirectDelayDataGridViewTextBoxColumn});
            this.dataGridView1.DataSource = this.intercomKeypadGroupBindingSource;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            // 
            // configurationDataBindingSource
            // 
            this.configurationDataBindingSource.DataSource = typeof(ConfigurationData);
            // 
            // intercomKeypadGroupBindingSource
            // 
            this.intercomKeypadGroupBindingSource.AllowNew = true;
            this.intercomKeypadGroupBindingSource.DataSource = typeof(IntercomKeypadGroup);
            // 
            // groupBoxIntercomSettings
            // 
            resources.ApplyResources(this.groupBoxIntercomSettings, "groupBoxIntercomSettings");
            this.groupBoxIntercomSettings.Controls.Add(this.groupBoxSoundSettings);
            this.groupBoxIntercomSettings.Controls.Add(this.numericUpDownDelayNextCall);
            this.groupBoxIntercomSettings.Controls.Add(this.label3);
            this.groupBoxIntercomSettings.Controls.Add(this.label2);
            this.groupBoxIntercomSettings.Name = "groupBoxIntercomSettings";
            this.tableLayoutPanel1.SetRowSpan(this.groupBoxIntercomSettings, 2);
            this.groupBoxIntercomSettings.TabStop = false;
            // 
            // groupBoxSoundSettings
            // 
            resources.ApplyResources(this.groupBoxSoundSettings, "groupBoxSoundSettings");
            this.groupBoxSoundSettings.Controls.Add(this.textBox2);
            this.groupBoxSoundSettings.Controls.Add(this.textBox1);
            this.groupBoxSoundSettings.Controls.Add(this.checkBoxMuteInputBeep);
            this.groupBoxSoundSettings.Controls.Add(this.checkBoxMuteRing);
            this.groupBoxSoundSettings.Controls.Add(this.label1);
            this.groupBoxSoundSettings.Controls.Add(this.label4);
            this.groupBoxSoundSettings.Controls.Add(this.label5);
            this.groupBoxSoundSettings.Controls.Add(this.trackBarSpeakerLevel);
            this.groupBoxSoundSettings.Controls.Add(this.label8);
            this.groupBoxSoundSettings.Controls.Add(this.label7);
            this.groupBoxSoundSettings.Controls.Add(this.label6);
            this.groupBoxSoundSettings.Controls.Add(this.trackBarMicrophoneLevel);
            this.groupBoxSoundSettings.Name = "groupBoxSoundSettings";
            this.groupBoxSoundSettings.TabStop = false;
            // 
            // textBox2
            // 
            resources.ApplyResources(this.textBox2, "textBox2");
            this.textBox2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.intercomModelViewBindingSource, "MicrophoneLevel", true));
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            // 
            // intercomModelViewBindingSource
            // 
            this.intercomModelViewBindingSource.DataSource = typeof(IntercomModelViewKeypad);
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.intercomModelViewBindingSource, "SpeakerLevel", true));
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            // 
            // checkBoxMuteInputBeep
            // 
            resources.ApplyResources(this.checkBoxMuteInputBeep, "checkBoxMuteInputBeep");
            this.checkBoxMuteInputBeep.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.intercomModelViewBindingSource, "MuteBeepSound", true));
            this.checkBoxMuteInputBeep.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.checkBoxMuteInputBeep.Name = "checkBoxMuteInputBeep";
            this.checkBoxMuteInputBeep.UseVisualStyleBackColor = true;
            // 
            // checkBoxMuteRing
            // 
            resources.ApplyResources(this.checkBoxMuteRing, "checkBoxMuteRing");
            this.checkBoxMuteRing.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.intercomModelViewBindingSource, "MuteRinging", true));
            this.checkBoxMuteRing.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.checkBoxMuteRing.Name = "checkBoxMuteRing";
            this.checkBoxMuteRing.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label1.Name = "label1";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label5.Name = "label5";
            // 
            // trackBarSpeakerLevel
            // 
            resources.ApplyResources(this.trackBarSpeakerLevel, "trackBarSpeakerLevel");
            this.trackBarSpeakerLevel.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.intercomModelViewBindingSource, "SpeakerLevel", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.trackBarSpeakerLevel.LargeChange = 1;
            this.trackBarSpeakerLevel.Maximum = 20;
            this.trackBarSpeakerLevel.Name = "trackBarSpeakerLevel";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label6.Name = "label6";
            // 
            // trackBarMicrophoneLevel
            // 
            resources.ApplyResources(this.trackBarMicrophoneLevel, "trackBarMicrophoneLevel");
            this.trackBarMicrophoneLevel.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.intercomModelViewBindingSource, "MicrophoneLevel", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.trackBarMicrophoneLevel.LargeChange = 1;
            this.trackBarMicrophoneLevel.Maximum = 40;
            this.trackBarMicrophoneLevel.Name = "trackBarMicrophoneLevel";
            // 
            // numericUpDownDelayNextCall
            // 
            resources.ApplyResources(this.numericUpDownDelayNextCall, "numericUpDownDelayNextCall");
            this.numericUpDownDelayNextCall.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.intercomModelViewBindingSource, "LineOpenTime", true));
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
            this.label3.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label2.Name = "label2";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.buttonResetGroups);
            this.panel2.Controls.Add(this.buttonLoadGroups);
            this.panel2.Controls.Add(this.buttonSaveGroups);
            this.panel2.Name = "panel2";
            // 
            // buttonResetGroups
            // 
            resources.ApplyResources(this.buttonResetGroups, "buttonResetGroups");
            this.buttonResetGroups.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.buttonResetGroups.Name = "buttonResetGroups";
            this.buttonResetGroups.UseVisualStyleBackColor = true;
            this.buttonResetGroups.Click += new System.EventHandler(this.buttonResetGroups_Click);
            // 
            // buttonLoadGroups
            // 
            resources.ApplyResources(this.buttonLoadGroups, "buttonLoadGroups");
            this.buttonLoadGroups.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.buttonLoadGroups.Name = "buttonLoadGroups";
            this.buttonLoadGroups.UseVisualStyleBackColor = true;
            this.buttonLoadGroups.Click += new System.EventHandler(this.buttonLoadGroups_Click);
            // 
            // buttonSaveGroups
            // 
            resources.ApplyResources(this.buttonSaveGroups, "buttonSaveGroups");
            this.buttonSaveGroups.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.buttonSaveGroups.Name = "buttonSaveGroups";
            this.buttonSaveGroups.UseVisualStyleBackColor = true;
            this.buttonSaveGroups.Click += new System.EventHandler(this.buttonSaveGroups_Click);
            // 
            // panelSendOptions
            // 
            resources.ApplyResources(this.panelSendOptions, "panelSendOptions");
            this.tableLayoutPanel1.SetColumnSpan(this.panelSendOptions, 2);
            this.panelSendOptions.Controls.Add(this.rbSendAll);
            this.panelSendOptions.Controls.Add(this.rbSendChanged);
            this.panelSendOptions.Name = "panelSendOptions";
            // 
            // rbSendAll
            // 
            resources.ApplyResources(this.rbSendAll, "rbSendAll");
            this.rbSendAll.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.rbSendAll.Name = "rbSendAll";
            this.rbSendAll.TabStop = true;
            this.rbSendAll.UseVisualStyleBackColor = true;
            this.rbSendAll.CheckedChanged += new System.EventHandler(this.rbSendAll_CheckedChanged);
            // 
            // rbSendChanged
            // 
            resources.ApplyResources(this.rbSendChanged, "rbSendChanged");
            this.rbSendChanged.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.rbSendChanged.Name = "rbSendChanged";
            this.rbSendChanged.TabStop = true;
            this.rbSendChanged.UseVisualStyleBackColor = true;
            this.rbSendChanged.CheckedChanged += new System.EventHandler(this.rbSendChanged_CheckedChanged);
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.tableLayoutPanel1.SetColumnSpan(this.panel3, 2);
            this.panel3.Controls.Add(this.buttonLcd);
            this.panel3.Name = "panel3";
            // 
            // buttonLcd
            // 
            resources.ApplyResources(this.buttonLcd, "buttonLcd");
            this.buttonLcd.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.buttonLcd.Name = "buttonLcd";
            this.buttonLcd.UseVisualStyleBackColor = true;
            this.buttonLcd.Click += new System.EventHandler(this.buttonLcd_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog1";
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            this.openFileDialog.Title = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "xlsx";
            resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
            this.saveFileDialog.Title = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            // 
            // groupNumberDataGridViewTextBoxColumn
            // 
            this.groupNumberDataGridViewTextBoxColumn.DataPropertyName = "GroupNumber";
            this.groupNumberDataGridViewTextBoxColumn.FillWeight = 30F;
            resources.ApplyResources(this.groupNumberDataGridViewTextBoxColumn, "groupNumberDataGridViewTextBoxColumn");
            this.groupNumberDataGridViewTextBoxColumn.Name = "groupNumberDataGridViewTextBoxColumn";
            this.groupNumberDataGridViewTextBoxColumn.ReadOnly = true;
            this.groupNumberDataGridViewTextBoxColumn.ToolTipText = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            // 
            // appartmentNumberCfgDataGridViewTextBoxColumn
            // 
            this.appartmentNumberCfgDataGridViewTextBoxColumn.DataPropertyName = "AppartmentNumberCfg";
            resources.ApplyResources(this.appartmentNumberCfgDataGridViewTextBoxColumn, "appartmentNumberCfgDataGridViewTextBoxColumn");
            this.appartmentNumberCfgDataGridViewTextBoxColumn.Name = "appartmentNumberCfgDataGridViewTextBoxColumn";
            this.appartmentNumberCfgDataGridViewTextBoxColumn.ReadOnly = true;
            this.appartmentNumberCfgDataGridViewTextBoxColumn.ToolTipText = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            // 
            // appartmentNumberDataGridViewTextBoxColumn
            // 
            this.appartmentNumberDataGridViewTextBoxColumn.DataPropertyName = "AppartmentNumber";
            resources.ApplyResources(this.appartmentNumberDataGridViewTextBoxColumn, "appartmentNumberDataGridViewTextBoxColumn");
            this.appartmentNumberDataGridViewTextBoxColumn.Name = "appartmentNumberDataGridViewTextBoxColumn";
            this.appartmentNumberDataGridViewTextBoxColumn.ToolTipText = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            // 
            // callNumber1CfgDataGridViewTextBoxColumn
            // 
            this.callNumber1CfgDataGridViewTextBoxColumn.DataPropertyName = "CallNumber1Cfg";
            resources.ApplyResources(this.callNumber1CfgDataGridViewTextBoxColumn, "callNumber1CfgDataGridViewTextBoxColumn");
            this.callNumber1CfgDataGridViewTextBoxColumn.Name = "callNumber1CfgDataGridViewTextBoxColumn";
            this.callNumber1CfgDataGridViewTextBoxColumn.ReadOnly = true;
            this.callNumber1CfgDataGridViewTextBoxColumn.ToolTipText = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            // 
            // callNumber1DataGridViewTextBoxColumn
            // 
            this.callNumber1DataGridViewTextBoxColumn.DataPropertyName = "CallNumber1";
            resources.ApplyResources(this.callNumber1DataGridViewTextBoxColumn, "callNumber1DataGridViewTextBoxColumn");
            this.callNumber1DataGridViewTextBoxColumn.Name = "callNumber1DataGridViewTextBoxColumn";
            this.callNumber1DataGridViewTextBoxColumn.ToolTipText = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            // 
            // callNumber2CfgDataGridViewTextBoxColumn
            // 
            this.callNumber2CfgDataGridViewTextBoxColumn.DataPropertyName = "CallNumber2Cfg";
            resources.ApplyResources(this.callNumber2CfgDataGridViewTextBoxColumn, "callNumber2CfgDataGridViewTextBoxColumn");
            this.callNumber2CfgDataGridViewTextBoxColumn.Name = "callNumber2CfgDataGridViewTextBoxColumn";
            this.callNumber2CfgDataGridViewTextBoxColumn.ReadOnly = true;
            this.callNumber2CfgDataGridViewTextBoxColumn.ToolTipText = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            // 
            // callNumber2DataGridViewTextBoxColumn
            // 
            this.callNumber2DataGridViewTextBoxColumn.DataPropertyName = "CallNumber2";
            resources.ApplyResources(this.callNumber2DataGridViewTextBoxColumn, "callNumber2DataGridViewTextBoxColumn");
            this.callNumber2DataGridViewTextBoxColumn.Name = "callNumber2DataGridViewTextBoxColumn";
            this.callNumber2DataGridViewTextBoxColumn.ToolTipText = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            // 
            // driveOutputCfgDataGridViewTextBoxColumn
            // 
            this.driveOutputCfgDataGridViewTextBoxColumn.DataPropertyName = "DriveOutputCfg";
            resources.ApplyResources(this.driveOutputCfgDataGridViewTextBoxColumn, "driveOutputCfgDataGridViewTextBoxColumn");
            this.driveOutputCfgDataGridViewTextBoxColumn.Name = "driveOutputCfgDataGridViewTextBoxColumn";
            this.driveOutputCfgDataGridViewTextBoxColumn.ReadOnly = true;
            this.driveOutputCfgDataGridViewTextBoxColumn.ToolTipText = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ToolTipText = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            // 
            // driveOutputDataGridViewTextBoxColumn
            // 
            this.driveOutputDataGridViewTextBoxColumn.DataPropertyName = "DriveOutput";
            this.driveOutputDataGridViewTextBoxColumn.DataSource = this.configurationDataBindingSource;
            this.driveOutputDataGridViewTextBoxColumn.DisplayMember = "Description";
            resources.ApplyResources(this.driveOutputDataGridViewTextBoxColumn, "driveOutputDataGridViewTextBoxColumn");
            this.driveOutputDataGridViewTextBoxColumn.Name = "driveOutputDataGridViewTextBoxColumn";
            this.driveOutputDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.driveOutputDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.driveOutputDataGridViewTextBoxColumn.ToolTipText = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.driveOutputDataGridViewTextBoxColumn.ValueMember = "Value";
            // 
            // nameCfgDataGridViewTextBoxColumn
            // 
            this.nameCfgDataGridViewTextBoxColumn.DataPropertyName = "NameCfg";
            resources.ApplyResources(this.nameCfgDataGridViewTextBoxColumn, "nameCfgDataGridViewTextBoxColumn");
            this.nameCfgDataGridViewTextBoxColumn.Name = "nameCfgDataGridViewTextBoxColumn";
            this.nameCfgDataGridViewTextBoxColumn.ReadOnly = true;
            this.nameCfgDataGridViewTextBoxColumn.ToolTipText = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            // 
            // redirectDelayCfgDataGridViewTextBoxColumn
            // 
            this.redirectDelayCfgDataGridViewTextBoxColumn.DataPropertyName = "RedirectDelayCfg";
            resources.ApplyResources(this.redirectDelayCfgDataGridViewTextBoxColumn, "redirectDelayCfgDataGridViewTextBoxColumn");
            this.redirectDelayCfgDataGridViewTextBoxColumn.Name = "redirectDelayCfgDataGridViewTextBoxColumn";
            this.redirectDelayCfgDataGridViewTextBoxColumn.ReadOnly = true;
            this.redirectDelayCfgDataGridViewTextBoxColumn.ToolTipText = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            // 
            // redirectDelayDataGridViewTextBoxColumn
            // 
            this.redirectDelayDataGridViewTextBoxColumn.DataPropertyName = "RedirectDelay";
            resources.ApplyResources(this.redirectDelayDataGridViewTextBoxColumn, "redirectDelayDataGridViewTextBoxColumn");
            this.redirectDelayDataGridViewTextBoxColumn.Name = "redirectDelayDataGridViewTextBoxColumn";
            this.redirectDelayDataGridViewTextBoxColumn.ToolTipText = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            // 
            // IntercomViewKeypad
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.MinimumSize = new System.Drawing.Size(630, 450);
            this.Name = "IntercomViewKeypad";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBoxRemoteIntercom.ResumeLayout(false);
            this.groupBoxRemoteIntercom.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelNumerics.ResumeLayout(false);
            this.panelNumerics.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericMaxSlot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericMinSlot)).EndInit();
            this.groupBoxIntercomGroups.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.configurationDataBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intercomKeypadGroupBindingSource)).EndInit();
            this.groupBoxIntercomSettings.ResumeLayout(false);
            this.groupBoxIntercomSettings.PerformLayout();
            this.groupBoxSoundSettings.ResumeLayout(false);
            this.groupBoxSoundSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intercomModelViewBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarSpeakerLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMicrophoneLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelayNextCall)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panelSendOptions.ResumeLayout(false);
            this.panelSendOptions.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox groupBoxIntercomGroups;
        private System.Windows.Forms.BindingSource intercomModelViewBindingSource;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.GroupBox groupBoxIntercomSettings;
        private System.Windows.Forms.GroupBox groupBoxSoundSettings;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.CheckBox checkBoxMuteInputBeep;
        private System.Windows.Forms.CheckBox checkBoxMuteRing;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TrackBar trackBarSpeakerLevel;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TrackBar trackBarMicrophoneLevel;
        private System.Windows.Forms.NumericUpDown numericUpDownDelayNextCall;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.BindingSource configurationDataBindingSource;
        private System.Windows.Forms.GroupBox groupBoxRemoteIntercom;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel panelNumerics;
        private System.Windows.Forms.NumericUpDown numericMaxSlot;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown numericMinSlot;
        private System.Windows.Forms.Button buttonIntercomRead;
        private System.Windows.Forms.Button buttonIntercomSend;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button buttonLoadGroups;
        private System.Windows.Forms.Button buttonSaveGroups;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.Button buttonResetGroups;
        private System.Windows.Forms.Panel panelSendOptions;
        private System.Windows.Forms.RadioButton rbSendAll;
        private System.Windows.Forms.RadioButton rbSendChanged;
        public System.Windows.Forms.BindingSource intercomKeypadGroupBindingSource;
        private System.Windows.Forms.Label labelSMSUserNamesWarning;
        private System.Windows.Forms.DataGridViewTextBoxColumn groupNumberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn appartmentNumberCfgDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn appartmentNumberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn callNumber1CfgDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn callNumber1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn callNumber2CfgDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn callNumber2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn driveOutputCfgDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn driveOutputDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameCfgDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn redirectDelayCfgDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn redirectDelayDataGridViewTextBoxColumn;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button buttonLcd;
    }
}
