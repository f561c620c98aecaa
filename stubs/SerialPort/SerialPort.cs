// Stand-in for System.IO.Ports.SerialPort as the program uses it, over a Linux tty through libc.
// Mono's own SerialPort never raises DataReceived, and it refuses to open a pseudo-terminal (it
// sets the modem lines, which a pty does not have), so the GPS receiver and the card recorder
// could not be reached. Compiled into the program (no project of its own), where it takes the
// place of System.dll's; only the members the program calls.
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace System.IO.Ports
{
    public delegate void SerialDataReceivedEventHandler(object sender, SerialDataReceivedEventArgs e);

    public class SerialDataReceivedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// The device is opened raw at the baud rate asked; a thread takes in what arrives and raises
    /// DataReceived on the thread pool, as the .NET port does. Reads wait up to ReadTimeout
    /// (infinite by default) and then throw TimeoutException.
    /// </summary>
    public class SerialPort
    {
        // termios speed codes of Linux, by baud rate.
        private static readonly int[] Taxas = { 50, 75, 110, 134, 150, 200, 300, 600, 1200, 1800, 2400, 4800, 9600, 19200, 38400, 57600, 115200, 230400 };
        private static readonly uint[] Codigos = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 0x1001, 0x1002, 0x1003 };

        private readonly List<byte> _entrada = new List<byte>();
        private int _fd = -1;
        private Thread _leitor;

        public event SerialDataReceivedEventHandler DataReceived;

        public SerialPort() : this("COM1")
        {
        }

        public SerialPort(string portName)
        {
            PortName = portName;
        }

        public string PortName { get; set; }
        public int BaudRate { get; set; } = 9600;
        public int ReadTimeout { get; set; } = -1;
        public bool IsOpen { get { return _fd >= 0; } }

        /// <summary>The serial devices under /dev, as Mono names them on Linux.</summary>
        public static string[] GetPortNames()
        {
            return Directory.GetFiles("/dev/", "tty*").Where(d => new[] { "/dev/ttyS", "/dev/ttyUSB", "/dev/ttyACM" }.Any(d.StartsWith)).ToArray();
        }

        public void Open()
        {
            int taxa = Array.IndexOf(Taxas, BaudRate);
            if (taxa < 0)
                throw new ArgumentOutOfRangeException("BaudRate");
            int fd = open(PortName, 2 | 0x100); // O_RDWR | O_NOCTTY
            if (fd < 0)
                throw new IOException(string.Format("{0}: errno {1}", PortName, Marshal.GetLastWin32Error()));
            var termios = new byte[256];
            tcgetattr(fd, termios);
            cfmakeraw(termios);
            cfsetspeed(termios, Codigos[taxa]);
            tcsetattr(fd, 0, termios);
            _fd = fd;
            _leitor = new Thread(Ler) { IsBackground = true };
            _leitor.Start();
        }

        public void Close()
        {
            int fd = _fd;
            if (fd < 0)
                return;
            lock (_entrada)
            {
                _fd = -1;
                _entrada.Clear();
                Monitor.PulseAll(_entrada);
            }
            _leitor.Join();
            close(fd);
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            var dados = new byte[count];
            Array.Copy(buffer, offset, dados, 0, count);
            for (int feito = 0; feito < count;)
            {
                int n = (int)write(_fd, dados.Skip(feito).ToArray(), (IntPtr)(count - feito));
                if (n < 0)
                    throw new IOException(string.Format("{0}: errno {1}", PortName, Marshal.GetLastWin32Error()));
                feito += n;
            }
        }

        public void WriteLine(string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text + "\n");
            Write(bytes, 0, bytes.Length);
        }

        /// <summary>Up to <paramref name="count"/> bytes, once at least one has arrived.</summary>
        public int Read(byte[] buffer, int offset, int count)
        {
            lock (_entrada)
            {
                Esperar(() => _entrada.Count > 0);
                int n = Math.Min(count, _entrada.Count);
                _entrada.CopyTo(0, buffer, offset, n);
                _entrada.RemoveRange(0, n);
                return n;
            }
        }

        /// <summary>The text up to the next "\n", which is taken and not returned.</summary>
        public string ReadLine()
        {
            lock (_entrada)
            {
                Esperar(() => _entrada.Contains((byte)'\n'));
                int fim = _entrada.IndexOf((byte)'\n');
                string linha = Encoding.ASCII.GetString(_entrada.ToArray(), 0, fim);
                _entrada.RemoveRange(0, fim + 1);
                return linha;
            }
        }

        private void Esperar(Func<bool> pronto)
        {
            DateTime limite = DateTime.UtcNow.AddMilliseconds(ReadTimeout);
            while (!pronto())
            {
                if (!IsOpen)
                    throw new InvalidOperationException("The port is closed.");
                int resta = ReadTimeout < 0 ? -1 : (int)Math.Max(0, (limite - DateTime.UtcNow).TotalMilliseconds);
                if (!Monitor.Wait(_entrada, resta) && ReadTimeout >= 0 && !pronto())
                    throw new TimeoutException();
            }
        }

        private void Ler()
        {
            var bloco = new byte[512];
            var espera = new[] { new Pollfd { fd = _fd, events = 1 } };
            while (IsOpen)
            {
                if (poll(espera, (UIntPtr)1, 100) <= 0)
                    continue;
                int n = (int)read(espera[0].fd, bloco, (IntPtr)bloco.Length);
                if (n <= 0)
                    return;
                lock (_entrada)
                {
                    _entrada.AddRange(bloco.Take(n));
                    Monitor.PulseAll(_entrada);
                }
                SerialDataReceivedEventHandler recebido = DataReceived;
                if (recebido != null)
                    ThreadPool.QueueUserWorkItem(_ => recebido(this, new SerialDataReceivedEventArgs()));
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct Pollfd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int open(string path, int flags);
        [DllImport("libc")]
        private static extern int close(int fd);
        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr write(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")]
        private static extern int poll([In, Out] Pollfd[] fds, UIntPtr count, int timeout);
        // The termios structure is handed over as an opaque buffer, larger than glibc's.
        [DllImport("libc")]
        private static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")]
        private static extern int tcsetattr(int fd, int when, byte[] termios);
        [DllImport("libc")]
        private static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")]
        private static extern int cfsetspeed(byte[] termios, uint speed);
    }
}
