/*
 * A user control for editing temperature settings of a device configuration. The constructor
 * registers the two binding sources, creates a presenter for the model and this view, and listens
 * to the main controller. CreateModelView then builds a TemperatureModelView from configuration
 * data. It points the binding sources and combo boxes at that model view and rebinds the five
 * checkboxes to administrator items by position. The min/max handlers keep the two limits at least
 * one apart. The read and send buttons call the main controller only after the user confirms.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using Obmelor.SYLATO;
using Obmelor.Properties;
using Obmelor.Utilities;

namespace Obmelor.TMC
{
    public partial class TemperatureView : UserControl, IConfigurationControl
    {
        #region Private Fields

        /// <summary>
        /// Holds the five checkbox bindings so the paint handler can re-read them. It is cleared
        /// whenever BindCheckBoxes rebinds.
        /// </summary>
        private readonly List<Binding> _adminBindings = new List<Binding>();
        /// <summary>
        /// Subscribed in the constructor and unsubscribed in Dispose, so the controller's event
        /// does not keep this control referenced.
        /// </summary>
        private readonly MainController _main = MainController.Instance as MainController;
        private readonly List<BindingSource> _bindings = new List<BindingSource>();
        /// <summary>
        /// Null until CreateModelView runs; the send handler reads it.
        /// </summary>
        private TemperatureModelView mv;
        private ConfigurationPresenter _presenter;
        /// <summary>
        /// Passed unchanged into every TemperatureModelView this control creates.
        /// </summary>
        private int _TMCType;

        #endregion

        #region Public Constructors

        /// <summary>
        /// InitializeComponent must come first, since it creates the binding sources that are added
        /// to _bindings next.
        /// </summary>
        public TemperatureView(DeviceConfiguration model, int TMCType)
        {
            InitializeComponent();
            _TMCType = TMCType;
            // Add bindingsources.
            _bindings.Add(temperatureModelViewBindingSource);
            _bindings.Add(administratorsBindingSource);
            _presenter = new ConfigurationPresenter(model, this);
            _main.PropertyChanged += MainController_PropertyChanged;
            WindowStyle();
        }
        #endregion

        #region Public Properties

        public string TabName { get { return Resources.TemperatureManagement; } }
        /// <summary>
        /// Callers get a read-only wrapper, so they cannot add or remove binding sources.
        /// </summary>
        public IList<BindingSource> Bindings { get { return _bindings.AsReadOnly(); } }
        #endregion

        #region Public Methods

        /// <summary>
        /// The administrators source is filled before BindCheckBoxes indexes into it. AmbientMode
        /// runs after the combo box data sources are set, so SelectedIndex reflects the bound mode.
        /// Index 0 enables the trigger controls; any other index enables the ambient controls.
        /// </summary>
        public ConfigurationModelView CreateModelView(IList<ConfigurationData> model)
        {
            mv = new TemperatureModelView(model, _TMCType);
            temperatureModelViewBindingSource.DataSource = mv;
            comboBoxTempMode.DataSource = mv.TemperatureModes;
            administratorsBindingSource.DataSource = mv.Administrators;
            comboBoxAmbOutput.DataSource = mv.AmbientModes;
            comboBoxMaxTrigger.DataSource = mv.MaxTriggerModes;
            comboBoxMinTrigger.DataSource = mv.MinTriggerModes;
            BindCheckBoxes();
            AmbientMode(comboBoxTempMode.SelectedIndex != 0);
            return mv;
        }
        #endregion

        #region Private Methods

        private void WindowStyle()
        {
            if (_main.RemoteModeEnabled)
                TemperatureAppereance.RemoteWindow(tableLayoutPanel1);
            else
                TemperatureAppereance.LocalWindow(tableLayoutPanel1);
        }

        private void BindCheckBoxes()
        {
            // Binds by position, so the administrators list must hold at least five items or the
            // indexer throws. The binding source must be filled with the model view before this
            // runs, which CreateModelView does. The bindings to an earlier model view go first.
            Utilities.ControlBindings.Clear(checkBox1, checkBox2, checkBox3, checkBox4, checkBox5);
            _adminBindings.Clear();
            _adminBindings.Add(checkBox1.DataBindings.Add("Checked", administratorsBindingSource[0], "LinkToAdmin", false, DataSourceUpdateMode.OnPropertyChanged));
            _adminBindings.Add(checkBox2.DataBindings.Add("Checked", administratorsBindingSource[1], "LinkToAdmin", false, DataSourceUpdateMode.OnPropertyChanged));
            _adminBindings.Add(checkBox3.DataBindings.Add("Checked", administratorsBindingSource[2], "LinkToAdmin", false, DataSourceUpdateMode.OnPropertyChanged));
            _adminBindings.Add(checkBox4.DataBindings.Add("Checked", administratorsBindingSource[3], "LinkToAdmin", false, DataSourceUpdateMode.OnPropertyChanged));
            _adminBindings.Add(checkBox5.DataBindings.Add("Checked", administratorsBindingSource[4], "LinkToAdmin", false, DataSourceUpdateMode.OnPropertyChanged));
        }

        public void RefreshView()
        {
            this.Refresh();
        }

        /// <summary>
        /// The ambient and trigger controls are toggled opposite to each other. EndEdit then
        /// commits any pending edit to the model view.
        /// </summary>
        private void AmbientMode(bool enabled)
        {
            panelAmbTemp.Enabled = enabled;
            labelAmbOutput.Enabled = enabled;
            comboBoxAmbOutput.Enabled = enabled;
            comboBoxMinTrigger.Enabled = !enabled;
            comboBoxMaxTrigger.Enabled = !enabled;
            labelMaxTrigger.Enabled = !enabled;
            labelMinTrigger.Enabled = !enabled;
            temperatureModelViewBindingSource.EndEdit();
        }

        /// <summary>
        /// For example, with min 10 and max 30, the min control's maximum becomes 29 and the max
        /// control's minimum becomes 11, so neither can reach the other. The designer sets starting
        /// bounds of -50..149 for min and -49..150 for max.
        /// </summary>
        private void numericMinTemp_ValueChanged(object sender, EventArgs e)
        {
            numericMinTemp.Maximum = numericMaxTemp.Value - 1;
            numericMaxTemp.Minimum = numericMinTemp.Value + 1;
        }

        /// <summary>
        /// This applies the same one-apart rule as the min handler, so changing either control
        /// narrows the other's range.
        /// </summary>
        private void numericMaxTemp_ValueChanged(object sender, EventArgs e)
        {
            numericMaxTemp.Minimum = numericMinTemp.Value + 1;
            numericMinTemp.Maximum = numericMaxTemp.Value - 1;
        }

        private void buttonReadConfig_Click(object sender, EventArgs e)
        {
            if (MessageBoxHelper.ConfirmRemoteRead())
            {
                string expectedReply = "TLOG";
                // The request asks for the ";PTMP;" block, and the read is complete once a reply
                // holds "TLOG"; nothing is sent unless the user confirms.
                _main.ReadConfiguration(new DeviceConnector.SmsReadOperation("", ";PTMP;", expectedReply));
            }
        }

        /// <summary>
        /// Sends the parameter names collected from the current model view, and only after
        /// confirmation.
        /// </summary>
        private void buttonSendConfig_Click(object sender, EventArgs e)
        {
            if(MessageBoxHelper.ConfirmRemoteSend())
            {
                var configs = mv.GetConfigParameterNames();
                _main.SendConfiguration(configs);
            }
        }
        /// <summary>
        /// Runs on every repaint of the table. Each checkbox is refreshed from its administrator's
        /// LinkToAdmin value, then pending edits are committed.
        /// </summary>
        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {
            foreach (Binding b in _adminBindings)
            {
                b.ReadValue();
            }
            temperatureModelViewBindingSource.EndEdit();
        }

        /// <summary>
        /// Only a RemoteModeEnabled change restyles the window; other property changes are ignored.
        /// </summary>
        private void MainController_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("RemoteModeEnabled"))
                WindowStyle();
        }

        #endregion

        private void labelAmbOutput_Click(object sender, EventArgs e)
        {

        }

        #region Overidden Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            _main.PropertyChanged -= MainController_PropertyChanged;
            _presenter = null;
            base.Dispose(disposing);
        }

        #endregion

        #region EventHandlers
        /// <summary>
        /// Uses the same index-0 rule as CreateModelView to switch between the ambient and trigger
        /// controls.
        /// </summary>
        private void comboBoxTempMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            AmbientMode(((ComboBox)sender).SelectedIndex != 0);
        }
        #endregion
    }
}
