using System.Collections.Generic;
using System.Windows.Forms;
using Obmelor.Properties;

namespace Obmelor.SYLATO
{
    /// <summary>
    /// The outputs page of one extension module: its presenter puts outputs 1..4 in a 2x2 grid.
    /// </summary>
    public class ExtendedOutputsView : ExtendedViewBase
    {
        private readonly ExtendedOutputsPresenter _presenter;

        public ExtendedOutputsView(DeviceConfiguration model, string appendix)
        {
            TableLayoutPanel panel = ViewLayout.Quarters();
            Controls.Add(panel);
            _presenter = new ExtendedOutputsPresenter(model, appendix, this, panel);
        }

        public override string TabName
        {
            get { return Resources.Outputs; }
        }

        public override ConfigurationModelView CreateModelView(IList<ConfigurationData> model)
        {
            return new ContainerModelView(model);
        }
    }
}
