/*
 * Names five FTP operation states; None is the default value, zero.
 */
namespace DeviceConnector
{
    public enum FtpOperationState
    {
        None,
        Connecting,
        ReadingFile,
        SendingFile,
        Verifying
    }
}
