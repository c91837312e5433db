using System.Collections.Generic;

namespace Obmelor.SYLATO
{
    // SKELETON
    public class SingleModuleModelView : ConfigurationModelView
    {
        public int CheckedOutputs { get { return 0; } }
        public SingleModuleModelView(IList<ConfigurationData> modelData, string paramName, int number, string moduleAppendix) : base(modelData, paramName, number, moduleAppendix) { }
        protected override void CreateData(params object[] args) { }
    }
}
