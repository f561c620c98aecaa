/*
 * Builds a horizontal slide in which Destino enters the panel one column per frame, from the right
 * edge for ParaEsquerda or from the left edge for any other direction. AoMontarQuadros seeds
 * Quadros with a blank frame, then appends one frame per call. The frame count itself is the
 * progress counter, so frames must not be removed between calls. AoExecutar calls it once per
 * Destino column, so the final frame shows all of Destino.
 */
using System;

namespace DradaDor.Mensagem.Painel.Animacao
{
    public class AnimacaoDeslizarHorizontal : AnimacaoBase
    {
        public AnimacaoDeslizarHorizontal(Direcao direcao)
        {
            DirecaoAnimacao = direcao;  
        }

        /// <summary>
        /// 0 on the first call after the blank seed frame, growing by one per frame.
        /// </summary>
        private int ColunaAtual
        {
            get { return Quadros.Count - 1; }
        }

        public Direcao DirecaoAnimacao { get; set; }

        protected override void AoMontarQuadros()
        {

            if(Quadros.Count == 0)
            {
                Quadros.Add(new Int32[Origem.GetUpperBound(0)+1,Origem.GetUpperBound(1)+1]);
            }
            if (DirecaoAnimacao == Direcao.ParaEsquerda)
            {
                
                DeslizarParaEsquerda();
            }
            else
            {
                DeslizarParaDireita();
            }
        }

        protected override void AoExecutar()
        {
            for (int i = 0; i <= Destino.GetUpperBound(1); i++)
            {
                AoMontarQuadros();
            }
            
        }

        /// <summary>
        /// With width 10 and NrPrefixo 0, the first call puts Destino column 0 at column 9, and the
        /// second puts columns 0-1 at 8-9. While ColunaAtual is below NrPrefixo the loop does not
        /// run and the frame holds only the prefix.
        /// </summary>
        private void DeslizarParaEsquerda()
        {
            int colunaAux = Destino.GetUpperBound(1) - (ColunaAtual-NrPrefixo);
            Int32[,] quadro = new Int32[Origem.GetUpperBound(0) + 1, Origem.GetUpperBound(1) + 1];

            quadro = CopiarPrefixoEstatico(quadro, false);
            for (int coluna = NrPrefixo; coluna <= ColunaAtual; coluna++)
            {
                for (int iLinha = 0; iLinha <= Destino.GetUpperBound(0); iLinha++)
                {
                    quadro[iLinha, colunaAux] = Destino[iLinha, coluna];
                }
                colunaAux++;
            }
            Quadros.Add(quadro);
        }

        /// <summary>
        /// With width 10 and NrPrefixo 0, the first call puts Destino column 9 at column 0, and the
        /// second puts columns 8-9 at 0-1.
        /// </summary>
        private void DeslizarParaDireita()
        {
            int colunaAux = NrPrefixo;
            Int32[,] quadro = new Int32[Origem.GetUpperBound(0) + 1, Origem.GetUpperBound(1) + 1];

            quadro = CopiarPrefixoEstatico(quadro, false);
            for (int coluna = Destino.GetUpperBound(1) - (ColunaAtual - NrPrefixo); coluna <= Destino.GetUpperBound(1); coluna++)
            {
                for (int iLinha = 0; iLinha <= Destino.GetUpperBound(0); iLinha++)
                {
                    quadro[iLinha, colunaAux] = Destino[iLinha, coluna];
                }
                colunaAux++;
            }
            Quadros.Add(quadro);
        }
    }
}
