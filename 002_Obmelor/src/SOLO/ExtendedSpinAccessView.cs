using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Obmelor.SYLATO;

namespace Obmelor.SOLO
{
    // SKELETON: replaced by the full view.
    public class ExtendedSpinAccessView : UserControl, IConfigurationControl
    {
        private readonly List<BindingSource> _bindings = new List<BindingSource>();
        public ExtendedSpinAccessView(DeviceConfiguration model, int spinCount) { }

        public string TabName { get { return "ExtendedSpinAccessView"; } }
        public IList<BindingSource> Bindings { get { return _bindings.AsReadOnly(); } }
        public void RefreshView() { Refresh(); }
        public ConfigurationModelView CreateModelView(IList<ConfigurationData> model) { return null; }
        public void SetAccessCellsEnabled(bool timeEnabled, bool counterEnabled, int row) { }
    }
}
