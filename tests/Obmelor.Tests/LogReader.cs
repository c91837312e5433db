using System.Collections.Generic;

namespace Obmelor.Tests
{
    /// <summary>
    /// Receives the log replies as the log tab does.
    /// </summary>
    class LogReader : IOperationRequester
    {
        public readonly List<string> Replies = new List<string>();
        public void OperationResponse(string response) { Replies.Add(response); }
        public void OperationResponseLogInfo(string response) { Replies.Add(response); }
        public void OperationResponseLogInfoRemote(string response) { Replies.Add(response); }
    }
}
