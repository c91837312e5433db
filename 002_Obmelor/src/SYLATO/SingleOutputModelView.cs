using System.Collections.Generic;

namespace Obmelor.SYLATO
{
    // SKELETON
    public class SingleOutputModelView : ConfigurationModelView
    {
        public static IEnumerable<string> OutputModes { get { return new string[0]; } }
        public string OutputMode { get; set; }
        public int PulseDuration { get; set; }
        public bool PulseDurationEnabled { get; set; }
        public bool DisableOutputByCallControlEnabled { get; set; }
        public bool OutputNormallyClosed { get; set; }
        public SingleOutputModelView(IList<ConfigurationData> modelData, int output) : base(modelData, output) { }
        protected SingleOutputModelView(IList<ConfigurationData> modelData, int output, string appendix) : base(modelData, output, appendix) { }
        protected override void CreateData(params object[] args) { }
        public void NotifyAfterConfigurationChange() { }
    }
}
