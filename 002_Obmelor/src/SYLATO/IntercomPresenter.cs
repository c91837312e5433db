using System.Windows.Forms;

namespace Obmelor.SYLATO
{
    // SKELETON
    public class IntercomPresenter : ConfigurationPresenter
    {
        public DeviceConfiguration Model { get { return _model; } }
        public IntercomModelView ModelView { get { return _modelView as IntercomModelView; } }
        public IntercomPresenter(DeviceConfiguration model, IntercomView view, params TabPage[] args) : base(model, view) { }
    }
}
