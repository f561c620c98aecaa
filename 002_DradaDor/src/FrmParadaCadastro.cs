/*
 * Edits one stop of a route: its coordinates as degrees, minutes, seconds, hundredths and
 * hemisphere, a direction, a display message, and a spoken message with its MP3 file. An embedded
 * Gecko browser shows a map page; the form drives it through javascript: URLs and receives clicked
 * positions through a "JsMessage" listener. A serial GPS can fill the coordinates from NMEA GPRMC
 * sentences, which arrive on the port's thread and are handed to the UI thread. Audio is requested
 * from an HTTP speech server as a ticket, then downloaded repeatedly until the file is ready. Red
 * field labels mark invalid input and block saving through Gerenciador.Negocio.Parada.
 */
using EVRALOR;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Net;
using System.IO;
using System.Text.RegularExpressions;
using DradaDor.Mensagem.Painel;
using DradaDor.Mensagem.Painel.Desenho;
using DradaDor.Projeto.Parada;
using static Gerenciador;
using System.Xml.Serialization;
using DevExpress.XtraEditors;
using Solrora.Brirobex.BLL;
using System.Web;
using Gecko;
using Gecko.Events;

namespace DradaDor
{
    /// <summary>
    /// Works in one of two modes held in operacaoAtual. Inclusao inserts a new stop and clears the
    /// form after each save so the next stop can be typed. Alteracao updates the stop loaded in the
    /// constructor and closes after saving. The edited values live only in the controls until
    /// Interface2DTL copies them into the record at save time.
    /// </summary>
    public class FrmParadaCadastro : DevExpress.XtraEditors.XtraForm
    {
        #region Variáveis

        /// <summary>
        /// Full path of the MP3 being downloaded. EfetuarDownloadAudio sets it and
        /// VerificarArquivoRecebido reads it, so the two share one download at a time through this
        /// field.
        /// </summary>
        private string caminhoArquivoRecebido;

        /// <summary>
        /// Ticket from the last successful synthesis request; every retry in
        /// wDownload_DownloadCompleted downloads again with this same ticket.
        /// </summary>
        private string ticketLoquendo = String.Empty;
        /// <summary>
        /// The "MP3" folder beside the executable, ending in a backslash so a file name can be
        /// appended directly. Synthesized audio is saved here as the display message text plus
        /// ".mp3".
        /// </summary>
        private string caminhoArquivoMp3 = string.Format("{0}\\MP3\\",Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath));
        /// <summary>
        /// Stop record being edited; null for a new stop. It is filled in the constructor only in
        /// Alteracao mode and set back to null after each save in Inclusao mode. Interface2DTL
        /// writes into this same object when it is not null.
        /// </summary>
        private Solrora.Brirobex.DTL.ItParada paradaDTL;
        /// <summary>
        /// Chooses insert or update in SalvarParada, whether the current stop is left out of the
        /// other-stop markers, and whether the map first centers on the stop or on the last stored
        /// position.
        /// </summary>
        private Gerenciador.TipoOperacao operacaoAtual;
        /// <summary>
        /// Route whose stops are shown on the map, used to suggest the next order number and to
        /// find the panel configuration for the preview.
        /// </summary>
        private readonly int codigoRoteiro;
        /// <summary>
        /// While false, the EditValueChanged handlers skip their label-colour checks but still
        /// refresh the map. It is turned off while the form is emptied after a save, so the cleared
        /// fields do not all turn red.
        /// </summary>
        private bool ValidarControles = true;
        /// <summary>
        /// Last raw line read from the serial port; written on the port's event thread and cleared
        /// when the port fails.
        /// </summary>
        private string InputData = String.Empty;
        /// <summary>
        /// Milliseconds allowed without a valid GPS fix; copied into timeoutSerialCount when the
        /// port opens and after each valid GPRMC sentence.
        /// </summary>
        private int timeoutSerial = 5000; // max 5s improdutivo
        /// <summary>
        /// Countdown that timer1_Tick lowers by the timer interval. Starting at -5000 puts it
        /// already below the tick window that raises the lost-GPS message, so nothing is reported
        /// before a port is opened.
        /// </summary>
        private int timeoutSerialCount = -5000; // começa timeout

        /// <summary>
        /// Shown in the audio path box and saved as VlArquivoAudio when no audio path is available.
        /// </summary>
        private const string CONST_MSGAUDIONAOENCONTRADA = "Arquivo não encontrado";
        /// <summary>
        /// Language code of the default item in cmbIdioma, also the RelationShip value of its
        /// voices and the key ConvertIdiomaToLoquendo maps to the server's language name.
        /// </summary>
        private const string CONST_IDIOMADEFAULT = "POR";

        /// <summary>
        /// Font size, name and suffix read from the route's stored panel message;
        /// RetornarDadosFonte fills it and MontarPainel uses it to size the preview.
        /// </summary>
        private struct DadosFonte
        {
            public int Altura;
            public int Largura;
            public string sufixo;
            public string Nome;
        }

        /// <summary>
        /// Data item bound to cmbIdioma and cmbVozes through DisplayMember "Text" and ValueMember
        /// "Value".
        /// </summary>
        public class ComboBoxItem
        {
            public string Text { get; set; }
            public object Value { get; set; }
            /// <summary>
            /// Only voice items set this: it holds the language code a voice belongs to, which
            /// CarregarComboVoz filters on.
            /// </summary>
            public string RelationShip { get; set; }
        }

        /// <summary>
        /// Client for the synchronous synthesis request; RequisitarAudioLoquendo creates a new one
        /// on each call.
        /// </summary>
        private System.Net.WebClient wRequest;
        /// <summary>
        /// GPS port created once in the constructor and configured when the connection button opens
        /// it. The OK, Cancel and simulation actions close it if it is still open.
        /// </summary>
        private SerialPort portCom;
        /// <summary>
        /// Last valid GPS fix, replaced whole by CarregarDadosGPS. It stays null until the first
        /// valid GPRMC sentence, which is also what enables the button that copies it into the
        /// fields.
        /// </summary>
        private DadosGPS dadosGPS;
        /// <summary>
        /// Map browser placed in pnlBrowser. The map page's JavaScript functions are called through
        /// jsEval, and the page reports back through the "JsMessage" listener.
        /// </summary>
        private Gecko.GeckoWebBrowser geckoBrowser;

        #endregion

        #region Metodos

        /// <summary>
        /// Sets up the map browser before loading data, so the page can start loading while the
        /// rest of the form is prepared. The controls are filled later, in FrmParadaCadastro_Load.
        /// </summary>
        public FrmParadaCadastro(string nmProjeto, string nmRoteiro, int roteiro, int parada, TipoOperacao operacao)
        {
            InitializeComponent();

            geckoBrowser = new Gecko.GeckoWebBrowser();
            // The Gecko runtime is loaded from the xulrunner29 folder next to the executable; the
            // browser cannot navigate until this has run.
            Gecko.Xpcom.Initialize(Path.GetDirectoryName(Application.ExecutablePath) + "\\xulrunner29");

            geckoBrowser.Parent = pnlBrowser;
            geckoBrowser.Width = pnlBrowser.Width;
            geckoBrowser.Height = pnlBrowser.Height;
            geckoBrowser.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            
            // The map page comes from Projeto\Relatorio\Parada\Html\maps.html under the
            // executable's folder. browser_DocumentCompleted reads operacaoAtual and
            // codigoRoteiro, which are assigned further down in this constructor.
            geckoBrowser.Navigate("file:///" + Path.GetDirectoryName(Application.ExecutablePath) + "\\Projeto\\Relatorio\\Parada\\Html\\maps.html");
            geckoBrowser.DocumentCompleted += new EventHandler<GeckoDocumentCompletedEventArgs>(browser_DocumentCompleted);


            // The page posts "JsMessage" events carrying a command name and values. Only the
            // "coords" command is acted on: it passes the latitude, longitude and direction
            // strings to CarregarDadosPosicaoJavascript. Any other command is ignored.
            geckoBrowser.AddMessageEventListener("JsMessage", (msg) =>
            {
                Projeto.Relatorio.Parada.DadosJavascript dadosJavascript = new Projeto.Relatorio.Parada.DadosJavascript(msg);

                string cmd = dadosJavascript.message;

                if (cmd == "coords")
                {
                    CarregarDadosPosicaoJavascript(dadosJavascript.get("lat"), dadosJavascript.get("long"), dadosJavascript.get("direction"));

                }
            });
            

            operacaoAtual = operacao;
            codigoRoteiro = roteiro;
            // Fetches the stored record only in Alteracao mode; in Inclusao mode paradaDTL stays
            // null.
            BuscarDadosParada(parada);
            lblNmProjeto.Text = nmProjeto;
            lblNmRoteiro.Text = nmRoteiro;
            // The port stays closed until the user opens a connection; its name and speed are set
            // at that point.
            portCom = new SerialPort();
        }

        /// <summary>
        /// Fills the coordinate fields from the decimal degrees the map page sends. It re-enters
        /// itself through Invoke when called off the UI thread, because the page's message can
        /// arrive on another thread. Each value goes through grausParaSexagesimal and is split into
        /// its parts. Any parse or index failure is shown in a message box, and the fields already
        /// set keep their new values.
        /// </summary>
        public void CarregarDadosPosicaoJavascript(string latitude, string longitude, string graus)
        {
            // Invoke blocks until the UI thread has run the nested call, which then takes the else
            // branch.
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    CarregarDadosPosicaoJavascript(latitude, longitude, graus);
                });
            }
            else
            {
                try
                {
                    //Trabalhando latitude
                    latitude = grausParaSexagesimal(double.Parse(latitude.Replace('.', ',')), 'S', 'N');
                    // Trace: "10.515625" becomes 10,515625 and is parsed as 10.515625.
                    // grausParaSexagesimal gives "10°30'56.25\"N", and splitting on °, ', . and "
                    // yields "10", "30", "56", "25", "N". The dot is changed to a comma first, so
                    // the text is parsed with a comma decimal separator.
                    string[] lat = latitude.Split(new char[] { '°', '\'', '.', '"' });
                    txtLatitudeGraus.Text = lat[0];
                    txtLatitudeMinutos.Text = lat[1];
                    txtLatitudeSegundos.Text = lat[2];
                    // Only the first two digits of the fractional seconds are kept. If the seconds
                    // have fewer than two fractional digits, or none at all so the hemisphere
                    // letter lands in this slot, Substring throws and the catch below reports it.
                    txtLatitudeFracao.Text = lat[3].Substring(0, 2);
                    //fim trabalhando latitude

                    //Trabalhando longitude
                    longitude = grausParaSexagesimal(double.Parse(longitude.Replace('.', ',')), 'W', 'E');
                    string[] lon = longitude.Split(new char[] { '°', '\'', '.', '"' });
                    txtLongitudeGraus.Text = lon[0];
                    txtLongitudeMinutos.Text = lon[1];
                    txtLongitudeSegundos.Text = lon[2];
                    txtLongitudeFracao.Text = lon[3].Substring(0, 2);
                    //fim trabalhando longitude

                    //Trabalhando demais
                    cmbLatitudeHemisferio.Text = lat[4];
                    cmbLongitudeHemisferio.Text = lon[4];
                    
                    // The direction is copied exactly as the page sent it, with no conversion.
                    txtDirecao.Text = graus;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                
            }
        }

        /// <summary>
        /// Runs when the map page has loaded. In Alteracao mode it draws the stop from the form
        /// fields and centers on it. Otherwise it centers on the last position stored in the vars
        /// file, or on a fixed point when none is stored. In both cases it then draws the route's
        /// other stops.
        /// </summary>
        private void browser_DocumentCompleted(object sender, EventArgs e)
        {
            if (operacaoAtual == TipoOperacao.Alteracao)
            {
                atualizaPosicaoMapa(true);
            }
            else
            {
                string lat = "";
                string lon = "";

                // getVar returns an empty string when the key or the file is missing; double.Parse
                // then throws and the catch below supplies the fallback point.
                lat = getVar("CADASTRO_PARADAS.LASTPOST.LATITUDE");
                lon = getVar("CADASTRO_PARADAS.LASTPOST.LONGITUDE");

                try
                {
                    double dLat = double.Parse(lat.Replace('.', ','));
                    double dLon = double.Parse(lon.Replace('.', ','));
                    // Numbers are turned back into dot-decimal text because JavaScript number
                    // literals need a dot. Every map call in this form uses the same Replace(',',
                    // '.') step.
                    jsEval("centerOpenLayersOn(" + dLat.ToString().Replace(',', '.') + ", " + dLon.ToString().Replace(',', '.') + ")");
                }
                catch
                {
                    // Fixed fallback center, used when there is no usable stored position.
                    string lon1 = "-51.17825241737986";
                    string lat1 = "-29.188097114352885";
                    jsEval("centerOpenLayersOn(" + lat1 + ", " + lon1 + ")");
                }
            }
            // Called after centering in both branches, so the other stops appear whatever the
            // mode.
            carregaOutrasParadasRoteiro();

        }

        /// <summary>
        /// Runs a JavaScript snippet in the map page by navigating to a javascript: URL. The
        /// snippet is wrapped in a function hi() that is called at once. Nothing is returned, so
        /// the form never learns whether the call succeeded.
        /// </summary>
        private void jsEval(string data)
        {
            // Example: "clearOpenLayerMarkers()" becomes " function hi(){
            // clearOpenLayerMarkers();} hi();".
            string jstring = " function hi(){ " + data + ";} hi();";
            geckoBrowser.Navigate("javascript:"+jstring);
        }
        
        /// <summary>
        /// True only when all eight numeric coordinate fields are filled and within range: degrees
        /// 0 to 89 for latitude and 0 to 179 for longitude, minutes and seconds 0 to 59, hundredths
        /// 0 to 99. Any int.Parse failure also yields false through the catch. The hemisphere
        /// combos are not checked here; with no letter, sexagesimalParaGraus treats the value as
        /// positive.
        /// </summary>
        private bool coordenadasValidasNoFormulario()
        {
            try
            {
                bool valido = true;
                valido = valido && (txtLatitudeGraus.Text != "");
                valido = valido && (txtLatitudeMinutos.Text != "");
                valido = valido && (txtLatitudeSegundos.Text != "");
                valido = valido && (txtLatitudeFracao.Text != "");
                valido = valido && (txtLongitudeGraus.Text != "");
                valido = valido && (txtLongitudeMinutos.Text != "");
                valido = valido && (txtLongitudeSegundos.Text != "");
                valido = valido && (txtLongitudeFracao.Text != "");

                // Ranges are tested only after every field is known to be non-empty, so int.Parse
                // never sees an empty string here.
                if (valido)
                {
                    valido = valido && TestarValorGrauLatitude(int.Parse(txtLatitudeGraus.Text));
                    valido = valido && TestarValorMinutoSegundo(int.Parse(txtLatitudeMinutos.Text));
                    valido = valido && TestarValorMinutoSegundo(int.Parse(txtLatitudeSegundos.Text));
                    valido = valido && TestarValorFracao(int.Parse(txtLatitudeFracao.Text));
                    valido = valido && TestarValorGrauLongitude(int.Parse(txtLongitudeGraus.Text));
                    valido = valido && TestarValorMinutoSegundo(int.Parse(txtLongitudeMinutos.Text));
                    valido = valido && TestarValorMinutoSegundo(int.Parse(txtLongitudeSegundos.Text));
                    valido = valido && TestarValorFracao(int.Parse(txtLongitudeFracao.Text));
                }
                return valido;
            }
            catch
            {
                return false;
            }
        }
        
        /// <summary>
        /// Draws the stop from the form fields, but only when coordenadasValidasNoFormulario
        /// accepts them. It is called from every coordinate change handler, so each edit that
        /// leaves a complete valid coordinate redraws the marker and rewrites the vars file. Pass
        /// centralize as true to also move the map view onto the stop.
        /// </summary>
        private void atualizaPosicaoMapa(bool centralize=false)
        {
            if (coordenadasValidasNoFormulario())
            {
                string latitude = txtLatitudeGraus.Text + "°" + txtLatitudeMinutos.Text + "'" + txtLatitudeSegundos.Text + "." + txtLatitudeFracao.Text + "\"" + cmbLatitudeHemisferio.Text;
                // Trace: degrees 10, minutes 30, seconds 56, hundredths 25, hemisphere S give
                // "10°30'56.25\"S". That is 10 + 30/60 + 56.25/3600 = 10.515625, made negative
                // because of the S, so -10.515625.
                double _lat = sexagesimalParaGraus(latitude);
                string longitude = txtLongitudeGraus.Text + "°" + txtLongitudeMinutos.Text + "'" + txtLongitudeSegundos.Text + "." + txtLongitudeFracao.Text + "\"" + cmbLongitudeHemisferio.Text;
                // Longitude passes 'W' as the negative letter; latitude relies on the default 'S'.
                double _lon = sexagesimalParaGraus(longitude, 'W');

                // The markers are cleared before the active marker is added, so repeated edits do
                // not pile up several active markers.
                jsEval("clearOpenLayerMarkers()");
                jsEval("addOpenLayerMarker("+_lat.ToString().Replace(',', '.') + ", " + _lon.ToString().Replace(',', '.') + ", 'iconeAtivo.png', 23, 32, -11, -30)");
                if (centralize)
                {
                    jsEval("centerOpenLayersOn(" + _lat.ToString().Replace(',', '.') + ", " + _lon.ToString().Replace(',', '.') + ")");
                }

                // Called after the clear so the route's other stops are drawn alongside the active
                // marker.
                carregaOutrasParadasRoteiro();

                //salvar posisao em memória
                setVar("CADASTRO_PARADAS.LASTPOST.LATITUDE", _lat.ToString());
                // Both the decimal and the sexagesimal forms are stored; browser_DocumentCompleted
                // reads back only the decimal keys to center a new stop.
                setVar("CADASTRO_PARADAS.LASTPOST.LONGITUDE", _lon.ToString());
                setVar("CADASTRO_PARADAS.LASTPOST.LATITUDE_SEXAGESIMAL", latitude);
                setVar("CADASTRO_PARADAS.LASTPOST.LONGITUDE_SEXAGESIMAL", longitude);
                //Fim
            }
        }

        /// <summary>
        /// Draws one inactive marker for each stop stored for the route. The stop being edited is
        /// skipped because it is drawn separately as the active marker. Each stored location is
        /// converted to sexagesimal text and then to decimal degrees. A parse error in any stored
        /// location propagates to the caller.
        /// </summary>
        private void carregaOutrasParadasRoteiro()
        {
            List<Solrora.Brirobex.DTL.ItParada> paradas = Gerenciador.Negocio.Parada.BuscarParadasPorRoteiro(codigoRoteiro);
            foreach (Solrora.Brirobex.DTL.ItParada p in paradas)
            {
                // In Inclusao mode paradaDTL can be null, so the comparison with the edited stop
                // is made only outside that mode.
                if (operacaoAtual != TipoOperacao.Inclusao)
                {
                    if (p.IdParada == paradaDTL.IdParada) continue;
                }
                // Holds the whole stored location, which is read for both latitude and longitude
                // below.
                string coordenadaLatitude = p.DsLocalizacao;
                double _lat = sexagesimalParaGraus(coordenadaSerializadaISIparaHexagesimal(coordenadaLatitude, "Latitude"));
                double _lon = sexagesimalParaGraus(coordenadaSerializadaISIparaHexagesimal(coordenadaLatitude, "Longitude"), 'W');
                // Uses the inactive icon with the same size and offset values as the active
                // marker.
                jsEval("addOpenLayerMarker(" + _lat.ToString().Replace(',', '.') + ", " + _lon.ToString().Replace(',', '.') + ", 'iconeInativo.png', 23, 32, -11, -30)");
            }
        }
        
        /// <summary>
        /// Rebuilds sexagesimal text from a stored location string. Lookaround regexes pick out the
        /// Latitude element, or the Longitude element for any other coord value, and then its
        /// Graus, Minutos, Segundos, Fracao and Hemisferio children. A missing child becomes an
        /// empty string. The lazy match stops at the first closing tag.
        /// </summary>
        private string coordenadaSerializadaISIparaHexagesimal(string dsLocalizacao, string coord="Latitude")
        {
            Match m = null;
            Match m1 = null;
            string graus = "";
            string minutos = "";
            string segundos = "";
            string fracao = "";
            string hemis = "";
            // Example:
            // "<Latitude><Graus>10</Graus><Minutos>30</Minutos><Segundos>56</Segundos><Fracao>25</Fracao><Hemisferio>S</Hemisferio></Latitude>"
            // gives "10°30'56.25\"S", the form sexagesimalParaGraus reads and montarDsLocalizacao
            // writes.
            if (coord == "Latitude")
                m = Regex.Match(dsLocalizacao, "(?<=Latitude>)[\\S\\s]*?(?=\\<\\/Latitude)");
            else
                m = Regex.Match(dsLocalizacao, "(?<=Longitude>)[\\S\\s]*?(?=\\<\\/Longitude)");

            if (m.Success)
            {
                m1 = Regex.Match(m.Value, "(?<=Graus>)[\\S\\s]*?(?=\\<\\/Graus)");
                if (m1.Success)
                {
                    graus = m1.Value;
                }

                m1 = Regex.Match(m.Value, "(?<=Minutos>)[\\S\\s]*?(?=\\<\\/Minutos)");
                if (m1.Success)
                {
                    minutos = m1.Value;
                }

                m1 = Regex.Match(m.Value, "(?<=Segundos>)[\\S\\s]*?(?=\\<\\/Segundos)");
                if (m1.Success)
                {
                    segundos = m1.Value;
                }

                m1 = Regex.Match(m.Value, "(?<=Fracao>)[\\S\\s]*?(?=\\<\\/Fracao)");
                if (m1.Success)
                {
                    fracao = m1.Value;
                }

                m1 = Regex.Match(m.Value, "(?<=Hemisferio>)[\\S\\s]*?(?=\\<\\/Hemisferio)");
                if (m1.Success)
                {
                    hemis = m1.Value;
                }

                return graus + "°" + minutos + "'" + segundos + "." + fracao + "\"" + hemis;
            }

            // An empty result makes sexagesimalParaGraus throw in carregaOutrasParadasRoteiro,
            // which does not catch it.
            return ""; 
        }
        


        /// <summary>
        /// Moves the live GPS marker to the last fix. It rebuilds NMEA ddmm.mmmm latitude and
        /// dddmm.mmmm longitude as sexagesimal text and converts that to decimal degrees. Any
        /// failure, including a null dadosGPS or fields that are too short, is swallowed and the
        /// marker stays where it was.
        /// </summary>
        private void atualizaPosicaoAtualMapa()
        {
            
            try
            {

                String coord_Latitude = "";
                String coord_Longitude = "";

                //Trecho para converter do formato NEMA para o formato de coordenadas google maps.

                coord_Latitude = dadosGPS.Latitude.Substring(0, 2) + "°";
                coord_Latitude = coord_Latitude + dadosGPS.Latitude.Substring(2, 2) + "'";

                Double tmp2;
                // The four digits after the point are a fraction of a minute. Trace for
                // "4512.8125": degrees "45", minutes "12", 8125/10000 = 0.8125 minute, times 60 is
                // 48.75, so seconds 48 and hundredths 75. Only four fractional digits are read; a
                // five-digit fraction loses its last digit.
                tmp2 = Convert.ToDouble(dadosGPS.Latitude.Substring(5, 4)) / 10000;
                coord_Latitude = coord_Latitude + (Math.Truncate(tmp2 * 60).ToString()) + ".";

                tmp2 = tmp2 * 60;
                tmp2 = Math.Truncate((tmp2 - Math.Truncate(tmp2)) * 100);
                coord_Latitude = coord_Latitude + tmp2.ToString() + "\"";

                coord_Latitude = coord_Latitude + this.dadosGPS.LatHemisferio;


                // oeste '_'  3 digitos sinalizado tbm com hemisferios

                coord_Longitude = dadosGPS.Longitude.Substring(0, 3) + "°";
                // Longitude has three degree digits, so every offset is one higher than for
                // latitude.
                coord_Longitude = coord_Longitude + dadosGPS.Longitude.Substring(3, 2) + "'";

                Double tmp3;
                // Example: "04830.5000" gives degrees "048", minutes "30", and 0.5 minute, which
                // is 30 seconds and 0 hundredths.
                tmp3 = Convert.ToDouble(dadosGPS.Longitude.Substring(6, 4)) / 10000;
                coord_Longitude = coord_Longitude + (Math.Truncate(tmp3 * 60).ToString()) + ".";

                tmp3 = tmp3 * 60;
                tmp3 = Math.Truncate((tmp3 - Math.Truncate(tmp3)) * 100);
                coord_Longitude = coord_Longitude + tmp3.ToString() + "\"";

                coord_Longitude = coord_Longitude + this.dadosGPS.LongHemisferio;

                double _lat = sexagesimalParaGraus(coord_Latitude);
                double _lon = sexagesimalParaGraus(coord_Longitude, 'W');

                // The old GPS marker is removed by its id, 'currentGpsPosition', before the new
                // one is added, so only one GPS marker is shown.
                jsEval("removeOpenLayerMarker('currentGpsPosition')");
                jsEval("addOpenLayerMarker("+_lat.ToString().Replace(',','.')+", "+_lon.ToString().Replace(',','.')+", 'iconeGps.png', 20, 20, -10, -10, 'currentGpsPosition')");
            }
            catch
            {

            }
        }

        /// <summary>
        /// Load order matters here. Labels are translated first. The language combo is bound before
        /// the stop is loaded, so the stop's stored language can be selected. Then the record is
        /// copied into the fields and the serial ports are listed. Last, the audio box is filled:
        /// synthesis restarts when a leftover .tmp file shows an unfinished download; otherwise,
        /// for a stored stop, the best existing audio path is shown.
        /// </summary>
        private void FrmParadaCadastro_Load(object sender, EventArgs e)
        {
            SetaRotulosTraducao();
            CarregarComboIdioma();
            CarregarDadosParada();
            CarregaDadosConexaoCOM();			
            // VerificarDownloadRealizado returns false when an ".mp3.tmp" named after the audio
            // message text exists in the MP3 folder.
            if (VerificarDownloadRealizado() == false)
            {
                txtVlArquivoAudio.Text = "Processando . . .";
                txtVlArquivoAudio.Update();
                
                SintetizarAudio();
            }
            else if (paradaDTL != null)
            {
                // The MP3 named after the display message wins when the stop has audio text; then
                // the stored path if that file exists; then the not-found text.
                if (!String.IsNullOrWhiteSpace(paradaDTL.DsMensagemAudio) && File.Exists(string.Format("{0}{1}.mp3", caminhoArquivoMp3, txtDsMensagem.Text)))
                {
                    txtVlArquivoAudio.Text = string.Format("{0}{1}.mp3", caminhoArquivoMp3, txtDsMensagem.Text);
                }
                else if (File.Exists(paradaDTL.VlArquivoAudio))
                {
                    
                    txtVlArquivoAudio.Text = paradaDTL.VlArquivoAudio;
                }
                else
                {
                    txtVlArquivoAudio.Text = CONST_MSGAUDIONAOENCONTRADA;
                }
            }
            txtVlArquivoAudio.Update(); 

            // The box normally holds a path or a status text, so listening is disabled only when
            // it ends up blank; btnOuvir_Click checks that the file exists anyway.
            if (String.IsNullOrWhiteSpace(txtVlArquivoAudio.Text))
            {
                btnOuvir.Enabled = false;
            }
        }

        /// <summary>
        /// Lists the serial ports the system reports and presets the connection choices.
        /// </summary>
        private void CarregaDadosConexaoCOM()
        {
            string[] ArrayPortsName = SerialPort.GetPortNames();
            cmbPortasCOM.Items.AddRange(ArrayPortsName);

            // A port is preselected only when exactly one exists; otherwise the user must choose,
            // and btnAbrirConexao_click refuses to open with nothing selected.
            if (ArrayPortsName.Length == 1)
            {
                cmbPortasCOM.SelectedIndex = 0;
            }

            // Index 3 in the designer's baud list is "4800".
            cmbBaudRate.SelectedIndex = 3;
        }

        /// <summary>
        /// Saves the stop when no required coordinate or direction field is empty.
        /// VerificarCamposLatitudeLongitude returns true when something is missing and turns those
        /// labels red. Before saving, a chosen audio file is brought into the MP3 folder. If
        /// SalvarParada refuses or fails, the form stays as it is.
        /// </summary>
        private void barButtonItemOk_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Only emptiness is tested here; out-of-range values are caught inside SalvarParada
            // through the red labels.
            if (VerificarCamposLatitudeLongitude() == false)
            {
                // Runs before the save so the stored VlArquivoAudio holds the path inside the MP3
                // folder.
                ImportarArquivoAudio();
                if (!SalvarParada())
                    return;

                if (operacaoAtual == TipoOperacao.Inclusao)
                {
                    // Label checks are off while the form resets, so emptying each field does not
                    // turn its label red.
                    ValidarControles = false;
                    // With the record gone, CarregarDadosParada takes its "no stop" branch and
                    // only suggests the next order number; LimparCamposForm then clears the rest.
                    paradaDTL = null;
                    CarregarDadosParada();
                    LimparCamposForm();
                    ValidarControles = true;
                }
                else
                {
                    // The port is closed before the form closes so the GPS connection is released.
                    if (portCom.IsOpen)
                        portCom.Close();

                    Close();
                }
                // Redraws the route's stops, which after an insert includes the stop just saved.
                carregaOutrasParadasRoteiro();
            }
            else
            {
                MontarAviso("*Existem campos obrigatórios que não foram preenchidos. ");
            }
        }

        /// <summary>
        /// Resets the entry fields after an insert. The order number is left alone because
        /// CarregarDadosParada has just filled it. The language returns to the default code and the
        /// speed slider returns to 50.
        /// </summary>
        private void LimparCamposForm()
        {
            txtLatitudeSegundos.Text = txtLatitudeFracao.Text = 
            txtLatitudeGraus.Text = txtLatitudeMinutos.Text = 
            txtLongitudeSegundos.Text = txtLongitudeFracao.Text = 
            txtLongitudeGraus.Text = txtLongitudeMinutos.Text = 
            txtDirecao.Text = txtDsMensagem.Text = 
            txtDsMensagemAudio.Text = string.Empty;
            
            // -1 clears the selection; both combos are DropDownList, so their Text becomes empty
            // as well.
            cmbLatitudeHemisferio.SelectedIndex = -1;
            cmbLongitudeHemisferio.SelectedIndex = -1;

            txtVlArquivoAudio.Text = string.Empty;
            // Changing the language fires SelectedValueChanged, which reloads the voice list for
            // the default language.
            cmbIdioma.SelectedValue = CONST_IDIOMADEFAULT;
            trkVelocidade.Value = 50;

            btnOuvir.Enabled = false;
        }

        /// <summary>
        /// Shows a preview of the route's panel with the typed message in a modal animation window.
        /// Each failure type maps to its own translated message.
        /// </summary>
        private void barButtonItemSimular_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // The GPS port is closed before the modal preview opens, so no serial events
                // arrive while it is shown.
                if (portCom.IsOpen)
                    portCom.Close();

                ValidarDsMensagem();
                // RetornarPainelDsMensagem throws ArgumentNullException when the route, panel or
                // stored message is missing, and PainelITIException when the project has no ITI
                // panel configuration.
                using (Mensagem.FrmAnimacao frmAnimacao = new Mensagem.FrmAnimacao(RetornarPainelDsMensagem(txtDsMensagem.Text, codigoRoteiro)))
                {
                    frmAnimacao.ShowDialog();
                }
            }
            catch (ArgumentNullException)
            {
                // This catch must stay ahead of the ArgumentException one, because
                // ArgumentNullException derives from ArgumentException and would otherwise be
                // reported as an invalid message.
                MessageBox.Show(Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_buscar_mensagens), Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (ArgumentException)
            {
                MessageBox.Show(string.Format("{0} {1}", Tradutor.BuscarTraducao(Tradutor.Rotulos.Mensagem), Tradutor.BuscarTraducao(Tradutor.Rotulos.invalido)), Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtDsMensagem.Focus();
            }
            catch (PainelITIException)
            {
                MessageBox.Show(Tradutor.BuscarTraducao(Tradutor.Rotulos.Nao_foi_encontrado_nenhum_painel_ITI), Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("{0}: {1}", Tradutor.BuscarTraducao(Tradutor.Rotulos.Mensagem_do_sistema), ex.Message), Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Leaves without saving, closing the GPS port first if it is open.
        /// </summary>
        private void barButtonItemCancelar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (portCom.IsOpen)
                portCom.Close();

            Close();
        }

        /// <summary>
        /// Lets the user pick an MP3 anywhere on disk. Only the path is recorded here;
        /// ImportarArquivoAudio copies the file into the MP3 folder when the stop is saved.
        /// </summary>
        private void btnProcurar_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Arquivos mp3 (*.mp3) | *.mp3";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Listening is enabled at once because the dialog returns only an existing
                    // file.
                    txtVlArquivoAudio.Text = dialog.FileName;
                    btnOuvir.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Opens or closes the GPS connection, using the button's caption as the state. Opening
        /// needs a selected port and baud rate. It starts the no-fix countdown and sends "$DEBC"
        /// once open. Closing sends "$DEBE", closes the port and puts the countdown back below the
        /// timer window. Errors while opening are shown in a message box.
        /// </summary>
        protected void btnAbrirConexao_click(object sender, EventArgs e)
        {
            if (btnAbrirConexao.Text != "Fechar conexão")
            {

                try
                {
                    // An unselected port raises an exception, which the catch below shows as a
                    // message.
                    if (cmbPortasCOM.SelectedIndex == -1)
                        throw new Exception("Selecione uma Porta COM");
                        
                    // Any earlier connection is closed first; the name and speed can only be
                    // changed while the port is closed.
                    try { portCom.Close(); }
                    catch { }

                    portCom.PortName = cmbPortasCOM.SelectedItem.ToString();
                    portCom.BaudRate = Convert.ToInt32(cmbBaudRate.SelectedItem);
                    // This subscribes the handler on every opening of the connection.
                    portCom.DataReceived += new SerialDataReceivedEventHandler(portCom_DataReceived);
                    // Starts the countdown before any data arrives, so a port that never delivers
                    // a valid fix is reported after timeoutSerial milliseconds.
                    timeoutSerialCount = timeoutSerial;
                    portCom.Open();
                    btnAbrirConexao.Text = "Fechar conexão";
                    // Written only after Open succeeds; the text is sent as given, followed by the
                    // port's newline.
                    portCom.WriteLine("$DEBC");
                    
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    btnAbrirConexao.Enabled = true;
                }
            }
            else
            {
                // Write and close errors are ignored so the button always returns to its opening
                // state.
                try
                {
                    portCom.WriteLine("$DEBE");
                    portCom.Close();
                }
                catch { }
                // Below the timer window, so timer1_Tick stays silent until the port is opened
                // again.
                timeoutSerialCount = -5000;
                btnAbrirConexao.Text = "Abrir conexão";
            }
            
        }

        /// <summary>
        /// Copies the last GPS fix into the form fields and then focuses the message box. The split
        /// follows the same NMEA layout as atualizaPosicaoAtualMapa. Every assignment fires the
        /// field's change handler, which checks its range and redraws the map. It runs only while
        /// the button is enabled, which SetText does after a valid fix.
        /// </summary>
        protected void btnLeituraCom_click(object sender, EventArgs e)
        {

            //Tratamento Latitude
            txtLatitudeGraus.Text = dadosGPS.Latitude.Substring(0, 2);
            // Trace for "4512.8125": degrees "45", minutes "12"; the seconds and hundredths lines
            // below give "48" and "75".
            txtLatitudeMinutos.Text = dadosGPS.Latitude.Substring(2, 2);
            // Characters 5 to 8 are the four digits after the point: 8125/10000 = 0.8125 minute.
            Double tmp2 = Convert.ToDouble(dadosGPS.Latitude.Substring(5, 4)) / 10000;
            txtLatitudeSegundos.Text = Math.Truncate(tmp2 * 60).ToString();
            tmp2 = tmp2 * 60;
            tmp2 = Math.Truncate((tmp2 - Math.Truncate(tmp2)) * 100);
            txtLatitudeFracao.Text = tmp2.ToString();
            // Fim Tratamento Latitude

            //Tratamento Longitude 
            txtLongitudeGraus.Text = dadosGPS.Longitude.Substring(0, 3);
            // Longitude offsets are one higher because it has three degree digits.
            txtLongitudeMinutos.Text = dadosGPS.Longitude.Substring(3, 2);
            Double tmp3 = Convert.ToDouble(dadosGPS.Longitude.Substring(6, 4)) / 10000;
            txtLongitudeSegundos.Text = Math.Truncate(tmp3 * 60).ToString();
            tmp3 = tmp3 * 60;
            tmp3 = Math.Truncate((tmp3 - Math.Truncate(tmp3)) * 100);
            txtLongitudeFracao.Text = tmp3.ToString();
            // Fim Tratamento Longitude

            // Tratamento hemisferios
            cmbLatitudeHemisferio.SelectedIndex = cmbLatitudeHemisferio.Items.IndexOf(dadosGPS.LatHemisferio);
            // IndexOf returns -1 when the letter is not in the list ("N" and "S", or "W" and "E"),
            // which clears the selection.
            cmbLongitudeHemisferio.SelectedIndex = cmbLongitudeHemisferio.Items.IndexOf(dadosGPS.LongHemisferio);

            // direcao
            txtDirecao.Text = dadosGPS.OverGnd.Split(new char[]{'.'})[0];

            // foco
            txtDsMensagem.Focus();
        }
        
        // gps
        private void portCom_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Handles serial data; it runs on the port's event thread, not the UI thread. It reads
            // one line, splits off the first line, and splits that on '$' and ','. Any sentence
            // with more than one piece is passed to SetText through BeginInvoke, which does not
            // wait. An InvalidOperationException or IOException closes the port and clears
            // InputData.
            String[] tmp_InputData = null;
            String[] tmp_Split = null;

            try
            {
                InputData = portCom.ReadLine();
                if (!string.IsNullOrWhiteSpace(InputData))
                {
                    tmp_InputData = InputData.Split(new char[] { '\n' });
                    // Example: "$GPRMC,120000.000,A,4512.8125,S,04830.5000,W,0.10,226.05,..."
                    // splits to "", "GPRMC", the time, "A", "4512.8125", "S", "04830.5000", "W",
                    // the speed, the course and so on. The empty piece before '$' puts the
                    // sentence name at index 1.
                    tmp_Split = tmp_InputData[0].Split(new char[] { '$', ',' });

                    // valida padrão Nema 
                    if (tmp_Split.Length > 1)
                        this.BeginInvoke(new SetTextCallBack(SetText), new object[] { tmp_InputData, tmp_Split });
                }
                
            }
            catch (System.InvalidOperationException)
            {
                portCom.Close();
                InputData = string.Empty;
                
            }
            catch (System.IO.IOException)
            {
                portCom.Close();
                InputData = string.Empty;
            }
        }
        //eventos direcionado para o processamento do GPS
        private void SetText(String[] text, String[] protocolo)
        {
            // Accepts only GPRMC sentences whose status field is "A". A valid sentence enables the
            // acquire button, stores the fix and refills the countdown, which keeps timer1_Tick
            // from reporting a lost GPS. Every other sentence is ignored.
            if (protocolo[1].Equals("GPRMC") && protocolo.Length > 3 && protocolo[3].Equals("A"))
            {
                btnAdquirirDados.Enabled = true;
                CarregarDadosGPS(protocolo);
                // Each valid fix restarts the full timeout window.
                timeoutSerialCount = timeoutSerial;
            }


        }

        /// <summary>
        /// Needs at least ten fields, that is through the course at index 9; shorter sentences are
        /// ignored and the previous fix is kept. Indices 4 to 7 hold latitude, its hemisphere,
        /// longitude and its hemisphere in GPRMC order.
        /// </summary>
        private void CarregarDadosGPS(string[] inputData)
        {
            //$GPRMC,202114.575,A,2757.1850,S,04838.2628,W,0.16,256.79,090511,20.1,E*7D<0xD><0xA>
            //$GPRMC,180054.639,A,2723.89163,S,04829.01757,W,0.10,226.05,190911,,,A*56
            //$GPRMC,180100.639,A,2723.89644,S,04829.02039,W,0.34,179.85,190911,,,A*5A
            //$GPRMC,225433.341,A,2757.0438,S,04838.2259,W,0.06,335.92,100511,,,A*73<0xD><0xA>
            if (inputData.Length > 9)
            {
                //GPS ( Latitude comprimento (graus = 2 dígitos. minutos = 2 dígitos. segundos e décimos de segundos definido como proporção às 04 dígitos seguintes) Comprimento da longitude - lats são apenas exibido  
                dadosGPS = new DadosGPS();
                // A new object is built each time, so a partly filled fix is never seen by the
                // other methods.
                dadosGPS.Latitude = inputData[4];
                dadosGPS.Longitude = inputData[6];
                dadosGPS.LatHemisferio = inputData[5];
                dadosGPS.LongHemisferio = inputData[7];
                dadosGPS.OverGnd = inputData[9];

                // The live marker is moved on every accepted fix, whether or not the user copies
                // it into the fields.
                atualizaPosicaoAtualMapa();
            }  
        }

        /// <summary>
        /// Requests new audio for the spoken message. If the box already points at an existing
        /// file, the user must confirm first. Both message fields are required; when either is
        /// blank the missing ones are marked and named in the warning. The old file is deleted
        /// before the request, and any exception from the delete or the request shows the
        /// connection-failure status.
        /// </summary>
        private void btnSintetizar_Click(object sender, EventArgs e)
        {
            bool sintetizarNovamente = false;

            // A status text or a missing path is not an existing file, so those cases go straight
            // to synthesis.
            if (File.Exists(txtVlArquivoAudio.Text))
            {
                if (MessageBox.Show("Um áudio já foi sintetizado para esta mensagem, deseja sintetizar outro?", "Aviso", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    sintetizarNovamente = true;
                }
            }
            else
            {
                sintetizarNovamente = true;
            }

            if (String.IsNullOrWhiteSpace(txtVlArquivoAudio.Text) | sintetizarNovamente)
            {
                if (String.IsNullOrWhiteSpace(txtDsMensagemAudio.Text) || String.IsNullOrWhiteSpace(txtDsMensagem.Text))
                {
                    VerificarCamposSintetizar();
                }
                else
                {
                    try
                    {
                        // Deleting first means a failed request leaves no stale audio file behind
                        // under that name.
                        if (File.Exists(txtVlArquivoAudio.Text))
                        {
                            File.Delete(txtVlArquivoAudio.Text);
                        }
                        RequisitarAudioLoquendo();
                    }
                    catch
                    {
                        AtualizarStatusRequisicao(3);
                    }
                }
            }
        }

        /// <summary>
        /// Plays the file in the box with the hidden media player by setting its URL. Nothing
        /// happens when the box holds a status text or a missing path.
        /// </summary>
        private void btnOuvir_Click(object sender, EventArgs e)
        {
            if (File.Exists(txtVlArquivoAudio.Text))
            {
                try
                {
                    wMediaPlayer.URL = txtVlArquivoAudio.Text;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(String.Format("Não foi possível reproduzir o áudio. {0}", ex.Message));
                }
            }
        }

        /// <summary>
        /// Same pattern for each coordinate field: the value must parse and fall in range, or the
        /// label turns red. An empty or non-numeric entry becomes -1 through ValorCampo and also
        /// turns red. A valid value turns the label black and hides the warning. The map is
        /// refreshed even when checks are off.
        /// </summary>
        private void txtLatitudeGraus_EditValueChanged(object sender, EventArgs e)
        {
            if (ValidarControles == true)
            {
                if (TestarValorGrauLatitude(ValorCampo(txtLatitudeGraus.Text)))
                {
                    lblLatitudeGraus.ForeColor = alterarLabelCampoObrigatorio(txtLatitudeGraus.Text);
                }
                else
                {
                    lblLatitudeGraus.ForeColor = Color.Red;
                }
            }
            atualizaPosicaoMapa();
        }

        /// <summary>
        /// Latitude minutes, range 0 to 59, same pattern as the degrees field.
        /// </summary>
        private void txtLatitudeMinutos_EditValueChanged(object sender, EventArgs e)
        {
            if (ValidarControles == true)
            {
                if (TestarValorMinutoSegundo(ValorCampo(txtLatitudeMinutos.Text)))
                {
                    lblLatitudeMinutos.ForeColor = alterarLabelCampoObrigatorio(txtLatitudeMinutos.Text);
                }
                else
                {
                    lblLatitudeMinutos.ForeColor = Color.Red;
                }
            }
            atualizaPosicaoMapa();
        }

        /// <summary>
        /// Latitude seconds, range 0 to 59.
        /// </summary>
        private void txtLatitudeSegundos_EditValueChanged(object sender, EventArgs e)
        {
            if (ValidarControles == true)
            {
                if (TestarValorMinutoSegundo(ValorCampo(txtLatitudeSegundos.Text)))
                {
                    lblLatitudeSegundos.ForeColor = alterarLabelCampoObrigatorio(txtLatitudeSegundos.Text);
                }
                else
                {
                    lblLatitudeSegundos.ForeColor = Color.Red;
                }
            }
            atualizaPosicaoMapa();
        }

        /// <summary>
        /// Latitude hundredths of a second, range 0 to 99.
        /// </summary>
        private void txtLatitudeFracao_EditValueChanged(object sender, EventArgs e)
        {
            if (ValidarControles == true)
            {
                if (TestarValorFracao(ValorCampo(txtLatitudeFracao.Text)))
                {
                    lblLatitudeFracao.ForeColor = alterarLabelCampoObrigatorio(txtLatitudeFracao.Text);
                }
                else
                {
                    lblLatitudeFracao.ForeColor = Color.Red;
                }
            }
            atualizaPosicaoMapa();
        }
        
        /// <summary>
        /// Direction, range 0 to 360 inclusive. atualizaPosicaoMapa does not read the direction, so
        /// the call here only redraws the same position.
        /// </summary>
        private void txtDirecao_EditValueChanged(object sender, EventArgs e)
        {
            if (ValidarControles == true)
            {
                if (TestarValorDirecao(ValorCampo(txtDirecao.Text)))
                {
                    lblDirecao.ForeColor = alterarLabelCampoObrigatorio(txtDirecao.Text);
                }
                else
                {
                    lblDirecao.ForeColor = Color.Red;
                }
            }
            atualizaPosicaoMapa();
        }

        /// <summary>
        /// A hemisphere needs only to be present. Switching between N and S flips the sign of the
        /// latitude, so the marker moves.
        /// </summary>
        private void cmbLatitudeAngulo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ValidarControles == true)
            {
                lblLatitudeAngulo.ForeColor = alterarLabelCampoObrigatorio(cmbLatitudeHemisferio.Text);
            }
            atualizaPosicaoMapa();
        }

        /// <summary>
        /// Longitude degrees, range 0 to 179.
        /// </summary>
        private void txtLongitudeGraus_EditValueChanged(object sender, EventArgs e)
        {
            if (ValidarControles == true)
            {
                if (TestarValorGrauLongitude(ValorCampo(txtLongitudeGraus.Text)))
                {
                    lblLongitudeGraus.ForeColor = alterarLabelCampoObrigatorio(txtLongitudeGraus.Text);
                }
                else
                {
                    lblLongitudeGraus.ForeColor = Color.Red;
                }
            }
            atualizaPosicaoMapa();
        }

        /// <summary>
        /// Longitude minutes, range 0 to 59.
        /// </summary>
        private void txtLongitudeMinutos_EditValueChanged(object sender, EventArgs e)
        {
            if (ValidarControles == true)
            {
                if (TestarValorMinutoSegundo(ValorCampo(txtLongitudeMinutos.Text)))
                {
                    lblLongitudeMinutos.ForeColor = alterarLabelCampoObrigatorio(txtLongitudeMinutos.Text);
                }
                else
                {
                    lblLongitudeMinutos.ForeColor = Color.Red;
                }
            }
            atualizaPosicaoMapa();
        }

        /// <summary>
        /// Longitude seconds, range 0 to 59.
        /// </summary>
        private void txtLongitudeSegundos_EditValueChanged(object sender, EventArgs e)
        {
            if (ValidarControles == true)
            {
                if (TestarValorMinutoSegundo(ValorCampo(txtLongitudeSegundos.Text)))
                {
                    lblLongitudeSegundos.ForeColor = alterarLabelCampoObrigatorio(txtLongitudeSegundos.Text);
                }
                else
                {
                    lblLongitudeSegundos.ForeColor = Color.Red;
                }
            }
            atualizaPosicaoMapa();
        }

        /// <summary>
        /// Longitude hundredths, range 0 to 99.
        /// </summary>
        private void txtLongitudeFracao_EditValueChanged(object sender, EventArgs e)
        {
            if (ValidarControles == true)
            {
                if (TestarValorFracao(ValorCampo(txtLongitudeFracao.Text)))
                {
                    lblLongitudeFracao.ForeColor = alterarLabelCampoObrigatorio(txtLongitudeFracao.Text);
                }
                else
                {
                    lblLongitudeFracao.ForeColor = Color.Red;
                }
            }
            atualizaPosicaoMapa();
        }

        /// <summary>
        /// Switching between W and E flips the sign of the longitude on the map.
        /// </summary>
        private void cmbLongitudeAngulo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ValidarControles == true)
            {
                lblLongitudeAngulo.ForeColor = alterarLabelCampoObrigatorio(cmbLongitudeHemisferio.Text);
            }
            atualizaPosicaoMapa();
        }

        /// <summary>
        /// Re-checks the message label only once it is already red or the audio message has text.
        /// Until then, typing does not turn the label black or hide the warning.
        /// </summary>
        private void txtDsMensagem_EditValueChanged(object sender, EventArgs e)
        {
            if (ValidarControles == true)
            {
                if (lblMensagem.ForeColor == Color.Red || !String.IsNullOrWhiteSpace(txtDsMensagemAudio.Text))
                {
                    lblMensagem.ForeColor = alterarLabelCampoObrigatorio(txtDsMensagem.Text);
                    LimparAviso();
                }
            }
        }
        
        /// <summary>
        /// Rejects ':' and any key for which Utilitarios.AnalisarAcentos returns true; setting
        /// Handled stops the key reaching the editor. This text is also used as the MP3 file name.
        /// </summary>
        private void txtDsMensagem_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The check works on the key's string form, so only the colon character itself is
            // blocked.
            if (e.KeyChar.ToString().Contains(":"))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = Utilitarios.AnalisarAcentos(e.KeyChar);
            }
        }

        /// <summary>
        /// Mirrors the display-message handler: the label is re-checked only once it is red or the
        /// display message has text.
        /// </summary>
        private void txtDsMensagemAudio_EditValueChanged(object sender, EventArgs e)
        {
            if (ValidarControles == true)
            {
                if (lblMensagemAudio.ForeColor == Color.Red || !String.IsNullOrWhiteSpace(txtDsMensagem.Text))
                {
                    lblMensagemAudio.ForeColor = alterarLabelCampoObrigatorio(txtDsMensagemAudio.Text);
                    LimparAviso();
                }
            }
        }

        /// <summary>
        /// Filtered like the display message, but the colon is allowed here.
        /// </summary>
        private void txtDsMensagemAudio_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = Utilitarios.AnalisarAcentos(e.KeyChar);
        }

        /// <summary>
        /// When the user leaves the display message with the audio message blank, the display text
        /// is copied as the default spoken text. An audio text already present is never
        /// overwritten.
        /// </summary>
        private void txtDsMensagem_Validated(object sender, EventArgs e)
        {
            if (String.IsNullOrWhiteSpace(txtDsMensagemAudio.Text))
            {
                txtDsMensagemAudio.Text = txtDsMensagem.Text;
            }
        }

        /// <summary>
        /// Only Alteracao loads a stored record; in Inclusao mode paradaDTL keeps its null value.
        /// </summary>
        private void BuscarDadosParada(int parada)
        {
            if (operacaoAtual == TipoOperacao.Alteracao)
            {
                paradaDTL = Gerenciador.Negocio.Parada.BuscarParadaPorCodigo(parada);
            }
        }

        /// <summary>
        /// Carrega os dados do DTL para a inteface
        /// </summary>
        private void CarregarDadosParada()
        {
            // A null record means a new stop, so only the next order number is suggested.
            if (paradaDTL != null)
            {
                txtNrOrdem.Text = paradaDTL.NrOrdem.ToString();
                // Messages are copied only into empty boxes, so text the user has already typed is
                // kept.
                if (String.IsNullOrWhiteSpace(txtDsMensagem.Text))
                    txtDsMensagem.Text = paradaDTL.DsMensagem;
                if (String.IsNullOrWhiteSpace(txtDsMensagemAudio.Text))
                    txtDsMensagemAudio.Text = paradaDTL.DsMensagemAudio;

                if (!String.IsNullOrWhiteSpace(paradaDTL.VlArquivoAudio) && paradaDTL.VlArquivoAudio.Contains(".mp3"))
                {
                    if (object.Equals(paradaDTL.VlArquivoAudio, txtVlArquivoAudio.Text))
                    {
                        txtVlArquivoAudio.Text = paradaDTL.VlArquivoAudio;
                    }
                    txtVlArquivoAudio.Update();
                }

                // Each Popular method searches the stored location string on its own; a missing
                // element leaves its fields unchanged.
                if (!String.IsNullOrWhiteSpace(paradaDTL.DsLocalizacao))
                {
                    PopularLatitude(paradaDTL.DsLocalizacao);
                    PopularLongitude(paradaDTL.DsLocalizacao);
                    PopularDirecao(paradaDTL.DsLocalizacao);
                }
                if (!String.IsNullOrWhiteSpace(paradaDTL.DsIdioma))
                {
                    cmbIdioma.SelectedValue = paradaDTL.DsIdioma;
                }
            }
            else
            {
                // The next order number comes from the route's stored stops.
                SugerirNovaOrdem();
            }
        }

        /// <summary>
        /// Restarts synthesis for a stored stop in two cases. The first is a saved audio path that
        /// is not an MP3, such as a status text that was stored. The second is an empty path while
        /// spoken text exists. New stops never trigger it.
        /// </summary>
        private void SintetizarAudio()
        {
            if (paradaDTL != null)
            {
                // A path containing ".mp3" counts as done, even when the file itself no longer
                // exists.
                if ((!string.IsNullOrWhiteSpace(paradaDTL.VlArquivoAudio) && paradaDTL.VlArquivoAudio.Contains(".mp3") == false) ||
                    (String.IsNullOrWhiteSpace(paradaDTL.VlArquivoAudio) && !String.IsNullOrWhiteSpace(paradaDTL.DsMensagemAudio)))
                {
                    AtualizarStatusRequisicao(0);
                    RequisitarAudioLoquendo();
                }
            }
        }

        /// <summary>
        /// Colours both message labels from their contents and shows a warning naming the missing
        /// ones.
        /// </summary>
        private void VerificarCamposSintetizar()
        {
            lblMensagem.ForeColor = alterarLabelCampoObrigatorio(txtDsMensagem.Text);
            lblMensagemAudio.ForeColor = alterarLabelCampoObrigatorio(txtDsMensagemAudio.Text);

            // Example: with both empty the text becomes "*Obrigatório informar  'Mensagem'
            // 'Mensagem Áudio' para 'Sintetizar'. ".
            string aviso = "*Obrigatório informar ";
            if (lblMensagem.ForeColor == Color.Red)
                aviso += " 'Mensagem' ";

            if (lblMensagemAudio.ForeColor == Color.Red)
                aviso += " 'Mensagem Áudio' ";

            aviso += "para 'Sintetizar'. "; 

            MontarAviso(aviso);
        }

        /// <summary>
        /// Sends the spoken text, voice, speed and language to the speech server whose host is read
        /// from the EnderecoServidorLoquendo app setting. The reply is searched for a ticket
        /// element; when found, the asynchronous download of the audio starts. A missing ticket
        /// becomes a generic exception and the "could not synthesize" status. A WebException gives
        /// the connection-failure status.
        /// </summary>
        private void RequisitarAudioLoquendo()
        {
            AtualizarStatusRequisicao(0);
            try
            {
                // Fields and buttons stay disabled while the request and download run;
                // wDownload_DownloadCompleted and VerificarArquivoRecebido turn them back on.
                HabilitarCamposBotoes(false);
                wRequest = new WebClient();

                // Playback stops before the new audio is requested; the download writes to an MP3
                // path the player may have open.
                wMediaPlayer.close();
                string parametroTeste = ", , ,";
                
                // The speed slider ranges from 1 to 100 and is sent as is.
                int velocidade = trkVelocidade.Value;
                // A null selection in either combo throws here and ends in the generic failure
                // status.
                string idioma = ConvertIdiomaToLoquendo(cmbIdioma.SelectedValue.ToString());
                string voz = cmbVozes.SelectedValue.ToString();
                
                string textRequest = String.Format("{0}{1}", parametroTeste, txtDsMensagemAudio.Text);
                string servidorLoquendo = System.Configuration.ConfigurationManager.AppSettings["EnderecoServidorLoquendo"];
                string solicitacao = String.Format("http://{0}/WebSpeech/text?texto={1}", servidorLoquendo, CodificarTexto(txtDsMensagemAudio.Text));
                
                string solicitacaoComparametros = String.Format("http://{0}/WebSpeech/text?texto={1}&voz={2}&velocidade={3}&idioma={4}", servidorLoquendo, CodificarTexto(textRequest), CodificarTexto(voz), velocidade, CodificarTexto(idioma));
                // UploadString posts the body "data" and blocks the UI thread until the server
                // answers.
                string dsRetorno = wRequest.UploadString(solicitacaoComparametros , "data");

                // Takes the text between "ticket>" and "</ticket" with the same lookaround pattern
                // used for the location tags.
                Match m = Regex.Match(dsRetorno, "(?<=ticket>)[\\S\\s]*?(?=\\<\\/ticket)");
                if (m.Success)
                {
                    txtVlArquivoAudio.Text = "Processando";
                    ticketLoquendo = m.Value;
                    EfetuarDownloadAudio(ticketLoquendo);
                }
                else
                {
                    // An empty exception routes a reply without a ticket to the generic catch
                    // below.
                    throw new Exception();
                }
            }
            catch (WebException)
            {
                AtualizarStatusRequisicao(3);
            }
            catch
            {
                AtualizarStatusRequisicao(2);
            }
        }

        /// <summary>
        /// Appends " ." to the box on each poll and resets it to "Processando" once ten dots have
        /// built up, so the text cycles while the server works.
        /// </summary>
        private void AtualizarProcessando()
        { 
            txtVlArquivoAudio.Text += " .";
            if (txtVlArquivoAudio.Text.Contains(" . . . . . . . . . ."))
            {
                txtVlArquivoAudio.Text = "Processando";
            }
            txtVlArquivoAudio.Update();
        }

        /// <summary>
        /// Starts an asynchronous download of the ticket's audio into the MP3 folder. The file is
        /// named after the display message, and each retry overwrites it. A new WebClient is made
        /// for each attempt, with wDownload_DownloadCompleted as its handler.
        /// </summary>
        private void EfetuarDownloadAudio(string ticket)
        {
            try
            {
                WebClient clientDownload = new WebClient();
                clientDownload.DownloadFileCompleted += new AsyncCompletedEventHandler(wDownload_DownloadCompleted);
                string servidorLoquendo = System.Configuration.ConfigurationManager.AppSettings["EnderecoServidorLoquendo"];
                string enderecoDeDownload = String.Format("http://{0}/WebSpeech/audio?ticket={1}", servidorLoquendo, ticket);
                // The assignment inside the call also records the target path for
                // VerificarArquivoRecebido.
                clientDownload.DownloadFileAsync(new Uri(enderecoDeDownload), caminhoArquivoRecebido = String.Format("{0}{1}.mp3", caminhoArquivoMp3, txtDsMensagem.Text));
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Handles each finished download attempt. WebClient raises it through the synchronization
        /// context where the download started; here that is the UI thread. An error or cancellation
        /// sets a status and re-enables the controls. A completed file that still holds the
        /// server's "processado" text triggers an immediate new download with the same ticket.
        /// </summary>
        private void wDownload_DownloadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // A WebException shows the connection status (3); any other error or a cancellation
            // shows the synthesis failure (2).
            if (e.Error != null || e.Cancelled)
            {
                AtualizarStatusRequisicao(e.Error is WebException ? 3 : 2);
                HabilitarCamposBotoes(true);
                return;
            }
            // Retries have no delay and no limit; polling goes on until the server delivers the
            // audio or a download fails.
            if (VerificarArquivoRecebido() == false)
            {
                EfetuarDownloadAudio(ticketLoquendo);
            }
        }

        /// <summary>
        /// Checks whether the downloaded file is the finished audio. It copies the file to a ".tmp"
        /// sibling and reads the copy as text lines. Any line containing "processado" means the
        /// server is still working: the indicator advances and false is returned. Otherwise the box
        /// gets the MP3 path, the copy is deleted and the controls are enabled.
        /// </summary>
        private bool VerificarArquivoRecebido()
        {
            // util para o filesever 
            StringBuilder arquivoRecebido = new StringBuilder();
            // Example: "...\\MP3\\Centro.mp3" is copied to "...\\MP3\\Centro.mp3.tmp", overwriting
            // any earlier copy.
            arquivoRecebido.Append(String.Format("{0}.tmp", caminhoArquivoRecebido));
            File.Copy(caminhoArquivoRecebido, arquivoRecebido.ToString(), true);
            // Reading through the copy leaves the downloaded file itself untouched by this reader.
            StreamReader sr = new StreamReader(arquivoRecebido.ToString());
            ArrayList retorno = new ArrayList();
            string tmp = "";

            while (tmp != null)
            {
                tmp = sr.ReadLine();
                if (tmp != null)
                {
                    retorno.Add(tmp);
                }
            }

            sr.Close();

            foreach (object r in retorno)
            {
                // In the not-ready path the ".tmp" copy stays on disk; VerificarDownloadRealizado
                // later sees such a file and Load restarts synthesis.
                if (((string)r).Contains("processado"))
                {
                    AtualizarProcessando();
                    txtVlArquivoAudio.Update();
                    return false;
                }
            }
            txtVlArquivoAudio.Text = caminhoArquivoRecebido;
            txtVlArquivoAudio.Update();
            // The copy is removed only here, after a finished file.
            File.Delete(arquivoRecebido.ToString());
            HabilitarCamposBotoes(true);
            return true;
        }

        /// <summary>
        /// Returns false while an ".mp3.tmp" named after the audio message text remains in the MP3
        /// folder, which marks an unfinished download.
        /// </summary>
        private bool VerificarDownloadRealizado()
        {
            if (File.Exists(String.Format("{0}{1}.mp3.tmp", caminhoArquivoMp3, txtDsMensagemAudio.Text)))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Shows a request status in the audio path box: 0 sending, 1 processing, 2 synthesis
        /// failed, 3 server not reachable. Other codes keep the current text. Update repaints the
        /// box at once, because the callers keep the UI thread busy.
        /// </summary>
        private void AtualizarStatusRequisicao(int tpStatus)
        {
            switch (tpStatus)
            {
                case 0:
                    txtVlArquivoAudio.Text = "Enviando requisição...";
                    break;
                case 1:
                    txtVlArquivoAudio.Text = "Processando...";
                    break;
                case 2:
                    txtVlArquivoAudio.Text = "Não foi possível sintetizar o áudio.";
                    break;
                case 3:
                    txtVlArquivoAudio.Text = "Não foi possível estabelecer uma conexão com Loquendo.";
                    break;
            }
            txtVlArquivoAudio.Update();
        }

        /// <summary>
        /// Latitude degrees are accepted from 0 to 89 inclusive; the sign comes from the
        /// hemisphere, not from this value.
        /// </summary>
        private bool TestarValorGrauLatitude(int valor)
        {
            if (valor >= 0 && valor <= 89)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Longitude degrees are accepted from 0 to 179 inclusive.
        /// </summary>
        private bool TestarValorGrauLongitude(int valor)
        {
            if (valor >= 0 && valor <= 179)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Minutes and seconds share the range 0 to 59 inclusive.
        /// </summary>
        private bool TestarValorMinutoSegundo(int valor)
        {
            if (valor >= 0 && valor <= 59)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Hundredths of a second run from 0 to 99, the two digits that grausParaSexagesimal output
        /// is cut to.
        /// </summary>
        private bool TestarValorFracao(int valor)
        {
            if (valor >= 0 && valor <= 99)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Direction is accepted from 0 to 360 inclusive.
        /// </summary>
        private bool TestarValorDirecao(int valor)
        {
            if (valor >= 0 && valor <= 360)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Turns field text into an int, with -1 for empty or non-numeric text; every range test
        /// rejects -1, so such fields turn red.
        /// </summary>
        private int ValorCampo(string texto)
        {
            int valor;
            return int.TryParse(texto, out valor) ? valor : -1;
        }

        /// <summary>
        /// Returns true when any required coordinate part or the direction is empty. Both helpers
        /// always run, so every missing label turns red at once. Values are not range-checked here.
        /// </summary>
        private bool VerificarCamposLatitudeLongitude()
        {
            bool camposNaoPreenchidos = false;

            if (VerificarCamposLatitude() == true)
            {
                camposNaoPreenchidos = true;
            }
            if (VerificarCamposLongitude() == true)
            {
                camposNaoPreenchidos = true;
            }
            // Direction is checked inline, with no separate helper.
            if (string.IsNullOrWhiteSpace(txtDirecao.Text))
            {
                camposNaoPreenchidos = true;
                lblDirecao.ForeColor = Color.Red;
            }
            
            return camposNaoPreenchidos;
        }

        /// <summary>
        /// Marks each empty latitude part, including the hemisphere combo, in red and reports
        /// whether any was empty.
        /// </summary>
        private bool VerificarCamposLatitude()
        {
            bool camposNaoPreenchidos = false;

            if (string.IsNullOrWhiteSpace(txtLatitudeGraus.Text))
            {
                camposNaoPreenchidos = true;
                lblLatitudeGraus.ForeColor = Color.Red;
            }
            if (string.IsNullOrWhiteSpace(txtLatitudeMinutos.Text))
            {
                camposNaoPreenchidos = true;
                lblLatitudeMinutos.ForeColor = Color.Red;
            }
            if (string.IsNullOrWhiteSpace(txtLatitudeSegundos.Text))
            {
                camposNaoPreenchidos = true;
                lblLatitudeSegundos.ForeColor = Color.Red;
            }
            if (string.IsNullOrWhiteSpace(txtLatitudeFracao.Text))
            {
                camposNaoPreenchidos = true;
                lblLatitudeFracao.ForeColor = Color.Red;
            }
            if (string.IsNullOrWhiteSpace(cmbLatitudeHemisferio.Text))
            {
                camposNaoPreenchidos = true;
                lblLatitudeAngulo.ForeColor = Color.Red;
            }
            
            return camposNaoPreenchidos;
        }

        /// <summary>
        /// Longitude counterpart of VerificarCamposLatitude, with the same checks and label
        /// marking.
        /// </summary>
        private bool VerificarCamposLongitude()
        {
            bool camposNaoPreenchidos = false;

            if (string.IsNullOrWhiteSpace(txtLongitudeGraus.Text))
            {
                camposNaoPreenchidos = true;
                lblLongitudeGraus.ForeColor = Color.Red;
            }
            if (string.IsNullOrWhiteSpace(txtLongitudeMinutos.Text))
            {
                camposNaoPreenchidos = true;
                lblLongitudeMinutos.ForeColor = Color.Red;
            }
            if (string.IsNullOrWhiteSpace(txtLongitudeSegundos.Text))
            {
                camposNaoPreenchidos = true;
                lblLongitudeSegundos.ForeColor = Color.Red;
            }
            if (string.IsNullOrWhiteSpace(txtLongitudeFracao.Text))
            {
                camposNaoPreenchidos = true;
                lblLongitudeFracao.ForeColor = Color.Red;
            }
            if (string.IsNullOrWhiteSpace(cmbLongitudeHemisferio.Text))
            {
                camposNaoPreenchidos = true;
                lblLongitudeAngulo.ForeColor = Color.Red;
            }
            
            return camposNaoPreenchidos;
        }

        /// <summary>
        /// Fills the latitude fields from the stored location string by matching its Latitude
        /// element and each child tag. It also takes a Direcao found inside Latitude;
        /// PopularDirecao, which runs after it, then reads the first Direcao anywhere in the
        /// string.
        /// </summary>
        private void PopularLatitude(string dsLocalizacao)
        {
            Match m = null;
            Match m1 = null;

            // The lazy match stops at the first "</Latitude", so only the first Latitude element
            // is read.
            m = Regex.Match(dsLocalizacao, "(?<=Latitude>)[\\S\\s]*?(?=\\<\\/Latitude)");
            if (m.Success)
            {
                m1 = Regex.Match(m.Value, "(?<=Graus>)[\\S\\s]*?(?=\\<\\/Graus)");
                if (m1.Success)
                {
                    txtLatitudeGraus.Text = m1.Value;
                }

                m1 = Regex.Match(m.Value, "(?<=Minutos>)[\\S\\s]*?(?=\\<\\/Minutos)");
                if (m1.Success)
                {
                    txtLatitudeMinutos.Text = m1.Value;
                }

                m1 = Regex.Match(m.Value, "(?<=Segundos>)[\\S\\s]*?(?=\\<\\/Segundos)");
                if (m1.Success)
                {
                    txtLatitudeSegundos.Text = m1.Value;
                }

                m1 = Regex.Match(m.Value, "(?<=Fracao>)[\\S\\s]*?(?=\\<\\/Fracao)");
                if (m1.Success)
                {
                    txtLatitudeFracao.Text = m1.Value;
                }

                // montarDsLocalizacao writes Direcao outside Latitude, so for records saved by
                // this form this match fails and the direction comes from PopularDirecao.
                m1 = Regex.Match(m.Value, "(?<=Direcao>)[\\S\\s]*?(?=\\<\\/Direcao)");
                if (m1.Success)
                {
                    txtDirecao.Text = m1.Value;
                }

                m1 = Regex.Match(m.Value, "(?<=Hemisferio>)[\\S\\s]*?(?=\\<\\/Hemisferio)");
                if (m1.Success)
                {
                    cmbLatitudeHemisferio.Text = m1.Value;
                }
            }
        }

        /// <summary>
        /// Longitude counterpart of PopularLatitude, without the Direcao lookup.
        /// </summary>
        private void PopularLongitude(string dsLocalizacao)
        {
            Match m = null;
            Match m1 = null;

            m = Regex.Match(dsLocalizacao, "(?<=Longitude>)[\\S\\s]*?(?=\\<\\/Longitude)");
            if (m.Success)
            {
                m1 = Regex.Match(m.Value, "(?<=Graus>)[\\S\\s]*?(?=\\<\\/Graus)");
                if (m1.Success)
                {
                    txtLongitudeGraus.Text = m1.Value;
                }

                m1 = Regex.Match(m.Value, "(?<=Minutos>)[\\S\\s]*?(?=\\<\\/Minutos)");
                if (m1.Success)
                {
                    txtLongitudeMinutos.Text = m1.Value;
                }

                m1 = Regex.Match(m.Value, "(?<=Segundos>)[\\S\\s]*?(?=\\<\\/Segundos)");
                if (m1.Success)
                {
                    txtLongitudeSegundos.Text = m1.Value;
                }

                m1 = Regex.Match(m.Value, "(?<=Fracao>)[\\S\\s]*?(?=\\<\\/Fracao)");
                if (m1.Success)
                {
                    txtLongitudeFracao.Text = m1.Value;
                }

                m1 = Regex.Match(m.Value, "(?<=Hemisferio>)[\\S\\s]*?(?=\\<\\/Hemisferio)");
                if (m1.Success)
                {
                    cmbLongitudeHemisferio.Text = m1.Value;
                }
            }
        }

        /// <summary>
        /// Takes the first Direcao element in the whole string; when there is none, the field keeps
        /// its value.
        /// </summary>
        private void PopularDirecao(string dsLocalizacao)
        {
            Match m = null;
            m = Regex.Match(dsLocalizacao, "(?<=Direcao>)[\\S\\s]*?(?=\\<\\/Direcao)");
            if (m.Success)
            {
                txtDirecao.Text = m.Value;
            }
        }

        /// <summary>
        /// Serializes the form into the tagged location string stored as DsLocalizacao. The Popular
        /// methods and coordenadaSerializadaISIparaHexagesimal read it back. Field texts are
        /// inserted as they are.
        /// </summary>
        private string montarDsLocalizacao()
        {
            StringBuilder dsLocalizacao = new StringBuilder();
            // Livre1, Deslocamento, Modo and Livre2 are always written empty.
            dsLocalizacao.Append("<Parada><Livre1></Livre1>");
            dsLocalizacao.Append(String.Format("<Latitude><Graus>{0}</Graus><Minutos>{1}</Minutos><Segundos>{2}</Segundos><Fracao>{3}</Fracao><Hemisferio>{4}</Hemisferio></Latitude>",
                txtLatitudeGraus.Text, txtLatitudeMinutos.Text, txtLatitudeSegundos.Text, txtLatitudeFracao.Text, cmbLatitudeHemisferio.Text));

            dsLocalizacao.Append(String.Format("<Longitude><Graus>{0}</Graus><Minutos>{1}</Minutos><Segundos>{2}</Segundos><Fracao>{3}</Fracao><Hemisferio>{4}</Hemisferio></Longitude>",
                txtLongitudeGraus.Text, txtLongitudeMinutos.Text, txtLongitudeSegundos.Text, txtLongitudeFracao.Text, cmbLongitudeHemisferio.Text));

            dsLocalizacao.Append(String.Format("<Direcao>{0}</Direcao><Deslocamento></Deslocamento><Modo></Modo><Livre2></Livre2></Parada>", txtDirecao.Text));

            return dsLocalizacao.ToString();
        }

        /// <summary>
        /// Uses the label colours as the validation state: true when any coordinate or direction
        /// label is red. The change handlers and the empty-field checks must keep those colours
        /// current, or saving would be wrongly blocked or allowed. The message labels are not
        /// included.
        /// </summary>
        private bool VerificarRegistro()
        {
            if (lblLatitudeAngulo.ForeColor == Color.Red ||
                lblLatitudeFracao.ForeColor == Color.Red ||
                lblLatitudeGraus.ForeColor == Color.Red ||
                lblLatitudeMinutos.ForeColor == Color.Red ||
                lblLatitudeSegundos.ForeColor == Color.Red ||
                lblDirecao.ForeColor == Color.Red ||
                lblLongitudeAngulo.ForeColor == Color.Red ||
                lblLongitudeFracao.ForeColor == Color.Red ||
                lblLongitudeGraus.ForeColor == Color.Red ||
                lblLongitudeMinutos.ForeColor == Color.Red ||
                lblLongitudeSegundos.ForeColor == Color.Red)
            {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Asks the business layer for the next order number of the route and shows it.
        /// </summary>
        private void SugerirNovaOrdem()
        {
            txtNrOrdem.Text = Gerenciador.Negocio.Parada.RetornarProximaOrdem(codigoRoteiro).ToString();
        }

        private void VerificarOrdemInformada()
        {
            try
            {
                Solrora.Brirobex.DTL.ItParada paradaTemp = Gerenciador.Negocio.Parada.BuscarParadaPorRoteiroOrdem(codigoRoteiro, Convert.ToInt32(txtNrOrdem.Text));
                if (paradaTemp != null)
                {
                    paradaDTL = paradaTemp;
                    CarregarDadosParada();
                    operacaoAtual = TipoOperacao.Alteracao;
                }
            }
            catch (ArgumentException)
            {
                MessageBox.Show(Tradutor.BuscarTraducao(Tradutor.Rotulos.Numero_da_ordem_nao_pode_ser_negativo), Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtNrOrdem.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("{0}: {1}", Tradutor.BuscarTraducao(Tradutor.Rotulos.Mensagem_do_sistema), ex.Message), Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtNrOrdem.Focus();
            }
        }
        
        /// <summary>
        /// Saving is refused while any coordinate label is red. Save errors are shown and
        /// swallowed, and the result tells the caller whether the record was saved.
        /// </summary>
        private bool SalvarParada()
        {
            // A red label means a field is empty or out of range, so nothing is written.
            if (VerificarRegistro())
            {
                MontarAviso("*Existem campos obrigatórios não preenchidos ou inválidos. Favor verificar.");
                return false;
            }
            try
            {
                // In Alteracao mode this writes into the loaded paradaDTL itself, so its
                // properties keep the new values even if the update below throws.
                Solrora.Brirobex.DTL.ItParada _paradaDTL = Interface2DTL();
                if (operacaoAtual == TipoOperacao.Inclusao)
                {
                    Gerenciador.Negocio.Parada.Incluir(_paradaDTL, false);
                }
                else
                {
                    Gerenciador.Negocio.Parada.Atualizar(_paradaDTL);
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_salvar) + " " + Tradutor.BuscarTraducao(Tradutor.Rotulos.Roteiro) + "!\n" + Tradutor.BuscarTraducao(Tradutor.Rotulos.Mensagem_do_sistema) + ": " + ex.Message, Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Builds the record to save from the controls. An existing record is updated in place;
        /// otherwise a new one is made. The route id is set only for inserts. A non-numeric or
        /// empty order number makes Convert.ToInt32 throw, which SalvarParada reports.
        /// </summary>
        private Solrora.Brirobex.DTL.ItParada Interface2DTL()
        {
            Solrora.Brirobex.DTL.ItParada _paradaDTL;
            if (paradaDTL != null)
            {
                _paradaDTL = paradaDTL;
            }
            else
            {
                _paradaDTL = new Solrora.Brirobex.DTL.ItParada();
            }

            // Only new records get the route id; an existing record keeps its own.
            if (operacaoAtual == TipoOperacao.Inclusao)
            {
                _paradaDTL.IdRoteiro = codigoRoteiro;
            }

            // txtNrOrdem uses a numeric mask, but it can still be empty.
            _paradaDTL.NrOrdem = Convert.ToInt32(txtNrOrdem.Text);
            _paradaDTL.DsMensagem = txtDsMensagem.Text;
            _paradaDTL.DsMensagemAudio = txtDsMensagemAudio.Text;
            // A blank audio path is stored as the not-found text, so VlArquivoAudio is never saved
            // empty.
            _paradaDTL.VlArquivoAudio = string.IsNullOrWhiteSpace(txtVlArquivoAudio.Text) ? CONST_MSGAUDIONAOENCONTRADA : txtVlArquivoAudio.Text ;
            _paradaDTL.DsLocalizacao = montarDsLocalizacao();
            _paradaDTL.DsIdioma = cmbIdioma.SelectedValue.ToString();

            return _paradaDTL;
        }
        
        private string GetDsIdioma(string dsIdioma)
        {
            switch (dsIdioma)
            {
                case "Espanhol":
                    return "ESP";
                case "Inglês":
                    return "ING";
                case "Português":
                    return CONST_IDIOMADEFAULT;
                default:
                    return CONST_IDIOMADEFAULT;
            }
        }

        private string GetIdiomaText(string dsIdioma)
        {
            switch (dsIdioma)
            {
                case "ESP":
                    return "Espanhol";
                case "ING":
                    return "Inglês";
                case CONST_IDIOMADEFAULT:
                    return "Português";
                default:
                    return "Português";
            }
        }

        /// <summary>
        /// Shows a warning in the red label; the text replaces any earlier warning.
        /// </summary>
        private void MontarAviso(string aviso)
        {
            lblAviso.Text = aviso;
            lblAviso.Visible = true;
        }

        /// <summary>
        /// Hides the warning; alterarLabelCampoObrigatorio calls it whenever a required field gets
        /// a value.
        /// </summary>
        private void LimparAviso()
        {
            lblAviso.Text = string.Empty;
            lblAviso.Visible = false;
        }

        /// <summary>
        /// Sets the window title, the title bar and the control captions from Tradutor. The title
        /// bar shows its text in upper case.
        /// </summary>
        private void SetaRotulosTraducao()
        {
            Text = string.Format("{0} {1}", Tradutor.BuscarTraducao(Tradutor.Rotulos.Cadastro_de), Tradutor.BuscarTraducao(Tradutor.Rotulos.Paradas));
            barStaticItemTitulo.Caption = string.Format("{0} {1}", Tradutor.BuscarTraducao(Tradutor.Rotulos.Cadastro_de).ToUpper(), Tradutor.BuscarTraducao(Tradutor.Rotulos.Paradas).ToUpper());
            lblProjeto.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Projeto) + ":";
            lblRoteiro.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Roteiro) + ":";
            lblOrdem.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Ordem) + ":";
            lblMensagem.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Mensagem) + ":";
            lblMensagemAudio.Text = string.Format("{0} {1}:", Tradutor.BuscarTraducao(Tradutor.Rotulos.Mensagem), Tradutor.BuscarTraducao(Tradutor.Rotulos.Audio));
            lblArquivoAudio.Text = string.Format("{0} {1}:", Tradutor.BuscarTraducao(Tradutor.Rotulos.Arquivo), Tradutor.BuscarTraducao(Tradutor.Rotulos.Audio));
            btnSintetizar.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Sintetizar);
            btnOuvir.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Ouvir);
            btnProcurar.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Procurar);
            barButtonItemCancelar.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Cancelar);
            barButtonItemSimular.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Simulacao);
        }

        /// <summary>
        /// An empty or blank display message throws ArgumentException, which the preview action
        /// reports as an invalid message.
        /// </summary>
        private void ValidarDsMensagem()
        {
            if (String.IsNullOrWhiteSpace(txtDsMensagem.Text))
            {
                throw new ArgumentException();
            }
        }

        /// <summary>
        /// Builds the preview panel by following the route's data chain. From the route it goes to
        /// its project's configurations, then the ITI-type configuration, then that configuration's
        /// panel, then the first message stored for the route and configuration. Any missing link
        /// throws, as the simulation handler expects. The font is taken from the stored message,
        /// and the typed text is appended to its text.
        /// </summary>
        private static Mensagem.Painel.Painel RetornarPainelDsMensagem(string mensagem, int idRoteiro)
        {
            Solrora.Brirobex.DTL.ItRoteiro roteiroDTL = Gerenciador.Negocio.Roteiro.BuscarRoteiroPorCodigo(idRoteiro);
            if (roteiroDTL != null)
            {
                // BuscarPorPainelTipoITI is called on the list returned here, so a null list would
                // throw a NullReferenceException and reach the generic catch in the simulation
                // handler.
                Solrora.Brirobex.DTL.ItConfiguracao configuracaoDTL = Gerenciador.Negocio.Configuracao.BuscarTodasConfiguracoesPorProjeto(roteiroDTL.IdProjeto).BuscarPorPainelTipoITI();
                if (configuracaoDTL != null)
                {
                    Solrora.Brirobex.DTL.AdPainel painelDTL = Gerenciador.Negocio.Painel.BuscarPainelPorCodigo(configuracaoDTL.IdPainel);
                    if (painelDTL != null)
                    {
                        // The route and configuration ids are read with .Value, so both must have
                        // values.
                        Solrora.Brirobex.DTL.ItMensagem mensagemDTL = RetornarMensagem(roteiroDTL.IdRoteiro.Value, configuracaoDTL.IdConfiguracao.Value);
                        if (mensagemDTL != null)
                        {
                            FrmParadaCadastro.DadosFonte fontePadrao = RetornarDadosFonte(painelDTL.NrLinhas, painelDTL.NrColunas, mensagemDTL.XmlObjeto);
                            return MontarPainel(mensagem, configuracaoDTL, painelDTL, mensagemDTL, fontePadrao);
                        }
                        else
                        {
                            throw new ArgumentNullException();
                        }
                    }
                    else
                    {
                        throw new ArgumentNullException();
                    }
                }
                else
                {
                    // This is the only case that throws PainelITIException, so its message means
                    // the project has no ITI panel configuration.
                    throw new PainelITIException();
                }
            }
            else
            {
                throw new ArgumentNullException();
            }
        }

        /// <summary>
        /// Sets up a preview panel from the stored configuration and message. It takes the panel
        /// size, dot and prefix colours, and the effect, speed, dwell time and scroll. The stored
        /// text object's lines are joined, a space is added, and the typed message follows. The
        /// result becomes the current screen's content.
        /// </summary>
        private static Mensagem.Painel.Painel MontarPainel(string mensagem, Solrora.Brirobex.DTL.ItConfiguracao configuracaoDTL, Solrora.Brirobex.DTL.AdPainel painelDTL, Solrora.Brirobex.DTL.ItMensagem mensagemDTL, FrmParadaCadastro.DadosFonte fontePadrao)
        {
            Mensagem.Painel.Painel painel = new Mensagem.Painel.Painel(painelDTL.NrLinhas, painelDTL.NrColunas, fontePadrao.Altura, fontePadrao.Largura);
            // Colours come from the configuration; the background is always black and the prefix
            // size is 0.
            painel.CorPontos = GerenciadorDesenho.TrataCor(configuracaoDTL.DsCorPonto);
            painel.CorPrefixo = GerenciadorDesenho.TrataCor(configuracaoDTL.DsCorPrefixo);
            painel.CorFundo = Color.Black;
            painel.TamanhoPrefixo = 0;
            painel.FgPrefixoEstatico = false;
            // The prefix flag is stored as "S"; any other value turns it off.
            painel.NovaTela(fontePadrao.Altura, fontePadrao.Largura, fontePadrao.sufixo, mensagemDTL.NrScroll, mensagemDTL.FgPrefixo == "S");
            painel.SetaModoTelaAtual("");
            painel.SetaAnimacaoTelaAtual(mensagemDTL.NrEfeito);
            painel.SetaVelocidadeAnimacaoTelaAtual(mensagemDTL.NrTempoEfeito);
            painel.SetaTempoPermanenciaTelaAtual(mensagemDTL.NrTempoPermanencia.ToString("N1"));
            painel.SetaScrollTelaAtual(mensagemDTL.NrScroll);

            string novoTexto = string.Empty;
            // The stored message text is read again here to build the combined text;
            // RetornarDadosFonte read it for the font.
            Mensagem.Painel.Objeto.ObjetoBase objetoBase = RetornarObjetoBaseAtravesDoXml(mensagemDTL.XmlObjeto, painelDTL.NrLinhas, painelDTL.NrColunas);
            if (objetoBase is Mensagem.Painel.Objeto.ObjetoTexto)
            {
                Mensagem.Painel.Objeto.ObjetoTexto objeto = objetoBase as Mensagem.Painel.Objeto.ObjetoTexto;
                // Example: stored lines "LINHA" and "10" with the message "CENTRO" give "LINHA10
                // CENTRO". With no stored lines, the message is used alone.
                novoTexto = string.Format("{0}{1}{2}", RetornarTexto(objeto.Texto), objeto.Texto.Count == 0 ? string.Empty : " ", mensagem);
            }
            else
            {
                novoTexto = mensagem;
            }

            painel.RetornaTelaAtual().AtribuirXML(RetornarNovoTexto(fontePadrao.Altura, fontePadrao.Largura, novoTexto));
            painel.SetaModoInvertidoTelaAtual(false);
            painel.SetaModoPrefixoInvertidoTelaAtual(false);
            painel.CarregaTelaExistente(mensagemDTL.IdMensagem.Value);
            // These are type-level settings on GerenciadorDesenho, so they also affect any later
            // drawing outside this preview.
            GerenciadorDesenho.TamanhoPonto = 4;
            GerenciadorDesenho.IntervaloEntrePontos = 1;

            return painel;
        }

        /// <summary>
        /// Joins the lines with no separator: "AB" and "CD" give "ABCD".
        /// </summary>
        private static string RetornarTexto(List<string> list)
        {
            StringBuilder builder = new StringBuilder();
            foreach (string s in list)
            {
                builder.Append(s);
            }
            return builder.ToString(); 
        }

        /// <summary>
        /// Reads the font of the stored message's text object. When the object found is not text,
        /// it uses a 7-high, 8-wide font named "07x08" with no suffix.
        /// </summary>
        private static FrmParadaCadastro.DadosFonte RetornarDadosFonte(int nrLinhas, int nrColunas, string xmlObjeto)
        {
            DadosFonte retorno = new DadosFonte();
            Mensagem.Painel.Objeto.ObjetoBase objeto = RetornarObjetoBaseAtravesDoXml(xmlObjeto, nrLinhas, nrColunas);
            if (objeto is Mensagem.Painel.Objeto.ObjetoTexto)
            {
                var tmp = objeto as Mensagem.Painel.Objeto.ObjetoTexto;
                retorno.Altura = tmp.Fonte.Altura;
                retorno.Largura = tmp.Fonte.Largura;
                retorno.Nome = tmp.Fonte.Nome;
                retorno.sufixo = tmp.Fonte.Sufixo;
            }
            else
            {
                // Default used when the stored message has no text object.
                retorno.Altura = 7;
                retorno.Largura = 8;
                retorno.Nome = "07x08";
                retorno.sufixo = "";
            }
            return retorno;
        }

        /// <summary>
        /// Returns the first message stored for the route and configuration, or null when there is
        /// none.
        /// </summary>
        private static Solrora.Brirobex.DTL.ItMensagem RetornarMensagem(int idRoteiro, int idConfiguracao)
        {
            Solrora.Brirobex.DTL.ItMensagemLista mensagensDTL = Gerenciador.Negocio.Mensagem.BuscarTodasMensagensRoteiroConfiguracao(idRoteiro, idConfiguracao);
            if ((mensagensDTL != null) && (mensagensDTL.Count > 0))
            {
                return mensagensDTL[0];
            }

            return null;
        }

        /// <summary>
        /// Wraps a single-line text object with the given font size in
        /// "&lt;Tela&gt;&lt;Objeto&gt;...&lt;/Objeto&gt;&lt;/Tela&gt;". CarregarFonte runs before
        /// the text is set, after the size has been assigned.
        /// </summary>
        private static string RetornarNovoTexto(int alturaFonte, int larguraFonte, string texto)
        {
            string nTela = "<Tela><Objeto>{0}</Objeto></Tela>";
            Mensagem.Painel.Objeto.ObjetoTexto texto1 = new Mensagem.Painel.Objeto.ObjetoTexto();
            texto1.Fonte = new Mensagem.Painel.Desenho.Fonte();
            texto1.Fonte.Altura = alturaFonte;
            texto1.Fonte.Largura = larguraFonte;
            texto1.Fonte.CarregarFonte();
            texto1.SetaTexto(new List<string>() { texto });
            return String.Format(nTela, texto1.ObterXML());
        }

        /// <summary>
        /// Parses the stored XML into an ObjetoAgrupador sized to the panel and returns the object
        /// it reports through UltimoObjetoSelecionadoHorizontal.
        /// </summary>
        private static Mensagem.Painel.Objeto.ObjetoBase RetornarObjetoBaseAtravesDoXml(string objetoXml, int alturaPainel, int larguraPainel)
        {
            Mensagem.Painel.Objeto.ObjetoAgrupador agrupador = new Mensagem.Painel.Objeto.ObjetoAgrupador();
            agrupador.AtruibuirXML(objetoXml, alturaPainel, larguraPainel);
            return agrupador.UltimoObjetoSelecionadoHorizontal();
        }
        
        private static Solrora.Brirobex.DTL.ItConfiguracao RetornarConfiguracao(Solrora.Brirobex.DTL.ItRoteiro roteiroDTL)
        {
            Solrora.Brirobex.DTL.ItConfiguracaoLista configuracoesDTL = Gerenciador.Negocio.Configuracao.BuscarTodasConfiguracoesPorProjeto(roteiroDTL.IdProjeto);
            if ((configuracoesDTL != null) && (configuracoesDTL.Count > 0))
            {
                return configuracoesDTL[0];
            }
            return null;
        }

        /// <summary>
        /// Returns red for a blank value and black otherwise. The black case also hides the warning
        /// label, so any field getting a value clears the current warning, even one about other
        /// fields.
        /// </summary>
        private Color alterarLabelCampoObrigatorio(string valor)
        {
            if (string.IsNullOrWhiteSpace(valor))
            {
                return Color.Red;
            }
            else
            {
                LimparAviso();
                return Color.Black;
            }
        }

        /// <summary>
        /// Enables or disables the message boxes and the synthesize, browse and listen buttons
        /// together during synthesis.
        /// </summary>
        private void HabilitarCamposBotoes(bool habilitar)
        {
            txtDsMensagem.Enabled = habilitar;
            txtDsMensagemAudio.Enabled = habilitar;
            btnSintetizar.Enabled = btnProcurar.Enabled = btnOuvir.Enabled = habilitar;
        }

        /// <summary>
        /// Brings a chosen audio file into the MP3 folder before saving. It returns early when the
        /// folder already holds an MP3 named after the display message, or when the box does not
        /// hold an existing file. A file of the same name already in the folder is reused without
        /// copying. Otherwise the file is copied and the spoken-text box is set to the file name.
        /// </summary>
        private void ImportarArquivoAudio()
        {
            string nomeArquivo = System.IO.Path.GetFileName(txtVlArquivoAudio.Text);
            // The second test makes status texts such as "Processando" or the not-found text skip
            // the import.
            if (File.Exists(String.Format("{0}{1}.mp3", caminhoArquivoMp3, txtDsMensagem.Text)) || !File.Exists(txtVlArquivoAudio.Text))
            {
                return;
            }
            // Example: choosing aviso.mp3 elsewhere when MP3\aviso.mp3 already exists only
            // repoints the box to the folder copy.
            if (File.Exists(String.Format("{0}{1}", caminhoArquivoMp3, nomeArquivo)))
            {
                txtVlArquivoAudio.Text = String.Format("{0}{1}", caminhoArquivoMp3, nomeArquivo);
                return;
            }
            // File.Copy without overwrite; the check above ensures the target does not exist yet.
            File.Copy(txtVlArquivoAudio.Text, String.Format("{0}{1}", caminhoArquivoMp3, nomeArquivo));
            txtVlArquivoAudio.Text = String.Format("{0}{1}", caminhoArquivoMp3, nomeArquivo);
            txtDsMensagemAudio.Text = nomeArquivo;
        }

        /// <summary>
        /// Percent-encodes the accented letters in the text, one character at a time, using the
        /// fixed codes listed in CodificarCaracter. Every other character, including spaces, passes
        /// through unchanged. Example: "Ação" becomes "A%E7%E3o".
        /// </summary>
        private string CodificarTexto(string entrada)
        {
            string resultado = string.Empty;
            for (int i = 0; i < entrada.Length; i++)
            {
                resultado += CodificarCaracter(entrada[i].ToString());
            }
            return resultado;
        }

        /// <summary>
        /// Maps one character to its listed percent code, or returns it unchanged. It also writes
        /// "Codificando texto..." to the status box, which is repainted once for each character.
        /// </summary>
        private string CodificarCaracter(string caracter)
        {
            txtVlArquivoAudio.Text = "Codificando texto...";
            txtVlArquivoAudio.Update();
            
            if (caracter.Equals("À"))
            {
                return "%C0";
            }
            if (caracter.Equals("Á"))
            {
                return "%C1";
            }
            if (caracter.Equals("Â"))
            {
                return "%C2";
            }
            if (caracter.Equals("Ã"))
            {
                return "%C3";
            }
            if (caracter.Equals("Ä"))
            {
                return "%C4";
            }
            if (caracter.Equals("Ç"))
            {
                return "%C7";
            }
            if (caracter.Equals("È"))
            {
                return "%C8";
            }
            if (caracter.Equals("É"))
            {
                return "%C9";
            }
            if (caracter.Equals("Ê"))
            {
                return "%CA";
            }
            if (caracter.Equals("Ë"))
            {
                return "%CB";
            }
            if (caracter.Equals("Ì"))
            {
                return "%CC";
            }
            if (caracter.Equals("Í"))
            {
                return "%CD";
            }
            if (caracter.Equals("Î"))
            {
                return "%CE";
            }
            if (caracter.Equals("Ï"))
            {
                return "%CF";
            }
            if (caracter.Equals("Ò"))
            {
                return "%D2";
            }
            if (caracter.Equals("Ó"))
            {
                return "%D3";
            }
            if (caracter.Equals("Ô"))
            {
                return "%D4";
            }
            if (caracter.Equals("Õ"))
            {
                return "%D5";
            }
            if (caracter.Equals("Ö"))
            {
                return "%D6";
            }
            if (caracter.Equals("Ù"))
            {
                return "%D9";
            }
            if (caracter.Equals("Ú"))
            {
                return "%DA";
            }
            if (caracter.Equals("Û"))
            {
                return "%DB";
            }
            if (caracter.Equals("Ü"))
            {
                return "%DC";
            }
            if (caracter.Equals("Ý"))
            {
                return "%DD";
            }
            if (caracter.Equals("Ÿ"))
            {
                return "%9F";
            }
            if (caracter.Equals("à"))
            {
                return "%E0";
            }
            if (caracter.Equals("á"))
            {
                return "%E1";
            }
            if (caracter.Equals("â"))
            {
                return "%E2";
            }
            if (caracter.Equals("ã"))
            {
                return "%E3";
            }
            if (caracter.Equals("ä"))
            {
                return "%E4";
            }
            if (caracter.Equals("ç"))
            {
                return "%E7";
            }
            if (caracter.Equals("è"))
            {
                return "%E8";
            }
            if (caracter.Equals("é"))
            {
                return "%E9";
            }
            if (caracter.Equals("ê"))
            {
                return "%EA";
            }
            if (caracter.Equals("ë"))
            {
                return "%EB";
            }
            if (caracter.Equals("ì"))
            {
                return "%EC";
            }
            if (caracter.Equals("í"))
            {
                return "%ED";
            }
            if (caracter.Equals("î"))
            {
                return "%EE";
            }
            if (caracter.Equals("ï"))
            {
                return "%EF";
            }
            if (caracter.Equals("ò"))
            {
                return "%F2";
            }
            if (caracter.Equals("ó"))
            {
                return "%F3";
            }
            if (caracter.Equals("ô"))
            {
                return "%F4";
            }
            if (caracter.Equals("õ"))
            {
                return "%F5";
            }
            if (caracter.Equals("ö"))
            {
                return "%F6";
            }
            if (caracter.Equals("ù"))
            {
                return "%F9";
            }
            if (caracter.Equals("ú"))
            {
                return "%FA";
            }
            if (caracter.Equals("û"))
            {
                return "%FB";
            }
            if (caracter.Equals("ü"))
            {
                return "%FC";
            }
            if (caracter.Equals("ý"))
            {
                return "%FD";
            }
            if (caracter.Equals("ÿ"))
            {
                return "%FF";
            }
            // Characters outside the list, including plain ASCII, are returned as they are.
            return caracter.ToString();
        }

        /// <summary>
        /// Binds the language combo to two items, Spanish and the default Portuguese code, and
        /// selects the default.
        /// </summary>
        public void CarregarComboIdioma()
        {
            var source = new List<ComboBoxItem>();

            source.Add(new ComboBoxItem()
            {
                Text = "Espanhol",
                Value = "ESP"
            });

            source.Add(new ComboBoxItem()
            {
                Text = "Português",
                Value = CONST_IDIOMADEFAULT
            });

            cmbIdioma.DisplayMember = "Text";
            cmbIdioma.ValueMember = "Value";
            cmbIdioma.DataSource = source;
            // Selecting a value fires SelectedValueChanged, which loads the voice list for that
            // language.
            cmbIdioma.SelectedValue=CONST_IDIOMADEFAULT;
        }
        /// <summary>
        /// Loads the voices whose RelationShip matches the language code, sorted by name in
        /// descending order, and selects the first. A code with no voices leaves the combo empty,
        /// and the synthesis request then fails on its null selection.
        /// </summary>
        public void CarregarComboVoz(string pIdioma)
        {
            var source = new List<ComboBoxItem>()
                {
                    new ComboBoxItem() { Text = "Felipe", Value = "Felipe", RelationShip = CONST_IDIOMADEFAULT },
                    new ComboBoxItem() { Text = "Fernanda", Value = "Fernanda", RelationShip = CONST_IDIOMADEFAULT },
                    new ComboBoxItem() { Text = "Carlos", Value = "Carlos", RelationShip = "ESP" },
                    new ComboBoxItem() { Text = "Soledad", Value = "Soledad", RelationShip = "ESP" }
                }
                .Where(x => x.RelationShip.Equals(pIdioma));

            // The Where and OrderByDescending queries are deferred, so Any and FirstOrDefault
            // below evaluate them again from the start.
            var resultado = source.OrderByDescending(x => x.Text);

            cmbVozes.DisplayMember = "Text";
            cmbVozes.ValueMember = "Value";
            cmbVozes.DataSource = resultado.ToList();
            // SelectedValue is set from the item's Text; this works because each voice's Text and
            // Value are the same string.
            if (resultado.Any())
            {
                cmbVozes.SelectedValue = resultado.FirstOrDefault().Text;
            }
        }
        /// <summary>
        /// Reloads the voices whenever a language is selected. The guard skips the moment during
        /// rebinding when nothing is selected.
        /// </summary>
        private void cmbIdioma_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cmbIdioma.SelectedIndex > -1)
            {
                ComboBox cmbX = (ComboBox)sender;
                CarregarComboVoz(cmbX.SelectedValue.ToString());
            }
        }

        /// <summary>
        /// Turns a language code into the server's language name: the default code gives
        /// "PortugueseBR" and "ESP" gives "SpanishAm". Any other code gives an empty string.
        /// </summary>
        private string ConvertIdiomaToLoquendo(string pIdioma)
        {
            string ordemRetorno = string.Empty;

            switch (pIdioma)
            {
                case CONST_IDIOMADEFAULT:
                    ordemRetorno = "PortugueseBR";
                    break;
                case "ESP":
                    ordemRetorno = "SpanishAm";
                    break;
            }
            return ordemRetorno;
        }

        /// <summary>
        /// Watches for a lost GPS. Each tick lowers the countdown by the timer interval. When it
        /// lands in the window from 0 down to just above minus one interval, the port is closed,
        /// the acquire button is disabled and one message is shown. Later ticks push the count
        /// below the window, so the message is not repeated until the countdown is refilled.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Trace with a 100 ms interval: from 5000, the fiftieth tick without a fix reaches 0
            // and reports; the next tick gives -100, which is outside the window.
            timeoutSerialCount -= timer1.Interval;

            // timeout obtido
            if (timeoutSerialCount <= 0 && timeoutSerialCount > timer1.Interval * -1)
            {
                // The fix is treated as stale, so copying it into the fields is blocked until
                // SetText sees a new valid sentence.
                btnAdquirirDados.Enabled = false;
                // caso esteja conectado vai desconectar (assim curing perda de sintonia)
                try
                {
                    portCom.Close();
                }
                catch { }
                // Only the enabled state changes here; the button caption is left as it was.
                btnAbrirConexao.Enabled = true;
                // dispara mensagem só  aprimeira execução com timeout
                
                MessageBox.Show(Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_gps_nao_esta_mais_conectado), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
        }

        private void txtLatitudeGraus_Leave(object sender, EventArgs e)
        {
        }


        #endregion

        /// <summary>
        /// Stores a key=value pair in the "vars" text file next to the executable. Keys are
        /// compared without case, so an existing key's line is replaced and a new key is appended.
        /// The whole file is read and written again on every call.
        /// </summary>
        public void setVar(string name, string value)
        {
            List<string> vars;
            if (File.Exists(Path.GetDirectoryName(Application.ExecutablePath)+"\\vars"))
                vars = File.ReadAllLines(Path.GetDirectoryName(Application.ExecutablePath) + "\\vars").ToList();
            else
                vars = new List<string>();

            // Only the text before the first '=' of each line is compared, so a value containing
            // '=' does not disturb the lookup.
            int index = vars.FindIndex(att => att.Split('=')[0].ToLower() == name.ToLower());
            if (index > -1)
                vars[index] = name + "=" + value;
            else
                vars.Add(name + "=" + value);

            // WriteAllLines replaces the file, creating it on the first call.
            File.WriteAllLines(Path.GetDirectoryName(Application.ExecutablePath) + "\\vars", vars.ToArray());
            
        }

        /// <summary>
        /// Reads a value from the vars file, matching keys without case. Returns an empty string
        /// when the file or the key is missing.
        /// </summary>
        public string getVar(string name)
        {
            if (File.Exists(Path.GetDirectoryName(Application.ExecutablePath) + "\\vars"))
            {
                List<string> vars = File.ReadAllLines(Path.GetDirectoryName(Application.ExecutablePath) + "\\vars").ToList();
                int index = vars.FindIndex(att => att.Split('=')[0].ToLower() == name.ToLower());
                // Everything after the first '=' is returned, so the value may itself contain '='.
                if (index > -1)
                    return vars[index].Substring(vars[index].IndexOf('=') + 1);
                else
                    return "";
            }
            else
                return "";
        }

        /// <summary>
        /// Formats signed decimal degrees as whole degrees, whole minutes and decimal seconds
        /// followed by a hemisphere letter. Negative input takes the negative letter; zero and
        /// positive input take the positive one.
        /// </summary>
        public string grausParaSexagesimal(double graus, char letraZonaNegativa = 'S', char letraZonaPositiva = 'N')
        {

            string hemisferio = "";

            if (graus < 0)
            {
                hemisferio = letraZonaNegativa + "";
            }
            else
            {
                hemisferio = letraZonaPositiva + "";
            }

            // The sign is already held in the hemisphere letter, so the arithmetic below works on
            // the absolute value.
            graus = Math.Abs(graus);

            string formatado;
            int tmp;

            tmp = (int)(graus);
            formatado = tmp + "°";

            // Trace for 10.515625: degrees 10, then 0.515625 × 60 = 30.9375 gives 30 minutes, then
            // 0.9375 × 60 = 56.25 seconds, so "10°30'56.25\"N".
            double tmp2 = (graus - tmp) * 60;
            tmp = (int)tmp2;
            formatado += tmp;

            double tmp3 = (tmp2 - tmp) * 60;
            // The seconds keep every digit ToString gives, with any comma turned into a dot.
            // Callers split on the dot and keep two fraction digits.
            string tmpStr3 = tmp3.ToString().Replace(',','.');

            formatado += "'" + tmpStr3 + "\"" + hemisferio;

            return formatado;



        }
        /// <summary>
        /// Parses degrees°minutes'seconds.hundredths" text plus a hemisphere letter into signed
        /// decimal degrees. The result is negative when the negative letter appears anywhere in the
        /// text.
        /// </summary>
        public double sexagesimalParaGraus(string sexagesimal, char letraZonaNegativa = 'S')
        {
            double retorno;
            string temp_str;

            bool negativo = false;

            // Longitude callers pass 'W'; latitude uses the default 'S'.
            if (sexagesimal.IndexOf(letraZonaNegativa) > -1)
            {
                negativo = true;
            }

            // Example: "10°30'56.25\"S" splits to "10", "30", "56", "25", "S", giving 10 + 30/60 +
            // 56.25/3600 = 10.515625, negated because of the S, so -10.515625.
            string[] temp = sexagesimal.Split(new char[] { '°', '\'', '.', '"' });

            retorno = int.Parse(temp[0]);

            double tmp2 = double.Parse(temp[1]) / 60;
            retorno += tmp2;

            temp_str = temp[2];

            // The seconds and their fraction are joined with a comma, so double.Parse reads them
            // with a comma decimal separator. Without a dot, the seconds are parsed alone.
            if (sexagesimal.IndexOf('.') > -1)
                temp_str += "," + temp[3];

            double tmp3 = double.Parse(temp_str) / 3600;
            retorno += tmp3;

            if (negativo)
                retorno = retorno * -1;

            return retorno;
        }

        /// <summary>
        /// Signature that portCom_DataReceived uses with BeginInvoke to pass both split arrays to
        /// SetText on the UI thread.
        /// </summary>
        private delegate void SetTextCallBack(String[] text, String[] protocolo);







        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer's component container, including timer1, before the base form
        /// disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmParadaCadastro));
            this.barManagerParada = new DevExpress.XtraBars.BarManager(this.components);
            this.barraTitulo = new DevExpress.XtraBars.Bar();
            this.barButtonItemTitulo = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItemTitulo = new DevExpress.XtraBars.BarStaticItem();
            this.barraStatus = new DevExpress.XtraBars.Bar();
            this.barButtonItemSimular = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemOk = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCancelar = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.lblNmProjeto = new DevExpress.XtraEditors.LabelControl();
            this.lblProjeto = new DevExpress.XtraEditors.LabelControl();
            this.lblNmRoteiro = new DevExpress.XtraEditors.LabelControl();
            this.lblRoteiro = new DevExpress.XtraEditors.LabelControl();
            this.lblOrdem = new DevExpress.XtraEditors.LabelControl();
            this.txtNrOrdem = new DevExpress.XtraEditors.TextEdit();
            this.txtDsMensagem = new DevExpress.XtraEditors.TextEdit();
            this.lblMensagem = new DevExpress.XtraEditors.LabelControl();
            this.txtDsMensagemAudio = new DevExpress.XtraEditors.TextEdit();
            this.lblMensagemAudio = new DevExpress.XtraEditors.LabelControl();
            this.btnSintetizar = new DevExpress.XtraEditors.SimpleButton();
            this.btnOuvir = new DevExpress.XtraEditors.SimpleButton();
            this.txtVlArquivoAudio = new DevExpress.XtraEditors.TextEdit();
            this.lblArquivoAudio = new DevExpress.XtraEditors.LabelControl();
            this.btnProcurar = new DevExpress.XtraEditors.SimpleButton();
            this.wMediaPlayer = new AxWMPLib.AxWindowsMediaPlayer();
            this.lblLatitude = new DevExpress.XtraEditors.LabelControl();
            this.lblSeparadorLatitude = new System.Windows.Forms.Label();
            this.lblLatitudeGraus = new DevExpress.XtraEditors.LabelControl();
            this.txtLatitudeGraus = new DevExpress.XtraEditors.TextEdit();
            this.txtLatitudeMinutos = new DevExpress.XtraEditors.TextEdit();
            this.lblLatitudeMinutos = new DevExpress.XtraEditors.LabelControl();
            this.txtLatitudeFracao = new DevExpress.XtraEditors.TextEdit();
            this.lblLatitudeFracao = new DevExpress.XtraEditors.LabelControl();
            this.txtLatitudeSegundos = new DevExpress.XtraEditors.TextEdit();
            this.lblLatitudeSegundos = new DevExpress.XtraEditors.LabelControl();
            this.lblLatitudeAngulo = new DevExpress.XtraEditors.LabelControl();
            this.cmbLatitudeHemisferio = new System.Windows.Forms.ComboBox();
            this.cmbLongitudeHemisferio = new System.Windows.Forms.ComboBox();
            this.lblLongitudeAngulo = new DevExpress.XtraEditors.LabelControl();
            this.txtLongitudeFracao = new DevExpress.XtraEditors.TextEdit();
            this.lblLongitudeFracao = new DevExpress.XtraEditors.LabelControl();
            this.txtLongitudeSegundos = new DevExpress.XtraEditors.TextEdit();
            this.lblLongitudeSegundos = new DevExpress.XtraEditors.LabelControl();
            this.txtLongitudeMinutos = new DevExpress.XtraEditors.TextEdit();
            this.lblLongitudeMinutos = new DevExpress.XtraEditors.LabelControl();
            this.txtLongitudeGraus = new DevExpress.XtraEditors.TextEdit();
            this.lblLongitudeGraus = new DevExpress.XtraEditors.LabelControl();
            this.lblSeparadorLongitude = new System.Windows.Forms.Label();
            this.lblLongitude = new DevExpress.XtraEditors.LabelControl();
            this.lblAviso = new System.Windows.Forms.Label();
            this.lblDirecao = new DevExpress.XtraEditors.LabelControl();
            this.txtDirecao = new DevExpress.XtraEditors.TextEdit();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblBaudRate = new DevExpress.XtraEditors.LabelControl();
            this.lblPortaCom = new DevExpress.XtraEditors.LabelControl();
            this.cmbPortasCOM = new System.Windows.Forms.ComboBox();
            this.cmbBaudRate = new System.Windows.Forms.ComboBox();
            this.btnAdquirirDados = new DevExpress.XtraEditors.SimpleButton();
            this.btnAbrirConexao = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.trkVelocidade = new System.Windows.Forms.TrackBar();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.cmbVozes = new System.Windows.Forms.ComboBox();
            this.cmbIdioma = new System.Windows.Forms.ComboBox();
            this.prgbArquivoAudio = new System.Windows.Forms.ProgressBar();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlBrowser = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerParada)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNrOrdem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDsMensagem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDsMensagemAudio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVlArquivoAudio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wMediaPlayer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLatitudeGraus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLatitudeMinutos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLatitudeFracao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLatitudeSegundos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLongitudeFracao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLongitudeSegundos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLongitudeMinutos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLongitudeGraus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDirecao.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkVelocidade)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // barManagerParada
            // 
            this.barManagerParada.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barraTitulo,
            this.barraStatus});
            this.barManagerParada.DockControls.Add(this.barDockControlTop);
            this.barManagerParada.DockControls.Add(this.barDockControlBottom);
            this.barManagerParada.DockControls.Add(this.barDockControlLeft);
            this.barManagerParada.DockControls.Add(this.barDockControlRight);
            this.barManagerParada.Form = this;
            this.barManagerParada.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemTitulo,
            this.barStaticItemTitulo,
            this.barButtonItemOk,
            this.barButtonItemCancelar,
            this.barButtonItemSimular});
            this.barManagerParada.MaxItemId = 5;
            this.barManagerParada.StatusBar = this.barraStatus;
            // 
            // barraTitulo
            // 
            this.barraTitulo.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.barraTitulo.Appearance.Options.UseFont = true;
            this.barraTitulo.BarName = "barraTitulo";
            this.barraTitulo.DockCol = 0;
            this.barraTitulo.DockRow = 0;
            this.barraTitulo.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barraTitulo.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemTitulo),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemTitulo)});
            this.barraTitulo.OptionsBar.AllowQuickCustomization = false;
            this.barraTitulo.OptionsBar.DrawDragBorder = false;
            this.barraTitulo.OptionsBar.RotateWhenVertical = false;
            this.barraTitulo.OptionsBar.UseWholeRow = true;
            this.barraTitulo.Text = "barraTitulo";
            // 
            // barButtonItemTitulo
            // 
            this.barButtonItemTitulo.Glyph = global::DradaDor.Properties.Resources.Parada_48x48;
            this.barButtonItemTitulo.Id = 0;
            this.barButtonItemTitulo.Name = "barButtonItemTitulo";
            // 
            // barStaticItemTitulo
            // 
            this.barStaticItemTitulo.Caption = "CADASTRO DE PARADAS";
            this.barStaticItemTitulo.Id = 1;
            this.barStaticItemTitulo.Name = "barStaticItemTitulo";
            this.barStaticItemTitulo.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barraStatus
            // 
            this.barraStatus.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.barraStatus.Appearance.Options.UseFont = true;
            this.barraStatus.BarName = "barraStatus";
            this.barraStatus.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.barraStatus.DockCol = 0;
            this.barraStatus.DockRow = 0;
            this.barraStatus.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.barraStatus.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSimular),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemOk),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCancelar)});
            this.barraStatus.OptionsBar.AllowQuickCustomization = false;
            this.barraStatus.OptionsBar.DrawDragBorder = false;
            this.barraStatus.OptionsBar.RotateWhenVertical = false;
            this.barraStatus.OptionsBar.UseWholeRow = true;
            this.barraStatus.Text = "Status bar";
            // 
            // barButtonItemSimular
            // 
            this.barButtonItemSimular.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barButtonItemSimular.Border = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.barButtonItemSimular.Caption = "Simular";
            this.barButtonItemSimular.Id = 4;
            this.barButtonItemSimular.Name = "barButtonItemSimular";
            this.barButtonItemSimular.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItemSimular.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSimular_ItemClick);
            // 
            // barButtonItemOk
            // 
            this.barButtonItemOk.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barButtonItemOk.Border = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.barButtonItemOk.Caption = "     Ok     ";
            this.barButtonItemOk.Id = 2;
            this.barButtonItemOk.Name = "barButtonItemOk";
            this.barButtonItemOk.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemOk_ItemClick);
            // 
            // barButtonItemCancelar
            // 
            this.barButtonItemCancelar.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barButtonItemCancelar.Border = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.barButtonItemCancelar.Caption = "Cancelar";
            this.barButtonItemCancelar.Id = 3;
            this.barButtonItemCancelar.Name = "barButtonItemCancelar";
            this.barButtonItemCancelar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCancelar_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1352, 63);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 702);
            this.barDockControlBottom.Size = new System.Drawing.Size(1352, 27);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 63);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 639);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1352, 63);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 639);
            // 
            // lblNmProjeto
            // 
            this.lblNmProjeto.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblNmProjeto.Location = new System.Drawing.Point(69, 3);
            this.lblNmProjeto.Name = "lblNmProjeto";
            this.lblNmProjeto.Size = new System.Drawing.Size(73, 13);
            this.lblNmProjeto.TabIndex = 1;
            this.lblNmProjeto.Text = "lblNmProjeto";
            // 
            // lblProjeto
            // 
            this.lblProjeto.Location = new System.Drawing.Point(15, 3);
            this.lblProjeto.Name = "lblProjeto";
            this.lblProjeto.Size = new System.Drawing.Size(39, 13);
            this.lblProjeto.TabIndex = 0;
            this.lblProjeto.Text = "Projeto:";
            // 
            // lblNmRoteiro
            // 
            this.lblNmRoteiro.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblNmRoteiro.Location = new System.Drawing.Point(69, 25);
            this.lblNmRoteiro.Name = "lblNmRoteiro";
            this.lblNmRoteiro.Size = new System.Drawing.Size(73, 13);
            this.lblNmRoteiro.TabIndex = 3;
            this.lblNmRoteiro.Text = "lblNmRoteiro";
            // 
            // lblRoteiro
            // 
            this.lblRoteiro.Location = new System.Drawing.Point(15, 25);
            this.lblRoteiro.Name = "lblRoteiro";
            this.lblRoteiro.Size = new System.Drawing.Size(39, 13);
            this.lblRoteiro.TabIndex = 2;
            this.lblRoteiro.Text = "Roteiro:";
            // 
            // lblOrdem
            // 
            this.lblOrdem.Location = new System.Drawing.Point(15, 50);
            this.lblOrdem.Name = "lblOrdem";
            this.lblOrdem.Size = new System.Drawing.Size(36, 13);
            this.lblOrdem.TabIndex = 4;
            this.lblOrdem.Text = "Ordem:";
            // 
            // txtNrOrdem
            // 
            this.txtNrOrdem.Location = new System.Drawing.Point(69, 45);
            this.txtNrOrdem.Name = "txtNrOrdem";
            this.txtNrOrdem.Properties.Mask.EditMask = "d";
            this.txtNrOrdem.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtNrOrdem.Properties.Mask.SaveLiteral = false;
            this.txtNrOrdem.Properties.MaxLength = 8;
            this.txtNrOrdem.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtNrOrdem.Size = new System.Drawing.Size(50, 20);
            this.txtNrOrdem.TabIndex = 5;
            // 
            // txtDsMensagem
            // 
            this.txtDsMensagem.Location = new System.Drawing.Point(108, 295);
            this.txtDsMensagem.Name = "txtDsMensagem";
            this.txtDsMensagem.Properties.MaxLength = 100;
            this.txtDsMensagem.Size = new System.Drawing.Size(286, 20);
            this.txtDsMensagem.TabIndex = 17;
            this.txtDsMensagem.EditValueChanged += new System.EventHandler(this.txtDsMensagem_EditValueChanged);
            this.txtDsMensagem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDsMensagem_KeyPress);
            this.txtDsMensagem.Validated += new System.EventHandler(this.txtDsMensagem_Validated);
            // 
            // lblMensagem
            // 
            this.lblMensagem.Location = new System.Drawing.Point(8, 300);
            this.lblMensagem.Name = "lblMensagem";
            this.lblMensagem.Size = new System.Drawing.Size(55, 13);
            this.lblMensagem.TabIndex = 6;
            this.lblMensagem.Text = "Mensagem:";
            // 
            // txtDsMensagemAudio
            // 
            this.txtDsMensagemAudio.Location = new System.Drawing.Point(109, 328);
            this.txtDsMensagemAudio.Name = "txtDsMensagemAudio";
            this.txtDsMensagemAudio.Properties.MaxLength = 200;
            this.txtDsMensagemAudio.Size = new System.Drawing.Size(286, 20);
            this.txtDsMensagemAudio.TabIndex = 18;
            this.txtDsMensagemAudio.EditValueChanged += new System.EventHandler(this.txtDsMensagemAudio_EditValueChanged);
            this.txtDsMensagemAudio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDsMensagemAudio_KeyPress);
            // 
            // lblMensagemAudio
            // 
            this.lblMensagemAudio.Location = new System.Drawing.Point(8, 331);
            this.lblMensagemAudio.Name = "lblMensagemAudio";
            this.lblMensagemAudio.Size = new System.Drawing.Size(85, 13);
            this.lblMensagemAudio.TabIndex = 8;
            this.lblMensagemAudio.Text = "Mensagem Áudio:";
            // 
            // btnSintetizar
            // 
            this.btnSintetizar.Location = new System.Drawing.Point(18, 121);
            this.btnSintetizar.Name = "btnSintetizar";
            this.btnSintetizar.Size = new System.Drawing.Size(100, 23);
            this.btnSintetizar.TabIndex = 18;
            this.btnSintetizar.Text = "Sintetizar";
            this.btnSintetizar.Click += new System.EventHandler(this.btnSintetizar_Click);
            // 
            // btnOuvir
            // 
            this.btnOuvir.Location = new System.Drawing.Point(125, 121);
            this.btnOuvir.Name = "btnOuvir";
            this.btnOuvir.Size = new System.Drawing.Size(107, 23);
            this.btnOuvir.TabIndex = 19;
            this.btnOuvir.Text = "Ouvir";
            this.btnOuvir.Click += new System.EventHandler(this.btnOuvir_Click);
            // 
            // txtVlArquivoAudio
            // 
            this.txtVlArquivoAudio.Enabled = false;
            this.txtVlArquivoAudio.Location = new System.Drawing.Point(108, 360);
            this.txtVlArquivoAudio.Name = "txtVlArquivoAudio";
            this.txtVlArquivoAudio.Properties.MaxLength = 200;
            this.txtVlArquivoAudio.Size = new System.Drawing.Size(286, 20);
            this.txtVlArquivoAudio.TabIndex = 19;
            // 
            // lblArquivoAudio
            // 
            this.lblArquivoAudio.Location = new System.Drawing.Point(8, 363);
            this.lblArquivoAudio.Name = "lblArquivoAudio";
            this.lblArquivoAudio.Size = new System.Drawing.Size(86, 13);
            this.lblArquivoAudio.TabIndex = 12;
            this.lblArquivoAudio.Text = "Arquivo de Áudio:";
            // 
            // btnProcurar
            // 
            this.btnProcurar.Image = global::DradaDor.Properties.Resources.procurar;
            this.btnProcurar.Location = new System.Drawing.Point(108, 383);
            this.btnProcurar.Name = "btnProcurar";
            this.btnProcurar.Size = new System.Drawing.Size(132, 25);
            this.btnProcurar.TabIndex = 20;
            this.btnProcurar.Text = "Procurar...";
            this.btnProcurar.Click += new System.EventHandler(this.btnProcurar_Click);
            // 
            // wMediaPlayer
            // 
            this.wMediaPlayer.Enabled = true;
            this.wMediaPlayer.Location = new System.Drawing.Point(195, 6);
            this.wMediaPlayer.Name = "wMediaPlayer";
            this.wMediaPlayer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("wMediaPlayer.OcxState")));
            this.wMediaPlayer.Size = new System.Drawing.Size(210, 45);
            this.wMediaPlayer.TabIndex = 19;
            this.wMediaPlayer.Visible = false;
            // 
            // lblLatitude
            // 
            this.lblLatitude.Location = new System.Drawing.Point(12, 86);
            this.lblLatitude.Name = "lblLatitude";
            this.lblLatitude.Size = new System.Drawing.Size(43, 13);
            this.lblLatitude.TabIndex = 24;
            this.lblLatitude.Text = "Latitude:";
            // 
            // lblSeparadorLatitude
            // 
            this.lblSeparadorLatitude.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSeparadorLatitude.Location = new System.Drawing.Point(67, 94);
            this.lblSeparadorLatitude.Name = "lblSeparadorLatitude";
            this.lblSeparadorLatitude.Size = new System.Drawing.Size(300, 2);
            this.lblSeparadorLatitude.TabIndex = 25;
            // 
            // lblLatitudeGraus
            // 
            this.lblLatitudeGraus.Location = new System.Drawing.Point(30, 111);
            this.lblLatitudeGraus.Name = "lblLatitudeGraus";
            this.lblLatitudeGraus.Size = new System.Drawing.Size(38, 13);
            this.lblLatitudeGraus.TabIndex = 26;
            this.lblLatitudeGraus.Text = "Graus*:";
            // 
            // txtLatitudeGraus
            // 
            this.txtLatitudeGraus.Location = new System.Drawing.Point(72, 108);
            this.txtLatitudeGraus.Name = "txtLatitudeGraus";
            this.txtLatitudeGraus.Properties.Mask.EditMask = "d";
            this.txtLatitudeGraus.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtLatitudeGraus.Properties.Mask.SaveLiteral = false;
            this.txtLatitudeGraus.Properties.MaxLength = 3;
            this.txtLatitudeGraus.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtLatitudeGraus.Size = new System.Drawing.Size(50, 20);
            this.txtLatitudeGraus.TabIndex = 6;
            this.txtLatitudeGraus.ToolTip = "Graus de Latitude (0-89";
            this.txtLatitudeGraus.EditValueChanged += new System.EventHandler(this.txtLatitudeGraus_EditValueChanged);
            this.txtLatitudeGraus.Leave += new System.EventHandler(this.txtLatitudeGraus_Leave);
            // 
            // txtLatitudeMinutos
            // 
            this.txtLatitudeMinutos.Location = new System.Drawing.Point(179, 108);
            this.txtLatitudeMinutos.Name = "txtLatitudeMinutos";
            this.txtLatitudeMinutos.Properties.Mask.EditMask = "d";
            this.txtLatitudeMinutos.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtLatitudeMinutos.Properties.Mask.SaveLiteral = false;
            this.txtLatitudeMinutos.Properties.MaxLength = 3;
            this.txtLatitudeMinutos.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtLatitudeMinutos.Size = new System.Drawing.Size(50, 20);
            this.txtLatitudeMinutos.TabIndex = 7;
            this.txtLatitudeMinutos.ToolTip = "Minutos de Latitude (0-59)";
            this.txtLatitudeMinutos.EditValueChanged += new System.EventHandler(this.txtLatitudeMinutos_EditValueChanged);
            this.txtLatitudeMinutos.Leave += new System.EventHandler(this.txtLatitudeGraus_Leave);
            // 
            // lblLatitudeMinutos
            // 
            this.lblLatitudeMinutos.Location = new System.Drawing.Point(128, 111);
            this.lblLatitudeMinutos.Name = "lblLatitudeMinutos";
            this.lblLatitudeMinutos.Size = new System.Drawing.Size(47, 13);
            this.lblLatitudeMinutos.TabIndex = 29;
            this.lblLatitudeMinutos.Text = "Minutos*:";
            // 
            // txtLatitudeFracao
            // 
            this.txtLatitudeFracao.Location = new System.Drawing.Point(72, 134);
            this.txtLatitudeFracao.Name = "txtLatitudeFracao";
            this.txtLatitudeFracao.Properties.Mask.EditMask = "d";
            this.txtLatitudeFracao.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtLatitudeFracao.Properties.Mask.SaveLiteral = false;
            this.txtLatitudeFracao.Properties.MaxLength = 8;
            this.txtLatitudeFracao.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtLatitudeFracao.Size = new System.Drawing.Size(50, 20);
            this.txtLatitudeFracao.TabIndex = 9;
            this.txtLatitudeFracao.ToolTip = "Fração da Latitude (0-99)";
            this.txtLatitudeFracao.EditValueChanged += new System.EventHandler(this.txtLatitudeFracao_EditValueChanged);
            this.txtLatitudeFracao.Leave += new System.EventHandler(this.txtLatitudeGraus_Leave);
            // 
            // lblLatitudeFracao
            // 
            this.lblLatitudeFracao.Location = new System.Drawing.Point(23, 136);
            this.lblLatitudeFracao.Name = "lblLatitudeFracao";
            this.lblLatitudeFracao.Size = new System.Drawing.Size(43, 13);
            this.lblLatitudeFracao.TabIndex = 33;
            this.lblLatitudeFracao.Text = "Fração*:";
            // 
            // txtLatitudeSegundos
            // 
            this.txtLatitudeSegundos.Location = new System.Drawing.Point(297, 108);
            this.txtLatitudeSegundos.Name = "txtLatitudeSegundos";
            this.txtLatitudeSegundos.Properties.Mask.EditMask = "d";
            this.txtLatitudeSegundos.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtLatitudeSegundos.Properties.Mask.SaveLiteral = false;
            this.txtLatitudeSegundos.Properties.MaxLength = 3;
            this.txtLatitudeSegundos.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtLatitudeSegundos.Size = new System.Drawing.Size(50, 20);
            this.txtLatitudeSegundos.TabIndex = 8;
            this.txtLatitudeSegundos.ToolTip = "Segundos da Latitude (0-59)";
            this.txtLatitudeSegundos.EditValueChanged += new System.EventHandler(this.txtLatitudeSegundos_EditValueChanged);
            this.txtLatitudeSegundos.Leave += new System.EventHandler(this.txtLatitudeGraus_Leave);
            // 
            // lblLatitudeSegundos
            // 
            this.lblLatitudeSegundos.Location = new System.Drawing.Point(235, 111);
            this.lblLatitudeSegundos.Name = "lblLatitudeSegundos";
            this.lblLatitudeSegundos.Size = new System.Drawing.Size(57, 13);
            this.lblLatitudeSegundos.TabIndex = 31;
            this.lblLatitudeSegundos.Text = "Segundos*:";
            // 
            // lblLatitudeAngulo
            // 
            this.lblLatitudeAngulo.Location = new System.Drawing.Point(134, 136);
            this.lblLatitudeAngulo.Name = "lblLatitudeAngulo";
            this.lblLatitudeAngulo.Size = new System.Drawing.Size(60, 13);
            this.lblLatitudeAngulo.TabIndex = 35;
            this.lblLatitudeAngulo.Text = "Hemisfério*:";
            // 
            // cmbLatitudeHemisferio
            // 
            this.cmbLatitudeHemisferio.AutoCompleteCustomSource.AddRange(new string[] {
            "N",
            "S"});
            this.cmbLatitudeHemisferio.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbLatitudeHemisferio.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbLatitudeHemisferio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLatitudeHemisferio.FormattingEnabled = true;
            this.cmbLatitudeHemisferio.Items.AddRange(new object[] {
            "N",
            "S"});
            this.cmbLatitudeHemisferio.Location = new System.Drawing.Point(200, 134);
            this.cmbLatitudeHemisferio.Name = "cmbLatitudeHemisferio";
            this.cmbLatitudeHemisferio.Size = new System.Drawing.Size(46, 21);
            this.cmbLatitudeHemisferio.TabIndex = 10;
            this.cmbLatitudeHemisferio.SelectedIndexChanged += new System.EventHandler(this.cmbLatitudeAngulo_SelectedIndexChanged);
            // 
            // cmbLongitudeHemisferio
            // 
            this.cmbLongitudeHemisferio.AutoCompleteCustomSource.AddRange(new string[] {
            "W",
            "E"});
            this.cmbLongitudeHemisferio.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbLongitudeHemisferio.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbLongitudeHemisferio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLongitudeHemisferio.FormattingEnabled = true;
            this.cmbLongitudeHemisferio.Items.AddRange(new object[] {
            "W",
            "E"});
            this.cmbLongitudeHemisferio.Location = new System.Drawing.Point(200, 210);
            this.cmbLongitudeHemisferio.Name = "cmbLongitudeHemisferio";
            this.cmbLongitudeHemisferio.Size = new System.Drawing.Size(46, 21);
            this.cmbLongitudeHemisferio.TabIndex = 16;
            this.cmbLongitudeHemisferio.SelectedIndexChanged += new System.EventHandler(this.cmbLongitudeAngulo_SelectedIndexChanged);
            // 
            // lblLongitudeAngulo
            // 
            this.lblLongitudeAngulo.Location = new System.Drawing.Point(134, 212);
            this.lblLongitudeAngulo.Name = "lblLongitudeAngulo";
            this.lblLongitudeAngulo.Size = new System.Drawing.Size(60, 13);
            this.lblLongitudeAngulo.TabIndex = 47;
            this.lblLongitudeAngulo.Text = "Hemisfério*:";
            // 
            // txtLongitudeFracao
            // 
            this.txtLongitudeFracao.Location = new System.Drawing.Point(72, 210);
            this.txtLongitudeFracao.Name = "txtLongitudeFracao";
            this.txtLongitudeFracao.Properties.Mask.EditMask = "d";
            this.txtLongitudeFracao.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtLongitudeFracao.Properties.Mask.SaveLiteral = false;
            this.txtLongitudeFracao.Properties.MaxLength = 8;
            this.txtLongitudeFracao.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtLongitudeFracao.Size = new System.Drawing.Size(50, 20);
            this.txtLongitudeFracao.TabIndex = 15;
            this.txtLongitudeFracao.ToolTip = "Fração da Longitude (0-99)";
            this.txtLongitudeFracao.EditValueChanged += new System.EventHandler(this.txtLongitudeFracao_EditValueChanged);
            this.txtLongitudeFracao.Leave += new System.EventHandler(this.txtLatitudeGraus_Leave);
            // 
            // lblLongitudeFracao
            // 
            this.lblLongitudeFracao.Location = new System.Drawing.Point(23, 213);
            this.lblLongitudeFracao.Name = "lblLongitudeFracao";
            this.lblLongitudeFracao.Size = new System.Drawing.Size(43, 13);
            this.lblLongitudeFracao.TabIndex = 45;
            this.lblLongitudeFracao.Text = "Fração*:";
            // 
            // txtLongitudeSegundos
            // 
            this.txtLongitudeSegundos.Location = new System.Drawing.Point(297, 184);
            this.txtLongitudeSegundos.Name = "txtLongitudeSegundos";
            this.txtLongitudeSegundos.Properties.Mask.EditMask = "d";
            this.txtLongitudeSegundos.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtLongitudeSegundos.Properties.Mask.SaveLiteral = false;
            this.txtLongitudeSegundos.Properties.MaxLength = 3;
            this.txtLongitudeSegundos.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtLongitudeSegundos.Size = new System.Drawing.Size(50, 20);
            this.txtLongitudeSegundos.TabIndex = 14;
            this.txtLongitudeSegundos.ToolTip = "Segundos da Longitude (0-59)";
            this.txtLongitudeSegundos.EditValueChanged += new System.EventHandler(this.txtLongitudeSegundos_EditValueChanged);
            this.txtLongitudeSegundos.Leave += new System.EventHandler(this.txtLatitudeGraus_Leave);
            // 
            // lblLongitudeSegundos
            // 
            this.lblLongitudeSegundos.Location = new System.Drawing.Point(235, 188);
            this.lblLongitudeSegundos.Name = "lblLongitudeSegundos";
            this.lblLongitudeSegundos.Size = new System.Drawing.Size(57, 13);
            this.lblLongitudeSegundos.TabIndex = 43;
            this.lblLongitudeSegundos.Text = "Segundos*:";
            // 
            // txtLongitudeMinutos
            // 
            this.txtLongitudeMinutos.Location = new System.Drawing.Point(179, 185);
            this.txtLongitudeMinutos.Name = "txtLongitudeMinutos";
            this.txtLongitudeMinutos.Properties.Mask.EditMask = "d";
            this.txtLongitudeMinutos.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtLongitudeMinutos.Properties.Mask.SaveLiteral = false;
            this.txtLongitudeMinutos.Properties.MaxLength = 3;
            this.txtLongitudeMinutos.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtLongitudeMinutos.Size = new System.Drawing.Size(50, 20);
            this.txtLongitudeMinutos.TabIndex = 13;
            this.txtLongitudeMinutos.ToolTip = "Minutos de Longitude (0-59)";
            this.txtLongitudeMinutos.EditValueChanged += new System.EventHandler(this.txtLongitudeMinutos_EditValueChanged);
            this.txtLongitudeMinutos.Leave += new System.EventHandler(this.txtLatitudeGraus_Leave);
            // 
            // lblLongitudeMinutos
            // 
            this.lblLongitudeMinutos.Location = new System.Drawing.Point(128, 188);
            this.lblLongitudeMinutos.Name = "lblLongitudeMinutos";
            this.lblLongitudeMinutos.Size = new System.Drawing.Size(47, 13);
            this.lblLongitudeMinutos.TabIndex = 41;
            this.lblLongitudeMinutos.Text = "Minutos*:";
            // 
            // txtLongitudeGraus
            // 
            this.txtLongitudeGraus.Location = new System.Drawing.Point(72, 184);
            this.txtLongitudeGraus.Name = "txtLongitudeGraus";
            this.txtLongitudeGraus.Properties.Mask.EditMask = "d";
            this.txtLongitudeGraus.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtLongitudeGraus.Properties.Mask.SaveLiteral = false;
            this.txtLongitudeGraus.Properties.MaxLength = 3;
            this.txtLongitudeGraus.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtLongitudeGraus.Size = new System.Drawing.Size(50, 20);
            this.txtLongitudeGraus.TabIndex = 12;
            this.txtLongitudeGraus.ToolTip = "Graus de Longitude (0-179)";
            this.txtLongitudeGraus.EditValueChanged += new System.EventHandler(this.txtLongitudeGraus_EditValueChanged);
            this.txtLongitudeGraus.Leave += new System.EventHandler(this.txtLatitudeGraus_Leave);
            // 
            // lblLongitudeGraus
            // 
            this.lblLongitudeGraus.Location = new System.Drawing.Point(30, 187);
            this.lblLongitudeGraus.Name = "lblLongitudeGraus";
            this.lblLongitudeGraus.Size = new System.Drawing.Size(38, 13);
            this.lblLongitudeGraus.TabIndex = 39;
            this.lblLongitudeGraus.Text = "Graus*:";
            // 
            // lblSeparadorLongitude
            // 
            this.lblSeparadorLongitude.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSeparadorLongitude.Location = new System.Drawing.Point(65, 170);
            this.lblSeparadorLongitude.Name = "lblSeparadorLongitude";
            this.lblSeparadorLongitude.Size = new System.Drawing.Size(300, 2);
            this.lblSeparadorLongitude.TabIndex = 38;
            // 
            // lblLongitude
            // 
            this.lblLongitude.Location = new System.Drawing.Point(17, 161);
            this.lblLongitude.Name = "lblLongitude";
            this.lblLongitude.Size = new System.Drawing.Size(51, 13);
            this.lblLongitude.TabIndex = 37;
            this.lblLongitude.Text = "Longitude:";
            // 
            // lblAviso
            // 
            this.lblAviso.AutoSize = true;
            this.lblAviso.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblAviso.ForeColor = System.Drawing.Color.Red;
            this.lblAviso.Location = new System.Drawing.Point(4, 437);
            this.lblAviso.Name = "lblAviso";
            this.lblAviso.Size = new System.Drawing.Size(0, 13);
            this.lblAviso.TabIndex = 52;
            this.lblAviso.Visible = false;
            // 
            // lblDirecao
            // 
            this.lblDirecao.Location = new System.Drawing.Point(23, 237);
            this.lblDirecao.Name = "lblDirecao";
            this.lblDirecao.Size = new System.Drawing.Size(46, 13);
            this.lblDirecao.TabIndex = 35;
            this.lblDirecao.Text = "Direção*:";
            // 
            // txtDirecao
            // 
            this.txtDirecao.Location = new System.Drawing.Point(23, 256);
            this.txtDirecao.Name = "txtDirecao";
            this.txtDirecao.Properties.Mask.EditMask = "d";
            this.txtDirecao.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtDirecao.Properties.Mask.SaveLiteral = false;
            this.txtDirecao.Properties.MaxLength = 8;
            this.txtDirecao.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtDirecao.Size = new System.Drawing.Size(82, 20);
            this.txtDirecao.TabIndex = 11;
            this.txtDirecao.ToolTip = "Direção (0-360)";
            this.txtDirecao.EditValueChanged += new System.EventHandler(this.txtDirecao_EditValueChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblBaudRate);
            this.groupBox1.Controls.Add(this.lblPortaCom);
            this.groupBox1.Controls.Add(this.cmbPortasCOM);
            this.groupBox1.Controls.Add(this.cmbBaudRate);
            this.groupBox1.Controls.Add(this.btnAdquirirDados);
            this.groupBox1.Controls.Add(this.btnAbrirConexao);
            this.groupBox1.Location = new System.Drawing.Point(65, 600);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(270, 93);
            this.groupBox1.TabIndex = 57;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dados Conexão GPS:";
            // 
            // lblBaudRate
            // 
            this.lblBaudRate.Location = new System.Drawing.Point(12, 49);
            this.lblBaudRate.Name = "lblBaudRate";
            this.lblBaudRate.Size = new System.Drawing.Size(51, 13);
            this.lblBaudRate.TabIndex = 35;
            this.lblBaudRate.Text = "BaudRate:";
            // 
            // lblPortaCom
            // 
            this.lblPortaCom.Location = new System.Drawing.Point(12, 25);
            this.lblPortaCom.Name = "lblPortaCom";
            this.lblPortaCom.Size = new System.Drawing.Size(56, 13);
            this.lblPortaCom.TabIndex = 35;
            this.lblPortaCom.Text = "Porta COM:";
            // 
            // cmbPortasCOM
            // 
            this.cmbPortasCOM.AutoCompleteCustomSource.AddRange(new string[] {
            "N",
            "S"});
            this.cmbPortasCOM.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbPortasCOM.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbPortasCOM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPortasCOM.FormattingEnabled = true;
            this.cmbPortasCOM.Location = new System.Drawing.Point(74, 22);
            this.cmbPortasCOM.Name = "cmbPortasCOM";
            this.cmbPortasCOM.Size = new System.Drawing.Size(80, 21);
            this.cmbPortasCOM.TabIndex = 10;
            // 
            // cmbBaudRate
            // 
            this.cmbBaudRate.AutoCompleteCustomSource.AddRange(new string[] {
            "N",
            "S"});
            this.cmbBaudRate.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbBaudRate.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaudRate.FormattingEnabled = true;
            this.cmbBaudRate.Items.AddRange(new object[] {
            "600",
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "28800",
            "38400",
            "56000",
            "57600",
            "115200",
            "128000",
            "256000"});
            this.cmbBaudRate.Location = new System.Drawing.Point(74, 49);
            this.cmbBaudRate.Name = "cmbBaudRate";
            this.cmbBaudRate.Size = new System.Drawing.Size(80, 21);
            this.cmbBaudRate.TabIndex = 10;
            // 
            // btnAdquirirDados
            // 
            this.btnAdquirirDados.Enabled = false;
            this.btnAdquirirDados.Location = new System.Drawing.Point(164, 47);
            this.btnAdquirirDados.Name = "btnAdquirirDados";
            this.btnAdquirirDados.Size = new System.Drawing.Size(88, 23);
            this.btnAdquirirDados.TabIndex = 18;
            this.btnAdquirirDados.Text = "Adquirir";
            this.btnAdquirirDados.Click += new System.EventHandler(this.btnLeituraCom_click);
            // 
            // btnAbrirConexao
            // 
            this.btnAbrirConexao.Location = new System.Drawing.Point(164, 22);
            this.btnAbrirConexao.Name = "btnAbrirConexao";
            this.btnAbrirConexao.Size = new System.Drawing.Size(88, 23);
            this.btnAbrirConexao.TabIndex = 18;
            this.btnAbrirConexao.Text = "Abrir Conexão";
            this.btnAbrirConexao.Click += new System.EventHandler(this.btnAbrirConexao_click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.labelControl1);
            this.groupBox2.Controls.Add(this.trkVelocidade);
            this.groupBox2.Controls.Add(this.labelControl3);
            this.groupBox2.Controls.Add(this.labelControl2);
            this.groupBox2.Controls.Add(this.cmbVozes);
            this.groupBox2.Controls.Add(this.cmbIdioma);
            this.groupBox2.Controls.Add(this.btnSintetizar);
            this.groupBox2.Controls.Add(this.btnOuvir);
            this.groupBox2.Location = new System.Drawing.Point(55, 421);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(298, 160);
            this.groupBox2.TabIndex = 62;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Áudio:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(9, 17);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(55, 13);
            this.labelControl1.TabIndex = 69;
            this.labelControl1.Text = "Velocidade:";
            // 
            // trkVelocidade
            // 
            this.trkVelocidade.Location = new System.Drawing.Point(0, 35);
            this.trkVelocidade.Maximum = 100;
            this.trkVelocidade.Minimum = 1;
            this.trkVelocidade.Name = "trkVelocidade";
            this.trkVelocidade.Size = new System.Drawing.Size(265, 45);
            this.trkVelocidade.TabIndex = 68;
            this.trkVelocidade.TickFrequency = 10;
            this.trkVelocidade.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trkVelocidade.Value = 50;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(145, 90);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(21, 13);
            this.labelControl3.TabIndex = 67;
            this.labelControl3.Text = "Voz:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(7, 89);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(36, 13);
            this.labelControl2.TabIndex = 67;
            this.labelControl2.Text = "Idioma:";
            // 
            // cmbVozes
            // 
            this.cmbVozes.AutoCompleteCustomSource.AddRange(new string[] {
            "N",
            "S"});
            this.cmbVozes.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbVozes.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbVozes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVozes.FormattingEnabled = true;
            this.cmbVozes.Location = new System.Drawing.Point(173, 87);
            this.cmbVozes.Name = "cmbVozes";
            this.cmbVozes.Size = new System.Drawing.Size(96, 21);
            this.cmbVozes.TabIndex = 10;
            // 
            // cmbIdioma
            // 
            this.cmbIdioma.AutoCompleteCustomSource.AddRange(new string[] {
            "N",
            "S"});
            this.cmbIdioma.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbIdioma.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbIdioma.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIdioma.FormattingEnabled = true;
            this.cmbIdioma.Location = new System.Drawing.Point(49, 86);
            this.cmbIdioma.Name = "cmbIdioma";
            this.cmbIdioma.Size = new System.Drawing.Size(88, 21);
            this.cmbIdioma.TabIndex = 10;
            this.cmbIdioma.SelectedValueChanged += new System.EventHandler(this.cmbIdioma_SelectedValueChanged);
            // 
            // prgbArquivoAudio
            // 
            this.prgbArquivoAudio.Location = new System.Drawing.Point(247, 384);
            this.prgbArquivoAudio.Name = "prgbArquivoAudio";
            this.prgbArquivoAudio.Size = new System.Drawing.Size(147, 23);
            this.prgbArquivoAudio.Step = 1;
            this.prgbArquivoAudio.TabIndex = 67;
            this.prgbArquivoAudio.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.wMediaPlayer);
            this.panel1.Controls.Add(this.lblProjeto);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.prgbArquivoAudio);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.lblNmProjeto);
            this.panel1.Controls.Add(this.lblAviso);
            this.panel1.Controls.Add(this.lblRoteiro);
            this.panel1.Controls.Add(this.cmbLongitudeHemisferio);
            this.panel1.Controls.Add(this.lblNmRoteiro);
            this.panel1.Controls.Add(this.lblLongitudeAngulo);
            this.panel1.Controls.Add(this.lblOrdem);
            this.panel1.Controls.Add(this.txtLongitudeFracao);
            this.panel1.Controls.Add(this.txtNrOrdem);
            this.panel1.Controls.Add(this.lblLongitudeFracao);
            this.panel1.Controls.Add(this.lblMensagem);
            this.panel1.Controls.Add(this.txtLongitudeSegundos);
            this.panel1.Controls.Add(this.txtDsMensagem);
            this.panel1.Controls.Add(this.lblLongitudeSegundos);
            this.panel1.Controls.Add(this.lblMensagemAudio);
            this.panel1.Controls.Add(this.txtLongitudeMinutos);
            this.panel1.Controls.Add(this.txtDsMensagemAudio);
            this.panel1.Controls.Add(this.lblLongitudeMinutos);
            this.panel1.Controls.Add(this.lblArquivoAudio);
            this.panel1.Controls.Add(this.txtLongitudeGraus);
            this.panel1.Controls.Add(this.txtVlArquivoAudio);
            this.panel1.Controls.Add(this.lblLongitudeGraus);
            this.panel1.Controls.Add(this.btnProcurar);
            this.panel1.Controls.Add(this.lblSeparadorLongitude);
            this.panel1.Controls.Add(this.lblLatitude);
            this.panel1.Controls.Add(this.lblLongitude);
            this.panel1.Controls.Add(this.lblSeparadorLatitude);
            this.panel1.Controls.Add(this.cmbLatitudeHemisferio);
            this.panel1.Controls.Add(this.lblLatitudeGraus);
            this.panel1.Controls.Add(this.lblDirecao);
            this.panel1.Controls.Add(this.txtLatitudeGraus);
            this.panel1.Controls.Add(this.lblLatitudeAngulo);
            this.panel1.Controls.Add(this.lblLatitudeMinutos);
            this.panel1.Controls.Add(this.txtDirecao);
            this.panel1.Controls.Add(this.txtLatitudeMinutos);
            this.panel1.Controls.Add(this.txtLatitudeFracao);
            this.panel1.Controls.Add(this.lblLatitudeSegundos);
            this.panel1.Controls.Add(this.lblLatitudeFracao);
            this.panel1.Controls.Add(this.txtLatitudeSegundos);
            this.panel1.Location = new System.Drawing.Point(0, 63);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(425, 636);
            this.panel1.TabIndex = 72;
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Location = new System.Drawing.Point(7, 75);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(394, 2);
            this.label4.TabIndex = 71;
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Location = new System.Drawing.Point(7, 593);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(394, 2);
            this.label3.TabIndex = 70;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Location = new System.Drawing.Point(7, 414);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(394, 2);
            this.label2.TabIndex = 69;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(7, 283);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(394, 2);
            this.label1.TabIndex = 68;
            // 
            // pnlBrowser
            // 
            this.pnlBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBrowser.Location = new System.Drawing.Point(424, 58);
            this.pnlBrowser.Name = "pnlBrowser";
            this.pnlBrowser.Size = new System.Drawing.Size(928, 641);
            this.pnlBrowser.TabIndex = 77;
            // 
            // FrmParadaCadastro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1352, 729);
            this.Controls.Add(this.pnlBrowser);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmParadaCadastro";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cadastro de Paradas";
            this.Load += new System.EventHandler(this.FrmParadaCadastro_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManagerParada)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNrOrdem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDsMensagem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDsMensagemAudio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVlArquivoAudio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wMediaPlayer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLatitudeGraus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLatitudeMinutos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLatitudeFracao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLatitudeSegundos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLongitudeFracao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLongitudeSegundos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLongitudeMinutos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLongitudeGraus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDirecao.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkVelocidade)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.BarManager barManagerParada;
        private DevExpress.XtraBars.Bar barraTitulo;
        private DevExpress.XtraBars.BarButtonItem barButtonItemTitulo;
        private DevExpress.XtraBars.BarStaticItem barStaticItemTitulo;
        private DevExpress.XtraBars.Bar barraStatus;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSimular;
        private DevExpress.XtraBars.BarButtonItem barButtonItemOk;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCancelar;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.LabelControl lblNmRoteiro;
        private DevExpress.XtraEditors.LabelControl lblRoteiro;
        private DevExpress.XtraEditors.LabelControl lblNmProjeto;
        private DevExpress.XtraEditors.LabelControl lblProjeto;
        private DevExpress.XtraEditors.LabelControl lblOrdem;
        private DevExpress.XtraEditors.TextEdit txtNrOrdem;
        private DevExpress.XtraEditors.TextEdit txtDsMensagem;
        private DevExpress.XtraEditors.LabelControl lblMensagem;
        private DevExpress.XtraEditors.SimpleButton btnProcurar;
        /// <summary>
        /// Disabled for typing; the code uses it both for the audio file path and for status texts
        /// during synthesis.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtVlArquivoAudio;
        private DevExpress.XtraEditors.LabelControl lblArquivoAudio;
        private DevExpress.XtraEditors.SimpleButton btnOuvir;
        private DevExpress.XtraEditors.SimpleButton btnSintetizar;
        private DevExpress.XtraEditors.TextEdit txtDsMensagemAudio;
        private DevExpress.XtraEditors.LabelControl lblMensagemAudio;
        /// <summary>
        /// Hidden player; btnOuvir_Click plays by setting its URL, and RequisitarAudioLoquendo
        /// closes it before a new request.
        /// </summary>
        private AxWMPLib.AxWindowsMediaPlayer wMediaPlayer;
        private DevExpress.XtraEditors.LabelControl lblLatitudeGraus;
        private System.Windows.Forms.Label lblSeparadorLatitude;
        private DevExpress.XtraEditors.LabelControl lblLatitude;
        private DevExpress.XtraEditors.TextEdit txtLatitudeGraus;
        private DevExpress.XtraEditors.TextEdit txtLatitudeFracao;
        private DevExpress.XtraEditors.LabelControl lblLatitudeFracao;
        private DevExpress.XtraEditors.TextEdit txtLatitudeSegundos;
        private DevExpress.XtraEditors.LabelControl lblLatitudeSegundos;
        private DevExpress.XtraEditors.TextEdit txtLatitudeMinutos;
        private DevExpress.XtraEditors.LabelControl lblLatitudeMinutos;
        private DevExpress.XtraEditors.LabelControl lblLatitudeAngulo;
        private System.Windows.Forms.ComboBox cmbLatitudeHemisferio;
        private System.Windows.Forms.ComboBox cmbLongitudeHemisferio;
        private DevExpress.XtraEditors.LabelControl lblLongitudeAngulo;
        private DevExpress.XtraEditors.TextEdit txtLongitudeFracao;
        private DevExpress.XtraEditors.LabelControl lblLongitudeFracao;
        private DevExpress.XtraEditors.TextEdit txtLongitudeSegundos;
        private DevExpress.XtraEditors.LabelControl lblLongitudeSegundos;
        private DevExpress.XtraEditors.TextEdit txtLongitudeMinutos;
        private DevExpress.XtraEditors.LabelControl lblLongitudeMinutos;
        private DevExpress.XtraEditors.TextEdit txtLongitudeGraus;
        private DevExpress.XtraEditors.LabelControl lblLongitudeGraus;
        private System.Windows.Forms.Label lblSeparadorLongitude;
        private DevExpress.XtraEditors.LabelControl lblLongitude;
        private System.Windows.Forms.Label lblAviso;
        private DevExpress.XtraEditors.LabelControl lblDirecao;
        private DevExpress.XtraEditors.TextEdit txtDirecao;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.LabelControl lblBaudRate;
        private DevExpress.XtraEditors.LabelControl lblPortaCom;
        private System.Windows.Forms.ComboBox cmbPortasCOM;
        private System.Windows.Forms.ComboBox cmbBaudRate;
        private DevExpress.XtraEditors.SimpleButton btnAbrirConexao;
        /// <summary>
        /// Starts disabled in the designer and is enabled by SetText on a valid GPRMC fix;
        /// timer1_Tick disables it again on timeout.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnAdquirirDados;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Speed sent to the speech server, ranging from 1 to 100 with 50 as the starting value.
        /// </summary>
        private System.Windows.Forms.TrackBar trkVelocidade;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.ComboBox cmbIdioma;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private System.Windows.Forms.ComboBox cmbVozes;
        private System.Windows.Forms.ProgressBar prgbArquivoAudio;
        /// <summary>
        /// Enabled in the designer and left at the default interval, so it ticks for the form's
        /// whole lifetime whether or not a GPS port is open.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Container for the Gecko map browser, which the constructor sizes to fill it and anchors
        /// on all sides.
        /// </summary>
        private System.Windows.Forms.Panel pnlBrowser;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
    }
}
