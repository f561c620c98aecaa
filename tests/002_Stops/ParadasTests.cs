using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DradaDor;
using DradaDor.GPS;
using DradaDor.Maps;
using Gecko;
using GpsReceiver;
using Solrora.Brirobex.DTL;
using SpeechServer;
using Tests.Data;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Tests.Stops
{
    /// <summary>
    /// The stops module (FrmParadaLista, FrmParadaCadastro, FrmMapVisualizar) on a fresh database
    /// with one project and its route 1, under the comma-decimal culture the program's coordinate
    /// code is written for. The GPS receiver and the speech server are the stand-ins; the forms keep
    /// their files (MP3, vars, the map page) beside the program, here the test runner.
    /// </summary>
    public class ParadasTests : BancoTeste, IDisposable
    {
        private const string Gps = "/dev/ttyUSB90";
        private static readonly FieldInfo Sessao = typeof(Gerenciador).GetField("_sessaoItinerario", BindingFlags.NonPublic | BindingFlags.Static);
        private readonly CultureInfo _cultura = Thread.CurrentThread.CurrentCulture;
        private readonly int _roteiro;
        private Exception _erro;

        public ParadasTests()
        {
            Sessao.SetValue(null, Negocio);
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            Tradutor.CarregarTraducao();
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "MP3"));
            var painel = new AdPainel { NmPainel = "ITI 16x160", NrLinhas = 16, NrColunas = 160 };
            Negocio.Painel.Incluir(painel);
            var projeto = new ItProjeto { NmProjeto = "Linha 10" };
            Negocio.Projeto.Incluir(projeto, new ItConfiguracaoLista { new ItConfiguracao { IdConfiguracao = 1, IdPainel = painel.IdPainel.Value, NmLocalizacao = "Frontal", DsCorPonto = "Amarelo" } });
            var roteiro = new ItRoteiro { IdProjeto = projeto.IdProjeto.Value, NmRoteiro = "Centro", FgModo = "N" };
            Negocio.Roteiro.Incluir(roteiro);
            _roteiro = roteiro.IdRoteiro.Value;
        }

        void IDisposable.Dispose()
        {
            Thread.CurrentThread.CurrentCulture = _cultura;
            Sessao.SetValue(null, null);
            Directory.Delete(Path.Combine(Application.StartupPath, "MP3"), true);
            File.Delete(Path.Combine(Application.StartupPath, "vars"));
            File.Delete(Map.RetornarNomeArquivo);
            Dispose();
        }

        private static IEnumerable<Control> Controles(Control pai)
        {
            return pai.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controles(c)));
        }

        private static Control C(Form form, string nome)
        {
            return form.Controls.Find(nome, true).Single();
        }

        private static string[] Textos(Form form, params string[] nomes)
        {
            return nomes.Select(n => C(form, n).Text).ToArray();
        }

        private static ToolStripItem Botao(Form form, string nome)
        {
            return Controles(form).OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).Single(i => (i.Tag as BarItem)?.Name == nome);
        }

        private static void Esperar(Func<bool> pronto)
        {
            for (DateTime limite = DateTime.UtcNow.AddSeconds(30); !pronto(); Thread.Sleep(20))
            {
                if (DateTime.UtcNow > limite)
                    throw new TimeoutException();
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Runs <paramref name="acao"/> inside the modal loop of the first visible form of type T (that
        /// fits) of this thread once it shows; a failure closes that form and is thrown by Clicar.
        /// </summary>
        private void QuandoAbrir<T>(Action<T> acao, Func<T, bool> qual = null) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && !f.InvokeRequired && (qual == null || qual(f)));
                if (form == null)
                    return;
                timer.Dispose();
                SynchronizationContext contexto = SynchronizationContext.Current;
                try
                {
                    SynchronizationContext.SetSynchronizationContext(new ContextoJanela(form));
                    acao(form);
                }
                catch (Exception ex)
                {
                    _erro = _erro ?? ex;
                    form.Close();
                }
                finally
                {
                    SynchronizationContext.SetSynchronizationContext(contexto);
                }
            };
            timer.Start();
        }

        private static Button BotaoDe(Form form, string texto)
        {
            return Controles(form).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == texto);
        }

        /// <summary>
        /// Answers the next message box with <paramref name="botao"/>; Mono's message box is a form
        /// that keeps its text in a field of its own.
        /// </summary>
        private void Responder(string botao, Action<string> texto = null)
        {
            QuandoAbrir<Form>(caixa =>
            {
                texto?.Invoke(string.Join(" ", caixa.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(caixa))));
                BotaoDe(caixa, botao).PerformClick();
            }, f => BotaoDe(f, botao) != null);
        }

        /// <summary>Answers the next file dialog with <paramref name="arquivo"/>.</summary>
        private void EscolherArquivo(string arquivo)
        {
            QuandoAbrir<Form>(dialogo =>
            {
                Controles(dialogo).OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = arquivo;
                BotaoDe(dialogo, "Open").PerformClick();
            }, f => BotaoDe(f, "Open") != null);
        }

        /// <summary>
        /// Clicks a button of the list; what this thread still has open after a minute but the list is
        /// closed, so a broken dialog fails instead of hanging.
        /// </summary>
        private void Clicar(Form lista, string botao)
        {
            using (var limite = new Timer { Interval = 60000 })
            {
                limite.Tick += (s, e) =>
                {
                    _erro = _erro ?? new TimeoutException(botao);
                    Application.OpenForms.Cast<Form>().Where(f => f != lista && !f.InvokeRequired).ToList().ForEach(f => f.Close());
                };
                limite.Start();
                Botao(lista, botao).PerformClick();
            }
            if (_erro != null)
                throw _erro;
        }

        /// <summary>
        /// Posts back to the window's thread, as the program's one thread does (the speech download's
        /// end is posted so); Mono's WindowsFormsSynchronizationContext posts to the first thread that
        /// made one, which may be another test's here.
        /// </summary>
        private sealed class ContextoJanela : SynchronizationContext
        {
            private readonly Control _janela;

            public ContextoJanela(Control janela)
            {
                _janela = janela;
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                _janela.BeginInvoke(d, state);
            }
        }

        private static FrmParadaLista AbrirLista()
        {
            var lista = new FrmParadaLista();
            lista.Show();
            Application.DoEvents();
            return lista;
        }

        private static string[] Linhas(Form lista)
        {
            var grade = (GridView)((GridControl)C(lista, "gcParada")).MainView;
            return Enumerable.Range(0, grade.RowCount).Select(i => grade.GetRowCellValue(i, "NrOrdem") + " " + grade.GetRowCellValue(i, "DsMensagem")).ToArray();
        }

        /// <summary>Opens the port the receiver is on, waits for its fix and takes it into the form.</summary>
        private static void LerGps(Form cadastro)
        {
            ((ComboBox)C(cadastro, "cmbPortasCOM")).SelectedItem = Gps;
            ((Button)C(cadastro, "btnAbrirConexao")).PerformClick();
            var adquirir = (Button)C(cadastro, "btnAdquirirDados");
            Esperar(() => adquirir.Enabled);
            adquirir.PerformClick();
        }

        private static Coordenada[] Posicao(ItParada parada)
        {
            DradaDor.GPS.Parada lida = DradaDor.GPS.Parada.RetornarPeloXml(parada.DsLocalizacao, parada.IdRoteiro, parada.NrOrdem, parada.DsMensagem);
            return new[] { lida.Latitude, lida.Longitude };
        }

        /// <summary>A stop as the stop form saves it, at 29°mm'ss"S 51°10'00"W.</summary>
        private void NovaParada(int ordem, string mensagem, int minutos, int segundos)
        {
            string local = string.Format("<Parada><Livre1></Livre1><Latitude><Graus>29</Graus><Minutos>{0}</Minutos><Segundos>{1}</Segundos><Fracao>0</Fracao><Hemisferio>S</Hemisferio></Latitude>" +
                                         "<Longitude><Graus>51</Graus><Minutos>10</Minutos><Segundos>0</Segundos><Fracao>0</Fracao><Hemisferio>W</Hemisferio></Longitude><Direcao>90</Direcao><Deslocamento></Deslocamento><Modo></Modo><Livre2></Livre2></Parada>", minutos, segundos);
            Negocio.Parada.Incluir(new ItParada { IdRoteiro = _roteiro, NrOrdem = ordem, DsMensagem = mensagem, DsMensagemAudio = mensagem, VlArquivoAudio = "Arquivo não encontrado", DsLocalizacao = local, DsIdioma = "POR" }, false);
        }

        /// <summary>
        /// A device export: C&lt;control number&gt;.PNT (a 144-byte header, then 36-byte stop records of
        /// route 1) in a folder of its own, with route 1's text file "P&lt;stop&gt;;&lt;message&gt;" when given.
        /// </summary>
        private static string ArquivoPnt(string nome, string textoRoteiro)
        {
            string pasta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(pasta);
            var bytes = new List<byte>(Encoding.ASCII.GetBytes("LINHA 10".PadRight(40, '\0'))) { 1, 0 };
            bytes.AddRange(new byte[102]);
            foreach (byte[] registro in new[] { new byte[] { 2, 29, 10, 30, 3, (byte)'S', 51, 9, 40, 25, (byte)'W' }, new byte[] { 5, 30, 0, 0, 0, (byte)'S', 52, 0, 0, 0, (byte)'W' } })
                bytes.AddRange(new byte[] { 0, 1, 0, registro[0], 0, 0 }.Concat(new byte[10]).Concat(registro.Skip(1)).Concat(new byte[] { 0x21, 0 }).Concat(new byte[8]));
            File.WriteAllBytes(Path.Combine(pasta, nome), bytes.ToArray());
            if (textoRoteiro != null)
                File.WriteAllText(Path.Combine(pasta, "ROT1.txt"), textoRoteiro);
            return Path.Combine(pasta, nome);
        }

        [Fact]
        public void AStopIsAddedWithItsPositionFromTheGpsReceiverAndItsAudioSpokenByTheSpeechServer()
        {
            // The program's setting, from its configuration beside it, handed to the test host's
            // (where System.Web, once used, hides the host's own).
            string servidor = ConfigurationManager.OpenExeConfiguration(typeof(FrmParadaCadastro).Assembly.Location).AppSettings.Settings["EnderecoServidorLoquendo"].Value;
            ConfigurationManager.AppSettings["EnderecoServidorLoquendo"] = servidor;
            using (new ReceptorGps(Gps, -29.168, -51.179, 270))
            using (new ServidorFala(servidor))
            using (FrmParadaLista lista = AbrirLista())
            {
                QuandoAbrir<FrmParadaCadastro>(cadastro =>
                {
                    LerGps(cadastro);
                    Assert.Equal(new[] { "29", "10", "S", "051", "10", "W", "270" }, Textos(cadastro, "txtLatitudeGraus", "txtLatitudeMinutos", "cmbLatitudeHemisferio", "txtLongitudeGraus", "txtLongitudeMinutos", "cmbLongitudeHemisferio", "txtDirecao"));
                    C(cadastro, "txtDsMensagem").Text = "Rodoviaria";
                    C(cadastro, "txtDsMensagemAudio").Text = "Rodoviaria";
                    ((Button)C(cadastro, "btnSintetizar")).PerformClick();
                    Esperar(() => C(cadastro, "txtVlArquivoAudio").Text.EndsWith("Rodoviaria.mp3"));
                    Botao(cadastro, "barButtonItemOk").PerformClick();
                    Assert.Equal("2", C(cadastro, "txtNrOrdem").Text);
                    Botao(cadastro, "barButtonItemCancelar").PerformClick();
                });
                Clicar(lista, "barButtonParadaIncluir");
                Assert.Equal(new[] { "1 Rodoviaria" }, Linhas(lista));
            }

            ItParada parada = Negocio.Parada.BuscarParadasPorRoteiro(_roteiro).Single();
            Assert.Equal(new[] { -29.168, -51.179 }, Posicao(parada).Select(c => Math.Round((double)c.CoordenadaDecimal, 3)));
            Assert.Contains("<Direcao>270</Direcao>", parada.DsLocalizacao);
            byte[] audio = File.ReadAllBytes(parada.VlArquivoAudio);
            Assert.True(audio.Length > 1000 && audio[0] == 0xFF && (audio[1] & 0xE0) == 0xE0, "an MPEG audio stream");
        }

        [Fact]
        public void TheStopsOfAGpsFileLandOnTheRouteWithTheirNumbersMessagesAndPositions()
        {
            string arquivo = ArquivoPnt("C1.PNT", "P2;Praca Central\nP5;Hospital\n");
            using (FrmParadaLista lista = AbrirLista())
            {
                EscolherArquivo(arquivo);
                Clicar(lista, "barButtonParadaDadosGPS");
                Assert.Equal(new[] { "2 Praca Central", "5 Hospital" }, Linhas(lista));
            }
            Directory.Delete(Path.GetDirectoryName(arquivo), true);

            ItParada parada = Negocio.Parada.BuscarParadasPorRoteiro(_roteiro)[0];
            Assert.Equal("Praca Central", parada.DsMensagemAudio);
            Assert.Equal(new[] { "29 10 30 3 Sul", "51 9 40 25 Oeste" }, Posicao(parada).Select(c => string.Join(" ", c.Graus, c.Minutos, c.Segundos, c.FracaoSegundos, c.Hemisferio)));
            // The fraction is in hundredths: 30.03 seconds.
            Assert.Equal(new[] { -29.175008m, -51.161181m }, Posicao(parada).Select(c => c.CoordenadaDecimal));
        }

        [Fact]
        public void TheMapViewPlotsTheRoutesStopsInOrderCentredOnTheMiddleOne()
        {
            NovaParada(1, "Rodoviaria", 10, 0);
            NovaParada(2, "Praca Central", 11, 0);
            NovaParada(3, "Hospital", 12, 0);
            string endereco = null;
            using (FrmParadaLista lista = AbrirLista())
            {
                QuandoAbrir<FrmMapVisualizar>(mapa =>
                {
                    endereco = Controles(mapa).OfType<GeckoWebBrowser>().Single().Text;
                    mapa.Close();
                });
                Clicar(lista, "barButtonParadaVisualizarMapa");
            }

            Assert.EndsWith("TemplateMap.htm", endereco);
            string pagina = File.ReadAllText(Map.RetornarNomeArquivo);
            Assert.Equal(new[] { "-29.166667", "-29.183333", "-29.2" }, Regex.Matches(pagina, @"lat = (\S+);").Cast<Match>().Select(m => m.Groups[1].Value));
            Assert.Contains("Parada: 3<br>Mensagem: Hospital", pagina);
            Assert.Contains("google.maps.LatLng(-29.183333, -51.166667)", pagina);
        }

        [Fact]
        public void AGpsFileOfAnotherRouteOrWithoutItsRouteTextIsRefusedAsInvalid()
        {
            string outraRota = ArquivoPnt("C2.PNT", "P2;Praca Central\n");
            string mensagem = null;
            using (FrmParadaLista lista = AbrirLista())
            {
                EscolherArquivo(outraRota);
                Responder("OK", texto => mensagem = texto);
                Clicar(lista, "barButtonParadaDadosGPS");
            }
            Assert.Contains("Arquivo invalido", mensagem);
            Assert.Empty(Negocio.Parada.BuscarParadasPorRoteiro(_roteiro));

            string semTexto = ArquivoPnt("C1.PNT", null);
            Exception erro = Record.Exception(() => BuilderProjetoGps.RetornarPeloArquivoBinario(semTexto, 1));
            Assert.Equal("ArquivoInvalidoException", erro?.GetType().Name);
            Directory.Delete(Path.GetDirectoryName(outraRota), true);
            Directory.Delete(Path.GetDirectoryName(semTexto), true);
        }

        [Fact]
        public void AFixInTheNorthAndEastKeepsItsHemispheresAndPositiveDegrees()
        {
            using (new ReceptorGps(Gps, 48.8585, 2.2945, 45))
            using (FrmParadaLista lista = AbrirLista())
            {
                QuandoAbrir<FrmParadaCadastro>(cadastro =>
                {
                    LerGps(cadastro);
                    Assert.Equal(new[] { "48", "51", "N", "002", "17", "E", "45" }, Textos(cadastro, "txtLatitudeGraus", "txtLatitudeMinutos", "cmbLatitudeHemisferio", "txtLongitudeGraus", "txtLongitudeMinutos", "cmbLongitudeHemisferio", "txtDirecao"));
                    C(cadastro, "txtDsMensagem").Text = "Torre";
                    // Minutes cleared, then out of range: the save is refused and the typed stop stays.
                    C(cadastro, "txtLatitudeMinutos").Text = "";
                    C(cadastro, "txtLatitudeMinutos").Text = "75";
                    Botao(cadastro, "barButtonItemOk").PerformClick();
                    Assert.Equal("Torre", C(cadastro, "txtDsMensagem").Text);
                    C(cadastro, "txtLatitudeMinutos").Text = "51";
                    Botao(cadastro, "barButtonItemOk").PerformClick();
                    Botao(cadastro, "barButtonItemCancelar").PerformClick();
                });
                Clicar(lista, "barButtonParadaIncluir");
            }
            Assert.Equal(new[] { 48.8585, 2.2945 }, Posicao(Negocio.Parada.BuscarParadasPorRoteiro(_roteiro).Single()).Select(c => Math.Round((double)c.CoordenadaDecimal, 4)));
        }

        [Fact]
        public void AStopMovedToTheFrontShiftsTheOthersAndADeletedOneLeavesNoGap()
        {
            NovaParada(1, "Rodoviaria", 10, 0);
            NovaParada(2, "Praca Central", 11, 0);
            NovaParada(3, "Hospital", 12, 0);
            using (FrmParadaLista lista = AbrirLista())
            {
                ((GridView)((GridControl)C(lista, "gcParada")).MainView).FocusedRowHandle = 2;
                QuandoAbrir<FrmParadaCadastro>(cadastro =>
                {
                    C(cadastro, "txtNrOrdem").Text = "1";
                    // A click on the map page: the point and the direction from the click before it.
                    Controles(cadastro).OfType<GeckoWebBrowser>().Single().PostMessage("JsMessage", "message=coords&lat=-29.188097&long=-51.178252&direction=135");
                    Assert.Equal(new[] { "29", "11", "17", "14", "S", "51", "10", "41", "70", "W", "135" },
                                 Textos(cadastro, "txtLatitudeGraus", "txtLatitudeMinutos", "txtLatitudeSegundos", "txtLatitudeFracao", "cmbLatitudeHemisferio",
                                        "txtLongitudeGraus", "txtLongitudeMinutos", "txtLongitudeSegundos", "txtLongitudeFracao", "cmbLongitudeHemisferio", "txtDirecao"));
                    Botao(cadastro, "barButtonItemOk").PerformClick();
                });
                Clicar(lista, "barButtonParadaEditar");
                Assert.Equal(new[] { "1 Hospital", "2 Rodoviaria", "3 Praca Central" }, Linhas(lista));

                ((GridView)((GridControl)C(lista, "gcParada")).MainView).FocusedRowHandle = 1;
                Responder("Yes");
                Clicar(lista, "barButtonParadaExcluir");
                Assert.Equal(new[] { "1 Hospital", "2 Praca Central" }, Linhas(lista));
            }
            Assert.Equal(new[] { -29.188, -51.178 }, Posicao(Negocio.Parada.BuscarParadasPorRoteiro(_roteiro)[0]).Select(c => Math.Round((double)c.CoordenadaDecimal, 3)));
        }
    }
}
