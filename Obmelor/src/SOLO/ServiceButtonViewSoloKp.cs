/*
 * Edits service-button settings by binding the controls in the designer layout to one
 * ServiceButtonModelView through a single BindingSource. The constructor fills the combo lists and
 * creates a ConfigurationPresenter; a model view arrives later through CreateModelView, which
 * rebinds the source to it. The service-mode combo switches between the call-mode and the other
 * mode group, and each paint of the inner layout re-evaluates which time panel is active. After
 * confirmation, the remote read and send buttons hand requests to the shared MainController.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Obmelor.Utilities;
using DeviceConnector;
using Obmelor.SYLATO;

namespace Obmelor.SOLO
{
    public partial class ServiceButtonViewSoloKp : UserControl, IConfigurationControl
    {
        private ServiceButtonModelView _mv;

        /// <summary>
        /// Holds only the designer's binding source; Bindings exposes it through a read-only
        /// wrapper, so callers cannot add or remove entries.
        /// </summary>
        private List<BindingSource> _bindings = new List<BindingSource>();
        private ConfigurationPresenter _presenter;
        private MainController _mainController = MainController.Instance as MainController;

        public ServiceButtonViewSoloKp(DeviceConfiguration model)
        {
            // Must run first: the binding source and combos used below are created inside
            // InitializeComponent.
            InitializeComponent();
            _bindings.Add(intercomModelViewBindingSource);
            comboOutputMode.DataSource = ServiceButtonModelView.OutputModes;
            comboServiceMode.DataSource = ServiceButtonModelView.ServiceModes;
            _presenter = new ConfigurationPresenter(model, this);
            EnableRemoteServiceButton(_mainController.RemoteModeEnabled);
        }

        private void EnableRemoteServiceButton(bool enabled)
        {
            groupBoxRemote.Enabled = enabled;
        }

        #region IConfigurationControl Members

        public string TabName
        {
            get
            {
                return Properties.Resources.ServiceButton;
            }
        }

        public IList<BindingSource> Bindings
        {
            get { return _bindings.AsReadOnly(); }
        }

        public void RefreshView()
        {
            Refresh();
        }

        #endregion

        #region IConfigurationControl Members


        public ConfigurationModelView CreateModelView(IList<ConfigurationData> model)
        {
            _mv = new ServiceButtonModelView(model);
            // Pointing the existing binding source at the new instance refreshes every bound
            // control without rebuilding bindings.
            intercomModelViewBindingSource.DataSource = _mv;
            EnableWorkingHoursTimezone(_mv.IsSelfUpdatingClockSet);
            return _mv;
        }

        #endregion

        private void comboServiceMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox combo = sender as ComboBox;
            // Index 0 enables the call-mode group and disables the other; any other index,
            // including -1 with no selection, does the reverse.
            EnableModeControls(combo.SelectedIndex == 0);        
        }

        private void EnableModeControls(bool enabled)
        {
            groupBoxCallMode.Enabled = enabled;
            groupBoxDAMode.Enabled = !enabled;
        }

        private void EnableWorkingHoursTimezone(bool enabled)
        {
            groupBoxTimeZone.Enabled = enabled;
        }

        private void EnableAccessTimeZone(bool enabled)
        {
            panelTimeAccess.Enabled = enabled;
        }

        private void tableLayoutPanel2_Paint(object sender, PaintEventArgs e)
        {
            // Paint can fire before CreateModelView has supplied a model view, so nothing is
            // re-evaluated until then.
            if (_mv != null)
            {
                // Each time panel needs the clock flag set, and the working-hours panel also needs
                // index 0; for example, flag set with index 1 enables only the access-time panel.
                EnableWorkingHoursTimezone(_mv.IsSelfUpdatingClockSet && comboServiceMode.SelectedIndex == 0);
                EnableAccessTimeZone(_mv.IsSelfUpdatingClockSet && comboServiceMode.SelectedIndex == 1);
            }
        }

        private void buttonReadSettings_Click(object sender, EventArgs e)
        {
            if (MessageBoxHelper.ConfirmRemoteRead())
            {
                string expectedReply = "TBZE";
                string configParams = ConfigRequestCommand.SERVICE_BUTTON_SOLO_KP;

                // The reply text is passed along so the read operation can match the device's
                // answer.
                _mainController.ReadConfiguration(new SmsReadOperation("", configParams, expectedReply));
            }
        }

        private void buttonSendSettings_Click(object sender, EventArgs e)
        {
            if (MessageBoxHelper.ConfirmRemoteSend())
            {
                // Sends the names of the parameters the model view reports, not their values.
                IEnumerable<string> configParams = _mv.GetConfigParameterNames();
                _mainController.SendConfiguration(configParams, false);
            }
        }

    }
}
