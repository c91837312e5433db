/*
 * Shows one timer's schedule as tab pages, each holding a grid for one day type (daily, Monday to
 * Sunday, holidays), and keeps the pages in step with the timer mode in the shared model view. The
 * constructor builds a grid for each appendix, pushes the current mode into each grid and lays out
 * the pages. A later TimerMode change rebuilds the pages, reapplies the mode and refreshes the
 * grids, while a TimerEnabledMode change only refreshes the view's power state. When a grid
 * reports data changed after a read, its tab is selected. SetTimersMerged links two presenters so
 * that each grid gets the opposite timer's ranges for the same appendix.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Obmelor.SYLATO {
    public class SingleTimerPresenter : ConfigurationPresenter, INotifyPropertyChanged {

        private int _timerNumber;
        private bool _timerMerged;
        private SingleTimerView _timerView;

        /// <summary>
        /// APPENDIXES, TAB_NAMES and _timers share indices: 0 is daily, 1 to 7 are Monday to
        /// Sunday, and 8 is holidays.
        /// </summary>
        private static string[] APPENDIXES = new string[] { "DAY", "MON", "TUE", "WED", "THU", "FRI", "SAT", "SUN", "HOL" };
        private static string[] TAB_NAMES = new[] { Properties.Resources.Daily, Properties.Resources.Monday, Properties.Resources.Tuesday, Properties.Resources.Wednesday, Properties.Resources.Thursday, Properties.Resources.Friday, Properties.Resources.Saturday, Properties.Resources.Sunday, Properties.Resources.Holidays };
        private SingleTimerGridView[] _timers;

        public SingleTimerModelView ModelView {
            get { return _modelView as SingleTimerModelView; }
        }

        public DeviceConfiguration Model {
            get { return _model; }
        }

        /// <summary>
        /// The setter raises PropertyChanged on every assignment, even when the value does not
        /// change.
        /// </summary>
        public bool TimerMerged {
            get { return _timerMerged; }
            set { 
                _timerMerged = value;
                this.OnPropertyChanged("TimerMerged");
            }
        }

        private MainController _mainController = MainController.Instance as MainController;

        public SingleTimerPresenter(DeviceConfiguration model, SingleTimerView view, int timerNumber, int outputsCount, bool showHolidays, params TabPage[] args) : base(model, view) {
            _timerView = view;
            _timerNumber = timerNumber;
            // This is the same handler that SubscribePropertyChangedEvent later detaches and
            // reattaches around each page rebuild.
            _modelView.PropertyChanged += new PropertyChangedEventHandler(ModelView_PropertyChanged);
            // Without holidays the array holds 8 grids, DAY through SUN, and no HOL grid is
            // created.
            _timers = new SingleTimerGridView[showHolidays ? 9 : 8];

            for (int i = 0; i < _timers.Length; i++) {
                _timers[i] = new SingleTimerGridView(_model, timerNumber, APPENDIXES[i]) { Dock = DockStyle.Fill };
                _timers[i].Presenter.ApplyTimerModeState(ModelView.TimerMode);
                _timers[i].Presenter.DataChangedAfterRead += new EventHandler(GridPresenter_DataChangedAfterRead);
            }

            // The first layout uses the model view's mode and HasHolidays, not the showHolidays
            // argument.
            AddRemovePages(ModelView.TimerMode, ModelView.HasHolidays);
        }

        private void GridPresenter_DataChangedAfterRead(object sender, EventArgs e) {
            SingleTimerGridPresenter presenter = sender as SingleTimerGridPresenter;
            // The tab index for an appendix depends on the current mode, because the set of pages
            // differs by mode.
            _timerView.SetTabPage(GetTabPageIndexByAppendix(presenter.Appendix));
        }

        protected override void model_DataChanged(object sender, EventArgs e) {
            // The model view is notified before TimerPowerState is read for the view, and the base
            // handling runs last.
            ModelView.NotifyAfterConfigurationChanged();
            _timerView.RefreshState(ModelView.TimerPowerState);
            base.model_DataChanged(sender, e);
        }

        /// <summary>
        /// This override is empty, so the base end-edit handling never runs for this presenter.
        /// </summary>
        protected override void model_DataEndEdit(object sender, EventArgs e) {
            
        }

        private void ModelView_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            var modelView = sender as SingleTimerModelView;
            if (e.PropertyName.Equals("TimerEnabledMode")) {
                _timerView.RefreshState(modelView.TimerPowerState);
                return;
            }

            // The pages are rebuilt before the grids get the new mode, and the grids are refreshed
            // after that.
            if (e.PropertyName.Equals("TimerMode")) {
                AddRemovePages(modelView.TimerMode, modelView.HasHolidays);
                NotifyModeChanged(modelView.TimerMode);
                RefreshAllTimers();
                return;
            }
        }

        private int GetTabPageIndexByAppendix(string appendix) {
            int timerMode = ModelView.TimerMode;
            // In mode 1 the pages run MON to SUN and then HOL, so the index is one below the
            // APPENDIXES index: MON gives 0, SUN gives 6 and HOL gives 7.
            if (timerMode == 1) {
                return Array.FindIndex(APPENDIXES, x => x.Equals(appendix)) - 1;
            }
            // Any other mode has the daily tab first and the holiday tab after it.
            return appendix.Equals(APPENDIXES.Last()) ? 1 : 0;
        }

        private void CreatePages(TabPage[] pages) {
            for (int i = 0; i < pages.Length; i++) {
                pages[i].Controls.Add(_timers[i]);
                pages[i].Text = TAB_NAMES[i];
            }
        }

        /// <summary>
        /// Sets tabstyles of current tabpage
        /// </summary>
        private void SetTabStyles(TabPage p) {
            p.Padding = new Padding(3);
        }

        private bool TimerBoundToSameOutput(int outputTarget) {
            // The result is true whenever the model data holds an output entry for the opposite
            // timer; its value is not examined.
            return GetOpposingTimerOutputValue() != null;
        }

        private ConfigurationData GetOpposingTimerOutputValue() {
            // Timer 1's opposite is timer 2, and any other number maps to timer 1.
            int oppositeTimer = _timerNumber == 1 ? 2 : 1;
            return _model.Data.Where(x => x.Name.Equals($"T{oppositeTimer}OUT")).FirstOrDefault();
        }

        private void NotifyOutputChanged(int outputValue) {
            // TimerMerged is set first, which raises PropertyChanged, and then every grid is reset
            // to its default data.
            TimerMerged = TimerBoundToSameOutput(outputValue + 1);
            foreach (var t in _timers) {
                t.Presenter.ResetToDefaultData();
            }
        }

        private void NotifyModeChanged(int mode) {
            foreach (var t in _timers) {
                t.Presenter.ApplyTimerModeState(mode);
            }
        }

        public void ReadConfigurationSms() {

        }

        public void SendConfigurationSms() {

        }

        public void RefreshAllTimers() {
            foreach (var t in _timers) {
                t.RefreshTimers();
            }
        }

        public void ShowWarning(string text) {
            _timerView.ShowWarning(text);
        }

        /// <summary>
        /// Removal with a new delegate works because delegates compare equal by target and method.
        /// Each enable adds one more subscription, so calls must stay paired.
        /// </summary>
        public void SubscribePropertyChangedEvent(bool enable) {
            if (enable) {
                ModelView.PropertyChanged += new PropertyChangedEventHandler(ModelView_PropertyChanged);
                return;
            }
            ModelView.PropertyChanged -= new PropertyChangedEventHandler(ModelView_PropertyChanged);
        }

        public void AddRemovePages(int timerMode, bool showHolidays) {
            // Reading Handle creates the view's window handle, which Invoke needs before it can
            // marshal to the UI thread.
            var h = _timerView.Handle;
            // Under Mono the tab control takes the focus whenever its selected page changes, and
            // the mode drop-down then writes the mode again on leaving; the handler is off
            // meanwhile, so that write cannot start a second rebuild inside this one.
            SubscribePropertyChangedEvent(false);
            _timerView.Invoke((MethodInvoker)delegate {
                TabControl tab = _timerView.TabControl;
                h = tab.Handle;
                // The grids in _timers are reused, so each rebuild re-adds the same controls to
                // fresh pages; the old pages let go of them and are disposed.
                var oldPages = tab.TabPages.Cast<TabPage>().ToList();
                tab.TabPages.Clear();
                foreach (TabPage page in oldPages) { page.Controls.Clear(); page.Dispose(); }
                // Mode 0 shows only the daily page, plus the holiday page when holidays are
                // requested.
                if (timerMode == 0) {
                    TabPage tabPage = _timerView.AddPage(TAB_NAMES[0]);
                    tabPage.Controls.Add(_timers[0]);

                    if (showHolidays) {
                        tabPage = _timerView.AddPage(TAB_NAMES.Last());
                        tabPage.Controls.Add(_timers.Last());
                    }
                }
                else {
                    for (int i = 0; i < TAB_NAMES.Length; i++) {
                        // Every other mode shows indices 1 to 7, Monday to Sunday. The daily page
                        // is skipped, and the holiday page is added separately below.
                        if (i != 0 && i < 8) {
                            var tabPage = _timerView.AddPage(TAB_NAMES[i]);
                            // Reading the page's Handle creates its window handle before the grid
                            // is added.
                            h = tabPage.Handle;
                            tabPage.Controls.Add(_timers[i]);
                        }
                    }
                    if (showHolidays) {
                        var tabPage = _timerView.AddPage(TAB_NAMES.Last());
                        h = tabPage.Handle;
                        tabPage.Controls.Add(_timers.Last());
                    }
                }
            });
            // The handler is reattached only after the synchronous Invoke has finished rebuilding
            // the pages.
            SubscribePropertyChangedEvent(true);
        }

        /// <summary>
        /// When enabled, each grid receives the opposite presenter's list for the same appendix as
        /// its conflict list. When disabled, each grid's conflict list is set to null.
        /// </summary>
        public void SetTimersMerged(bool enabled, SingleTimerPresenter oppositePresenter) {
            foreach (var timer in _timers) {
                timer.Presenter.TimersMerged = enabled;
                if (enabled) {
                    timer.Presenter.SetConflictTimerList(oppositePresenter.GetBindingListByAppendix(timer.Presenter.Appendix));
                }
                else {
                    timer.Presenter.SetConflictTimerList(null);
                }
            }
        }

        public BindingList<TimerRange> GetBindingListByAppendix(string appendix) {
            // The grid is matched by appendix, and the NestedTimers of that grid's model view is
            // returned.
            var curGrid = _timers.Where(x => x.Presenter.Appendix.Equals(appendix)).FirstOrDefault();
            return curGrid.Presenter.ModelView.NestedTimers;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propName) {
            // Copying the handler to a local first keeps the null check and the call on the same
            // delegate, even if subscribers change in between.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null) {
                handler(this, new PropertyChangedEventArgs(propName));
            }
        }
    }
}
