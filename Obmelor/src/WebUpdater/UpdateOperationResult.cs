namespace WebUpdater
{
    /// <summary>
    /// How an update search or an update download ended.
    /// </summary>
    public enum UpdateOperationResult
    {
        /// <summary>The server's version is not newer than the program's.</summary>
        UpToDate,
        /// <summary>The server offers a newer version.</summary>
        NewerVersionExists,
        /// <summary>An update server answered, but no readable version file was there.</summary>
        VersionFileNotFound,
        /// <summary>No update server answered.</summary>
        NoConnection,
        /// <summary>The installer could not be downloaded or started.</summary>
        DownloadFailed,
        /// <summary>The downloaded file is not an installer package.</summary>
        DownloadFileInvalid,
        /// <summary>The installer was downloaded and started.</summary>
        UpdateCompleted
    }
}
