using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Obmelor.Properties;
using Obmelor.SYLATO;

namespace Obmelor.ZEUS
{
    /// <summary>
    /// The ZEUS inputs tab (";PIN;PID;PDD;PIF;"): which input enables caller ID, and one row of
    /// settings per input, from the special input 0 (mode, pulse length and delay only) to the
    /// last numbered input.
    /// </summary>
    public class InputsView : UserControl, IConfigurationControl
    {
        private static readonly string[] SETTINGS = { "InputPulseLength", "InputDelay", "InputTimeInterval", "InputMaxEvents", "InputBlockTime" };
        private static readonly int[] MAXIMA = { 9999, 10000, 10000, 10000, 10000 };

        private readonly List<BindingSource> _bindings = new List<BindingSource>();
        private readonly BindingSource _settingsSource = new BindingSource();
        /// <summary>
        /// Source, mode combo and model view of each input, input 0 first.
        /// </summary>
        private readonly List<BindingSource> _inputSources = new List<BindingSource>();
        private readonly List<ComboBox> _modeCombos = new List<ComboBox>();
        private readonly List<SingleInputModelView> _inputModelViews = new List<SingleInputModelView>();
        private readonly ComboBox _callerId;
        private readonly int _inputs;
        private readonly ConfigurationPresenter _presenter;

        /// <param name="inputs">How many numbered inputs the model has (4 or 2).</param>
        public InputsView(DeviceConfiguration model, int inputs)
        {
            _bindings.Add(_settingsSource);
            TableLayoutPanel page = ViewLayout.CreatePage(this);

            TableLayoutPanel rows;
            ViewLayout.AddToPage(page, ViewLayout.CreateGroup(Resources.Inputs, out rows));
            _callerId = ViewLayout.BoundCombo(_settingsSource, "CallerIDByInputMode");
            ViewLayout.AddRow(rows, Resources.CallerIdByInput, _callerId);

            var table = new TableLayoutPanel { ColumnCount = 2 + SETTINGS.Length, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
            foreach (string header in new[] { Resources.Input, Resources.InputMode, Resources.PulseLength, Resources.Delay,
                Resources.TimeInterval, Resources.MaxEvents, Resources.BlockTime })
                table.Controls.Add(new Label { Text = header, AutoSize = true, Anchor = AnchorStyles.Left | AnchorStyles.Bottom });
            for (int input = SingleInputModelView.SPECIAL_INPUT; input <= inputs; input++)
                AddInputRow(table, input);
            ViewLayout.AddToPage(page, table);

            ViewLayout.AddToPage(page, new RemoteReadSendBox(ConfigRequestCommand.INPUTS_ZEUS,
                () => "DD" + inputs, () => _inputModelViews.SelectMany(mv => mv.GetConfigParameterNames()).ToList()));

            _inputs = inputs;
            _presenter = new ConfigurationPresenter(model, this);
        }

        public string TabName
        {
            get { return Resources.Inputs; }
        }

        public IList<BindingSource> Bindings
        {
            get { return _bindings.AsReadOnly(); }
        }

        public void RefreshView()
        {
            Refresh();
        }

        /// <summary>
        /// The page's model view holds the caller ID choice; each input's model view is made here
        /// too and bound to its row.
        /// </summary>
        public ConfigurationModelView CreateModelView(IList<ConfigurationData> model)
        {
            var settings = new ZeusInputSettingsViewModel(model, _inputs);
            _callerId.DataSource = settings.CallerIDByInputModes.ToList();
            _settingsSource.DataSource = settings;
            for (int i = 0; i < _inputSources.Count; i++)
            {
                var input = new SingleInputModelView(model, SingleInputModelView.SPECIAL_INPUT + i);
                _inputModelViews.Add(input);
                _modeCombos[i].DataSource = SingleInputModelView.InputModes.ToList();
                _inputSources[i].DataSource = input;
            }
            return settings;
        }

        /// <summary>
        /// Input 0 has no time interval, max events or block time.
        /// </summary>
        private void AddInputRow(TableLayoutPanel table, int input)
        {
            var source = new BindingSource();
            _inputSources.Add(source);
            _bindings.Add(source);
            table.Controls.Add(new Label { Text = Resources.Input + " " + input, AutoSize = true, Anchor = AnchorStyles.Left });
            ComboBox mode = ViewLayout.BoundCombo(source, "Input1Mode");
            mode.Width = 340;
            _modeCombos.Add(mode);
            table.Controls.Add(mode);
            int settingCount = input == SingleInputModelView.SPECIAL_INPUT ? 2 : SETTINGS.Length;
            for (int i = 0; i < SETTINGS.Length; i++)
                table.Controls.Add(i < settingCount ? ViewLayout.BoundNumber(source, SETTINGS[i], 0, MAXIMA[i]) : (Control)new Label());
        }
    }
}
