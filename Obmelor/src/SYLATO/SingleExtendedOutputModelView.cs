using System.Collections.Generic;

namespace Obmelor.SYLATO
{
    /// <summary>
    /// An extension module's output: the same settings as the main unit's, in OS{n}{module}, e.g.
    /// OS3B for output 3 of module B.
    /// </summary>
    public class SingleExtendedOutputModelView : SingleOutputModelView
    {
        public SingleExtendedOutputModelView(IList<ConfigurationData> modelData, int output, string appendix)
            : base(modelData, output, appendix)
        {
        }
    }
}
