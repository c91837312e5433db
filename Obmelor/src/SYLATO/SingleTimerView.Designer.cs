namespace Obmelor.SYLATO
{
    partial class SingleTimerView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            _main.PropertyChanged -= Main_PropertyChanged;
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SingleTimerView));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.checkBoxTimerEnabled = new System.Windows.Forms.CheckBox();
            this.timerModelViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.labelSlaveMaster = new System.Windows.Forms.Label();
            this.comboTimerOperationMode = new System.Windows.Forms.ComboBox();
            this.comboBoxTimerMode = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxTimerOutput = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBoxHolidays = new System.Windows.Forms.GroupBox();
            this.dataGridViewHolidays = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DeleteColumn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.holidaysBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.btnAddHoliday = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timerModelViewBindingSource)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxHolidays.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHolidays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.holidaysBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.checkBoxTimerEnabled);
            this.splitContainer1.Panel1.Controls.Add(this.tabControl1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.labelSlaveMaster);
            this.splitContainer1.Panel2.Controls.Add(this.comboTimerOperationMode);
            this.splitContainer1.Panel2.Controls.Add(this.comboBoxTimerMode);
            this.splitContainer1.Panel2.Controls.Add(this.label3);
            this.splitContainer1.Panel2.Controls.Add(this.comboBoxTimerOutput);
            // 
            // checkBoxTimerEnabled
            // 
            resources.ApplyResources(this.checkBoxTimerEnabled, "checkBoxTimerEnabled");
            this.checkBoxTimerEnabled.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.timerModelViewBindingSource, "TimerPowerState", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxTimerEnabled.Name = "checkBoxTimerEnabled";
            this.checkBoxTimerEnabled.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            // 
            // labelSlaveMaster
            // 
            resources.ApplyResources(this.labelSlaveMaster, "labelSlaveMaster");
            this.labelSlaveMaster.Name = "labelSlaveMaster";
            // 
            // comboTimerOperationMode
            // 
            this.comboTimerOperationMode.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.timerModelViewBindingSource, "TimerJumperModeDisp", true));
            this.comboTimerOperationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboTimerOperationMode, "comboTimerOperationMode");
            this.comboTimerOperationMode.FormattingEnabled = true;
            this.comboTimerOperationMode.Name = "comboTimerOperationMode";
            // 
            // comboBoxTimerMode
            // 
            this.comboBoxTimerMode.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.timerModelViewBindingSource, "TimerModeDisp", true));
            this.comboBoxTimerMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxTimerMode, "comboBoxTimerMode");
            this.comboBoxTimerMode.FormattingEnabled = true;
            this.comboBoxTimerMode.Items.AddRange(new object[] {
            resources.GetString("comboBoxTimerMode.Items"),
            resources.GetString("comboBoxTimerMode.Items1")});
            this.comboBoxTimerMode.Name = "comboBoxTimerMode";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // comboBoxTimerOutput
            // 
            this.comboBoxTimerOutput.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.timerModelViewBindingSource, "TimerOutput", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.comboBoxTimerOutput.DisplayMember = "Description";
            this.comboBoxTimerOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxTimerOutput, "comboBoxTimerOutput");
            this.comboBoxTimerOutput.FormattingEnabled = true;
            this.comboBoxTimerOutput.Name = "comboBoxTimerOutput";
            this.comboBoxTimerOutput.SelectionChangeCommitted += new System.EventHandler(this.comboBoxTimerOutput_SelectionChangeCommitted);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxHolidays, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.splitContainer1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBoxHolidays
            // 
            resources.ApplyResources(this.groupBoxHolidays, "groupBoxHolidays");
            this.groupBoxHolidays.Controls.Add(this.dataGridViewHolidays);
            this.groupBoxHolidays.Controls.Add(this.btnAddHoliday);
            this.groupBoxHolidays.Name = "groupBoxHolidays";
            this.groupBoxHolidays.TabStop = false;
            // 
            // dataGridViewHolidays
            // 
            this.dataGridViewHolidays.AllowUserToAddRows = false;
            this.dataGridViewHolidays.AllowUserToDeleteRows = false;
            this.dataGridViewHolidays.AllowUserToResizeColumns = false;
            this.dataGridViewHolidays.AllowUserToResizeRows = false;
            this.dataGridViewHolidays.AutoGenerateColumns = false;
            this.dataGridViewHolidays.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewHolidays.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewHolidays.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewHolidays.ColumnHeadersVisible = false;
            this.dataGridViewHolidays.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.DeleteColumn});
            this.dataGridViewHolidays.DataSource = this.holidaysBindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewHolidays.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dataGridViewHolidays, "dataGridViewHolidays");
            this.dataGridViewHolidays.Name = "dataGridViewHolidays";
            this.dataGridViewHolidays.ReadOnly = true;
            this.dataGridViewHolidays.RowHeadersVisible = false;
            this.dataGridViewHolidays.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewHolidays.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewHolidays.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewHolidays_CellMouseUp);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Day";
            this.dataGridViewTextBoxColumn1.FillWeight = 70F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // DeleteColumn
            // 
            this.DeleteColumn.FillWeight = 30F;
            resources.ApplyResources(this.DeleteColumn, "DeleteColumn");
            this.DeleteColumn.Name = "DeleteColumn";
            this.DeleteColumn.ReadOnly = true;
            this.DeleteColumn.Text = "Delete";
            this.DeleteColumn.UseColumnTextForButtonValue = true;
            // 
            // holidaysBindingSource
            // 
            this.holidaysBindingSource.DataSource = typeof(Holiday);
            // 
            // btnAddHoliday
            // 
            resources.ApplyResources(this.btnAddHoliday, "btnAddHoliday");
            this.btnAddHoliday.Name = "btnAddHoliday";
            this.btnAddHoliday.UseVisualStyleBackColor = true;
            this.btnAddHoliday.Click += new System.EventHandler(this.btnAddHoliday_Click);
            // 
            // SingleTimerView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "SingleTimerView";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.timerModelViewBindingSource)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBoxHolidays.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHolidays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.holidaysBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.CheckBox checkBoxTimerEnabled;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label labelSlaveMaster;
        private System.Windows.Forms.ComboBox comboTimerOperationMode;
        private System.Windows.Forms.ComboBox comboBoxTimerMode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBoxTimerOutput;
        private System.Windows.Forms.BindingSource timerModelViewBindingSource;
        private System.Windows.Forms.GroupBox groupBoxHolidays;
        private System.Windows.Forms.DataGridView dataGridViewHolidays;
        private System.Windows.Forms.Button btnAddHoliday;
        private System.Windows.Forms.BindingSource holidaysBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewButtonColumn DeleteColumn;
    }
}
