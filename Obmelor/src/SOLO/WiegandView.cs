/*
 * A settings tab that shows card-reader input, serial and output sections according to four
 * constructor flags, with all of them bound through one BindingSource to a WiegandModelView. The
 * constructor builds the designer controls, registers the binding source and creates a presenter
 * over the device model. CreateModelView later builds the model view, gives each shown section's
 * drop-downs their option lists or clears the hidden ones' bindings, collapses unused table rows,
 * and only then gives the instance to the binding source. Two remote buttons, enabled from the
 * remote-mode flag read at construction, ask for confirmation before reading from or sending to
 * the device through the shared main controller.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Obmelor.SYLATO;
using Obmelor.Properties;
using Obmelor.Utilities;

namespace Obmelor.SOLO
{
	/// <summary>
	/// Settings tab for the card-reader interface; each flag given to the constructor decides
	/// whether its section is shown and bound.
	/// </summary>
	public class WiegandView : UserControl, IConfigurationControl
	{
		private ConfigurationPresenter _presenter = null;
		/// <summary>
		/// Kept for CreateModelView, which runs after construction and uses these flags to decide
		/// which sections to bind, hide or collapse.
		/// </summary>
		private bool _showInput1;
		private bool _showInput2;
		private bool _showRs485;
		private bool _showOutput;
		/// <summary>
		/// Holds only the designer's binding source; exposed to callers through Bindings.
		/// </summary>
		private List<BindingSource> _bindings = new List<BindingSource>();
        /// <summary>
        /// Shared controller used for the remote-mode flag and by both button handlers.
        /// </summary>
        MainController _mainController = MainController.Instance as MainController;

		public WiegandView(DeviceConfiguration model, bool showInput1, bool showInput2, bool showRs485, bool showOutput)
		{
			InitializeComponent();
			_showInput1 = showInput1;
			_showInput2 = showInput2;
			_showRs485 = showRs485;
			_showOutput = showOutput;
			// Added after InitializeComponent, which creates this binding source, and before the
			// presenter, which takes the drop-downs bound to it.
			_bindings.Add(wiegandModelViewBindingSorce);
			_presenter = new ConfigurationPresenter(model, this);
            // Read once at construction; nothing in this control updates it later.
            EnableRemoteOperations(_mainController.RemoteModeEnabled);
		}

        /// <summary>
        /// Disabling the group box disables both remote buttons inside it.
        /// </summary>
        private void EnableRemoteOperations(bool enabled)
        {
            gbRemoteWiegand.Enabled = enabled;
        }

        #region IConfigurationControl Members
        public string TabName
		{
            get { return Resources.DigitalInterface; }
		}

		public IList<BindingSource> Bindings
		{
			// Read-only wrapper, so callers cannot add or remove bindings through it.
			get { return _bindings.AsReadOnly(); }
		}

		public void RefreshView()
		{
			Refresh();
		}

		/// <summary>
		/// Returns the model view it built, after wiring or unwiring each section.
		/// </summary>
		public ConfigurationModelView CreateModelView(IList<ConfigurationData> modelData)
		{
			// The model view gets the RS and output flags but not _showInput2; the second input
			// row has no bound controls and is only collapsed below.
			WiegandModelView modelView = new WiegandModelView(modelData, _showInput1, _showRs485, _showOutput);
			if (_showInput1)
			{
				cbWiegandModes.DataSource = modelView.WiegandModes;
				cbFacilityInputModes.DataSource = modelView.FacilityInputModes;
			}
			else
			{
				Utilities.ControlBindings.Clear(cbWiegandModes, cbFacilityInputModes);
				gbWiegandIn.Visible = false;
				// A zero absolute height frees the space the hidden input group held in row 0.
				tableLayoutPanel1.RowStyles[0].SizeType = SizeType.Absolute;
				tableLayoutPanel1.RowStyles[0].Height = 0;
			}
			if (!_showInput2)
			{
				// Row 1 holds the second input group, which has only a label; it is collapsed but
				// its Visible flag is left unchanged.
				tableLayoutPanel1.RowStyles[1].SizeType = SizeType.Absolute;
				tableLayoutPanel1.RowStyles[1].Height = 0;
			}
			if (!_showRs485)
			{
				// Hidden sections drop their bindings before the binding source gets the model view at
				// the end, so those controls never read or write their properties.
				Utilities.ControlBindings.Clear(cbBaudRate, cbRsMode, cbRsAddress);
				// With the serial row collapsed, the output row takes all remaining height instead
				// of leaving an empty band.
				tableLayoutPanel1.RowStyles[2].SizeType = SizeType.Percent;
				tableLayoutPanel1.RowStyles[2].Height = 100;
				// Row 3 holds the serial group; it is collapsed to zero height rather than hidden.
				tableLayoutPanel1.RowStyles[3].SizeType = SizeType.Absolute;
				tableLayoutPanel1.RowStyles[3].Height = 0;
			}
			else
			{
				cbBaudRate.DataSource = modelView.BaudRateOptions;
				cbRsMode.DataSource = modelView.RsModeOptions;
				cbRsAddress.DataSource = modelView.RsAddressOptions;
			}
			if (!_showOutput)
			{
				// The facility-code box is cleared too, because its Value binding also targets the
				// model view.
				Utilities.ControlBindings.Clear(cbWiegandType, cbWiegandFormat, cbFrontParity, cbTrailingParity, numFacilityCode);
				gbWiegandOut.Visible = false;
			}
			else
			{
				// Option lists are filled before the binding source gets the model view, so each
				// SelectedItem binding can match an item already in its list.
				cbWiegandFormat.DataSource = modelView.WiegandDataFormats;
				cbFrontParity.DataSource = modelView.FrontParities;
				cbTrailingParity.DataSource = modelView.TrailingParities;
				cbWiegandType.DataSource = modelView.WiegandTypes;
			}
			// Set last; everything above assumes the binding source still holds only the type, not
			// an instance.
			wiegandModelViewBindingSorce.DataSource = modelView;
			return modelView;
		}
        #endregion

        private void buttonReadOutputs_Click(object sender, System.EventArgs e)
        {
            // Nothing goes to the device unless the user confirms.
            if (MessageBoxHelper.ConfirmRemoteRead())
            {
                // Given to the read operation together with an empty first argument and this
                // interface's request command.
                var expectedReply = "WOM";
                _mainController.ReadConfiguration(
                    new DeviceConnector.SmsReadOperation("", ConfigRequestCommand.WIEGAND_SOLO_KP, expectedReply));
            }
        }

        private void buttonSendOutputs_Click(object sender, System.EventArgs e)
        {
            // As in the read handler, a declined prompt sends nothing.
            if (MessageBoxHelper.ConfirmRemoteSend())
            {
                // Sends only the parameters the presenter names for this model, not the whole
                // configuration.
                var parameters = _presenter.GetConfigParameterNames();
                _mainController.SendConfiguration(parameters, false);
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposing components also disposes the binding source, which was created with that
        /// container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// In column 0, rows 0 to 3 hold the input, second input, output and serial groups, and the
        /// remote group in column 1 spans three rows. Each combo binds SelectedItem, and the
        /// numeric box binds Value, to a model-view property, while the binding source holds only
        /// the WiegandModelView type until CreateModelView assigns an instance.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WiegandView));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gbWiegandIn = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.labelExternalKeyboard = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbFacilityInputModes = new System.Windows.Forms.ComboBox();
            this.cbWiegandModes = new System.Windows.Forms.ComboBox();
            this.gbWiegandOut = new System.Windows.Forms.GroupBox();
            this.numFacilityCode = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbTrailingParity = new System.Windows.Forms.ComboBox();
            this.cbFrontParity = new System.Windows.Forms.ComboBox();
            this.cbWiegandFormat = new System.Windows.Forms.ComboBox();
            this.cbWiegandType = new System.Windows.Forms.ComboBox();
            this.gbRemoteWiegand = new System.Windows.Forms.GroupBox();
            this.buttonSendOutputs = new System.Windows.Forms.Button();
            this.buttonReadOutputs = new System.Windows.Forms.Button();
            this.gbWiegandIn2 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.gbRs485 = new System.Windows.Forms.GroupBox();
            this.cbRsAddress = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.cbRsMode = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cbBaudRate = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.wiegandModelViewBindingSorce = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.gbWiegandIn.SuspendLayout();
            this.gbWiegandOut.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFacilityCode)).BeginInit();
            this.gbRemoteWiegand.SuspendLayout();
            this.gbWiegandIn2.SuspendLayout();
            this.gbRs485.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wiegandModelViewBindingSorce)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.gbWiegandIn, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gbWiegandOut, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.gbRemoteWiegand, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.gbWiegandIn2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.gbRs485, 0, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // gbWiegandIn
            // 
            resources.ApplyResources(this.gbWiegandIn, "gbWiegandIn");
            this.gbWiegandIn.Controls.Add(this.label9);
            this.gbWiegandIn.Controls.Add(this.label10);
            this.gbWiegandIn.Controls.Add(this.label8);
            this.gbWiegandIn.Controls.Add(this.labelExternalKeyboard);
            this.gbWiegandIn.Controls.Add(this.label1);
            this.gbWiegandIn.Controls.Add(this.cbFacilityInputModes);
            this.gbWiegandIn.Controls.Add(this.cbWiegandModes);
            this.gbWiegandIn.Name = "gbWiegandIn";
            this.gbWiegandIn.TabStop = false;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ImageKey = Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.ImageKey = Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label10.Name = "label10";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ImageKey = Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label8.Name = "label8";
            // 
            // labelExternalKeyboard
            // 
            resources.ApplyResources(this.labelExternalKeyboard, "labelExternalKeyboard");
            this.labelExternalKeyboard.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.labelExternalKeyboard.ImageKey = Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.labelExternalKeyboard.Name = "labelExternalKeyboard";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ImageKey = Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label1.Name = "label1";
            // 
            // cbFacilityInputModes
            // 
            resources.ApplyResources(this.cbFacilityInputModes, "cbFacilityInputModes");
            this.cbFacilityInputModes.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.wiegandModelViewBindingSorce, "FacilityCodeInput", true));
            this.cbFacilityInputModes.DisplayMember = "Description";
            this.cbFacilityInputModes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFacilityInputModes.FormattingEnabled = true;
            this.cbFacilityInputModes.Name = "cbFacilityInputModes";
            // 
            // cbWiegandModes
            // 
            resources.ApplyResources(this.cbWiegandModes, "cbWiegandModes");
            this.cbWiegandModes.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.wiegandModelViewBindingSorce, "WiegandMode", true));
            this.cbWiegandModes.DisplayMember = "Description";
            this.cbWiegandModes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWiegandModes.FormattingEnabled = true;
            this.cbWiegandModes.Name = "cbWiegandModes";
            // 
            // gbWiegandOut
            // 
            resources.ApplyResources(this.gbWiegandOut, "gbWiegandOut");
            this.gbWiegandOut.Controls.Add(this.numFacilityCode);
            this.gbWiegandOut.Controls.Add(this.label7);
            this.gbWiegandOut.Controls.Add(this.label6);
            this.gbWiegandOut.Controls.Add(this.label5);
            this.gbWiegandOut.Controls.Add(this.label4);
            this.gbWiegandOut.Controls.Add(this.label3);
            this.gbWiegandOut.Controls.Add(this.label2);
            this.gbWiegandOut.Controls.Add(this.cbTrailingParity);
            this.gbWiegandOut.Controls.Add(this.cbFrontParity);
            this.gbWiegandOut.Controls.Add(this.cbWiegandFormat);
            this.gbWiegandOut.Controls.Add(this.cbWiegandType);
            this.gbWiegandOut.Name = "gbWiegandOut";
            this.gbWiegandOut.TabStop = false;
            // 
            // numFacilityCode
            // 
            resources.ApplyResources(this.numFacilityCode, "numFacilityCode");
            this.numFacilityCode.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.wiegandModelViewBindingSorce, "FacilityCodeOutput", true));
            this.numFacilityCode.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numFacilityCode.Name = "numFacilityCode";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ImageKey = Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ImageKey = Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ImageKey = Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ImageKey = Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ImageKey = Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ImageKey = Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label2.Name = "label2";
            // 
            // cbTrailingParity
            // 
            resources.ApplyResources(this.cbTrailingParity, "cbTrailingParity");
            this.cbTrailingParity.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.wiegandModelViewBindingSorce, "TrailingParity", true));
            this.cbTrailingParity.DisplayMember = "Description";
            this.cbTrailingParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTrailingParity.FormattingEnabled = true;
            this.cbTrailingParity.Name = "cbTrailingParity";
            // 
            // cbFrontParity
            // 
            resources.ApplyResources(this.cbFrontParity, "cbFrontParity");
            this.cbFrontParity.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.wiegandModelViewBindingSorce, "FrontParity", true));
            this.cbFrontParity.DisplayMember = "Description";
            this.cbFrontParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFrontParity.FormattingEnabled = true;
            this.cbFrontParity.Name = "cbFrontParity";
            // 
            // cbWiegandFormat
            // 
            resources.ApplyResources(this.cbWiegandFormat, "cbWiegandFormat");
            this.cbWiegandFormat.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.wiegandModelViewBindingSorce, "WiegandDataFormat", true));
            this.cbWiegandFormat.DisplayMember = "Description";
            this.cbWiegandFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWiegandFormat.FormattingEnabled = true;
            this.cbWiegandFormat.Name = "cbWiegandFormat";
            // 
            // cbWiegandType
            // 
            resources.ApplyResources(this.cbWiegandType, "cbWiegandType");
            this.cbWiegandType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.wiegandModelViewBindingSorce, "WiegandType", true));
            this.cbWiegandType.DisplayMember = "Description";
            this.cbWiegandType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWiegandType.FormattingEnabled = true;
            this.cbWiegandType.Name = "cbWiegandType";
            // 
            // gbRemoteWiegand
            // 
            resources.ApplyResources(this.gbRemoteWiegand, "gbRemoteWiegand");
            this.gbRemoteWiegand.Controls.Add(this.buttonSendOutputs);
            this.gbRemoteWiegand.Controls.Add(this.buttonReadOutputs);
            this.gbRemoteWiegand.Name = "gbRemoteWiegand";
            this.tableLayoutPanel1.SetRowSpan(this.gbRemoteWiegand, 3);
            this.gbRemoteWiegand.TabStop = false;
            // 
            // buttonSendOutputs
            // 
            resources.ApplyResources(this.buttonSendOutputs, "buttonSendOutputs");
            this.buttonSendOutputs.ImageKey = Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.buttonSendOutputs.Name = "buttonSendOutputs";
            this.buttonSendOutputs.UseVisualStyleBackColor = true;
            this.buttonSendOutputs.Click += new System.EventHandler(this.buttonSendOutputs_Click);
            // 
            // buttonReadOutputs
            // 
            resources.ApplyResources(this.buttonReadOutputs, "buttonReadOutputs");
            this.buttonReadOutputs.ImageKey = Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.buttonReadOutputs.Name = "buttonReadOutputs";
            this.buttonReadOutputs.UseVisualStyleBackColor = true;
            this.buttonReadOutputs.Click += new System.EventHandler(this.buttonReadOutputs_Click);
            // 
            // gbWiegandIn2
            // 
            resources.ApplyResources(this.gbWiegandIn2, "gbWiegandIn2");
            this.gbWiegandIn2.Controls.Add(this.label11);
            this.gbWiegandIn2.Name = "gbWiegandIn2";
            this.gbWiegandIn2.TabStop = false;
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label11.ImageKey = Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label11.Name = "label11";
            // 
            // gbRs485
            // 
            resources.ApplyResources(this.gbRs485, "gbRs485");
            this.gbRs485.Controls.Add(this.cbRsAddress);
            this.gbRs485.Controls.Add(this.label15);
            this.gbRs485.Controls.Add(this.label17);
            this.gbRs485.Controls.Add(this.label16);
            this.gbRs485.Controls.Add(this.cbRsMode);
            this.gbRs485.Controls.Add(this.label14);
            this.gbRs485.Controls.Add(this.cbBaudRate);
            this.gbRs485.Controls.Add(this.label13);
            this.gbRs485.Controls.Add(this.label12);
            this.gbRs485.Name = "gbRs485";
            this.gbRs485.TabStop = false;
            // 
            // cbRsAddress
            // 
            resources.ApplyResources(this.cbRsAddress, "cbRsAddress");
            this.cbRsAddress.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.wiegandModelViewBindingSorce, "RsAddress", true));
            this.cbRsAddress.DisplayMember = "Value";
            this.cbRsAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRsAddress.FormattingEnabled = true;
            this.cbRsAddress.Name = "cbRsAddress";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.ImageKey = Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label15.Name = "label15";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.ImageKey = Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label17.Name = "label17";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.ImageKey = Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label16.Name = "label16";
            // 
            // cbRsMode
            // 
            resources.ApplyResources(this.cbRsMode, "cbRsMode");
            this.cbRsMode.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.wiegandModelViewBindingSorce, "RsMode", true));
            this.cbRsMode.DisplayMember = "Description";
            this.cbRsMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRsMode.FormattingEnabled = true;
            this.cbRsMode.Name = "cbRsMode";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.ImageKey = Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label14.Name = "label14";
            // 
            // cbBaudRate
            // 
            resources.ApplyResources(this.cbBaudRate, "cbBaudRate");
            this.cbBaudRate.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.wiegandModelViewBindingSorce, "BaudRate", true));
            this.cbBaudRate.DisplayMember = "Value";
            this.cbBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBaudRate.FormattingEnabled = true;
            this.cbBaudRate.Name = "cbBaudRate";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.ImageKey = Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label13.Name = "label13";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.ImageKey = Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label12.Name = "label12";
            // 
            // wiegandModelViewBindingSorce
            // 
            this.wiegandModelViewBindingSorce.DataSource = typeof(WiegandModelView);
            // 
            // WiegandView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "WiegandView";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gbWiegandIn.ResumeLayout(false);
            this.gbWiegandIn.PerformLayout();
            this.gbWiegandOut.ResumeLayout(false);
            this.gbWiegandOut.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFacilityCode)).EndInit();
            this.gbRemoteWiegand.ResumeLayout(false);
            this.gbWiegandIn2.ResumeLayout(false);
            this.gbWiegandIn2.PerformLayout();
            this.gbRs485.ResumeLayout(false);
            this.gbRs485.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wiegandModelViewBindingSorce)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox gbWiegandIn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbWiegandModes;
        private System.Windows.Forms.GroupBox gbWiegandOut;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbTrailingParity;
        private System.Windows.Forms.ComboBox cbFrontParity;
        private System.Windows.Forms.ComboBox cbWiegandFormat;
        private System.Windows.Forms.ComboBox cbWiegandType;
        /// <summary>
        /// Created with the components container in InitializeComponent and the only entry in
        /// _bindings.
        /// </summary>
        private System.Windows.Forms.BindingSource wiegandModelViewBindingSorce;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Limited by the designer to 0 through 255, using the default minimum of 0 and a Maximum
        /// of 255.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numFacilityCode;
        private System.Windows.Forms.Label labelExternalKeyboard;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox gbRemoteWiegand;
        private System.Windows.Forms.Button buttonSendOutputs;
        private System.Windows.Forms.Button buttonReadOutputs;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox gbWiegandIn2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cbFacilityInputModes;
        private System.Windows.Forms.GroupBox gbRs485;
        private System.Windows.Forms.ComboBox cbBaudRate;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cbRsMode;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cbRsAddress;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
	}
}
