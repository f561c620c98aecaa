/*
 * Builds a vertical slide in which Destino enters one row per frame, from the top edge for
 * ParaBaixo or from the bottom edge otherwise, while the first NrPrefixo columns stay copied from
 * Destino. Quadros starts with a blank frame, and its count drives the row counter LinhaAtual.
 * AoExecutar calls AoMontarQuadros once per Destino row, so the last frame holds every row.
 */
using System;

namespace DradaDor.Mensagem.Painel.Animacao
{
    public class AnimacaoDeslizarVertical : AnimacaoBase
    {
        public AnimacaoDeslizarVertical(Direcao direcao)
        {
            DirecaoAnimacao = direcao;
        }

        /// <summary>
        /// 0 on the first frame after the blank seed; it is the number of Destino rows already
        /// shown minus one.
        /// </summary>
        private int LinhaAtual
        {
            get { return Quadros.Count - 1; }
        }

        public Direcao DirecaoAnimacao { get; set; }

        protected override void AoMontarQuadros()
        {
            if (Quadros.Count == 0)
            {
                Quadros.Add(new Int32[Origem.GetUpperBound(0) + 1, Origem.GetUpperBound(1) + 1]);
            }

            if (DirecaoAnimacao == Direcao.ParaBaixo)
            {
                DeslizarParaBaixo();
            }
            else
            {
                DeslizarParaCima();
            }
        }

        protected override void AoExecutar()
        {
            //Loop linhas
            for (int i = 0; i <= Destino.GetUpperBound(0); i++)
            {
                AoMontarQuadros();
            }
        }

        /// <summary>
        /// Copies the bottom LinhaAtual+1 rows of Destino to the top of the frame; with 8 rows, the
        /// first call puts row 7 at row 0 and the next puts rows 6-7 at 0-1.
        /// </summary>
        private void DeslizarParaBaixo()
        {
            int linhaAux = 0;
            Int32[,] quadro = new Int32[Origem.GetUpperBound(0) + 1, Origem.GetUpperBound(1) + 1];

            quadro = CopiarPrefixoEstatico(quadro, false);
            for (int linha = Destino.GetUpperBound(0) - LinhaAtual; linha <= Destino.GetUpperBound(0); linha++)
            {
                for (int iColuna = 0 + NrPrefixo; iColuna <= Destino.GetUpperBound(1); iColuna++)
                {
                    quadro[linhaAux, iColuna] = Destino[linha, iColuna];
                }
                linhaAux++;
            }
            Quadros.Add(quadro);
        }
        /// <summary>
        /// Copies the top LinhaAtual+1 rows of Destino to the bottom of the frame; with 8 rows, the
        /// first call puts row 0 at row 7 and the next puts rows 0-1 at 6-7.
        /// </summary>
        private void DeslizarParaCima()
        {
            int linhaAux = Destino.GetUpperBound(0) - LinhaAtual;
            Int32[,] quadro = new Int32[Origem.GetUpperBound(0) + 1, Origem.GetUpperBound(1) + 1];

            quadro = CopiarPrefixoEstatico(quadro, false);
            for (int linha = 0; linha <= LinhaAtual; linha++)
            {
                for (int iColuna = 0 + NrPrefixo; iColuna <= Destino.GetUpperBound(1); iColuna++)
                {
                    quadro[linhaAux, iColuna] = Destino[linha, iColuna];
                }
                linhaAux++;
            }
            Quadros.Add(quadro);
        }
    }
}
