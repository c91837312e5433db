using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Obmelor.Properties;
using Obmelor.SYLATO;

namespace Obmelor.SOLO
{
    /// <summary>
    /// Layout shared by the service (SPIN) code tabs: an optional output choice above the code
    /// grid, then the send option of the codes and the spreadsheet buttons. A subclass adds its
    /// grid columns, binds its model view with Bind in CreateModelView and creates its presenter
    /// last in its constructor.
    /// </summary>
    public abstract class SpinCodesViewBase : UserControl, IConfigurationControl
    {
        protected readonly MainController _main = MainController.Instance as MainController;
        protected readonly BindingSource _modelViewSource = new BindingSource();
        protected readonly BindingSource _codesSource = new BindingSource();
        protected readonly DataGridView _grid;

        private readonly List<BindingSource> _bindings = new List<BindingSource>();
        private readonly HashSet<DataGridViewColumn> _digitColumns = new HashSet<DataGridViewColumn>();
        private readonly FlowLayoutPanel _outputRow = new FlowLayoutPanel();
        private readonly ComboBox _outputChoice = new ComboBox();
        private ConfigurationModelView _modelView;

        protected SpinCodesViewBase()
        {
            _grid = ViewLayout.CreateGrid(_codesSource, true);
            BuildLayout();
            _bindings.Add(_modelViewSource);
            _bindings.Add(_codesSource);
        }

        public string TabName
        {
            get { return Resources.ServiceCodes; }
        }

        public IList<BindingSource> Bindings
        {
            get { return _bindings.AsReadOnly(); }
        }

        /// <summary>
        /// Rereads the model view: the output choice and every grid row.
        /// </summary>
        public virtual void RefreshView()
        {
            _modelViewSource.ResetBindings(false);
            _codesSource.ResetBindings(false);
            Refresh();
        }

        public abstract ConfigurationModelView CreateModelView(IList<ConfigurationData> model);

        protected abstract void LoadCodesFromFile(string fileName);

        protected abstract void SaveCodesToFile(string fileName);

        /// <summary>
        /// Shows codes in the grid and, when outputProperty is given, shows the output choice bound
        /// to that property of modelView with outputItems as its choices.
        /// </summary>
        protected void Bind(ConfigurationModelView modelView, IBindingList codes, object outputItems = null, string outputProperty = null)
        {
            _modelView = modelView;
            if (outputProperty != null)
                _outputChoice.DataSource = outputItems;
            _modelViewSource.DataSource = modelView;
            _codesSource.DataSource = codes;
            if (outputProperty != null)
            {
                _outputChoice.DataBindings.Add("SelectedItem", _modelViewSource, outputProperty, true, DataSourceUpdateMode.OnPropertyChanged);
                _outputRow.Visible = true;
            }
        }

        #region Grid columns

        /// <summary>
        /// digitsOnly lets the cell's editor take digits only.
        /// </summary>
        protected DataGridViewColumn AddTextColumn(string property, string header, bool readOnly = false, bool digitsOnly = false)
        {
            DataGridViewColumn column = AddColumn(new DataGridViewTextBoxColumn(), property, header);
            column.ReadOnly = readOnly;
            if (digitsOnly)
                _digitColumns.Add(column);
            return column;
        }

        protected DataGridViewColumn AddCheckColumn(string property, string header)
        {
            return AddColumn(new DataGridViewCheckBoxColumn(), property, header);
        }

        /// <summary>
        /// A drop-down column whose items are the texts the property takes.
        /// </summary>
        protected DataGridViewColumn AddChoiceColumn(string property, string header, IEnumerable<string> items)
        {
            List<string> texts = new List<string>(items);
            DataGridViewComboBoxColumn column = new DataGridViewComboBoxColumn();
            column.DataSource = texts;
            AddColumn(column, property, header);
            // Wide enough for the longest choice beside the drop-down button.
            foreach (string text in texts)
                column.MinimumWidth = Math.Max(column.MinimumWidth, TextRenderer.MeasureText(text, _grid.Font).Width + 32);
            return column;
        }

        /// <summary>
        /// A button column showing the property's text, or buttonText when property is null; its
        /// clicks reach OnButtonClick.
        /// </summary>
        protected DataGridViewColumn AddButtonColumn(string property, string header, string buttonText = null)
        {
            DataGridViewButtonColumn column = new DataGridViewButtonColumn();
            if (property == null)
            {
                column.Text = buttonText;
                column.UseColumnTextForButtonValue = true;
            }
            return AddColumn(column, property, header);
        }

        /// <summary>
        /// Called for a click on a button cell of a code row (0-based).
        /// </summary>
        protected virtual void OnButtonClick(DataGridViewColumn column, int row)
        {
        }

        private DataGridViewColumn AddColumn(DataGridViewColumn column, string property, string header)
        {
            column.DataPropertyName = property;
            column.Name = property ?? header;
            column.HeaderText = header;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.MinimumWidth = TextRenderer.MeasureText(header, _grid.Font).Width + 16;
            _grid.Columns.Add(column);
            return column;
        }

        #endregion

        #region Layout

        private void BuildLayout()
        {
            _outputChoice.DropDownStyle = ComboBoxStyle.DropDownList;
            _outputChoice.DisplayMember = "Description";
            _outputChoice.Width = 160;
            _outputRow.AutoSize = true;
            _outputRow.Dock = DockStyle.Fill;
            _outputRow.WrapContents = false;
            _outputRow.Visible = false;
            _outputRow.Controls.Add(new Label { Text = Resources.ServiceCodesOutput, AutoSize = true, Margin = new Padding(3, 7, 3, 3) });
            _outputRow.Controls.Add(_outputChoice);

            _grid.CellContentClick += Grid_CellContentClick;
            _grid.EditingControlShowing += Grid_EditingControlShowing;
            _grid.DataError += Grid_DataError;
            GroupBox codesBox = new GroupBox { Text = Resources.ServiceCodes, Dock = DockStyle.Fill };
            codesBox.Controls.Add(_grid);

            TableLayoutPanel layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 3 };
            layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            layout.Controls.Add(_outputRow, 0, 0);
            layout.Controls.Add(codesBox, 0, 1);
            layout.Controls.Add(CreateButtonRow(), 0, 2);
            Controls.Add(layout);
        }

        /// <summary>
        /// The send option of the codes (the SpinCodesSendAll setting) and the spreadsheet buttons.
        /// </summary>
        private Control CreateButtonRow()
        {
            RadioButton sendAll = new RadioButton { Text = Resources.SendAll, AutoSize = true, Margin = new Padding(3, 7, 3, 3) };
            RadioButton sendChanged = new RadioButton { Text = Resources.SendChanged, AutoSize = true, Margin = new Padding(3, 7, 24, 3) };
            sendAll.Checked = Settings.Default.SpinCodesSendAll;
            sendChanged.Checked = !sendAll.Checked;
            sendAll.CheckedChanged += (s, e) =>
            {
                Settings.Default.SpinCodesSendAll = sendAll.Checked;
                Settings.Default.Save();
            };

            FlowLayoutPanel row = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Fill };
            row.Controls.Add(sendAll);
            row.Controls.Add(sendChanged);
            row.Controls.Add(CreateButton(Resources.ImporFromFile, ImportClick));
            row.Controls.Add(CreateButton(Resources.ExportToFile, ExportClick));
            row.Controls.Add(CreateButton(Resources.ResetCodes, ResetClick));
            return row;
        }

        private static Button CreateButton(string text, EventHandler click)
        {
            Button button = new Button { Text = text, AutoSize = true, UseVisualStyleBackColor = true };
            button.Click += click;
            return button;
        }

        #endregion

        #region Events

        private void ImportClick(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = Resources.ExcelFilesFilter })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    LoadCodesFromFile(dialog.FileName);
            }
        }

        private void ExportClick(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = Resources.ExcelFilesFilter, DefaultExt = "xlsx" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    SaveCodesToFile(dialog.FileName);
            }
        }

        private void ResetClick(object sender, EventArgs e)
        {
            _modelView.ResetToDefaultData();
            RefreshView();
        }

        private void Grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && _grid.Columns[e.ColumnIndex] is DataGridViewButtonColumn)
                OnButtonClick(_grid.Columns[e.ColumnIndex], e.RowIndex);
        }

        private void Grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The editing box is reused between columns, so the filter is detached first.
            e.Control.KeyPress -= DigitsOnly_KeyPress;
            if (_digitColumns.Contains(_grid.CurrentCell.OwningColumn))
                e.Control.KeyPress += DigitsOnly_KeyPress;
        }

        private static void DigitsOnly_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar));
        }

        /// <summary>
        /// A typed value the cell's property can't take (e.g. an empty counter) keeps the cell in
        /// edit.
        /// </summary>
        private void Grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if ((e.Context & DataGridViewDataErrorContexts.Commit) != 0 && e.ColumnIndex >= 0)
                MessageBox.Show(string.Format(Resources.PleaseEnterValid, _grid.Columns[e.ColumnIndex].HeaderText),
                    Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        #endregion
    }
}
