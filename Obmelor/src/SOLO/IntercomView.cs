/*
 * A WinForms control for the intercom settings. Designer controls bind through
 * intercomModelViewBindingSource to the IntercomModelView that CreateModelView supplies, and the
 * control adds one tab page per intercom button. The constructor runs in a required order: it
 * builds the designer controls, registers the binding source, creates and adds the tab pages, and
 * then hands the pages to the presenter, which places a button view on each page. The remote group
 * box follows MainController's RemoteModeEnabled. Its buttons either send the parameter names
 * collected by the presenter or request an SMS read, and each asks the user for confirmation
 * first. Dispose detaches the controller handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Obmelor.SYLATO;
using Obmelor.Utilities;
using Obmelor.Properties;
using Microsoft.Win32;

namespace Obmelor.SOLO
{
    public partial class IntercomView : UserControl, IConfigurationControl
    {
        #region Fields

        #region Private fields
        IntercomPresenter _presenter;
        /// <summary>
        /// A shared controller whose RemoteModeEnabled drives the remote group and which carries
        /// the send and read requests.
        /// </summary>
        MainController _mainController = MainController.Instance as MainController;
        /// <summary>
        /// Holds only the designer binding source, exposed through Bindings as a read-only wrapper.
        /// </summary>
        List<BindingSource> _bindings = new List<BindingSource>();
        int _buttonsCount;
        #endregion

        #region Public fields
        #endregion

        #endregion

        #region Properties

        #region Public properties
        public string TabName { get { return Resources.Intercom; } }
        public IList<BindingSource> Bindings { get { return _bindings.AsReadOnly(); } }
        #endregion

        #region Private properties
        #endregion

        #endregion

        #region Public methods
        public IntercomView(DeviceConfiguration model, int buttonCount)
        {
            InitializeComponent();
            _bindings.Add(intercomModelViewBindingSource);
            // Must be set before CreateButtons, which sizes its array from this count.
            _buttonsCount = buttonCount;

            TabPage[] tabPages = CreateButtons();
            foreach (TabPage tab in tabPages)
                tabControlButtons.TabPages.Add(tab);

            // The pages must already exist and sit in the tab control, because the presenter fills
            // them with button views; it throws if there are more than eight.
            _presenter = new IntercomPresenter(model, this, tabPages);

            _mainController.PropertyChanged += new PropertyChangedEventHandler(MainController_PropertyChanged);

            // Applies the current remote mode once, because the handler above only reacts to later
            // changes.
            RemoteIntercomView(_mainController.RemoteModeEnabled);
        }


        #endregion

        #region Private methods

        void RemoteIntercomView(bool enabled)
        {
            groupBoxRemote.Enabled = enabled;
        }
        #endregion

        #region Private Events
        #endregion

        #region Event Handlers
        #endregion

        #region IConfigurationControl Members

        public void RefreshView()
        {
            Refresh();
        }

        /// <summary>
        /// Replaces the designer's type-only DataSource with a live instance, so every bound
        /// control starts reading and writing this model view.
        /// </summary>
        public ConfigurationModelView CreateModelView(IList<ConfigurationData> model)
        {
            IntercomModelView newModel = new IntercomModelView(model);
            intercomModelViewBindingSource.DataSource = newModel;
            return newModel;
        }

        #endregion

        #region Binding functions

        /// <summary>
        /// Returns the five intercom entries of the presenter's model view, in a different order
        /// from GetConfigParameterNames.
        /// </summary>
        IEnumerable<ConfigurationData> GetCommonBindings()
        {
            return new List<ConfigurationData>
            {
                _presenter.ModelView.GetMicrophoneLevel,
                _presenter.ModelView.GetLineOpenTime,
                _presenter.ModelView.GetMuteBeepSound,
                _presenter.ModelView.GetMuteRinging,
                _presenter.ModelView.GetSpeakerLevel
            };
        }
        #endregion


        /// <summary>
        /// For example, a count of 2 gives two pages whose titles come from Resources.ButtonNumber
        /// formatted with 1 and 2.
        /// </summary>
        TabPage[] CreateButtons()
        {
            TabPage[] tabPages = new TabPage[_buttonsCount];

            for (int i = 0; i < _buttonsCount; i++)
            {
                tabPages[i] = new TabPage(String.Format(Resources.ButtonNumber, (i + 1)));
            }
            return tabPages;
        }

        private void buttonSendSettings_Click_1(object sender, EventArgs e)
        {
            bool confirmed = MessageBoxHelper.ConfirmRemoteSend();
            if (confirmed)
            {
                // The names include those of every button presenter, so a send covers the intercom
                // settings and all buttons.
                IEnumerable<string> parameterNames = _presenter.GetConfigParameterNames();
                _mainController.SendConfiguration(parameterNames, false);
            }
        }

        private void buttonReadSettings_Click(object sender, EventArgs e)
        {
            bool confirmed = MessageBoxHelper.ConfirmRemoteRead();
            if (confirmed)
            {
                // The read request is an SMS operation with an empty first argument, a fixed
                // request string and the expected reply "OP".
                string expectedReply = "OP";
                _mainController.ReadConfiguration(
                    new DeviceConnector.SmsReadOperation("", ";PDEA;PDEB;PDEC;PDED;PPA;PDEWM;", expectedReply));            }
        }

        private void MainController_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("RemoteModeEnabled"))
            {
                // Reads the new value from the sender instead of the cached field.
                RemoteIntercomView(((MainController)sender).RemoteModeEnabled);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Runs even when disposing is false, so the shared controller stops calling into this
            // control.
            _mainController.PropertyChanged -= MainController_PropertyChanged;
            _presenter = null;

            base.Dispose(disposing);
        }
    }
}
