namespace Obmelor
{
    /// <summary>
    /// The global PIN code notification switch ("PINN", "0" or "1"). Its options are created
    /// without a name, so the key is fixed here.
    /// </summary>
    public class PinCodeNotifParameter : ConfigurationData
    {
        public const string PARAMETER_NAME = "PINN";

        public PinCodeNotifParameter()
        {
            Name = PARAMETER_NAME;
        }
    }
}
