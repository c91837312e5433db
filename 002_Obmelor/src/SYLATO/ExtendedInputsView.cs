using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Obmelor.SYLATO;

namespace Obmelor.SYLATO
{
    // SKELETON: replaced by the full view.
    public class ExtendedInputsView : UserControl, IConfigurationControl
    {
        private readonly List<BindingSource> _bindings = new List<BindingSource>();
        public ExtendedInputsView(DeviceConfiguration model, string appendix) { }

        public string TabName { get { return "ExtendedInputsView"; } }
        public IList<BindingSource> Bindings { get { return _bindings.AsReadOnly(); } }
        public void RefreshView() { Refresh(); }
        public ConfigurationModelView CreateModelView(IList<ConfigurationData> model) { return null; }
    }
}
