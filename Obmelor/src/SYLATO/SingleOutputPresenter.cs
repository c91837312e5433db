/*
 * Presenter for a single-output view: when the device model reports a data change, it runs the
 * base handling and then has the model view raise its post-change notification on the view's UI
 * thread.
 */
using System;
using System.Windows.Forms;

namespace Obmelor.SYLATO
{
    public class SingleOutputPresenter : ConfigurationPresenter
    {
        private SingleOutputView _singleOutputView;

        public SingleOutputModelView ModelView { get { return _modelView as SingleOutputModelView; } }

        public SingleOutputPresenter(DeviceConfiguration model, SingleOutputView view)
            : base(model, view)
        {
            _singleOutputView = view;
        }

        protected override void model_DataChanged(object sender, EventArgs e)
        {
            base.model_DataChanged(sender, e);

            if (_singleOutputView.InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has run the notification.
                _singleOutputView.Invoke(new MethodInvoker(() => { ModelView.NotifyAfterConfigurationChange(); }));
            }
            else
            {
                ModelView.NotifyAfterConfigurationChange();
            }
        }
    }
}
