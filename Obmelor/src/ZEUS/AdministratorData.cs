using System;
using System.Collections.Generic;
using System.Linq;
using Obmelor.SYLATO;
using Obmelor.Properties;

namespace Obmelor.ZEUS
{
    /// <summary>
    /// Херим си специфичните данни за Administrator
    /// </summary>
    public class AdministratorData: ConfigurationModelView
    {
        /// <summary>
        /// Бутона, който определя какви данни се съхраняват от потребителя
        /// Дали само текст, дали само глас или глас + текст
        /// </summary>
        protected static List<AdminGroupControlState> _controlStates;
        /// <summary>
        /// Текущо избраното състояние на всички съоражения
        /// </summary>
        protected AdminGroupControlState _currentState = null;
        /// <summary>
        /// Описание на Telephone number X
        /// </summary>
        private ZeusAdminNumberConfigurationData _groupData = null;
        private ConfigurationData _linkAlarmInput1; 
        private ConfigurationData _linkAlarmInput2; 
        private ConfigurationData _linkAlarmInput3; 
        private ConfigurationData _linkAlarmInput4;

        private ConfigurationData _powerDown;
        private ConfigurationData _batteryLow;
        private ConfigurationData _periodicTest; 
        private ConfigurationData _simCardRefill;
        private ConfigurationData _tamperSwitch;
        private ConfigurationData _notAuthorisedCall;
        private ConfigurationData _logStatus;
        private ConfigurationData _systemOnOff;
        /// <summary>
        /// Всички поддържани конфигурации
        /// </summary>
        public static IEnumerable<string> ControlStates { get { return _controlStates.ConvertAll(m => m.Name).AsReadOnly(); }}
        /// <summary>
        /// Конструктр:
        /// </summary>
        static AdministratorData()
        {
            // FindStateByValue returns states by index, so the order here must stay Default,
            // Voice, Text, matching no suffix, "V" and "M".
            _controlStates = new List<AdminGroupControlState>
            {
                new AdminGroupControlState(ControlState.Default),
                new AdminGroupControlState(ControlState.Voice),
                new AdminGroupControlState(ControlState.Text)
            }; 
        }
        /// <summary>
        /// Данни за Телефонен номер – Т1
        /// </summary>
        public ZeusAdminNumberConfigurationData GroupDataCfg { get { return _groupData; } }
        /// <summary>
        /// Състояние на сключвателите
        /// </summary>
        public string GroupControlState
        {
            get { return _currentState.Name; }
            set
            {
                // Find returns null for a name not in the list, and the next line would then
                // throw. Only names taken from ControlStates are valid.
                _currentState = _controlStates.Find(st => string.Equals(st.Name, value));
                _currentState.SetData(this);
                OnPropertyChanged("GroupControlState");
            }
        }

        public void NotifyAfterConfigurationChange()
        {
            // This rebuilds the mode from the suffix that was loaded, then writes the suffix back
            // so the two agree.
            _currentState = AdminGroupControlState.FindStateByValue(_groupData, _controlStates);
            _currentState.SetData(this);
        }

        /// <summary>
        /// Идентификатор на групата 0 - 11
        /// </summary>
        public int Number { get; private set; }
        /// <summary>
        /// Администраторски номер
        /// </summary>
        public string AdministratorNumber
        {
            get { return _groupData.Value; }
            set { SetPhoneNumberStringProperty("AdministratorNumber", _groupData, value); }
        }
        /// <summary>
        /// Данни от сигнализация по клема А1
        /// </summary>
        public bool AlarmInput1
        {
            get { return GetSharedBoolProperty(_linkAlarmInput1, Number); }
            set { SetSharedBoolProperty("AlarmInput1", _linkAlarmInput1, Number,  value); }
        }
        /// <summary>
        /// Данни от сигнализация по клема А2
        /// </summary>
        public bool AlarmInput2
        {
            get { return GetSharedBoolProperty(_linkAlarmInput2, Number); }
            set { SetSharedBoolProperty("AlarmInput2", _linkAlarmInput2, Number, value); }
        }
        /// <summary>
        /// Данни от сигнализация по клема А3
        /// </summary>
        public bool AlarmInput3
        {
            get { return GetSharedBoolProperty(_linkAlarmInput3, Number); }
            set { SetSharedBoolProperty("AlarmInput3", _linkAlarmInput3, Number, value); }
        }
        /// <summary>
        /// Данни от сигнализация по клема А4
        /// </summary>
        public bool AlarmInput4
        {
            get { return GetSharedBoolProperty(_linkAlarmInput4, Number); }
            set { SetSharedBoolProperty("AlarmInput4", _linkAlarmInput4, Number, value); }
        }
        /// <summary>
        /// Данни за изключена външна или резервна батерия
        /// </summary>
        public bool PowerDown
        {
            get { return GetSharedBoolProperty(_powerDown, Number); }
            set { SetSharedBoolProperty("PowerDown", _powerDown, Number, value); }
        }
        /// <summary>
        /// Данни за слабо зареден или разреден акумулатор
        /// </summary>
        public bool BatteryLow
        {
            get { return GetSharedBoolProperty(_batteryLow, Number); }
            set { SetSharedBoolProperty("BatteryLow", _batteryLow, Number, value); }
        }
        /// <summary>
        /// Данни за периодична телефонна проверка
        /// </summary>
        public bool PeriodicTest
        {
            get { return GetSharedBoolProperty(_periodicTest, Number); }
            set { SetSharedBoolProperty("PeriodicTest", _periodicTest, Number, value); }
        }
        /// <summary>
        /// Данни за липсваща карта или малко kredit
        /// </summary>
        public bool SimCardRefill
        {
            get { return GetSharedBoolProperty(_simCardRefill, Number); }
            set { SetSharedBoolProperty("SimCardRefill", _simCardRefill, Number, value); }
        }
        /// <summary>
        /// Данни за освобождена тампер защита 
        /// </summary>
        public bool TamperSwitch
        {
            get { return GetSharedBoolProperty(_tamperSwitch, Number); }
            set { SetSharedBoolProperty("TamperSwitch", _tamperSwitch, Number, value); }
        }
        /// <summary>
        /// Данни за отговор на неоторизиран разговор
        /// </summary>
        public bool NotAuthorisedCall
        {
            get { return GetSharedBoolProperty(_notAuthorisedCall, Number); }
            set { SetSharedBoolProperty("NotAuthorisedCall", _notAuthorisedCall, Number, value); }
        }
        /// <summary>
        /// Данни за проверка последното съвбитие в паметта
        /// </summary>
        public bool LogStatus
        {
            get { return GetSharedBoolProperty(_logStatus, Number); }
            set { SetSharedBoolProperty("LogStatus", _logStatus, Number, value); }
        }
        /// <summary>
        /// Данни за промяна на състояние или питай състояниетое
        /// </summary>
        public bool SystemOnOff
        {
            get { return GetSharedBoolProperty(_systemOnOff, Number); }
            set { SetSharedBoolProperty("SystemOnOff", _systemOnOff, Number, value); }
        }
        public AdministratorData(int number, List<SimpleConfigurationData> lnParameters, 
            IList<ConfigurationData> modelData, bool fullModel) : 
            base(modelData, number, lnParameters, fullModel)
        {}
        /// <summary>
        /// Only the phone number entry is cleared here, back to the Default (both) mode. The shared
        /// event flags, which other numbers also use, are left unchanged.
        /// </summary>
        public override void ResetToDefaultData()
        {
            _groupData.Value = "";
            _groupData.NameSuffix = "";
            _groupData.Description = "";
            _currentState = _controlStates[0];
        }

        /// <summary>
        /// args holds the number, the shared parameter list and the full-model flag, in that order.
        /// The parameter list must have at least 12 entries, indexes 0 to 10 plus a separate last
        /// one.
        /// </summary>
        protected override void CreateData(params object[] args)
        {
            int number = (int)args[0];
            List<SimpleConfigurationData> parameterList = args[1] as List<SimpleConfigurationData>;
            bool fullModel = (bool)args[2];

            string key = string.Format("TN{0}", number);
            CreateAndAddConfigurationEntry(out _groupData, key,  "", "");
            // Every new number starts in the Default (both) mode with an empty suffix, and
            // NotifyAfterConfigurationChange corrects this after loading.
            _currentState = _controlStates[0];
            _currentState.SetData(this);
            // Номер на модели
            Number = number;
            _linkAlarmInput1 = parameterList[0];
            _linkAlarmInput2 = parameterList[1];

            // Inputs 3 and 4 exist only on the full model. On the lite model these fields stay
            // null, and their property accessors would throw.
            if (fullModel)
            {
                _linkAlarmInput3 = parameterList[2];
                _linkAlarmInput4 = parameterList[3];
                _notAuthorisedCall = parameterList[9];
            }
            _powerDown = parameterList[4];
            _batteryLow = parameterList[5];
            _periodicTest = parameterList[6];
            _simCardRefill = parameterList[7];
            _tamperSwitch = parameterList[8];
            _logStatus = parameterList[10];
            // SystemOnOff uses the last entry of the list, wherever it is, not a fixed index.
            _systemOnOff = parameterList.Last();
        }

        /// <summary>
        /// Администраторски настройки, то в тази реализация има празен номер се матва на 0
        /// </summary>
        protected override void SetSharedBoolProperty(string propertyName, ConfigurationData property, int number, bool set)
        {
            // One digit stands for each number, and number 10 is stored as the digit "0". For
            // example, number 10 being on gives a value that contains "0".
            number = number == 10 ? 0 : number;
            if (set)
            {
                SetSharedDataValue(property, number);
            }
            else
            {
                // Clearing removes every copy of the digit. Numbers 11 and above give two-digit
                // strings such as "11", which would remove the wrong characters.
                property.Value = property.Value.Replace(number.ToString(), "");
            }
            OnPropertyChanged(propertyName);
        }

        protected override bool GetSharedBoolProperty(ConfigurationData property, int searchNumber)
        {
            // This uses the same mapping as the setter, where 10 is looked up as "0".
            if (searchNumber == 10)
            {
                searchNumber = 0;
            }
            // A null or empty value means that no number is told about this event.
            if (string.IsNullOrEmpty(property.Value))
            {
                return false;
            }
            // This is a character-level match. With number 1 and value "12", the result is true
            // because the string contains "1".
            return property.Value.Contains(searchNumber.ToString());
        }

        protected enum ControlState {Default, Voice, Text};

        protected class AdminGroupControlState
        {
            private Action<AdministratorData> _setData;

            public string Name{get; private set;}

            public AdminGroupControlState( ControlState state)
            {
                switch (state)
                {
                    case ControlState.Default:
                        Name = Resources.All;
                        _setData = DefaultStateData;
                        break;
                    
                    case ControlState.Voice:
                        Name = Resources.Voice;
                        _setData = VoiceStateData;
                        break;

                    case ControlState.Text:
                        Name = Resources.Text;
                        _setData = TextStateData;
                        break;
                }
            }


            public static AdminGroupControlState FindStateByValue(
                ZeusAdminNumberConfigurationData data,
                List<AdminGroupControlState> controlStates)
            {
                // The suffix is the stored notification mode: "V" means voice only, "M" means text
                // only, and any other value means both.
                if (data.NameSuffix == "V")
                {
                    return controlStates[1];
                }
                else if (data.NameSuffix == "M")
                {
                    return controlStates[2];
                }
                else
                {
                    return controlStates[0];
                }
            }

            public void SetData(AdministratorData mv)
            {
                _setData(mv);
            }

            private void DefaultStateData(AdministratorData mv)
            {
                mv.GroupDataCfg.NameSuffix = "";
            }

            private void VoiceStateData(AdministratorData mv)
            {
                mv.GroupDataCfg.NameSuffix = "V";
            }

            private void TextStateData(AdministratorData mv)
            {
                mv.GroupDataCfg.NameSuffix = "M";
            }
        }
    }
}
