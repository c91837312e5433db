using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DeviceConnector;
using Obmelor.Properties;
using Obmelor.Utilities;

namespace Obmelor.SYLATO
{
    /// <summary>
    /// The users tab: the caller ID mode, the output a user's call switches, and the table of
    /// user numbers (CLP1..CLPn), with spreadsheet import/export and the remote (SMS) read/send of
    /// a range of users.
    /// </summary>
    public class UsersView : UserControl, IConfigurationControl
    {
        private readonly MainController _main = MainController.Instance as MainController;
        private readonly List<BindingSource> _bindings = new List<BindingSource>();
        private readonly BindingSource _bindingSource = new BindingSource { DataSource = typeof(UsersModelView) };
        /// <summary>
        /// Untyped. It gets the user number list (ClipList) in CreateModelView.
        /// </summary>
        private readonly BindingSource _clipsBindingSource = new BindingSource();
        private readonly ComboBox _securityModes;
        private readonly ComboBox _outputModes;
        private readonly NumericUpDown _from;
        private readonly NumericUpDown _to;
        private readonly int _userSlots;
        private readonly int _outputsCount;
        private readonly UsersPresenter _presenter;
        private UsersModelView _modelView;

        public UsersView(DeviceConfiguration model, int userSlots, int outputsCount)
        {
            _securityModes = ViewLayout.BoundCombo(_bindingSource, "ClipSecurityMode");
            _outputModes = ViewLayout.BoundCombo(_bindingSource, "ClipOutputMode");
            var modes = ViewLayout.Table(2);
            ViewLayout.AddRow(modes, Resources.CallerIDMode, _securityModes);
            ViewLayout.AddRow(modes, Resources.CallerIDOutput, _outputModes);

            var grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                RowHeadersVisible = false
            };
            // Name is the slot's parameter name (CLPn) and stays read-only; only the number and
            // the user name are editable.
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Name", HeaderText = Resources.Name, ReadOnly = true, FillWeight = 20 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Value", HeaderText = Resources.PhoneNumber, FillWeight = 40 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Description", HeaderText = Resources.UserName, FillWeight = 40 });
            grid.DataSource = _clipsBindingSource;

            // The remote range: users from..to, within the slots the device has.
            int lastSlot = Math.Max(1, userSlots);
            _from = new NumericUpDown { Minimum = 1, Maximum = lastSlot, Value = 1, Width = 70 };
            // Value must lie within Minimum..Maximum. With 200 slots the boxes start at 1..20;
            // with 8 slots they start at 1..8.
            _to = new NumericUpDown { Minimum = 1, Maximum = lastSlot, Value = Math.Min(20, lastSlot), Width = 70 };
            var range = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false };
            range.Controls.AddRange(new Control[] { ViewLayout.Label(Resources.UsersFrom), _from, ViewLayout.Label(Resources.UsersTo), _to });

            var side = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            side.Controls.Add(ViewLayout.Button(Resources.ImporFromFile, Import));
            side.Controls.Add(ViewLayout.Button(Resources.ExportToFile, Export));
            side.Controls.Add(CreateSendOption(Resources.SendAll, true));
            side.Controls.Add(CreateSendOption(Resources.SendChanged, false));
            side.Controls.Add(new RemoteReadSendBox(ReadRemote, SendRemote, range));

            // Column 0 stretches and column 1 sizes to the side panel. Row 0 sizes to the mode
            // group, and the grid takes the rest of the height.
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 2 };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            layout.Controls.Add(ViewLayout.Group(Resources.Users, modes), 0, 0);
            layout.Controls.Add(grid, 0, 1);
            layout.Controls.Add(side, 1, 0);
            // The side panel spans both rows, beside both the modes and the grid.
            layout.SetRowSpan(side, 2);
            Controls.Add(layout);

            _bindings.Add(_bindingSource);
            _bindings.Add(_clipsBindingSource);
            _userSlots = userSlots;
            _outputsCount = outputsCount;
            _presenter = new UsersPresenter(model, _main, this);
        }

        public string TabName
        {
            get { return Resources.Users; }
        }

        public IList<BindingSource> Bindings
        {
            get { return _bindings.AsReadOnly(); }
        }

        public void RefreshView()
        {
            Refresh();
        }

        public ConfigurationModelView CreateModelView(IList<ConfigurationData> model)
        {
            _modelView = new UsersModelView(model, _userSlots, _outputsCount);
            // The security modes are one shared list. The output modes come from the model view,
            // which is built with this device's output count.
            _securityModes.DataSource = UsersModelView.ClipSecurityModes;
            _outputModes.DataSource = _modelView.ClipOutputModes;
            // Both combos hold their lists before the binding source switches to the new model
            // view.
            _bindingSource.DataSource = _modelView;
            _clipsBindingSource.DataSource = _modelView.ClipList;
            return _modelView;
        }

        private void Import()
        {
            // The using block disposes the dialog whether or not a file was chosen.
            using (var dialog = new OpenFileDialog { Filter = Resources.ExcelFilesFilter })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                    _presenter.LoadUserClipsDataFromFile(dialog.FileName);
            }
        }

        private void Export()
        {
            // DefaultExt adds .xlsx when the user types a name without an extension.
            using (var dialog = new SaveFileDialog { Filter = Resources.ExcelFilesFilter, DefaultExt = "xlsx" })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                    _presenter.SaveUserClipsToFile(dialog.FileName);
            }
        }

        private void ReadRemote()
        {
            // Both ends are read once, so the confirmation and the request use the same pair.
            int first = RangeFirst, last = RangeLast;
            if (MessageBoxHelper.ConfirmRemoteRead(first, last))
                _main.ReadConfiguration(new SmsReadOperation("", string.Format(ReadConfigCommand.FORMAT_USER_CLIPS, first, last), "CLP" + last));
        }

        private void SendRemote()
        {
            int first = RangeFirst, last = RangeLast;
            if (MessageBoxHelper.ConfirmRemoteSend(first, last))
                _main.SendConfiguration(_modelView.GetConfigParameterNames(first, last), false);
        }

        /// <summary>
        /// The range's ends in order, whichever box holds the smaller one.
        /// </summary>
        private int RangeFirst
        {
            // Swapped boxes still give an ordered range: From 30 and To 5 give 5..30. The cast is
            // exact because the boxes hold whole numbers.
            get { return (int)Math.Min(_from.Value, _to.Value); }
        }

        private int RangeLast
        {
            get { return (int)Math.Max(_from.Value, _to.Value); }
        }

        /// <summary>
        /// The choice between sending every user number and only the changed ones, kept in the
        /// settings (UserClipsSendAll); only for local sending, as in remote mode the range decides.
        /// </summary>
        private RadioButton CreateSendOption(string text, bool sendAll)
        {
            // Both buttons sit in the same panel, so checking one unchecks the other.
            var option = new RadioButton { Text = text, AutoSize = true, Checked = Settings.Default.UserClipsSendAll == sendAll };
            option.CheckedChanged += (s, e) =>
            {
                // CheckedChanged fires on both buttons when the choice moves. Only the newly
                // checked one writes, so the setting is saved once per change.
                if (!option.Checked)
                    return;
                Settings.Default.UserClipsSendAll = sendAll;
                // Saved at once, so the choice persists even if the program does not close
                // normally.
                Settings.Default.Save();
            };
            return option;
        }
    }
}
