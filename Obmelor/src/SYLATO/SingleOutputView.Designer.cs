namespace Obmelor.SYLATO
{
    partial class SingleOutputView
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SingleOutputView));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbOutputNormalyClosed = new System.Windows.Forms.CheckBox();
            this.singleOutputModelViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.numericUpDownPulseDuration = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBoxDisableOutputWithCall = new System.Windows.Forms.CheckBox();
            this.comboBoxOutputMode = new System.Windows.Forms.ComboBox();
            this.labelOutputSpecific = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.singleOutputModelViewBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPulseDuration)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.cbOutputNormalyClosed);
            this.groupBox1.Controls.Add(this.numericUpDownPulseDuration);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.checkBoxDisableOutputWithCall);
            this.groupBox1.Controls.Add(this.comboBoxOutputMode);
            this.groupBox1.Controls.Add(this.labelOutputSpecific);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // cbOutputNormalyClosed
            // 
            resources.ApplyResources(this.cbOutputNormalyClosed, "cbOutputNormalyClosed");
            this.cbOutputNormalyClosed.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.singleOutputModelViewBindingSource, "OutputNormallyClosed", true));
            this.cbOutputNormalyClosed.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.cbOutputNormalyClosed.Name = "cbOutputNormalyClosed";
            this.cbOutputNormalyClosed.UseVisualStyleBackColor = true;
            // 
            // singleOutputModelViewBindingSource
            // 
            this.singleOutputModelViewBindingSource.DataSource = typeof(Obmelor.SYLATO.SingleOutputModelView);
            // 
            // numericUpDownPulseDuration
            // 
            resources.ApplyResources(this.numericUpDownPulseDuration, "numericUpDownPulseDuration");
            this.numericUpDownPulseDuration.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.singleOutputModelViewBindingSource, "PulseDuration", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.numericUpDownPulseDuration.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownPulseDuration.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDownPulseDuration.Name = "numericUpDownPulseDuration";
            this.numericUpDownPulseDuration.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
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
            // checkBoxDisableOutputWithCall
            // 
            resources.ApplyResources(this.checkBoxDisableOutputWithCall, "checkBoxDisableOutputWithCall");
            this.checkBoxDisableOutputWithCall.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.checkBoxDisableOutputWithCall.Name = "checkBoxDisableOutputWithCall";
            this.checkBoxDisableOutputWithCall.UseVisualStyleBackColor = true;
            // 
            // comboBoxOutputMode
            // 
            resources.ApplyResources(this.comboBoxOutputMode, "comboBoxOutputMode");
            this.comboBoxOutputMode.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.singleOutputModelViewBindingSource, "OutputMode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.comboBoxOutputMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOutputMode.FormattingEnabled = true;
            this.comboBoxOutputMode.Name = "comboBoxOutputMode";
            this.comboBoxOutputMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxOutputMode_SelectedIndexChanged);
            this.comboBoxOutputMode.SelectionChangeCommitted += new System.EventHandler(this.comboBoxOutputMode_SelectionChangeCommitted);
            // 
            // labelOutputSpecific
            // 
            resources.ApplyResources(this.labelOutputSpecific, "labelOutputSpecific");
            this.labelOutputSpecific.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.labelOutputSpecific.Name = "labelOutputSpecific";
            // 
            // SingleOutputView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "SingleOutputView";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.singleOutputModelViewBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPulseDuration)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBoxDisableOutputWithCall;
        private System.Windows.Forms.ComboBox comboBoxOutputMode;
        private System.Windows.Forms.Label labelOutputSpecific;
        private System.Windows.Forms.NumericUpDown numericUpDownPulseDuration;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox cbOutputNormalyClosed;
        private System.Windows.Forms.BindingSource singleOutputModelViewBindingSource;
    }
}
