// Stand-in for the speech server that the stop form asks for a stop's spoken audio (the setting
// EnderecoServidorLoquendo, host:port). It answers the form's two requests on this machine, with
// real speech from Debian's espeak-ng, made MP3 by lame:
//   POST /WebSpeech/text?texto=..&voz=..&velocidade=1..100&idioma=PortugueseBR|SpanishAm
//        -> <resposta><ticket>N</ticket></resposta> (no ticket for a language it does not speak)
//   GET  /WebSpeech/audio?ticket=N -> "processado" while it speaks, then the MP3
// The texts come percent-encoded in Latin-1, as the form encodes them.
//   mono SpeechServer.exe [host:port]
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

namespace SpeechServer
{
    public class ServidorFala : IDisposable
    {
        private static readonly Dictionary<string, string> Idiomas = new Dictionary<string, string> { { "PortugueseBR", "pt-br" }, { "SpanishAm", "es-419" } };
        private static readonly string[] VozesFemininas = { "Fernanda", "Soledad" };

        private readonly HttpListener _ouvinte = new HttpListener();
        private readonly string _pasta = Path.Combine(Path.GetTempPath(), "SpeechServer-" + Guid.NewGuid());
        private readonly ConcurrentDictionary<string, Task> _falas = new ConcurrentDictionary<string, Task>();
        private int _tickets;

        public ServidorFala(string endereco)
        {
            Directory.CreateDirectory(_pasta);
            _ouvinte.Prefixes.Add(string.Format("http://{0}/WebSpeech/", endereco));
            _ouvinte.Start();
            new Thread(Atender) { IsBackground = true }.Start();
        }

        private void Atender()
        {
            while (_ouvinte.IsListening)
            {
                HttpListenerContext contexto;
                try
                {
                    contexto = _ouvinte.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                using (HttpListenerResponse resposta = contexto.Response)
                {
                    byte[] corpo = Responder(contexto.Request.Url.AbsolutePath, Parametros(contexto.Request.Url.Query), resposta);
                    resposta.OutputStream.Write(corpo, 0, corpo.Length);
                }
            }
        }

        private static Dictionary<string, string> Parametros(string consulta)
        {
            Encoding latin1 = Encoding.GetEncoding("ISO-8859-1");
            return consulta.TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split(new[] { '=' }, 2))
                           .ToDictionary(p => p[0], p => p.Length > 1 ? HttpUtility.UrlDecode(p[1], latin1) : "");
        }

        private byte[] Responder(string caminho, Dictionary<string, string> parametros, HttpListenerResponse resposta)
        {
            string valor;
            if (caminho.EndsWith("/text") && parametros.TryGetValue("texto", out valor))
            {
                string idioma;
                if (!parametros.ContainsKey("idioma") || !Idiomas.TryGetValue(parametros["idioma"], out idioma))
                    return Encoding.UTF8.GetBytes("<resposta><erro>idioma</erro></resposta>");
                string voz = idioma + (parametros.ContainsKey("voz") && VozesFemininas.Contains(parametros["voz"]) ? "+f3" : "+m3");
                int velocidade;
                int.TryParse(parametros.ContainsKey("velocidade") ? parametros["velocidade"] : "", out velocidade);
                string ticket = Interlocked.Increment(ref _tickets).ToString();
                _falas[ticket] = Task.Run(() => Falar(valor, voz, 100 + 3 * Math.Max(1, Math.Min(100, velocidade)) / 2, Path.Combine(_pasta, ticket)));
                return Encoding.UTF8.GetBytes(string.Format("<resposta><ticket>{0}</ticket></resposta>", ticket));
            }
            Task fala;
            if (caminho.EndsWith("/audio") && parametros.TryGetValue("ticket", out valor) && _falas.TryGetValue(valor, out fala))
            {
                if (!fala.IsCompleted)
                    return Encoding.UTF8.GetBytes("processado");
                if (!fala.IsFaulted)
                {
                    resposta.ContentType = "audio/mpeg";
                    return File.ReadAllBytes(Path.Combine(_pasta, valor + ".mp3"));
                }
                resposta.StatusCode = 500;
                return Encoding.UTF8.GetBytes(fala.Exception.InnerException.Message);
            }
            resposta.StatusCode = 404;
            return new byte[0];
        }

        /// <summary>The text spoken by espeak-ng (words a minute), then made MP3.</summary>
        private static void Falar(string texto, string voz, int palavrasMinuto, string arquivo)
        {
            Executar("espeak-ng", string.Format("-b 1 --stdin -v {0} -s {1} -w \"{2}.wav\"", voz, palavrasMinuto, arquivo), texto);
            Executar("lame", string.Format("--quiet \"{0}.wav\" \"{0}.mp3\"", arquivo), "");
            File.Delete(arquivo + ".wav");
        }

        private static void Executar(string programa, string argumentos, string entrada)
        {
            var inicio = new ProcessStartInfo(programa, argumentos) { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardError = true };
            using (Process processo = Process.Start(inicio))
            {
                byte[] texto = Encoding.UTF8.GetBytes(entrada);
                processo.StandardInput.BaseStream.Write(texto, 0, texto.Length);
                processo.StandardInput.Close();
                string erro = processo.StandardError.ReadToEnd();
                processo.WaitForExit();
                if (processo.ExitCode != 0)
                    throw new IOException(programa + ": " + erro);
            }
        }

        public void Dispose()
        {
            _ouvinte.Close();
            try
            {
                Task.WaitAll(_falas.Values.ToArray());
            }
            catch (AggregateException)
            {
                // Already answered to the ticket's download.
            }
            Directory.Delete(_pasta, true);
        }

        public static void Main(string[] args)
        {
            string endereco = args.Length > 0 ? args[0] : "127.0.0.1:8085";
            using (new ServidorFala(endereco))
            {
                Console.WriteLine("Speech server on http://{0}/WebSpeech/; Enter stops it.", endereco);
                Console.ReadLine();
            }
        }
    }
}
