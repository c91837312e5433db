namespace Obmelor
{
    /// <summary>
    /// One text row of the keypad display (entries "1101" to "1106").
    /// </summary>
    public class LcdSettingsConfigurationData : ConfigurationData
    {
        public LcdSettingsConfigurationData()
        {
        }
    }
}
