using System.Collections.Generic;

namespace Obmelor.SYLATO
{
    /// <summary>
    /// The miscellaneous settings: the self-updating clock (UDC), which the intercom button pages
    /// and the SOLO keypad PIN page read through Instance.
    /// </summary>
    public class MiscModelView : ConfigurationModelView
    {
        private SimpleConfigurationData _selfUpdatingClock;

        /// <summary>
        /// The model view created last, null until one is.
        /// </summary>
        public static MiscModelView Instance { get; private set; }

        public MiscModelView(IList<ConfigurationData> modelData)
            : base(modelData)
        {
            Instance = this;
        }

        /// <summary>
        /// UDC: empty means the clock is off; the pages that use it treat any other value as on.
        /// </summary>
        public ConfigurationData SelfUpdatingClock
        {
            get { return _selfUpdatingClock; }
        }

        public string SelfUpdatingClockValue
        {
            get { return _selfUpdatingClock.Value; }
            set { SetStringProperty("SelfUpdatingClockValue", _selfUpdatingClock, value == null ? "" : value.Trim()); }
        }

        public override void ResetToDefaultData()
        {
            SelfUpdatingClockValue = "";
        }

        protected override void CreateData(params object[] args)
        {
            CreateAndAddConfigurationEntry(out _selfUpdatingClock, "UDC", "", "");
        }

        public override IEnumerable<string> GetConfigParameterNames(params object[] args)
        {
            return new[] { _selfUpdatingClock.Name };
        }
    }
}
