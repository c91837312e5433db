/*
 * Builds the miscellaneous tab: one text box bound to the self-updating clock value of a
 * MiscModelView, and optionally the remote read and send group beside it. The binding source holds
 * only a type until CreateModelView makes the model view, which also becomes the static instance
 * other pages read.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Obmelor.Properties;

namespace Obmelor.SYLATO
{
    /// <summary>
    /// The miscellaneous settings tab: the self-updating clock.
    /// </summary>
    public class MiscView : UserControl, IConfigurationControl
    {
        private readonly List<BindingSource> _bindings = new List<BindingSource>();
        private readonly BindingSource _bindingSource = new BindingSource { DataSource = typeof(MiscModelView) };
        private readonly ConfigurationPresenter _presenter;
        private MiscModelView _modelView;

        /// <summary>
        /// Every caller passes true; showRemote says whether the tab offers the remote (SMS) read
        /// and send of these settings.
        /// </summary>
        public MiscView(DeviceConfiguration model, bool showRemote)
        {
            var clock = new TextBox { Width = 220 };
            // Written back on validation, that is when the box is left, not on each keystroke; the
            // model view trims it then.
            clock.DataBindings.Add("Text", _bindingSource, "SelfUpdatingClockValue", true, DataSourceUpdateMode.OnValidation);
            var settings = ViewLayout.Table(2);
            ViewLayout.AddRow(settings, Resources.SelfUpdatingClock, clock);

            var layout = ViewLayout.Table(2);
            ViewLayout.AddToNewRow(layout, ViewLayout.Group(Resources.Misc, settings));
            if (showRemote)
                layout.Controls.Add(new RemoteReadSendBox(ConfigRequestCommand.MISC, "UDC", () => _modelView.GetConfigParameterNames()), 1, 0);
            Controls.Add(layout);

            _bindings.Add(_bindingSource);
            _presenter = new ConfigurationPresenter(model, this);
        }

        public string TabName
        {
            get { return Resources.Misc; }
        }

        public IList<BindingSource> Bindings
        {
            get { return _bindings.AsReadOnly(); }
        }

        public void RefreshView()
        {
            Refresh();
        }

        public ConfigurationModelView CreateModelView(IList<ConfigurationData> model)
        {
            // Replaces any earlier model view.
            _modelView = new MiscModelView(model);
            _bindingSource.DataSource = _modelView;
            return _modelView;
        }
    }
}
