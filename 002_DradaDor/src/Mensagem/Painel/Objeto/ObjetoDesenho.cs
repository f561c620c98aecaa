/*
 * Implements a bitmap object whose pixels live in PontosDesenho, a 0/1 matrix indexed [row,
 * column] in panel coordinates, so SetaDimensaoMatrizDesenho must run before any drawing.
 * TratarDesenho routes each tool to the line, rectangle, circle, free and erase routines, which
 * all write through DesenhaPonto and Desenha, clipped to the object's rectangle. AoDesenhar copies
 * that rectangle into the panel matrix, AjustaPosicaoPontosDesenho moves pixels after the
 * rectangle shifts, and the XML pair stores the rectangle as a row-major string of 0s and 1s.
 */
using System;
using System.Xml;
using System.Drawing;

namespace DradaDor.Mensagem.Painel.Objeto
{
    public class ObjetoDesenho: ObjetoBase
    {
        #region Enums

        public enum Tipo
        {
            Livre = 1,
            Linha = 2,
            Retangulo = 3,
            Circulo = 4,
            Apagar = 5,
            Nenhum = 6
        }

        #endregion

        #region Propriedades

        /// <summary>
        /// 0 or 1 paints single cells, 2 a 2x2 block down and right of the point, 3 or more a 3x3
        /// block around it.
        /// </summary>
        public int Espessura { get; set; }

        /// <summary>
        /// Sized to the panel, not the object, so the same indices address the panel matrix in
        /// AoDesenhar.
        /// </summary>
        public int[,] PontosDesenho { get; set; }

        public void SetaDimensaoMatrizDesenho(int altura, int largura)
        {
            this.PontosDesenho = new int[altura, largura];
        }

        #endregion

        #region Métodos públicos

        //Trata as operações de desenho recebidas e chama o método que desenha no painel
        public void TratarDesenho(int X1, int Y1, int X2, int Y2, Tipo tipo)
        {
            // Livre and Apagar use only the second point; Nenhum matches no branch and does
            // nothing.
            if (tipo == Tipo.Livre)
            {
                DesenhaLivre(X2, Y2);
            }

            if (tipo == Tipo.Apagar)
            {
                this.Apagar(X2, Y2);
            }

            if (tipo == Tipo.Linha)
            {
                this.DesenhaLinha(X1, Y1, X2, Y2);
            }

            if (tipo == Tipo.Retangulo)
            {
                DesenhaRetangulo(X1, Y1, X2, Y2);
            }

            if (tipo == Tipo.Circulo)
            {
                DesenhaCirculo(X1, Y1, X2, Y2);
            }
        }

        #endregion

        #region Métodos privados

        //Desenha a partir do ponto desejado
        private void DesenhaLivre(int X, int Y)
        {
                this.DesenhaPonto(Y, X, 1);
        }

        //Apaga a partir do ponto desejado
        private void Apagar(int X, int Y)
        {
                this.DesenhaPonto(Y, X, 0);
        }

        //Desenha linha de ponto a ponto
        private void DesenhaLinha(int X1, int Y1, int X2, int Y2)
        {
            // Steps one cell along the axis with the larger extent and derives the other from the
            // slope, rounded by Convert.ToInt16 to the nearest value with halves going to even; a
            // zero-length line plots nothing.
            int dx = X2 - X1;
            int dy = Y2 - Y1;
            int absomutoDx = Math.Abs(dx);
            int auxX, auxY; 
            int auxY2 = Math.Abs(dy);
            auxX = RetornaSinalNumero(dx);
            auxY = RetornaSinalNumero(dy);
            float coeficiente;
            //verifica qual o maior numero de pontos para utilizar no calculo para economizar linhas.
            if (absomutoDx >= auxY2)
            {
                coeficiente = ((float)dy / (float)dx); //coeficente da reta
                // The loop stops before the end point; e.g. (0,0) to (4,2) plots (0,0), (1,0),
                // (2,1) and (3,2).
                for (int a = 0; a != dx; a += auxX)
                {
                    auxY = a + X1;
                    auxY2 = Convert.ToInt16((coeficiente * a) + Y1);
                    this.DesenhaPonto(auxY2, auxY, 1);
                }
            }
            else
            {
                coeficiente = ((float)dx / (float)dy); //coeficente da reta
                for (int a = 0; a != dy; a += auxY)
                {
                    auxX = Convert.ToInt16((coeficiente * a) + X1);
                    auxY2 = a + Y1;
                    this.DesenhaPonto(auxY2, auxX, 1);
                }
            }
        }

        //Desenha um retangulo de apartir de 2 pontos
        private void DesenhaRetangulo(int X1, int Y1, int X2, int Y2)
        {
            // Edges are drawn top, right, bottom, left, with overlapping ranges so every corner is
            // painted; nothing horizontal is drawn unless X1 ≤ X2, nothing vertical unless Y1 ≤
            // Y2.
            for (int a = X1; a < X2; a++)
            {
                this.DesenhaPonto(Y1, a, 1);
            }

            for (int a = Y1; a <= Y2; a++)
            {
                this.DesenhaPonto(a, X2, 1);
            }

            for (int a = X1; a <= X2; a++)
            {
                this.DesenhaPonto(Y2, a, 1);
            }

            for (int a = Y1; a < Y2; a++)
            {
                this.DesenhaPonto(a, X1, 1);
            }
        }

        //Desenha um Circulo de apartir de 2 pontos
        private void DesenhaCirculo(int X1, int Y1, int X2, int Y2)
        {
            // Radius comes from the box width only, so a taller box just moves the centre down;
            // e.g. X1 0 and X2 10 give centre 5 and radius 5.
            int xCentro = X1 + ((X2 - X1) / 2);
            int yCentro = Y1 + ((Y2 - Y1) / 2);
            int raio = (X2 - X1) / 2;
            int decisao = 1 - raio;
            int y = 0;
            int deltaE = -2 * raio;
            int deltaSE = 0;
            int limite = raio;
            // The four axis points are plotted first because the loop starts one step past them.
            DesenhaPonto(yCentro + raio, xCentro, 1);
            DesenhaPonto(yCentro - raio, xCentro, 1);
            DesenhaPonto(yCentro, xCentro + raio, 1);
            DesenhaPonto(yCentro, xCentro - raio, 1);
            // Midpoint circle: deltaSE is the offset that grows each step and limite the one that
            // shrinks when decisao is non-negative; decisao gains 2 * deltaSE + 1 per step, plus
            // -2 * limite when limite shrinks, and each pass plots the eight symmetric points
            // until the offsets meet.
            while (deltaSE < limite)
            {
                if (decisao >= 0)
                {
                    limite--;
                    deltaE = deltaE + 2;
                    decisao = decisao + deltaE;
                }
                deltaSE = deltaSE + 1;
                y = y + 2;
                decisao = decisao + y + 1;
                DesenhaPonto(yCentro + limite, xCentro + deltaSE, 1);
                DesenhaPonto(yCentro + limite, xCentro - deltaSE, 1);
                DesenhaPonto(yCentro - limite, xCentro + deltaSE, 1);
                DesenhaPonto(yCentro - limite, xCentro - deltaSE, 1);
                DesenhaPonto(yCentro + deltaSE, xCentro + limite, 1);
                DesenhaPonto(yCentro + deltaSE, xCentro - limite, 1);
                DesenhaPonto(yCentro - deltaSE, xCentro + limite, 1);
                DesenhaPonto(yCentro - deltaSE, xCentro - limite, 1);
            }
        }

        //Método base que desenha ponto
        private void DesenhaPonto(int Y, int X, int desenhar)
        {
            //Verifica se o ponto atual esta nos limite do ponto inferior direito e superior esquerdo
            if (Y <= PontoInferior && X <= PontoDireito && Y >= PontoSuperior && X >= PontoEsquerdo)
            {
                // The centre must lie inside the rectangle, inclusive on all sides; each extra
                // thickness cell is clipped again in Desenha, so thick strokes are trimmed at the
                // edges.
                Desenha(Y, X, desenhar);
                if (Espessura > 1)
                {
                    Desenha(Y, (X + 1), desenhar);
                    Desenha((Y + 1), X, desenhar);
                    Desenha((Y + 1), (X + 1), desenhar);
                }
                if (Espessura > 2)
                {
                    Desenha((Y - 1), (X - 1), desenhar);
                    Desenha((Y - 1), X, desenhar);
                    Desenha((Y - 1), (X + 1), desenhar);
                    Desenha(Y, (X - 1), desenhar);
                    Desenha((Y + 1), (X - 1), desenhar);
                }
            }
        }

        //Metodo que atribui a matriz o tipo desenhar e o ponto x e y
        private void Desenha(int Y, int X, int desenhar)
        {
            if (Y <= PontoInferior && X <= PontoDireito && Y >= PontoSuperior && X >= PontoEsquerdo)
            {
                // The value is written as given: 1 paints, 0 erases.
                PontosDesenho[Y, X] = desenhar;
            }
        }

        //Método que retorna um int com o sinal de um numero int
        private static int RetornaSinalNumero(int numero)
        {
            // Supplies DesenhaLinha with its ±1 step along each axis.
            int sinal = 0;
            //retorna -1 caso numero for menor que 0
            if (numero < 0)
            {
                sinal = -1;
            }
            else if (numero > 0)
            {
            //retorna 1 caso numero for maior que 0
                sinal = 1;
            }
            else
            {
            //retorna 0 caso numero for igual a 0
                sinal = 0;
            }
            return sinal;
        }

        protected override Point AoCalcularTamanho()
        {
            // Width and height come from the stored edges, e.g. columns 10..30 give a width of 20.
            return new Point(PontoDireito - PontoEsquerdo, PontoInferior - PontoSuperior);
        }

        protected override void AoDesenhar(int[,] pontos)
        {
            // Copies rows PontoSuperior to PontoInferior - 1 and columns PontoEsquerdo to
            // PontoDireito - 1 at the same indices, zeros included, so the rectangle overwrites
            // whatever was painted there; copying stops at the panel matrix's last row or column.
            for (int y = PontoSuperior; y < PontoInferior; y++)
            {
                if (y > pontos.GetUpperBound(0))
                    break;

                for (int x = PontoEsquerdo; x < PontoDireito; x++)
                {
                    if(x > pontos.GetUpperBound(1))
                        break;

                    pontos[y, x] = this.PontosDesenho[y, x];
                }
            }
        }

        /// <summary>
        /// Parameters give the rectangle before a move, the properties the one after; every caller
        /// in ObjetoAgrupador keeps the size unchanged, so the content can be replayed row by row.
        /// </summary>
        public void AjustaPosicaoPontosDesenho(int[,] pontos, int pontoEsquerdo, int pontoSuperior, int pontoDireito, int pontoInferior)
        {
            int linha = 0;
            int coluna = 0;
            string str = "";
            int[,] matriz;

            //Verifica se pontosDesenho contem a dimensão do ponto desejado
            if (this.PontosDesenho.GetLength(1) < pontoDireito + 1)
            {
                // Columns are grown to pontoDireito + 1, copying the old cells, while the row
                // count stays; the caller's pontos still refers to the previous array, which is
                // what gets read below.
                matriz = new int[this.PontosDesenho.GetLength(0), pontoDireito + 1];
                //Redimensiona pontosDesenho
                for (int i = 0; i < this.PontosDesenho.GetLength(0); i++)
                {
                    for (int j = 0; j < this.PontosDesenho.GetLength(1); j++)
                    {
                        matriz[i, j] = this.PontosDesenho[i, j];
                    }
                }
                this.PontosDesenho = matriz;
            }

            //Monta o desenho e limpa o desenho que ta fora dos limites
            for (linha = pontoSuperior; linha < pontoInferior; linha++)
            {
                for (coluna = pontoEsquerdo; coluna < pontoDireito; coluna++)
                {
                    // Reads the old rectangle row-major into str and clears its painted cells, so
                    // cells the new rectangle does not cover end up blank.
                    if (pontos[linha, coluna] == 1)
                    {
                        str += "1";
                        this.PontosDesenho[linha, coluna] = 0;
                    }
                    else
                    {
                        str += "0";
                    }
                }
            }

            //Atribui no desenho as novas posições
            linha = 0;
            coluna = 0;
            // Replays str from the new top-left corner, zeros included, starting a new row each
            // time the column reaches the width; e.g. moving 10..20 to 11..21 copies column 10
            // into 11 and leaves column 10 cleared, and cells outside the matrix are skipped.
            foreach (char item in str)
            {
                if (this.PontoSuperior + linha <= this.PontosDesenho.GetUpperBound(0) && this.PontoEsquerdo + coluna <= this.PontosDesenho.GetUpperBound(1) && this.PontoSuperior + linha >= this.PontosDesenho.GetLowerBound(0) && this.PontoEsquerdo + coluna >= this.PontosDesenho.GetLowerBound(1))
                    this.PontosDesenho[this.PontoSuperior + linha, this.PontoEsquerdo + coluna] = Convert.ToInt16(item.ToString());
                coluna++;
                if (this.PontoEsquerdo + coluna == this.PontoDireito)
                {
                    coluna = 0;
                    linha++;
                }
            }
        }

        #endregion

        #region XML

        protected override string AoObterXML()
        {
            // Row-major 0/1 string of the rectangle; any value other than 1 is written as 0, and a
            // 3-wide, 2-tall object yields six characters.
            string xml = "<Pontos>";
            for (int y = this.PontoSuperior; y < this.PontoInferior; y++)
            {
                if (y > PontosDesenho.GetUpperBound(0))
                    break;

                for (int x = this.PontoEsquerdo; x < this.PontoDireito; x++)
                {
                    if(x > PontosDesenho.GetUpperBound(1))
                        break;

                    if (this.PontosDesenho[y, x] == 1)
                        xml += "1";
                    else
                        xml += "0";
                }
            }
            xml += "</Pontos>";
            return xml;
        }

        protected override void AoAtribuirXML(XmlNode nodo)
        {
            int linha = 0;
            int coluna = 0;
            // Needs PontosDesenho allocated and all four edges set, as FactoryMetodo and
            // ObjetoBase.AtribuirXML arrange; rows wrap when the column reaches the width, each
            // character is parsed as a number, and columns past the matrix width are skipped.
            string str = nodo["Pontos"].InnerText;
            foreach (char item in str)
            {
                if (this.PontoEsquerdo + coluna <= this.PontosDesenho.GetUpperBound(1))
                    this.PontosDesenho[this.PontoSuperior + linha, this.PontoEsquerdo + coluna] = Convert.ToInt16(item.ToString());
                coluna++;
                if (this.PontoEsquerdo + coluna == this.PontoDireito)
                {
                    coluna = 0;
                    linha++;
                }
            }
        }

        #endregion
    }
}
