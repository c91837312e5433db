using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Obmelor.SYLATO;

namespace Obmelor.SYLATO
{
    // SKELETON: replaced by the full view.
    public class ExtendedUsersView : UserControl, IConfigurationControl
    {
        private readonly List<BindingSource> _bindings = new List<BindingSource>();
        public ExtendedUsersView(DeviceConfiguration model, int clips, int outputs, string[] connectedModules) { }

        public string TabName { get { return "ExtendedUsersView"; } }
        public IList<BindingSource> Bindings { get { return _bindings.AsReadOnly(); } }
        public void RefreshView() { Refresh(); }
        public ConfigurationModelView CreateModelView(IList<ConfigurationData> model) { return null; }
    }
}
