using System;

namespace WebUpdater
{
    /// <summary>
    /// Searches the update server for a newer version of the program and installs it.
    /// </summary>
    public interface IAutoUpdater : IDisposable
    {
        /// <summary>
        /// Searches synchronously; true only when the server offers a newer version. Never throws.
        /// </summary>
        bool CheckUpdatesExists(bool checkConnection);

        /// <summary>
        /// Searches in the background and raises <see cref="UpdateOperationFinished"/> once with
        /// UpToDate, NewerVersionExists, VersionFileNotFound or NoConnection.
        /// </summary>
        void BeginUpdateSearchAsync(bool checkConnection);

        /// <summary>
        /// Downloads the installer in the background, checks and starts it, and raises
        /// <see cref="UpdateOperationFinished"/> once with UpdateCompleted, DownloadFailed or
        /// DownloadFileInvalid.
        /// </summary>
        void StartDownloadingUpdatesAsync();

        /// <summary>
        /// Raised on the thread (SynchronizationContext) that started the operation.
        /// </summary>
        event EventHandler<UpdateOperationEventArgs> UpdateOperationFinished;
    }
}
