namespace Obmelor.SOLO
{
    partial class IntercomView
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IntercomView));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxIntercomButtons = new System.Windows.Forms.GroupBox();
            this.tabControlButtons = new System.Windows.Forms.TabControl();
            this.groupBoxIntercomSettings = new System.Windows.Forms.GroupBox();
            this.groupBoxRemote = new System.Windows.Forms.GroupBox();
            this.buttonSendSettings = new System.Windows.Forms.Button();
            this.buttonReadSettings = new System.Windows.Forms.Button();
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
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBoxIntercomButtons.SuspendLayout();
            this.groupBoxIntercomSettings.SuspendLayout();
            this.groupBoxRemote.SuspendLayout();
            this.groupBoxSoundSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intercomModelViewBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarSpeakerLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMicrophoneLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelayNextCall)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.groupBoxIntercomButtons, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxIntercomSettings, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // groupBoxIntercomButtons
            // 
            resources.ApplyResources(this.groupBoxIntercomButtons, "groupBoxIntercomButtons");
            this.groupBoxIntercomButtons.Controls.Add(this.tabControlButtons);
            this.groupBoxIntercomButtons.Name = "groupBoxIntercomButtons";
            this.groupBoxIntercomButtons.TabStop = false;
            // 
            // tabControlButtons
            // 
            resources.ApplyResources(this.tabControlButtons, "tabControlButtons");
            this.tabControlButtons.Name = "tabControlButtons";
            this.tabControlButtons.SelectedIndex = 0;
            // 
            // groupBoxIntercomSettings
            // 
            resources.ApplyResources(this.groupBoxIntercomSettings, "groupBoxIntercomSettings");
            this.groupBoxIntercomSettings.Controls.Add(this.groupBoxRemote);
            this.groupBoxIntercomSettings.Controls.Add(this.groupBoxSoundSettings);
            this.groupBoxIntercomSettings.Controls.Add(this.numericUpDownDelayNextCall);
            this.groupBoxIntercomSettings.Controls.Add(this.label3);
            this.groupBoxIntercomSettings.Controls.Add(this.label2);
            this.groupBoxIntercomSettings.Name = "groupBoxIntercomSettings";
            this.groupBoxIntercomSettings.TabStop = false;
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
            this.buttonSendSettings.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.buttonSendSettings.Name = "buttonSendSettings";
            this.buttonSendSettings.UseVisualStyleBackColor = true;
            this.buttonSendSettings.Click += new System.EventHandler(this.buttonSendSettings_Click_1);
            // 
            // buttonReadSettings
            // 
            resources.ApplyResources(this.buttonReadSettings, "buttonReadSettings");
            this.buttonReadSettings.ImageKey = global::Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.buttonReadSettings.Name = "buttonReadSettings";
            this.buttonReadSettings.UseVisualStyleBackColor = true;
            this.buttonReadSettings.Click += new System.EventHandler(this.buttonReadSettings_Click);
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
            this.intercomModelViewBindingSource.DataSource = typeof(global::Obmelor.SYLATO.IntercomModelView);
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
            // IntercomView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.MinimumSize = new System.Drawing.Size(630, 450);
            this.Name = "IntercomView";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBoxIntercomButtons.ResumeLayout(false);
            this.groupBoxIntercomSettings.ResumeLayout(false);
            this.groupBoxIntercomSettings.PerformLayout();
            this.groupBoxRemote.ResumeLayout(false);
            this.groupBoxSoundSettings.ResumeLayout(false);
            this.groupBoxSoundSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intercomModelViewBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarSpeakerLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMicrophoneLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelayNextCall)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox groupBoxIntercomButtons;
        private System.Windows.Forms.TabControl tabControlButtons;
        private System.Windows.Forms.GroupBox groupBoxIntercomSettings;
        private System.Windows.Forms.NumericUpDown numericUpDownDelayNextCall;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBoxSoundSettings;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TrackBar trackBarMicrophoneLevel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TrackBar trackBarSpeakerLevel;
        private System.Windows.Forms.CheckBox checkBoxMuteInputBeep;
        private System.Windows.Forms.CheckBox checkBoxMuteRing;
        private System.Windows.Forms.BindingSource intercomModelViewBindingSource;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.GroupBox groupBoxRemote;
        private System.Windows.Forms.Button buttonReadSettings;
        private System.Windows.Forms.Button buttonSendSettings;
    }
}
