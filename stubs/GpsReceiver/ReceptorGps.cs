// Stand-in for the GPS receiver that the stop form reads over a serial port: a device on a
// pseudo-terminal, linked under a name that the program lists as a serial port (/dev/ttyUSB90 by
// default). Once asked with "$DEBC" it sends a $GPRMC sentence each second for the position it
// moves to, at its course and speed, until "$DEBE"; other traffic (a recorder's probe, say) is
// ignored. Linux only (libc), and root for a link under /dev.
//   mono GpsReceiver.exe [latitude longitude [course speed-in-knots]]
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using SerialDevices;

namespace GpsReceiver
{
    public class ReceptorGps : IDisposable
    {
        private readonly double _curso;
        private readonly double _nos;
        private readonly PseudoTerminal _linha;
        private readonly StringBuilder _comando = new StringBuilder();
        private readonly Timer _relogio;
        private volatile bool _enviando;

        /// <summary>Decimal degrees (south and west negative), course in degrees, speed in knots.</summary>
        public ReceptorGps(string dispositivo, double latitude, double longitude, double curso = 0, double nos = 0)
        {
            Latitude = latitude;
            Longitude = longitude;
            _curso = curso;
            _nos = nos;
            _linha = new PseudoTerminal(dispositivo, Ouvir);
            _relogio = new Timer(_ => Enviar(), null, 1000, 1000);
        }

        public double Latitude { get; private set; }
        public double Longitude { get; private set; }

        /// <summary>The commands the program sends, one a line.</summary>
        private void Ouvir(byte[] bloco, int n)
        {
            for (int i = 0; i < n; i++)
            {
                char c = (char)bloco[i];
                if (c != '\n' && c != '\r')
                {
                    _comando.Append(c);
                    continue;
                }
                if (_comando.ToString() == "$DEBC")
                    _enviando = true;
                else if (_comando.ToString() == "$DEBE")
                    _enviando = false;
                _comando.Clear();
            }
        }

        /// <summary>Moves one second along the course, then sends where it is.</summary>
        private void Enviar()
        {
            double milhas = _nos / 3600;
            Latitude += milhas * Math.Cos(_curso * Math.PI / 180) / 60;
            Longitude += milhas * Math.Sin(_curso * Math.PI / 180) / (60 * Math.Cos(Latitude * Math.PI / 180));
            if (!_enviando)
                return;
            byte[] frase = Encoding.ASCII.GetBytes(Rmc(DateTime.UtcNow, Latitude, Longitude, _nos, _curso));
            _linha.Write(frase);
        }

        /// <summary>A valid ("A") $GPRMC sentence: ddmm.mmmm latitude, dddmm.mmmm longitude, checksum.</summary>
        public static string Rmc(DateTime hora, double latitude, double longitude, double nos, double curso)
        {
            string corpo = string.Format(CultureInfo.InvariantCulture, "GPRMC,{0:HHmmss.fff},A,{1},{2},{3},{4},{5:0.00},{6:0.00},{0:ddMMyy},,,A",
                hora, Graus(latitude, 2), latitude < 0 ? "S" : "N", Graus(longitude, 3), longitude < 0 ? "W" : "E", nos, curso);
            return string.Format("${0}*{1:X2}\r\n", corpo, corpo.Aggregate(0, (soma, c) => soma ^ c));
        }

        private static string Graus(double valor, int digitos)
        {
            valor = Math.Abs(valor);
            double minutos = Math.Floor((valor - Math.Floor(valor)) * 600000) / 10000;
            return Math.Floor(valor).ToString(new string('0', digitos)) + minutos.ToString("00.0000", CultureInfo.InvariantCulture);
        }

        public void Dispose()
        {
            _relogio.Dispose();
            _linha.Dispose();
        }

        public static void Main(string[] args)
        {
            double[] valores = args.Select(a => double.Parse(a, CultureInfo.InvariantCulture)).ToArray();
            using (var receptor = new ReceptorGps("/dev/ttyUSB90", valores.Length > 1 ? valores[0] : -29.188097, valores.Length > 1 ? valores[1] : -51.178252,
                                                  valores.Length > 3 ? valores[2] : 0, valores.Length > 3 ? valores[3] : 0))
            {
                Console.WriteLine("GPS receiver on /dev/ttyUSB90 at {0}, {1}; Enter stops it.", receptor.Latitude, receptor.Longitude);
                Console.ReadLine();
            }
        }
    }
}
