using System.Collections.Generic;

namespace Obmelor.SYLATO
{
    // SKELETON
    public class SingleExtendedOutputModelView : SingleOutputModelView
    {
        public SingleExtendedOutputModelView(IList<ConfigurationData> modelData, int output, string appendix) : base(modelData, output, appendix) { }
    }
}
