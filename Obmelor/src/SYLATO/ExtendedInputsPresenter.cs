/*
 * Places one SingleExtendedInputView per extended input into a two-by-two table, each built from
 * the device configuration and the module appendix. The base presenter is tied to the outer view.
 */
using System.Windows.Forms;

namespace Obmelor.SYLATO
{
    public class ExtendedInputsPresenter : ConfigurationPresenter
    {
        private SingleExtendedModuleModelView ModelView
        {
            get { return _modelView as SingleExtendedModuleModelView; }
        }
        
        public ExtendedInputsPresenter(DeviceConfiguration modelConfig, string appendix, ExtendedInputsView view, TableLayoutPanel container) : base(modelConfig, view)
        {
            // The arguments are column then row, so inputs 1 and 2 fill the top row and inputs 3
            // and 4 the bottom row.
            container.Controls.Add(
                new SingleExtendedInputView(modelConfig, 1, appendix){Dock = DockStyle.Fill}, 0, 0);
            container.Controls.Add(
                new SingleExtendedInputView(modelConfig, 2, appendix){Dock = DockStyle.Fill}, 1, 0);
            container.Controls.Add(
                new SingleExtendedInputView(modelConfig, 3, appendix){Dock = DockStyle.Fill}, 0, 1);
            container.Controls.Add(
                new SingleExtendedInputView(modelConfig, 4, appendix){Dock = DockStyle.Fill}, 1, 1);
        }
    }
}
