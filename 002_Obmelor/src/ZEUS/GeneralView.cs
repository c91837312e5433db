using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Obmelor.SYLATO;

namespace Obmelor.ZEUS
{
    // SKELETON: replaced by the full view.
    public class GeneralView : UserControl, IConfigurationControl
    {
        private readonly List<BindingSource> _bindings = new List<BindingSource>();
        public GeneralView(DeviceConfiguration model, bool fullModel, bool mcModel) { }

        public string TabName { get { return "GeneralView"; } }
        public IList<BindingSource> Bindings { get { return _bindings.AsReadOnly(); } }
        public void RefreshView() { Refresh(); }
        public ConfigurationModelView CreateModelView(IList<ConfigurationData> model) { return null; }
    }
}
