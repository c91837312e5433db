/*
 * Opens the master side of a pseudo-terminal through libc and trades ASCII text with whatever
 * opens its slave device. The constructor opens, grants and unlocks the master and records the
 * slave's path. Write sends text, ReadUntil polls and reads until a suffix arrives or the line
 * goes quiet, and Dispose closes the descriptor.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Obmelor.Tests
{
    /// <summary>
    /// The far end of a serial line: the master side of a pseudo-terminal whose slave a test opens
    /// as a serial port (with the LD_PRELOAD shim of stubs/ptyshim.c).
    /// </summary>
    sealed class PseudoTerminal : IDisposable
    {
        [DllImport("libc", SetLastError = true)] static extern int posix_openpt(int flags);
        [DllImport("libc", SetLastError = true)] static extern int grantpt(int fd);
        [DllImport("libc", SetLastError = true)] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc", SetLastError = true)] static extern int read(int fd, byte[] buf, IntPtr count);
        [DllImport("libc", SetLastError = true)] static extern int write(int fd, byte[] buf, IntPtr count);
        [DllImport("libc", SetLastError = true)] static extern int poll(PollFd[] fds, uint nfds, int timeout);
        [DllImport("libc")] static extern int close(int fd);

        [StructLayout(LayoutKind.Sequential)]
        struct PollFd { public int fd; public short events; public short revents; }

        const int O_RDWR = 2, O_NOCTTY = 0x100, POLLIN = 1;
        readonly int _fd;

        public PseudoTerminal()
        {
            // O_NOCTTY keeps the master from becoming the test process's controlling terminal.
            _fd = posix_openpt(O_RDWR | O_NOCTTY);
            // The || chain stops at the first failure, so grantpt and unlockpt run only on a valid
            // descriptor; the slave can be opened only once it is unlocked.
            if (_fd < 0 || grantpt(_fd) != 0 || unlockpt(_fd) != 0)
                throw new InvalidOperationException("no pseudo-terminal");
            SlaveName = Marshal.PtrToStringAnsi(ptsname(_fd));
        }

        public string SlaveName { get; private set; }

        public void Write(string text)
        {
            var bytes = Encoding.ASCII.GetBytes(text);
            write(_fd, bytes, (IntPtr)bytes.Length);
        }

        /// <summary>
        /// Everything that arrives until the text ends with end, or "" after timeout ms of silence.
        /// </summary>
        public string ReadUntil(string end, int timeout)
        {
            var text = new StringBuilder();
            var buf = new byte[256];
            // The whole gathered text is checked each pass, so an end split across two reads still
            // matches.
            while (!text.ToString().EndsWith(end))
            {
                var fds = new[] { new PollFd { fd = _fd, events = POLLIN } };
                // poll gives 0 on timeout and a negative value on error, and either one ends the
                // loop. The timeout counts silence before each read, not the whole call: with
                // timeout 500 and a byte every 400 ms, reading goes on.
                if (poll(fds, 1, timeout) <= 0)
                    break;
                int n = read(_fd, buf, (IntPtr)buf.Length);
                // A read that returns 0 or less also ends the loop, and the text gathered so far
                // is returned.
                if (n <= 0)
                    break;
                text.Append(Encoding.ASCII.GetString(buf, 0, n));
            }
            return text.ToString();
        }

        public void Dispose()
        {
            close(_fd);
        }
    }
}
