using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Obmelor.SYLATO;

namespace Obmelor.SYLATO
{
    // SKELETON: replaced by the full view.
    public class ExtendedModuleViewTabs : UserControl, IConfigurationControl
    {
        private readonly List<BindingSource> _bindings = new List<BindingSource>();
        public ExtendedModuleViewTabs(DeviceConfiguration model, string appendix, string[] modules) { }

        public string TabName { get { return "ExtendedModuleViewTabs"; } }
        public IList<BindingSource> Bindings { get { return _bindings.AsReadOnly(); } }
        public void RefreshView() { Refresh(); }
        public ConfigurationModelView CreateModelView(IList<ConfigurationData> model) { return null; }
    }
}
