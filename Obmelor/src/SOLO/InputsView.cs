/*
 * Hosts the inputs configuration page: up to four inputs with a mode, a delay and an ID, a
 * location ID, a caller-ID-by-input mode and an optional Wiegand group, all bound through one
 * BindingSource. The constructor builds the designer controls, collapses and unbinds those beyond
 * the input count or without Wiegand support, stores both flags, and then creates the presenter.
 * CreateModelView fills the combo box lists and only then points the binding source at a new
 * InputsModelView, which the send button later reads. The layout style follows the controller's
 * RemoteModeEnabled through its PropertyChanged event until Dispose unsubscribes.
 */
using System;
using System.Windows.Forms;

namespace Obmelor.SOLO
{
	using System.Collections.Generic;

	public class InputsView : UserControl, IConfigurationControl
	{
	    public string TabName { get { return Properties.Resources.Inputs; } }
		/// <summary>
		/// Returns a read-only wrapper over _bindings, so callers can't add or remove entries; the
		/// list holds only inputsModelViewBindingSource, added in the constructor.
		/// </summary>
		public IList<BindingSource> Bindings { get { return _bindings.AsReadOnly(); } }
		
		private SYLATO.ConfigurationPresenter _presenter;
		/// <summary>
		/// Replaced on each CreateModelView call and null before the first one; buttonSend_Click
		/// reads it, so sending needs a model view to exist.
		/// </summary>
		private InputsModelView _modelView;
		/// <summary>
		/// _inputsCount and _supportsWiegand are set once in the constructor and read by
		/// CreateModelView to choose which combo boxes get lists.
		/// </summary>
		private int _inputsCount;
		private bool _supportsWiegand;
		/// <summary>
		/// The as cast gives null for any other controller type, and the constructor and Dispose
		/// use this field without a null check, so Instance must be a MainController.
		/// </summary>
		private readonly MainController _mainController = MainController.Instance as MainController;
		private readonly List<BindingSource> _bindings = new List<BindingSource>();

		public InputsView(DeviceConfiguration model, int inputsCount, bool supportsWiegand)
		{
			InitializeComponent();

			// Registered so Bindings exposes the one source that every data-bound control on the
			// page uses.
			_bindings.Add(inputsModelViewBindingSource);
			// This has to run after InitializeComponent, because it edits the row and column
			// styles and the bindings the designer code creates.
			ChangeInputsDisplay(inputsCount, supportsWiegand);
			// ChangeInputsDisplay takes its values as parameters, so these fields need not be set
			// before it runs.
			_inputsCount = inputsCount;
			_supportsWiegand = supportsWiegand;
			// The presenter is created last so the count and Wiegand flag are already stored when
			// it calls back into CreateModelView.
			_presenter = new SYLATO.ConfigurationPresenter(model, this);
			// This handler is removed in Dispose; without that, the controller singleton would
			// keep this view alive and keep restyling it.
			_mainController.PropertyChanged += MainController_PropertyChanged;
			// Applies the style for the current mode once; later changes arrive through
			// MainController_PropertyChanged.
			WindowStyle();
		}
		
		/// <summary>
		/// Restyles tableLayoutPanel2 for the controller's current mode; it runs from the
		/// constructor and again on each RemoteModeEnabled change.
		/// </summary>
		private void WindowStyle()
		{
			if (_mainController.RemoteModeEnabled)
				InputsAppereance.RemoteWindow(tableLayoutPanel2, 2);
			else
				InputsAppereance.LocalWindow(tableLayoutPanel2, 2);
		}

		/// <summary>
		/// The four input checks are cumulative, not exclusive. With inputsCount = 2, the blocks
		/// for fewer than 3 and fewer than 4 run, hiding and unbinding inputs 3 and 4; with 0 or
		/// any negative count all four run; with 4 or more none run.
		/// </summary>
		private void ChangeInputsDisplay(int inputsCount, bool supportsWiegand)
		{

			// Wiegand
			if (!supportsWiegand)
			{
				// Row 0 holds groupBoxOperationMode and column 1 holds groupBoxWiegandConfig, so
				// sizing both to zero collapses the operation-mode selector and the Wiegand group
				// together.
				tableLayoutPanel2.RowStyles[0].SizeType = SizeType.Absolute;
				tableLayoutPanel2.RowStyles[0].Height = 0;
				tableLayoutPanel2.ColumnStyles[1].SizeType = SizeType.Absolute;
				tableLayoutPanel2.ColumnStyles[1].Width = 0;
				// With the Wiegand column at zero width, column 0 takes all the percentage space
				// so the input groups fill the page.
				tableLayoutPanel2.ColumnStyles[0].SizeType = SizeType.Percent;
				tableLayoutPanel2.ColumnStyles[0].Width = 100;
				// Only the bindings are cleared here; the controls stay in the layout, collapsed
				// to a zero-height row and a zero-width column.
				Utilities.ControlBindings.Clear(cbInputOperation, cbFacilityModes, cbWiegandModes);
			}

			// 1st input
			if (inputsCount < 1)
			{
				// groupBoxInputsConfig sits in row 1 and is hidden below, so the identification
				// group, which spans two rows, moves up from row 2 into the freed row.
				tableLayoutPanel2.SetRow(groupBoxIdentificationLabels, 1);
				groupBoxInputsConfig.Visible = false;
				// The caller-ID combo box is hidden with the input 1 controls but keeps its
				// binding, and CreateModelView still assigns its list.
				comboBoxCallerIDByInput.Visible = false;
				label4.Visible = false;
				labelInput1ID.Visible = false;
				labelInput1Mode.Visible = false;
				labelInput1Seconds.Visible = false;
				labelInput1TimeDelay.Visible = false;
				numericUpDownInput1Delay.Visible = false;
				comboBoxInput1Mode.Visible = false;
				textBoxInput1ID.Visible = false;
				// Bindings are cleared along with hiding so the hidden inputs never read or write
				// their InputN properties on the model view.
				Utilities.ControlBindings.Clear(numericUpDownInput1Delay, comboBoxInput1Mode, textBoxInput1ID);
			}

			// 2nd input
			if (inputsCount < 2)
			{
				// From input 2 on, only that input's own labels and fields are hidden; the
				// surrounding group boxes stay visible for the remaining inputs.
				labelInput2ID.Visible = false;
				labelInput2Mode.Visible = false;
				labelInput2Seconds.Visible = false;
				labelInput2TimeDelay.Visible = false;
				numericUpDownInput2Delay.Visible = false;
				comboBoxInput2Mode.Visible = false;
				textBoxInput2ID.Visible = false;
				Utilities.ControlBindings.Clear(numericUpDownInput2Delay, comboBoxInput2Mode, textBoxInput2ID);
			}

			// 3rd input
			if (inputsCount < 3)
			{
				labelInput3ID.Visible = false;
				labelInput3Mode.Visible = false;
				labelInput3Seconds.Visible = false;
				labelInput3TimeDelay.Visible = false;
				numericUpDownInput3Delay.Visible = false;
				comboBoxInput3Mode.Visible = false;
				textBoxInput3ID.Visible = false;
				Utilities.ControlBindings.Clear(numericUpDownInput3Delay, comboBoxInput3Mode, textBoxInput3ID);
			}

			// 4th input
			if (inputsCount < 4)
			{
				labelInput4ID.Visible = false;
				labelInput4Mode.Visible = false;
				labelInput4Seconds.Visible = false;
				labelInput4TimeDelay.Visible = false;
				numericUpDownInput4Delay.Visible = false;
				comboBoxInput4Mode.Visible = false;
				textBoxInput4ID.Visible = false;
				Utilities.ControlBindings.Clear(numericUpDownInput4Delay, comboBoxInput4Mode, textBoxInput4ID);
			}
		}
		
		#region IConfigurationControl Members

		/// <summary>
		/// Only repaints the control through Control.Refresh; it does not rebind or rebuild the
		/// model view.
		/// </summary>
		public void RefreshView()
		{
		    Refresh();
		}

		public SYLATO.ConfigurationModelView CreateModelView(IList<ConfigurationData> model)
		{
			// The same binding source is reused each time; assigning the new model view at the end
			// rebinds every control still attached to it.
			_modelView = new InputsModelView(model, _inputsCount, _supportsWiegand);
            // The caller-ID list is assigned whatever the input count, unlike the per-input mode
            // lists below.
            comboBoxCallerIDByInput.DataSource = _modelView.CallerIDByInputModes;

			if (_supportsWiegand)
			{
				// InputsOperationModes and InputModes are read from the type, so every view shares
				// them; the Wiegand and facility lists come from the new model view instance.
				cbInputOperation.DataSource = InputsModelView.InputsOperationModes;
				cbWiegandModes.DataSource = _modelView.WiegandModes;
				cbFacilityModes.DataSource = _modelView.FacilityModes;
			}

			// These guards must match ChangeInputsDisplay: only inputs that kept their binding get
			// a mode list. A count above 4 fills all four.
			if (_inputsCount >= 1)
				comboBoxInput1Mode.DataSource = InputsModelView.InputModes;

			if (_inputsCount >= 2)
				comboBoxInput2Mode.DataSource = InputsModelView.InputModes;

			if (_inputsCount >= 3)
				comboBoxInput3Mode.DataSource = InputsModelView.InputModes;

			if (_inputsCount >= 4)
				comboBoxInput4Mode.DataSource = InputsModelView.InputModes;

			// The combo box lists are assigned before this line so that each bound SelectedItem
			// can be matched against a populated list.
			inputsModelViewBindingSource.DataSource = _modelView;
			// The returned instance is the one kept in _modelView, so the caller and
			// buttonSend_Click work on the same object.
			return _modelView;
		}

		#endregion

		#region Event Handlers
		private void buttonReadInputs_Click(object sender, EventArgs e)
		{
			// Nothing is requested when the user declines the confirmation; otherwise the
			// controller receives the read operation built below.
			if (Utilities.MessageBoxHelper.ConfirmRemoteRead())
			{
				// The read request lists the parameters to fetch, separated by semicolons. Each
				// line is a separate argument to SmsReadOperation and is kept as written.
				const string expectedReply = "CLP1";
				_mainController.ReadConfiguration(
					new DeviceConnector.SmsReadOperation(
						String.Empty,
						";PIN;PID;P#;PWG;PCLP=1,1;",
						expectedReply));
			}
		}
		#endregion

		/// <summary>
		/// Asks for confirmation, then hands the controller the model view's parameter names;
		/// _modelView must already be set by CreateModelView for this to work.
		/// </summary>
		private void buttonSend_Click(object sender, EventArgs e)
		{
			if (Utilities.MessageBoxHelper.ConfirmRemoteSend())
			{
				// Only the parameter names that the model view reports are sent, so hidden inputs
				// are sent only if GetConfigParameterNames includes them.
				var parameterNames = _modelView.GetConfigParameterNames();
				_mainController.SendConfiguration(parameterNames, false);
			}
		}

		private void MainController_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Other property names are ignored, so only a change to RemoteModeEnabled restyles the
			// layout.
			if (e.PropertyName.Equals("RemoteModeEnabled"))
				WindowStyle();
		}

		/// <summary>
		/// Index 0 is the normal input mode. Any other index turns the inputs into the card-reader
		/// mode, which disables the input and label groups and enables the Wiegand group.
		/// </summary>
		private void cbInputOperation_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Only cbInputOperation is wired to this handler in InitializeComponent, so the cast
			// yields that combo box.
			var combobox = sender as ComboBox;
			// SelectedIndex 0 gives true and enables the input groups; 1 gives false and enables
			// the Wiegand group; -1, with no item selected, also counts as not normal.
			SetControls(combobox.SelectedIndex == 0);
		}

		/// <summary>
		/// Configure the styling of some controls 
		/// </summary>
		private void SetControls(bool normalMode)
		{
			// Disabling a GroupBox also disables every child control inside it, so one flag per
			// group covers all its fields.
			groupBoxInputsConfig.Enabled = normalMode;
			groupBoxIdentificationLabels.Enabled = normalMode;
			groupBoxWiegandConfig.Enabled = !normalMode;
		}

		protected override void Dispose(bool disposing)
		{
			// components owns inputsModelViewBindingSource, which was created with it in
			// InitializeComponent, so this also disposes the binding source.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The unsubscribe runs even when disposing is false, so it also happens on the
			// finalizer path.
			_mainController.PropertyChanged -= MainController_PropertyChanged;
			_presenter = null;
			base.Dispose(disposing);
		}

		#region Auto generated
		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputsView));
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.groupBoxInputsConfig = new System.Windows.Forms.GroupBox();
			this.panelInputsConfiguration = new System.Windows.Forms.Panel();
			this.numericUpDownInput4Delay = new System.Windows.Forms.NumericUpDown();
			this.inputsModelViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.labelInput4Seconds = new System.Windows.Forms.Label();
			this.labelInput4TimeDelay = new System.Windows.Forms.Label();
			this.comboBoxInput4Mode = new System.Windows.Forms.ComboBox();
			this.labelInput4Mode = new System.Windows.Forms.Label();
			this.numericUpDownInput3Delay = new System.Windows.Forms.NumericUpDown();
			this.labelInput3Seconds = new System.Windows.Forms.Label();
			this.labelInput3TimeDelay = new System.Windows.Forms.Label();
			this.comboBoxInput3Mode = new System.Windows.Forms.ComboBox();
			this.labelInput3Mode = new System.Windows.Forms.Label();
			this.numericUpDownInput2Delay = new System.Windows.Forms.NumericUpDown();
			this.labelInput2Seconds = new System.Windows.Forms.Label();
			this.labelInput2TimeDelay = new System.Windows.Forms.Label();
			this.comboBoxInput2Mode = new System.Windows.Forms.ComboBox();
			this.labelInput2Mode = new System.Windows.Forms.Label();
			this.numericUpDownInput1Delay = new System.Windows.Forms.NumericUpDown();
			this.labelInput1Seconds = new System.Windows.Forms.Label();
			this.labelInput1TimeDelay = new System.Windows.Forms.Label();
			this.comboBoxInput1Mode = new System.Windows.Forms.ComboBox();
			this.labelInput1Mode = new System.Windows.Forms.Label();
			this.comboBoxCallerIDByInput = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.groupBoxIdentificationLabels = new System.Windows.Forms.GroupBox();
			this.textBoxInput4ID = new System.Windows.Forms.TextBox();
			this.labelInput4ID = new System.Windows.Forms.Label();
			this.textBoxInput3ID = new System.Windows.Forms.TextBox();
			this.labelInput3ID = new System.Windows.Forms.Label();
			this.textBoxInput2ID = new System.Windows.Forms.TextBox();
			this.labelInput2ID = new System.Windows.Forms.Label();
			this.textBoxInput1ID = new System.Windows.Forms.TextBox();
			this.labelInput1ID = new System.Windows.Forms.Label();
			this.textBoxLocationID = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.groupBoxOperationMode = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cbInputOperation = new System.Windows.Forms.ComboBox();
			this.groupBoxWiegandConfig = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.cbFacilityModes = new System.Windows.Forms.ComboBox();
			this.cbWiegandModes = new System.Windows.Forms.ComboBox();
			this.groupBoxRemoteInputs = new System.Windows.Forms.GroupBox();
			this.buttonSend = new System.Windows.Forms.Button();
			this.buttonReadInputs = new System.Windows.Forms.Button();
			this.tableLayoutPanel2.SuspendLayout();
			this.groupBoxInputsConfig.SuspendLayout();
			this.panelInputsConfiguration.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownInput4Delay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.inputsModelViewBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownInput3Delay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownInput2Delay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownInput1Delay)).BeginInit();
			this.groupBoxIdentificationLabels.SuspendLayout();
			this.groupBoxOperationMode.SuspendLayout();
			this.groupBoxWiegandConfig.SuspendLayout();
			this.groupBoxRemoteInputs.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.Controls.Add(this.groupBoxInputsConfig, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.groupBoxIdentificationLabels, 0, 2);
			this.tableLayoutPanel2.Controls.Add(this.groupBoxOperationMode, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.groupBoxWiegandConfig, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.groupBoxRemoteInputs, 2, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// groupBoxInputsConfig
			// 
			resources.ApplyResources(this.groupBoxInputsConfig, "groupBoxInputsConfig");
			this.groupBoxInputsConfig.Controls.Add(this.panelInputsConfiguration);
			this.groupBoxInputsConfig.Name = "groupBoxInputsConfig";
			this.groupBoxInputsConfig.TabStop = false;
			// 
			// panelInputsConfiguration
			// 
			resources.ApplyResources(this.panelInputsConfiguration, "panelInputsConfiguration");
			this.panelInputsConfiguration.Controls.Add(this.numericUpDownInput4Delay);
			this.panelInputsConfiguration.Controls.Add(this.labelInput4Seconds);
			this.panelInputsConfiguration.Controls.Add(this.labelInput4TimeDelay);
			this.panelInputsConfiguration.Controls.Add(this.comboBoxInput4Mode);
			this.panelInputsConfiguration.Controls.Add(this.labelInput4Mode);
			this.panelInputsConfiguration.Controls.Add(this.numericUpDownInput3Delay);
			this.panelInputsConfiguration.Controls.Add(this.labelInput3Seconds);
			this.panelInputsConfiguration.Controls.Add(this.labelInput3TimeDelay);
			this.panelInputsConfiguration.Controls.Add(this.comboBoxInput3Mode);
			this.panelInputsConfiguration.Controls.Add(this.labelInput3Mode);
			this.panelInputsConfiguration.Controls.Add(this.numericUpDownInput2Delay);
			this.panelInputsConfiguration.Controls.Add(this.labelInput2Seconds);
			this.panelInputsConfiguration.Controls.Add(this.labelInput2TimeDelay);
			this.panelInputsConfiguration.Controls.Add(this.comboBoxInput2Mode);
			this.panelInputsConfiguration.Controls.Add(this.labelInput2Mode);
			this.panelInputsConfiguration.Controls.Add(this.numericUpDownInput1Delay);
			this.panelInputsConfiguration.Controls.Add(this.labelInput1Seconds);
			this.panelInputsConfiguration.Controls.Add(this.labelInput1TimeDelay);
			this.panelInputsConfiguration.Controls.Add(this.comboBoxInput1Mode);
			this.panelInputsConfiguration.Controls.Add(this.labelInput1Mode);
			this.panelInputsConfiguration.Controls.Add(this.comboBoxCallerIDByInput);
			this.panelInputsConfiguration.Controls.Add(this.label4);
			this.panelInputsConfiguration.ForeColor = System.Drawing.SystemColors.ControlText;
			this.panelInputsConfiguration.Name = "panelInputsConfiguration";
			// 
			// numericUpDownInput4Delay
			// 
			resources.ApplyResources(this.numericUpDownInput4Delay, "numericUpDownInput4Delay");
			this.numericUpDownInput4Delay.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.inputsModelViewBindingSource, "Input4Delay", true));
			this.numericUpDownInput4Delay.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.numericUpDownInput4Delay.Name = "numericUpDownInput4Delay";
			// 
			// inputsModelViewBindingSource
			// 
			this.inputsModelViewBindingSource.DataSource = typeof(Obmelor.SOLO.InputsModelView);
			// 
			// labelInput4Seconds
			// 
			resources.ApplyResources(this.labelInput4Seconds, "labelInput4Seconds");
			this.labelInput4Seconds.Name = "labelInput4Seconds";
			// 
			// labelInput4TimeDelay
			// 
			resources.ApplyResources(this.labelInput4TimeDelay, "labelInput4TimeDelay");
			this.labelInput4TimeDelay.Name = "labelInput4TimeDelay";
			// 
			// comboBoxInput4Mode
			// 
			resources.ApplyResources(this.comboBoxInput4Mode, "comboBoxInput4Mode");
			this.comboBoxInput4Mode.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.inputsModelViewBindingSource, "Input4Mode", true));
			this.comboBoxInput4Mode.DisplayMember = "Description";
			this.comboBoxInput4Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxInput4Mode.FormattingEnabled = true;
			this.comboBoxInput4Mode.Name = "comboBoxInput4Mode";
			// 
			// labelInput4Mode
			// 
			resources.ApplyResources(this.labelInput4Mode, "labelInput4Mode");
			this.labelInput4Mode.Name = "labelInput4Mode";
			// 
			// numericUpDownInput3Delay
			// 
			resources.ApplyResources(this.numericUpDownInput3Delay, "numericUpDownInput3Delay");
			this.numericUpDownInput3Delay.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.inputsModelViewBindingSource, "Input3Delay", true));
			this.numericUpDownInput3Delay.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.numericUpDownInput3Delay.Name = "numericUpDownInput3Delay";
			// 
			// labelInput3Seconds
			// 
			resources.ApplyResources(this.labelInput3Seconds, "labelInput3Seconds");
			this.labelInput3Seconds.Name = "labelInput3Seconds";
			// 
			// labelInput3TimeDelay
			// 
			resources.ApplyResources(this.labelInput3TimeDelay, "labelInput3TimeDelay");
			this.labelInput3TimeDelay.Name = "labelInput3TimeDelay";
			// 
			// comboBoxInput3Mode
			// 
			resources.ApplyResources(this.comboBoxInput3Mode, "comboBoxInput3Mode");
			this.comboBoxInput3Mode.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.inputsModelViewBindingSource, "Input3Mode", true));
			this.comboBoxInput3Mode.DisplayMember = "Description";
			this.comboBoxInput3Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxInput3Mode.FormattingEnabled = true;
			this.comboBoxInput3Mode.Name = "comboBoxInput3Mode";
			// 
			// labelInput3Mode
			// 
			resources.ApplyResources(this.labelInput3Mode, "labelInput3Mode");
			this.labelInput3Mode.Name = "labelInput3Mode";
			// 
			// numericUpDownInput2Delay
			// 
			resources.ApplyResources(this.numericUpDownInput2Delay, "numericUpDownInput2Delay");
			this.numericUpDownInput2Delay.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.inputsModelViewBindingSource, "Input2Delay", true));
			this.numericUpDownInput2Delay.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.numericUpDownInput2Delay.Name = "numericUpDownInput2Delay";
			// 
			// labelInput2Seconds
			// 
			resources.ApplyResources(this.labelInput2Seconds, "labelInput2Seconds");
			this.labelInput2Seconds.Name = "labelInput2Seconds";
			// 
			// labelInput2TimeDelay
			// 
			resources.ApplyResources(this.labelInput2TimeDelay, "labelInput2TimeDelay");
			this.labelInput2TimeDelay.Name = "labelInput2TimeDelay";
			// 
			// comboBoxInput2Mode
			// 
			resources.ApplyResources(this.comboBoxInput2Mode, "comboBoxInput2Mode");
			this.comboBoxInput2Mode.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.inputsModelViewBindingSource, "Input2Mode", true));
			this.comboBoxInput2Mode.DisplayMember = "Description";
			this.comboBoxInput2Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxInput2Mode.FormattingEnabled = true;
			this.comboBoxInput2Mode.Name = "comboBoxInput2Mode";
			// 
			// labelInput2Mode
			// 
			resources.ApplyResources(this.labelInput2Mode, "labelInput2Mode");
			this.labelInput2Mode.Name = "labelInput2Mode";
			// 
			// numericUpDownInput1Delay
			// 
			resources.ApplyResources(this.numericUpDownInput1Delay, "numericUpDownInput1Delay");
			this.numericUpDownInput1Delay.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.inputsModelViewBindingSource, "Input1Delay", true));
			this.numericUpDownInput1Delay.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.numericUpDownInput1Delay.Name = "numericUpDownInput1Delay";
			// 
			// labelInput1Seconds
			// 
			resources.ApplyResources(this.labelInput1Seconds, "labelInput1Seconds");
			this.labelInput1Seconds.Name = "labelInput1Seconds";
			// 
			// labelInput1TimeDelay
			// 
			resources.ApplyResources(this.labelInput1TimeDelay, "labelInput1TimeDelay");
			this.labelInput1TimeDelay.Name = "labelInput1TimeDelay";
			// 
			// comboBoxInput1Mode
			// 
			resources.ApplyResources(this.comboBoxInput1Mode, "comboBoxInput1Mode");
			this.comboBoxInput1Mode.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.inputsModelViewBindingSource, "Input1Mode", true));
			this.comboBoxInput1Mode.DisplayMember = "Description";
			this.comboBoxInput1Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxInput1Mode.FormattingEnabled = true;
			this.comboBoxInput1Mode.Name = "comboBoxInput1Mode";
			// 
			// labelInput1Mode
			// 
			resources.ApplyResources(this.labelInput1Mode, "labelInput1Mode");
			this.labelInput1Mode.Name = "labelInput1Mode";
			// 
			// comboBoxCallerIDByInput
			// 
			resources.ApplyResources(this.comboBoxCallerIDByInput, "comboBoxCallerIDByInput");
			this.comboBoxCallerIDByInput.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.inputsModelViewBindingSource, "CallerIDByInputMode", true));
			this.comboBoxCallerIDByInput.DisplayMember = "Description";
			this.comboBoxCallerIDByInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxCallerIDByInput.FormattingEnabled = true;
			this.comboBoxCallerIDByInput.Name = "comboBoxCallerIDByInput";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// groupBoxIdentificationLabels
			// 
			resources.ApplyResources(this.groupBoxIdentificationLabels, "groupBoxIdentificationLabels");
			this.groupBoxIdentificationLabels.Controls.Add(this.textBoxInput4ID);
			this.groupBoxIdentificationLabels.Controls.Add(this.labelInput4ID);
			this.groupBoxIdentificationLabels.Controls.Add(this.textBoxInput3ID);
			this.groupBoxIdentificationLabels.Controls.Add(this.labelInput3ID);
			this.groupBoxIdentificationLabels.Controls.Add(this.textBoxInput2ID);
			this.groupBoxIdentificationLabels.Controls.Add(this.labelInput2ID);
			this.groupBoxIdentificationLabels.Controls.Add(this.textBoxInput1ID);
			this.groupBoxIdentificationLabels.Controls.Add(this.labelInput1ID);
			this.groupBoxIdentificationLabels.Controls.Add(this.textBoxLocationID);
			this.groupBoxIdentificationLabels.Controls.Add(this.label11);
			this.groupBoxIdentificationLabels.Name = "groupBoxIdentificationLabels";
			this.tableLayoutPanel2.SetRowSpan(this.groupBoxIdentificationLabels, 2);
			this.groupBoxIdentificationLabels.TabStop = false;
			// 
			// textBoxInput4ID
			// 
			resources.ApplyResources(this.textBoxInput4ID, "textBoxInput4ID");
			this.textBoxInput4ID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.inputsModelViewBindingSource, "Input4ID", true));
			this.textBoxInput4ID.Name = "textBoxInput4ID";
			// 
			// labelInput4ID
			// 
			resources.ApplyResources(this.labelInput4ID, "labelInput4ID");
			this.labelInput4ID.Name = "labelInput4ID";
			// 
			// textBoxInput3ID
			// 
			resources.ApplyResources(this.textBoxInput3ID, "textBoxInput3ID");
			this.textBoxInput3ID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.inputsModelViewBindingSource, "Input3ID", true));
			this.textBoxInput3ID.Name = "textBoxInput3ID";
			// 
			// labelInput3ID
			// 
			resources.ApplyResources(this.labelInput3ID, "labelInput3ID");
			this.labelInput3ID.Name = "labelInput3ID";
			// 
			// textBoxInput2ID
			// 
			resources.ApplyResources(this.textBoxInput2ID, "textBoxInput2ID");
			this.textBoxInput2ID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.inputsModelViewBindingSource, "Input2ID", true));
			this.textBoxInput2ID.Name = "textBoxInput2ID";
			// 
			// labelInput2ID
			// 
			resources.ApplyResources(this.labelInput2ID, "labelInput2ID");
			this.labelInput2ID.Name = "labelInput2ID";
			// 
			// textBoxInput1ID
			// 
			resources.ApplyResources(this.textBoxInput1ID, "textBoxInput1ID");
			this.textBoxInput1ID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.inputsModelViewBindingSource, "Input1ID", true));
			this.textBoxInput1ID.Name = "textBoxInput1ID";
			// 
			// labelInput1ID
			// 
			resources.ApplyResources(this.labelInput1ID, "labelInput1ID");
			this.labelInput1ID.Name = "labelInput1ID";
			// 
			// textBoxLocationID
			// 
			resources.ApplyResources(this.textBoxLocationID, "textBoxLocationID");
			this.textBoxLocationID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.inputsModelViewBindingSource, "LocationID", true));
			this.textBoxLocationID.Name = "textBoxLocationID";
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// groupBoxOperationMode
			// 
			resources.ApplyResources(this.groupBoxOperationMode, "groupBoxOperationMode");
			this.tableLayoutPanel2.SetColumnSpan(this.groupBoxOperationMode, 2);
			this.groupBoxOperationMode.Controls.Add(this.label1);
			this.groupBoxOperationMode.Controls.Add(this.cbInputOperation);
			this.groupBoxOperationMode.Name = "groupBoxOperationMode";
			this.groupBoxOperationMode.TabStop = false;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// cbInputOperation
			// 
			resources.ApplyResources(this.cbInputOperation, "cbInputOperation");
			this.cbInputOperation.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.inputsModelViewBindingSource, "InputsOperationMode", true));
			this.cbInputOperation.DisplayMember = "Description";
			this.cbInputOperation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbInputOperation.FormattingEnabled = true;
			this.cbInputOperation.Name = "cbInputOperation";
			this.cbInputOperation.SelectedIndexChanged += new System.EventHandler(this.cbInputOperation_SelectedIndexChanged);
			// 
			// groupBoxWiegandConfig
			// 
			resources.ApplyResources(this.groupBoxWiegandConfig, "groupBoxWiegandConfig");
			this.groupBoxWiegandConfig.Controls.Add(this.label5);
			this.groupBoxWiegandConfig.Controls.Add(this.label6);
			this.groupBoxWiegandConfig.Controls.Add(this.label2);
			this.groupBoxWiegandConfig.Controls.Add(this.label8);
			this.groupBoxWiegandConfig.Controls.Add(this.cbFacilityModes);
			this.groupBoxWiegandConfig.Controls.Add(this.cbWiegandModes);
			this.groupBoxWiegandConfig.Name = "groupBoxWiegandConfig";
			this.tableLayoutPanel2.SetRowSpan(this.groupBoxWiegandConfig, 3);
			this.groupBoxWiegandConfig.TabStop = false;
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// cbFacilityModes
			// 
			resources.ApplyResources(this.cbFacilityModes, "cbFacilityModes");
			this.cbFacilityModes.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.inputsModelViewBindingSource, "InputFacilityCode", true));
			this.cbFacilityModes.DisplayMember = "Description";
			this.cbFacilityModes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbFacilityModes.FormattingEnabled = true;
			this.cbFacilityModes.Name = "cbFacilityModes";
			// 
			// cbWiegandModes
			// 
			resources.ApplyResources(this.cbWiegandModes, "cbWiegandModes");
			this.cbWiegandModes.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.inputsModelViewBindingSource, "WiegandMode", true));
			this.cbWiegandModes.DisplayMember = "Description";
			this.cbWiegandModes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbWiegandModes.FormattingEnabled = true;
			this.cbWiegandModes.Name = "cbWiegandModes";
			// 
			// groupBoxRemoteInputs
			// 
			resources.ApplyResources(this.groupBoxRemoteInputs, "groupBoxRemoteInputs");
			this.groupBoxRemoteInputs.Controls.Add(this.buttonSend);
			this.groupBoxRemoteInputs.Controls.Add(this.buttonReadInputs);
			this.groupBoxRemoteInputs.Name = "groupBoxRemoteInputs";
			this.tableLayoutPanel2.SetRowSpan(this.groupBoxRemoteInputs, 4);
			this.groupBoxRemoteInputs.TabStop = false;
			// 
			// buttonSend
			// 
			resources.ApplyResources(this.buttonSend, "buttonSend");
			this.buttonSend.Name = "buttonSend";
			this.buttonSend.UseVisualStyleBackColor = true;
			this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
			// 
			// buttonReadInputs
			// 
			resources.ApplyResources(this.buttonReadInputs, "buttonReadInputs");
			this.buttonReadInputs.Name = "buttonReadInputs";
			this.buttonReadInputs.UseVisualStyleBackColor = true;
			this.buttonReadInputs.Click += new System.EventHandler(this.buttonReadInputs_Click);
			// 
			// InputsView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel2);
			this.Name = "InputsView";
			this.tableLayoutPanel2.ResumeLayout(false);
			this.groupBoxInputsConfig.ResumeLayout(false);
			this.panelInputsConfiguration.ResumeLayout(false);
			this.panelInputsConfiguration.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownInput4Delay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.inputsModelViewBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownInput3Delay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownInput2Delay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownInput1Delay)).EndInit();
			this.groupBoxIdentificationLabels.ResumeLayout(false);
			this.groupBoxIdentificationLabels.PerformLayout();
			this.groupBoxOperationMode.ResumeLayout(false);
			this.groupBoxOperationMode.PerformLayout();
			this.groupBoxWiegandConfig.ResumeLayout(false);
			this.groupBoxWiegandConfig.PerformLayout();
			this.groupBoxRemoteInputs.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Designer layout: operation mode at column 0 row 0 spanning two columns, input settings
		/// at column 0 row 1, identification at column 0 row 2 spanning two rows, Wiegand at column
		/// 1 row 1 spanning three rows, and the read and send buttons at column 2 row 0 spanning
		/// four rows; ChangeInputsDisplay relies on these positions.
		/// </summary>
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.GroupBox groupBoxInputsConfig;
		/// <summary>
		/// Its design-time DataSource is the InputsModelView type; CreateModelView replaces it with
		/// an instance, which rebinds every control still attached.
		/// </summary>
		private System.Windows.Forms.BindingSource inputsModelViewBindingSource;
		private System.Windows.Forms.GroupBox groupBoxIdentificationLabels;
		private System.Windows.Forms.TextBox textBoxInput4ID;
		private System.Windows.Forms.Label labelInput4ID;
		private System.Windows.Forms.TextBox textBoxInput3ID;
		private System.Windows.Forms.Label labelInput3ID;
		private System.Windows.Forms.TextBox textBoxInput2ID;
		private System.Windows.Forms.Label labelInput2ID;
		private System.Windows.Forms.TextBox textBoxInput1ID;
		private System.Windows.Forms.Label labelInput1ID;
		private System.Windows.Forms.TextBox textBoxLocationID;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.GroupBox groupBoxRemoteInputs;
		private System.Windows.Forms.Button buttonSend;
		private System.Windows.Forms.Button buttonReadInputs;
		private System.Windows.Forms.GroupBox groupBoxOperationMode;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Binds SelectedItem to InputsOperationMode and routes SelectedIndexChanged to
		/// cbInputOperation_SelectedIndexChanged, which toggles the input and Wiegand groups.
		/// </summary>
		private System.Windows.Forms.ComboBox cbInputOperation;
		private System.Windows.Forms.Panel panelInputsConfiguration;
		/// <summary>
		/// Each delay field binds Value to its InputNDelay property and allows 0 to 10000, the
		/// designer's Maximum with the default Minimum.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDownInput4Delay;
		private System.Windows.Forms.Label labelInput4Seconds;
		private System.Windows.Forms.Label labelInput4TimeDelay;
		private System.Windows.Forms.ComboBox comboBoxInput4Mode;
		private System.Windows.Forms.Label labelInput4Mode;
		private System.Windows.Forms.NumericUpDown numericUpDownInput3Delay;
		private System.Windows.Forms.Label labelInput3Seconds;
		private System.Windows.Forms.Label labelInput3TimeDelay;
		private System.Windows.Forms.ComboBox comboBoxInput3Mode;
		private System.Windows.Forms.Label labelInput3Mode;
		private System.Windows.Forms.NumericUpDown numericUpDownInput2Delay;
		private System.Windows.Forms.Label labelInput2Seconds;
		private System.Windows.Forms.Label labelInput2TimeDelay;
		private System.Windows.Forms.ComboBox comboBoxInput2Mode;
		private System.Windows.Forms.Label labelInput2Mode;
		private System.Windows.Forms.NumericUpDown numericUpDownInput1Delay;
		private System.Windows.Forms.Label labelInput1Seconds;
		private System.Windows.Forms.Label labelInput1TimeDelay;
		private System.Windows.Forms.ComboBox comboBoxInput1Mode;
		private System.Windows.Forms.Label labelInput1Mode;
		/// <summary>
		/// Binds SelectedItem to CallerIDByInputMode and shows each item's Description, as every
		/// combo box on the page does.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBoxCallerIDByInput;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.GroupBox groupBoxWiegandConfig;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ComboBox cbWiegandModes;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		/// <summary>
		/// cbFacilityModes binds to InputFacilityCode and cbWiegandModes to WiegandMode; both lose
		/// these bindings when Wiegand is unsupported.
		/// </summary>
		private System.Windows.Forms.ComboBox cbFacilityModes;
		#endregion
	}
}
