/*
 * Fills the extended-modules view with one tab page per connected module, each holding an
 * ExtendedModuleViewTabs built for that module and the full list.
 */
using System.Windows.Forms;
using Obmelor.Properties;

namespace Obmelor.SYLATO
{
    public class ExtendedModulesPresenter : ConfigurationPresenter
    {
        private ExtendedModulesView View { get { return _view as ExtendedModulesView; } } 

        public ExtendedModulesPresenter(DeviceConfiguration model, ExtendedModulesView view, string[] connectedModules)
            : base(model, view)
        {
            TabPage[] exModuleTabs = View.CreateTabs(connectedModules);

            // Tabs are matched to modules by index, so CreateTabs must return at least one page
            // per module.
            for (int i = 0; i < connectedModules.Length; i++)
            {
                ExtendedModuleViewTabs tabs = new ExtendedModuleViewTabs(model, connectedModules[i], connectedModules) { Dock = DockStyle.Fill };
                exModuleTabs[i].Controls.Add(tabs);
            }

        }
    }
}
