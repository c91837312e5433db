using System.Collections.Generic;

namespace Obmelor.SYLATO
{
    // SKELETON
    public class MiscModelView : ConfigurationModelView
    {
        public static MiscModelView Instance { get; private set; }
        private SimpleConfigurationData _selfUpdatingClock;
        public ConfigurationData SelfUpdatingClock { get { return _selfUpdatingClock; } }
        public MiscModelView(IList<ConfigurationData> modelData, bool b) : base(modelData, b) { Instance = this; }
        protected override void CreateData(params object[] args) { CreateAndAddConfigurationEntry(out _selfUpdatingClock, "UDC", "0"); }
    }
}
