/*
 * Builds a dissolve in which pixels change one at a time in random order, and every 40 changes the
 * current state is appended to Quadros as a frame. The normal mode first blanks Origem to zero,
 * then reveals Destino pixel by pixel on a blank panel. The inverted mode first lights every unlit
 * Origem pixel, then turns off the pixels that are zero in Destino on an all-lit panel. Both
 * phases run in one AoMontarQuadros call, appending to the same list, and columns before NrPrefixo
 * are left out of the random order.
 */
using System;
using System.Collections.Generic;

namespace DradaDor.Mensagem.Painel.Animacao
{
    public class AnimacaoDissolver : AnimacaoBase
    {
        public AnimacaoDissolver(bool invertido)
        {
            Invertido = invertido;
        }

        public bool Invertido { get; set; }

        protected override void AoExecutar()
        {
            AoMontarQuadros();
        }

        protected override void AoMontarQuadros()
        {
            // The second phase of each pair builds its frames from its own starting matrix, not
            // from the last frame of the first phase.
            if (Invertido)
            {
                LigarOrigem();
                MontarDestinoInvertido();
            }
            else
            {
                DesmontarOrigem();
                MontarDestino();
            }

        }

        /// <summary>
        /// Starts from a copy of Origem, stored as the first frame, and zeroes random positions
        /// until none remain.
        /// </summary>
        private void DesmontarOrigem()
        {
            Random rand = new Random();
            Int32[,] quadro = new Int32[Origem.GetUpperBound(0) + 1, Origem.GetUpperBound(1) + 1];

            quadro = CopiarPrefixoEstatico(quadro, false);

            // Positions are drawn without replacement, so each one changes exactly once.
            List<Int32[]> listaPosicoes = new List<Int32[]>();
            // Counts every cell, prefix included, so the position list empties first and the loop
            // ends through the empty-list check.
            int maxPixels = (Origem.GetUpperBound(0) + 1) * (Origem.GetUpperBound(1) + 1);
            int pixels = 0, sorteado = 0, countQuadro = 0;
            //Monta a lista com todas as posições do painel
            for (int iLinha = 0; iLinha <= Origem.GetUpperBound(0); iLinha++)
            {
                for (int iColuna = NrPrefixo; iColuna <= Origem.GetUpperBound(1); iColuna++)
                {
                    Int32[] par = new Int32[2];
                    par[0] = iLinha;
                    par[1] = iColuna;
                    listaPosicoes.Add(par);
                }
            }
            quadro = (Int32[,]) Origem.Clone();
            Quadros.Add((Int32[,])quadro.Clone());
            while (pixels <= maxPixels)
            {
                if(listaPosicoes.Count == 0){
                    break;
                }
                Int32[] xy = new Int32[2];
                sorteado = rand.Next(0, listaPosicoes.Count);
                xy = listaPosicoes[sorteado];
                quadro[xy[0], xy[1]] = 0;
                pixels ++;
                countQuadro ++;
                listaPosicoes.RemoveAt(sorteado);

                // The filled frame is stored and work continues on a clone of it, so later changes
                // don't alter frames already stored. With 16 rows of 96 columns and NrPrefixo 0,
                // this gives 38 frames of 40 changes, then the final frame below with the
                // remaining 16.
                if(countQuadro == 40){
                    Quadros.Add(quadro);
                    countQuadro = 0;
                    quadro = (Int32[,]) Quadros[Quadros.Count - 1].Clone();
                }
            }
            // Holds the changes since the last stored frame; when the total is an exact multiple
            // of 40, it repeats the previous frame.
            Quadros.Add(quadro);
        }

        /// <summary>
        /// Starts from a zero matrix holding only the Destino prefix columns and copies Destino
        /// values into random positions; unlike the other phases, no starting frame is stored
        /// first.
        /// </summary>
        private void MontarDestino()
        {
            Random rand = new Random();
            Int32[,] quadro = new Int32[Origem.GetUpperBound(0) + 1, Origem.GetUpperBound(1) + 1];

            quadro = CopiarPrefixoEstatico(quadro, false);

            List<Int32[]> listaPosicoes = new List<Int32[]>();
            int maxPixels = (Origem.GetUpperBound(0) + 1) * (Origem.GetUpperBound(1) + 1);
            int pixels = 0, sorteado = 0, countQuadro = 0;
            //Monta a lista com todas as posições do painel
            for (int iLinha = 0; iLinha <= Destino.GetUpperBound(0); iLinha++)
            {
                for (int iColuna = NrPrefixo; iColuna <= Destino.GetUpperBound(1); iColuna++)
                {
                    Int32[] par = new Int32[2];
                    par[0] = iLinha;
                    par[1] = iColuna;
                    listaPosicoes.Add(par);
                }
            }
            while (pixels <= maxPixels)
            {
                if (listaPosicoes.Count == 0)
                {
                    break;
                }
                Int32[] xy = new Int32[2];
                sorteado = rand.Next(0, listaPosicoes.Count);
                xy = listaPosicoes[sorteado];
                quadro[xy[0], xy[1]] = Destino[xy[0], xy[1]];
                pixels++;
                countQuadro++;
                listaPosicoes.RemoveAt(sorteado);
                if (countQuadro == 40)
                {
                    Quadros.Add(quadro);
                    countQuadro = 0;
                    quadro = (Int32[,])Quadros[Quadros.Count - 1].Clone();
                }
            }
            Quadros.Add(quadro);
        }

        /// <summary>
        /// Only positions that are zero in Origem are queued, so lit pixels stay and the panel
        /// fills up to all ones. If Origem has no zero cell, only the starting copy and one
        /// identical frame are stored.
        /// </summary>
        private void LigarOrigem()
        {
            Random rand = new Random();
            Int32[,] quadro = new Int32[Origem.GetUpperBound(0) + 1, Origem.GetUpperBound(1) + 1];

            quadro = CopiarPrefixoEstatico(quadro, false);

            List<Int32[]> listaPosicoes = new List<Int32[]>();
            int maxPixels = (Origem.GetUpperBound(0) + 1) * (Origem.GetUpperBound(1) + 1);
            int pixels = 0, sorteado = 0, countQuadro = 0;
            //Monta a lista com as posições apagadas do painel
            for (int iLinha = 0; iLinha <= Origem.GetUpperBound(0); iLinha++)
            {
                for (int iColuna = NrPrefixo; iColuna <= Origem.GetUpperBound(1); iColuna++)
                {
                    if (Origem[iLinha, iColuna] == 0)
                    {
                        Int32[] par = new Int32[2];
                        par[0] = iLinha;
                        par[1] = iColuna;
                        listaPosicoes.Add(par);
                    }
                }
            }
            quadro = (Int32[,])Origem.Clone();
            Quadros.Add((Int32[,])quadro.Clone());
            while (pixels <= maxPixels)
            {
                if (listaPosicoes.Count == 0)
                {
                    break;
                }
                Int32[] xy = new Int32[2];
                sorteado = rand.Next(0, listaPosicoes.Count);
                xy = listaPosicoes[sorteado];
                quadro[xy[0], xy[1]] = 1;
                pixels++;
                countQuadro++;
                listaPosicoes.RemoveAt(sorteado);
                if (countQuadro == 40)
                {
                    Quadros.Add(quadro);
                    countQuadro = 0;
                    quadro = (Int32[,])Quadros[Quadros.Count - 1].Clone();
                }
            }
            Quadros.Add(quadro);
        }

        /// <summary>
        /// Begins from a frame where every non-prefix cell is 1 and the prefix comes from Destino,
        /// then turns off the cells that are zero in Destino; cells where Destino is non-zero end
        /// as 1.
        /// </summary>
        private void MontarDestinoInvertido()
        {
            Random rand = new Random();
            Int32[,] quadro = new Int32[Origem.GetUpperBound(0) + 1, Origem.GetUpperBound(1) + 1];

            quadro = CopiarPrefixoEstatico(quadro, false);

            List<Int32[]> listaPosicoes = new List<Int32[]>();
            int maxPixels = (Origem.GetUpperBound(0) + 1) * (Origem.GetUpperBound(1) + 1);
            int pixels = 0, sorteado = 0, countQuadro = 0;
            //Monta a lista com as posições apagadas do destino
            for (int iLinha = 0; iLinha <= Destino.GetUpperBound(0); iLinha++)
            {
                for (int iColuna = NrPrefixo; iColuna <= Destino.GetUpperBound(1); iColuna++)
                {
                    if (Destino[iLinha, iColuna] == 0)
                    {
                        Int32[] par = new Int32[2];
                        par[0] = iLinha;
                        par[1] = iColuna;
                        listaPosicoes.Add(par);
                    }
                    // Lights every non-prefix cell, including those queued for switching off, to
                    // form the all-lit starting frame.
                    quadro[iLinha, iColuna] = 1;
                }
            }

            Quadros.Add((Int32[,])quadro.Clone());
            while (pixels <= maxPixels)
            {
                if (listaPosicoes.Count == 0)
                {
                    break;
                }
                Int32[] xy = new Int32[2];
                sorteado = rand.Next(0, listaPosicoes.Count);
                xy = listaPosicoes[sorteado];
                quadro[xy[0], xy[1]] = 0;
                pixels++;
                countQuadro++;
                listaPosicoes.RemoveAt(sorteado);
                if (countQuadro == 40)
                {
                    Quadros.Add(quadro);
                    countQuadro = 0;
                    quadro = (Int32[,])Quadros[Quadros.Count - 1].Clone();
                }
            }
            Quadros.Add(quadro);
        }
    }
}
