using System;
using System.Collections.Generic;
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
            // What the controls hold goes to the data first: a value still in its box, which
            // nothing validated because a tool-bar or menu click takes no focus.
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
            ForEachBoundValue(_view as Control, TakeTypedNumber);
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
            if (control == null)
                return;
            foreach (Binding binding in control.DataBindings)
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
            foreach (Control child in control.Controls)
                ForEachBoundValue(child, readOrWrite);
        }

        /// <summary>
        /// Takes a control's value into the data, a number box's typed text first.
        /// </summary>
        private static void WriteValue(Binding binding)
        {
            TakeTypedNumber(binding);
            binding.WriteValue();
        }

        /// <summary>
        /// Mono's number box leaves the first edit after a value was shown as text alone; the
        /// text becomes the box's value.
        /// </summary>
        private static void TakeTypedNumber(Binding binding)
        {
            NumericUpDown number = binding.Control as NumericUpDown;
            decimal typed;
            if (number != null && decimal.TryParse(number.Text, out typed))
                number.Value = Math.Max(number.Minimum, Math.Min(number.Maximum, typed));
        }

        public virtual IEnumerable<string> GetConfigParameterNames(params object[] args)
        {
            return _modelView.GetConfigParameterNames(args);
        }
    }
}
