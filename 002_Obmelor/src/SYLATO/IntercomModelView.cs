using System.Collections.Generic;

namespace Obmelor.SYLATO
{
    // SKELETON
    public class IntercomModelView : ConfigurationModelView
    {
        public IntercomModelView(IList<ConfigurationData> modelData) : base(modelData) { }
        protected override void CreateData(params object[] args) { }
        public void RefreshButtons() { OnPropertyChanged("SelfUpdatingClockEnabled"); }
    }
}
