using System.Collections.Generic;
using System.Windows.Forms;
using Obmelor.Properties;

namespace Obmelor.SYLATO
{
    /// <summary>
    /// The settings page of one extension module (IO{appendix} slot 0: whether it is installed).
    /// </summary>
    public class SingleExtendedModuleView : ExtendedViewBase
    {
        private readonly string _appendix;
        /// <summary>
        /// Untyped, because the check box is bound only in CreateModelView, once a model view
        /// exists.
        /// </summary>
        private readonly BindingSource _source = new BindingSource();
        private readonly CheckBox _checkInstalled = new CheckBox { Text = Resources.ModuleInstalled, AutoSize = true };
        private readonly ConfigurationPresenter _presenter;

        public SingleExtendedModuleView(DeviceConfiguration model, string appendix)
        {
            _appendix = appendix;
            // The group title carries the appendix, so each module's page names its own module.
            GroupBox group = ViewLayout.Group(string.Format(Resources.ModuleName, appendix), ViewLayout.Flow(FlowDirection.TopDown, _checkInstalled));
            group.Dock = DockStyle.Top;
            Controls.Add(group);
            _bindings.Add(_source);
            _presenter = new ConfigurationPresenter(model, this);
        }

        public override string TabName
        {
            get { return Resources.Settings; }
        }

        public override ConfigurationModelView CreateModelView(IList<ConfigurationData> model)
        {
            var modelView = new SingleExtendedModuleModelView(model, _appendix);
            _source.DataSource = modelView;
            // OnPropertyChanged writes every click through at once instead of waiting for
            // validation.
            _checkInstalled.DataBindings.Add("Checked", _source, "ModuleInstalled", true, DataSourceUpdateMode.OnPropertyChanged);
            return modelView;
        }
    }
}
