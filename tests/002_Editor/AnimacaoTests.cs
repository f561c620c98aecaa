using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DradaDor.Mensagem;
using DradaDor.Mensagem.Painel.Animacao;
using EVRALOR;
using Xunit;
using Painel = DradaDor.Mensagem.Painel.Painel;

namespace Tests.Editor
{
    /// <summary>The simulation, FrmAnimacao, and the frames each effect gives.</summary>
    public class AnimacaoTests : EditorTeste
    {
        private static Painel NovoPainel(int linhas, int colunas, params AnimacaoBase.Animacoes[] efeitos)
        {
            var painel = new Painel(linhas, colunas, 5, 3) { CorPontos = Color.Yellow, CorPrefixo = Color.Yellow, CorFundo = Color.Black };
            foreach (var efeito in efeitos)
            {
                painel.NovaTela(5, 3, "", 0, false);
                painel.RetornaTelaAtual().TipoAnimacao = efeito;
                painel.SetaTempoPermanenciaTelaAtual("1");
            }
            return painel;
        }

        [Fact]
        public void TheSimulationSlidesTheNextScreenInAColumnAFrameAndPlaysIt()
        {
            GerenciadorDesenho.TamanhoPonto = 4;
            GerenciadorDesenho.IntervaloEntrePontos = 1;
            Painel painel = NovoPainel(5, 8, AnimacaoBase.Animacoes.TransicaoNormal, AnimacaoBase.Animacoes.DeslizarParaEsquerda);
            painel.CarregaTelaExistente(1);
            painel.Digitar('A', 0, 0, "");
            painel.CarregaTelaExistente(2);
            painel.Digitar('B', 0, 0, "");
            int[,] b = painel.ListaTelas[1].PontosPainel;

            using (var simulacao = new FrmAnimacao(painel))
            {
                simulacao.Show();
                Application.DoEvents();
                // One scene from the last screen to the first, then one to each next screen.
                List<CenaAnimacao> cenas = Campo<FilmeAnimacao>(simulacao, "filmeAnimacao").ListaCenas;
                Assert.Equal(2, cenas.Count);
                Assert.Equal(new[] { painel.ListaTelas[1].PontosPainel, painel.ListaTelas[0].PontosPainel }, cenas[0].Quadros);
                // A blank frame, then screen 2 comes in from the right a column a frame.
                List<int[,]> quadros = cenas[1].Quadros;
                Assert.Equal(9, quadros.Count);
                for (int k = 0; k < 9; k++)
                    for (int l = 0; l < 5; l++)
                        for (int c = 0; c < 8; c++)
                            Assert.Equal(c >= 8 - k ? b[l, c - (8 - k)] : 0, quadros[k][l, c]);
                Assert.Equal(1.0, cenas[1].TempoPermanencia);

                Clicar(simulacao, "barButtonItemExecutar");
                var mensagem = Campo<BarStaticItem>(simulacao, "barStaticItemMensagem");
                DateTime limite = DateTime.Now.AddSeconds(30);
                while (mensagem.Caption == "" && DateTime.Now < limite)
                    Application.DoEvents();
                Assert.Equal("Simulacao em andamento", mensagem.Caption);
                simulacao.Close();
            }
        }

        public static IEnumerable<object[]> Efeitos()
        {
            return Enum.GetValues(typeof(AnimacaoBase.Animacoes)).Cast<object>().Select(e => new[] { e });
        }

        /// <summary>
        /// From a screen A to a screen B (dots inside a dark border) on a 6x8 panel: most effects
        /// start on A, the slides, the overlay and the bounce on a dark panel, the inverted reveal
        /// on a lit one, and all end on B; a scroll ends dark, and the two-line one keeps B's
        /// upper three rows from its start.
        /// </summary>
        [Theory]
        [MemberData(nameof(Efeitos))]
        public void EachEffectStartsAndEndsOnItsFrames(AnimacaoBase.Animacoes efeito)
        {
            Painel painel = NovoPainel(6, 8, AnimacaoBase.Animacoes.TransicaoNormal, efeito);
            int[,] a = new int[6, 8], b = new int[6, 8], vazio = new int[6, 8], aceso = new int[6, 8], bCima = new int[6, 8];
            for (int i = 1; i <= 4; i++)
            {
                a[i, i] = a[i, i + 2] = 1;
                b[i, 7 - i] = 1;
            }
            for (int l = 0; l < 6; l++)
                for (int c = 0; c < 8; c++)
                {
                    aceso[l, c] = 1;
                    bCima[l, c] = l < 3 ? b[l, c] : 0;
                }
            painel.ListaTelas[0].PontosPainel = a;
            painel.ListaTelas[1].PontosPainel = b;

            List<int[,]> quadros = painel.BuscaQuadrosAnimacao(0, 1);

            string nome = efeito.ToString();
            int[,] primeiro = nome.StartsWith("Deslizar") || efeito == AnimacaoBase.Animacoes.Sobrepor || efeito == AnimacaoBase.Animacoes.Quicar || efeito == AnimacaoBase.Animacoes.Scroll ? vazio
                            : efeito == AnimacaoBase.Animacoes.RevelarInvertido ? aceso
                            : efeito == AnimacaoBase.Animacoes.Scroll2Linhas ? bCima : a;
            Assert.Equal(primeiro, quadros[0]);
            Assert.Equal(nome.StartsWith("Scroll") ? vazio : b, quadros[quadros.Count - 1]);
        }
    }
}
