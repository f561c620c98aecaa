using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CardRecorder;
using DevExpress.XtraBars;
using DradaDor;
using DradaDor.Arquivo;
using Solrora.Brirobex.DTL;
using Tests.Data;
using Xunit;

namespace Tests.Files
{
    /// <summary>
    /// The file form (FrmArquivo) as the main window opens it: the panel files
    /// generated into a folder, and a project transferred to the card recorder's stand-in on
    /// /dev/ttyUSB91. Gerenciador's session is pointed at the test's fresh database; the working
    /// folder, where the program leaves isiconv_log.log, is the test's own.
    /// </summary>
    public class ArquivoTests : BancoTeste, IDisposable
    {
        private static readonly FieldInfo Sessao = typeof(Gerenciador).GetField("_sessaoItinerario", BindingFlags.NonPublic | BindingFlags.Static);
        private const string Localizacao = "<Parada><Livre1></Livre1><Latitude><Graus>29</Graus><Minutos>11</Minutos><Segundos>17</Segundos><Fracao>15</Fracao><Hemisferio>S</Hemisferio></Latitude>" +
                                           "<Longitude><Graus>51</Graus><Minutos>10</Minutos><Segundos>41</Segundos><Fracao>70</Fracao><Hemisferio>W</Hemisferio></Longitude><Direcao>270</Direcao></Parada>";

        private readonly string _pasta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        private readonly string _pastaAnterior = Environment.CurrentDirectory;

        public ArquivoTests()
        {
            Sessao.SetValue(null, Negocio);
            Tradutor.CarregarTraducao();
            Directory.CreateDirectory(_pasta);
            Environment.CurrentDirectory = _pasta;
        }

        void IDisposable.Dispose()
        {
            Environment.CurrentDirectory = _pastaAnterior;
            Directory.Delete(_pasta, true);
            Sessao.SetValue(null, null);
            Dispose();
        }

        /// <summary>
        /// A project on a 16x96 panel, prefix 3 in another colour than the dots, with a normal and
        /// an extra (M) route, each with two messages whose screens hold the protocol's framing
        /// bytes, and a stop with its position and an audio file.
        /// </summary>
        private ItProjeto NovoProjeto(int configuracoes = 1)
        {
            var painel = new AdPainel { NmPainel = "Frontal 16x96", NrLinhas = 16, NrColunas = 96 };
            Negocio.Painel.Incluir(painel);
            var lista = new ItConfiguracaoLista();
            for (int i = 1; i <= configuracoes; i++)
                lista.Add(new ItConfiguracao { IdConfiguracao = i, IdPainel = painel.IdPainel.Value, NmLocalizacao = "Frontal", NrPrefixo = 3, DsCorPonto = "Amarelo", DsCorPrefixo = "Verde" });
            var projeto = new ItProjeto { NmProjeto = "Linha 10 Centro" };
            Negocio.Projeto.Incluir(projeto, lista);

            string audio = Path.Combine(_pasta, "terminal.mp3");
            File.WriteAllBytes(audio, new byte[] { 0xFF, 0xFB, 0x90 });
            foreach (string modo in new[] { "N", "M" })
            {
                var roteiro = new ItRoteiro { IdProjeto = projeto.IdProjeto.Value, NmRoteiro = "Roteiro " + modo, FgModo = modo, FgPrefixoEstatico = true };
                Negocio.Roteiro.Incluir(roteiro);
                for (int m = 1; m <= 2; m++)
                    Negocio.Mensagem.GravarMensagem(new ItMensagem { IdMensagem = m, IdRoteiro = roteiro.IdRoteiro.Value, IdConfiguracao = 1, NrEfeito = 2, NrTempoEfeito = 5, NrTempoPermanencia = 1.5, FgTipo = "N", XmlObjeto = "<Tela></Tela>", NrScroll = 20, BytesTela = Enumerable.Range(0, 40).Select(b => (byte)(b * m)).ToArray(), FgInvertido = "N", FgPrefixoInvertido = "N", FgPrefixo = "S" });
                Negocio.Parada.Incluir(new ItParada { IdRoteiro = roteiro.IdRoteiro.Value, NrOrdem = 1, DsMensagem = "Terminal", DsLocalizacao = Localizacao, DsDirecao = new byte[0], DsIdioma = "POR", VlArquivoAudio = audio }, true);
            }
            return projeto;
        }

        private static int Numero(byte[] bytes, int posicao, int tamanho)
        {
            return bytes.Skip(posicao).Take(tamanho).Aggregate(0, (valor, b) => valor << 8 | b);
        }

        /// <summary>
        /// The file form shown with its projects loaded (all ticked), <paramref name="acao"/> run on
        /// it; the caption and text of the message box it shows, closed at once. Anything still
        /// open after 30 s is closed, so a hang fails instead.
        /// </summary>
        private static string[] Mensagem(Action<FrmArquivo> acao)
        {
            string[] mensagem = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form caixa = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
                if (caixa == null)
                    return;
                timer.Dispose();
                mensagem = new[] { caixa.Text, (string)caixa.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(caixa) };
                caixa.Close();
            };
            using (var limite = new Timer { Interval = 30000 })
            using (var form = new FrmArquivo())
            using (timer)
            {
                limite.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f != form).ToList().ForEach(f => f.Close());
                limite.Start();
                timer.Start();
                form.Show();
                acao(form);
            }
            return mensagem;
        }

        private static void Gerar(FrmArquivo form, string pasta)
        {
            typeof(FrmArquivo).GetMethod("GerarArquivo", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { pasta });
        }

        private static void Transferir(FrmArquivo form)
        {
            Func<Control, IEnumerable<Control>> controles = null;
            controles = pai => pai.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(controles(c)));
            controles(form).OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>())
                .Single(i => (i.Tag as BarItem)?.Name == "barButtonItemTransferir").PerformClick();
        }

        [Fact]
        public void AProjectIsGeneratedIntoTheFolderChosenAndItsInvHeaderReadsBackWithItsCheck()
        {
            NovoProjeto();
            Assert.Equal(new[] { "Aviso", "Arquivos gerados com sucesso!" }, Mensagem(form => Gerar(form, _pasta)));

            byte[] inv = File.ReadAllBytes(Path.Combine(_pasta, "Brirobex", "00001", "01.inv"));
            Assert.Equal(new[] { 1, 1, 3, 0, 0, 16, 96 }, new[] { inv[0], Numero(inv, 1, 2), inv[3], inv[4], inv[5], inv[6], inv[7] });
            Assert.Equal("Linha 10 Centro", Encoding.GetEncoding("iso-8859-1").GetString(inv, 8, 40).TrimEnd('\0'));
            Assert.Equal(inv.Length - 4, Numero(inv, 48, 3));
            Assert.Equal(3, inv[51]);
            Assert.Equal(new[] { 1, 1 }, new[] { Numero(inv, 150, 3), Numero(inv, 153, 3) });

            // The pointer tables: the normal route, then the extra one, each record 53 bytes and a
            // slot per message, each message 17 bytes and its 40 bytes of screen.
            int roteiro = Numero(inv, 156, 3), extra = Numero(inv, 159, 3);
            Assert.Equal(new[] { 162, 162 + 59 + 2 * 57 }, new[] { roteiro, extra });
            Assert.Equal("Roteiro N", Encoding.ASCII.GetString(inv, roteiro, 40).TrimEnd('\0'));
            Assert.Equal(new byte[] { 0, 2, 0, 3 }, new[] { inv[roteiro + 40], inv[roteiro + 41], inv[roteiro + 42], inv[roteiro + 43] });
            Assert.Equal(new byte[] { 1, 2, 0, 3 }, new[] { inv[extra + 40], inv[extra + 41], inv[extra + 42], inv[extra + 43] });
            int tela = Numero(inv, roteiro + 56, 3);
            Assert.Equal(new[] { roteiro + 59 + 57, 15, 2, 5, 40, 32 }, new[] { tela, inv[tela], inv[tela + 1], inv[tela + 2], Numero(inv, tela + 3, 2), Numero(inv, tela + 5, 2) });
            Assert.Equal(Enumerable.Range(0, 40).Select(b => (byte)(b * 2)), inv.Skip(tela + 17).Take(40));

            long soma = inv.Take(inv.Length - 4).Sum(b => (long)b);
            Assert.Equal(0xFFFFFFFFL - (soma + 1), (uint)Numero(inv, inv.Length - 4, 4));

            // The GPS files, the SD-card tree with the template and the stops' audio, and the backup.
            Assert.Equal(144 + 2 * 36, new FileInfo(Path.Combine(_pasta, "BrirobexGPS", "00001", "C00001.pnt")).Length);
            Assert.Contains("P001;Terminal", File.ReadAllText(Path.Combine(_pasta, "BrirobexGPS", "00001", "T00001.txt")));
            Assert.True(File.Exists(Path.Combine(_pasta, "SDCARD", "BRIROBEX", "DEFAULT", "LEIAME.txt")));
            Assert.Equal(3, new FileInfo(Path.Combine(_pasta, "SDCARD", "BRIROBEX", "P00001", "R011", "POR", "001.mp3")).Length);
            Assert.Single(Directory.GetFiles(Path.Combine(_pasta, "Brirobex", "Backup"), "Backup_Projetos_*.xml"));
        }

        [Fact]
        public void AProjectIsTransferredToTheRecorderWhichHoldsTheHeaderTheCodeBuilt()
        {
            ItProjeto projeto = NovoProjeto();
            string cartao = Path.Combine(_pasta, "cartao.bin");
            string[] mensagem;
            using (new Recorder("/dev/ttyUSB91", cartao))
                mensagem = Mensagem(Transferir);

            Assert.Equal(new[] { "Aviso", "Projeto transferido com sucesso!" }, mensagem);
            var esperado = new MemoryStream();
            new ArquivoHeader { IdProjeto = projeto.VlIdentificador, NomeProjeto = projeto.NmProjeto, IdConfiguracao = 1, IdPainel = Negocio.Configuracao.BuscarConfiguracao(1, 1).IdPainel, NumeroRoteiros = 1, NumeroRoteirosAuxiliares = 1 }
                .GerarHeader(esperado, Negocio.Roteiro.BuscarRoteirosPorProjeto(1), true, 3);
            Assert.Equal(esperado.ToArray(), File.ReadAllBytes(cartao));
        }

        [Fact]
        public void AProjectTheConverterDoesNotLogIsAnError()
        {
            NovoProjeto();
            // Where the converter's output for the project should go stands a folder.
            Directory.CreateDirectory(Path.Combine(_pasta, "Brirobex", "00001", "00001.tlv"));
            string[] mensagem = Mensagem(form => Gerar(form, _pasta));

            Assert.Equal("Erro", mensagem[0]);
            Assert.EndsWith("Erro isiconv numero arquivos", mensagem[1]);
        }

        [Fact]
        public void TransferNeedsARecorderAndAProjectOfOneConfiguration()
        {
            NovoProjeto(2);
            Assert.Equal(new[] { "Erro", "Dispositivo gravador nao conectado ao computador" }, Mensagem(Transferir));

            string cartao = Path.Combine(_pasta, "cartao.bin");
            using (new Recorder("/dev/ttyUSB91", cartao))
                Assert.Equal(new[] { "Erro", "Projeto deve ter um unico painel" }, Mensagem(Transferir));
        }

        /// <summary>
        /// The code sends no frame again: a NAK ends the transfer, with the frames before it on the
        /// card.
        /// </summary>
        [Fact]
        public void ANakFromTheRecorderEndsTheTransferWithoutAResend()
        {
            NovoProjeto();
            string cartao = Path.Combine(_pasta, "cartao.bin");
            using (new Recorder("/dev/ttyUSB91", cartao) { NoisyFrame = 2 })
                Assert.Equal(new[] { "Erro", "Nao foi possivel transferir os dados para o cartao de memoria" }, Mensagem(Transferir));
            Assert.Equal(64, new FileInfo(cartao).Length);
        }
    }
}
