using System;
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DradaDor.Mensagem;
using DradaDor.Mensagem.Painel.Animacao;
using DradaDor.Mensagem.Painel.Objeto;
using Solrora.Brirobex.DTL;
using Xunit;
using Painel = DradaDor.Mensagem.Painel.Painel;

namespace Tests.Editor
{
    /// <summary>The message editor, FrmMostrador, driven through its own handlers.</summary>
    public class MostradorTests : EditorTeste
    {
        private const int Scroll2Linhas = 16;

        private static void Efeito(FrmMostrador editor, int indice)
        {
            Campo<BarEditItem>(editor, "barEditItemAnimacao").EditValue = Campo<RepositoryItemComboBox>(editor, "cmbAnimacao").Items[indice];
        }

        [Fact]
        public void TwoScreensTypedInTwoFontsWithADrawingAreSavedAndReopenAsSaved()
        {
            ItRoteiro roteiro = NovoRoteiro(16, 96);
            int[][,] pontos;
            using (FrmMostrador editor = AbrirEditor(roteiro))
            {
                Arrastar(editor, 2, 2, 2, 2);
                Digitar(editor, "CENTRO");

                Clicar(editor, "barButtonItemNovaTela");
                Campo<BarEditItem>(editor, "barEditItemFonte").EditValue = "16x00";
                Arrastar(editor, 1, 0, 1, 0);
                Digitar(editor, "JARDIM");
                Efeito(editor, (int)AnimacaoBase.Animacoes.DeslizarParaEsquerda);
                Campo<BarEditItem>(editor, "barEditItemAnimacaoVelocidade").EditValue = Campo<RepositoryItemComboBox>(editor, "cmbAnimacaoVelocidade").Items[2];
                Campo<BarEditItem>(editor, "barEditItemTempoTela").EditValue = Convert.ToString(5.0);
                Clicar(editor, "barCheckItemInverterCores");
                // A drawing area dragged out beside the text, then a circle in it.
                Clicar(editor, "barCheckItemDesenho");
                Arrastar(editor, 83, 2, 94, 13);
                Clicar(editor, "barCheckItemDesenhoCirculo");
                Arrastar(editor, 84, 3, 93, 12);
                Clicar(editor, "barButtonItemSalvar");

                var painel = Campo<Painel>(editor, "painel");
                pontos = painel.ListaTelas.Select(t => (int[,])t.PontosPainel.Clone()).ToArray();
            }

            // Screen 1 holds its 7x8 text, screen 2 its 16-row text and the circle's dots.
            Assert.Equal(2, pontos.Length);
            Assert.Equal(7, Enumerable.Range(0, 16).Count(l => Enumerable.Range(0, 96).Any(c => pontos[0][l, c] == 1)));
            Assert.Contains(Enumerable.Range(84, 10), c => pontos[1][3, c] == 1);
            ItMensagemLista mensagens = Negocio.Mensagem.BuscarTodasMensagensRoteiroConfiguracao(roteiro.IdRoteiro.Value, 1);
            Assert.Equal(new[] { "0 0 3 N", "3 2 5 S" }, mensagens.Select(m => string.Join(" ", m.NrEfeito, m.NrTempoEfeito, m.NrTempoPermanencia, m.FgInvertido)));
            Assert.All(mensagens, m => Assert.Equal(16 * 96 / 8, m.BytesTela.Length));
            Assert.Contains("<Fonte>16x00</Fonte>", mensagens[1].XmlObjeto);

            using (FrmMostrador editor = AbrirEditor(roteiro))
            {
                var painel = Campo<Painel>(editor, "painel");
                Assert.Equal(2, painel.NumeroTelasPainel);
                for (int tela = 0; tela < 2; tela++)
                    Assert.Equal(pontos[tela], painel.ListaTelas[tela].PontosPainel);
                Assert.Equal(AnimacaoBase.Animacoes.DeslizarParaEsquerda, painel.ListaTelas[1].TipoAnimacao);
                Assert.Equal(AnimacaoBase.VelocidadeAnimacao.Rapida, painel.ListaTelas[1].VelocidadeAnimacao);
                Assert.Equal(5.0, Convert.ToDouble(painel.ListaTelas[1].TempoPermanenciaTela));
                Assert.Equal(new[] { false, true }, painel.ListaTelas.Select(t => t.ModoInvertido));
                Assert.Equal(new[] { "JARDIM" }, painel.ListaTelas[1].Objetos.OfType<ObjetoTexto>().Single().Texto);
                Assert.Single(painel.ListaTelas[1].Objetos.OfType<ObjetoDesenho>());
            }
        }

        /// <summary>
        /// With the two-line scroll the panel is cut at the separator (half the height, one more
        /// when odd), and typed text sits on the last row of the half the cursor is in.
        /// </summary>
        [Theory]
        [InlineData(16, 2, 11)]
        [InlineData(15, 2, 10)]
        public void TwoLineScrollTextSitsOnTheLastRowOfEachHalf(int linhas, int topoSuperior, int topoInferior)
        {
            using (FrmMostrador editor = AbrirEditor(NovoRoteiro(linhas, 96)))
            {
                Efeito(editor, Scroll2Linhas);
                Campo<BarEditItem>(editor, "barEditItemFonte").EditValue = "05x05";
                Digitar(editor, "A");
                Arrastar(editor, 40, linhas - 2, 40, linhas - 2);
                Digitar(editor, "B");

                var textos = Campo<Painel>(editor, "painel").RetornaTelaAtual().Objetos.Cast<ObjetoTexto>().ToList();
                Assert.Equal(new[] { topoSuperior, topoInferior }, textos.Select(t => t.PontoSuperior));
                Assert.Equal(linhas, textos[1].PontoInferior);
            }
        }

        [Fact]
        public void ScrollingTextWidensTheEditPanelByItsScroll()
        {
            using (FrmMostrador editor = AbrirEditor(NovoRoteiro(16, 96)))
            {
                Efeito(editor, (int)AnimacaoBase.Animacoes.Scroll);
                Digitar(editor, "ESTACAO RODOVIARIA CENTRAL");

                int scroll = Campo<int>(editor, "tamanhoScroll");
                Assert.Equal(26 * 9 - 1 - 96, scroll);
                Assert.Equal((96 + scroll) * 5, Campo<System.Windows.Forms.Panel>(editor, "pnlPainel").Width);
            }
        }

        [Fact]
        public void AFontTallerThanHalfThePanelIsRefusedInTwoLineScroll()
        {
            using (FrmMostrador editor = AbrirEditor(NovoRoteiro(16, 96)))
            {
                Efeito(editor, Scroll2Linhas);
                Campo<BarEditItem>(editor, "barEditItemFonte").EditValue = "10x00";

                var erro = Assert.Throws<Exception>(() => Digitar(editor, "A"));
                Assert.Equal("A altura da fonte selecionada eh maior que a altura da parte superior do painel", erro.Message);
                Assert.Empty(Campo<Painel>(editor, "painel").RetornaTelaAtual().Objetos);
                // The font list keeps only the fonts of at most the upper half's 7 rows.
                Assert.All(Campo<RepositoryItemComboBox>(editor, "cmbFonte").Items.Cast<string>(), f => Assert.True(int.Parse(f.Substring(0, 2)) <= 7));
            }
        }

        /// <summary>
        /// The bytes saved for a screen hold 16 columns of a row in two bytes, bottom row first;
        /// an inverted screen lights its dark dots outside the prefix, whose inversion is its own.
        /// </summary>
        [Theory]
        [InlineData(false, 0x00)]
        [InlineData(true, 0xFF)]
        public void TheSavedBytesOfAnInvertedScreenLeaveThePrefixToItsOwnInversion(bool prefixoInvertido, int bytePrefixo)
        {
            var painel = new Painel(2, 16, 7, 8) { TamanhoPrefixo = 8 };
            painel.NovaTela(7, 8, "", 0, true);
            painel.SetaModoInvertidoTelaAtual(true);
            painel.SetaModoPrefixoInvertidoTelaAtual(prefixoInvertido);

            Assert.Equal(new[] { bytePrefixo, 0xFF, bytePrefixo, 0xFF }, painel.RetornaTelaAtual().RetornaMapaBytesTela(8).Select(b => (int)b));
            Assert.Equal(new int[2, 16], painel.RetornaPontosTelaAtual());
        }

        /// <summary>
        /// From 156 units, each route adds 56 and each message of the configuration lines x
        /// (columns + scroll) / 8 + 20, 35 columns counted as 48; the sum is a percentage of 2 MiB.
        /// </summary>
        [Fact]
        public void TheMemoryEstimateCountsEachRouteAndTheMessagesOfItsConfiguration()
        {
            var configuracoes = new ItConfiguracaoLista
            {
                new ItConfiguracao { IdConfiguracao = 1, IdProjeto = 1, IdPainel = 7 },
                new ItConfiguracao { IdConfiguracao = 2, IdProjeto = 1, IdPainel = 8 },
            };
            var paineis = new AdPainelLista { new AdPainel { IdPainel = 7, NrLinhas = 16, NrColunas = 35 } };
            var roteiros = new ItRoteiroLista { new ItRoteiro { IdRoteiro = 1 }, new ItRoteiro { IdRoteiro = 2 } };
            var mensagens = new ItMensagemLista();
            foreach (int roteiro in new[] { 1, 1, 1, 1, 2, 2, 2, 2, 2, 2 })
                mensagens.Add(new ItMensagem { IdRoteiro = roteiro, IdConfiguracao = 1, NrScroll = 4000 });
            mensagens.Add(new ItMensagem { IdRoteiro = 1, IdConfiguracao = 3, NrScroll = 30000 });

            // 156 + 2 x 56 + 10 x (16 x 4048 / 8 + 20) = 81428 units, 3 % of 2097152.
            Assert.Equal(3, Negocio.Configuracao.CalculaMemoriaPorConfiguracao(1, 1, configuracoes, paineis, roteiros, mensagens));
            Assert.Equal(0, Negocio.Configuracao.CalculaMemoriaPorConfiguracao(1, 2, configuracoes, paineis, roteiros, mensagens));
        }
    }
}
