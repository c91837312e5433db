namespace Obmelor.SOLO
{
    /// <summary>
    /// The Solo's administrators tab: the SYLATO page for a device with two inputs and two outputs.
    /// </summary>
    public class AdministrationView : SYLATO.AdministrationView
    {
        /// <param name="fwType">The firmware type, as the Solo configuration's FW_TYPE (0 = SYLATO
        /// firmware, the only value passed); the page is the same for every firmware type.</param>
        /// <param name="notifType">The PIN codes carry a notification flag
        /// (DeviceType.PinCodeTypeNotif).</param>
        public AdministrationView(DeviceConfiguration model, int fwType, bool notifType)
            : base(model, true, true, notifType)
        {
        }
    }
}
