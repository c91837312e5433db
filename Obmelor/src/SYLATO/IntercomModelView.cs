using System.Collections.Generic;

namespace Obmelor.SYLATO
{
    /// <summary>
    /// The SYLATO2 intercom settings: the same entries as the SOLO intercom (MIC, SPK, LOT, MUT,
    /// BUZ), so it is the SOLO model view under the SYLATO name the button views use.
    /// </summary>
    public class IntercomModelView : SOLO.IntercomModelView
    {
        public IntercomModelView(IList<ConfigurationData> modelData)
            : base(modelData)
        {
        }
    }
}
