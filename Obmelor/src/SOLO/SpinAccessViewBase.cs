using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Obmelor.Properties;

namespace Obmelor.SOLO
{
    /// <summary>
    /// Service code tab whose codes carry an access mode: a counter and/or an access time. Its
    /// presenter enables a row's counter and time cells through SetAccessCellsEnabled; the access
    /// time is edited in an AccessTimeDialog. A subclass hands its presenter to UsePresenter.
    /// </summary>
    public abstract class SpinAccessViewBase : SpinCodesViewBase
    {
        private ISpinAccessPresenter _accessPresenter;
        private DataGridViewColumn _counterColumn;
        private DataGridViewColumn _weekendColumn;
        private DataGridViewColumn _timeModeColumn;
        private DataGridViewColumn _accessTimeColumn;

        protected SpinAccessViewBase()
        {
            // Rows are rebuilt whenever the codes are rebound, so their cell states are set again.
            _grid.DataBindingComplete += (s, e) => ReloadAccessCells();
        }

        /// <summary>
        /// Mono rebuilds the rows on the rebind of RefreshView without telling the binding is
        /// complete, so the cell states are set here too.
        /// </summary>
        public override void RefreshView()
        {
            base.RefreshView();
            ReloadAccessCells();
        }

        /// <summary>
        /// The counter cell follows counterEnabled; the weekend, time mode and access time cells
        /// follow timeEnabled. row is the code's 0-based position.
        /// </summary>
        public void SetAccessCellsEnabled(bool timeEnabled, bool counterEnabled, int row)
        {
            if (row < 0 || row >= _grid.Rows.Count)
                return;
            DataGridViewCellCollection cells = _grid.Rows[row].Cells;
            SetCellEnabled(cells[_counterColumn.Index], counterEnabled);
            SetCellEnabled(cells[_weekendColumn.Index], timeEnabled);
            SetCellEnabled(cells[_timeModeColumn.Index], timeEnabled);
            SetCellEnabled(cells[_accessTimeColumn.Index], timeEnabled);
        }

        /// <summary>
        /// Adds the columns of a code with access modes; accessModes and timeModes are the texts
        /// the AccessMode and TimeMode properties take.
        /// </summary>
        protected void AddAccessColumns(IEnumerable<string> accessModes, IEnumerable<string> timeModes)
        {
            AddTextColumn("CodeName", Resources.Name, true);
            AddTextColumn("Code", Resources.Code, false, true);
            AddTextColumn("UserName", Resources.UserName);
            _counterColumn = AddTextColumn("Counter", Resources.Counter, false, true);
            AddCheckColumn("Notification", Resources.AdminNotification);
            AddCheckColumn("CodeEnabled", Resources.CodeEnabled);
            _weekendColumn = AddCheckColumn("WeekendTimeEnabled", Resources.Weekends);
            AddChoiceColumn("AccessMode", Resources.AccessMode, accessModes);
            _timeModeColumn = AddChoiceColumn("TimeMode", Resources.TimeMode, timeModes);
            _accessTimeColumn = AddButtonColumn("AccessTime", Resources.AccessTime);
        }

        /// <summary>
        /// Called last in the subclass's constructor: sets the rows' cell states and serves the
        /// access time and the spreadsheet buttons from then on.
        /// </summary>
        protected void UsePresenter(ISpinAccessPresenter presenter)
        {
            _accessPresenter = presenter;
            ReloadAccessCells();
        }

        /// <summary>
        /// Stores a code's new access time; date tells days from times of day.
        /// </summary>
        protected abstract void SetAccessTime(TimerRange range, int row, bool date);

        protected override void LoadCodesFromFile(string fileName)
        {
            _accessPresenter.LoadPinCodeDataFromFile(fileName);
        }

        protected override void SaveCodesToFile(string fileName)
        {
            _accessPresenter.SavePinCodesToFile(fileName);
        }

        protected override void OnButtonClick(DataGridViewColumn column, int row)
        {
            if (column == _accessTimeColumn && _accessPresenter.CheckTimeAccessEnabled(row))
                EditAccessTime(row);
        }

        private void ReloadAccessCells()
        {
            // Before UsePresenter the rows get their states there.
            if (_accessPresenter != null)
                _accessPresenter.ReloadViews();
        }

        private void EditAccessTime(int row)
        {
            bool date = !_accessPresenter.GetHourModeEnabled(row);
            TimerRange current;
            try
            {
                current = _accessPresenter.GetCodeAccessTimeRange(row);
            }
            catch (InvalidOperationException)
            {
                // The stored times don't read in this time mode (e.g. just switched from hours to
                // days): the dialog starts from its default range.
                current = null;
            }
            using (AccessTimeDialog dialog = new AccessTimeDialog(current, date))
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    SetAccessTime(dialog.SelectedRange, row, date);
                    _grid.InvalidateRow(row);
                }
            }
        }

        private static void SetCellEnabled(DataGridViewCell cell, bool enabled)
        {
            cell.ReadOnly = !enabled;
            cell.Style.ForeColor = enabled ? Color.Empty : SystemColors.GrayText;
            cell.Style.BackColor = enabled ? Color.Empty : SystemColors.Control;
        }
    }
}
