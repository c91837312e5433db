/*
 * Ties a button view to its intercom's model view. The constructor takes the intercom presenter's
 * model and model view and subscribes to its property changes, so the button is redrawn whenever
 * SelfUpdatingClockEnabled changes.
 */
using System;

namespace Obmelor.SOLO
{
    public class IntercomButtonPresenter : Obmelor.SYLATO.ConfigurationPresenter
    {
        IntercomModelView _interMV;

        public IntercomButtonPresenter(IntercomPresenter intercomPresenter, IntercomButtonView view) : base(intercomPresenter.Model, view)
        {
            _interMV = intercomPresenter.ModelView;

            intercomPresenter.ModelView.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(IntercomModelView_PropertyChanged);
        }

        private void IntercomModelView_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only this property name triggers a refresh; String.Equals compares ordinally and
            // case-sensitively.
            if (String.Equals(e.PropertyName, "SelfUpdatingClockEnabled"))
            {
                ((IntercomButtonView)_view).RefreshButton();
            }
        }

    }
}
