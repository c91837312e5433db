/*
 * Holds the ten configuration entries of one intercom button: five phone-number strings and five
 * numeric settings (a next-call delay, a self-dial delay and number, and a start/end pair).
 * CreateData builds each entry under a key made from the appendix. The typed properties read and
 * write those entries through base-class helpers. ResetToDefaultData, GetConfigParameterNames and
 * the two list methods cover the same fields. SelfClockChanged blanks the start/end pair when it
 * is switched off, using a flag so this happens once per switch.
 */
using System.Collections;
using System.Collections.Generic;

namespace Obmelor.SYLATO
{
    public class IntercomButtonModelView : ConfigurationModelView
    {
        #region Fields

        /// <summary>
        /// CreateData is the only place these fields are assigned, through out parameters, so every
        /// getter and list method here needs it to have run first.
        /// </summary>
        private PhoneNumberConfigurationData _callNumber1;
        private PhoneNumberConfigurationData _callNumber2;
        private PhoneNumberConfigurationData _callNumber3;
        private PhoneNumberConfigurationData _callNumber4;
        private PhoneNumberConfigurationData _callNumber5;

        private SimpleConfigurationData _delayNextCall;
        private SimpleConfigurationData _selfDialNumDelay;
        private SimpleConfigurationData _selfDialNum;
        private SimpleConfigurationData _timeZoneStart;
        private SimpleConfigurationData _timeZoneEnd;
        
        #endregion

        #region Methods

        /// <summary>
        /// Returns the five numeric entries in CreateData's order but not the call numbers, which
        /// only GetCallNumberClips returns.
        /// </summary>
        public List<SimpleConfigurationData> GetAllClips()
        {
            return new List<SimpleConfigurationData>
              { GetDelayNextCall, GetSelfDialNumDelay, GetSelfDialNum, GetTimeZoneStart, GetTimeZoneEnd };
        }

        public List<SimpleConfigurationData> GetCallNumberClips()
        {
            return new List<SimpleConfigurationData>
              { _callNumber1, _callNumber2, _callNumber3, _callNumber4, _callNumber5 };
        }
 
        #endregion

        #region Properties

        /// <summary>
        /// Each CallNumber setter passes a string literal equal to its own property name together
        /// with the matching field.
        /// </summary>
        public string CallNumber1
        {
            get { return _callNumber1.Value; }
            set { SetPhoneNumberStringProperty("CallNumber1",_callNumber1, value); }
        }
        public string CallNumber2
        {
            get { return _callNumber2.Value; }
            set { SetPhoneNumberStringProperty("CallNumber2",_callNumber2, value); }
        }
        public string CallNumber3
        {
            get { return _callNumber3.Value; }
            set { SetPhoneNumberStringProperty("CallNumber3",_callNumber3, value); }
        }
        public string CallNumber4
        {
            get { return _callNumber4.Value; }
            set { SetPhoneNumberStringProperty("CallNumber4",_callNumber4, value); }
        }
        public string CallNumber5
        {
            get { return _callNumber5.Value; }
            set { SetPhoneNumberStringProperty("CallNumber5",_callNumber5, value); }
        }

        public SimpleConfigurationData GetDelayNextCall
        {
            get { return _delayNextCall; }
        }
        public int DelayNextCall
        {
            // The last argument, 15, equals the value CreateData passes and ResetToDefaultData
            // writes, and the bounds 0 and 10000 match the setter's.
            get { return GetIntProperty(_delayNextCall, 0, 10000, 15); }
            set { SetIntProperty("DelayNextCall", _delayNextCall, value, 0, 10000); }
        }
      
        public SimpleConfigurationData GetSelfDialNumDelay
        {
            get { return _selfDialNumDelay; }
        }
        public int SelfDialNumDelay
        {
            get { return GetIntProperty(_selfDialNumDelay, 0, 10000, 10); }
            set 
            { 
                SetIntProperty("SelfDialNumDelay", _selfDialNumDelay, value, 0, 10000);
            }
        }

        public SimpleConfigurationData GetSelfDialNum
        {
            get { return _selfDialNum; }
        }
        public int SelfDialNum
        {
            get { return GetIntProperty(_selfDialNum, 0, 10000, 0); }
            set { SetIntProperty("SelfDialNum", _selfDialNum, value, 0, 10000); }
        }

        public SimpleConfigurationData GetTimeZoneStart
        {
            get { return _timeZoneStart; }
        }
        public int TimeZoneStart
        {
            // Start and end share the range 0 to 24 and the value 0; nothing in this class
            // requires start to be earlier than end.
            get { return GetIntProperty(_timeZoneStart, 0, 24, 0); }
            set { SetIntProperty("TimeZoneStart", _timeZoneStart, value, 0, 24); }
        }

        public SimpleConfigurationData GetTimeZoneEnd
        {
            get { return _timeZoneEnd; }
        }
        public int TimeZoneEnd
        {
            get { return GetIntProperty(_timeZoneEnd, 0, 24, 0); }
            set { SetIntProperty("TimeZoneEnd", _timeZoneEnd, value, 0, 24); }
        }

        #endregion

        /// <summary>
        /// Starts true, so the first SelfClockChanged(true) only clears this flag and leaves the
        /// stored start and end values untouched.
        /// </summary>
        private bool _timeZonesResetToEmpty = true;

        #region Constructor(s)

        public IntercomButtonModelView(string appendix, IList<ConfigurationData> modelData)
            : base(modelData, appendix)
        {
        }

        #endregion

        #region ConfigurationModelView Members

        /// <summary>
        /// Writes the same values CreateData passes (empty call numbers, 15, 10 and zeros) but
        /// leaves _timeZonesResetToEmpty as it is.
        /// </summary>
        public override void ResetToDefaultData()
        {
              _callNumber1.Value = "";
              _callNumber2.Value = "";
              _callNumber3.Value = "";
              _callNumber4.Value = "";
              _callNumber5.Value = "";
              _delayNextCall.Value = "15";
              _selfDialNumDelay.Value = "10";
              _selfDialNum.Value = "0";
              _timeZoneStart.Value = "0";
              _timeZoneEnd.Value = "0";
        }
            
        protected override void CreateData(params object[] args)
        {
            // An empty args array throws IndexOutOfRangeException; a non-string args[0] gives a
            // null appendix, which string.Format inserts as nothing, giving keys such as TN1 or
            // RTN.
            string appendix = args[0] as string;

            // Call-number keys put the appendix first, so appendix 2 gives 2TN1 through 2TN5.
            CreateAndAddConfigurationEntry(out _callNumber1, string.Format("{0}TN1", appendix),"", "");
            CreateAndAddConfigurationEntry(out _callNumber2, string.Format("{0}TN2", appendix), "", "");
            CreateAndAddConfigurationEntry(out _callNumber3, string.Format("{0}TN3", appendix), "", "");
            CreateAndAddConfigurationEntry(out _callNumber4, string.Format("{0}TN4", appendix), "", "");
            CreateAndAddConfigurationEntry(out _callNumber5, string.Format("{0}TN5", appendix), "", "");

            // Numeric keys put it after the prefix, so appendix 2 gives RTN2, SDD2, SDN2, TZS2 and
            // TZE2; the third argument matches the value ResetToDefaultData writes.
            CreateAndAddConfigurationEntry(out _delayNextCall, string.Format("RTN{0}", appendix), "15", "");
            CreateAndAddConfigurationEntry(out _selfDialNumDelay, string.Format("SDD{0}", appendix), "10", "");
            CreateAndAddConfigurationEntry(out _selfDialNum, string.Format("SDN{0}", appendix), "0", "");
            CreateAndAddConfigurationEntry(out _timeZoneStart, string.Format("TZS{0}", appendix), "0", "");
            CreateAndAddConfigurationEntry(out _timeZoneEnd, string.Format("TZE{0}", appendix), "0", "");
        }
        #endregion

        internal void SelfClockChanged(bool enabled)
        {
            // Trace: with the flag true, true clears it and returns; a later false finds it clear,
            // blanks both values and sets it; a second false changes nothing. The other two
            // combinations do nothing.
            if (enabled && _timeZonesResetToEmpty)
            {
                _timeZonesResetToEmpty = false;
                return;
            }
            if (!enabled && !_timeZonesResetToEmpty)
            {
                // Empty strings are written here, not the 0 that ResetToDefaultData uses.
                _timeZoneStart.Value = "";
                _timeZoneEnd.Value = "";
                _timeZonesResetToEmpty = true;
            }
        }
        public override IEnumerable<string> GetConfigParameterNames(params object[] args)
        {
            // Ignores args and returns the ten entry names in CreateData's order, call numbers
            // first.
            return new List<string>() { _callNumber1.Name, _callNumber2.Name,
                _callNumber3.Name,_callNumber4.Name,_callNumber5.Name, _delayNextCall.Name,
                _selfDialNumDelay.Name,_selfDialNum.Name,_timeZoneStart.Name,_timeZoneEnd.Name};
        }
    }
}
