/*
 * Connects the device model to the intercom view and fills each supplied tab page with a button
 * view. Views are lettered from A to H, so at most eight pages are accepted.
 * GetConfigParameterNames joins the intercom model view's names with those of every button
 * presenter, which gives the full list the view sends. When the model reports a "UDC" property
 * change, the presenter tells the model view to raise its refresh notification.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Obmelor.SYLATO;
using Obmelor.Properties;

namespace Obmelor.SOLO
{
    public class IntercomPresenter : ConfigurationPresenter
    {
        /// <summary>
        /// Index i gives the letter for button i + 1, and the array length caps how many tab pages
        /// the constructor accepts.
        /// </summary>
        private static string[] _appendixes = { "A", "B", "C", "D", "E", "F", "G", "H" };
        private readonly List<IntercomButtonView> _buttonViews =
            new List<IntercomButtonView>();

        public DeviceConfiguration Model
        {
            get { return _model; }
        }

        public IntercomModelView ModelView
        {
            get { return _modelView as IntercomModelView; }
        }

        public IntercomPresenter(DeviceConfiguration model, IntercomView view, params TabPage[] tabPages)
            : base(model, view)
        {
            model.PropertyChanged += model_PropertyChanged;
            // For example, nine pages throw an ArgumentException whose message is formatted with
            // the limit 8, before any button view is created.
            if (tabPages.Length > _appendixes.Length)
            {
                String message = Resources.IntercomPresenterDoesNotSupportInitialization;
                message = String.Format(message, _appendixes.Length);
                throw new ArgumentException(message);
            }
            for (int i = 0; i < tabPages.Length; i++)
            {
                // For example, three pages give views lettered A, B and C and numbered 1, 2 and 3,
                // each docked to fill its page.
                IntercomButtonView child = new IntercomButtonView(this, _appendixes[i], i + 1) {Dock = DockStyle.Fill};
                _buttonViews.Add(child);
                tabPages[i].Controls.Add(child);
            }
        }

        public override IEnumerable<string> GetConfigParameterNames(params object[] args)
        {
            List<string> ret = new List<string>();
            // Intercom entry names come first, then each button's names in tab order.
            ret.AddRange(_modelView.GetConfigParameterNames());
            foreach (IntercomButtonView v in _buttonViews)
            {
                ret.AddRange(v.Presenter.GetConfigParameterNames());
            }
            return ret;
        }

        void model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("UDC"))
            {
                ModelView.RefreshButtons();
            }
        }
    }
}
