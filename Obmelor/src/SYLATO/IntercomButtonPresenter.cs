/*
 * Drives one intercom button view and redraws it whenever the parent intercom model view reports a
 * change to SelfUpdatingClockEnabled.
 */
using System;
using System.ComponentModel;

namespace Obmelor.SYLATO
{
    public class IntercomButtonPresenter : ConfigurationPresenter
    {
        private IntercomModelView _interMV;
        public IntercomButtonPresenter(IntercomPresenter intercomPresenter, IntercomButtonView view)
            : base(intercomPresenter.Model,view)
        {
            _interMV = intercomPresenter.ModelView;
            intercomPresenter.ModelView.PropertyChanged+=new PropertyChangedEventHandler(IntercomModelView_PropertyChanged);
        }

        private void IntercomModelView_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only this property name triggers a refresh; the cast needs _view to be an
            // IntercomButtonView, or it throws InvalidCastException.
            if (String.Equals(e.PropertyName, "SelfUpdatingClockEnabled"))
            {
                ((IntercomButtonView)_view).RefreshButton();
            }
        }

        public string RequestedTabName
        {
            set
            {
                // Set-only: each assignment appends to the list, so values add up rather than
                // replace one another.
                _requestedTabName.Add(value);
            }
        }
        
    }
}
