using System.Collections.Generic;
using System.Windows.Forms;

namespace Obmelor.SYLATO
{
    // SKELETON
    public class ExtendedModulesWindow : Form
    {
        public ExtendedModulesWindow(IList<ConfigurationData> modelData, string paramName, int number, string[] modules) { }
    }
}
