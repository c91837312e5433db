namespace Obmelor.SYLATO
{
    partial class LogView
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogView));
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.richTextBox = new System.Windows.Forms.RichTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBoxLogMode = new System.Windows.Forms.ComboBox();
            this.logModelViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.groupBoxSettings = new System.Windows.Forms.GroupBox();
            this.cbIntercomUse = new System.Windows.Forms.CheckBox();
            this.cbClipMode = new System.Windows.Forms.CheckBox();
            this.cbSystemLog = new System.Windows.Forms.CheckBox();
            this.cbPinCodeActivate = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoLogClear = new System.Windows.Forms.CheckBox();
            this.groupBoxRead = new System.Windows.Forms.GroupBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonRead = new System.Windows.Forms.Button();
            this.panelRead = new System.Windows.Forms.Panel();
            this.numericUpDownTo = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownFrom = new System.Windows.Forms.NumericUpDown();
            this.labelLastEntries = new System.Windows.Forms.Label();
            this.numericUpDownLastEntries = new System.Windows.Forms.NumericUpDown();
            this.radioButtonLogFromTo = new System.Windows.Forms.RadioButton();
            this.radioButtonReadLast = new System.Windows.Forms.RadioButton();
            this.buttonSave = new System.Windows.Forms.Button();
            this.groupBoxRemoteLog = new System.Windows.Forms.GroupBox();
            this.labelLogInfoDesc = new System.Windows.Forms.Label();
            this.buttonReadLogRemote = new System.Windows.Forms.Button();
            this.buttonSendLog = new System.Windows.Forms.Button();
            this.buttonReadLogLines = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logModelViewBindingSource)).BeginInit();
            this.groupBoxSettings.SuspendLayout();
            this.groupBoxRead.SuspendLayout();
            this.panelRead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLastEntries)).BeginInit();
            this.groupBoxRemoteLog.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.richTextBox, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.groupBoxRead, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.groupBoxRemoteLog, 1, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.toolTip1.SetToolTip(this.tableLayoutPanel, Obmelor.Properties.Resources.gg);
            this.tableLayoutPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel_Paint);
            // 
            // richTextBox
            // 
            resources.ApplyResources(this.richTextBox, "richTextBox");
            this.richTextBox.Name = "richTextBox";
            this.richTextBox.Text = Obmelor.Properties.Resources.gg;
            this.toolTip1.SetToolTip(this.richTextBox, Obmelor.Properties.Resources.gg);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.comboBoxLogMode);
            this.groupBox1.Controls.Add(this.groupBoxSettings);
            this.groupBox1.Controls.Add(this.checkBoxAutoLogClear);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox1, Obmelor.Properties.Resources.gg);
            // 
            // comboBoxLogMode
            // 
            resources.ApplyResources(this.comboBoxLogMode, "comboBoxLogMode");
            this.comboBoxLogMode.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.logModelViewBindingSource, "LogMode", true));
            this.comboBoxLogMode.DisplayMember = "Description";
            this.comboBoxLogMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLogMode.FormattingEnabled = true;
            this.comboBoxLogMode.Name = "comboBoxLogMode";
            this.toolTip1.SetToolTip(this.comboBoxLogMode, Obmelor.Properties.Resources.gg);
            // 
            // logModelViewBindingSource
            // 
            this.logModelViewBindingSource.DataSource = typeof(LogModelView);
            // 
            // groupBoxSettings
            // 
            resources.ApplyResources(this.groupBoxSettings, "groupBoxSettings");
            this.groupBoxSettings.Controls.Add(this.cbIntercomUse);
            this.groupBoxSettings.Controls.Add(this.cbClipMode);
            this.groupBoxSettings.Controls.Add(this.cbSystemLog);
            this.groupBoxSettings.Controls.Add(this.cbPinCodeActivate);
            this.groupBoxSettings.Name = "groupBoxSettings";
            this.groupBoxSettings.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBoxSettings, Obmelor.Properties.Resources.gg);
            // 
            // cbIntercomUse
            // 
            resources.ApplyResources(this.cbIntercomUse, "cbIntercomUse");
            this.cbIntercomUse.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.logModelViewBindingSource, "IntercomUseEnable", true));
            this.cbIntercomUse.ImageKey = Obmelor.Properties.Resources.gg;
            this.cbIntercomUse.Name = "cbIntercomUse";
            this.toolTip1.SetToolTip(this.cbIntercomUse, Obmelor.Properties.Resources.gg);
            this.cbIntercomUse.UseVisualStyleBackColor = true;
            // 
            // cbClipMode
            // 
            resources.ApplyResources(this.cbClipMode, "cbClipMode");
            this.cbClipMode.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.logModelViewBindingSource, "ClipModeEnable", true));
            this.cbClipMode.ImageKey = Obmelor.Properties.Resources.gg;
            this.cbClipMode.Name = "cbClipMode";
            this.toolTip1.SetToolTip(this.cbClipMode, Obmelor.Properties.Resources.gg);
            this.cbClipMode.UseVisualStyleBackColor = true;
            // 
            // cbSystemLog
            // 
            resources.ApplyResources(this.cbSystemLog, "cbSystemLog");
            this.cbSystemLog.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.logModelViewBindingSource, "SystemLogEnable", true));
            this.cbSystemLog.ImageKey = Obmelor.Properties.Resources.gg;
            this.cbSystemLog.Name = "cbSystemLog";
            this.toolTip1.SetToolTip(this.cbSystemLog, Obmelor.Properties.Resources.gg);
            this.cbSystemLog.UseVisualStyleBackColor = true;
            // 
            // cbPinCodeActivate
            // 
            resources.ApplyResources(this.cbPinCodeActivate, "cbPinCodeActivate");
            this.cbPinCodeActivate.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.logModelViewBindingSource, "PinCodeActivate", true));
            this.cbPinCodeActivate.ImageKey = Obmelor.Properties.Resources.gg;
            this.cbPinCodeActivate.Name = "cbPinCodeActivate";
            this.toolTip1.SetToolTip(this.cbPinCodeActivate, Obmelor.Properties.Resources.gg);
            this.cbPinCodeActivate.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoLogClear
            // 
            resources.ApplyResources(this.checkBoxAutoLogClear, "checkBoxAutoLogClear");
            this.checkBoxAutoLogClear.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.logModelViewBindingSource, "AutoLogClear", true));
            this.checkBoxAutoLogClear.ImageKey = Obmelor.Properties.Resources.gg;
            this.checkBoxAutoLogClear.Name = "checkBoxAutoLogClear";
            this.toolTip1.SetToolTip(this.checkBoxAutoLogClear, Obmelor.Properties.Resources.gg);
            this.checkBoxAutoLogClear.UseVisualStyleBackColor = true;
            // 
            // groupBoxRead
            // 
            resources.ApplyResources(this.groupBoxRead, "groupBoxRead");
            this.groupBoxRead.Controls.Add(this.buttonCancel);
            this.groupBoxRead.Controls.Add(this.buttonRead);
            this.groupBoxRead.Controls.Add(this.panelRead);
            this.groupBoxRead.Controls.Add(this.buttonSave);
            this.groupBoxRead.Name = "groupBoxRead";
            this.groupBoxRead.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBoxRead, Obmelor.Properties.Resources.gg);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.ImageKey = Obmelor.Properties.Resources.gg;
            this.buttonCancel.Name = "buttonCancel";
            this.toolTip1.SetToolTip(this.buttonCancel, Obmelor.Properties.Resources.gg);
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonRead
            // 
            resources.ApplyResources(this.buttonRead, "buttonRead");
            this.buttonRead.ImageKey = Obmelor.Properties.Resources.gg;
            this.buttonRead.Name = "buttonRead";
            this.toolTip1.SetToolTip(this.buttonRead, Obmelor.Properties.Resources.gg);
            this.buttonRead.UseVisualStyleBackColor = true;
            this.buttonRead.Click += new System.EventHandler(this.buttonRead_Click);
            // 
            // panelRead
            // 
            resources.ApplyResources(this.panelRead, "panelRead");
            this.panelRead.Controls.Add(this.numericUpDownTo);
            this.panelRead.Controls.Add(this.label1);
            this.panelRead.Controls.Add(this.numericUpDownFrom);
            this.panelRead.Controls.Add(this.labelLastEntries);
            this.panelRead.Controls.Add(this.numericUpDownLastEntries);
            this.panelRead.Controls.Add(this.radioButtonLogFromTo);
            this.panelRead.Controls.Add(this.radioButtonReadLast);
            this.panelRead.Name = "panelRead";
            this.toolTip1.SetToolTip(this.panelRead, Obmelor.Properties.Resources.gg);
            // 
            // numericUpDownTo
            // 
            resources.ApplyResources(this.numericUpDownTo, "numericUpDownTo");
            this.numericUpDownTo.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.logModelViewBindingSource, "ToEvents", true));
            this.numericUpDownTo.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownTo.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDownTo.Name = "numericUpDownTo";
            this.toolTip1.SetToolTip(this.numericUpDownTo, Obmelor.Properties.Resources.gg);
            this.numericUpDownTo.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDownTo.ValueChanged += new System.EventHandler(this.numericUpDownTo_ValueChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ImageKey = Obmelor.Properties.Resources.gg;
            this.label1.Name = "label1";
            this.toolTip1.SetToolTip(this.label1, Obmelor.Properties.Resources.gg);
            // 
            // numericUpDownFrom
            // 
            resources.ApplyResources(this.numericUpDownFrom, "numericUpDownFrom");
            this.numericUpDownFrom.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.logModelViewBindingSource, "FromEvents", true));
            this.numericUpDownFrom.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownFrom.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownFrom.Name = "numericUpDownFrom";
            this.toolTip1.SetToolTip(this.numericUpDownFrom, Obmelor.Properties.Resources.gg);
            this.numericUpDownFrom.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownFrom.ValueChanged += new System.EventHandler(this.numericUpDownFrom_ValueChanged);
            // 
            // labelLastEntries
            // 
            resources.ApplyResources(this.labelLastEntries, "labelLastEntries");
            this.labelLastEntries.ImageKey = Obmelor.Properties.Resources.gg;
            this.labelLastEntries.Name = "labelLastEntries";
            this.toolTip1.SetToolTip(this.labelLastEntries, Obmelor.Properties.Resources.gg);
            // 
            // numericUpDownLastEntries
            // 
            resources.ApplyResources(this.numericUpDownLastEntries, "numericUpDownLastEntries");
            this.numericUpDownLastEntries.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.logModelViewBindingSource, "LastEvents", true));
            this.numericUpDownLastEntries.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownLastEntries.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownLastEntries.Name = "numericUpDownLastEntries";
            this.toolTip1.SetToolTip(this.numericUpDownLastEntries, Obmelor.Properties.Resources.gg);
            this.numericUpDownLastEntries.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // radioButtonLogFromTo
            // 
            resources.ApplyResources(this.radioButtonLogFromTo, "radioButtonLogFromTo");
            this.radioButtonLogFromTo.ImageKey = Obmelor.Properties.Resources.gg;
            this.radioButtonLogFromTo.Name = "radioButtonLogFromTo";
            this.toolTip1.SetToolTip(this.radioButtonLogFromTo, Obmelor.Properties.Resources.gg);
            this.radioButtonLogFromTo.UseVisualStyleBackColor = true;
            // 
            // radioButtonReadLast
            // 
            resources.ApplyResources(this.radioButtonReadLast, "radioButtonReadLast");
            this.radioButtonReadLast.Checked = true;
            this.radioButtonReadLast.ImageKey = Obmelor.Properties.Resources.gg;
            this.radioButtonReadLast.Name = "radioButtonReadLast";
            this.radioButtonReadLast.TabStop = true;
            this.toolTip1.SetToolTip(this.radioButtonReadLast, Obmelor.Properties.Resources.gg);
            this.radioButtonReadLast.UseVisualStyleBackColor = true;
            // 
            // buttonSave
            // 
            resources.ApplyResources(this.buttonSave, "buttonSave");
            this.buttonSave.ImageKey = Obmelor.Properties.Resources.gg;
            this.buttonSave.Name = "buttonSave";
            this.toolTip1.SetToolTip(this.buttonSave, Obmelor.Properties.Resources.gg);
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // groupBoxRemoteLog
            // 
            resources.ApplyResources(this.groupBoxRemoteLog, "groupBoxRemoteLog");
            this.groupBoxRemoteLog.Controls.Add(this.labelLogInfoDesc);
            this.groupBoxRemoteLog.Controls.Add(this.buttonReadLogRemote);
            this.groupBoxRemoteLog.Controls.Add(this.buttonSendLog);
            this.groupBoxRemoteLog.Controls.Add(this.buttonReadLogLines);
            this.groupBoxRemoteLog.Name = "groupBoxRemoteLog";
            this.tableLayoutPanel.SetRowSpan(this.groupBoxRemoteLog, 3);
            this.groupBoxRemoteLog.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBoxRemoteLog, Obmelor.Properties.Resources.gg);
            // 
            // labelLogInfoDesc
            // 
            resources.ApplyResources(this.labelLogInfoDesc, "labelLogInfoDesc");
            this.labelLogInfoDesc.ImageKey = Obmelor.Properties.Resources.gg;
            this.labelLogInfoDesc.Name = "labelLogInfoDesc";
            this.toolTip1.SetToolTip(this.labelLogInfoDesc, Obmelor.Properties.Resources.gg);
            // 
            // buttonReadLogRemote
            // 
            resources.ApplyResources(this.buttonReadLogRemote, "buttonReadLogRemote");
            this.buttonReadLogRemote.ImageKey = Obmelor.Properties.Resources.gg;
            this.buttonReadLogRemote.Name = "buttonReadLogRemote";
            this.toolTip1.SetToolTip(this.buttonReadLogRemote, resources.GetString("buttonReadLogRemote.ToolTip"));
            this.buttonReadLogRemote.UseVisualStyleBackColor = true;
            this.buttonReadLogRemote.Click += new System.EventHandler(this.buttonReadLogRemote_Click);
            // 
            // buttonSendLog
            // 
            resources.ApplyResources(this.buttonSendLog, "buttonSendLog");
            this.buttonSendLog.ImageKey = Obmelor.Properties.Resources.gg;
            this.buttonSendLog.Name = "buttonSendLog";
            this.toolTip1.SetToolTip(this.buttonSendLog, resources.GetString("buttonSendLog.ToolTip"));
            this.buttonSendLog.UseVisualStyleBackColor = true;
            this.buttonSendLog.Click += new System.EventHandler(this.buttonSendLog_Click);
            // 
            // buttonReadLogLines
            // 
            resources.ApplyResources(this.buttonReadLogLines, "buttonReadLogLines");
            this.buttonReadLogLines.ImageKey = Obmelor.Properties.Resources.gg;
            this.buttonReadLogLines.Name = "buttonReadLogLines";
            this.toolTip1.SetToolTip(this.buttonReadLogLines, resources.GetString("buttonReadLogLines.ToolTip"));
            this.buttonReadLogLines.UseVisualStyleBackColor = true;
            this.buttonReadLogLines.Click += new System.EventHandler(this.buttonReadLogLines_Click);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "txt";
            this.saveFileDialog.FileName = "DeviceLog.txt";
            resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
            this.saveFileDialog.Title = Obmelor.Properties.Resources.gg;
            // 
            // LogView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "LogView";
            this.toolTip1.SetToolTip(this, Obmelor.Properties.Resources.gg);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.LogView_Paint);
            this.tableLayoutPanel.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logModelViewBindingSource)).EndInit();
            this.groupBoxSettings.ResumeLayout(false);
            this.groupBoxSettings.PerformLayout();
            this.groupBoxRead.ResumeLayout(false);
            this.panelRead.ResumeLayout(false);
            this.panelRead.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLastEntries)).EndInit();
            this.groupBoxRemoteLog.ResumeLayout(false);
            this.groupBoxRemoteLog.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.GroupBox groupBoxRead;
        private System.Windows.Forms.RichTextBox richTextBox;
        private System.Windows.Forms.CheckBox checkBoxAutoLogClear;
        private System.Windows.Forms.Panel panelRead;
        private System.Windows.Forms.NumericUpDown numericUpDownTo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDownFrom;
        private System.Windows.Forms.Label labelLastEntries;
        private System.Windows.Forms.NumericUpDown numericUpDownLastEntries;
        private System.Windows.Forms.RadioButton radioButtonLogFromTo;
        private System.Windows.Forms.RadioButton radioButtonReadLast;
        private System.Windows.Forms.BindingSource logModelViewBindingSource;
        private System.Windows.Forms.Button buttonRead;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.ComboBox comboBoxLogMode;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox groupBoxSettings;
        private System.Windows.Forms.CheckBox cbIntercomUse;
        private System.Windows.Forms.CheckBox cbClipMode;
        private System.Windows.Forms.CheckBox cbSystemLog;
        private System.Windows.Forms.CheckBox cbPinCodeActivate;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBoxRemoteLog;
        private System.Windows.Forms.Label labelLogInfoDesc;
        private System.Windows.Forms.Button buttonReadLogRemote;
        private System.Windows.Forms.Button buttonSendLog;
        private System.Windows.Forms.Button buttonReadLogLines;
    }
}
