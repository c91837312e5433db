/*
 * Places four SingleOutputView controls, numbered 1 to 4, for one extension module into a
 * two-by-two grid.
 */
using System.Windows.Forms;

namespace Obmelor.SYLATO
{
    public class ExtendedOutputsPresenter : ConfigurationPresenter
    {
        public ExtendedOutputsPresenter(DeviceConfiguration modelConfig, string appendix, ExtendedOutputsView view, TableLayoutPanel container)
            : base(modelConfig, view)
        {
            // The last two arguments are column and row: outputs 1 and 2 fill the top row, and
            // outputs 3 and 4 fill the bottom row.
            container.Controls.Add(new SingleOutputView(modelConfig, 1, "", true, appendix) { Dock = DockStyle.Fill }, 0, 0);
            container.Controls.Add(new SingleOutputView(modelConfig, 2, "", true, appendix) { Dock = DockStyle.Fill }, 1, 0);
            container.Controls.Add(new SingleOutputView(modelConfig, 3, "", true, appendix) { Dock = DockStyle.Fill }, 0, 1);
            container.Controls.Add(new SingleOutputView(modelConfig, 4, "", true, appendix) { Dock = DockStyle.Fill }, 1, 1);
        }
    }
}
