using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace Obmelor.SYLATO
{
    public class ConfigurationPresenter
    {
        // The model and views being controlled by this presenter
        protected DeviceConfiguration _model;
        protected IConfigurationControl _view;
        protected ConfigurationModelView _modelView;
        /// <summary>
        /// Being static, this list is shared by every presenter instance.
        /// </summary>
        protected static List<string> _requestedTabName = new List<string>();

        // Create a new controlling presenter that controls the operations
        // between the specified model and view.
        public ConfigurationPresenter(DeviceConfiguration model, IConfigurationControl view)
        {
            _model = model;
            _model.DataChanged += new EventHandler(model_DataChanged);
            _model.DataChanging += new EventHandler(model_DataChanging);
            _model.DataEndEdit += new EventHandler(model_DataEndEdit);

            _view = view;
            // The model view is built from the model's data, so ResetToDefaultData and
            // GetConfigParameterNames act on that same data.
            _modelView = view.CreateModelView(model.Data);
            // Mono's drop-down tells of no change of SelectedItem, so a choice reaches the data as it
            // is made; Mono's number box may keep a typed number as text when it is left, so it is
            // taken then.
            ForEachBoundValue(_view as Control, binding =>
            {
                WriteOnChoice(binding);
                TakeTypedNumberOnLeave(binding.Control as NumericUpDown);
            });
            ForEachControl(_view as Control, MapChoiceColumns);
        }

        // Reset the database to contain original data.
        public void ResetToDefaultData()
        {
            // Pre-event
            model_DataChanging(null, null);
            // Binding sources are suspended before the reset and resumed after it, so the view
            // does not read the data halfway through the change.
            _modelView.ResetToDefaultData();
            // Post-event
            model_DataChanged(null, null);
        }

        // Handle event sent by the model that the database has had
        // its all editing is done.
        protected virtual void model_DataEndEdit(Object sender, EventArgs e)
        {
            // What the controls hold goes to the data first: a value still in its box or in a grid
            // cell being edited, which nothing validated because a tool-bar or menu click takes no
            // focus.
            ForEachControl(_view as Control, EndGridEdit);
            ForEachBoundValue(_view as Control, WriteValue);
            foreach (BindingSource b in _view.Bindings)
            {
                // Edits still pending in a binding source are committed here, before the model
                // treats editing as done.
                b.EndEdit();
            }
        }

        // Handle event sent by the model that the database is about to
        // change.
        protected virtual void model_DataChanging(Object sender, EventArgs e)
        {
            // A number typed but not yet taken is taken now, so the box shows the new data after.
            ForEachBoundValue(_view as Control, binding => TakeTypedNumber(binding.Control as NumericUpDown));
            foreach (BindingSource b in _view.Bindings)
            {
                // Each call must be matched by the ResumeBinding in model_DataChanged, otherwise
                // this source stays suspended and the view stops updating.
                b.SuspendBinding();
            }
        }

        // Handle event sent by the model indicating the database
        // changing so that we can update the view.
        protected virtual void model_DataChanged(Object sender, EventArgs e)
        {
            foreach (BindingSource b in _view.Bindings)
            {
                b.ResumeBinding();
            }

            // Resuming alone leaves Mono's bound controls showing the old values.
            ForEachBoundValue(_view as Control, binding => binding.ReadValue());
            // Refresh the view now.
            _view.RefreshView();
        }

        /// <summary>
        /// Reads or writes the values of the controls bound to this view's binding sources; a value
        /// a control refuses (outside its range) leaves that control as it was.
        /// </summary>
        private void ForEachBoundValue(Control control, Action<Binding> readOrWrite)
        {
            ForEachControl(control, each =>
            {
                foreach (Binding binding in each.DataBindings)
                {
                    if (!_view.Bindings.Contains(binding.DataSource as BindingSource))
                        continue;
                    try
                    {
                        readOrWrite(binding);
                    }
                    catch (ArgumentException)
                    {
                    }
                }
            });
        }

        private static void ForEachControl(Control control, Action<Control> action)
        {
            if (control == null)
                return;
            action(control);
            foreach (Control child in control.Controls)
                ForEachControl(child, action);
        }

        private static void WriteOnChoice(Binding binding)
        {
            ComboBox combo = binding.Control as ComboBox;
            if (combo == null || binding.PropertyName != "SelectedItem")
                return;
            combo.SelectionChangeCommitted += (s, e) => binding.WriteValue();
            // Mono's drop-down commits a choice made with the mouse alone: one made with the keys is
            // committed as the key is let go, where it is not the data's value already, so it passes
            // the view's own handlers and is then written as a mouse choice is.
            combo.KeyUp += (s, e) =>
            {
                object item = binding.BindingManagerBase.Current;
                if (!Equals(combo.SelectedItem, TypeDescriptor.GetProperties(item)[binding.BindingMemberInfo.BindingField].GetValue(item)))
                    typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(combo, new object[] { EventArgs.Empty });
            };
        }

        private static void TakeTypedNumberOnLeave(NumericUpDown number)
        {
            if (number != null)
                number.Leave += (s, e) => TakeTypedNumber(number);
        }

        /// <summary>
        /// Mono's drop-down cells of a column with a ValueMember show the cell's value instead of
        /// its item's DisplayMember, open on the first item and store the chosen item's display
        /// text: here a cell shows its item, opens on it and stores the chosen item's value.
        /// </summary>
        private void MapChoiceColumns(Control control)
        {
            DataGridView grid = control as DataGridView;
            if (grid == null || !_view.Bindings.Contains(grid.DataSource as BindingSource))
                return;
            object chosen = null;
            grid.CellFormatting += (s, e) =>
            {
                object display = MapChoice(grid, e.ColumnIndex, e.Value, false);
                if (display == null)
                    return;
                e.Value = display;
                e.FormattingApplied = true;
            };
            grid.EditingControlShowing += (s, e) =>
            {
                ComboBox combo = e.Control as ComboBox;
                if (combo != null && !string.IsNullOrEmpty(combo.ValueMember))
                    combo.SelectedValue = grid.CurrentCell.Value;
            };
            grid.CellBeginEdit += (s, e) => chosen = null;
            // The cell is validated with the chosen text before it is stored.
            grid.CellValidating += (s, e) => chosen = MapChoice(grid, e.ColumnIndex, e.FormattedValue, true);
            grid.CellEndEdit += (s, e) =>
            {
                if (chosen != null)
                    grid[e.ColumnIndex, e.RowIndex].Value = chosen;
            };
        }

        /// <summary>
        /// In a drop-down column with a ValueMember, the display text of the item whose value is
        /// value (or, fromDisplay, the value of the item whose display text it is); null for
        /// another column or no such item.
        /// </summary>
        private static object MapChoice(DataGridView grid, int column, object value, bool fromDisplay)
        {
            DataGridViewComboBoxColumn choices = column >= 0 ? grid.Columns[column] as DataGridViewComboBoxColumn : null;
            if (choices == null || string.IsNullOrEmpty(choices.ValueMember) || value == null)
                return null;
            string from = fromDisplay ? choices.DisplayMember : choices.ValueMember;
            string to = fromDisplay ? choices.ValueMember : choices.DisplayMember;
            foreach (object item in (IList)choices.DataSource)
            {
                PropertyDescriptorCollection members = TypeDescriptor.GetProperties(item);
                if (value.Equals(members[from].GetValue(item)))
                    return members[to].GetValue(item);
            }
            return null;
        }

        private static void EndGridEdit(Control control)
        {
            DataGridView grid = control as DataGridView;
            if (grid != null && grid.IsCurrentCellInEditMode)
                grid.EndEdit();
        }

        /// <summary>
        /// Takes a control's value into the data, a number box's typed text first.
        /// </summary>
        private static void WriteValue(Binding binding)
        {
            TakeTypedNumber(binding.Control as NumericUpDown);
            binding.WriteValue();
        }

        /// <summary>
        /// Mono's number box leaves the first edit after a value was shown as text alone; the
        /// text (typed, when given: the box's text read before) becomes the box's value.
        /// </summary>
        internal static void TakeTypedNumber(NumericUpDown number, string typed = null)
        {
            decimal value;
            if (number != null && decimal.TryParse(typed ?? number.Text, out value))
                number.Value = Math.Max(number.Minimum, Math.Min(number.Maximum, value));
        }

        public virtual IEnumerable<string> GetConfigParameterNames(params object[] args)
        {
            return _modelView.GetConfigParameterNames(args);
        }
    }
}
