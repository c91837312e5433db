using System.Windows.Forms;

namespace Obmelor.SOLO
{
    // SKELETON
    public class LcdSettingsView : Form
    {
        public LcdSettingsView(LcdSettingsData data) { }
    }
}
