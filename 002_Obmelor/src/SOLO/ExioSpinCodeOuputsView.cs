using System.Windows.Forms;

namespace Obmelor.SOLO
{
    // SKELETON
    public class ExioSpinCodeOuputsView : Form
    {
        public ExioSpinCodeOuputsView(DeviceConfiguration model, int codeNumber, string[] modules) { }
    }
}
