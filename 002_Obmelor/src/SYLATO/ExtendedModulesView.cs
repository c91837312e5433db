using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Obmelor.SYLATO;

namespace Obmelor.SYLATO
{
    // SKELETON: replaced by the full view.
    public class ExtendedModulesView : UserControl, IConfigurationControl
    {
        private readonly List<BindingSource> _bindings = new List<BindingSource>();
        public ExtendedModulesView(DeviceConfiguration model, string[] modules) { }

        public string TabName { get { return "ExtendedModulesView"; } }
        public IList<BindingSource> Bindings { get { return _bindings.AsReadOnly(); } }
        public void RefreshView() { Refresh(); }
        public ConfigurationModelView CreateModelView(IList<ConfigurationData> model) { return null; }
        public TabPage[] CreateTabs(string[] modules) { return new TabPage[0]; }
    }
}
