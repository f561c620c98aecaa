// Stands in for the memory-card recorder, the device that ManipuladorSerial talks to over a
// serial port. It is a pseudo-terminal whose other end is linked under a device name that Mono's
// SerialPort lists (/dev/ttyUSB91 by default), and it answers as the protocol in ManipuladorSerial
// says: frames ESC, ID_PL, command, data, two checksum bytes high first, EOT, with DLE before a
// data byte equal to EOT, DLE or ESC; the checksum is 0xFFFF - (ID_PL + command + data + 1).
// A frame for another identifier gets no answer; a bad checksum or an unknown command gets NAK;
// the probe (0x05) gets ACK, the erase (0x01) empties the card and the write (0x02) appends its
// data to it, each answered ACK. The card is a file that holds the bytes received.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace CardRecorder
{
    public sealed class Recorder : IDisposable
    {
        private const byte ESC = 0x1B, EOT = 0x04, ACK = 0x06, DLE = 0x10, NAK = 0x15, ID_PL = 0x21;
        private const byte CMD_APAGA_MEM = 0x01, CMD_WRBUF_MEM = 0x02, CMD_DISP_CONE = 0x05;
        private const int O_RDWR = 2, O_NOCTTY = 0x100;
        private const short POLLIN = 1;

        private readonly int _mestre, _escravo;
        private readonly Thread _leitura;
        private volatile bool _parar;
        private int _quadrosGravacao;

        public string Device { get; }
        public string CardFile { get; }

        /// <summary>Where each frame's answer is told; nowhere unless set.</summary>
        public TextWriter Log { get; set; } = TextWriter.Null;

        /// <summary>
        /// Line noise: the data frame of this number (from 1) arrives with one bit flipped, as a
        /// noisy line would deliver it. 0 for a clean line.
        /// </summary>
        public int NoisyFrame { get; set; }

        /// <summary>Opens the pseudo-terminal, links it as <paramref name="device"/> and starts answering.</summary>
        public Recorder(string device, string cardFile)
        {
            Device = device;
            CardFile = cardFile;
            File.WriteAllBytes(cardFile, new byte[0]);

            _mestre = posix_openpt(O_RDWR | O_NOCTTY);
            var nome = new StringBuilder(128);
            if (_mestre < 0 || grantpt(_mestre) != 0 || unlockpt(_mestre) != 0 || ptsname_r(_mestre, nome, nome.Capacity) != 0)
                throw new IOException("no pseudo-terminal");
            // Held open so that the line stays up while the program opens and closes its side.
            _escravo = open(nome.ToString(), O_RDWR | O_NOCTTY);
            unlink(device);
            if (symlink(nome.ToString(), device) != 0)
                throw new IOException("cannot link " + device + " to " + nome);

            _leitura = new Thread(Ler) { IsBackground = true, Name = "CardRecorder" };
            _leitura.Start();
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
            var quadro = new List<byte>();
            bool dentro = false, escapado = false;
            var buffer = new byte[256];
            var espera = new[] { new PollFd { fd = _mestre, events = POLLIN } };

            while (!_parar)
            {
                if (poll(espera, 1, 100) <= 0)
                    continue;
                int lidos = read(_mestre, buffer, (IntPtr)buffer.Length).ToInt32();
                for (int i = 0; i < lidos; i++)
                {
                    byte b = buffer[i];
                    if (escapado)
                    {
                        quadro.Add(b);
                        escapado = false;
                    }
                    else if (b == ESC)
                    {
                        quadro.Clear();
                        dentro = true;
                    }
                    else if (dentro && b == DLE)
                        escapado = true;
                    else if (dentro && b == EOT)
                    {
                        dentro = false;
                        Responder(quadro);
                    }
                    else if (dentro)
                        quadro.Add(b);
                }
            }
        }

        /// <summary>The answer to one frame, unescaped, ESC and EOT taken off.</summary>
        private void Responder(List<byte> quadro)
        {
            if (quadro.Count < 4 || quadro[0] != ID_PL)
                return;
            byte comando = quadro[1];
            byte[] dados = quadro.GetRange(2, quadro.Count - 4).ToArray();
            if (comando == CMD_WRBUF_MEM && ++_quadrosGravacao == NoisyFrame && dados.Length > 0)
                dados[0] ^= 0x01;

            int soma = ID_PL + comando;
            foreach (byte dado in dados)
                soma += dado;
            int recebido = (quadro[quadro.Count - 2] << 8) | quadro[quadro.Count - 1];
            byte resposta = ACK;
            if (recebido != 0xFFFF - (soma + 1))
                resposta = NAK;
            else if (comando == CMD_APAGA_MEM)
            {
                File.WriteAllBytes(CardFile, new byte[0]);
                _quadrosGravacao = 0;
            }
            else if (comando == CMD_WRBUF_MEM)
            {
                using (var cartao = new FileStream(CardFile, FileMode.Append))
                    cartao.Write(dados, 0, dados.Length);
            }
            else if (comando != CMD_DISP_CONE)
                resposta = NAK;

            Log.WriteLine("CardRecorder: command {0:X2}, {1} data bytes: {2}", comando, dados.Length, resposta == ACK ? "ACK" : "NAK");
            write(_mestre, new[] { resposta }, (IntPtr)1);
        }

        /// <summary>CardRecorder [device [card file]]: answers until Enter is pressed.</summary>
        public static void Main(string[] args)
        {
            using (var gravador = new Recorder(args.Length > 0 ? args[0] : "/dev/ttyUSB91", args.Length > 1 ? args[1] : "card.bin") { Log = Console.Out })
            {
                Console.WriteLine("CardRecorder: {0}, card in {1}; Enter stops.", gravador.Device, Path.GetFullPath(gravador.CardFile));
                Console.ReadLine();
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
