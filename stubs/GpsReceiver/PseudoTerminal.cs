// Part of the serial-device stand-ins (the GPS receiver here, the card recorder in
// stubs/CardRecorder, which compiles this file too): a pseudo-terminal whose other end is linked
// under a device name that the program lists as a serial port. A thread hands each block of bytes
// the program writes to the device's handler. Linux only (libc), and root for a link under /dev.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace SerialDevices
{
    internal sealed class PseudoTerminal : IDisposable
    {
        private const int O_RDWR = 2, O_NOCTTY = 0x100;
        private const short POLLIN = 1;

        private readonly int _mestre, _escravo;
        private readonly Action<byte[], int> _recebidos;
        private readonly Thread _leitura;
        private volatile bool _parar;

        public string Device { get; }

        /// <summary>Opens the pseudo-terminal, links it as <paramref name="device"/> and starts reading.</summary>
        public PseudoTerminal(string device, Action<byte[], int> recebidos)
        {
            Device = device;
            _recebidos = recebidos;
            _mestre = posix_openpt(O_RDWR | O_NOCTTY);
            var nome = new StringBuilder(128);
            if (_mestre < 0 || grantpt(_mestre) != 0 || unlockpt(_mestre) != 0 || ptsname_r(_mestre, nome, nome.Capacity) != 0)
                throw new IOException("no pseudo-terminal");
            // Held open so that the line stays up while the program opens and closes its side (which
            // makes it raw).
            _escravo = open(nome.ToString(), O_RDWR | O_NOCTTY);
            unlink(device);
            if (symlink(nome.ToString(), device) != 0)
                throw new IOException("cannot link " + device + " to " + nome);
            _leitura = new Thread(Ler) { IsBackground = true, Name = device };
            _leitura.Start();
        }

        public void Write(byte[] bytes)
        {
            write(_mestre, bytes, (IntPtr)bytes.Length);
        }

        public void Dispose()
        {
            _parar = true;
            _leitura.Join();
            unlink(Device);
            close(_escravo);
            close(_mestre);
        }

        private void Ler()
        {
            var buffer = new byte[256];
            var espera = new[] { new PollFd { fd = _mestre, events = POLLIN } };
            while (!_parar)
            {
                if (poll(espera, 1, 100) <= 0)
                    continue;
                int lidos = read(_mestre, buffer, (IntPtr)buffer.Length).ToInt32();
                if (lidos > 0)
                    _recebidos(buffer, lidos);
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc")] private static extern int posix_openpt(int flags);
        [DllImport("libc")] private static extern int grantpt(int fd);
        [DllImport("libc")] private static extern int unlockpt(int fd);
        [DllImport("libc")] private static extern int ptsname_r(int fd, StringBuilder buf, int buflen);
        [DllImport("libc")] private static extern int open(string path, int flags);
        [DllImport("libc")] private static extern int close(int fd);
        [DllImport("libc")] private static extern int symlink(string target, string link);
        [DllImport("libc")] private static extern int unlink(string path);
        [DllImport("libc")] private static extern int poll([In, Out] PollFd[] fds, uint nfds, int timeout);
        [DllImport("libc")] private static extern IntPtr read(int fd, byte[] buf, IntPtr count);
        [DllImport("libc")] private static extern IntPtr write(int fd, byte[] buf, IntPtr count);
    }
}
