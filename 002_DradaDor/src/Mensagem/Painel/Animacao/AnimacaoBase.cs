/*
 * Base for panel animations that turn the matrix Origem into Destino as a sequence of frames in
 * Quadros. Callers set Origem, Destino, PainelOriginal and NrPrefixo, then call Executar or
 * MontarQuadros, which forward to the subclass hooks AoExecutar and AoMontarQuadros. Subclasses
 * append each new frame to the shared Quadros list. CopiarPrefixoEstatico lets every frame keep
 * the first NrPrefixo columns unchanged while the rest animates.
 */
using System;
using System.Collections.Generic;

namespace DradaDor.Mensagem.Painel.Animacao
{
    public abstract class AnimacaoBase
    {
        
        protected AnimacaoBase()
        {
        }

        protected abstract void AoExecutar();
        protected abstract void AoMontarQuadros();

        /// <summary>
        /// Subclasses append frames here in display order; the getter returns the list itself, not
        /// a copy.
        /// </summary>
        private readonly List<Int32[,]> _quadros = new List<Int32[,]>();

        public List<Int32[,]> Quadros
        {
            get { return _quadros; }
        }

        public Int32[,] Origem { get; set; }

        public Int32[,] Destino { get; set; }

        public Animacoes TipoAnimacao { get; set; }

        /// <summary>
        /// Number of leading columns held fixed across frames; zero or less disables the fixed
        /// prefix.
        /// </summary>
        public int NrPrefixo { get; set; }

        public Int32[,] PainelOriginal { get; set; }

        public enum Animacoes
        {
            TransicaoNormal = 0,
            DeslizarParaCima = 1,
            DeslizarParaBaixo = 2,
            DeslizarParaEsquerda = 3,
            DeslizarParaDireita = 4,
            EmpurrarParaCima = 5,
            EmpurrarParaBaixo = 6,
            EmpurrarParaEsquerda = 7,
            EmpurrarParaDireita = 8,
            Revelar = 9,
            RevelarInvertido = 10,
            Dissolver = 11,
            DissolverInvertido = 12,
            Sobrepor = 13,
            Quicar = 14,
            Scroll = 15,
            Scroll2Linhas = 16,
            //17-31 : Efeitos
            Efeito1 = 17,
            Efeito2 = 18,
            Efeito3 = 19,
            Efeito4 = 20,
            Efeito5 = 21,
            Efeito6 = 22,
            Efeito7 = 23,
            Efeito8 = 24,
            Efeito9 = 25,
            Efeito10 = 26,
            Efeito11 = 27,
            Efeito12 = 28,
            Efeito13 = 29,
            Efeito14 = 30,
            Efeito15 = 31,
        }       

        public enum Direcao
        {
            ParaCima = 0,
            ParaBaixo = 1,
            ParaEsquerda = 2,
            ParaDireita = 3
        }

        public enum VelocidadeAnimacao
        {
            Rapida = 1,
            Media = 10,
            Lenta = 20
        }

        public void Executar()
        {
            AoExecutar();
        }

        public void MontarQuadros()
        {
            AoMontarQuadros();
        }

        /// <summary>
        /// Copies columns 0 to NrPrefixo-1 of every row into saida, changing saida in place and
        /// returning it; with NrPrefixo 3, columns 0, 1 and 2 are copied. saida must have at least
        /// as many rows as the source.
        /// </summary>
        protected int[,] CopiarPrefixoEstatico(int[,] saida, bool copiarMatrizOriginal)
        {
            // The source is PainelOriginal when copiarMatrizOriginal is true, otherwise Destino.
            int[,] origem = copiarMatrizOriginal ? PainelOriginal : Destino;
            if (NrPrefixo > 0)
            {
                for (int iLinha = 0; iLinha <= origem.GetUpperBound(0); iLinha++)
                {
                    for (int iColuna = 0; iColuna < NrPrefixo; iColuna++)
                    {
                        saida[iLinha, iColuna] = origem[iLinha, iColuna];
                    }  
                }
            }
            return saida;
        }

    }
}
