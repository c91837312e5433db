using System.Collections.Generic;
using System.Windows.Forms;
using Obmelor.Properties;
using Obmelor.SYLATO;

namespace Obmelor.SOLO
{
    /// <summary>
    /// Service (SPIN) code tab of a unit with extension modules: per code, its access mode, the
    /// main unit's outputs 1 and 2, and a button opening the code's outputs on every module.
    /// </summary>
    public class ExioSpinCodesView : SpinAccessViewBase
    {
        private readonly int _spinCount;
        private readonly ExioSpinCodesPresenter _presenter;
        private readonly DataGridViewColumn _modulesColumn;

        /// <summary>
        /// connectedModules are the module letters ("A".."D"); null when none are connected.
        /// </summary>
        public ExioSpinCodesView(DeviceConfiguration model, int spinCount, string[] connectedModules)
        {
            AddAccessColumns(ExioSpinCodeData.AccessModeOptions, ExioSpinCodeData.TimeModeOptions);
            AddCheckColumn("Output1", Resources.Output1);
            AddCheckColumn("Output2", Resources.Output2);
            _modulesColumn = AddButtonColumn(null, Resources.OutputSettings, "...");

            _spinCount = spinCount;
            _presenter = new ExioSpinCodesPresenter(model, this, _main, connectedModules);
            UsePresenter(_presenter);
        }

        public override ConfigurationModelView CreateModelView(IList<ConfigurationData> model)
        {
            ExioSpinCodesModelView mv = new ExioSpinCodesModelView(model, _spinCount);
            Bind(mv, mv.Codes);
            return mv;
        }

        protected override void SetAccessTime(TimerRange range, int row, bool date)
        {
            _presenter.SetAccessTime(range, row, date);
        }

        protected override void OnButtonClick(DataGridViewColumn column, int row)
        {
            if (column != _modulesColumn)
            {
                base.OnButtonClick(column, row);
                return;
            }
            // Codes are numbered from 1; the dialog may change this row's outputs 1 and 2 too.
            _presenter.ShowOutputsWindow(row + 1);
            _grid.InvalidateRow(row);
        }
    }
}
