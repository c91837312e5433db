using System;

namespace WebUpdater
{
    /// <summary>
    /// The result of an asynchronous update search or download.
    /// </summary>
    public class UpdateOperationEventArgs : EventArgs
    {
        public UpdateOperationEventArgs(UpdateOperationResult result)
        {
            UpdateOperationResult = result;
        }

        public UpdateOperationResult UpdateOperationResult { get; private set; }
    }
}
