namespace Obmelor
{
    /// <summary>
    /// Several on/off timers in one entry: Value holds "enabled,on,off" for each timer in turn,
    /// e.g. "1,08:00,17:30,0,00:00,00:00"; ValueSuffix is the timer's label.
    /// </summary>
    public class TimerConfigurationData : ConfigurationData
    {
        private string _valueSuffix = "";

        public TimerConfigurationData()
        {
        }

        public string ValueSuffix
        {
            get { return _valueSuffix; }
            set { SetField(ref _valueSuffix, value ?? "", "ValueSuffix"); }
        }

        public override void CopyData(ConfigurationData source)
        {
            base.CopyData(source);
            TimerConfigurationData other = source as TimerConfigurationData;
            if (other != null)
                ValueSuffix = other.ValueSuffix;
        }
    }
}
