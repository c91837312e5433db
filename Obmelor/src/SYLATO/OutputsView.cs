/*
 * Builds the outputs tab: a table of combo boxes choosing the output each event switches, one
 * SingleOutputView per output, and, except for ZEUS, the remote read and send group. The two
 * public constructors turn the device kind into the showOutput2 and zeus flags of the private one.
 * The event combos get their item list only in CreateModelView, and the OutputsModelView is made
 * with the same showOutput2 flag so its data matches the rows shown. Send collects this tab's
 * parameter names and then each output view's.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Obmelor.Properties;

namespace Obmelor.SYLATO
{
    /// <summary>
    /// The outputs tab: which output each event switches (OutputsModelView) and the settings of
    /// output 1 and, where the device has it, output 2 (one SingleOutputView each).
    /// </summary>
    public class OutputsView : UserControl, IConfigurationControl
    {
        private readonly List<BindingSource> _bindings = new List<BindingSource>();
        private readonly BindingSource _bindingSource = new BindingSource { DataSource = typeof(OutputsModelView) };
        /// <summary>
        /// Holds output 1 first, then output 2; the parameter names follow this order.
        /// </summary>
        private readonly List<SingleOutputView> _outputViews = new List<SingleOutputView>();
        /// <summary>
        /// Filled by AddEventRow so CreateModelView can give every combo its list.
        /// </summary>
        private readonly List<ComboBox> _eventCombos = new List<ComboBox>();
        /// <summary>
        /// Kept only for CreateModelView, which passes it to the model view.
        /// </summary>
        private readonly bool _showOutput2;
        private readonly ConfigurationPresenter _presenter;
        private OutputsModelView _modelView;

        public OutputsView(DeviceConfiguration model, bool showOutput2)
            : this(model, showOutput2, false)
        {
        }

        /// <summary>
        /// ZEUS MC and VD have both outputs, the Lite models output 1 only. ZEUS has no outputs
        /// request for SMS, so there is no remote group, and its outputs hide the normally closed
        /// option (SingleOutputView then words the second-call option for ZEUS).
        /// </summary>
        public OutputsView(DeviceConfiguration model, OutputsModelView.ZeusType zeusType)
            : this(model, zeusType == OutputsModelView.ZeusType.MC || zeusType == OutputsModelView.ZeusType.VD, true)
        {
        }

        private OutputsView(DeviceConfiguration model, bool showOutput2, bool zeus)
        {
            var events = ViewLayout.Table(2);
            AddEventRow(events, Resources.GsmNetworkError, "GsmNetworkError");
            AddEventRow(events, Resources.UnauthorisedCall, "UnauthorisedCall");
            AddEventRow(events, string.Format(Resources.InputActivation, 1), "Input1Activate");
            // Input 2 appears under the same flag as output 2.
            if (showOutput2)
                AddEventRow(events, string.Format(Resources.InputActivation, 2), "Input2Activate");
            ViewLayout.AddCheckBox(events, Resources.WiegandAccessControl, _bindingSource, "WiegandAccessControl");

            var outputs = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false };
            // With showOutput2 false the loop runs for output 1 only; with true, for 1 and 2.
            for (int output = 1; output <= (showOutput2 ? 2 : 1); output++)
            {
                // The zeus flag is handed on; the view changes its wording with it.
                var view = new SingleOutputView(model, output, "", zeus);
                _outputViews.Add(view);
                outputs.Controls.Add(view);
            }

            var layout = ViewLayout.Table(2);
            ViewLayout.AddToNewRow(layout, ViewLayout.Group(Resources.OutputsSwitchedByEvents, events));
            if (!zeus)
                layout.Controls.Add(new RemoteReadSendBox(ConfigRequestCommand.OUTPUTS_SYLATO2, "OS" + _outputViews.Count, GetConfigParameterNames), 1, 0);
            ViewLayout.AddToNewRow(layout, ViewLayout.Group(Resources.OutputSettings, outputs));
            Controls.Add(layout);

            _bindings.Add(_bindingSource);
            // Set after the controls, which is enough, since only CreateModelView reads it.
            _showOutput2 = showOutput2;
            // GetConfigParameterNames uses this presenter, so Send works only after it is assigned
            // here.
            _presenter = new ConfigurationPresenter(model, this);
        }

        public string TabName
        {
            get { return Resources.Outputs; }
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
            _modelView = new OutputsModelView(model, _showOutput2);
            // The combos get their items before the binding source gets the new model view.
            foreach (ComboBox combo in _eventCombos)
                combo.DataSource = _modelView.CommonOutputModes;
            _bindingSource.DataSource = _modelView;
            return _modelView;
        }

        /// <summary>
        /// This tab's own parameters, then those of each output.
        /// </summary>
        private IEnumerable<string> GetConfigParameterNames()
        {
            // ToList fixes the names at the moment of the call instead of leaving a lazy query.
            return _presenter.GetConfigParameterNames()
                .Concat(_outputViews.SelectMany(view => view.Presenter.GetConfigParameterNames()))
                .ToList();
        }

        private void AddEventRow(TableLayoutPanel table, string label, string property)
        {
            // Bound now, while its items arrive in CreateModelView.
            ComboBox combo = ViewLayout.BoundCombo(_bindingSource, property);
            _eventCombos.Add(combo);
            ViewLayout.AddRow(table, label, combo);
        }
    }
}
