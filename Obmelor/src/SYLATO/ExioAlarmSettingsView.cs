using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Obmelor.Properties;

namespace Obmelor.SYLATO
{
    /// <summary>
    /// The alarm settings of one extension module's inputs: the administrators each input
    /// notifies, and the outputs it switches (main unit outputs here, module outputs in a window
    /// opened from the row). An input switches at most MaxAllowedOutputs outputs.
    /// </summary>
    public class ExioAlarmSettingsView : ExtendedViewBase
    {
        private const int ADMINISTRATORS = 5;
        private const string MODULES_COLUMN = "Modules";
        /// <summary>
        /// Only these columns are held to MaxAllowedOutputs here; module outputs are set in their
        /// own window.
        /// </summary>
        private static readonly string[] MainOutputColumns = { "Output1", "Output2" };

        private readonly string _appendix;
        private readonly string[] _modules;
        private readonly BindingSource _adminSource = new BindingSource();
        private readonly BindingSource _outputSource = new BindingSource();
        private DataGridView _outputGrid;
        private IList<ConfigurationData> _modelData;
        private ExioAlarmSettingsModelView _mv;
        private readonly ConfigurationPresenter _presenter;

        /// <summary>
        /// appendix: this module ("A".."D"); modules: the connected modules whose outputs an
        /// input may switch (none: only the main unit's).
        /// </summary>
        public ExioAlarmSettingsView(DeviceConfiguration model, string appendix, string[] modules)
        {
            _appendix = appendix;
            // Null means no modules, which also hides the Modules column.
            _modules = modules ?? new string[0];
            InitializeComponent();
            _bindings.Add(_adminSource);
            _bindings.Add(_outputSource);
            _presenter = new ConfigurationPresenter(model, this);
        }

        public override string TabName
        {
            get { return Resources.AlarmSettings; }
        }

        public override void RefreshView()
        {
            _adminSource.ResetBindings(false);
            _outputSource.ResetBindings(false);
            base.RefreshView();
        }

        public override ConfigurationModelView CreateModelView(IList<ConfigurationData> model)
        {
            _modelData = model;
            _mv = new ExioAlarmSettingsModelView(model, _appendix);
            _adminSource.DataSource = _mv.AdminLinks;
            _outputSource.DataSource = _mv.OutputLinks;
            return _mv;
        }

        /// <summary>
        /// A main output tick that takes the input over the limit is undone.
        /// </summary>
        private void OutputGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Row -1 is the header row.
            if (e.RowIndex < 0 || !MainOutputColumns.Contains(_outputGrid.Columns[e.ColumnIndex].Name))
                return;
            // The new tick is already counted when this runs, hence ">". With a limit of 2, a
            // third tick gives 3 and is undone.
            if (_mv.GetCheckedOutputsCount(e.RowIndex) > _mv.MaxAllowedOutputs)
            {
                ViewLayout.SetBoundValue(_outputGrid, e.RowIndex, _outputGrid.Columns[e.ColumnIndex].Name, false);
                MessageBox.Show(this, Resources.MaxOutputsSelected, TabName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void OutputGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || _outputGrid.Columns[e.ColumnIndex].Name != MODULES_COLUMN)
                return;
            // Commits a pending tick so the module window sees it.
            _outputGrid.EndEdit();
            ExioOutputLinkData link = _mv.OutputLinks[e.RowIndex];
            // Inputs are numbered from 1, so row 0 is input 1.
            var inputLinks = new ExioModulesInputModelView(_modelData, e.RowIndex + 1, _appendix, _modules);
            string title = string.Format(Resources.ModuleName, _appendix) + ", " + link.InputTitle;
            using (var window = new ExtendedModulesWindow(inputLinks, title))
            {
                window.ShowDialog(this);
            }
            // The module window leaves an input without outputs empty; the slot holds "0" then.
            if (link.CheckedOutputs == 0)
                link.ResetToDefaultData();
            // The window changed the link outside the grid, so the row is read again.
            _outputSource.ResetItem(e.RowIndex);
        }

        private void InitializeComponent()
        {
            DataGridView adminGrid = ViewLayout.CreateGrid(_adminSource, true);
            ViewLayout.AddTextColumn(adminGrid, "InputTitle", Resources.Input, true);
            for (int i = 1; i <= ADMINISTRATORS; i++)
                ViewLayout.AddCheckColumn(adminGrid, "Administrator" + i, string.Format(Resources.AdministratorNumber, i));

            _outputGrid = ViewLayout.CreateGrid(_outputSource, true);
            ViewLayout.AddTextColumn(_outputGrid, "InputTitle", Resources.Input, true);
            ViewLayout.AddCheckColumn(_outputGrid, "Output1", Resources.Output1);
            ViewLayout.AddCheckColumn(_outputGrid, "Output2", Resources.Output2);
            ViewLayout.AddTextColumn(_outputGrid, "CheckedOutputs", Resources.OutputsUsed, true, weight: 60);
            ViewLayout.AddButtonColumn(_outputGrid, MODULES_COLUMN, Resources.ModuleOutputs, Resources.Settings, 80);
            _outputGrid.Columns[MODULES_COLUMN].Visible = _modules.Length > 0;
            _outputGrid.CellValueChanged += OutputGrid_CellValueChanged;
            _outputGrid.CellContentClick += OutputGrid_CellContentClick;

            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 2 };
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            layout.Controls.Add(ViewLayout.Group(Resources.AdministratorsNotified, adminGrid, true), 0, 0);
            layout.Controls.Add(ViewLayout.Group(Resources.OutputsSwitchedByInput, _outputGrid, true), 0, 1);
            Controls.Add(layout);
        }
    }
}
