using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DeviceConnector;
using Obmelor.Properties;
using Obmelor.Utilities;

namespace Obmelor.SYLATO
{
    /// <summary>
    /// A tab's "Remote (SMS)" group: a Read and a Send button, enabled only while the main
    /// controller is in remote mode.
    /// </summary>
    public class RemoteReadSendBox : GroupBox
    {
        private readonly MainController _main = MainController.Instance as MainController;

        /// <summary>
        /// Read asks the device for request and waits for the reply that carries marker (the
        /// parameter that comes last in it); Send sends the parameters names gives at that moment.
        /// Both ask the user first.
        /// </summary>
        public RemoteReadSendBox(string request, string marker, Func<IEnumerable<string>> names)
            : this(request, () => marker, names)
        {
        }

        /// <summary>
        /// The same, with a marker that depends on the tab's state when Read is pressed.
        /// </summary>
        public RemoteReadSendBox(string request, Func<string> marker, Func<IEnumerable<string>> names)
            : this(() => Read(request, marker()), () => Send(names()))
        {
        }

        /// <summary>
        /// The buttons run read and send as they are; extra controls stand before the buttons.
        /// </summary>
        public RemoteReadSendBox(Action read, Action send, params Control[] extra)
        {
            Text = Resources.RemoteSms;
            Padding = new Padding(6);
            FlowLayoutPanel flow = ViewLayout.Flow(FlowDirection.TopDown, extra);
            flow.Controls.Add(ViewLayout.Button(Resources.RemoteRead, read));
            flow.Controls.Add(ViewLayout.Button(Resources.RemoteSend, send));
            ViewLayout.Fit(this, flow);

            Enabled = _main.RemoteModeEnabled;
            _main.PropertyChanged += MainController_PropertyChanged;
        }

        internal static void Read(string request, string marker)
        {
            if (MessageBoxHelper.ConfirmRemoteRead())
                ((MainController)MainController.Instance).ReadConfiguration(new SmsReadOperation("", request, marker));
        }

        internal static void Send(IEnumerable<string> names)
        {
            if (MessageBoxHelper.ConfirmRemoteSend())
                ((MainController)MainController.Instance).SendConfiguration(names, false);
        }


        private void MainController_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("RemoteModeEnabled"))
                Enabled = _main.RemoteModeEnabled;
        }

        /// <summary>
        /// Unsubscribed whatever disposing is, so the controller singleton does not keep this box.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _main.PropertyChanged -= MainController_PropertyChanged;
            base.Dispose(disposing);
        }
    }
}
