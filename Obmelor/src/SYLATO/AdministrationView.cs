using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Obmelor.Properties;

namespace Obmelor.SYLATO
{
    /// <summary>
    /// The administrators tab: who may program the device remotely, and a grid of the
    /// administrators' numbers with the events each one is told about. The SYLATO-family forms are
    /// backed by AdministrationModelView; the ZEUS form by ZEUS.AdministrationModelView with
    /// ZEUS.AdministratorPresenter.
    /// </summary>
    public class AdministrationView : UserControl, IConfigurationControl
    {
        private readonly List<BindingSource> _bindings = new List<BindingSource>();
        private readonly BindingSource _settingsSource = new BindingSource();
        private readonly BindingSource _administratorsSource = new BindingSource();
        private readonly ConfigurationPresenter _presenter;
        private ComboBox _remoteProgramming;
        private DataGridView _grid;
        private bool _zeus;
        private bool _fullModel;
        private bool _showInput2;
        private bool _showOutput2;
        private bool _pinCodeNotif;

        /// <summary>
        /// The SYLATO-family page.
        /// </summary>
        /// <param name="showInput2">The device has input 2 (true for the two-input, two-output
        /// SYLATO2-class and Solo keypad devices): input 2's alarm is linked to administrators.</param>
        /// <param name="showOutput2">The device has output 2 (the same devices): the switching of
        /// output 2 is linked to administrators.</param>
        /// <param name="pinCodeNotif">The device's PIN codes carry a notification flag
        /// (DeviceType.PinCodeTypeNotif): the use of such a code is linked to administrators.</param>
        /// <param name="supportsScs">Extension modules can be connected (DeviceType.SupportsScs):
        /// their events are linked on each module's own tab, so this page says that its events are
        /// the main module's.</param>
        public AdministrationView(DeviceConfiguration model, bool showInput2, bool showOutput2, bool pinCodeNotif, bool supportsScs)
        {
            BuildPage(supportsScs, "TN" + AdministrationModelView.ADMINISTRATORS);
            ViewLayout.AddCheckColumn(_grid, "Input1", Resources.Input1);
            if (showInput2)
                ViewLayout.AddCheckColumn(_grid, "Input2", Resources.Input2);
            ViewLayout.AddCheckColumn(_grid, "Output1", Resources.Output1);
            if (showOutput2)
                ViewLayout.AddCheckColumn(_grid, "Output2", Resources.Output2);
            if (pinCodeNotif)
                ViewLayout.AddCheckColumn(_grid, "PinCodes", Resources.PinAccessCodes);

            _showInput2 = showInput2;
            _showOutput2 = showOutput2;
            _pinCodeNotif = pinCodeNotif;
            _presenter = new ConfigurationPresenter(model, this);
        }

        /// <summary>
        /// The Solo keypad form: no extension modules.
        /// </summary>
        public AdministrationView(DeviceConfiguration model, bool showInput2, bool showOutput2, bool pinCodeNotif)
            : this(model, showInput2, showOutput2, pinCodeNotif, false)
        {
        }

        /// <summary>
        /// The TMC2 form: no PIN code notification, no extension modules.
        /// </summary>
        public AdministrationView(DeviceConfiguration model, bool showInput2, bool showOutput2)
            : this(model, showInput2, showOutput2, false, false)
        {
        }

        /// <summary>
        /// The ZEUS page: 10 administrators and 4 alarm inputs for the full model, otherwise 4 and 2.
        /// </summary>
        public AdministrationView(DeviceConfiguration model, bool fullModel)
        {
            TableLayoutPanel rows = BuildPage(false, "TN" + (fullModel ? 10 : 4));
            ViewLayout.AddRow(rows, Resources.AutoCall, ViewLayout.BoundNumber(_settingsSource, "AutoCall", 0, 1000));
            ViewLayout.AddRow(rows, Resources.AutoTest, ViewLayout.BoundNumber(_settingsSource, "AutoTest", 0, 1000));
            ViewLayout.AddRow(rows, Resources.TestSmsHour, ViewLayout.BoundNumber(_settingsSource, "TestSmsSendingTime", 0, 23));

            _grid.Columns.Add(new DataGridViewComboBoxColumn
            {
                DataPropertyName = "GroupControlState",
                HeaderText = Resources.ReportBy,
                DataSource = ZEUS.AdministratorData.ControlStates.ToList()
            });
            // Inputs 3 and 4 and the unauthorised call exist on the full model only; their
            // properties throw on the lite one.
            for (int input = 1; input <= (fullModel ? 4 : 2); input++)
                ViewLayout.AddCheckColumn(_grid, "AlarmInput" + input, Resources.Input + " " + input);
            ViewLayout.AddCheckColumn(_grid, "PowerDown", Resources.PowerDown);
            ViewLayout.AddCheckColumn(_grid, "BatteryLow", Resources.BatteryLow);
            ViewLayout.AddCheckColumn(_grid, "PeriodicTest", Resources.PeriodicTest);
            ViewLayout.AddCheckColumn(_grid, "SimCardRefill", Resources.SimCardRefill);
            ViewLayout.AddCheckColumn(_grid, "TamperSwitch", Resources.TamperSwitch);
            if (fullModel)
                ViewLayout.AddCheckColumn(_grid, "NotAuthorisedCall", Resources.UnauthorisedCall);
            ViewLayout.AddCheckColumn(_grid, "LogStatus", Resources.LogStatus);
            ViewLayout.AddCheckColumn(_grid, "SystemOnOff", Resources.SystemOnOff);

            _zeus = true;
            _fullModel = fullModel;
            _presenter = new ZEUS.AdministratorPresenter(model, this);
        }

        public string TabName
        {
            get { return Resources.Administration; }
        }

        public IList<BindingSource> Bindings
        {
            get { return _bindings.AsReadOnly(); }
        }

        public void RefreshView()
        {
            Refresh();
        }

        public ConfigurationModelView CreateModelView(IList<ConfigurationData> model)
        {
            ConfigurationModelView modelView;
            if (_zeus)
            {
                var zeus = new ZEUS.AdministrationModelView(model, _fullModel);
                _remoteProgramming.DataSource = zeus.RemoteProgramOptions;
                _administratorsSource.DataSource = zeus.Administrators;
                modelView = zeus;
            }
            else
            {
                var sylato = new AdministrationModelView(model, _showInput2, _showOutput2, _pinCodeNotif);
                _remoteProgramming.DataSource = sylato.RemoteProgramOptions;
                _administratorsSource.DataSource = sylato.Administrators;
                modelView = sylato;
            }
            _settingsSource.DataSource = modelView;
            return modelView;
        }

        /// <summary>
        /// Lays out what both forms share: the settings group with the remote programming choice
        /// (the group's rows are returned for more settings), the administrators' grid starting
        /// with their numbers and phone numbers, an optional note on extension modules and the remote buttons.
        /// </summary>
        private TableLayoutPanel BuildPage(bool supportsScs, string lastReplyName)
        {
            _bindings.Add(_settingsSource);
            _bindings.Add(_administratorsSource);
            TableLayoutPanel page = ViewLayout.CreatePage(this);

            TableLayoutPanel rows;
            ViewLayout.AddToPage(page, ViewLayout.CreateGroup(Resources.Administration, out rows));
            _remoteProgramming = ViewLayout.BoundCombo(_settingsSource, "RemoteProgramOption");
            ViewLayout.AddRow(rows, Resources.RemoteProgramming, _remoteProgramming);

            ViewLayout.AddToPage(page, new Label { Text = Resources.AdministratorEventsHint, AutoSize = true });
            _grid = ViewLayout.CreateGrid(_administratorsSource);
            ViewLayout.AddTextColumn(_grid, "Number", Resources.Administrator, true);
            ViewLayout.AddTextColumn(_grid, "AdministratorNumber", Resources.PhoneNumber, false, 160);
            ViewLayout.AddToPage(page, _grid, true);
            if (supportsScs)
                ViewLayout.AddToPage(page, new Label { Text = Resources.ExtensionModulesAdminNote, AutoSize = true });

            ViewLayout.AddToPage(page, new RemoteReadSendBox(ConfigRequestCommand.ADMINS,
                () => lastReplyName, () => _presenter.GetConfigParameterNames()));
            return rows;
        }
    }
}
