/*
 * A Windows Forms control for editing the inputs section of a device configuration: input modes,
 * delays, identification texts and a close-pulse-to-gate group. The constructor builds the
 * controls and applies the remote or local layout. When input 2 is not shown, it hides the input-2
 * controls and removes their bindings, then hands the model and itself to an InputsPresenter.
 * CreateModelView builds an InputsModelView, fills the combo item lists and binds it through the
 * single binding source that Bindings exposes. Change notifications from the controller singleton
 * reapply the layout, and those from the model view enable or disable the inputs panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Obmelor.Utilities;

namespace Obmelor.SYLATO
{
	public class InputsView : UserControl, IConfigurationControl
	{
        private ConfigurationPresenter _presenter;
        /// <summary>
        /// Null until CreateModelView runs; the send button, GetInputEntries and
        /// ModelView_PropertyChanged all dereference it, so they rely on CreateModelView having
        /// been called first.
        /// </summary>
        private InputsModelView _modelView;
        /// <summary>
        /// Copied from the constructor argument; CreateModelView reads it to decide which combo
        /// lists to fill and whether to listen to model-view changes.
        /// </summary>
        private bool _showInput2;
        /// <summary>
        /// Resolved once per view from the shared Instance, so the subscription in the constructor
        /// and the removal in Dispose reach the same object.
        /// </summary>
        private MainController _mainController = MainController.Instance as MainController;
        /// <summary>
        /// Holds only inputsModelViewBindingSource, which the constructor adds.
        /// </summary>
        private List<BindingSource> _bindings = new List<BindingSource>();

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel2;
        private GroupBox groupBoxClosePulseToGate;
        private NumericUpDown numericUpDownDelayClosePulse;
        private Label label3;
        private Label label2;
        private ComboBox comboBoxClosePulseToGate;
        private Label label1;
        private ComboBox comboBoxCallerIDByInput;
        private Label label4;
        private GroupBox groupBoxInputsConfig;
        private Panel panelInputsConfiguration;
        private NumericUpDown numericUpDownInput2Delay;
        private Label labelInput2Seconds;
        private Label labelInput2TimeDelay;
        private ComboBox comboBoxInput2Mode;
        private Label labelInput2Mode;
        private NumericUpDown numericUpDownInput1Delay;
        private Label label6;
        private Label label7;
        private ComboBox comboBoxInput1Mode;
        private Label label5;
        private GroupBox groupBoxIdentificationLabels;
        private TextBox textBoxLocationID;
        private Label label11;
        private TextBox textBoxInput2ID;
        private Label labelInput2ID;
        private TextBox textBoxInput1ID;
        private Label label12;
        private BindingSource inputsModelViewBindingSource;
        private Button buttonInputsRead;
        private Button buttonInputsSend;
        private GroupBox groupBox1;

        public String TabName
        {
            get
            {
                return Obmelor.Properties.Resources.Inputs;
            }
        }

	    public IList<BindingSource> Bindings
	    {
            // Read-only wrapper, so callers cannot add or remove binding sources.
            get { return _bindings.AsReadOnly(); }
	    }

	    /// <summary>
	    /// The order matters: bindings exist only after InitializeComponent, ChangeInput2Display
	    /// then strips the input-2 ones, and _showInput2 must be set before CreateModelView can
	    /// run, because it reads that flag.
	    /// </summary>
	    public InputsView(DeviceConfiguration model, bool showInput2)
	    {
            InitializeComponent();
            WindowStyle();
            _bindings.Add(inputsModelViewBindingSource);
            ChangeInput2Display(showInput2);
            _showInput2 = showInput2;
            _presenter = new InputsPresenter(model, this);
            _mainController.PropertyChanged += MainController_PropertyChanged;
        }

	    /// <summary>
	    /// Runs at construction and again on each RemoteModeEnabled change; both branches restyle
	    /// tableLayoutPanel2 in place and pass the same second argument.
	    /// </summary>
	    private void WindowStyle()
	    {
	        if (_mainController.RemoteModeEnabled)
	        {
                InputsAppereance.RemoteWindow(tableLayoutPanel2, 1);
	            
	        }
	        else
	        {
                InputsAppereance.LocalWindow(tableLayoutPanel2, 1);
	        }
	        
	    }

	    /// <summary>
	    /// Visibility of the input-2 labels, fields and the whole close-pulse group moves together;
	    /// the close-pulse delay box needs no Visible change of its own because it sits inside that
	    /// group.
	    /// </summary>
	    private void ChangeInput2Display(bool showInput2)
	    {
            labelInput2ID.Visible = showInput2;
            labelInput2Mode.Visible = showInput2;
            labelInput2Seconds.Visible = showInput2;
            labelInput2TimeDelay.Visible = showInput2;
            numericUpDownInput2Delay.Visible = showInput2;
            comboBoxInput2Mode.Visible = showInput2;
	        textBoxInput2ID.Visible = showInput2;
            groupBoxClosePulseToGate.Visible = showInput2;
            if (!showInput2)
            {
                // With input 2 hidden, these bindings are removed so the hidden controls never
                // read or write the input-2 and close-pulse properties of the model view.
                comboBoxClosePulseToGate.DataBindings.Clear();
                numericUpDownDelayClosePulse.DataBindings.Clear();
                numericUpDownInput2Delay.DataBindings.Clear();
                comboBoxInput2Mode.DataBindings.Clear();
                textBoxInput2ID.DataBindings.Clear();
            }
	    }

        /// <summary>
        /// Refresh only repaints this control and its children; it does not make the bindings
        /// re-read values from the model view.
        /// </summary>
        public void RefreshView()
        {
            Refresh();
        }

        /// <summary>
        /// Example: with _showInput2 false, only the caller-ID and input-1 combos get item lists
        /// and no handler is attached, so the inputs panel keeps whatever enabled state it has. The
        /// caller-ID list comes from the model-view instance; the other three lists are static.
        /// </summary>
        public ConfigurationModelView CreateModelView(IList<ConfigurationData> model)
        {
            _modelView = new InputsModelView(model, _showInput2);

            // The item lists are assigned before the binding source gets the model view, so each
            // SelectedItem binding has a list to match its value against.
            comboBoxCallerIDByInput.DataSource = _modelView.CallerIDByInputModes;
            comboBoxInput1Mode.DataSource = InputsModelView.Input1Modes;

            if (_showInput2)
            {
                comboBoxClosePulseToGate.DataSource = InputsModelView.ClosePulseToGateModes;
                comboBoxInput2Mode.DataSource = InputsModelView.Input2Modes;
                // Only with input 2 shown can the close-pulse mode change, so only then does the
                // view listen for it.
                _modelView.PropertyChanged += ModelView_PropertyChanged;
            }

            // Until this line the binding source held only the InputsModelView type, which gives
            // property metadata but no values; assigning the instance pushes its current values
            // into every binding still attached.
            inputsModelViewBindingSource.DataSource = _modelView;
            return _modelView;
        }

        /// <summary>
        /// Enables the inputs panel only while the close-pulse mode is disabled, and otherwise
        /// shows the group title in bold red as a prompt.
        /// </summary>
        private void ModelView_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The property name is matched as a literal string, so renaming that model-view
            // property would stop this handler from reacting, without any compile error.
            if (String.Equals(e.PropertyName, "ClosePulseToGateModeDisabled"))
            {
                var inputsEnabled = _modelView.ClosePulseToGateModeDisabled;
                // The text, font and colour are rebuilt only when the enabled state actually
                // flips, not on every notification.
                if (inputsEnabled != panelInputsConfiguration.Enabled)
                {
                    if (inputsEnabled)
                    {
                        groupBoxInputsConfig.Text = Obmelor.Properties.Resources.InputsConfiguration;
                        groupBoxInputsConfig.Font = new System.Drawing.Font(groupBoxInputsConfig.Font, System.Drawing.FontStyle.Regular);
                        groupBoxInputsConfig.ForeColor = System.Drawing.SystemColors.ActiveCaption;
                    }
                    else
                    {
                        groupBoxInputsConfig.Text = Obmelor.Properties.Resources.InputsConfigurationToEnableDisableClose;
                        groupBoxInputsConfig.Font = new System.Drawing.Font(groupBoxInputsConfig.Font, System.Drawing.FontStyle.Bold);
                        groupBoxInputsConfig.ForeColor = System.Drawing.Color.Red;
                    }
                    // Disabling the panel blocks input on every control inside it, including the
                    // caller-ID combo and both input delays.
                    panelInputsConfiguration.Enabled = inputsEnabled;
                }
                
            }
        }

        private void comboBoxClosePulseToGate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Commits the pending edit right away so the model view raises
            // ClosePulseToGateModeDisabled and the inputs panel toggles at once.
            inputsModelViewBindingSource.EndEdit();
        }

        /// <summary>
        /// Null entries are dropped, so the result may be shorter than GetEntries, or empty.
        /// </summary>
        private IEnumerable<ConfigurationData> GetInputEntries()
        {
            IList<ConfigurationData> entries = new List<ConfigurationData>();
            foreach(ConfigurationData entry in _modelView.GetEntries())
            {
                if (entry != null)
                {
                    entries.Add(entry);
                }
            }
            return entries;
        }

        private void buttonInputsRead_Click(object sender, EventArgs e)
        {
            // Nothing is sent to the device if the user declines the confirmation.
            if (MessageBoxHelper.ConfirmRemoteRead())
            {
            // The read operation carries the INPUTS request together with this reply text; the
            // controller carries out the read itself.
            string expectedReply = "CLP1";
            _mainController.ReadConfiguration(new DeviceConnector.SmsReadOperation("", ConfigRequestCommand.INPUTS, expectedReply));
            }
            else
            {
                // operation is cancelled by user
            }
	     }

	    private void buttonInputsSend_Click(object sender, EventArgs e)
        {
            // Unlike the read path, this path reads _modelView, so it depends on CreateModelView
            // having run.
            if (MessageBoxHelper.ConfirmRemoteSend())
            {
            // Only the parameters the model view reports for this tab are sent.
            IEnumerable<string> parameterNames = _modelView.GetConfigParameterNames();
            _mainController.SendConfiguration(parameterNames, false);
            }
            else
            {
                // operation is cancelled by user
            }
	    }

        /// <summary>
        /// The layout is reapplied whenever remote mode is switched on or off.
        /// </summary>
        private void MainController_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("RemoteModeEnabled"))
            {
                WindowStyle();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The binding source was created with components as its container in
            // InitializeComponent, so disposing components also disposes it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Unsubscribed even when disposing is false, because the singleton controller would
            // otherwise keep this control alive and call WindowStyle on it after disposal.
            _mainController.PropertyChanged -= MainController_PropertyChanged;
            _presenter = null;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: four group boxes sit in tableLayoutPanel2, and the button group sits in
        /// column 1, spanning three rows. Every value control is bound through
        /// inputsModelViewBindingSource. Only the close-pulse combo uses OnPropertyChanged to write
        /// back on each change; the other bindings keep the default and write back on validation.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputsView));
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxClosePulseToGate = new System.Windows.Forms.GroupBox();
            this.numericUpDownDelayClosePulse = new System.Windows.Forms.NumericUpDown();
            this.inputsModelViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxClosePulseToGate = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxInputsConfig = new System.Windows.Forms.GroupBox();
            this.panelInputsConfiguration = new System.Windows.Forms.Panel();
            this.numericUpDownInput2Delay = new System.Windows.Forms.NumericUpDown();
            this.labelInput2Seconds = new System.Windows.Forms.Label();
            this.labelInput2TimeDelay = new System.Windows.Forms.Label();
            this.comboBoxInput2Mode = new System.Windows.Forms.ComboBox();
            this.labelInput2Mode = new System.Windows.Forms.Label();
            this.numericUpDownInput1Delay = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBoxInput1Mode = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxCallerIDByInput = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBoxIdentificationLabels = new System.Windows.Forms.GroupBox();
            this.textBoxInput2ID = new System.Windows.Forms.TextBox();
            this.labelInput2ID = new System.Windows.Forms.Label();
            this.textBoxInput1ID = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBoxLocationID = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonInputsRead = new System.Windows.Forms.Button();
            this.buttonInputsSend = new System.Windows.Forms.Button();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBoxClosePulseToGate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelayClosePulse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputsModelViewBindingSource)).BeginInit();
            this.groupBoxInputsConfig.SuspendLayout();
            this.panelInputsConfiguration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInput2Delay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInput1Delay)).BeginInit();
            this.groupBoxIdentificationLabels.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.groupBoxClosePulseToGate, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupBoxInputsConfig, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.groupBoxIdentificationLabels, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.groupBox1, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // groupBoxClosePulseToGate
            // 
            resources.ApplyResources(this.groupBoxClosePulseToGate, "groupBoxClosePulseToGate");
            this.groupBoxClosePulseToGate.Controls.Add(this.numericUpDownDelayClosePulse);
            this.groupBoxClosePulseToGate.Controls.Add(this.label3);
            this.groupBoxClosePulseToGate.Controls.Add(this.label2);
            this.groupBoxClosePulseToGate.Controls.Add(this.comboBoxClosePulseToGate);
            this.groupBoxClosePulseToGate.Controls.Add(this.label1);
            this.groupBoxClosePulseToGate.Name = "groupBoxClosePulseToGate";
            this.groupBoxClosePulseToGate.TabStop = false;
            // 
            // numericUpDownDelayClosePulse
            // 
            resources.ApplyResources(this.numericUpDownDelayClosePulse, "numericUpDownDelayClosePulse");
            this.numericUpDownDelayClosePulse.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.inputsModelViewBindingSource, "ClosePulseDelay", true));
            this.numericUpDownDelayClosePulse.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownDelayClosePulse.Name = "numericUpDownDelayClosePulse";
            // 
            // inputsModelViewBindingSource
            // 
            this.inputsModelViewBindingSource.DataSource = typeof(InputsModelView);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ImageKey = Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ImageKey = Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label2.Name = "label2";
            // 
            // comboBoxClosePulseToGate
            // 
            resources.ApplyResources(this.comboBoxClosePulseToGate, "comboBoxClosePulseToGate");
            this.comboBoxClosePulseToGate.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.inputsModelViewBindingSource, "ClosePulseToGateMode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.comboBoxClosePulseToGate.DisplayMember = "Description";
            this.comboBoxClosePulseToGate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxClosePulseToGate.FormattingEnabled = true;
            this.comboBoxClosePulseToGate.Name = "comboBoxClosePulseToGate";
            this.comboBoxClosePulseToGate.SelectedIndexChanged += new System.EventHandler(this.comboBoxClosePulseToGate_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ImageKey = Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label1.Name = "label1";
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
            this.panelInputsConfiguration.Controls.Add(this.numericUpDownInput2Delay);
            this.panelInputsConfiguration.Controls.Add(this.labelInput2Seconds);
            this.panelInputsConfiguration.Controls.Add(this.labelInput2TimeDelay);
            this.panelInputsConfiguration.Controls.Add(this.comboBoxInput2Mode);
            this.panelInputsConfiguration.Controls.Add(this.labelInput2Mode);
            this.panelInputsConfiguration.Controls.Add(this.numericUpDownInput1Delay);
            this.panelInputsConfiguration.Controls.Add(this.label6);
            this.panelInputsConfiguration.Controls.Add(this.label7);
            this.panelInputsConfiguration.Controls.Add(this.comboBoxInput1Mode);
            this.panelInputsConfiguration.Controls.Add(this.label5);
            this.panelInputsConfiguration.Controls.Add(this.comboBoxCallerIDByInput);
            this.panelInputsConfiguration.Controls.Add(this.label4);
            this.panelInputsConfiguration.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panelInputsConfiguration.Name = "panelInputsConfiguration";
            // 
            // numericUpDownInput2Delay
            // 
            resources.ApplyResources(this.numericUpDownInput2Delay, "numericUpDownInput2Delay");
            this.numericUpDownInput2Delay.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.inputsModelViewBindingSource, "Input2Delay", true));
            this.numericUpDownInput2Delay.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownInput2Delay.Name = "numericUpDownInput2Delay";
            // 
            // labelInput2Seconds
            // 
            resources.ApplyResources(this.labelInput2Seconds, "labelInput2Seconds");
            this.labelInput2Seconds.ImageKey = Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.labelInput2Seconds.Name = "labelInput2Seconds";
            // 
            // labelInput2TimeDelay
            // 
            resources.ApplyResources(this.labelInput2TimeDelay, "labelInput2TimeDelay");
            this.labelInput2TimeDelay.ImageKey = Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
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
            this.labelInput2Mode.ImageKey = Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.labelInput2Mode.Name = "labelInput2Mode";
            // 
            // numericUpDownInput1Delay
            // 
            resources.ApplyResources(this.numericUpDownInput1Delay, "numericUpDownInput1Delay");
            this.numericUpDownInput1Delay.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.inputsModelViewBindingSource, "Input1Delay", true));
            this.numericUpDownInput1Delay.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownInput1Delay.Name = "numericUpDownInput1Delay";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ImageKey = Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ImageKey = Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label7.Name = "label7";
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
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ImageKey = Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label5.Name = "label5";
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
            this.label4.ImageKey = Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label4.Name = "label4";
            // 
            // groupBoxIdentificationLabels
            // 
            resources.ApplyResources(this.groupBoxIdentificationLabels, "groupBoxIdentificationLabels");
            this.groupBoxIdentificationLabels.Controls.Add(this.textBoxInput2ID);
            this.groupBoxIdentificationLabels.Controls.Add(this.labelInput2ID);
            this.groupBoxIdentificationLabels.Controls.Add(this.textBoxInput1ID);
            this.groupBoxIdentificationLabels.Controls.Add(this.label12);
            this.groupBoxIdentificationLabels.Controls.Add(this.textBoxLocationID);
            this.groupBoxIdentificationLabels.Controls.Add(this.label11);
            this.groupBoxIdentificationLabels.Name = "groupBoxIdentificationLabels";
            this.groupBoxIdentificationLabels.TabStop = false;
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
            this.labelInput2ID.ImageKey = Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.labelInput2ID.Name = "labelInput2ID";
            // 
            // textBoxInput1ID
            // 
            resources.ApplyResources(this.textBoxInput1ID, "textBoxInput1ID");
            this.textBoxInput1ID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.inputsModelViewBindingSource, "Input1ID", true));
            this.textBoxInput1ID.Name = "textBoxInput1ID";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.ImageKey = Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label12.Name = "label12";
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
            this.label11.ImageKey = Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.label11.Name = "label11";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Controls.Add(this.buttonInputsRead);
            this.groupBox1.Controls.Add(this.buttonInputsSend);
            this.groupBox1.Name = "groupBox1";
            this.tableLayoutPanel2.SetRowSpan(this.groupBox1, 3);
            this.groupBox1.TabStop = false;
            // 
            // buttonInputsRead
            // 
            resources.ApplyResources(this.buttonInputsRead, "buttonInputsRead");
            this.buttonInputsRead.ImageKey = Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.buttonInputsRead.Name = "buttonInputsRead";
            this.buttonInputsRead.UseVisualStyleBackColor = true;
            this.buttonInputsRead.Click += new System.EventHandler(this.buttonInputsRead_Click);
            // 
            // buttonInputsSend
            // 
            resources.ApplyResources(this.buttonInputsSend, "buttonInputsSend");
            this.buttonInputsSend.ImageKey = Obmelor.Properties.Resources.ReadIntercomBtnDataFromRemoteDeviceSolo;
            this.buttonInputsSend.Name = "buttonInputsSend";
            this.buttonInputsSend.UseVisualStyleBackColor = true;
            this.buttonInputsSend.Click += new System.EventHandler(this.buttonInputsSend_Click);
            // 
            // InputsView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "InputsView";
            this.tableLayoutPanel2.ResumeLayout(false);
            this.groupBoxClosePulseToGate.ResumeLayout(false);
            this.groupBoxClosePulseToGate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelayClosePulse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputsModelViewBindingSource)).EndInit();
            this.groupBoxInputsConfig.ResumeLayout(false);
            this.panelInputsConfiguration.ResumeLayout(false);
            this.panelInputsConfiguration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInput2Delay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInput1Delay)).EndInit();
            this.groupBoxIdentificationLabels.ResumeLayout(false);
            this.groupBoxIdentificationLabels.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
