namespace Obmelor.SOLO
{
    partial class PinAccessViewSolo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PinAccessViewSolo));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gbTableSettings = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelTableControl = new System.Windows.Forms.Label();
            this.cbCodeNotifsEnabled = new System.Windows.Forms.ComboBox();
            this.pinAccessModelViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.cbControlMode = new System.Windows.Forms.ComboBox();
            this.panelSendOption = new System.Windows.Forms.Panel();
            this.rbSendChanged = new System.Windows.Forms.RadioButton();
            this.rbSendAll = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxOutput2Control = new System.Windows.Forms.GroupBox();
            this.labelRightControl = new System.Windows.Forms.Label();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.nameDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataCfgDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pinCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.adminNotificationDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.output2PinsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.cbRightTable = new System.Windows.Forms.ComboBox();
            this.groupBoxOutput1Control = new System.Windows.Forms.GroupBox();
            this.labelLeftControl = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numberDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataCfgDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pinCodeDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userNameDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.adminNotificationDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.output1PinsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.cbLeftTable = new System.Windows.Forms.ComboBox();
            this.groupBoxRemotePinAccess = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.numericMaxSlot = new System.Windows.Forms.NumericUpDown();
            this.numericMinSlot = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.labelWarning = new System.Windows.Forms.Label();
            this.buttonSendPins = new System.Windows.Forms.Button();
            this.buttonReadPins = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelExternalKeyboard = new System.Windows.Forms.Label();
            this.groupBoxExcel = new System.Windows.Forms.GroupBox();
            this.buttonReset = new System.Windows.Forms.Button();
            this.buttonExport = new System.Windows.Forms.Button();
            this.buttonImport = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemIncrement = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemClearCode = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemClearAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbTableSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pinAccessModelViewBindingSource)).BeginInit();
            this.panelSendOption.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBoxOutput2Control.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.output2PinsBindingSource)).BeginInit();
            this.groupBoxOutput1Control.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.output1PinsBindingSource)).BeginInit();
            this.groupBoxRemotePinAccess.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericMaxSlot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericMinSlot)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBoxExcel.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.gbTableSettings, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panelSendOption, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxRemotePinAccess, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxExcel, 1, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // gbTableSettings
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.gbTableSettings, 2);
            this.gbTableSettings.Controls.Add(this.label1);
            this.gbTableSettings.Controls.Add(this.labelTableControl);
            this.gbTableSettings.Controls.Add(this.cbCodeNotifsEnabled);
            this.gbTableSettings.Controls.Add(this.cbControlMode);
            resources.ApplyResources(this.gbTableSettings, "gbTableSettings");
            this.gbTableSettings.Name = "gbTableSettings";
            this.gbTableSettings.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // labelTableControl
            // 
            resources.ApplyResources(this.labelTableControl, "labelTableControl");
            this.labelTableControl.Name = "labelTableControl";
            // 
            // cbCodeNotifsEnabled
            // 
            resources.ApplyResources(this.cbCodeNotifsEnabled, "cbCodeNotifsEnabled");
            this.cbCodeNotifsEnabled.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.pinAccessModelViewBindingSource, "GlobalNotifEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbCodeNotifsEnabled.DisplayMember = "Description";
            this.cbCodeNotifsEnabled.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCodeNotifsEnabled.FormattingEnabled = true;
            this.cbCodeNotifsEnabled.Name = "cbCodeNotifsEnabled";
            this.cbCodeNotifsEnabled.SelectionChangeCommitted += new System.EventHandler(this.cbCodeNotifsEnabled_SelectionChangeCommitted);
            // 
            // pinAccessModelViewBindingSource
            // 
            this.pinAccessModelViewBindingSource.DataSource = typeof(PinAccessSoloModelView);
            // 
            // cbControlMode
            // 
            this.cbControlMode.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.pinAccessModelViewBindingSource, "ControlMode", true));
            this.cbControlMode.DisplayMember = "Description";
            this.cbControlMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbControlMode.FormattingEnabled = true;
            resources.ApplyResources(this.cbControlMode, "cbControlMode");
            this.cbControlMode.Name = "cbControlMode";
            // 
            // panelSendOption
            // 
            resources.ApplyResources(this.panelSendOption, "panelSendOption");
            this.panelSendOption.Controls.Add(this.rbSendChanged);
            this.panelSendOption.Controls.Add(this.rbSendAll);
            this.panelSendOption.Name = "panelSendOption";
            // 
            // rbSendChanged
            // 
            resources.ApplyResources(this.rbSendChanged, "rbSendChanged");
            this.rbSendChanged.Name = "rbSendChanged";
            this.rbSendChanged.TabStop = true;
            this.rbSendChanged.UseVisualStyleBackColor = true;
            this.rbSendChanged.CheckedChanged += new System.EventHandler(this.rbSendChanged_CheckedChanged);
            // 
            // rbSendAll
            // 
            resources.ApplyResources(this.rbSendAll, "rbSendAll");
            this.rbSendAll.Name = "rbSendAll";
            this.rbSendAll.TabStop = true;
            this.rbSendAll.UseVisualStyleBackColor = true;
            this.rbSendAll.CheckedChanged += new System.EventHandler(this.rbSendAll_CheckedChanged);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel2, 2);
            this.tableLayoutPanel2.Controls.Add(this.groupBoxOutput2Control, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupBoxOutput1Control, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // groupBoxOutput2Control
            // 
            this.groupBoxOutput2Control.Controls.Add(this.labelRightControl);
            this.groupBoxOutput2Control.Controls.Add(this.dataGridView2);
            this.groupBoxOutput2Control.Controls.Add(this.cbRightTable);
            resources.ApplyResources(this.groupBoxOutput2Control, "groupBoxOutput2Control");
            this.groupBoxOutput2Control.Name = "groupBoxOutput2Control";
            this.groupBoxOutput2Control.TabStop = false;
            // 
            // labelRightControl
            // 
            resources.ApplyResources(this.labelRightControl, "labelRightControl");
            this.labelRightControl.Name = "labelRightControl";
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToResizeColumns = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridView2, "dataGridView2");
            this.dataGridView2.AutoGenerateColumns = false;
            this.dataGridView2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn2,
            this.numberDataGridViewTextBoxColumn,
            this.dataCfgDataGridViewTextBoxColumn,
            this.pinCodeDataGridViewTextBoxColumn,
            this.userNameDataGridViewTextBoxColumn,
            this.adminNotificationDataGridViewCheckBoxColumn});
            this.dataGridView2.DataSource = this.output2PinsBindingSource;
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView2_EditingControlShowing);
            this.dataGridView2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView2_MouseDown);
            // 
            // nameDataGridViewTextBoxColumn2
            // 
            this.nameDataGridViewTextBoxColumn2.DataPropertyName = "Name";
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn2, "nameDataGridViewTextBoxColumn2");
            this.nameDataGridViewTextBoxColumn2.Name = "nameDataGridViewTextBoxColumn2";
            this.nameDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // numberDataGridViewTextBoxColumn
            // 
            this.numberDataGridViewTextBoxColumn.DataPropertyName = "Number";
            resources.ApplyResources(this.numberDataGridViewTextBoxColumn, "numberDataGridViewTextBoxColumn");
            this.numberDataGridViewTextBoxColumn.Name = "numberDataGridViewTextBoxColumn";
            // 
            // dataCfgDataGridViewTextBoxColumn
            // 
            this.dataCfgDataGridViewTextBoxColumn.DataPropertyName = "DataCfg";
            resources.ApplyResources(this.dataCfgDataGridViewTextBoxColumn, "dataCfgDataGridViewTextBoxColumn");
            this.dataCfgDataGridViewTextBoxColumn.Name = "dataCfgDataGridViewTextBoxColumn";
            this.dataCfgDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // pinCodeDataGridViewTextBoxColumn
            // 
            this.pinCodeDataGridViewTextBoxColumn.DataPropertyName = "PinCode";
            resources.ApplyResources(this.pinCodeDataGridViewTextBoxColumn, "pinCodeDataGridViewTextBoxColumn");
            this.pinCodeDataGridViewTextBoxColumn.Name = "pinCodeDataGridViewTextBoxColumn";
            // 
            // userNameDataGridViewTextBoxColumn
            // 
            this.userNameDataGridViewTextBoxColumn.DataPropertyName = "UserName";
            resources.ApplyResources(this.userNameDataGridViewTextBoxColumn, "userNameDataGridViewTextBoxColumn");
            this.userNameDataGridViewTextBoxColumn.Name = "userNameDataGridViewTextBoxColumn";
            // 
            // adminNotificationDataGridViewCheckBoxColumn
            // 
            this.adminNotificationDataGridViewCheckBoxColumn.DataPropertyName = "AdminNotification";
            resources.ApplyResources(this.adminNotificationDataGridViewCheckBoxColumn, "adminNotificationDataGridViewCheckBoxColumn");
            this.adminNotificationDataGridViewCheckBoxColumn.Name = "adminNotificationDataGridViewCheckBoxColumn";
            // 
            // output2PinsBindingSource
            // 
            this.output2PinsBindingSource.DataMember = "Output2Pins";
            this.output2PinsBindingSource.DataSource = this.pinAccessModelViewBindingSource;
            // 
            // cbRightTable
            // 
            this.cbRightTable.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.pinAccessModelViewBindingSource, "TableRightOutput", true));
            this.cbRightTable.DisplayMember = "Description";
            this.cbRightTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRightTable.FormattingEnabled = true;
            resources.ApplyResources(this.cbRightTable, "cbRightTable");
            this.cbRightTable.Name = "cbRightTable";
            // 
            // groupBoxOutput1Control
            // 
            this.groupBoxOutput1Control.Controls.Add(this.labelLeftControl);
            this.groupBoxOutput1Control.Controls.Add(this.dataGridView1);
            this.groupBoxOutput1Control.Controls.Add(this.cbLeftTable);
            resources.ApplyResources(this.groupBoxOutput1Control, "groupBoxOutput1Control");
            this.groupBoxOutput1Control.Name = "groupBoxOutput1Control";
            this.groupBoxOutput1Control.TabStop = false;
            // 
            // labelLeftControl
            // 
            resources.ApplyResources(this.labelLeftControl, "labelLeftControl");
            this.labelLeftControl.Name = "labelLeftControl";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn,
            this.numberDataGridViewTextBoxColumn1,
            this.dataCfgDataGridViewTextBoxColumn1,
            this.pinCodeDataGridViewTextBoxColumn1,
            this.userNameDataGridViewTextBoxColumn1,
            this.adminNotificationDataGridViewCheckBoxColumn1});
            this.dataGridView1.DataSource = this.output1PinsBindingSource;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
            this.dataGridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseDown);
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // numberDataGridViewTextBoxColumn1
            // 
            this.numberDataGridViewTextBoxColumn1.DataPropertyName = "Number";
            resources.ApplyResources(this.numberDataGridViewTextBoxColumn1, "numberDataGridViewTextBoxColumn1");
            this.numberDataGridViewTextBoxColumn1.Name = "numberDataGridViewTextBoxColumn1";
            // 
            // dataCfgDataGridViewTextBoxColumn1
            // 
            this.dataCfgDataGridViewTextBoxColumn1.DataPropertyName = "DataCfg";
            resources.ApplyResources(this.dataCfgDataGridViewTextBoxColumn1, "dataCfgDataGridViewTextBoxColumn1");
            this.dataCfgDataGridViewTextBoxColumn1.Name = "dataCfgDataGridViewTextBoxColumn1";
            this.dataCfgDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // pinCodeDataGridViewTextBoxColumn1
            // 
            this.pinCodeDataGridViewTextBoxColumn1.DataPropertyName = "PinCode";
            resources.ApplyResources(this.pinCodeDataGridViewTextBoxColumn1, "pinCodeDataGridViewTextBoxColumn1");
            this.pinCodeDataGridViewTextBoxColumn1.Name = "pinCodeDataGridViewTextBoxColumn1";
            // 
            // userNameDataGridViewTextBoxColumn1
            // 
            this.userNameDataGridViewTextBoxColumn1.DataPropertyName = "UserName";
            resources.ApplyResources(this.userNameDataGridViewTextBoxColumn1, "userNameDataGridViewTextBoxColumn1");
            this.userNameDataGridViewTextBoxColumn1.Name = "userNameDataGridViewTextBoxColumn1";
            // 
            // adminNotificationDataGridViewCheckBoxColumn1
            // 
            this.adminNotificationDataGridViewCheckBoxColumn1.DataPropertyName = "AdminNotification";
            resources.ApplyResources(this.adminNotificationDataGridViewCheckBoxColumn1, "adminNotificationDataGridViewCheckBoxColumn1");
            this.adminNotificationDataGridViewCheckBoxColumn1.Name = "adminNotificationDataGridViewCheckBoxColumn1";
            // 
            // output1PinsBindingSource
            // 
            this.output1PinsBindingSource.DataMember = "Output1Pins";
            this.output1PinsBindingSource.DataSource = this.pinAccessModelViewBindingSource;
            // 
            // cbLeftTable
            // 
            this.cbLeftTable.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.pinAccessModelViewBindingSource, "TableLeftOutput", true));
            this.cbLeftTable.DisplayMember = "Description";
            this.cbLeftTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLeftTable.FormattingEnabled = true;
            resources.ApplyResources(this.cbLeftTable, "cbLeftTable");
            this.cbLeftTable.Name = "cbLeftTable";
            // 
            // groupBoxRemotePinAccess
            // 
            this.groupBoxRemotePinAccess.Controls.Add(this.label3);
            this.groupBoxRemotePinAccess.Controls.Add(this.numericMaxSlot);
            this.groupBoxRemotePinAccess.Controls.Add(this.numericMinSlot);
            this.groupBoxRemotePinAccess.Controls.Add(this.label2);
            this.groupBoxRemotePinAccess.Controls.Add(this.labelWarning);
            this.groupBoxRemotePinAccess.Controls.Add(this.buttonSendPins);
            this.groupBoxRemotePinAccess.Controls.Add(this.buttonReadPins);
            resources.ApplyResources(this.groupBoxRemotePinAccess, "groupBoxRemotePinAccess");
            this.groupBoxRemotePinAccess.Name = "groupBoxRemotePinAccess";
            this.groupBoxRemotePinAccess.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // numericMaxSlot
            // 
            resources.ApplyResources(this.numericMaxSlot, "numericMaxSlot");
            this.numericMaxSlot.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericMaxSlot.Name = "numericMaxSlot";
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
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // labelWarning
            // 
            resources.ApplyResources(this.labelWarning, "labelWarning");
            this.labelWarning.ForeColor = System.Drawing.Color.Red;
            this.labelWarning.Name = "labelWarning";
            // 
            // buttonSendPins
            // 
            resources.ApplyResources(this.buttonSendPins, "buttonSendPins");
            this.buttonSendPins.Name = "buttonSendPins";
            this.buttonSendPins.UseVisualStyleBackColor = true;
            this.buttonSendPins.Click += new System.EventHandler(this.buttonSendPins_Click);
            // 
            // buttonReadPins
            // 
            resources.ApplyResources(this.buttonReadPins, "buttonReadPins");
            this.buttonReadPins.Name = "buttonReadPins";
            this.buttonReadPins.UseVisualStyleBackColor = true;
            this.buttonReadPins.Click += new System.EventHandler(this.buttonReadPins_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelExternalKeyboard);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // labelExternalKeyboard
            // 
            resources.ApplyResources(this.labelExternalKeyboard, "labelExternalKeyboard");
            this.labelExternalKeyboard.ForeColor = System.Drawing.Color.Red;
            this.labelExternalKeyboard.Name = "labelExternalKeyboard";
            // 
            // groupBoxExcel
            // 
            this.groupBoxExcel.Controls.Add(this.buttonReset);
            this.groupBoxExcel.Controls.Add(this.buttonExport);
            this.groupBoxExcel.Controls.Add(this.buttonImport);
            resources.ApplyResources(this.groupBoxExcel, "groupBoxExcel");
            this.groupBoxExcel.Name = "groupBoxExcel";
            this.groupBoxExcel.TabStop = false;
            // 
            // buttonReset
            // 
            resources.ApplyResources(this.buttonReset, "buttonReset");
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // buttonExport
            // 
            resources.ApplyResources(this.buttonExport, "buttonExport");
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // buttonImport
            // 
            resources.ApplyResources(this.buttonImport, "buttonImport");
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.UseVisualStyleBackColor = true;
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "xlsx";
            resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemIncrement,
            this.toolStripMenuItemClearCode,
            this.toolStripSeparator1,
            this.toolStripMenuItemClearAll});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // toolStripMenuItemIncrement
            // 
            this.toolStripMenuItemIncrement.Name = "toolStripMenuItemIncrement";
            resources.ApplyResources(this.toolStripMenuItemIncrement, "toolStripMenuItemIncrement");
            this.toolStripMenuItemIncrement.Click += new System.EventHandler(this.toolStripMenuItemIncrement_Click);
            // 
            // toolStripMenuItemClearCode
            // 
            this.toolStripMenuItemClearCode.Name = "toolStripMenuItemClearCode";
            resources.ApplyResources(this.toolStripMenuItemClearCode, "toolStripMenuItemClearCode");
            this.toolStripMenuItemClearCode.Click += new System.EventHandler(this.toolStripMenuItemClearCode_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripMenuItemClearAll
            // 
            this.toolStripMenuItemClearAll.Name = "toolStripMenuItemClearAll";
            resources.ApplyResources(this.toolStripMenuItemClearAll, "toolStripMenuItemClearAll");
            this.toolStripMenuItemClearAll.Click += new System.EventHandler(this.toolStripMenuItemClearAll_Click);
            // 
            // PinAccessViewSolo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "PinAccessViewSolo";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gbTableSettings.ResumeLayout(false);
            this.gbTableSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pinAccessModelViewBindingSource)).EndInit();
            this.panelSendOption.ResumeLayout(false);
            this.panelSendOption.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.groupBoxOutput2Control.ResumeLayout(false);
            this.groupBoxOutput2Control.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.output2PinsBindingSource)).EndInit();
            this.groupBoxOutput1Control.ResumeLayout(false);
            this.groupBoxOutput1Control.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.output1PinsBindingSource)).EndInit();
            this.groupBoxRemotePinAccess.ResumeLayout(false);
            this.groupBoxRemotePinAccess.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericMaxSlot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericMinSlot)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBoxExcel.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelExternalKeyboard;
        private System.Windows.Forms.BindingSource pinAccessModelViewBindingSource;
        private System.Windows.Forms.BindingSource output1PinsBindingSource;
        private System.Windows.Forms.BindingSource output2PinsBindingSource;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.GroupBox groupBoxOutput1Control;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.GroupBox groupBoxRemotePinAccess;
        private System.Windows.Forms.Button buttonSendPins;
        private System.Windows.Forms.Button buttonReadPins;
        private System.Windows.Forms.Label labelWarning;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelSendOption;
        private System.Windows.Forms.RadioButton rbSendChanged;
        private System.Windows.Forms.RadioButton rbSendAll;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericMaxSlot;
        private System.Windows.Forms.NumericUpDown numericMinSlot;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBoxExcel;
        private System.Windows.Forms.Button buttonExport;
        private System.Windows.Forms.Button buttonImport;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.DataGridViewTextBoxColumn valueDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
        private System.Windows.Forms.ComboBox cbLeftTable;
        private System.Windows.Forms.Label labelLeftControl;
        private System.Windows.Forms.GroupBox gbTableSettings;
        private System.Windows.Forms.Label labelTableControl;
        private System.Windows.Forms.ComboBox cbControlMode;
        private System.Windows.Forms.GroupBox groupBoxOutput2Control;
        private System.Windows.Forms.Label labelRightControl;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.DataGridViewTextBoxColumn valueDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn1;
        private System.Windows.Forms.ComboBox cbRightTable;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemIncrement;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemClearCode;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemClearAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn numberDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataCfgDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn pinCodeDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn userNameDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn adminNotificationDataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn numberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataCfgDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pinCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn userNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn adminNotificationDataGridViewCheckBoxColumn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbCodeNotifsEnabled;
    }
}
