namespace Obmelor.TMC
{
    using System;
    using System.Collections.Generic;
    using Obmelor.SYLATO;
    using Obmelor.Properties;

    /// <summary>
    /// View model for one on/off timer. It keeps the last on and off times locally so that setting
    /// one end can pass the other end along.
    /// </summary>
    public class TimerData : ConfigurationModelView
    {
        #region Fields

        private TimerConfigurationData _timer;
        private bool _timerEnabled;
        private int _timerIndex;
        private DateTime _onTime;
        private DateTime _offTime;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or Sets the value of the TimerEnabled property.
        /// </summary>
        public bool TimerEnabled
        {
            // Reads the stored state for this timer; the _timerEnabled field is only used when
            // writing the on and off times.
            get { return this.GetTimerEnabledProperty(this._timer, this.TimerIndex); }
            set
            {
                // Saved first so that later OnTime and OffTime writes pass the current enabled
                // state.
                this._timerEnabled = value;
                this.SetTimerEnabledProperty(this._timer, this.TimerIndex, value);
                this.OnPropertyChanged("TimerEnabled");
            }
        }

        /// <summary>
        /// Gets or Sets the value of the TimerIndex property.
        /// </summary>
        public int TimerIndex
        {
            get { return this._timerIndex; }
            set { this._timerIndex = value; }
        }

        /// <summary>
        /// Gets or Sets the value of the Timer property.
        /// </summary>
        public string Timer
        {
            get { return this._timer.ValueSuffix; }
            set { this.SetTimerStringProperty("Timer", this._timer, value, this.TimerIndex); }
        }

        /// <summary>
        /// Gets or Sets the value of the OnTime property.
        /// </summary>
        public DateTime OnTime
        {
            get { return this.GetTimerOnTimeProperty(this._timer, this.TimerIndex); }
            set
            {
                this._onTime = value;
                // The partner time comes from the local field, so OffTime must already be set
                // before OnTime is saved consistently, and the reverse.
                this.SetTimerStartEndProperties("OnTime", this._timer, this.TimerIndex, value, this._offTime, this._timerEnabled);
            }
        }

        /// <summary>
        /// Gets or Sets the value of the OffTime property.
        /// </summary>
        public DateTime OffTime
        {
            get { return this.GetTimerOffTimeProperty(this._timer, this.TimerIndex); }
            set
            {
                this._offTime = value;
                this.SetTimerStartEndProperties("OffTime", this._timer, this.TimerIndex, value, this._onTime, this._timerEnabled);
            }
        }

        /// <summary>
        /// Gets the value of the TimerDuration property.
        /// </summary>
        public string TimerDuration
        {
            get
            {
                string duration = this.GetTimerDuration(this.OnTime, this.OffTime);
                // A "-" in the text means the off time comes before the on time. OffTime is then
                // set equal to OnTime, which writes to the timer, so the duration becomes zero.
                if (duration.Contains("-"))
                {
                    this.OffTime = this.OnTime;
                }
                return this.GetTimerDuration(this.OnTime, this.OffTime);
            }
        }

        public bool Edited { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Default Constructor.
        /// </summary>
        /// <param name="timerIndex">1-based timer number.</param>
        public TimerData(int number, TimerConfigurationData timerData, IList<ConfigurationData> modelData, string onTime, string offTime, int timerIndex, bool timerEnabled)
            : base(modelData, new object[] { timerData, onTime, offTime, timerIndex, timerEnabled })
        {
        }
        #endregion Constructor

        #region Public Methods

        public override void ResetToDefaultData()
        {
            // Midnight for both ends gives a zero duration. TimerEnabled is set after the times,
            // so those writes still pass the old enabled state.
            this.OnTime = DateTime.Parse("0:00");
            this.OffTime = DateTime.Parse("0:00");
            this.TimerEnabled = false;
            this.Edited = false;
        }

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="args">0 = timerData, 1 = onTime, 2 = offTime, 3 = timerIndex, 4 = timerEnabled</param>
        protected override void CreateData(params object[] args)
        {
            this._timer = args[0] as TimerConfigurationData;
            // Converts the 1-based timer number to the 0-based index used by the timer property
            // helpers; it must be set before the times below.
            this.TimerIndex = Convert.ToInt32(args[3]) - 1;
            // OnTime is set while _offTime is still DateTime.MinValue, so it is written with that
            // partner value; the OffTime line that follows writes the real pair.
            this.OnTime = Convert.ToDateTime((string)args[1]);
            this.OffTime = Convert.ToDateTime((string)args[2]);
            // Set after the times, so those two writes pass false as the enabled state.
            this.TimerEnabled = (bool)args[4];
            this.Edited = false;
        }

        public override IEnumerable<string> GetConfigParameterNames(params object[] args)
        {
            // Returns an empty list, so this view adds no parameter names of its own.
            return new List<string>();
        }

        #endregion Public Methods
    }
}
