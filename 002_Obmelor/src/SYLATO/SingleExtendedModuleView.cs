using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Obmelor.SYLATO;

namespace Obmelor.SYLATO
{
    // SKELETON: replaced by the full view.
    public class SingleExtendedModuleView : UserControl, IConfigurationControl
    {
        private readonly List<BindingSource> _bindings = new List<BindingSource>();
        public SingleExtendedModuleView(DeviceConfiguration model, string appendix) { }

        public string TabName { get { return "SingleExtendedModuleView"; } }
        public IList<BindingSource> Bindings { get { return _bindings.AsReadOnly(); } }
        public void RefreshView() { Refresh(); }
        public ConfigurationModelView CreateModelView(IList<ConfigurationData> model) { return null; }
    }
}
