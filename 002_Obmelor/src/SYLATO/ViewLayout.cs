using System;
using System.Windows.Forms;

namespace Obmelor.SYLATO
{
    /// <summary>
    /// Builds the plain self-sizing layouts of the code-only tabs.
    /// </summary>
    internal static class ViewLayout
    {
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
        /// Puts control into a new last row of table, at column; span columns wide.
        /// </summary>
        public static void AddToNewRow(TableLayoutPanel table, Control control, int column = 0, int span = 1)
        {
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            table.RowCount = table.RowStyles.Count;
            table.Controls.Add(control, column, table.RowCount - 1);
            table.SetColumnSpan(control, span);
        }

        /// <summary>
        /// Adds a row of a label and its control to a two-column table.
        /// </summary>
        public static void AddRow(TableLayoutPanel table, string label, Control control)
        {
            AddToNewRow(table, Label(label));
            table.Controls.Add(control, 1, table.RowCount - 1);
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

        public static ComboBox ComboBox(BindingSource source, string property)
        {
            var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Description", MinimumSize = new System.Drawing.Size(220, 0) };
            combo.DataBindings.Add("SelectedItem", source, property, true, DataSourceUpdateMode.OnPropertyChanged);
            return combo;
        }
    }
}
