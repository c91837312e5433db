using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Obmelor.Properties;

namespace Obmelor.SOLO
{
    /// <summary>
    /// Dialog choosing the outputs one service code switches: outputs 1 and 2 of the main unit and
    /// outputs 1 to 4 of each connected module. Cancel restores the code's outputs.
    /// </summary>
    public class ExioSpinCodeOuputsView : Form
    {
        /// <summary>
        /// A plain list: each model view announces its edits as "every property changed", which a
        /// binding list would turn into a list reset in the middle of the grid's commit.
        /// </summary>
        private readonly List<SingleExioSpinCodeOutputModelView> _modules = new List<SingleExioSpinCodeOutputModelView>();
        private readonly DataGridView _grid = new DataGridView();
        private readonly ValuesArrayConfigurationData _code;
        private readonly ValuesArrayConfigurationData _saved = new ValuesArrayConfigurationData();

        /// <summary>
        /// codeNumber counts from 1; modules are the connected module letters, null for none.
        /// </summary>
        public ExioSpinCodeOuputsView(DeviceConfiguration model, int codeNumber, string[] modules)
        {
            _code = model.Data.OfType<ValuesArrayConfigurationData>().First(d => d.Name == "SPIN" + codeNumber);
            _saved.CopyData(_code);

            // The first row (no module appendix) is the main unit.
            _modules.Add(new SingleExioSpinCodeOutputModelView(model.Data, codeNumber, null));
            foreach (string module in modules ?? new string[0])
                _modules.Add(new SingleExioSpinCodeOutputModelView(model.Data, codeNumber, module));

            BuildLayout(codeNumber);
        }

        private void BuildLayout(int codeNumber)
        {
            FormLayout.SetUpDialog(this, string.Format(Resources.CodeOutputs, codeNumber));
            ClientSize = new Size(480, 90 + 24 * _modules.Count);

            FormLayout.SetUpGrid(_grid);
            _grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "ModuleName", HeaderText = Resources.Name, ReadOnly = true, FillWeight = 160 });
            _grid.Columns.Add(new DataGridViewCheckBoxColumn { DataPropertyName = "Output1", HeaderText = Resources.Output1 });
            _grid.Columns.Add(new DataGridViewCheckBoxColumn { DataPropertyName = "Output2", HeaderText = Resources.Output2 });
            _grid.Columns.Add(new DataGridViewCheckBoxColumn { DataPropertyName = "Output3", HeaderText = Resources.Output3 });
            _grid.Columns.Add(new DataGridViewCheckBoxColumn { DataPropertyName = "Output4", HeaderText = Resources.Output4 });
            _grid.DataSource = _modules;
            _grid.DataBindingComplete += (s, e) => DisableMainUnitOutputs3And4();
            // Ticks take effect at once, not when the cell is left.
            _grid.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (_grid.IsCurrentCellDirty)
                    _grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };

            Controls.Add(_grid);
            Controls.Add(FormLayout.CreateOkCancel(this, DockStyle.Bottom));
        }

        /// <summary>
        /// The main unit has outputs 1 and 2 only.
        /// </summary>
        private void DisableMainUnitOutputs3And4()
        {
            if (_grid.Rows.Count == 0)
                return;
            for (int column = 3; column <= 4; column++)
            {
                DataGridViewCell cell = _grid.Rows[0].Cells[column];
                cell.ReadOnly = true;
                cell.Style.BackColor = SystemColors.Control;
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
                _code.CopyData(_saved);
            base.OnFormClosed(e);
        }
    }
}
