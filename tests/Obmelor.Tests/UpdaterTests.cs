/*
 * Tests the updater against a local UpdateServer process started with options that choose its
 * behaviour, and against DeadUrl addresses where nothing listens. In the search tests the primary
 * address is dead and the server is the secondary. Raised attaches a handler and starts the
 * operation on a new thread, which with withContext set runs a LoopContext. It then waits for
 * exactly one finish event and returns its result. With a context, the event must arrive on the
 * thread that started the operation.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using ApplicationUpdate;
using WebUpdater;
using Xunit;

namespace Obmelor.Tests
{
    public class UpdaterTests
    {
        /// <summary>
        /// The version file name passed to every Updater; the server serves it unless started with
        /// --no-version-file.
        /// </summary>
        const string VersionFile = "updateVersion.txt";

        [Fact]
        public void NewerVersionOnTheSecondaryServerIsFoundWhenThePrimaryDoesNotAnswer()
        {
            using (var server = new UpdateServer("--version", "1.0.0.1"))
                Assert.Equal(UpdateOperationResult.NewerVersionExists, SearchResult(server.Url, "0.0.0.0"));
        }

        [Fact]
        public void SameVersionIsUpToDate()
        {
            using (var server = new UpdateServer("--version", "1.2.0.0"))
                Assert.Equal(UpdateOperationResult.UpToDate, SearchResult(server.Url, "1.2.0.0"));
        }

        [Fact]
        public void ServerWithoutVersionFileGivesVersionFileNotFound()
        {
            using (var server = new UpdateServer("--no-version-file"))
                Assert.Equal(UpdateOperationResult.VersionFileNotFound, SearchResult(server.Url, "0.0.0.0"));
        }

        [Fact]
        public void NoServerGivesNoConnectionAlsoWithoutSynchronizationContext()
        {
            // Both addresses are dead, and with no context the thread check is skipped.
            var updater = new Updater("EasySet", UpdateServer.DeadUrl(), UpdateServer.DeadUrl(), VersionFile, "0.0.0.0");
            Assert.Equal(UpdateOperationResult.NoConnection, Raised(updater, u => u.BeginUpdateSearchAsync(true), false));
        }

        [Fact]
        public void DownloadedFileThatIsNoInstallerIsInvalidAfterProgressReachesAll()
        {
            using (var server = new UpdateServer("--invalid-installer"))
            {
                var updater = new Updater("EasySet", UpdateServer.DeadUrl(), server.Url, VersionFile, "0.0.0.0");
                int lastPercent = -1;
                // Stays at -1 unless a progress event is raised.
                updater.DownloadProgressChanged += (s, e) => lastPercent = e.ProgressPercentage;

                // Progress must have reached 100 even though the download is judged invalid.
                Assert.Equal(UpdateOperationResult.DownloadFileInvalid, Raised(updater, u => u.StartDownloadingUpdatesAsync(), true));
                Assert.Equal(100, lastPercent);
            }
        }

        /// <summary>Search with a primary address that doesn't answer and the stand-in as secondary.</summary>
        static UpdateOperationResult SearchResult(string secondaryUrl, string localVersion)
        {
            var updater = new Updater("EasySet", UpdateServer.DeadUrl(), secondaryUrl, VersionFile, localVersion);
            return Raised(updater, u => u.BeginUpdateSearchAsync(true), true);
        }

        /// <summary>
        /// Starts the operation on a new thread, which runs a <see cref="LoopContext"/> when
        /// withContext is set, and returns the one result raised; with the context it must come on
        /// that thread. (Mono's WindowsFormsSynchronizationContext serves only the first thread that
        /// makes one, so the tests don't make one.)
        /// </summary>
        static UpdateOperationResult Raised(Updater updater, Action<Updater> start, bool withContext)
        {
            UpdateOperationResult? result = null;
            // The two thread ids start out different, so the check fails if the handler never
            // runs.
            int startThread = 0, eventThread = -1, raised = 0;
            var done = new ManualResetEventSlim();
            // The handler is attached before the operation starts, so a quick finish is not
            // missed. It counts every raise.
            updater.UpdateOperationFinished += (s, e) =>
            {
                Interlocked.Increment(ref raised);
                result = e.UpdateOperationResult;
                eventThread = Thread.CurrentThread.ManagedThreadId;
                done.Set();
            };
            // As a background thread it cannot keep the test process alive if it hangs.
            var thread = new Thread(() =>
            {
                startThread = Thread.CurrentThread.ManagedThreadId;
                var context = withContext ? new LoopContext() : null;
                // With no context this sets null, so the thread has none.
                SynchronizationContext.SetSynchronizationContext(context);
                start(updater);
                // The starting thread serves posted callbacks until done is set, which is how the
                // finish event can arrive on it.
                if (context != null)
                    context.RunUntil(done);
            }) { IsBackground = true };
            thread.Start();

            Assert.True(done.Wait(20000), "no result raised");
            // With a context, the thread returns only after RunUntil sees done set.
            Assert.True(thread.Join(5000));
            // A second raise would show up here, even if its result was the same.
            Assert.Equal(1, raised);
            if (withContext)
                Assert.Equal(startThread, eventThread);
            return result.Value;
        }

        /// <summary>A SynchronizationContext that runs what is posted to it on one thread, as a UI thread does.</summary>
        sealed class LoopContext : SynchronizationContext
        {
            readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();

            public override void Post(SendOrPostCallback d, object state)
            {
                // Work is queued, not run, so it runs only on the thread that calls RunUntil.
                _queue.Add(() => d(state));
            }

            public void RunUntil(ManualResetEventSlim done)
            {
                Action action;
                // The 50 ms wait lets the loop check done again even when nothing is posted.
                while (!done.IsSet)
                    if (_queue.TryTake(out action, 50))
                        action();
            }
        }
    }
}
