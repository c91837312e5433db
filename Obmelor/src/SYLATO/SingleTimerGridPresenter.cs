using System;
using System.ComponentModel;

namespace Obmelor.SYLATO
{
    /// <summary>
    /// Presenter of one timer's ranges for one kind of day (SingleTimerGridModelView).
    /// </summary>
    public class SingleTimerGridPresenter : ConfigurationPresenter
    {
        private BindingList<TimerRange> _conflictTimers;
        private bool _timersMerged;

        public SingleTimerGridPresenter(DeviceConfiguration model, SingleTimerGridView view, string appendix)
            : base(model, view)
        {
            Appendix = appendix;
        }

        /// <summary>
        /// Raised when loaded or read data changed this grid's ranges.
        /// </summary>
        public event EventHandler DataChangedAfterRead;

        /// <summary>
        /// DAY, MON..SUN or HOL.
        /// </summary>
        public string Appendix { get; private set; }

        public SingleTimerGridModelView ModelView
        {
            get { return _modelView as SingleTimerGridModelView; }
        }

        /// <summary>
        /// Set while both timers switch the same output; their ranges then must not overlap.
        /// </summary>
        public bool TimersMerged
        {
            set
            {
                _timersMerged = value;
                _view.RefreshView();
            }
        }

        /// <summary>
        /// The other timer's ranges for the same kind of day; null when there are none to check.
        /// </summary>
        public void SetConflictTimerList(BindingList<TimerRange> timers)
        {
            _conflictTimers = timers;
            _view.RefreshView();
        }

        /// <summary>
        /// Whether range overlaps one of the other timer's while the timers are merged.
        /// </summary>
        public bool IsInConflict(TimerRange range)
        {
            return _timersMerged && _conflictTimers != null && SingleTimerGridModelView.Overlaps(range, _conflictTimers);
        }

        /// <summary>
        /// The grid can be edited only while its kind of day is in use for the timer mode.
        /// </summary>
        public void ApplyTimerModeState(int mode)
        {
            ((SingleTimerGridView)_view).Enabled = IsUsedInMode(Appendix, mode);
        }

        /// <summary>
        /// Day mode (0) uses DAY, week mode (1) MON..SUN; HOL is used in both.
        /// </summary>
        public static bool IsUsedInMode(string appendix, int mode)
        {
            return appendix == "HOL" || (appendix == "DAY") == (mode == 0);
        }

        protected override void model_DataChanged(object sender, EventArgs e)
        {
            bool changed = ModelView.LoadTimers();
            base.model_DataChanged(sender, e);
            if (changed && DataChangedAfterRead != null)
                DataChangedAfterRead(this, EventArgs.Empty);
        }
    }
}
