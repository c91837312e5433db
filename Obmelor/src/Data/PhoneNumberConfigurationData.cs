namespace Obmelor
{
    /// <summary>
    /// A phone number entry (CLPn, KPAn/KPBn, ATNn).
    /// </summary>
    public class PhoneNumberConfigurationData : SimpleConfigurationData
    {
        public PhoneNumberConfigurationData()
        {
        }

        public PhoneNumberConfigurationData(string name, string value, string description)
            : base(name, value, description)
        {
        }
    }
}
