using System.Windows.Forms;

namespace Obmelor.Utilities
{
    // SKELETON
    public class CheckUncheckMessageBox : Form
    {
        public CheckUncheckMessageBox(string headerText) { }
    }
}
