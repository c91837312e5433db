using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Obmelor.Properties;
using Obmelor.SYLATO;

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
        private DataGridView _grid;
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
            ViewLayout.SetUpDialog(this, string.Format(Resources.CodeOutputs, codeNumber));
            ClientSize = new Size(480, 90 + 24 * _modules.Count);

            // Ticks take effect at once, not when the cell is left.
            _grid = ViewLayout.CreateGrid(new BindingSource { DataSource = _modules }, true);
            // The name column is 1.6 times as wide as an output column (weight 60).
            ViewLayout.AddTextColumn(_grid, "ModuleName", Resources.Name, true, weight: 96);
            ViewLayout.AddCheckColumn(_grid, "Output1", Resources.Output1);
            ViewLayout.AddCheckColumn(_grid, "Output2", Resources.Output2);
            ViewLayout.AddCheckColumn(_grid, "Output3", Resources.Output3);
            ViewLayout.AddCheckColumn(_grid, "Output4", Resources.Output4);
            _grid.DataBindingComplete += (s, e) => DisableMainUnitOutputs3And4();

            Controls.Add(_grid);
            Controls.Add(ViewLayout.CreateOkCancel(this, DockStyle.Bottom));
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
