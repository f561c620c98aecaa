/*
 * Reads a text font file into Caracter glyphs. The constructor opens the file named from height,
 * width and suffix under the application's startup folder. CarregaCaracteres then scans it line by
 * line, turning each quoted row after an ord('c') header into pixels and building one glyph per
 * header. EstruturaFonte carries one parsed pixel, with its row, column and value, until the glyph
 * is complete.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Solrora.System.Exceptions;

namespace DradaDor.Mensagem.Painel.Desenho
{
    public class EstruturaFonte
    {
        /// <summary>
        /// Index 0 holds the row and index 1 the column.
        /// </summary>
        private readonly int[] _posicao;

        public EstruturaFonte()
        {
            _posicao = new int[2];
        }

        public int GetPosicao(int indice)
        {
            return _posicao[indice];
        }
        public void SetPosicao(int valor, int indice)
        {
            _posicao[indice] = valor;
        }
        public int Valor { get; set; }
    }

    public class LeituraArquivoFonte
    {
        private readonly StreamReader arquivo;

        private readonly string nomeArquivo;

        private readonly int alturaFonte;

        private readonly int larguraFonte;

        /// <summary>
        /// Height 16, width 8 and suffix "B" open \fontes\fonte16x8B.txt; any failure, including a
        /// missing file, is rethrown as DALException.
        /// </summary>
        public LeituraArquivoFonte(int altura, int largura, string sufixo)
        {
            try
            {
                nomeArquivo = string.Format(@"\fontes\fonte{0}x{1}{2}.txt", altura, largura, sufixo);
                Encoding encode = Encoding.GetEncoding("iso-8859-1");
                arquivo = new StreamReader(Application.StartupPath + nomeArquivo, encode);
                alturaFonte = altura;
                larguraFonte = largura;
            }
            catch
            {
                nomeArquivo = "";
                arquivo = null;
                throw new DALException("Modelo de fonte não encontrado!");
            }
            
        }

        /// <summary>
        /// A glyph is stored only when a line is read after its last row, so the file needs one
        /// more line after every glyph, the final one included.
        /// </summary>
        public List<Caracter> CarregaCaracteres()
        {
            string linha = "";
            char chrRepresentado = ' ';
            bool modoLeitura = false;
            int linhaFonte = 0;
            int colunaFonte = 0;
            int colunas = 0;
            List<EstruturaFonte> caracterAtual = new List<EstruturaFonte>();
            
            List<Caracter> listaCaracteres = new List<Caracter>();

            if (arquivo != null)
            {
                while (!arquivo.EndOfStream)
                {
                    linha = arquivo.ReadLine();

                    if (modoLeitura)
                    {
                        // All rows have been read, so the glyph is stored; this line is then
                        // skipped entirely, which means it is not checked for a new header either.
                        if (linhaFonte == alturaFonte)
                        {
                            modoLeitura = false;
                            CarregaCaracter(caracterAtual, chrRepresentado, ref listaCaracteres, colunas);
                            caracterAtual.Clear();
                            continue;
                        }
                        // Tamanho da linha variável. Diferencia linhas nos arquivos da fonte de acordo com o tamanho das letras e algumas vazias no final
                        for (int iChar = RetornaPrimeiroCaracterValidoLinha(linha); iChar < linha.Length; iChar++)
                        {
                            // A closing quote ends the row; the row's pixel count becomes the
                            // glyph width, so the last row decides the width used when the glyph
                            // is built.
                            if (linha[iChar].ToString().Equals("'"))
                            {
                                linhaFonte++;
                                colunas = colunaFonte;
                                colunaFonte = 0;
                                break;
                            }
                            #region "Monta matriz de pixels do caracter"
                            EstruturaFonte temp = new EstruturaFonte();
                            temp.SetPosicao(linhaFonte, 0);
                            temp.SetPosicao(colunaFonte, 1);
                            // X means a lit pixel and any other character an unlit one; a row
                            // written 'X..X' yields 1, 0, 0, 1.
                            if (linha[iChar].Equals('X')){
                                temp.Valor = 1;
                            }else{
                                temp.Valor = 0;
                            }
                            colunaFonte++;
                            caracterAtual.Add(temp);
                            #endregion
                        }
                    } 
                    if (linha.Contains("ord('"))
                    {
                        #region "Ativa modo leitura ao encontrar o cabeçalho ord('A') ou ord('B') por exemplo"
                        modoLeitura = true;
                        linhaFonte = 0;
                        colunaFonte = 0;
                        // The character right after the first quote is the one the glyph
                        // represents, so ord('A') maps to 'A'.
                        chrRepresentado = linha[linha.IndexOf("'") + 1];
                        #endregion
                    }
                }   
            }

            return listaCaracteres;
        }

        private void CarregaCaracter(List<EstruturaFonte> listaEstrutura, char caracterRepresentado, ref List<Caracter> listaCaracteres,
                                     int colunas)
        {
            Caracter caracter = new Caracter()
            {
                CaracterRepresentado = caracterRepresentado,
                Altura = alturaFonte,
                Largura = colunas,
            };

            // Pixels are placed by their stored row and column; the array is alturaFonte rows by
            // the width of the glyph's last row.
            int[,] pixels = new int[alturaFonte, colunas];
            foreach (EstruturaFonte item in listaEstrutura)
            {
                pixels[item.GetPosicao(0), item.GetPosicao(1)] = item.Valor;
            }

            caracter.pontos = pixels;
            listaCaracteres.Add(caracter);
        }

        /// <summary>
        /// Returns the index after the first quote, or 0 when the line has no quote.
        /// </summary>
        private static int RetornaPrimeiroCaracterValidoLinha(string linha)
        {
            return linha.IndexOf("'") + 1;
        }
    }
}
