/*
 * A user control that edits one timer's settings and, when asked, its holiday list, through data
 * binding to a model view. The constructor registers the designer's binding sources in Bindings,
 * builds a presenter around the first tab page and subscribes to the shared controller's
 * PropertyChanged; the designer's Dispose removes that subscription. CreateModelView has to run
 * before the grid, button, combo and tab handlers, because it creates _modelView, fills the combo
 * lists and points the binding sources at it. Controller notices either refresh all timers
 * ("ReadConfiguration") or restyle the panel ("RemoteModeEnabled").
 */
using Obmelor.Properties;
using Obmelor.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Equin.ApplicationFramework;

namespace Obmelor.SYLATO
{
    public partial class SingleTimerView : UserControl, IConfigurationControl
    {

        private MainController _main = MainController.Instance as MainController;

        private Action<SingleTimerView> SetWindowStyle = x => x.WindowStyle();

        private SingleTimerModelView _modelView;

        private readonly bool _showHolidays;

        private int _timerNumber;

        private int _outputsCount;

        /// <summary>
        /// Holds the timer binding source, plus the holidays source only when holidays are shown,
        /// so it has one or two entries.
        /// </summary>
        private List<BindingSource> _bindings = new List<BindingSource>();

        public SingleTimerView(DeviceConfiguration model, int timerNumber, int outputsCount, bool showHolidays)
        {
            InitializeComponent();
            _timerNumber = timerNumber;
            _outputsCount = outputsCount;
            _showHolidays = showHolidays;
            _bindings.Add(timerModelViewBindingSource);
            if (showHolidays) { _bindings.Add(holidaysBindingSource); }
            Presenter = new SingleTimerPresenter(model, this, timerNumber, outputsCount, showHolidays, new TabPage[] { tabPage1 });
            // Dispose unsubscribes; without that the controller's event would keep this control
            // reachable after it is closed.
            _main.PropertyChanged += Main_PropertyChanged;
        }

        public string TabName
        {
            get { return ""; }
        }

        public SingleTimerPresenter Presenter { get; private set; }

        public IList<BindingSource> Bindings
        {
            // Callers get a read-only wrapper, so they cannot add or remove entries in the list.
            get { return _bindings.AsReadOnly(); }
        }

        public void RefreshView()
        {
            this.Refresh();
        }

        public ConfigurationModelView CreateModelView(IList<ConfigurationData> model)
        {
            _modelView = new SingleTimerModelView(model, _timerNumber, _outputsCount);
            // The item lists are filled before the binding source gets its data source, so the
            // SelectedItem values it pushes in have items to match.
            comboBoxTimerMode.DataSource = SingleTimerModelView.TimerModes;
            comboTimerOperationMode.DataSource = SingleTimerModelView.TimerJumperSettings;
            comboBoxTimerOutput.DataSource = _modelView.TimerOutputModes;
            timerModelViewBindingSource.DataSource = _modelView;
            // When holidays are hidden, the holidays binding source is left without data and its
            // group box is hidden.
            if (_showHolidays) { holidaysBindingSource.DataSource = _modelView.Holidays; }
            else { groupBoxHolidays.Visible = false; }
            return _modelView;
        }

        private void Main_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("ReadConfiguration"))
            {
                Presenter.RefreshAllTimers();
            }
            else if (e.PropertyName.Equals("RemoteModeEnabled"))
            {
                SetWindowStyle(this);
            }
        }

        public bool MainRemoteMode
        {
            get
            {
                return _main.RemoteModeEnabled;
            }
        }

        public bool AllowCopy { get; set; }

        public void RefreshState(bool enabled)
        {
           // The enabled checkbox and the holiday controls are not touched, so they stay usable
           // while the rest is disabled.
           tabControl1.Enabled = enabled;
           comboBoxTimerOutput.Enabled = enabled; 
           comboTimerOperationMode.Enabled = enabled;
           comboBoxTimerMode.Enabled = enabled;
        }

        public void SetTabPage(int index)
        {
            // Negative indexes such as -1 leave the current tab selected.
            if (index > -1)
            {tabControl1.SelectedIndex = index;}
        }

        public void ShowWarning(string text)
        {
            _main.ShowWarning(text);
        }

        public void RemoveLastTabPage()
        {
            // Requires at least one page; on an empty control the index is -1.
            tabControl1.TabPages.RemoveAt(tabControl1.TabPages.Count - 1);
        }

        public TabPage AddPage(string tabName)
        {
            tabControl1.TabPages.Add(tabName);
            // Add appends, so the new page is the last one.
            return tabControl1.TabPages[tabControl1.TabPages.Count - 1];
        }

        public int TabPageCount()
        { return tabControl1.TabCount; }

        public TabControl TabControl
        {
            get { return tabControl1; }
        }

        private void WindowStyle()
        {
            if (_main.RemoteModeEnabled) { TimerAppereance.RemoteWindow(tableLayoutPanel1); }
            else { TimerAppereance.LocalWindow(tableLayoutPanel1); }
        }

        private int GetOppositeOutputNumberDefault()
        {
            // Timer 1 gets 2; any other timer number gets 1.
            return _timerNumber == 1 ? 2 : 1;
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            _modelView.RefreshTimer();
        }

        private void comboBoxTimerOutput_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The stored output is read before EndEdit commits the new choice, so it can restore
            // the old selection. Index 0 and the index equal to this timer's number pass without a
            // prompt; for example, timer 2 choosing index 1 asks for confirmation.
            int outputIndex = _modelView.SelectedOutput;
            if(comboBoxTimerOutput.SelectedIndex != 0 && comboBoxTimerOutput.SelectedIndex != _timerNumber)
                if (!MessageBoxHelper.ConfirmWarning(Resources.TimersToSameOutput))
                {
                    comboBoxTimerOutput.SelectedIndex = outputIndex;
                }
            timerModelViewBindingSource.EndEdit();
           
        }

        private void btnAddHoliday_Click(object sender, EventArgs e)
        {
            // With 19 holidays one more may be added; at 20 the dialog is not opened.
            if (_modelView.Holidays.Count >= 20)
            {
                MessageBox.Show("Cannot add more than 20 holidays");
                return;
            }
            DatePickerDialog dateDialog = new DatePickerDialog(null);
            if (dateDialog.ShowDialog() == DialogResult.OK)
            {
                _modelView.AddHoliday((DateTime)dateDialog.SelectedDate);
                // The first holiday added makes the presenter add its pages for the current timer
                // mode.
                if (_modelView.Holidays.Count == 1)
                { Presenter.AddRemovePages(_modelView.TimerMode, true); }
            }
            dateDialog.Dispose();
        }

        private void dataGridViewHolidays_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks give row -1; only the last column, the delete buttons, removes a row.
            if (e.RowIndex == -1) { return; }
            if (e.ColumnIndex == dataGridViewHolidays.ColumnCount - 1)
            {
                _modelView.RemoveHoliday(e.RowIndex);
                // Removing the last holiday lets the presenter drop those pages again.
                if (_modelView.Holidays.Count == 0)
                {Presenter.AddRemovePages(_modelView.TimerMode, _modelView.HasHolidays);}
            }
        }
    }
}
