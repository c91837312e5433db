using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Obmelor.Properties;
using Obmelor.SYLATO;

namespace Obmelor.SOLO
{
    /// <summary>
    /// The outputs tab of the Solo models (";PPA;POD;POS;"): which output each event switches
    /// (SoloOutputsModelView, POD) and the settings of outputs 1 and 2 (SYLATO.SingleOutputView,
    /// POS).
    /// </summary>
    public class OutputsView : UserControl, IConfigurationControl
    {
        private readonly List<BindingSource> _bindings = new List<BindingSource>();
        private readonly BindingSource _source = new BindingSource();
        private readonly List<ComboBox> _combos = new List<ComboBox>();
        private readonly SingleOutputView[] _outputs;
        private readonly ConfigurationPresenter _presenter;

        /// <param name="fwType">Selects the output layout: 0 (the Solo's SYLATO firmware) puts outputs
        /// 1 and 2 side by side, 1 (the keypad models) one above the other.</param>
        public OutputsView(DeviceConfiguration model, int fwType)
        {
            _bindings.Add(_source);
            TableLayoutPanel page = ViewLayout.CreatePage(this);

            TableLayoutPanel rows;
            ViewLayout.AddToPage(page, ViewLayout.CreateGroup(Resources.OutputsSwitchedByEvents, out rows));
            AddEventRow(rows, Resources.Input1, "Input1Activate");
            AddEventRow(rows, Resources.Input2, "Input2Activate");
            AddEventRow(rows, Resources.GsmNetworkError, "GsmNetworkError");
            AddEventRow(rows, Resources.UnauthorisedCall, "UnauthorisedCall");

            bool sideBySide = fwType == 0;
            var outputs = new TableLayoutPanel { ColumnCount = sideBySide ? 2 : 1, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
            _outputs = new[] { new SingleOutputView(model, 1, "", false), new SingleOutputView(model, 2, "", false) };
            foreach (SingleOutputView output in _outputs)
            {
                output.Anchor = AnchorStyles.Left | AnchorStyles.Top;
                outputs.Controls.Add(output);
            }
            ViewLayout.AddToPage(page, outputs);

            // The reply ends with the POS group, i.e. with output 2's settings.
            ViewLayout.AddToPage(page, new RemoteReadSendBox(ConfigRequestCommand.OUTPUTS_SOLO_KP,
                () => _outputs[1].Presenter.GetConfigParameterNames().DefaultIfEmpty("OD4").Last(), GetConfigParameterNames));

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
            var modelView = new SoloOutputsModelView(model);
            // Each combo gets its own copy of the options, or they would share one selection.
            foreach (ComboBox combo in _combos)
                combo.DataSource = modelView.OutputOptions.ToList();
            _source.DataSource = modelView;
            return modelView;
        }

        /// <summary>
        /// The event links, then each output's settings.
        /// </summary>
        private IEnumerable<string> GetConfigParameterNames()
        {
            return _presenter.GetConfigParameterNames()
                .Concat(_outputs.SelectMany(output => output.Presenter.GetConfigParameterNames()));
        }

        private void AddEventRow(TableLayoutPanel rows, string label, string property)
        {
            ComboBox combo = ViewLayout.BoundCombo(_source, property);
            _combos.Add(combo);
            ViewLayout.AddRow(rows, label, combo);
        }
    }
}
