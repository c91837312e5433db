using System;
using System.Drawing;
using System.Windows.Forms;
using Obmelor.Properties;

namespace Obmelor.SYLATO
{
    /// <summary>
    /// Builds the plain code-only layouts of the tabs and dialogs: a page of stacked groups,
    /// self-sizing tables and flows, label/control rows, controls bound to a model view's property,
    /// grids and their columns, and a dialog's frame and OK/Cancel buttons.
    /// </summary>
    public static class ViewLayout
    {
        /// <summary>
        /// A one-column table that fills the view; the groups added to it stack from the top, and
        /// the view scrolls when they don't fit.
        /// </summary>
        public static TableLayoutPanel CreatePage(UserControl view)
        {
            var page = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, AutoScroll = true, Padding = new Padding(6) };
            page.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            view.Controls.Add(page);
            return page;
        }

        /// <summary>
        /// Adds a control as the next row of the page; a filling row takes the height left over.
        /// </summary>
        public static void AddToPage(TableLayoutPanel page, Control control, bool fill = false)
        {
            page.RowStyles.Add(fill ? new RowStyle(SizeType.Percent, 100) : new RowStyle(SizeType.AutoSize));
            page.Controls.Add(control, 0, page.RowStyles.Count - 1);
        }

        /// <summary>
        /// A titled group whose content is a two-column table of label/control rows (see AddRow).
        /// </summary>
        public static GroupBox CreateGroup(string title, out TableLayoutPanel rows)
        {
            var group = new GroupBox { Text = title, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Anchor = AnchorStyles.Left | AnchorStyles.Top };
            rows = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Location = new Point(6, 19) };
            group.Controls.Add(rows);
            return group;
        }

        /// <summary>
        /// Adds a row of a label and its control to a two-column table.
        /// </summary>
        public static void AddRow(TableLayoutPanel table, string label, Control control)
        {
            AddToNewRow(table, Label(label));
            table.Controls.Add(control, 1, table.RowCount - 1);
        }

        /// <summary>
        /// A drop-down list whose selected option (a ConfigurationData, shown by its Description) is
        /// the property; its DataSource is set later, before the source gets the model view.
        /// </summary>
        public static ComboBox BoundCombo(BindingSource source, string property)
        {
            var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Description", Width = 260 };
            combo.DataBindings.Add("SelectedItem", source, property, true, DataSourceUpdateMode.OnPropertyChanged);
            return combo;
        }

        public static NumericUpDown BoundNumber(BindingSource source, string property, int min, int max)
        {
            var number = new NumericUpDown { Minimum = min, Maximum = max, Width = 80 };
            number.DataBindings.Add("Value", source, property, true, DataSourceUpdateMode.OnPropertyChanged);
            return number;
        }

        public static TextBox BoundText(BindingSource source, string property, int width = 160)
        {
            var text = new TextBox { Width = width };
            text.DataBindings.Add("Text", source, property, true, DataSourceUpdateMode.OnPropertyChanged);
            return text;
        }

        /// <summary>
        /// A grid of the source's rows with only the columns added to it; ticks and drop-down
        /// choices reach the row at once, not when the cell is left. Its columns are as wide as
        /// their cells, or with fill share the grid's width by their weights.
        /// </summary>
        public static DataGridView CreateGrid(BindingSource source, bool fill = false)
        {
            var grid = new DataGridView
            {
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                RowHeadersVisible = false,
                Dock = DockStyle.Fill,
                AutoSizeColumnsMode = fill ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.AllCells,
                BackgroundColor = SystemColors.Window,
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize,
                DataSource = source
            };
            // A tick is committed where the grid reports it: as a dirty cell (.NET) or only as a
            // content click (Mono, which raises no dirty state for check boxes).
            grid.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (!grid.IsCurrentCellDirty || grid.CurrentCell is DataGridViewTextBoxCell)
                    return;
                if (grid.CurrentCell is DataGridViewCheckBoxCell)
                    CommitCheckBox(grid, source, () => grid.CommitEdit(DataGridViewDataErrorContexts.Commit));
                else
                    grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
            grid.CellContentClick += (s, e) =>
            {
                if (grid.IsCurrentCellInEditMode && grid.CurrentCell is DataGridViewCheckBoxCell)
                    CommitCheckBox(grid, source, () => grid.EndEdit());
            };
            return grid;
        }

        /// <summary>
        /// The row's change events wait until the commit is over: Mono's grid, told of a change
        /// while it commits, pushes the value again, without end when the item reports every set.
        /// </summary>
        private static void CommitCheckBox(DataGridView grid, BindingSource source, Action commit)
        {
            int row = grid.CurrentCell.RowIndex;
            source.RaiseListChangedEvents = false;
            try
            {
                commit();
            }
            finally
            {
                source.RaiseListChangedEvents = true;
            }
            if (row < source.Count)
                source.ResetItem(row);
        }

        /// <summary>
        /// A column named after its property, as wide as its cells, or of a fixed width when one
        /// is given; in a filling grid weight is its share of the width.
        /// </summary>
        public static void AddTextColumn(DataGridView grid, string property, string header, bool readOnly = false, int width = 0, float weight = 100)
        {
            var column = new DataGridViewTextBoxColumn { Name = property, DataPropertyName = property, HeaderText = header, ReadOnly = readOnly,
                                                         FillWeight = weight, SortMode = DataGridViewColumnSortMode.NotSortable };
            if (width > 0)
            {
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                column.Width = width;
            }
            grid.Columns.Add(column);
        }

        public static void AddCheckColumn(DataGridView grid, string property, string header, float weight = 60)
        {
            grid.Columns.Add(new DataGridViewCheckBoxColumn { Name = property, DataPropertyName = property, HeaderText = header, FillWeight = weight });
        }

        /// <summary>
        /// A column of buttons that all show text; its clicks are told apart by name.
        /// </summary>
        public static void AddButtonColumn(DataGridView grid, string name, string header, string text, float weight = 60)
        {
            grid.Columns.Add(new DataGridViewButtonColumn { Name = name, HeaderText = header, Text = text, UseColumnTextForButtonValue = true, FillWeight = weight });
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
        /// A grid that grows to fit its controls; every column and row takes the size of its
        /// controls.
        /// </summary>
        public static TableLayoutPanel Table(int columns)
        {
            var table = new TableLayoutPanel
            {
                ColumnCount = columns,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Padding = new Padding(3)
            };
            for (int i = 0; i < columns; i++)
                table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            return table;
        }

        /// <summary>
        /// A 2x2 table of equal cells that fills its parent, for four inputs or outputs.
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

        /// <summary>
        /// A panel that sizes itself to controls, laid out in one line in direction.
        /// </summary>
        public static FlowLayoutPanel Flow(FlowDirection direction, params Control[] controls)
        {
            var flow = new FlowLayoutPanel { FlowDirection = direction, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false };
            flow.Controls.AddRange(controls);
            return flow;
        }

        /// <summary>
        /// Puts control into a new last row of table, at column; span columns wide.
        /// </summary>
        public static void AddToNewRow(TableLayoutPanel table, Control control, int column = 0, int span = 1)
        {
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            table.RowCount = table.RowStyles.Count;
            table.Controls.Add(control, column, table.RowCount - 1);
            table.SetColumnSpan(control, span);
        }

        public static Label Label(string text)
        {
            return new Label { Text = text, AutoSize = true, Anchor = AnchorStyles.Left, Margin = new Padding(3, 6, 3, 3) };
        }

        /// <summary>
        /// A titled group around content, sized to fit it unless fill is set.
        /// </summary>
        public static GroupBox Group(string text, Control content, bool fill = false)
        {
            var group = new GroupBox { Text = text, Padding = new Padding(6) };
            if (fill)
                group.Dock = DockStyle.Fill;
            Fit(group, content);
            return group;
        }

        /// <summary>
        /// Puts content into group and sizes the group to it (a group box does not size itself).
        /// </summary>
        public static void Fit(GroupBox group, Control content)
        {
            System.Drawing.Size size = content.PreferredSize;
            content.Dock = DockStyle.Fill;
            group.Controls.Add(content);
            group.Size = new System.Drawing.Size(size.Width + group.Padding.Horizontal + 6,
                                                 size.Height + group.Padding.Vertical + group.Font.Height + 6);
        }

        /// <summary>
        /// Adds a check box across both columns of a two-column table.
        /// </summary>
        public static void AddCheckBox(TableLayoutPanel table, string text, BindingSource source, string property)
        {
            var check = new CheckBox { Text = text, AutoSize = true };
            check.DataBindings.Add("Checked", source, property, true, DataSourceUpdateMode.OnPropertyChanged);
            AddToNewRow(table, check, 0, 2);
        }

        public static Button Button(string text, Action click)
        {
            var button = new Button { Text = text, AutoSize = true, UseVisualStyleBackColor = true };
            button.Click += (s, e) => click();
            return button;
        }

        /// <summary>
        /// A fixed dialog titled title, centred on its owner.
        /// </summary>
        public static void SetUpDialog(Form form, string title)
        {
            form.Text = title;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterParent;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.ShowIcon = false;
            form.ShowInTaskbar = false;
        }

        /// <summary>
        /// The form's OK and Cancel buttons (Enter and Esc), right-aligned in a panel.
        /// </summary>
        public static FlowLayoutPanel CreateOkCancel(Form form, DockStyle dock)
        {
            var ok = new Button { Text = Resources.OK, DialogResult = DialogResult.OK, AutoSize = true };
            var cancel = new Button { Text = Resources.Cancel, DialogResult = DialogResult.Cancel, AutoSize = true };
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            FlowLayoutPanel buttons = Flow(FlowDirection.RightToLeft, cancel, ok);
            buttons.Dock = dock;
            return buttons;
        }
    }
}
