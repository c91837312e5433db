using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace Obmelor.Tests
{
    /// <summary>
    /// The update-server stand-in (stubs/update_server.py) on a free loopback port, stopped on Dispose.
    /// </summary>
    sealed class UpdateServer : IDisposable
    {
        /// <summary>The folder the updater is pointed at (any folder serves the same files).</summary>
        public const string Folder = "/files/EasySet/";

        readonly Process _process;

        public UpdateServer(params string[] options)
        {
            var info = new ProcessStartInfo("python3", "\"" + DeviceStandIn.Stub("update_server.py") + "\" --port 0 " + string.Join(" ", options))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            _process = Process.Start(info);
            _process.ErrorDataReceived += (s, e) => { };
            _process.BeginErrorReadLine();
            var firstLine = _process.StandardOutput.ReadLineAsync();
            if (!firstLine.Wait(10000) || firstLine.Result == null)
            {
                Dispose();
                throw new InvalidOperationException("update server stand-in did not start");
            }
            Url = "http://127.0.0.1:" + firstLine.Result.Substring(firstLine.Result.LastIndexOf(':') + 1) + Folder;
        }

        /// <summary>The folder URL on the stand-in, ending in "/".</summary>
        public string Url { get; private set; }

        /// <summary>A folder URL on a loopback port nothing listens on.</summary>
        public static string DeadUrl()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return "http://127.0.0.1:" + port + Folder;
        }

        public void Dispose()
        {
            if (!_process.HasExited)
            {
                _process.Kill();
                _process.WaitForExit(5000);
            }
            _process.Dispose();
        }
    }
}
