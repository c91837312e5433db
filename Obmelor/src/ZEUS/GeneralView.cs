using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Obmelor.Properties;
using Obmelor.SYLATO;

namespace Obmelor.ZEUS
{
    /// <summary>
    /// The ZEUS general tab (GeneralModelView): alarm reporting, the GSM settings of the MC models,
    /// audio levels and the identification labels of the location and each input.
    /// </summary>
    public class GeneralView : UserControl, IConfigurationControl
    {
        private readonly List<BindingSource> _bindings = new List<BindingSource>();
        private readonly BindingSource _source = new BindingSource();
        private readonly ComboBox _alarmReportingMode;
        private readonly ComboBox _smsTextMode;
        private readonly ComboBox _gsmPriority;
        private readonly ComboBox _dtmfControl;
        private readonly bool _fullModel;
        private readonly bool _mcModel;
        private readonly ConfigurationPresenter _presenter;

        /// <param name="fullModel">Four inputs rather than two.</param>
        /// <param name="mcModel">An MC model, which adds GSM priority, DTMF control, LAN and the
        /// outgoing prefix.</param>
        public GeneralView(DeviceConfiguration model, bool fullModel, bool mcModel)
        {
            _bindings.Add(_source);
            TableLayoutPanel page = ViewLayout.CreatePage(this);
            int inputs = fullModel ? 4 : 2;

            TableLayoutPanel rows;
            ViewLayout.AddToPage(page, ViewLayout.CreateGroup(Resources.AlarmReporting, out rows));
            _alarmReportingMode = ViewLayout.BoundCombo(_source, "AlarmReportingMode");
            ViewLayout.AddRow(rows, Resources.AlarmReporting, _alarmReportingMode);
            _smsTextMode = ViewLayout.BoundCombo(_source, "SmsTekstMode");
            ViewLayout.AddRow(rows, Resources.SmsTextMode, _smsTextMode);
            ViewLayout.AddRow(rows, Resources.PrimaryNumber, ViewLayout.BoundText(_source, "PhoneNumberPrimary"));
            ViewLayout.AddRow(rows, Resources.SecondaryNumber, ViewLayout.BoundText(_source, "PhoneNumberSecondary"));
            ViewLayout.AddRow(rows, Resources.ResendsOnFailure, ViewLayout.BoundNumber(_source, "MaxResendsOnFailure", 0, 1000));
            ViewLayout.AddRow(rows, Resources.PeriodicConnection, ViewLayout.BoundNumber(_source, "AlarmPeriodicConnection", 0, 1000));

            ViewLayout.AddToPage(page, ViewLayout.CreateGroup(Resources.Gsm, out rows));
            // These settings exist on the MC models only; their properties throw on the others.
            if (mcModel)
            {
                _gsmPriority = ViewLayout.BoundCombo(_source, "GsmPriorityMode");
                ViewLayout.AddRow(rows, Resources.GsmPriority, _gsmPriority);
                _dtmfControl = ViewLayout.BoundCombo(_source, "DtmfEnabled");
                ViewLayout.AddRow(rows, Resources.DtmfControl, _dtmfControl);
                ViewLayout.AddRow(rows, Resources.Lan, ViewLayout.BoundText(_source, "Lan"));
                ViewLayout.AddRow(rows, Resources.OutgoingPrefix, ViewLayout.BoundText(_source, "OutGoingPrefix"));
            }
            ViewLayout.AddRow(rows, Resources.NetworkFixation, ViewLayout.BoundText(_source, "NetworkFixation"));

            ViewLayout.AddToPage(page, ViewLayout.CreateGroup(Resources.Audio, out rows));
            ViewLayout.AddRow(rows, Resources.MicrophoneLevel, ViewLayout.BoundNumber(_source, "MicrophoneLevel", 0, 40));
            ViewLayout.AddRow(rows, Resources.SpeakerLevel, ViewLayout.BoundNumber(_source, "SpeakerLevel", 0, 20));
            ViewLayout.AddRow(rows, Resources.AlarmMicrophoneLevel, ViewLayout.BoundNumber(_source, "AlarmMicrophoneLevel", 0, 40));
            ViewLayout.AddRow(rows, Resources.AlarmSpeakerLevel, ViewLayout.BoundNumber(_source, "AlarmSpeakerLevel", 0, 20));
            ViewLayout.AddRow(rows, Resources.LineOpenTime, ViewLayout.BoundNumber(_source, "LineOpenTime", 0, 10000));

            // Each label has a text and a number; inputs 3 and 4 exist on the full model only.
            ViewLayout.AddToPage(page, ViewLayout.CreateGroup(Resources.IdentificationLabels, out rows));
            rows.ColumnCount = 3;
            ViewLayout.AddToNewRow(rows, ViewLayout.Label(""));
            rows.Controls.Add(ViewLayout.Label(Resources.Name), 1, rows.RowCount - 1);
            rows.Controls.Add(ViewLayout.Label(Resources.Number), 2, rows.RowCount - 1);
            AddLabelRow(rows, Resources.Location, "LocationID");
            for (int input = 1; input <= inputs; input++)
                AddLabelRow(rows, Resources.Input + " " + input, "Input" + input + "ID");

            ViewLayout.AddToPage(page, new RemoteReadSendBox(ConfigRequestCommand.GENERAL,
                () => "#" + inputs, () => _presenter.GetConfigParameterNames()));

            _fullModel = fullModel;
            _mcModel = mcModel;
            _presenter = new ConfigurationPresenter(model, this);
        }

        public string TabName
        {
            get { return Resources.General; }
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
            var modelView = new GeneralModelView(model, _fullModel, _mcModel);
            _alarmReportingMode.DataSource = modelView.AlarmReportingModes.ToList();
            _smsTextMode.DataSource = modelView.SmsTekstModes.ToList();
            if (_mcModel)
            {
                _gsmPriority.DataSource = modelView.CommonInputModes.ToList();
                _dtmfControl.DataSource = modelView.DtmfControlOptions.ToList();
            }
            _source.DataSource = modelView;
            return modelView;
        }

        /// <summary>
        /// A label's text (property) and number (property + "Number").
        /// </summary>
        private void AddLabelRow(TableLayoutPanel rows, string label, string property)
        {
            ViewLayout.AddRow(rows, label, ViewLayout.BoundText(_source, property));
            rows.Controls.Add(ViewLayout.BoundText(_source, property + "Number", 80), 2, rows.RowCount - 1);
        }
    }
}
