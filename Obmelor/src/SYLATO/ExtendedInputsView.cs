using System.Collections.Generic;
using System.Windows.Forms;
using Obmelor.Properties;

namespace Obmelor.SYLATO
{
    /// <summary>
    /// The inputs page of one extension module: its presenter puts inputs 1..4 in a 2x2 grid.
    /// </summary>
    public class ExtendedInputsView : ExtendedViewBase
    {
        private readonly string _appendix;
        private readonly ExtendedInputsPresenter _presenter;

        public ExtendedInputsView(DeviceConfiguration model, string appendix)
        {
            _appendix = appendix;
            TableLayoutPanel panel = ViewLayout.Quarters();
            Controls.Add(panel);
            _presenter = new ExtendedInputsPresenter(model, appendix, this, panel);
        }

        public override string TabName
        {
            get { return Resources.Inputs; }
        }

        /// <summary>
        /// The module's model view (the presenter expects it), which also resets the inputs.
        /// </summary>
        public override ConfigurationModelView CreateModelView(IList<ConfigurationData> model)
        {
            return new SingleExtendedModuleModelView(model, _appendix);
        }
    }
}
