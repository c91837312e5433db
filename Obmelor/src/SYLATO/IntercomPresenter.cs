using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Obmelor.Properties;

namespace Obmelor.SYLATO
{
    /// <summary>
    /// The SYLATO2 intercom tab's presenter: it puts one IntercomButtonView (buttons A and B) on
    /// each tab page given, in order.
    /// </summary>
    public class IntercomPresenter : ConfigurationPresenter
    {
        private static readonly string[] _appendixes = { "A", "B" };
        private readonly List<IntercomButtonView> _buttonViews = new List<IntercomButtonView>();

        public DeviceConfiguration Model
        {
            get { return _model; }
        }

        public IntercomModelView ModelView
        {
            get { return _modelView as IntercomModelView; }
        }

        /// <summary>
        /// More pages than buttons throws before any button view is made.
        /// </summary>
        public IntercomPresenter(DeviceConfiguration model, IntercomView view, params TabPage[] tabPages)
            : base(model, view)
        {
            if (tabPages.Length > _appendixes.Length)
                throw new ArgumentException(string.Format(Resources.IntercomPresenterDoesNotSupportInitialization, _appendixes.Length));
            model.PropertyChanged += model_PropertyChanged;
            for (int i = 0; i < tabPages.Length; i++)
            {
                var button = new IntercomButtonView(this, _appendixes[i], i + 1) { Dock = DockStyle.Fill };
                _buttonViews.Add(button);
                tabPages[i].Controls.Add(button);
            }
        }

        /// <summary>
        /// The common settings first, then each button's, in page order.
        /// </summary>
        public override IEnumerable<string> GetConfigParameterNames(params object[] args)
        {
            var names = new List<string>(_modelView.GetConfigParameterNames());
            foreach (IntercomButtonView button in _buttonViews)
                names.AddRange(button.Presenter.GetConfigParameterNames());
            return names;
        }

        /// <summary>
        /// The buttons' time zones depend on the self-updating clock (UDC).
        /// </summary>
        private void model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("UDC"))
                ModelView.RefreshButtons();
        }
    }
}
