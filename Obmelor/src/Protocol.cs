/*
 * Numbers the transport protocols, counting up from zero for USB.
 */
namespace Obmelor
{
    public enum Protocol : int
    {
        USB = 0,
        SMS,
        FTP_GSM,
        FTP_NO_GSM,
    }
}
