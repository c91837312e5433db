using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Obmelor.Properties;

namespace Obmelor.SYLATO
{
    /// <summary>
    /// Dialog (ShowDialog) that picks the outputs an entry switches, one row per unit (the main
    /// unit, then each connected module) and one check box per output. A tick that would exceed
    /// the allowed number of outputs is undone. OK keeps the changes; Cancel or closing the
    /// window restores the entry as it was when the dialog opened.
    /// </summary>
    public class ExtendedModulesWindow : Form
    {
        private static readonly string[] OutputProperties = { "Output1", "Output2", "Output3", "Output4" };

        private readonly Func<int> _checkedOutputsCount;
        private readonly int _maxAllowedOutputs;
        private readonly Action _undoChanges;
        private readonly Action _copyToAll;

        private DataGridView _grid;
        private Label _labelCount;

        /// <summary>
        /// Outputs of the user or code entry `{paramName}{number}` (e.g. "CLP", 3 for CLP3 or
        /// "PIN", 1 for PIN1), which must exist; modules may be null (main unit only).
        /// </summary>
        public ExtendedModulesWindow(IList<ConfigurationData> modelData, string paramName, int number, string[] modules)
            : this(new ExtendedModulesModelView(modelData, paramName, number, modules), paramName + number)
        {
        }

        /// <summary>
        /// The module outputs switched by one input of an extension module (its main unit outputs
        /// are ticked in the alarm settings grid).
        /// </summary>
        public ExtendedModulesWindow(ExioModulesInputModelView inputLinks, string title)
            : this(title, inputLinks.OutputLinks, () => inputLinks.CheckedOutputsCount, inputLinks.MaxAllowedOutputs,
                   inputLinks.UndoChanges, null)
        {
        }

        private ExtendedModulesWindow(ExtendedModulesModelView modelView, string title)
            : this(title, modelView.Modules, () => modelView.CheckedOutputsCount, modelView.MaxAllowedOutputs,
                   modelView.UndoChanges, modelView.CopyToAllModules)
        {
        }

        private ExtendedModulesWindow(string title, IBindingList rows, Func<int> checkedOutputsCount, int maxAllowedOutputs,
                                      Action undoChanges, Action copyToAll)
        {
            _checkedOutputsCount = checkedOutputsCount;
            _maxAllowedOutputs = maxAllowedOutputs;
            _undoChanges = undoChanges;
            _copyToAll = copyToAll;
            InitializeComponent(title, rows);
            UpdateCount();
        }

        private void InitializeComponent(string title, IBindingList rows)
        {
            ViewLayout.SetUpDialog(this, title + " - " + Resources.OutputSettings);
            ClientSize = new Size(520, 260);

            _grid = ViewLayout.CreateGrid(new BindingSource { DataSource = rows }, true);
            ViewLayout.AddTextColumn(_grid, "ModuleName", Resources.Name, true, weight: 120);
            string[] headers = { Resources.Output1, Resources.Output2, Resources.Output3, Resources.Output4 };
            for (int i = 0; i < OutputProperties.Length; i++)
                ViewLayout.AddCheckColumn(_grid, OutputProperties[i], headers[i]);
            _grid.DataBindingComplete += (s, e) => DisableMissingOutputs();
            _grid.CellValueChanged += Grid_CellValueChanged;

            _labelCount = new Label { AutoSize = true, Margin = new Padding(3, 8, 3, 3) };

            FlowLayoutPanel buttons = ViewLayout.CreateOkCancel(this, DockStyle.None);
            buttons.Anchor = AnchorStyles.Right;
            if (_copyToAll != null)
                buttons.Controls.Add(ViewLayout.Button(Resources.CopyToAll, CopyToAll));

            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 3, Padding = new Padding(6) };
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            layout.Controls.Add(_grid, 0, 0);
            layout.Controls.Add(_labelCount, 0, 1);
            layout.Controls.Add(buttons, 0, 2);
            Controls.Add(layout);
        }

        /// <summary>
        /// Outputs a unit does not have (null, e.g. outputs 3 and 4 of the main unit) are greyed
        /// and cannot be ticked.
        /// </summary>
        private void DisableMissingOutputs()
        {
            foreach (DataGridViewRow row in _grid.Rows)
            {
                PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(row.DataBoundItem);
                foreach (string output in OutputProperties)
                {
                    if (properties[output].GetValue(row.DataBoundItem) != null)
                        continue;
                    DataGridViewCell cell = row.Cells[output];
                    cell.ReadOnly = true;
                    cell.Style.BackColor = SystemColors.Control;
                }
            }
        }

        private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || !OutputProperties.Contains(_grid.Columns[e.ColumnIndex].DataPropertyName))
                return;
            if (_checkedOutputsCount() > _maxAllowedOutputs)
            {
                ViewLayout.SetBoundValue(_grid, e.RowIndex, _grid.Columns[e.ColumnIndex].DataPropertyName, false);
                _grid.InvalidateRow(e.RowIndex);
                MessageBox.Show(this, Resources.MaxOutputsSelected, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            UpdateCount();
        }

        private void UpdateCount()
        {
            _labelCount.Text = string.Format(Resources.SelectedOutputs, _checkedOutputsCount(), _maxAllowedOutputs);
        }

        private void CopyToAll()
        {
            if (MessageBox.Show(this, Resources.CopyToAllQuestion, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                _copyToAll();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Mono raises no DataBindingComplete for the first binding.
            DisableMissingOutputs();
            base.OnLoad(e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
            {
                _grid.CancelEdit();
                _undoChanges();
            }
            base.OnFormClosing(e);
        }
    }
}
