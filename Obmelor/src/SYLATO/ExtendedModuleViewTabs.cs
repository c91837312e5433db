using System.Collections.Generic;
using System.Windows.Forms;
using Obmelor.Properties;

namespace Obmelor.SYLATO
{
    /// <summary>
    /// The pages of one extension module: settings, outputs, inputs and alarm settings, filled by
    /// ExtendedModulesTabsPresenter.
    /// </summary>
    public class ExtendedModuleViewTabs : ExtendedViewBase
    {
        private readonly string _appendix;
        private readonly ExtendedModulesTabsPresenter _presenter;

        /// <summary>
        /// appendix: the module ("A".."D"); modules: every connected module, for the output links.
        /// </summary>
        public ExtendedModuleViewTabs(DeviceConfiguration model, string appendix, string[] modules)
        {
            _appendix = appendix;
            TabPage[] pages =
            {
                new TabPage(Resources.Settings),
                new TabPage(Resources.Outputs),
                new TabPage(Resources.Inputs),
                new TabPage(Resources.AlarmSettings)
            };
            var tabControl = new TabControl { Dock = DockStyle.Fill };
            tabControl.TabPages.AddRange(pages);
            Controls.Add(tabControl);
            _presenter = new ExtendedModulesTabsPresenter(model, appendix, this, modules, pages);
        }

        public override string TabName
        {
            get { return string.Format(Resources.ModuleName, _appendix); }
        }

        public override ConfigurationModelView CreateModelView(IList<ConfigurationData> model)
        {
            return new ContainerModelView(model);
        }
    }
}
