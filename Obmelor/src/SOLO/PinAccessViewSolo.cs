/*
 * Lets the user edit PIN code rows for one or two outputs in grids bound to a
 * PinAccessSoloModelView, and sends, reads, imports or exports them. The constructor sets up the
 * presenter, the MainController subscription and the send options. CreateModelView then builds mv,
 * binds the grids and combos to it, and hides the parts that a single output or SYLATO mode does
 * not use. Most handlers use mv, so they rely on CreateModelView having run first. A right-click
 * on a grid row stores selectedCode, the context menu items act on that row, and every edit made
 * here ends with RefreshView so both grids reread the model view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Obmelor.Utilities;
using Obmelor.SYLATO;
using DeviceConnector;
using Obmelor.Properties;

namespace Obmelor.SOLO
{
    public partial class PinAccessViewSolo : UserControl, IConfigurationControl, ICodeReaderControl
    {
        #region Properties
        /// <summary>
        /// Caption comes from Resources, so it follows the resource culture rather than a fixed
        /// string.
        /// </summary>
        public string TabName
        {
            get
            {
                return Resources.PinAccess;
            }
        }

        public ICodeReaderPresenter Presenter
        {
            get
            {
                return _presenter;
            }
        }

        /// <summary>
        /// Returns a read-only wrapper over _bindings, so callers can read the list but cannot add
        /// or remove sources.
        /// </summary>
        public IList<BindingSource> Bindings
        {
            get
            {
                return _bindings.AsReadOnly();
            }
        }
        #endregion

        #region Private fields
        PinAccessCodePresenter _presenter;
        /// <summary>
        /// Shared controller: the constructor reads its remote mode and subscribes to its
        /// PropertyChanged.
        /// </summary>
        MainController _main = MainController.Instance as MainController;
        /// <summary>
        /// Null until CreateModelView runs; each call replaces it.
        /// </summary>
        PinAccessSoloModelView mv;

        /// <summary>
        /// Decided once in the constructor and passed to the model view; later remote-mode changes
        /// do not recompute it.
        /// </summary>
        int _pinsCount;
        int _outputsCount;
        /// <summary>
        /// Drives whether the admin-notification columns show; NotifyGlobalNotifChanged updates it.
        /// </summary>
        bool _notifType;
        bool _isSylato;

        /// <summary>
        /// Order is output 1, then output 2 (only when there is more than one output), then the
        /// model view source.
        /// </summary>
        List<BindingSource> _bindings = new List<BindingSource>();
        #endregion

        #region Construnctors
        public PinAccessViewSolo(DeviceConfiguration model, int pinCount, int outputsCount, bool showKeypadNote, bool notifType, bool isSylato = false)
        {
            InitializeComponent();

            _outputsCount = outputsCount;
            _notifType = notifType;
            _isSylato = isSylato;

            // Example: pinCount 50 gives 20 while remote mode is on at construction, and 50
            // otherwise.
            if (_main.RemoteModeEnabled && pinCount > 20)
            _pinsCount = 20;
            else
            _pinsCount = pinCount;

            ShowExternalKeyboardWarning(showKeypadNote);

            _bindings.Add(output1PinsBindingSource);
            if (_outputsCount > 1)
                _bindings.Add(output2PinsBindingSource);
            _bindings.Add(pinAccessModelViewBindingSource);

            _presenter = new PinAccessCodePresenter(model, _main, this);

            _main.PropertyChanged += new PropertyChangedEventHandler(MainController_PropertyChanged);


            EnableRemotePinAccess(_main.RemoteModeEnabled);

            // Radio state starts from the saved setting; setting Checked raises the CheckedChanged
            // handlers below, which write the setting back and save it.
            EnableSendOptions(Obmelor.Properties.Settings.Default.PinCodesSendAll);

            SetControlsText();

            SetDataGridView();

        }

        private void SetDataGridView()
        {
            // Column 1 of tableLayoutPanel2 holds the output 2 group, so a zero width hides the
            // right grid entirely.
            if (_outputsCount == 1)
                tableLayoutPanel2.ColumnStyles[1].Width = 0f;
        }

        private void SetControlsText()
        {
            rbSendChanged.Text = Resources.SendChangedOnly;
            rbSendAll.Text = Resources.SendPinsAll;
        }

        private void EnableSendOptions(bool sendAll)
        {
            rbSendAll.Checked = sendAll;
            rbSendChanged.Checked = !sendAll;
        }

        /// <summary>
        /// The two parts are exclusive: with remote mode on, the remote read/send group is usable
        /// and the send-option panel is not, and the reverse when it is off.
        /// </summary>
        private void EnableRemotePinAccess(bool enabled)
        {
            panelSendOption.Enabled = !enabled;
            groupBoxRemotePinAccess.Enabled = enabled;
        }

        #endregion

        #region Interface Methods

        /// <summary>
        /// ResetBindings(false) makes bound controls reread their values without rebuilding their
        /// columns; Refresh then repaints the control.
        /// </summary>
        public void RefreshView()
        {
            // The rows' codes may have changed under the grids (import, reset), so both reread.
            pinAccessModelViewBindingSource.ResetBindings(false);
            output1PinsBindingSource.ResetBindings(false);
            output2PinsBindingSource.ResetBindings(false);
            Refresh();
        }

        /// <summary>
        /// Shapes the layout as well as binding it: SYLATO mode and single-output mode both
        /// collapse row 1 of tableLayoutPanel1, which holds the table-settings group, and hide the
        /// table combos.
        /// </summary>
        public ConfigurationModelView CreateModelView(IList<ConfigurationData> model)
        {
            mv = new PinAccessSoloModelView(model, _pinsCount, _outputsCount, _notifType, _isSylato);

            // A SYLATO model view has no notification setting to bind the combo to.
            if (_isSylato)
                Utilities.ControlBindings.Clear(cbCodeNotifsEnabled);

            pinAccessModelViewBindingSource.DataSource = mv;

            output1PinsBindingSource.DataSource = mv.Output1Pins;

            // Column visibility follows the notification flag given to the constructor.
            adminNotificationDataGridViewCheckBoxColumn.Visible = _notifType;
            adminNotificationDataGridViewCheckBoxColumn1.Visible = _notifType;

            if (_isSylato)
            {
                tableLayoutPanel1.RowStyles[1].Height = 0f;
                labelLeftControl.Visible = false;
                labelRightControl.Visible = false;
                cbLeftTable.Visible = false;
                cbRightTable.Visible = false;     
            }

            // Throws if Settings.Default.Language is not a culture name that .NET recognises.
            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.GetCultureInfo(Settings.Default.Language);
            // Only with two outputs do the combos get lists to pick from and does the right grid
            // get its rows.
            if (_outputsCount > 1)
            {
                cbLeftTable.DataSource = mv.CommonOutputModes;
                cbRightTable.DataSource = mv.CommonOutputModes;
                cbControlMode.DataSource = mv.ControlModes;
                // In SYLATO mode the notification combo gets no data source; its row is already
                // collapsed above.
                if (!_isSylato)
                    cbCodeNotifsEnabled.DataSource = mv.GlobalNotifModes;
                output2PinsBindingSource.DataSource = mv.Output2Pins;

                // Danish hides the user-name column of the output 2 grid here; the output 1 grid
                // is handled after the branch, for any output count.
                if (culture.TwoLetterISOLanguageName == "da")
                    userNameDataGridViewTextBoxColumn.Visible = false;
            }
            else
            {
                dataGridView1.Dock = DockStyle.Fill;
                dataGridView2.Dock = DockStyle.Fill;

                // These combos get no data source in this branch, so their designer bindings to
                // the model view are removed.
                Utilities.ControlBindings.Clear(cbLeftTable, cbRightTable, cbControlMode, cbCodeNotifsEnabled);

                groupBoxOutput1Control.Text = Resources.Output1PinCodes;
                labelLeftControl.Visible = false;
                labelRightControl.Visible = false;
                labelTableControl.Visible = false;
                cbControlMode.Visible = false;
                cbLeftTable.Visible = false;
                cbRightTable.Visible = false;
                tableLayoutPanel1.RowStyles[1].Height = 0f;
            }

            if (culture.TwoLetterISOLanguageName == "da")
                userNameDataGridViewTextBoxColumn1.Visible = false;

            return mv;
        }

        private void ShowExternalKeyboardWarning(bool enabled)
        {
            labelExternalKeyboard.Visible = enabled;
        }

        /// <summary>
        /// Copies both outputs' rows into a new list, output 1 rows first, so changing the list
        /// does not change mv.
        /// </summary>
        private IEnumerable<SinglePinCodeModel> GetData()
        {
            List<SinglePinCodeModel> model = new List<SinglePinCodeModel>();
            model.AddRange(mv.Output1Pins);
            model.AddRange(mv.Output2Pins);

            return model;
        }

        #endregion

        #region Public methods
        #endregion

        #region Button Click Events

        /// <summary>
        /// After confirmation, starts a read operation through the controller for the solo PIN
        /// parameter range and gives it the expected reply text.
        /// </summary>
        private void buttonReadPins_Click(object sender, EventArgs e)
        {
            if (MessageBoxHelper.ConfirmRemoteRead())
            {
                string expectedReply = "PIN20";
                string parameterRange = ConfigRequestCommand.PINACCESS_SOLO;

                _main.ReadConfiguration(new SmsReadOperation("", parameterRange, expectedReply));
            }
        }

        private void buttonSendPins_Click(object sender, EventArgs e)
        {
            if (MessageBoxHelper.ConfirmRemoteSend())
            {
                // Uses the fixed arguments 1 and 20; the values in numericMinSlot and
                // numericMaxSlot are not read here.
                IEnumerable<string> paramNames = mv.GetConfigParameterNames(1, 20);
                _main.SendConfiguration(paramNames, false);
            }
        }

        /// <summary>
        /// Only RemoteModeEnabled is acted on, and only control enabling is updated; _pinsCount
        /// keeps its constructor value.
        /// </summary>
        private void MainController_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("RemoteModeEnabled"))
                EnableRemotePinAccess(((MainController)sender).RemoteModeEnabled);
        }
        #endregion

        #region Options Changed Events
        /// <summary>
        /// Fires whenever this button's Checked value changes, either way; the handler does not
        /// look at Checked, and always stores false and saves the settings.
        /// </summary>
        private void rbSendChanged_CheckedChanged(object sender, EventArgs e)
        {
            Obmelor.Properties.Settings.Default.PinCodesSendAll = false;
            Obmelor.Properties.Settings.Default.Save();
        }

        private void rbSendAll_CheckedChanged(object sender, EventArgs e)
        {
            Obmelor.Properties.Settings.Default.PinCodesSendAll = true;
            Obmelor.Properties.Settings.Default.Save();
        }  
       
        #endregion

        #region Excel Button Click Events
        /// <summary>
        /// Loading is left to the presenter; nothing happens if the dialog is cancelled.
        /// </summary>
        private void buttonImport_Click(object sender, EventArgs e)
        {
            DialogResult res = openFileDialog1.ShowDialog();

            if (res == DialogResult.OK)
            {
               _presenter.LoadPinCodeDataFromFile(openFileDialog1.FileName);
            }
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            DialogResult res = saveFileDialog.ShowDialog();

            if (res == DialogResult.OK)
            {
                _presenter.SavePinCodesToFile(saveFileDialog.FileName);
            }
        }

        /// <summary>
        /// Overwrites every row with the model view's defaults, then rereads both grids.
        /// </summary>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            mv.ResetToDefaultData();
            RefreshView();
        }       

        #endregion

        #region DataGrid Mouse Events

        /// <summary>
        /// Set only by a right-click on a valid row, and kept after the menu closes. A right-click
        /// that misses every row leaves the previous value in place; before any valid click it is
        /// null.
        /// </summary>
        SinglePinCodeModel selectedCode;

        private void dataGridView1_MouseDown(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Right:
                    DataGridView.HitTestInfo info = dataGridView1.HitTest(e.X, e.Y);
                    // Header or empty-area clicks give a RowIndex of -1, so no row is chosen and
                    // no menu is shown; the upper bound keeps the index inside Output1Pins.
                    if (info.RowIndex < 0 || info.RowIndex >= mv.Output1Pins.Count)
                        break;
                    selectedCode = mv.Output1Pins[info.RowIndex];
                    contextMenuStrip1.Show(dataGridView1, new Point(e.X, e.Y));
                    break;

            }
        }

        private void dataGridView2_MouseDown(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Right:
                    DataGridView.HitTestInfo info = dataGridView2.HitTest(e.X, e.Y);
                    // Same check as for grid 1, but against Output2Pins.
                    if (info.RowIndex < 0 || info.RowIndex >= mv.Output2Pins.Count)
                        break;
                    selectedCode = mv.Output2Pins[info.RowIndex];
                    contextMenuStrip1.Show(dataGridView2, new Point(e.X, e.Y));
                    break;

            }
        }

        /// <summary>
        /// The model view does the incrementing from the last right-clicked row; the grids are then
        /// reread.
        /// </summary>
        private void toolStripMenuItemIncrement_Click(object sender, EventArgs e)
        {
            mv.IncrementAllCodes(selectedCode);
            RefreshView();
        }

        /// <summary>
        /// With no row ever selected, nothing is cleared, but the grids are still reread.
        /// </summary>
        private void toolStripMenuItemClearCode_Click(object sender, EventArgs e)
        {
            if (selectedCode != null)
            {
                mv.ClearCode(selectedCode);
            }
            RefreshView();
        }

        private void toolStripMenuItemClearAll_Click(object sender, EventArgs e)
        {
            if (selectedCode != null)
            {
                mv.ClearTable(selectedCode);
            }
            RefreshView();
        }

        #endregion

        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // First detach the event handler to avoid
            // attaching multiple instances of the same event handler
            e.Control.KeyPress -= new KeyPressEventHandler(Column1_KeyPress);

            // Check the column being edited is the second column
            if (dataGridView1.CurrentCell.ColumnIndex == 1)
            {
                TextBox tb = e.Control as TextBox;
                if (tb != null)
                {
                    // Attach event handler
                    tb.KeyPress += new KeyPressEventHandler(Column1_KeyPress);
                }
            }
        }

        /// <summary>
        /// Accepts digits and control keys such as backspace, and rejects a 0 typed into an empty
        /// box. Example: with empty text, '0' is dropped; after "1", '0' gives "10". Only the text
        /// length is checked, so a 0 typed over fully selected text is accepted.
        /// </summary>
        private void Column1_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool isEmptyZero = (sender as TextBox).Text.Length == 0 && e.KeyChar.Equals('0');

		    if (!(Char.IsControl(e.KeyChar) || Char.IsDigit(e.KeyChar)) || isEmptyZero)
            {							      			

                e.Handled = true;
            }
        }

        private void dataGridView2_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // First detach the event handler to avoid
            // attaching multiple instances of the same event handler
            e.Control.KeyPress -= new KeyPressEventHandler(Column1_KeyPress);

            // Check the column being edited is the second column
            if (dataGridView2.CurrentCell.ColumnIndex == 1)
            {
                TextBox tb = e.Control as TextBox;
                if (tb != null)
                {
                    // Attach event handler
                    tb.KeyPress += new KeyPressEventHandler(Column1_KeyPress);
                }
            }
        }
        
        /// <summary>
        /// Updates both grids at once, so the columns stay in step with the flag.
        /// </summary>
        public void NotifyGlobalNotifChanged(bool enabled)
        {
            _notifType = enabled;
            adminNotificationDataGridViewCheckBoxColumn.Visible = _notifType;
            adminNotificationDataGridViewCheckBoxColumn1.Visible = _notifType;
        }

        /// <summary>
        /// Choosing any item other than index 1 asks for confirmation. Answering No rereads the
        /// model view into the combo and leaves the notifications untouched. Answering Yes clears
        /// every code's notification flag before EndEdit commits the pending edit on the model view
        /// source.
        /// </summary>
        private void cbCodeNotifsEnabled_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cbCodeNotifsEnabled.SelectedIndex != 1)
            {
                DialogResult res = MessageBox.Show("This action will reset all PIN code notification checkboxes. Are you sure? ", "", MessageBoxButtons.YesNo);
                if (res == DialogResult.No)
                {
                    pinAccessModelViewBindingSource.ResetBindings(false);
                    return;
                }

                mv.ResetCodeNotifications();
            }

            pinAccessModelViewBindingSource.EndEdit();
        }
    }
}
