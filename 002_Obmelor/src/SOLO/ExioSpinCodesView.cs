using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Obmelor.SYLATO;

namespace Obmelor.SOLO
{
    // SKELETON: replaced by the full view.
    public class ExioSpinCodesView : UserControl, IConfigurationControl
    {
        private readonly List<BindingSource> _bindings = new List<BindingSource>();
        public ExioSpinCodesView(DeviceConfiguration model, int spinCount, string[] connectedModules) { }

        public string TabName { get { return "ExioSpinCodesView"; } }
        public IList<BindingSource> Bindings { get { return _bindings.AsReadOnly(); } }
        public void RefreshView() { Refresh(); }
        public ConfigurationModelView CreateModelView(IList<ConfigurationData> model) { return null; }
        public void SetAccessCellsEnabled(bool timeEnabled, bool counterEnabled, int row) { }
    }
}
