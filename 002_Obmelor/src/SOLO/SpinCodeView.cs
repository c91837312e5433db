using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Obmelor.SYLATO;

namespace Obmelor.SOLO
{
    // SKELETON: replaced by the full view.
    public class SpinCodeView : UserControl, IConfigurationControl
    {
        private readonly List<BindingSource> _bindings = new List<BindingSource>();
        public SpinCodeView(DeviceConfiguration model, int spinCount, int outputsCount) { }

        public string TabName { get { return "SpinCodeView"; } }
        public IList<BindingSource> Bindings { get { return _bindings.AsReadOnly(); } }
        public void RefreshView() { Refresh(); }
        public ConfigurationModelView CreateModelView(IList<ConfigurationData> model) { return null; }
    }
}
