using System.Linq;
using System.Windows.Forms;

namespace Obmelor.Utilities
{
    /// <summary>
    /// Unbinds controls whose bound property does not exist for the device at hand (its getter
    /// throws). DataBindings.Clear alone is not enough under Mono: the removed Binding stays
    /// subscribed to its currency manager and keeps reading the property into the control.
    /// Switching both update directions off first leaves it nothing to do on either runtime.
    /// </summary>
    public static class ControlBindings
    {
        public static void Clear(params Control[] controls)
        {
            foreach (Control control in controls)
            {
                foreach (Binding binding in control.DataBindings)
                {
                    binding.ControlUpdateMode = ControlUpdateMode.Never;
                    binding.DataSourceUpdateMode = DataSourceUpdateMode.Never;
                }
                control.DataBindings.Clear();
            }
        }

        /// <summary>
        /// Binds the bindings of root and its children that never found their data. Mono binds a
        /// control only when it gets its binding context, which some controls built before they
        /// join a form never do; adding the binding again binds it.
        /// </summary>
        public static void BindUnbound(Control root)
        {
            foreach (Binding binding in root.DataBindings.Cast<Binding>().Where(b => b.BindingManagerBase == null).ToList())
            {
                root.DataBindings.Remove(binding);
                root.DataBindings.Add(binding);
            }
            foreach (Control child in root.Controls)
                BindUnbound(child);
        }
    }
}
