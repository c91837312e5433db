using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace Obmelor.Tests
{
    /// <summary>
    /// A stand-in of stubs/ run as a process, stopped on Dispose; its first line says where it
    /// listens.
    /// </summary>
    abstract class StandIn : IDisposable
    {
        readonly Process _process;
        protected readonly string FirstLine;

        protected StandIn(string script, string options)
        {
            var info = new ProcessStartInfo("python3", "\"" + Stub(script) + "\" " + options)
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
                throw new InvalidOperationException(script + " did not start");
            }
            FirstLine = firstLine.Result;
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

        static string Stub(string name)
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

    /// <summary>
    /// The device stand-in (stubs/device_standin.py) on a pseudo-terminal.
    /// </summary>
    sealed class DeviceStandIn : StandIn
    {
        public DeviceStandIn(params string[] options)
            : base("device_standin.py", string.Join(" ", options))
        {
            Port = FirstLine.Substring("port: ".Length);
        }

        /// <summary>The serial port to open.</summary>
        public string Port { get; private set; }

        /// <summary>A saved configuration of the type, with the given entries changed, to seed the stand-in.</summary>
        public static string Configuration(string typeName, params string[] entries)
        {
            string file = Path.GetTempFileName();
            OneViewConfiguration.EnsureController();
            using (DeviceConfiguration configuration = DeviceConfiguration.CreateType(new DeviceType(typeName, null, null, false)))
            {
                foreach (string entry in entries)
                    configuration.Data.First(d => d.Name == entry.Split('=')[0]).Value = entry.Split('=')[1];
                DeviceConfiguration.SaveDeviceConfiguration(file, configuration);
            }
            return file;
        }
    }

    /// <summary>
    /// The update-server stand-in (stubs/update_server.py) on a free loopback port.
    /// </summary>
    sealed class UpdateServer : StandIn
    {
        /// <summary>The folder the updater is pointed at (any folder serves the same files).</summary>
        public const string Folder = "/files/EasySet/";

        public UpdateServer(params string[] options)
            : base("update_server.py", "--port 0 " + string.Join(" ", options))
        {
            Url = "http://127.0.0.1:" + FirstLine.Substring(FirstLine.LastIndexOf(':') + 1) + Folder;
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
    }
}
