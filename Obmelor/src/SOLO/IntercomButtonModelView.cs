/*
 * Holds one intercom button's ten configuration entries: five call numbers, a next-call delay, a
 * self-dial delay and number, and time zone start and end values limited to 0–24. CreateData
 * builds every entry under a key derived from the appendix. Typed properties read and write each
 * entry's string value with range checks. SelfClockChanged empties the time zone pair when its
 * flag goes false after an earlier true.
 */
using System.Collections.Generic;
using Equin.ApplicationFramework;

namespace Obmelor.SOLO
{
	public class IntercomButtonModelView : Obmelor.SYLATO.ConfigurationModelView
	{
		/// <summary>
		/// These fields stay null until CreateData assigns them through out parameters; every
		/// member below reads them.
		/// </summary>
		private SimpleConfigurationData _callNumber1;
		private SimpleConfigurationData _callNumber2;
		private SimpleConfigurationData _callNumber3;
		private SimpleConfigurationData _callNumber4;
		private SimpleConfigurationData _callNumber5;
		private SimpleConfigurationData _delayNextCall;
		private SimpleConfigurationData _selfDialNumDelay;
		private SimpleConfigurationData _selfDialNum;
		private SimpleConfigurationData _timeZoneStart;
		private SimpleConfigurationData _timeZoneEnd;

        /// <summary>
        /// Builds a new list on each call, in order 1 to 5, so a caller changing the list leaves
        /// the fields untouched.
        /// </summary>
        public List<SimpleConfigurationData> GetCallNumberClips()
        {
            return new List<SimpleConfigurationData>()
			{ _callNumber1, _callNumber2, _callNumber3, _callNumber4, _callNumber5 };
        }
		 
        /// <summary>
        /// Holds the five non-phone entries, read through the Get* accessors; together with
        /// GetCallNumberClips it covers all ten entries.
        /// </summary>
        public List<SimpleConfigurationData> GetAllClips()
        {
			return new List<SimpleConfigurationData>(){ GetDelayNextCall, GetSelfDialNumDelay, GetSelfDialNum, GetTimeZoneStart, GetTimeZoneEnd }; 
		}
		
		public string CallNumber1
		{
			get {return _callNumber1.Value;}
			// The string passed equals the property name, as in every setter here; keep the two in
			// step when renaming.
			set { SetPhoneNumberStringProperty("CallNumber1", _callNumber1, value); }
		}
		
		public string CallNumber2
		{
			get {return _callNumber2.Value;}
			set { SetPhoneNumberStringProperty("CallNumber2", _callNumber2, value); }
		}
		
		public string CallNumber3
		{
			get {return _callNumber3.Value;}
			set { SetPhoneNumberStringProperty("CallNumber3", _callNumber3, value); }
		}
		
		public string CallNumber4
		{
			get {return _callNumber4.Value;}
			set { SetPhoneNumberStringProperty("CallNumber4", _callNumber4, value); }	
		}
		
		public string CallNumber5
		{
			get {return _callNumber5.Value;}
			set { SetPhoneNumberStringProperty("CallNumber5", _callNumber5, value); }	
		}

		public SimpleConfigurationData GetDelayNextCall
		{
			get { return _delayNextCall;}
		}
	
		public int DelayNextCall
		{
			// The last argument, 15, is the same default that CreateData and ResetToDefaultData
			// store; the setter uses the same 0 to 10000 range.
			get { return GetIntProperty(_delayNextCall, 0, 10000, 15);}
			set { SetIntProperty("DelayNextCall", _delayNextCall, value, 0, 10000); }
		}
		
		public SimpleConfigurationData GetSelfDialNumDelay
		{
			get { return _selfDialNumDelay;}
		}
	
		public int SelfDialNumDelay
		{
			get { return GetIntProperty(_selfDialNumDelay, 0, 10000, 10);}
			set { SetIntProperty("SelfDialNumDelay", _selfDialNumDelay, value, 0, 10000); }
		}
		
		public SimpleConfigurationData GetSelfDialNum
		{
			get { return _selfDialNum;}
		}
	
		public int SelfDialNum
		{
			get { return GetIntProperty(_selfDialNum, 0, 10000, 0);}
			set { SetIntProperty("SelfDialNum", _selfDialNum, value, 0, 10000); }
		}
		
		public SimpleConfigurationData GetTimeZoneStart
		{
			get { return _timeZoneStart;}
		}
	
		public int TimeZoneStart
		{
			// The range is 0 to 24 inclusive for both time zone values, so 24 is accepted as well
			// as 0.
			get { return GetIntProperty(_timeZoneStart, 0, 24, 0);}
			set { SetIntProperty("TimeZoneStart", _timeZoneStart, value, 0, 24); }
		}
		
		public SimpleConfigurationData GetTimeZoneEnd
		{
			get { return _timeZoneEnd;}
		}
		
		public int TimeZoneEnd
		{
			get { return GetIntProperty(_timeZoneEnd, 0, 24, 0);}
			set { SetIntProperty("TimeZoneEnd", _timeZoneEnd, value, 0, 24); }
		}

		/// <summary>
		/// Starts true, so the first enable only clears this flag instead of touching the time zone
		/// values.
		/// </summary>
		bool _timeZonesResetToEmpty = true;

		internal void SelfClockChanged(bool enabled)
		{
			// Enabling with the flag set just clears it; disabling with it clear empties both
			// entries and sets it again. Repeated calls with the same state do nothing, so enable,
			// enable, disable, disable empties the values once.
			if (enabled && _timeZonesResetToEmpty)
			{
				_timeZonesResetToEmpty = false;
				return;
			}
			else if (!enabled && !_timeZonesResetToEmpty)
			{
				// These become empty strings, not the "0" that ResetToDefaultData writes.
				_timeZoneStart.Value = "";
				_timeZoneEnd.Value = "";
				_timeZonesResetToEmpty = true;	
			}
		}

		/// <summary>
		/// Ignores args and returns ten names in the same order CreateData creates the entries.
		/// </summary>
		public override IEnumerable<string> GetConfigParameterNames(params object[] args)
		{
			var list = new List<string>();
			
			list.Add(_callNumber1.Name);
			list.Add(_callNumber2.Name);
			list.Add(_callNumber3.Name);
			list.Add(_callNumber4.Name);
			list.Add(_callNumber5.Name);
			list.Add(_delayNextCall.Name);
			list.Add(_selfDialNumDelay.Name);
			list.Add(_selfDialNum.Name);
			list.Add(_timeZoneStart.Name);
			list.Add(_timeZoneEnd.Name);

			return list;
		}

		/// <summary>
		/// The appendix reaches CreateData as args[0] through the object array handed to the base
		/// constructor.
		/// </summary>
		public IntercomButtonModelView(string appendix, IList<ConfigurationData> modelData) : base(modelData, new object[]{appendix})
		{}

		/// <summary>
		/// Writes back the same values CreateData uses as initial values.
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

		#region Overrides of ConfigurationModelView

		protected override void CreateData(params object[] args)
		{
			// "as string" gives null for a non-string argument, and string.Format then inserts
			// nothing.
			var appendix = args[0] as string;
			// Call numbers put the appendix first and the other entries put it last: with appendix
			// "B" this gives "BTN1" here and "RTNB" for the delay.
			CreateAndAddConfigurationEntry(out _callNumber1, string.Format("{0}TN1", appendix), "", "");
			CreateAndAddConfigurationEntry(out _callNumber2, string.Format("{0}TN2", appendix), "", "");
			CreateAndAddConfigurationEntry(out _callNumber3, string.Format("{0}TN3", appendix), "", "");
			CreateAndAddConfigurationEntry(out _callNumber4, string.Format("{0}TN4", appendix), "", "");
			CreateAndAddConfigurationEntry(out _callNumber5, string.Format("{0}TN5", appendix), "", "");
			CreateAndAddConfigurationEntry(out _delayNextCall, string.Format("RTN{0}", appendix), "15", "");
			CreateAndAddConfigurationEntry(out _selfDialNumDelay, string.Format("SDD{0}", appendix), "10", "");
			CreateAndAddConfigurationEntry(out _selfDialNum, string.Format("SDN{0}", appendix), "0", "");
			CreateAndAddConfigurationEntry(out _timeZoneStart, string.Format("TZS{0}", appendix), "0", "");
			CreateAndAddConfigurationEntry(out _timeZoneEnd, string.Format("TZE{0}", appendix), "0", "");
		}

		#endregion
	}
}
