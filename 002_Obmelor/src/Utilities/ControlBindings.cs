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
    }
}
