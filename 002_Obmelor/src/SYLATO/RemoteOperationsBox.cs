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
    /// The remote (SMS) read and send buttons of one tab. It is shown only while remote mode is on:
    /// read asks the device for the tab's group with its request, send sends the tab's parameters.
    /// </summary>
    public class RemoteOperationsBox : GroupBox
    {
        private readonly MainController _mainController = MainController.Instance as MainController;
        private readonly string _request;
        private readonly Func<string> _marker;
        private readonly Func<IEnumerable<string>> _parameterNames;

        /// <param name="request">The ConfigRequestCommand of the tab.</param>
        /// <param name="marker">The parameter name that comes last in the device's reply.</param>
        /// <param name="parameterNames">The names the tab sends.</param>
        public RemoteOperationsBox(string request, Func<string> marker, Func<IEnumerable<string>> parameterNames)
        {
            _request = request;
            _marker = marker;
            _parameterNames = parameterNames;

            Text = Resources.RemoteOperations;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            var buttons = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Location = new System.Drawing.Point(6, 19), WrapContents = false };
            var read = new Button { Text = Resources.ReadConfigurationCaption, AutoSize = true };
            var send = new Button { Text = Resources.SendConfigurationCaption, AutoSize = true };
            read.Click += Read_Click;
            send.Click += Send_Click;
            buttons.Controls.Add(read);
            buttons.Controls.Add(send);
            Controls.Add(buttons);

            Visible = _mainController.RemoteModeEnabled;
            _mainController.PropertyChanged += MainController_PropertyChanged;
        }

        private void Read_Click(object sender, EventArgs e)
        {
            if (MessageBoxHelper.ConfirmRemoteRead())
                _mainController.ReadConfiguration(new SmsReadOperation("", _request, _marker()));
        }

        private void Send_Click(object sender, EventArgs e)
        {
            if (MessageBoxHelper.ConfirmRemoteSend())
                _mainController.SendConfiguration(_parameterNames(), false);
        }

        private void MainController_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "RemoteModeEnabled")
                Visible = _mainController.RemoteModeEnabled;
        }

        protected override void Dispose(bool disposing)
        {
            // The controller outlives every tab, so it must not keep this box alive.
            _mainController.PropertyChanged -= MainController_PropertyChanged;
            base.Dispose(disposing);
        }
    }
}
