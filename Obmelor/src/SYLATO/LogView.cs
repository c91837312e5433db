/*
 * Shows a device log and lets the user choose which events to read, either locally or over SMS
 * when the main controller is in remote mode. The check boxes, combo and spin boxes are bound to a
 * LogModelView that CreateModelView builds and hands to the binding source. Button clicks go to
 * the LogPresenter built in the constructor, and the presenter's results come back through the
 * internal Enable and Set methods. A RemoteModeEnabled change on the main controller reruns
 * WindowStyle, which switches the layout and the read limits. CreateModelView sets _mv, which the
 * From spin box handler reads in local mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Obmelor.Utilities;
using DeviceConnector;

namespace Obmelor.SYLATO
{
    public partial class LogView : UserControl, IConfigurationControl
    {
        /// <summary>
        /// Shared main controller: the constructor subscribes to its PropertyChanged and Dispose
        /// unsubscribes.
        /// </summary>
        private MainController _main = MainController.Instance as MainController;
        private LogPresenter _presenter = null;
        private readonly bool _showPinCodeActivate;
        private readonly bool _showClipEnable;
        private readonly bool _showIntercomEnable;
        private LogModelView _mv;
        /// <summary>
        /// Set by LogView_Paint so the remote-mode notice is shown at most once for each instance.
        /// </summary>
        private bool _confirmed;
        /// <summary>
        /// Holds only the designer's binding source and is exposed read-only through Bindings.
        /// </summary>
        private List<BindingSource> _bindings = new List<BindingSource>();

        /// <summary>
        /// The presenter is created before WindowStyle runs, because WindowStyle reads
        /// _presenter.Controller.
        /// </summary>
        public LogView(DeviceConfiguration model, bool showPinCodeActivate, bool showClipEnable, bool showIntercomEnable)
        {
            InitializeComponent();
            _showPinCodeActivate = showPinCodeActivate;
            _showClipEnable = showClipEnable;
            _showIntercomEnable = showIntercomEnable;
            _bindings.Add(logModelViewBindingSource);
            _presenter = new LogPresenter(model, this);
            _main.PropertyChanged+=new PropertyChangedEventHandler(Main_PropertyChanged);
            WindowStyle();
        }


        void Main_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("RemoteModeEnabled"))
            {
                WindowStyle();
            }
        }

        /// <summary>
        /// Both read buttons start disabled in either mode; in local mode buttonRead stays off
        /// until EnableOperations(true) turns it on.
        /// </summary>
        private void WindowStyle()
        {
            buttonReadLogRemote.Enabled = false;
            buttonRead.Enabled=false;
            if (_presenter.Controller.RemoteModeEnabled)
            {
                LogAppereance.RemoteWindow(tableLayoutPanel);
                buttonRead.Enabled = false;
                buttonSave.Enabled = true;
                // In remote mode the whole read panel stays off until NotifyRemoteLogInfo receives
                // a count above one.
                EnableLogReadNumerics(false);//enable read log numerics only after info sms is read;
                // Lowering Maximum to 5 also pulls a larger current Value down to 5.
                numericUpDownLastEntries.Maximum = 5;
            }
            else
            {
                LogAppereance.LocalWindow(tableLayoutPanel);
                numericUpDownLastEntries.Maximum = 1000;
            }
        }

        private void EnableLogReadNumerics(Boolean enabled)
        {
            // Disabling the panel disables every radio button, label and spin box inside it at
            // once.
            panelRead.Enabled = enabled;
        }
       
        public void RefreshView()
        {
            Refresh();
        }

        /// <summary>
        /// The binding for each hidden option is cleared, so the hidden check box neither shows nor
        /// writes that property of the model view.
        /// </summary>
        public ConfigurationModelView CreateModelView(IList<ConfigurationData> model)
        {
            _mv = new LogModelView(model,_showPinCodeActivate, _showClipEnable, _showIntercomEnable);
            if (!_showPinCodeActivate)
            {
                cbPinCodeActivate.DataBindings.Clear();
                cbPinCodeActivate.Visible = false;
            }
            if (!_showClipEnable)
            {
                cbClipMode.DataBindings.Clear();
                cbClipMode.Visible = false;
            }
            if (!_showIntercomEnable)
            {
                cbIntercomUse.DataBindings.Clear();
                cbIntercomUse.Visible = false;
            }
            // The combo gets its item list before the binding source gets the model view that its
            // SelectedItem binding reads.
            comboBoxLogMode.DataSource = _mv.LogModes;
            logModelViewBindingSource.DataSource = _mv;
            return _mv;
        }

        internal void EnableOperations(Boolean enable)
        {
            groupBoxRead.Enabled = enable;
            panelRead.Enabled = enable;
            // Reading also requires the Protocol setting to differ from 1; the other controls
            // ignore that setting.
            this.buttonRead.Enabled = enable
                && (Obmelor.Properties.Settings.Default.Protocol != 1);
            buttonSave.Enabled = enable;
        }

        internal void EnableFromToRead(Boolean enable)
        {
            radioButtonLogFromTo.Enabled = enable;
            numericUpDownFrom.Enabled = enable;
            numericUpDownTo.Enabled = enable;
        }

        internal void EnableRemoteLogRead(Boolean enable)
        {
            buttonReadLogRemote.Enabled = enable;
        }

        /// <summary>
        /// Operations are switched off before the read starts, and the presenter must call
        /// EnableOperations again to restore them.
        /// </summary>
        private void buttonRead_Click(object sender, EventArgs e)
        {
            richTextBox.Clear();
            TakeTypedNumbers();
            EnableOperations(false);
            if (radioButtonReadLast.Checked)
            {
                _presenter.ReadLog((int)numericUpDownLastEntries.Value);
            }
            else
            {
                var to = (int)numericUpDownTo.Value;
                var from = (int)numericUpDownFrom.Value;
                _presenter.ReadLog(from, to);
            }
        }       

        /// <summary>
        /// The numbers typed in the boxes become their values; both ends of the range are read
        /// before either is set, since setting one moves the other.
        /// </summary>
        private void TakeTypedNumbers()
        {
            string to = numericUpDownTo.Text;
            ConfigurationPresenter.TakeTypedNumber(numericUpDownLastEntries);
            ConfigurationPresenter.TakeTypedNumber(numericUpDownFrom);
            ConfigurationPresenter.TakeTypedNumber(numericUpDownTo, to);
        }

        /// <summary>
        /// Local mode keeps To above From and no higher than the event count. With 50 events,
        /// setting From to 49 gives To.Minimum 50, which reaches the count, so To.Maximum becomes
        /// 50 and From stays at 49. Remote mode keeps To between From+1 and From+19: with From 30
        /// and To 60, To becomes 49.
        /// </summary>
        private void numericUpDownFrom_ValueChanged(object sender, EventArgs e)
        {
            if (!_presenter.Controller.RemoteModeEnabled)
            {
                numericUpDownTo.Minimum = numericUpDownFrom.Value + 1;
                if (numericUpDownTo.Minimum >= _mv.EventsCount)
                {
                    numericUpDownTo.Maximum = _mv.EventsCount;
                    numericUpDownFrom.Value = numericUpDownTo.Maximum - 1;
                }
            }
            else
            {
                if (numericUpDownTo.Value - numericUpDownFrom.Value>19)
                {                    
                    numericUpDownTo.Value = numericUpDownFrom.Value + 19;
                }
                else
                    if (numericUpDownTo.Value - numericUpDownFrom.Value < 1)
                    {
                        numericUpDownTo.Value = numericUpDownFrom.Value + 1;
                    }
            }
        }

        /// <summary>
        /// In remote mode only, a span wider than 19 pulls From up: To 100 with From 50 gives From
        /// 81. A span below 1 pushes To to From+1.
        /// </summary>
        private void numericUpDownTo_ValueChanged(object sender, EventArgs e)
        {
            if (_presenter.Controller.RemoteModeEnabled)
            {
                if (numericUpDownTo.Value - numericUpDownFrom.Value > 19)
                {
                    numericUpDownFrom.Value = numericUpDownTo.Value - 19;
                }
                else
                    if (numericUpDownTo.Value - numericUpDownFrom.Value < 1)
                    {
                        numericUpDownTo.Value = numericUpDownFrom.Value + 1;
                    }
            }
        }

        internal void EnableOperationCancel(Boolean enable)
        {
            buttonCancel.Visible = enable;
        }
        internal void EnableLogModeSelect(Boolean enable)
        {
            comboBoxLogMode.Enabled = enable;
        }

        internal void SetText(string logReadout)
        {
            richTextBox.Text = logReadout;
        }
             
        /// <summary>
        /// The value is capped at five: a max of 3 gives 3, and a max of 8 gives 5.
        /// </summary>
        internal void SetLastEntriesNumerics(int max)
        {
            var limit = max < 5 ? max:5;
            numericUpDownLastEntries.Maximum = limit;
            numericUpDownLastEntries.Value = limit;
        }

        /// <summary>
        /// For max 50, From may go up to 49, To is set to 50 and From to 31, a range of 20 events;
        /// for max 10, From is set to 1.
        /// </summary>
        internal void SetFromToNumerics(int max)
        {
            SetLastEntriesNumerics(max);
            // A range holds at least two events, so with fewer only the last entries are set.
            if (max < 2)
                return;
            // The maximums are raised before the values are set, since NumericUpDown rejects a
            // Value above its Maximum.
            numericUpDownFrom.Maximum = max - 1;
            numericUpDownTo.Maximum = max;
            numericUpDownTo.Value = max;
            numericUpDownFrom.Value = (max - 19 >= 1) ? max - 19 : 1;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            _presenter.CancelLogRead();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                _presenter.SaveToFile(saveFileDialog.FileName, richTextBox.Text);
            }         
        }

        public LogPresenter Presenter
        {
            get
            {
                return _presenter;
            }
        }

        /// <summary>
        /// This enables the send button on every paint while remote mode is on; nothing here
        /// disables it again.
        /// </summary>
        private void tableLayoutPanel_Paint(object sender, PaintEventArgs e)
        {
            if (_presenter.Controller.RemoteModeEnabled) 
                buttonSendLog.Enabled = true;
        }

        /// <summary>
        /// The user must confirm, and the text box is cleared before the info SMS request goes to
        /// the presenter.
        /// </summary>
        private void buttonReadLogLines_Click(object sender, EventArgs e)
        {
            if (MessageBoxHelper.ConfirmRemoteReadLogConfig())
            {
                richTextBox.Clear();
                _presenter.ReadLogInfoSms();
            }
        }

        private void buttonSendLog_Click(object sender, EventArgs e)
        {
            if (MessageBoxHelper.ConfirmRemoteSendLogConfig())
            {
                EnableOperations(false);
                _presenter.SendLogConfig();
            }
        }

        private void LogView_Paint(object sender, PaintEventArgs e)
        {
            // The remote-mode notice is shown once per instance of this control, on the first
            // paint while remote mode is on. The flag is set first: the view is painted again
            // while the notice is open.
            if (_presenter.Controller.RemoteModeEnabled && !_confirmed)
            {
                _confirmed = true;
                MessageBox.Show(Obmelor.Properties.Resources.LogRemoteMessage, Obmelor.Properties.Resources.LogLimit, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        public string TabName
        {
            get { return Obmelor.Properties.Resources.Log; }
        }

        /// <summary>
        /// With no events, To.Maximum falls back to 2, its minimum. The range controls are enabled
        /// only when more than one event exists.
        /// </summary>
        public void SetMaxEvents(int eventsCount)
        {
            numericUpDownTo.Maximum = eventsCount == 0 ? 2 : eventsCount;
            EnableFromToRead(eventsCount > 1);
        }

        /// <summary>
        /// Callers get a read-only wrapper and cannot add to or remove from the list.
        /// </summary>
        public IList<BindingSource> Bindings
        {
            get { return _bindings.AsReadOnly(); }
        }

        /// <summary>
        /// For 25 events, From may go up to 24, To is set to 25 and From to 6. For 20 events, From
        /// is set to 1, giving To 20.
        /// </summary>
        private void SetRemoteReadLogNumerics(int events)
        {
            numericUpDownFrom.Maximum = (events - 1);
            numericUpDownTo.Maximum = events;
            numericUpDownTo.Value = (events);
            numericUpDownFrom.Value = (events - 20 >= 1) ? events - 19 : 1;
        }

        public void NotifyRemoteLogInfo(int eventsCount)
        {
            // A range holds at least two events: with fewer the read controls stay disabled and
            // only the count is shown.
            if (eventsCount > 1)
            {
                EnableLogReadNumerics(true);
                EnableLastLogNumerics(false);
                this.radioButtonLogFromTo.Checked = true;
                this.buttonReadLogRemote.Enabled = true;
                SetRemoteReadLogNumerics(eventsCount);
            }
            // The count is appended to the resource text and shown in every case, even zero or
            // one.
            this.richTextBox.Text = Obmelor.Properties.Resources.NumberOfLOGEventsOnRemoteDevice + eventsCount;
        }

        private void EnableLastLogNumerics(Boolean enabled)
        {
            this.radioButtonReadLast.Enabled = enabled;
            this.numericUpDownLastEntries.Enabled = enabled;
            this.labelLastEntries.Enabled = enabled;
        }

        /// <summary>
        /// Typed numbers are committed first, so the confirmation and the command use what the user
        /// sees in the boxes.
        /// </summary>
        private void buttonReadLogRemote_Click(object sender, EventArgs e)
        {
            TakeTypedNumbers();
            int from = (int)numericUpDownFrom.Value;
            int to = (int)numericUpDownTo.Value;

            if (MessageBoxHelper.ConfirmRemoteReadLogEvents(from, to))
            {
                string commText = string.Format(ConfigRequestCommand.FORMAT_SELECT_LOG_EVENTS, (from), (to));
                // From 6 to 25 covers 20 events, so with the info SMS 21 messages are expected.
                int eventsCount = (to - from) + 2;//+1 info sms

                _presenter.ReadLogEventsSms(new SmsReadOperation("", commText, eventsCount));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Unsubscribing keeps the singleton from holding this control and from calling
            // WindowStyle on it after disposal.
            _main.PropertyChanged -= Main_PropertyChanged;
            _presenter = null;
            base.Dispose(disposing);
        }
    }
}
