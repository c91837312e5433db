using System;
using System.Drawing;
using System.Windows.Forms;

namespace Obmelor.SYLATO
{
    /// <summary>
    /// Builds the controls of the extended (EXIO) views in code: data-bound grids, and groups,
    /// labels, buttons and panels laid out without fixed positions.
    /// </summary>
    internal static class ViewBuilder
    {
        /// <summary>
        /// A grid over dataSource whose columns fill its width; rows are neither added nor deleted
        /// by the user, and a tick in a check box column reaches the data at once.
        /// </summary>
        public static DataGridView Grid(BindingSource dataSource, params DataGridViewColumn[] columns)
        {
            var grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize,
                SelectionMode = DataGridViewSelectionMode.CellSelect,
                MultiSelect = false,
                BackgroundColor = SystemColors.Window
            };
            grid.Columns.AddRange(columns);
            grid.DataSource = dataSource;
            grid.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // A tick is committed at once, where the grid reports it: as a dirty cell (.NET) or only
            // as a content click (Mono, which raises no dirty state for check boxes).
            grid.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (grid.IsCurrentCellDirty && grid.CurrentCell is DataGridViewCheckBoxCell)
                    CommitCheckBox(grid, dataSource, () => grid.CommitEdit(DataGridViewDataErrorContexts.Commit));
            };
            grid.CellContentClick += (s, e) =>
            {
                if (grid.IsCurrentCellInEditMode && grid.CurrentCell is DataGridViewCheckBoxCell)
                    CommitCheckBox(grid, dataSource, () => grid.EndEdit());
            };
            return grid;
        }

        /// <summary>
        /// The row's change events wait until the commit is over: Mono's grid, told of a change
        /// while it commits, pushes the value again, without end when the item reports every set.
        /// </summary>
        private static void CommitCheckBox(DataGridView grid, BindingSource dataSource, Action commit)
        {
            int row = grid.CurrentCell.RowIndex;
            dataSource.RaiseListChangedEvents = false;
            try
            {
                commit();
            }
            finally
            {
                dataSource.RaiseListChangedEvents = true;
            }
            if (row < dataSource.Count)
                dataSource.ResetItem(row);
        }

        public static DataGridViewTextBoxColumn Text(string property, string header, bool readOnly = false, float weight = 100)
        {
            return new DataGridViewTextBoxColumn
            {
                Name = property,
                DataPropertyName = property,
                HeaderText = header,
                ReadOnly = readOnly,
                FillWeight = weight,
                SortMode = DataGridViewColumnSortMode.NotSortable
            };
        }

        public static DataGridViewCheckBoxColumn Check(string property, string header, float weight = 60)
        {
            return new DataGridViewCheckBoxColumn
            {
                Name = property,
                DataPropertyName = property,
                HeaderText = header,
                FillWeight = weight,
                SortMode = DataGridViewColumnSortMode.NotSortable
            };
        }

        public static DataGridViewButtonColumn ButtonColumn(string name, string header, string text, float weight = 60)
        {
            return new DataGridViewButtonColumn
            {
                Name = name,
                HeaderText = header,
                Text = text,
                UseColumnTextForButtonValue = true,
                FillWeight = weight
            };
        }

        /// <summary>
        /// Sets a property of the item bound to a row, e.g. to undo a tick the rules refuse.
        /// </summary>
        public static void SetBoundValue(DataGridView grid, int row, string property, object value)
        {
            object item = grid.Rows[row].DataBoundItem;
            System.ComponentModel.TypeDescriptor.GetProperties(item)[property].SetValue(item, value);
        }
    
        /// <summary>
        /// A two-column table of labels and their fields, filled row by row.
        /// </summary>
        public static TableLayoutPanel FieldTable(params Control[] labelsAndFields)
        {
            var table = new TableLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, ColumnCount = 2 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.RowCount = (labelsAndFields.Length + 1) / 2;
            for (int row = 0; row < table.RowCount; row++)
                table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            for (int i = 0; i < labelsAndFields.Length; i++)
                table.Controls.Add(labelsAndFields[i], i % 2, i / 2);
            return table;
        }

        public static Label Label(string text)
        {
            return new Label { Text = text, AutoSize = true, Anchor = AnchorStyles.Left };
        }

        public static FlowLayoutPanel Flow(FlowDirection direction, params Control[] controls)
        {
            var flow = new FlowLayoutPanel { FlowDirection = direction, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false };
            flow.Controls.AddRange(controls);
            return flow;
        }

        public static Button Button(string text, EventHandler click = null)
        {
            var button = new Button { Text = text, AutoSize = true, MinimumSize = new Size(90, 26) };
            if (click != null)
                button.Click += click;
            return button;
        }

        /// <summary>
        /// A group box filled by content; autoSize fits it to the content (not for a grid, which
        /// takes the room it is given).
        /// </summary>
        public static GroupBox Group(string text, Control content, bool autoSize = true)
        {
            var group = new GroupBox { Text = text, Dock = DockStyle.Fill, Padding = new Padding(6) };
            if (autoSize)
            {
                group.AutoSize = true;
                group.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            }
            content.Dock = autoSize ? DockStyle.Top : DockStyle.Fill;
            group.Controls.Add(content);
            return group;
        }
    
        /// <summary>
        /// A 2x2 table of equal cells, for four inputs or outputs.
        /// </summary>
        public static TableLayoutPanel Quarters()
        {
            var panel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 2 };
            for (int i = 0; i < 2; i++)
            {
                panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
                panel.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            }
            return panel;
        }
    }
}
