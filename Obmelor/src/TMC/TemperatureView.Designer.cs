namespace Obmelor.TMC
{
    partial class TemperatureView
    {
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemperatureView));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.buttonSendConfig = new System.Windows.Forms.Button();
            this.buttonReadConfig = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelMaxTrigger = new System.Windows.Forms.Label();
            this.comboBoxAmbOutput = new System.Windows.Forms.ComboBox();
            this.temperatureModelViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelAmbOutput = new System.Windows.Forms.Label();
            this.comboBoxMinTrigger = new System.Windows.Forms.ComboBox();
            this.comboBoxMaxTrigger = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.labelMinTrigger = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.numericMaxTemp = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.numericMinTemp = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panelAmbTemp = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.numericUpDown5 = new System.Windows.Forms.NumericUpDown();
            this.comboBoxTempMode = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.panelAdminLinks = new System.Windows.Forms.Panel();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.numericUpDown4 = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.administratorsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.temperatureModelViewBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericMaxTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericMinTemp)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.panelAmbTemp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.panelAdminLinks.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.administratorsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.groupBox5, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.groupBox4, 0, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel1_Paint);
            // 
            // groupBox5
            // 
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Controls.Add(this.buttonSendConfig);
            this.groupBox5.Controls.Add(this.buttonReadConfig);
            this.groupBox5.Name = "groupBox5";
            this.tableLayoutPanel1.SetRowSpan(this.groupBox5, 4);
            this.groupBox5.TabStop = false;
            // 
            // buttonSendConfig
            // 
            resources.ApplyResources(this.buttonSendConfig, "buttonSendConfig");
            this.buttonSendConfig.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.buttonSendConfig.Name = "buttonSendConfig";
            this.buttonSendConfig.UseVisualStyleBackColor = true;
            this.buttonSendConfig.Click += new System.EventHandler(this.buttonSendConfig_Click);
            // 
            // buttonReadConfig
            // 
            resources.ApplyResources(this.buttonReadConfig, "buttonReadConfig");
            this.buttonReadConfig.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.buttonReadConfig.Name = "buttonReadConfig";
            this.buttonReadConfig.UseVisualStyleBackColor = true;
            this.buttonReadConfig.Click += new System.EventHandler(this.buttonReadConfig_Click);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.labelMaxTrigger);
            this.groupBox2.Controls.Add(this.comboBoxAmbOutput);
            this.groupBox2.Controls.Add(this.labelAmbOutput);
            this.groupBox2.Controls.Add(this.comboBoxMinTrigger);
            this.groupBox2.Controls.Add(this.comboBoxMaxTrigger);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.labelMinTrigger);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.numericMaxTemp);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.numericUpDown3);
            this.groupBox2.Controls.Add(this.numericMinTemp);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // labelMaxTrigger
            // 
            resources.ApplyResources(this.labelMaxTrigger, "labelMaxTrigger");
            this.labelMaxTrigger.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.labelMaxTrigger.Name = "labelMaxTrigger";
            // 
            // comboBoxAmbOutput
            // 
            resources.ApplyResources(this.comboBoxAmbOutput, "comboBoxAmbOutput");
            this.comboBoxAmbOutput.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.temperatureModelViewBindingSource, "AmbientMode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.comboBoxAmbOutput.DisplayMember = "Description";
            this.comboBoxAmbOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAmbOutput.FormattingEnabled = true;
            this.comboBoxAmbOutput.Name = "comboBoxAmbOutput";
            // 
            // temperatureModelViewBindingSource
            // 
            this.temperatureModelViewBindingSource.DataSource = typeof(Obmelor.TMC.TemperatureModelView);
            // 
            // labelAmbOutput
            // 
            resources.ApplyResources(this.labelAmbOutput, "labelAmbOutput");
            this.labelAmbOutput.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.labelAmbOutput.Name = "labelAmbOutput";
            this.labelAmbOutput.Click += new System.EventHandler(this.labelAmbOutput_Click);
            // 
            // comboBoxMinTrigger
            // 
            resources.ApplyResources(this.comboBoxMinTrigger, "comboBoxMinTrigger");
            this.comboBoxMinTrigger.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.temperatureModelViewBindingSource, "MinTriggerMode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.comboBoxMinTrigger.DisplayMember = "Description";
            this.comboBoxMinTrigger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMinTrigger.FormattingEnabled = true;
            this.comboBoxMinTrigger.Name = "comboBoxMinTrigger";
            // 
            // comboBoxMaxTrigger
            // 
            resources.ApplyResources(this.comboBoxMaxTrigger, "comboBoxMaxTrigger");
            this.comboBoxMaxTrigger.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.temperatureModelViewBindingSource, "MaxTriggerMode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.comboBoxMaxTrigger.DisplayMember = "Description";
            this.comboBoxMaxTrigger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMaxTrigger.FormattingEnabled = true;
            this.comboBoxMaxTrigger.Name = "comboBoxMaxTrigger";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label13.Name = "label13";
            // 
            // labelMinTrigger
            // 
            resources.ApplyResources(this.labelMinTrigger, "labelMinTrigger");
            this.labelMinTrigger.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.labelMinTrigger.Name = "labelMinTrigger";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label2.Name = "label2";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label12.Name = "label12";
            // 
            // numericMaxTemp
            // 
            resources.ApplyResources(this.numericMaxTemp, "numericMaxTemp");
            this.numericMaxTemp.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.temperatureModelViewBindingSource, "MaxTemp", true));
            this.numericMaxTemp.Maximum = new decimal(new int[] {
            150,
            0,
            0,
            0});
            this.numericMaxTemp.Minimum = new decimal(new int[] {
            49,
            0,
            0,
            -2147483648});
            this.numericMaxTemp.Name = "numericMaxTemp";
            this.numericMaxTemp.ValueChanged += new System.EventHandler(this.numericMaxTemp_ValueChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label3.Name = "label3";
            // 
            // numericUpDown3
            // 
            resources.ApplyResources(this.numericUpDown3, "numericUpDown3");
            this.numericUpDown3.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.temperatureModelViewBindingSource, "TimeDelay", true));
            this.numericUpDown3.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown3.Name = "numericUpDown3";
            // 
            // numericMinTemp
            // 
            resources.ApplyResources(this.numericMinTemp, "numericMinTemp");
            this.numericMinTemp.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.temperatureModelViewBindingSource, "MinTemp", true));
            this.numericMinTemp.Maximum = new decimal(new int[] {
            149,
            0,
            0,
            0});
            this.numericMinTemp.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            -2147483648});
            this.numericMinTemp.Name = "numericMinTemp";
            this.numericMinTemp.ValueChanged += new System.EventHandler(this.numericMinTemp_ValueChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label4.Name = "label4";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.panelAmbTemp);
            this.groupBox1.Controls.Add(this.comboBoxTempMode);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // panelAmbTemp
            // 
            resources.ApplyResources(this.panelAmbTemp, "panelAmbTemp");
            this.panelAmbTemp.Controls.Add(this.label8);
            this.panelAmbTemp.Controls.Add(this.label9);
            this.panelAmbTemp.Controls.Add(this.numericUpDown5);
            this.panelAmbTemp.Name = "panelAmbTemp";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label9.Name = "label9";
            // 
            // numericUpDown5
            // 
            resources.ApplyResources(this.numericUpDown5, "numericUpDown5");
            this.numericUpDown5.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.temperatureModelViewBindingSource, "AmbientTemp", true));
            this.numericUpDown5.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numericUpDown5.Minimum = new decimal(new int[] {
            55,
            0,
            0,
            -2147483648});
            this.numericUpDown5.Name = "numericUpDown5";
            // 
            // comboBoxTempMode
            // 
            resources.ApplyResources(this.comboBoxTempMode, "comboBoxTempMode");
            this.comboBoxTempMode.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.temperatureModelViewBindingSource, "TemperatureMode", true));
            this.comboBoxTempMode.DisplayMember = "Description";
            this.comboBoxTempMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTempMode.FormattingEnabled = true;
            this.comboBoxTempMode.Name = "comboBoxTempMode";
            this.comboBoxTempMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxTempMode_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label1.Name = "label1";
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.panelAdminLinks);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // panelAdminLinks
            // 
            resources.ApplyResources(this.panelAdminLinks, "panelAdminLinks");
            this.panelAdminLinks.Controls.Add(this.checkBox5);
            this.panelAdminLinks.Controls.Add(this.checkBox4);
            this.panelAdminLinks.Controls.Add(this.checkBox3);
            this.panelAdminLinks.Controls.Add(this.checkBox2);
            this.panelAdminLinks.Controls.Add(this.checkBox1);
            this.panelAdminLinks.Name = "panelAdminLinks";
            this.panelAdminLinks.Tag = "1";
            // 
            // checkBox5
            // 
            resources.ApplyResources(this.checkBox5, "checkBox5");
            this.checkBox5.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.UseVisualStyleBackColor = true;
            // 
            // checkBox4
            // 
            resources.ApplyResources(this.checkBox4, "checkBox4");
            this.checkBox4.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            resources.ApplyResources(this.checkBox3, "checkBox3");
            this.checkBox3.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Tag = "3";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            resources.ApplyResources(this.checkBox2, "checkBox2");
            this.checkBox2.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Tag = "2";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Tag = "1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.numericUpDown4);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // numericUpDown4
            // 
            resources.ApplyResources(this.numericUpDown4, "numericUpDown4");
            this.numericUpDown4.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.temperatureModelViewBindingSource, "WriteToLog", true));
            this.numericUpDown4.Name = "numericUpDown4";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label11.Name = "label11";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label10.Name = "label10";
            // 
            // administratorsBindingSource
            // 
            this.administratorsBindingSource.DataSource = this.temperatureModelViewBindingSource;
            // 
            // TemperatureView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "TemperatureView";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.temperatureModelViewBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericMaxTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericMinTemp)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panelAmbTemp.ResumeLayout(false);
            this.panelAmbTemp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.panelAdminLinks.ResumeLayout(false);
            this.panelAdminLinks.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.administratorsBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox comboBoxMinTrigger;
        private System.Windows.Forms.ComboBox comboBoxAmbOutput;
        private System.Windows.Forms.Label labelMinTrigger;
        private System.Windows.Forms.Label labelAmbOutput;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label labelMaxTrigger;
        private System.Windows.Forms.NumericUpDown numericUpDown3;
        private System.Windows.Forms.ComboBox comboBoxMaxTrigger;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panelAmbTemp;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown numericUpDown5;
        private System.Windows.Forms.ComboBox comboBoxTempMode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericMaxTemp;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericMinTemp;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Panel panelAdminLinks;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.NumericUpDown numericUpDown4;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button buttonSendConfig;
        private System.Windows.Forms.Button buttonReadConfig;
        private System.Windows.Forms.BindingSource temperatureModelViewBindingSource;
        private System.Windows.Forms.BindingSource administratorsBindingSource;
    }
}
