using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Obmelor.Properties;

namespace Obmelor.SYLATO
{
    /// <summary>
    /// The table of one timer's on-times for one kind of day (a tab of the timer page), with
    /// buttons to add and remove a range. Ranges that overlap the other timer's while both switch
    /// the same output are shown in red.
    /// </summary>
    public class SingleTimerGridView : UserControl, IConfigurationControl
    {
        private readonly List<BindingSource> _bindings = new List<BindingSource>();
        /// <summary>
        /// Typed to TimerRange so the StartD and EndD columns resolve before any ranges are loaded.
        /// </summary>
        private readonly BindingSource _rangesBindingSource = new BindingSource { DataSource = typeof(TimerRange) };
        private readonly DataGridView _grid;
        private readonly int _timerNumber;
        private readonly string _appendix;
        private SingleTimerGridModelView _modelView;

        public SingleTimerGridView(DeviceConfiguration model, int timerNumber, string appendix)
        {
            // Users cannot add or delete rows in the grid. Ranges change only through the buttons,
            // which go through the model view.
            _grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false
            };
            _grid.Columns.Add(TimeColumn("StartD", Resources.TimeRangeStart));
            _grid.Columns.Add(TimeColumn("EndD", Resources.TimeRangeEnd));
            _grid.DataSource = _rangesBindingSource;
            _grid.CellParsing += Grid_CellParsing;
            // Handling DataError stops the grid's default error dialog. Setting ThrowException to
            // false keeps a value that fails to convert from being rethrown.
            _grid.DataError += (s, e) => e.ThrowException = false;
            // Every edit is stored back at once. _modelView must be set by CreateModelView before
            // the first edit.
            _grid.CellValueChanged += (s, e) => _modelView.StoreTimers();
            _grid.CellFormatting += Grid_CellFormatting;

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
            buttons.Controls.Add(ViewLayout.Button(Resources.AddTimeRange, () => _modelView.AddRange()));
            buttons.Controls.Add(ViewLayout.Button(Resources.RemoveTimeRange, RemoveSelectedRange));
            Controls.Add(_grid);
            Controls.Add(buttons);

            _bindings.Add(_rangesBindingSource);
            _timerNumber = timerNumber;
            _appendix = appendix;
            // Grid_CellFormatting checks Presenter for null, so it does not depend on this
            // assignment.
            Presenter = new SingleTimerGridPresenter(model, this, appendix);
        }

        public SingleTimerGridPresenter Presenter { get; private set; }

        public string TabName
        {
            get { return ""; }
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
            _modelView = new SingleTimerGridModelView(model, _timerNumber, _appendix);
            _rangesBindingSource.DataSource = _modelView.NestedTimers;
            return _modelView;
        }

        /// <summary>
        /// Shows the ranges the entry holds now.
        /// </summary>
        public void RefreshTimers()
        {
            _modelView.LoadTimers();
            Refresh();
        }

        private static DataGridViewTextBoxColumn TimeColumn(string property, string header)
        {
            var column = new DataGridViewTextBoxColumn { DataPropertyName = property, HeaderText = header };
            // Shows 24-hour time, e.g. 07:05. Only display follows this format; input goes through
            // Grid_CellParsing.
            column.DefaultCellStyle.Format = "HH:mm";
            return column;
        }

        /// <summary>
        /// Takes "H:mm" as a time of today; other text is refused and the cell keeps its time.
        /// </summary>
        private void Grid_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            // Text this parse rejects falls through to the grid's own conversion, and a failure
            // there reaches the DataError handler.
            DateTime? time = TimerRange.ParseTime(e.Value as string, false);
            if (!time.HasValue)
                return;
            e.Value = time.Value;
            e.ParsingApplied = true;
        }

        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Header cells arrive with RowIndex -1, and the count check keeps the index inside
            // NestedTimers.
            if (Presenter != null && e.RowIndex >= 0 && e.RowIndex < _modelView.NestedTimers.Count
                && Presenter.IsInConflict(_modelView.NestedTimers[e.RowIndex]))
                e.CellStyle.BackColor = Color.LightCoral;
        }

        private void RemoveSelectedRange()
        {
            // CurrentRow is null when the grid has no rows.
            if (_grid.CurrentRow != null && _grid.CurrentRow.Index < _modelView.NestedTimers.Count)
                _modelView.RemoveRange(_grid.CurrentRow.Index);
        }
    }
}
