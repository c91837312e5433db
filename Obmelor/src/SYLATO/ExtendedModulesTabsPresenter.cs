/*
 * Fills four tab pages for one extension module, identified by its appendix. The settings,
 * outputs, inputs and alarm settings views go onto pages 0 to 3 in that fixed order.
 */
using Obmelor.Properties;
using System.Windows.Forms;

namespace Obmelor.SYLATO
{
    public class ExtendedModulesTabsPresenter : ConfigurationPresenter
    {
        private static string[] _appendixes = new string[] { "Settings", "Outputs", "Inputs", "Alarm settings" };

        public ExtendedModulesTabsPresenter(DeviceConfiguration model, string appendix, ExtendedModuleViewTabs view, string[] connectedModules, params TabPage[] pages)
            : base(model, view)
        {
            // The pages array needs at least four entries, or the indexing throws. Only the alarm
            // view also receives the connected modules.
            pages[0].Controls.Add(new SingleExtendedModuleView(model, appendix) { Dock = DockStyle.Fill });
            pages[1].Controls.Add(new ExtendedOutputsView(model, appendix) { Dock = DockStyle.Fill });
            pages[2].Controls.Add(new ExtendedInputsView(model, appendix) { Dock = DockStyle.Fill });
            pages[3].Controls.Add(new ExioAlarmSettingsView(model, appendix, connectedModules) { Dock = DockStyle.Fill });
        }
    }
}
