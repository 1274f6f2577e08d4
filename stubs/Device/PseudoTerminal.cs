// Stand-in for the sensor's USB serial adapter, written for this project: a pseudo-terminal whose
// slave side is linked at a port name that Mono's SerialPort.GetPortNames() lists.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace ValneTro.DeviceStandIn
{
    /// <summary>
    /// Master side of a raw pseudo-terminal, read and written with the read()/write() syscalls.
    /// The stand-in keeps one slave descriptor open itself, so reads never fail with EIO while
    /// the host has the port closed.
    /// </summary>
    internal sealed class PseudoTerminal : IDisposable
    {
        const int O_RDWR = 0x2;
        const int O_NOCTTY = 0x100;
        const int O_NONBLOCK = 0x800;
        const int F_GETFL = 3;
        const int F_SETFL = 4;
        const short POLLIN = 0x1;
        const short POLLOUT = 0x4;
        const int EINTR = 4;
        const int EAGAIN = 11;
        const int TCSANOW = 0;

        [StructLayout(LayoutKind.Sequential)]
        struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc", SetLastError = true)] static extern int posix_openpt(int flags);
        [DllImport("libc", SetLastError = true)] static extern int grantpt(int fd);
        [DllImport("libc", SetLastError = true)] static extern int unlockpt(int fd);
        [DllImport("libc", SetLastError = true)] static extern IntPtr ptsname(int fd);
        [DllImport("libc", SetLastError = true)] static extern int open(string path, int flags);
        [DllImport("libc", SetLastError = true)] static extern int close(int fd);
        [DllImport("libc", SetLastError = true)] static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc", SetLastError = true)] static extern IntPtr write(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc", SetLastError = true)] static extern int poll([In, Out] PollFd[] fds, UIntPtr nfds, int timeout);
        [DllImport("libc", SetLastError = true)] static extern int fcntl(int fd, int cmd, int arg);
        [DllImport("libc", SetLastError = true)] static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc", SetLastError = true)] static extern int tcsetattr(int fd, int action, byte[] termios);
        [DllImport("libc")] static extern void cfmakeraw(byte[] termios);
        [DllImport("libc", SetLastError = true)] static extern int symlink(string target, string linkPath);
        [DllImport("libc", SetLastError = true)] static extern int unlink(string path);
        [DllImport("libc", SetLastError = true)] static extern IntPtr readlink(string path, byte[] buffer, IntPtr size);

        readonly int s32Master_g;
        readonly int s32Slave_g;
        readonly string sLink_g;
        readonly byte[] u8InBuffer_a = new byte[4096];
        int s32InCount_g;
        int s32InPos_g;
        bool bDisposed_g;

        /// <summary>Name of the slave device, e.g. /dev/pts/3.</summary>
        internal string SlaveName { get; private set; }

        internal PseudoTerminal(string sLink_i)
        {
            s32Master_g = posix_openpt(O_RDWR | O_NOCTTY);
            if (s32Master_g < 0 || grantpt(s32Master_g) != 0 || unlockpt(s32Master_g) != 0)
            {
                throw new IOException("posix_openpt/grantpt/unlockpt failed, errno " + Marshal.GetLastWin32Error());
            }
            SlaveName = Marshal.PtrToStringAnsi(ptsname(s32Master_g));
            s32Slave_g = open(SlaveName, O_RDWR | O_NOCTTY);
            if (s32Slave_g < 0)
            {
                throw new IOException("open " + SlaveName + " failed, errno " + Marshal.GetLastWin32Error());
            }
            byte[] termios = new byte[256];
            if (tcgetattr(s32Slave_g, termios) == 0)
            {
                cfmakeraw(termios);
                tcsetattr(s32Slave_g, TCSANOW, termios);
            }
            fcntl(s32Master_g, F_SETFL, fcntl(s32Master_g, F_GETFL, 0) | O_NONBLOCK);
            // A stale link (file, dangling or old link) is removed before the new one is made.
            unlink(sLink_i);
            if (symlink(SlaveName, sLink_i) != 0)
            {
                throw new IOException("symlink " + sLink_i + " failed, errno " + Marshal.GetLastWin32Error());
            }
            sLink_g = sLink_i;
        }

        /// <summary>
        /// Returns the next byte from the host, or -1 when none arrives within s32TimeoutMs_i
        /// (-1 = wait for ever).
        /// </summary>
        internal int ReadByte(int s32TimeoutMs_i)
        {
            if (s32InPos_g >= s32InCount_g)
            {
                if (!WaitFor(POLLIN, s32TimeoutMs_i))
                {
                    return -1;
                }
                long n = (long)read(s32Master_g, u8InBuffer_a, (IntPtr)u8InBuffer_a.Length);
                if (n <= 0)
                {
                    int errno = Marshal.GetLastWin32Error();
                    if (n < 0 && errno != EAGAIN && errno != EINTR)
                    {
                        Thread.Sleep(20);
                    }
                    return -1;
                }
                s32InCount_g = (int)n;
                s32InPos_g = 0;
            }
            return u8InBuffer_a[s32InPos_g++];
        }

        /// <summary>True if a host byte is waiting (already buffered or in the terminal).</summary>
        internal bool HasInput(int s32TimeoutMs_i)
        {
            return s32InPos_g < s32InCount_g || WaitFor(POLLIN, s32TimeoutMs_i);
        }

        /// <summary>True if the terminal can take more output now.</summary>
        internal bool CanWrite(int s32TimeoutMs_i)
        {
            return WaitFor(POLLOUT, s32TimeoutMs_i);
        }

        /// <summary>
        /// Writes all bytes. Gives up (returns false) when the terminal stays full for 2 s, which
        /// happens only when the host stopped reading.
        /// </summary>
        internal bool Write(byte[] u8Data_a)
        {
            int s32Done = 0;
            while (s32Done < u8Data_a.Length)
            {
                byte[] chunk = u8Data_a;
                if (s32Done > 0)
                {
                    chunk = new byte[u8Data_a.Length - s32Done];
                    Array.Copy(u8Data_a, s32Done, chunk, 0, chunk.Length);
                }
                long n = (long)write(s32Master_g, chunk, (IntPtr)chunk.Length);
                if (n > 0)
                {
                    s32Done += (int)n;
                }
                else if (!WaitFor(POLLOUT, 2000))
                {
                    return false;
                }
            }
            return true;
        }

        bool WaitFor(short s16Events_i, int s32TimeoutMs_i)
        {
            PollFd[] fds = new PollFd[] { new PollFd { fd = s32Master_g, events = s16Events_i } };
            int result = poll(fds, (UIntPtr)1u, s32TimeoutMs_i);
            return result > 0 && (fds[0].revents & s16Events_i) != 0;
        }

        public void Dispose()
        {
            if (bDisposed_g)
            {
                return;
            }
            bDisposed_g = true;
            // The link is removed only while it still points to this terminal, so a stand-in
            // started later on the same port name keeps its link.
            byte[] target = new byte[512];
            long n = (long)readlink(sLink_g, target, (IntPtr)target.Length);
            if (n > 0 && System.Text.Encoding.ASCII.GetString(target, 0, (int)n) == SlaveName)
            {
                unlink(sLink_g);
            }
            close(s32Slave_g);
            close(s32Master_g);
        }
    }
}
