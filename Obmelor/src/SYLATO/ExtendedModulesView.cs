using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Obmelor.Properties;

namespace Obmelor.SYLATO
{
    /// <summary>
    /// The extension modules page: one tab per connected module ("A".."D"), each filled by the
    /// presenter with that module's ExtendedModuleViewTabs.
    /// </summary>
    public class ExtendedModulesView : ExtendedViewBase
    {
        private readonly TabControl _tabControl = new TabControl { Dock = DockStyle.Fill };
        private readonly ExtendedModulesPresenter _presenter;

        public ExtendedModulesView(DeviceConfiguration model, string[] modules)
        {
            Controls.Add(_tabControl);
            _presenter = new ExtendedModulesPresenter(model, this, modules);
        }

        public override string TabName
        {
            get { return Resources.ExtensionModules; }
        }

        public override ConfigurationModelView CreateModelView(IList<ConfigurationData> model)
        {
            return new ContainerModelView(model);
        }

        /// <summary>
        /// Adds one tab per module, in the order given, and returns them.
        /// </summary>
        public TabPage[] CreateTabs(string[] modules)
        {
            TabPage[] pages = modules.Select(m => new TabPage(string.Format(Resources.ModuleName, m))).ToArray();
            _tabControl.TabPages.AddRange(pages);
            return pages;
        }
    }
}
