using System;
using System.ComponentModel;

namespace Obmelor.SYLATO
{
    // SKELETON
    public class SingleTimerGridPresenter : ConfigurationPresenter
    {
        public class GridModelView { public BindingList<TimerRange> NestedTimers = new BindingList<TimerRange>(); }
        public GridModelView ModelView = new GridModelView();
        public event EventHandler DataChangedAfterRead;
        public string Appendix { get; private set; }
        public bool TimersMerged { get; set; }
        public SingleTimerGridPresenter(DeviceConfiguration model, SingleTimerGridView view, string appendix) : base(model, view) { Appendix = appendix; if (DataChangedAfterRead != null) DataChangedAfterRead(this, null); }
        public void ApplyTimerModeState(int mode) { }
        public void SetConflictTimerList(BindingList<TimerRange> list) { }
    }
}
