namespace Obmelor
{
    partial class ServerSettingsWindow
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServerSettingsWindow));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxSecondaryAddress = new System.Windows.Forms.CheckBox();
            this.checkBoxPrimaryAddress = new System.Windows.Forms.CheckBox();
            this.labelAddressSecondary = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonApply = new System.Windows.Forms.Button();
            this.labelPort = new System.Windows.Forms.Label();
            this.buttonTestDefault = new System.Windows.Forms.Button();
            this.buttonTestSecondary = new System.Windows.Forms.Button();
            this.textBoxAddressPrimary = new System.Windows.Forms.TextBox();
            this.textBoxAddressSecondary = new System.Windows.Forms.TextBox();
            this.buttonResetDefault = new System.Windows.Forms.Button();
            this.buttonResetSecondary = new System.Windows.Forms.Button();
            this.textBoxPort = new System.Windows.Forms.TextBox();
            this.checkBoxEnableUpdates = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.checkBoxSecondaryAddress);
            this.groupBox1.Controls.Add(this.checkBoxPrimaryAddress);
            this.groupBox1.Controls.Add(this.labelAddressSecondary);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.buttonApply);
            this.groupBox1.Controls.Add(this.labelPort);
            this.groupBox1.Controls.Add(this.buttonTestDefault);
            this.groupBox1.Controls.Add(this.buttonTestSecondary);
            this.groupBox1.Controls.Add(this.textBoxAddressPrimary);
            this.groupBox1.Controls.Add(this.textBoxAddressSecondary);
            this.groupBox1.Controls.Add(this.buttonResetDefault);
            this.groupBox1.Controls.Add(this.buttonResetSecondary);
            this.groupBox1.Controls.Add(this.textBoxPort);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // checkBoxSecondaryAddress
            // 
            resources.ApplyResources(this.checkBoxSecondaryAddress, "checkBoxSecondaryAddress");
            this.checkBoxSecondaryAddress.Checked = true;
            this.checkBoxSecondaryAddress.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSecondaryAddress.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.checkBoxSecondaryAddress.Name = "checkBoxSecondaryAddress";
            this.checkBoxSecondaryAddress.UseVisualStyleBackColor = true;
            this.checkBoxSecondaryAddress.CheckedChanged += new System.EventHandler(this.checkBoxSecondaryAddress_CheckedChanged_1);
            // 
            // checkBoxPrimaryAddress
            // 
            resources.ApplyResources(this.checkBoxPrimaryAddress, "checkBoxPrimaryAddress");
            this.checkBoxPrimaryAddress.Checked = true;
            this.checkBoxPrimaryAddress.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPrimaryAddress.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.checkBoxPrimaryAddress.Name = "checkBoxPrimaryAddress";
            this.checkBoxPrimaryAddress.UseVisualStyleBackColor = true;
            // 
            // labelAddressSecondary
            // 
            resources.ApplyResources(this.labelAddressSecondary, "labelAddressSecondary");
            this.labelAddressSecondary.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.labelAddressSecondary.Name = "labelAddressSecondary";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label1.Name = "label1";
            // 
            // buttonApply
            // 
            resources.ApplyResources(this.buttonApply, "buttonApply");
            this.buttonApply.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click_1);
            // 
            // labelPort
            // 
            resources.ApplyResources(this.labelPort, "labelPort");
            this.labelPort.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.labelPort.Name = "labelPort";
            // 
            // buttonTestDefault
            // 
            resources.ApplyResources(this.buttonTestDefault, "buttonTestDefault");
            this.buttonTestDefault.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.buttonTestDefault.Name = "buttonTestDefault";
            this.buttonTestDefault.UseVisualStyleBackColor = true;
            this.buttonTestDefault.Click += new System.EventHandler(this.buttonTestDefault_Click);
            // 
            // buttonTestSecondary
            // 
            resources.ApplyResources(this.buttonTestSecondary, "buttonTestSecondary");
            this.buttonTestSecondary.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.buttonTestSecondary.Name = "buttonTestSecondary";
            this.buttonTestSecondary.UseVisualStyleBackColor = true;
            this.buttonTestSecondary.Click += new System.EventHandler(this.buttonTestSecondary_Click_1);
            // 
            // textBoxAddressPrimary
            // 
            resources.ApplyResources(this.textBoxAddressPrimary, "textBoxAddressPrimary");
            this.textBoxAddressPrimary.Name = "textBoxAddressPrimary";
            this.textBoxAddressPrimary.ReadOnly = true;
            this.textBoxAddressPrimary.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // textBoxAddressSecondary
            // 
            resources.ApplyResources(this.textBoxAddressSecondary, "textBoxAddressSecondary");
            this.textBoxAddressSecondary.Name = "textBoxAddressSecondary";
            this.textBoxAddressSecondary.ReadOnly = true;
            this.textBoxAddressSecondary.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // buttonResetDefault
            // 
            resources.ApplyResources(this.buttonResetDefault, "buttonResetDefault");
            this.buttonResetDefault.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.buttonResetDefault.Name = "buttonResetDefault";
            this.buttonResetDefault.UseVisualStyleBackColor = true;
            this.buttonResetDefault.Click += new System.EventHandler(this.buttonResetDefault_Click);
            // 
            // buttonResetSecondary
            // 
            resources.ApplyResources(this.buttonResetSecondary, "buttonResetSecondary");
            this.buttonResetSecondary.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.buttonResetSecondary.Name = "buttonResetSecondary";
            this.buttonResetSecondary.UseVisualStyleBackColor = true;
            this.buttonResetSecondary.Click += new System.EventHandler(this.buttonResetSecondary_Click);
            // 
            // textBoxPort
            // 
            resources.ApplyResources(this.textBoxPort, "textBoxPort");
            this.textBoxPort.Name = "textBoxPort";
            this.textBoxPort.ReadOnly = true;
            this.textBoxPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxPort_KeyPress_1);
            // 
            // checkBoxEnableUpdates
            // 
            resources.ApplyResources(this.checkBoxEnableUpdates, "checkBoxEnableUpdates");
            this.checkBoxEnableUpdates.Checked = true;
            this.checkBoxEnableUpdates.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEnableUpdates.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.checkBoxEnableUpdates.Name = "checkBoxEnableUpdates";
            this.checkBoxEnableUpdates.UseVisualStyleBackColor = true;
            this.checkBoxEnableUpdates.CheckedChanged += new System.EventHandler(this.checkBoxEnableUpdates_CheckedChanged_1);
            // 
            // ServerSettingsWindow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBoxEnableUpdates);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ServerSettingsWindow";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBoxSecondaryAddress;
        private System.Windows.Forms.CheckBox checkBoxPrimaryAddress;
        private System.Windows.Forms.Label labelAddressSecondary;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.Button buttonTestDefault;
        private System.Windows.Forms.Button buttonTestSecondary;
        private System.Windows.Forms.TextBox textBoxAddressPrimary;
        private System.Windows.Forms.TextBox textBoxAddressSecondary;
        private System.Windows.Forms.Button buttonResetDefault;
        private System.Windows.Forms.Button buttonResetSecondary;
        private System.Windows.Forms.TextBox textBoxPort;
        private System.Windows.Forms.CheckBox checkBoxEnableUpdates;
    }
}
