using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Obmelor.Properties;
using Obmelor.Utilities;

namespace Obmelor.SYLATO
{
    /// <summary>
    /// The users (caller ID numbers CLP1..CLPn) of a device with extension modules: the caller ID
    /// modes, and a grid of the users with their outputs on the main unit, their flags and a
    /// button that opens the window of their outputs on every unit. Remote read and send cover
    /// users 1 to 20, and in remote mode only those rows are shown.
    /// </summary>
    public class ExtendedUsersView : ExtendedViewBase
    {
        /// <summary>
        /// Remote read and send cover users 1 to this number. In remote mode it also caps the rows
        /// shown.
        /// </summary>
        private const int REMOTE_CLIPS = 20;
        private const string MODULES_COLUMN = "Modules";
        private static readonly string[] OutputColumns = { "Output1", "Output2" };
        private static readonly string[] ToggleColumns = { "Output1", "Output2", "NotificationEnabled", "ClipEnabled", "SmsPermissionEnabled" };

        private readonly ExtendedUsersPresenter _presenter;
        private ExtendedUsersModelView _mv;
        /// <summary>
        /// Null when Instance isn't a MainController; remote state is then not followed.
        /// </summary>
        private readonly MainController _main = MainController.Instance as MainController;

        private readonly int _clipsCount;
        private readonly int _outputsCount;
        private readonly string[] _connectedModules;

        private readonly BindingSource _settingsSource = new BindingSource();
        private readonly BindingSource _clipsSource = new BindingSource();
        private ComboBox _comboSecurityMode;
        private ComboBox _comboOutputMode;
        private RadioButton _radioSendAll;
        private RadioButton _radioSendChanged;
        private GroupBox _groupSendOptions;
        private DataGridView _grid;

        /// <summary>
        /// clips: the number of user slots; outputs: the main unit's outputs (1 hides the Output 2
        /// column); connectedModules: the extension modules ("A".."D"), or null for none.
        /// </summary>
        public ExtendedUsersView(DeviceConfiguration model, int clips, int outputs, string[] connectedModules)
        {
            // Must run first: the grid, radios and send options group used below are created here.
            InitializeComponent();

            _bindings.Add(_settingsSource);
            _bindings.Add(_clipsSource);

            // As in the PIN view, remote mode shows only the rows that remote read and send cover.
            _clipsCount = _main != null && _main.RemoteModeEnabled ? Math.Min(clips, REMOTE_CLIPS) : clips;
            _outputsCount = outputs;
            _connectedModules = connectedModules;

            _presenter = new ExtendedUsersPresenter(model, _main, this);

            _grid.Columns["Output2"].Visible = outputs > 1;
            _radioSendAll.Checked = Settings.Default.UserClipsSendAll;
            _radioSendChanged.Checked = !Settings.Default.UserClipsSendAll;
            // Attached after the initial state is set, so building the view doesn't save the
            // setting.
            _radioSendAll.CheckedChanged += RadioSendAll_CheckedChanged;

            if (_main != null)
            {
                _main.PropertyChanged += MainController_PropertyChanged;
                // Applies the current state once; the handler only sees later changes.
                EnableRemote(_main.RemoteModeEnabled);
            }
        }

        public override string TabName
        {
            get { return Resources.Users; }
        }

        /// <summary>
        /// The grid reads every row again: some user edits (outputs, flags) raise no change event.
        /// </summary>
        public override void RefreshView()
        {
            _clipsSource.ResetBindings(false);
            Refresh();
        }

        public override ConfigurationModelView CreateModelView(IList<ConfigurationData> model)
        {
            _mv = new ExtendedUsersModelView(model, _clipsCount, _outputsCount);

            _comboSecurityMode.DataSource = ExtendedUsersModelView.ClipSecurityModes;
            _comboOutputMode.DataSource = _mv.ClipOutputModes;
            _settingsSource.DataSource = _mv;
            // OnPropertyChanged writes a choice to the model as soon as it is picked, not when the
            // box loses focus.
            _comboSecurityMode.DataBindings.Add("SelectedItem", _settingsSource, "ClipSecurityMode", true, DataSourceUpdateMode.OnPropertyChanged);
            _comboOutputMode.DataBindings.Add("SelectedItem", _settingsSource, "ClipOutputMode", true, DataSourceUpdateMode.OnPropertyChanged);

            _clipsSource.DataSource = _mv.ClipList;
            return _mv;
        }

        private void EnableRemote(bool enabled)
        {
            // Send options apply to a local send; remote mode sends the chosen users itself.
            _groupSendOptions.Enabled = !enabled;
        }

        private void MainController_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "RemoteModeEnabled")
                EnableRemote(_main.RemoteModeEnabled);
        }

        private void RadioSendAll_CheckedChanged(object sender, EventArgs e)
        {
            // Only this radio is watched: the two share a container, so checking one clears the
            // other.
            Settings.Default.UserClipsSendAll = _radioSendAll.Checked;
            Settings.Default.Save();
        }

        private int LastRemoteClip
        {
            // With 12 users this is 12, with 50 it is 20.
            get { return Math.Min(_mv.ClipList.Count, REMOTE_CLIPS); }
        }

        private void ReadRemote()
        {
            if (MessageBoxHelper.ConfirmRemoteRead())
            {
                int last = LastRemoteClip;
                // The range runs from user 1 to last, and the last argument is the key of the last
                // user, e.g. "CLP20".
                _main.ReadConfiguration(new DeviceConnector.SmsReadOperation("",
                    string.Format(ReadConfigCommand.FORMAT_USER_CLIPS, 1, last), "CLP" + last));
            }
        }

        private void SendRemote()
        {
            if (MessageBoxHelper.ConfirmRemoteSend())
                _main.SendConfiguration(_mv.GetConfigParameterNames(1, LastRemoteClip), false);
        }

        private void Import()
        {
            using (var dialog = new OpenFileDialog { Filter = Resources.ExcelFilesFilter })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    _presenter.LoadUserClipsDataFromFile(dialog.FileName);
            }
        }

        private void Export()
        {
            using (var dialog = new SaveFileDialog { Filter = Resources.ExcelFilesFilter, DefaultExt = "xlsx" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    _presenter.SaveUserClipsToFile(dialog.FileName);
            }
        }

        private void ResetUsers()
        {
            _mv.ResetUserClips();
            // Every row is read again after the reset.
            RefreshView();
        }

        /// <summary>
        /// Ticks an output of a user only while the user has a free place (CanSelect: the number
        /// and the output codes share eight places); clearing is always allowed. False when refused.
        /// </summary>
        private static bool TrySetOutput(UserClipModelView clip, string output, bool value)
        {
            // The property is looked up by column name, so output column names must match
            // UserClipModelView property names.
            PropertyDescriptor property = TypeDescriptor.GetProperties(clip)[output];
            // A refusal happens only for a new tick on a user without a free place. Clearing, or
            // setting an output that is already on, always goes through.
            if (value && !(bool)property.GetValue(clip) && !clip.CanSelect)
                return false;
            property.SetValue(clip, value);
            return true;
        }

        /// <summary>
        /// An output tick has already reached the user when this runs: it is taken back and set
        /// again through the place rule.
        /// </summary>
        private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || !OutputColumns.Contains(_grid.Columns[e.ColumnIndex].Name))
                return;
            UserClipModelView clip = _mv.ClipList[e.RowIndex];
            string output = _grid.Columns[e.ColumnIndex].Name;
            PropertyDescriptor property = TypeDescriptor.GetProperties(clip)[output];
            // A cleared output needs no place check.
            if (!(bool)property.GetValue(clip))
                return;
            // Taking the tick back first makes it count as new, so CanSelect is judged on the
            // state without it.
            property.SetValue(clip, false);
            bool allowed = TrySetOutput(clip, output, true);
            // Redraws the row with the outcome, including a refused tick shown cleared.
            _clipsSource.ResetItem(e.RowIndex);
            if (!allowed)
                MessageBox.Show(this, Resources.MaxOutputsSelected, TabName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void Grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || _grid.Columns[e.ColumnIndex].Name != MODULES_COLUMN)
                return;
            // Commits a pending edit so the window sees the user's current data.
            _grid.EndEdit();
            // Rows are the users in order, so row 0 is CLP1.
            using (var window = new ExtendedModulesWindow(_presenter.ModelData, "CLP", e.RowIndex + 1, _connectedModules))
            {
                window.ShowDialog(this);
            }
            // The window changed the user outside the grid, so the row is read again.
            _clipsSource.ResetItem(e.RowIndex);
        }

        /// <summary>
        /// A click on the header of a check box column ticks or clears it for every user; output
        /// ticks are skipped for users without a free place, and one message then says so.
        /// </summary>
        private void Grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridViewColumn column = _grid.Columns[e.ColumnIndex];
            // Text columns and the Modules button column are ignored.
            if (!ToggleColumns.Contains(column.Name))
                return;

            DialogResult answer;
            using (var dialog = new CheckUncheckMessageBox(column.HeaderText))
            {
                answer = dialog.ShowDialog(this);
            }
            // Cancel leaves every user unchanged; Yes ticks the column and No clears it.
            if (answer == DialogResult.Cancel)
                return;

            // A pending cell edit is committed first so it can't overwrite the bulk change
            // afterwards.
            _grid.EndEdit();
            bool value = answer == DialogResult.Yes;
            bool skipped = false;
            foreach (UserClipModelView clip in _mv.ClipList)
            {
                if (OutputColumns.Contains(column.Name))
                    skipped |= !TrySetOutput(clip, column.Name, value);
                else
                    TypeDescriptor.GetProperties(clip)[column.Name].SetValue(clip, value);
            }
            // The loop set properties outside the grid, so every row is read again.
            RefreshView();

            if (skipped)
                MessageBox.Show(this, Resources.SomeOutputsNotChanged, TabName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void Grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Editing controls are reused between cells, so the handler is removed first. Without
            // this it would stack up or stay attached to other columns.
            e.Control.KeyPress -= PhoneNumber_KeyPress;
            if (_grid.Columns[_grid.CurrentCell.ColumnIndex].Name == "PhoneNumber")
                e.Control.KeyPress += PhoneNumber_KeyPress;
        }

        /// <summary>
        /// A phone number takes digits and a leading "+".
        /// </summary>
        private static void PhoneNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            var box = (TextBox)sender;
            // A "+" is taken only at the start and only when the text has none yet. Control keys
            // such as Backspace always pass.
            bool plus = e.KeyChar == '+' && box.SelectionStart == 0 && !box.Text.Contains('+');
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && !plus)
                e.Handled = true;
        }

        protected override void Dispose(bool disposing)
        {
            // Unsubscribes so the controller no longer calls into this view or keeps it alive.
            if (_main != null)
                _main.PropertyChanged -= MainController_PropertyChanged;
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            _comboSecurityMode = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Description", Width = 260 };
            _comboOutputMode = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Description", Width = 260 };
            TableLayoutPanel callerIdRows = ViewLayout.Table(2);
            ViewLayout.AddRow(callerIdRows, Resources.CallerIDMode, _comboSecurityMode);
            ViewLayout.AddRow(callerIdRows, Resources.CallerIDOutput, _comboOutputMode);
            GroupBox groupCallerId = ViewLayout.Group(Resources.CallerIDSettings, callerIdRows, true);

            _radioSendAll = new RadioButton { Text = Resources.SendAll, AutoSize = true };
            _radioSendChanged = new RadioButton { Text = Resources.SendChanged, AutoSize = true };
            _groupSendOptions = ViewLayout.Group(Resources.SendOptions, ViewLayout.Flow(FlowDirection.TopDown, _radioSendAll, _radioSendChanged), true);

            _grid = ViewLayout.CreateGrid(_clipsSource, true);
            ViewLayout.AddTextColumn(_grid, "Name", Resources.Name, true, weight: 60);
            ViewLayout.AddTextColumn(_grid, "PhoneNumber", Resources.PhoneNumber, weight: 130);
            ViewLayout.AddTextColumn(_grid, "UserName", Resources.UserName, weight: 130);
            ViewLayout.AddCheckColumn(_grid, "Output1", Resources.Output1);
            ViewLayout.AddCheckColumn(_grid, "Output2", Resources.Output2);
            ViewLayout.AddCheckColumn(_grid, "NotificationEnabled", Resources.AdminNotification, 70);
            ViewLayout.AddCheckColumn(_grid, "ClipEnabled", Resources.CallerID);
            ViewLayout.AddCheckColumn(_grid, "SmsPermissionEnabled", Resources.SmsPermission, 70);
            ViewLayout.AddButtonColumn(_grid, MODULES_COLUMN, Resources.OutputSettings, Resources.Settings, 70);
            _grid.Columns["PhoneNumber"].DefaultCellStyle.NullValue = "";
            _grid.CellValueChanged += Grid_CellValueChanged;
            _grid.CellContentClick += Grid_CellContentClick;
            _grid.ColumnHeaderMouseClick += Grid_ColumnHeaderMouseClick;
            _grid.EditingControlShowing += Grid_EditingControlShowing;
            GroupBox groupUsers = ViewLayout.Group(Resources.Users, _grid, true);

            var groupRemote = new RemoteReadSendBox(ReadRemote, SendRemote) { Dock = DockStyle.Fill };

            Button import = ViewLayout.Button(Resources.ImporFromFile, Import);
            Button export = ViewLayout.Button(Resources.ExportToFile, Export);
            Button reset = ViewLayout.Button(Resources.ResetUsers, ResetUsers);
            GroupBox groupFile = ViewLayout.Group(Resources.File, ViewLayout.Flow(FlowDirection.LeftToRight, import, export, reset), true);

            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 3 };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            layout.Controls.Add(groupCallerId, 0, 0);
            layout.Controls.Add(_groupSendOptions, 1, 0);
            layout.Controls.Add(groupUsers, 0, 1);
            layout.SetColumnSpan(groupUsers, 2);
            layout.Controls.Add(groupRemote, 0, 2);
            layout.Controls.Add(groupFile, 1, 2);

            Controls.Add(layout);
            Size = new Size(800, 500);
        }
    }
}
