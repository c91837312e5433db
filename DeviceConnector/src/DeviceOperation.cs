namespace DeviceConnector
{
    /// <summary>
    /// Operations a device model runs and reports when they finish. Unknown means none.
    /// </summary>
    public enum DeviceOperation
    {
        Unknown = 0,
        Connect,
        ConnectRemote,
        Disconnected,
        ReadConfiguration,
        SendConfiguration,
        RebootSystem,
        SystemRebooted,
        RebootGsm,
        GsmRebooted,
        ReadLogInfo,
        ReadLogInfoRemote,
        ReadLogEvents,
        CountSMS,
        ReadLocalInfo,
        ApplyConfiguration,
        ClearSD,
        SendOperation
    }
}
