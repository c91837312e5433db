using System;
using System.Diagnostics;
using System.IO;

namespace Obmelor.Tests
{
    /// <summary>
    /// The device stand-in (stubs/device_standin.py) on a pseudo-terminal, stopped on Dispose.
    /// </summary>
    sealed class DeviceStandIn : IDisposable
    {
        readonly Process _process;

        public DeviceStandIn(params string[] options)
        {
            var info = new ProcessStartInfo("python3", "\"" + Stub("device_standin.py") + "\" " + string.Join(" ", options))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            _process = Process.Start(info);
            _process.ErrorDataReceived += (s, e) => { };
            _process.BeginErrorReadLine();
            var firstLine = _process.StandardOutput.ReadLineAsync();
            if (!firstLine.Wait(10000) || firstLine.Result == null || !firstLine.Result.StartsWith("port: "))
            {
                Dispose();
                throw new InvalidOperationException("device stand-in did not start");
            }
            Port = firstLine.Result.Substring("port: ".Length);
        }

        /// <summary>The serial port to open.</summary>
        public string Port { get; private set; }

        public void Dispose()
        {
            if (!_process.HasExited)
            {
                _process.Kill();
                _process.WaitForExit(5000);
            }
            _process.Dispose();
        }

        public static string Stub(string name)
        {
            for (var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                string path = Path.Combine(dir.FullName, "stubs", name);
                if (File.Exists(path))
                    return path;
            }
            throw new FileNotFoundException("stubs/" + name);
        }
    }
}
