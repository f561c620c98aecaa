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
using SerialDevices;

namespace CardRecorder
{
    public sealed class Recorder : IDisposable
    {
        private const byte ESC = 0x1B, EOT = 0x04, ACK = 0x06, DLE = 0x10, NAK = 0x15, ID_PL = 0x21;
        private const byte CMD_APAGA_MEM = 0x01, CMD_WRBUF_MEM = 0x02, CMD_DISP_CONE = 0x05;

        private readonly PseudoTerminal _linha;
        private readonly List<byte> _quadro = new List<byte>();
        private bool _dentro, _escapado;
        private int _quadrosGravacao;

        public string Device { get { return _linha.Device; } }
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
            CardFile = cardFile;
            File.WriteAllBytes(cardFile, new byte[0]);
            _linha = new PseudoTerminal(device, Ler);
        }

        public void Dispose()
        {
            _linha.Dispose();
        }

        private void Ler(byte[] buffer, int lidos)
        {
            for (int i = 0; i < lidos; i++)
            {
                byte b = buffer[i];
                if (_escapado)
                {
                    _quadro.Add(b);
                    _escapado = false;
                }
                else if (b == ESC)
                {
                    _quadro.Clear();
                    _dentro = true;
                }
                else if (_dentro && b == DLE)
                    _escapado = true;
                else if (_dentro && b == EOT)
                {
                    _dentro = false;
                    Responder(_quadro);
                }
                else if (_dentro)
                    _quadro.Add(b);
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
            _linha.Write(new[] { resposta });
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
    }
}
