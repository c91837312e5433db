/*
 * Holds a configuration's PIN codes, split over two outputs, along with the trade button's input
 * mode and its start and end hours. Each of these is a configuration entry added through the base
 * class helpers. A static constructor builds the three shared trade button modes before any
 * instance exists. CreateData reads the PIN count from its first argument. The property getters
 * and setters read and write the entries through base helpers. Changing the trade button input
 * also raises the change notice for TimeZoneEnabled, because that flag is computed from the input.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Obmelor.SOLO
{
    public class PinAccessSoloKPModelView : SYLATO.ConfigurationModelView
    {
        #region Public properties

        /// <summary>
        /// Filled once by the static constructor and shared by every instance. It is exposed
        /// through AsReadOnly, so callers cannot add or remove modes.
        /// </summary>
        private static List<SimpleConfigurationData> _tradeButtonInputModes;
        public static IList<SimpleConfigurationData> TradeButtonInputModes { get { return _tradeButtonInputModes.AsReadOnly(); } }

        public BindingList<ConfigurationData> Output1Pins { get; private set; }
        public BindingList<ConfigurationData> Output2Pins { get; private set; }

        public bool TimeZoneEnabled
        {
            get
            {
                // True only when the self-updating clock has a value and the trade button input is
                // neither empty nor "0", the Disabled mode. For example, input "2" with a clock
                // value gives true, and input "0" gives false.
                return ((!string.IsNullOrEmpty(SYLATO.MiscModelView.Instance.SelfUpdatingClock.Value)) && ((!string.IsNullOrEmpty(this._tradeButtonInput.Value))
                    && ((this._tradeButtonInput.Value != "0"))));
            }
        }

        public ConfigurationData TradeButtonInputCfg { get { return _tradeButtonInput; } }
        public ConfigurationData TradeButtonInput
        {
            get
            {
                return GetConfigurationDataPropertyFromList<SimpleConfigurationData>(this._tradeButtonInput, _tradeButtonInputModes, 0);
            }
            set
            {
                SetConfigurationDataProperty("TradeButtonInput", this._tradeButtonInput, value);
                // TimeZoneEnabled has no backing field, so bindings only refresh it when this
                // notice is raised here.
                OnPropertyChanged("TimeZoneEnabled");
            }
        }

        public ConfigurationData TimeZoneStartCfg { get { return _timeZoneStart; } }
        public int TimeZoneStart
        {
            get
            {
                // The bounds 0 and 24 match the ones the setter passes, so both directions use the
                // same hour range.
                return this.GetIntProperty(this._timeZoneStart, 0, 24, 0);
            }
            set
            {
                this.SetIntProperty("TimeZoneStart", this._timeZoneStart, value, 0, 24);
            }
        }
        public ConfigurationData TimeZoneEndCfg { get { return _timeZoneEnd; } }
        public int TimeZoneEnd
        {
            get
            {
                return this.GetIntProperty(this._timeZoneEnd, 0, 24, 0);
            }
            set
            {
                this.SetIntProperty("TimeZoneEnd", this._timeZoneEnd, value, 0, 24);
            }
        }

        #endregion Public properties

        #region Private fields

        static PinAccessSoloKPModelView()
        {
            _tradeButtonInputModes = new List<SimpleConfigurationData>();
            _tradeButtonInputModes.Add(new SimpleConfigurationData("TBE", "0", Properties.Resources.Disabled));
            _tradeButtonInputModes.Add(new SimpleConfigurationData("TBE", "1", Properties.Resources.Input1));
            _tradeButtonInputModes.Add(new SimpleConfigurationData("TBE", "2", Properties.Resources.Input2));
        }

        private SimpleConfigurationData _tradeButtonInput;

        private SimpleConfigurationData _timeZoneStart;
        private SimpleConfigurationData _timeZoneEnd;

        #endregion Private fields

        #region Constructor
        /// <summary>
        /// Builds the entries of pinCount PIN codes, split over outputs 1 and 2, and of the trade
        /// button's input and hours.
        /// </summary>
        /// <param name="modelData">The configuration entries this model view adds its own to.</param>
        public PinAccessSoloKPModelView(IList<ConfigurationData> modelData, int pinCount)
            : base(modelData, pinCount)
        {
        }
        #endregion Constructor
        /// <summary>
        /// Clears every PIN and both hours to empty strings rather than the "0" that CreateData
        /// gives the hours.
        /// </summary>
        public override void ResetToDefaultData()
        {
            foreach (var data in Output1Pins)
            {
                data.Value = "";
            }
            foreach (var data in Output2Pins)
            {
                data.Value = "";
            }
            _timeZoneEnd.Value = "";
            _timeZoneStart.Value = "";
            // Goes through the property rather than the field so that the change notices for
            // TradeButtonInput and TimeZoneEnabled are raised.
            TradeButtonInput = _tradeButtonInputModes[0];
        }
        protected override void CreateData(params object[] args)
        {
            Output1Pins = new BindingList<ConfigurationData>();
            Output2Pins = new BindingList<ConfigurationData>();
            // The first argument must be a boxed int, or the cast throws.
            var pinCount = (int)args[0];

            // The first half, rounded down, goes to output 1 and the rest to output 2. For
            // example, pinCount 5 puts PIN1 and PIN2 on output 1 and PIN3 to PIN5 on output 2. A
            // pinCount of 0 creates no PIN entries.
            for (int i = 1; i < pinCount / 2 + 1; i++)
            {
                SimpleConfigurationData newCC;
                // Each entry is named PIN followed by i, starts empty, and uses its own number as
                // the description.
                CreateAndAddConfigurationEntry(out newCC, String.Format("PIN{0}", i), "", i.ToString());
                Output1Pins.Add(newCC);
            }

            for (int i = pinCount / 2 + 1; i < pinCount + 1; i++)
            {
                SimpleConfigurationData newCC;
                CreateAndAddConfigurationEntry(out newCC, String.Format("PIN{0}", i), "", i.ToString());
                Output2Pins.Add(newCC);
            }

            // The trade button entry starts as the Disabled mode, copying its name, value and
            // description.
            CreateAndAddConfigurationEntry(out _tradeButtonInput,
                _tradeButtonInputModes[0].Name,
                _tradeButtonInputModes[0].Value,
                _tradeButtonInputModes[0].Description);

            // The hour entries TBZS and TBZE both start at "0".
            CreateAndAddConfigurationEntry(out _timeZoneStart, "TBZS", "0", "");
            CreateAndAddConfigurationEntry(out _timeZoneEnd, "TBZE", "0", "");
        }
    }
}
