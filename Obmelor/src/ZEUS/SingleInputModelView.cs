/*
 * Exposes one input's settings as bindable properties over configuration entries. CreateData
 * builds the entries for the input number it is given, using fixed names for input 0 and numbered
 * names such as IN3 or ID3 for the rest, and stores each entry in a private field that the
 * property getters and setters then read and write. GetConfigParameterNames reports the names of
 * only those entries that were actually created. A shared static list holds the seven selectable
 * input modes.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Obmelor.SYLATO;

namespace Obmelor.ZEUS
{
    /// <summary>
    /// Model view for Input Configs ZEUS.
    /// </summary>
    public class SingleInputModelView : ConfigurationModelView
    {
   
        /// <summary>
        /// Input number that gets the reduced three-entry set named ION, DON and DDN instead of
        /// numbered names.
        /// </summary>
        public const int SPECIAL_INPUT = 0;

        public static IEnumerable<ConfigurationData> InputModes
        {
            // Returns a read-only wrapper, so callers cannot add or remove modes from the shared
            // static list.
            get { return _inputModes.AsReadOnly(); }
        }
        
        public ConfigurationData Input1Mode
        {
            get { return GetConfigurationDataPropertyFromList(_inputMode, _inputModes, 0); }
            set { SetConfigurationDataProperty("Input1Mode", _inputMode, value); }
        }
        
        public int InputPulseLength
        {
            // The 0 and 9999 passed here match the limits the setter passes, so both sides use the
            // same range.
            get { return GetIntProperty(_inputPulseLength, 0, 9999, 0); }
            set { SetIntProperty("InputPulseLength", _inputPulseLength, value, 0, 9999); }
        }
        
        public int InputDelay
        {
            // Unlike the other int getters, the last argument here is 60 rather than 0, while the
            // setter limits stay 0 to 10000.
            get { return GetIntProperty(_inputTimeDelay, 0, 10000, 60); }
            set { SetIntProperty("InputDelay", _inputTimeDelay, value, 0, 10000); }
        }

        public int InputTimeInterval
        {
            // For input 0 the backing field stays null because CreateData never creates an IT
            // entry for it; the same holds for InputMaxEvents and InputBlockTime.
            get { return GetIntProperty(_inputTimeInterval, 0, 10000, 0); }
            set { SetIntProperty("InputTimeInterval", _inputTimeInterval, value, 0, 10000); }
        }

        public int InputMaxEvents
        {
            get { return GetIntProperty(_inputMaxEvents, 0, 10000, 0); }
            set { SetIntProperty("InputMaxEvents", _inputMaxEvents, value, 0, 10000); }
        }

        public int InputBlockTime
        {
            get { return GetIntProperty(_inputBlockTime, 0, 10000, 0); }
            set { SetIntProperty("InputBlockTime", _inputBlockTime, value, 0, 10000); }
        }

        public SingleInputModelView(IList<ConfigurationData> modelData, int inputNumber) : base(modelData, inputNumber)
        {
            
        }

        /// <summary>
        /// Runs once before the first instance is built or InputModes is read, so the list is
        /// filled before any access. Every mode keeps the IN{0} pattern as its name and differs
        /// only by its value, 0 to 6, and its description.
        /// </summary>
        static SingleInputModelView()
        {
            _inputModes = new List<SimpleConfigurationData>();
            _inputModes.Add(new SimpleConfigurationData() { Name = "IN{0}", Value = "0", Description = Properties.Resources.NormalOpenTriggerNegative });
            _inputModes.Add(new SimpleConfigurationData() { Name = "IN{0}", Value = "1", Description = Properties.Resources.NormalCloseNegativePositive });
            _inputModes.Add(new SimpleConfigurationData() { Name = "IN{0}", Value = "2", Description = Properties.Resources.NormalOpenTriggerPositive });
            _inputModes.Add(new SimpleConfigurationData() { Name = "IN{0}", Value = "3", Description = Properties.Resources.InputDisable });
            _inputModes.Add(new SimpleConfigurationData() { Name = "IN{0}", Value = "4", Description = Properties.Resources.Input0ResetSMS });
            _inputModes.Add(new SimpleConfigurationData() { Name = "IN{0}", Value = "5", Description = Properties.Resources.Input1ResetSms });
            _inputModes.Add(new SimpleConfigurationData() { Name = "IN{0}", Value = "6", Description = Properties.Resources.Input2ResetSms });
        }

        public override void ResetToDefaultData()
        {
        }
        
        protected override void CreateData(params object[] args)
        {
            // Throws if the first argument is missing or is not a boxed int.
            int inputNumber = (int)args[0];

            if(inputNumber == SPECIAL_INPUT)
            {
                // Input 0 defaults its mode to value 4, where numbered inputs default to 0.
                CreateAndAddConfigurationEntry(out _inputMode, "ION", "4", "");
                CreateAndAddConfigurationEntry(out _inputPulseLength, "DON", "0", "");
                CreateAndAddConfigurationEntry(out _inputTimeDelay, "DDN", "0", "");
            }
            else
            {
                // For example, inputNumber 2 yields entries IN2, ID2, DD2, IT2, AR2 and IB2.
                CreateAndAddConfigurationEntry(out _inputMode, string.Format("IN{0}", inputNumber), "0", "");
                CreateAndAddConfigurationEntry(out _inputPulseLength, string.Format("ID{0}", inputNumber), "0", "");
                CreateAndAddConfigurationEntry(out _inputTimeDelay, string.Format("DD{0}", inputNumber), "0", "");
                CreateAndAddConfigurationEntry(out _inputTimeInterval, string.Format("IT{0}", inputNumber), "0", "");
                CreateAndAddConfigurationEntry(out _inputBlockTime, string.Format("AR{0}", inputNumber), "0", "");
                CreateAndAddConfigurationEntry(out _inputMaxEvents, string.Format("IB{0}", inputNumber), "0", "");
            }
        }

        public override IEnumerable<string> GetConfigParameterNames(params object[] args)
        {
            List<string> retval = new List<string>();
            
            // Each field is null-checked because input 0 leaves three of them unset, so the result
            // holds three names for input 0 and six for any other input, in creation order.
            if(_inputMode != null)
            {
                retval.Add(_inputMode.Name);
            }
            if(_inputPulseLength != null)
            {
                retval.Add(_inputPulseLength.Name);
            }
            if(_inputTimeDelay != null)
            {
                retval.Add(_inputTimeDelay.Name);
            }
            if(_inputTimeInterval != null)
            {
                retval.Add(_inputTimeInterval.Name);
            }
            if(_inputBlockTime != null)
            {
                retval.Add(_inputBlockTime.Name);
            }
            if(_inputMaxEvents != null)
            {
                retval.Add(_inputMaxEvents.Name);
            }
            
            return retval;
        }
        
        #region Data Lists
        
        private static List<SimpleConfigurationData> _inputModes;
        
        #endregion

        #region Private non-property Data

        /// <summary>
        /// Filled through out arguments in CreateData; the interval, max-events and block-time
        /// fields stay null for input 0.
        /// </summary>
        private SimpleConfigurationData _inputMode;
        private SimpleConfigurationData _inputPulseLength;
        private SimpleConfigurationData _inputTimeDelay;
        private SimpleConfigurationData _inputTimeInterval;
        private SimpleConfigurationData _inputMaxEvents;
        private SimpleConfigurationData _inputBlockTime;
        
        #endregion
    }
}
