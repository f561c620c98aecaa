/*
 * Holds process-wide drawing settings and turns grid and option values into pixels, text and
 * colors for the screens. Dot size and gap are stored twice, once for the preparation screen and
 * once for the visualization screen. The two pairs are independent static fields, and every caller
 * reads the same values. The conversion methods compute a pixel step from gap plus dot size, so
 * the setters must run before any conversion, or the results use the zero defaults. The remaining
 * methods map enum values, color names and mode codes to translated labels or colors, and return
 * an empty string or a fixed default when nothing matches.
 */
using System;

namespace EVRALOR
{
    /// <summary>
    /// Classe responsável por gerenciar diversas ações que são comuns a vários locais da aplicação
    /// </summary>
    public static class GerenciadorDesenho
    {

        /// <summary>
        /// Backing value for the preparation-screen dot size; it stays 0 until a caller assigns the
        /// property.
        /// </summary>
        private static int _tamanhoPonto;

        /// <summary>
        /// Tamanho do ponto na tela de preparação
        /// </summary>
        public static int TamanhoPonto
        {
            // A stored 0 is reported as 1, so code that draws dots from this property never gets a
            // zero-size dot; negative values pass through unchanged.
            get { return GerenciadorDesenho._tamanhoPonto == 0 ? 1 : GerenciadorDesenho._tamanhoPonto; }
            // The raw value is stored, including 0, so the 0-to-1 substitution happens only when
            // the property is read.
            set { GerenciadorDesenho._tamanhoPonto = value; }
        }
        /// <summary>
        /// Backing value for the gap between preparation-screen dots; 0 means adjacent dots touch.
        /// </summary>
        private static int _intervaloEntrePontos;

        /// <summary>
        /// Intervalo entre os pontos na tela de preparação
        /// </summary>
        public static int IntervaloEntrePontos
        {
            // Unlike the dot size, no default is substituted, so an unset gap reads as 0.
            get { return GerenciadorDesenho._intervaloEntrePontos; }
            set { GerenciadorDesenho._intervaloEntrePontos = value; }
        }

        /// <summary>
        /// Visualization-screen counterpart of _tamanhoPonto, set and read separately from the
        /// preparation values.
        /// </summary>
        private static int _tamanhoPontoVisualizacao;

        /// <summary>
        /// Tamanho do ponto na tela de visualização
        /// </summary>
        public static int TamanhoPontoVisualizacao
        {
            // Same 0-to-1 substitution as TamanhoPonto, applied to the visualization value.
            get { return GerenciadorDesenho._tamanhoPontoVisualizacao == 0 ? 1 : GerenciadorDesenho._tamanhoPontoVisualizacao; }
            set { GerenciadorDesenho._tamanhoPontoVisualizacao = value; }
        }
        /// <summary>
        /// Gap for the visualization screen; it starts at 0, like the preparation gap.
        /// </summary>
        private static int _intervaloEntrePontosVisualizacao;

        /// <summary>
        /// Intervalo entre os pontos na tela de visualização
        /// </summary>
        public static int IntervaloEntrePontosVisualizacao
        {
            // The raw gap is returned with no default, as with IntervaloEntrePontos.
            get { return GerenciadorDesenho._intervaloEntrePontosVisualizacao; }
            set { GerenciadorDesenho._intervaloEntrePontosVisualizacao = value; }
        }        
        /// <summary>
        /// Converte a linha/coluna para um valor 'pixel'
        /// </summary>
        /// <param name="ponto">Linha/Coluna</param>
        /// <returns>Valor em pixel</returns>
        public static int ConvertePontoParaPixel(int ponto)
        {
            // Multiplies the row or column by one step, which is gap plus dot size. The fields are
            // read directly, so an unset dot size counts as 0 here even though TamanhoPonto would
            // report 1. Example: gap 2, dot 3, ponto 4 gives 4 * 5 = 20 pixels.
            return ponto * (GerenciadorDesenho._intervaloEntrePontos + GerenciadorDesenho._tamanhoPonto);
        }
        /// <summary>
        /// Converte a linha/coluna para um valor 'pixel'
        /// </summary>
        /// <param name="ponto">Linha/Coluna</param>
        /// <returns>Valor em pixel</returns>
        public static int ConvertePontoParaPixelVisualizacao(int ponto)
        {
            // Same step calculation using only the visualization fields, so changing the
            // preparation settings does not affect this result.
            return ponto * (GerenciadorDesenho._intervaloEntrePontosVisualizacao + GerenciadorDesenho._tamanhoPontoVisualizacao);
        }

        /// <summary>
        /// Contra partida do ConvertePontoParaPixel()
        /// </summary>
        /// <param name="pixel">Valor em pixel</param>
        /// <returns>Coluna</returns>
        public static int ConvertePixelParaPonto(int pixel)
        {
            // Below one full step (dot plus gap) the result is column 0. Integer division would
            // give 0 here too, so this only matters when the sum is zero. Then the early return
            // covers every pixel, so the division below is not reached.
            if ((GerenciadorDesenho._intervaloEntrePontos + GerenciadorDesenho._tamanhoPonto) == 0 || pixel < (GerenciadorDesenho._intervaloEntrePontos + GerenciadorDesenho._tamanhoPonto))
            {
                // With a positive step this also covers negative pixels, which map to column 0
                // instead of a negative column.
                return 0;
            }
            // Integer division drops the remainder, so any pixel inside a step maps to that step's
            // column. Example: gap 2, dot 3, step 5; pixel 12 gives 12 / 5 = 2, and pixel 14 also
            // gives 2.
            return pixel / (GerenciadorDesenho._intervaloEntrePontos + GerenciadorDesenho._tamanhoPonto);
        }

        /// <summary>
        /// Converte a altura e largura para o tamanho padrão de fonte
        /// </summary>
        public static string ConverteFonte(int altura, int largura, string sufixo)
        {
            // Starting from "0" lets a single-digit value become two characters by appending,
            // giving a zero-padded width.
            string alturaConvertida = "0";
            string larguraConvertida = "0";
            if (altura < 10)
            {
                // Example: altura 7 becomes "0" + "7" = "07".
                alturaConvertida += altura.ToString();
            }
            else
            {
                // From 10 upward the prefix is replaced, not appended to, so 12 stays "12".
                alturaConvertida = altura.ToString();
            }
            if (largura < 10)
            {
                // Same padding as altura; largura 5 becomes "05".
                larguraConvertida += largura.ToString();
            }
            else
            {
                larguraConvertida = largura.ToString();
            }
            // Example: altura 7, largura 12 and a given suffix produce "07x12" followed by that
            // suffix.
            return String.Format("{0}x{1}{2}", alturaConvertida, larguraConvertida, sufixo);
        }

        /// <summary>
        /// Trata a exibição da velocidade da animação na tela
        /// </summary>
        public static string TrataVelocidadeAnimacao(DradaDor.Mensagem.Painel.Animacao.AnimacaoBase.VelocidadeAnimacao velocidadeAnimacao)
        {
            // The checks run in order and the first match returns its translated label.
            if (velocidadeAnimacao == DradaDor.Mensagem.Painel.Animacao.AnimacaoBase.VelocidadeAnimacao.Lenta)
            {
                return Tradutor.BuscarTraducao(Tradutor.Rotulos.Lenta);
            }

            if (velocidadeAnimacao == DradaDor.Mensagem.Painel.Animacao.AnimacaoBase.VelocidadeAnimacao.Media)
            {
                return Tradutor.BuscarTraducao(Tradutor.Rotulos.Media);
            }

            if (velocidadeAnimacao == DradaDor.Mensagem.Painel.Animacao.AnimacaoBase.VelocidadeAnimacao.Rapida)
            {
                return Tradutor.BuscarTraducao(Tradutor.Rotulos.Rapida);
            }

            // Any speed other than the three checked values yields an empty string rather than a
            // label.
            return "";
        }
        /// <summary>
        /// Trata a exibição da animação na tela
        /// </summary>
        public static string TrataAnimcao(DradaDor.Mensagem.Painel.Animacao.AnimacaoBase.Animacoes animacao)
        {
            // Each animation value is compared in turn, and the first equal one returns its
            // translated label, so the order has no effect as long as the values are distinct.
            if (animacao == DradaDor.Mensagem.Painel.Animacao.AnimacaoBase.Animacoes.TransicaoNormal)
            {
                return Tradutor.BuscarTraducao(Tradutor.Rotulos.Transicao_normal);
            }

            if (animacao == DradaDor.Mensagem.Painel.Animacao.AnimacaoBase.Animacoes.EmpurrarParaBaixo)
            {
                return Tradutor.BuscarTraducao(Tradutor.Rotulos.Empurrar_para_baixo);
            }

            if (animacao == DradaDor.Mensagem.Painel.Animacao.AnimacaoBase.Animacoes.EmpurrarParaCima)
            {
                return Tradutor.BuscarTraducao(Tradutor.Rotulos.Empurrar_para_cima);
            }

            if (animacao == DradaDor.Mensagem.Painel.Animacao.AnimacaoBase.Animacoes.EmpurrarParaDireita)
            {
                return Tradutor.BuscarTraducao(Tradutor.Rotulos.Empurrar_para_direita);
            }

            if (animacao == DradaDor.Mensagem.Painel.Animacao.AnimacaoBase.Animacoes.EmpurrarParaEsquerda)
            {
                return Tradutor.BuscarTraducao(Tradutor.Rotulos.Empurrar_para_esquerda);
            }

            if (animacao == DradaDor.Mensagem.Painel.Animacao.AnimacaoBase.Animacoes.DeslizarParaCima)
            {
                return Tradutor.BuscarTraducao(Tradutor.Rotulos.Deslizar_para_cima);
            }

            if (animacao == DradaDor.Mensagem.Painel.Animacao.AnimacaoBase.Animacoes.DeslizarParaBaixo)
            {
                return Tradutor.BuscarTraducao(Tradutor.Rotulos.Deslizar_para_baixo);
            }

            if (animacao == DradaDor.Mensagem.Painel.Animacao.AnimacaoBase.Animacoes.DeslizarParaDireita)
            {
                return Tradutor.BuscarTraducao(Tradutor.Rotulos.Deslizar_para_direita);
            }

            if (animacao == DradaDor.Mensagem.Painel.Animacao.AnimacaoBase.Animacoes.DeslizarParaEsquerda)
            {
                return Tradutor.BuscarTraducao(Tradutor.Rotulos.Deslizar_para_esquerda);
            }

            if (animacao == DradaDor.Mensagem.Painel.Animacao.AnimacaoBase.Animacoes.Revelar)
            {
                return Tradutor.BuscarTraducao(Tradutor.Rotulos.Revelar);
            }

            if (animacao == DradaDor.Mensagem.Painel.Animacao.AnimacaoBase.Animacoes.RevelarInvertido)
            {
                return Tradutor.BuscarTraducao(Tradutor.Rotulos.Revelar_invertido);
            }

            if (animacao == DradaDor.Mensagem.Painel.Animacao.AnimacaoBase.Animacoes.Dissolver)
            {
                return Tradutor.BuscarTraducao(Tradutor.Rotulos.Dissolver);
            }

            if (animacao == DradaDor.Mensagem.Painel.Animacao.AnimacaoBase.Animacoes.DissolverInvertido)
            {
                return Tradutor.BuscarTraducao(Tradutor.Rotulos.Dissolver_invertido);
            }

            if (animacao == DradaDor.Mensagem.Painel.Animacao.AnimacaoBase.Animacoes.Sobrepor)
            {
                return Tradutor.BuscarTraducao(Tradutor.Rotulos.Sobrepor);
            }

            if (animacao == DradaDor.Mensagem.Painel.Animacao.AnimacaoBase.Animacoes.Quicar)
            {
                return Tradutor.BuscarTraducao(Tradutor.Rotulos.Quicar);
            }

            if (animacao == DradaDor.Mensagem.Painel.Animacao.AnimacaoBase.Animacoes.Scroll)
            {
                return Tradutor.BuscarTraducao(Tradutor.Rotulos.Scroll);
            }

            if (animacao == DradaDor.Mensagem.Painel.Animacao.AnimacaoBase.Animacoes.Scroll2Linhas)
            {
                return Tradutor.BuscarTraducao(Tradutor.Rotulos.Scroll_2_linhas);
            }

            if (animacao == DradaDor.Mensagem.Painel.Animacao.AnimacaoBase.Animacoes.Efeito1)
            {
                return Tradutor.BuscarTraducao(Tradutor.Rotulos.Efeito_1);
            }

            if (animacao == DradaDor.Mensagem.Painel.Animacao.AnimacaoBase.Animacoes.Efeito2)
            {
                return Tradutor.BuscarTraducao(Tradutor.Rotulos.Efeito_2);
            }

            if (animacao == DradaDor.Mensagem.Painel.Animacao.AnimacaoBase.Animacoes.Efeito3)
            {
                return Tradutor.BuscarTraducao(Tradutor.Rotulos.Efeito_3);
            }

            if (animacao == DradaDor.Mensagem.Painel.Animacao.AnimacaoBase.Animacoes.Efeito4)
            {
                return Tradutor.BuscarTraducao(Tradutor.Rotulos.Efeito_4);
            }

            if (animacao == DradaDor.Mensagem.Painel.Animacao.AnimacaoBase.Animacoes.Efeito5)
            {
                return Tradutor.BuscarTraducao(Tradutor.Rotulos.Efeito_5);
            }

            if (animacao == DradaDor.Mensagem.Painel.Animacao.AnimacaoBase.Animacoes.Efeito6)
            {
                return Tradutor.BuscarTraducao(Tradutor.Rotulos.Efeito_6);
            }

            if (animacao == DradaDor.Mensagem.Painel.Animacao.AnimacaoBase.Animacoes.Efeito7)
            {
                return Tradutor.BuscarTraducao(Tradutor.Rotulos.Efeito_7);
            }

            if (animacao == DradaDor.Mensagem.Painel.Animacao.AnimacaoBase.Animacoes.Efeito8)
            {
                return Tradutor.BuscarTraducao(Tradutor.Rotulos.Efeito_8);
            }

            if (animacao == DradaDor.Mensagem.Painel.Animacao.AnimacaoBase.Animacoes.Efeito9)
            {
                return Tradutor.BuscarTraducao(Tradutor.Rotulos.Efeito_9);
            }

            if (animacao == DradaDor.Mensagem.Painel.Animacao.AnimacaoBase.Animacoes.Efeito10)
            {
                return Tradutor.BuscarTraducao(Tradutor.Rotulos.Efeito_10);
            }

            if (animacao == DradaDor.Mensagem.Painel.Animacao.AnimacaoBase.Animacoes.Efeito11)
            {
                return Tradutor.BuscarTraducao(Tradutor.Rotulos.Efeito_11);
            }

            if (animacao == DradaDor.Mensagem.Painel.Animacao.AnimacaoBase.Animacoes.Efeito12)
            {
                return Tradutor.BuscarTraducao(Tradutor.Rotulos.Efeito_12);
            }

            if (animacao == DradaDor.Mensagem.Painel.Animacao.AnimacaoBase.Animacoes.Efeito13)
            {
                return Tradutor.BuscarTraducao(Tradutor.Rotulos.Efeito_13);
            }

            if (animacao == DradaDor.Mensagem.Painel.Animacao.AnimacaoBase.Animacoes.Efeito14)
            {
                return Tradutor.BuscarTraducao(Tradutor.Rotulos.Efeito_14);
            }

            if (animacao == DradaDor.Mensagem.Painel.Animacao.AnimacaoBase.Animacoes.Efeito15)
            {
                return Tradutor.BuscarTraducao(Tradutor.Rotulos.Efeito_15);
            }

            // An animation not covered above falls through to an empty string, so a newly added
            // value shows blank until a branch is added for it.
            return "";
        }
        /// <summary>
        /// Trata a cor exibida na tela
        /// </summary>
        public static System.Drawing.Color TrataCor(string cor)
        {

            // Yellow is the starting value, so any name not matched below still returns yellow.
            System.Drawing.Color corReal = System.Drawing.Color.Yellow;
            // string.Equals here is ordinal and case-sensitive, so "amarelo" or "AZUL" get the
            // yellow default, and a null cor throws NullReferenceException.
            if (cor.Equals("Amarelo"))
            {
                corReal = System.Drawing.Color.Yellow;
            }
            else if (cor.Equals("Azul"))
            {
                corReal = System.Drawing.Color.Blue;
            }
            else if (cor.Equals("Branco"))
            {
                corReal = System.Drawing.Color.White;
            }
            else if (cor.Equals("Verde"))
            {
                // "Verde" maps to Color.LawnGreen, not Color.Green.
                corReal = System.Drawing.Color.LawnGreen;
            }
            else if (cor.Equals("Vermelho"))
            {
                corReal = System.Drawing.Color.Red;
            }
            return corReal;

        }
        /// <summary>
        /// RNF045 - Retorna um texto baseado no modo do roteiro na tela principal
        /// </summary>
        /// <param name="modo">Modo do Roteiro (I, N, E)</param>
        /// <returns>Texto do modo do Roteiro (Ida e volta, Normal, Mensagem Extra)</returns>
        public static string RetornaModoRoteiro(string modo)
        {
            string sRetorno = "";
            // Exact, case-sensitive match on the code; a null modo throws NullReferenceException.
            if (modo.Equals("I"))
            {
                sRetorno = Tradutor.BuscarTraducao(Tradutor.Rotulos.Ida_e_volta);
            }
            else if (modo.Equals("N"))
            {
                sRetorno = Tradutor.BuscarTraducao(Tradutor.Rotulos.Normal);
            }
            else
            {
                // Every value other than "I" or "N" lands here, including "E", an empty string and
                // unexpected codes.
                sRetorno = Tradutor.BuscarTraducao(Tradutor.Rotulos.Mensagem_extra);
            }
            return sRetorno;
        }
        /// <summary>
        /// TRATA MODO TELA
        /// </summary>
        public static string RetornaModoTela(string modo)
        {
            // The "Modo: " prefix is built before the mode is checked. Example: "Ida" gives the
            // translated Modo label, then ": ", then the translated Ida label.
            string sRetorno = Tradutor.BuscarTraducao(Tradutor.Rotulos.Modo) + ": ";
            if (modo.Equals("Ida"))
            {
                sRetorno += Tradutor.BuscarTraducao(Tradutor.Rotulos.Ida);
            }
            else if (modo.Equals("Volta"))
            {
                sRetorno += Tradutor.BuscarTraducao(Tradutor.Rotulos.Volta);
            }
            else
            {
                // The prefix is discarded, so an unknown mode returns an empty string rather than
                // a dangling "Modo: ".
                sRetorno = "";
            }
            return sRetorno;
        }



        /// <summary>
        /// Método que retorna o tamanho máximo que a barra de rolagem pode ter
        /// </summary>
        /// <param name="altura">Altura da Mensagem em qustão</param>
        /// <returns>Tamanho do ScrollBar</returns>
        public static int RetornaTamanhoMaximoScroll(int altura)
        {
            // O maior tamanho que o tamanho tem é igual a 32768, conforme exemplo [http://www.codeproject.com/KB/custom-controls/ScrollableCanvas/BigScroll_Project.zip]
            return 32768 / altura;
        }
    }
}
