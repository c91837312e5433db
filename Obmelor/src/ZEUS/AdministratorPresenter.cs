/*
 * Refreshes an administration model view when the device configuration data changes, then runs the
 * base presenter's handling of the change, moving both steps onto the view's UI thread when the
 * event arrives from another thread.
 */
using Obmelor.SYLATO;
using System;
using System.Windows.Forms;

namespace Obmelor.ZEUS
{
    public class AdministratorPresenter : ConfigurationPresenter
    {
        private AdministrationModelView ModelView
        {
            get { return _modelView as AdministrationModelView; }
        }

        private AdministrationView View
        {
            get { return _view as AdministrationView; }
        }

        public AdministratorPresenter(DeviceConfiguration model, IConfigurationControl view)
            : base(model, view)
        {

        }

        protected override void model_DataChanged(object sender, System.EventArgs e)
        {
            // Invoke runs the notification and the base handler on the thread that owns the view's
            // controls, in the same order as the direct branch below.
            if (View.InvokeRequired)
            {
                View.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                {
                    ModelView.NotifyAfterConfigurationChange();
                    base.model_DataChanged(sender, e);
                }));
            }
            else
            {
                ModelView.NotifyAfterConfigurationChange();
                base.model_DataChanged(sender, e);
            }
        }
    }
}
