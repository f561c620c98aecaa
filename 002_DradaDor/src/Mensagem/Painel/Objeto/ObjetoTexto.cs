/*
 * Multi-line text object for the panel. It keeps its lines in Texto, edits them through a cursor
 * (LinhaAtual and PosicaoCursor) and draws them with glyphs from Fonte. Digitar applies one key at
 * a time, with TrataQuebraLinha and RemoveQuebraLinha splitting and joining lines;
 * ReposicionaCursor moves the cursor, and CalculaPosicaoCursor turns it into panel coordinates.
 * AoDesenhar and AoCalcularTamanho lay out lines from PontoEsquerdo and PontoSuperior with the
 * configured spacing, while AoObterXML and AoAtribuirXML save and restore spacing, font and text.
 * Fonte must be set and loaded before drawing, measuring or typing ordinary characters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using DradaDor.Mensagem.Painel.Desenho;

namespace DradaDor.Mensagem.Painel.Objeto
{
    public class ObjetoTexto : ObjetoBase
    {
        private readonly List<string> _texto = new List<string>();

        private Point UltimaPosicao;

        /// <summary>
        /// Index of the line the cursor is on; PosicaoCursor is the number of characters before the
        /// cursor on that line, where the next character is inserted.
        /// </summary>
        private int LinhaAtual;

        public int EspacamentoHorizontal { get; set; }

        public int EspacamentoVertical { get; set; }

        public List<string> Texto
        {
            get { return _texto; }
        }

        public Fonte Fonte { get; set; }
        
        public int PosicaoCursor { get; set; }

        public bool PosicionarFimObjeto { get; set; }

        public void Digitar(char chr, string caracterEspecial)
        {
            // Before any key, moves the cursor to the end of the last line, so typing always
            // appends.
            if (PosicionarFimObjeto)
            {
                if (Texto.Count > 0)
                {
                    LinhaAtual = Texto.Count - 1;
                }
                else
                {
                    LinhaAtual = 0;
                }
                PosicaoCursor = Texto.Count > 0 ? PosicionaCursorUltimoCaracterLinha() - 1 : 0;
            }

            //Tecla Enter
            if (chr.Equals('\r'))
            {
                TrataQuebraLinha();
            }
                //Tecla backspace
            else if (chr.Equals((Char)Keys.Back))
            {
                // At the start of a line below the first, Backspace joins this line onto the
                // previous one (or drops it if empty) and leaves the cursor at the end of the
                // joined line.
                if (PosicaoCursor <= 0 && LinhaAtual > 0)
                {
                    if (PosicaoCursor == 0)
                    {
                        RemoveQuebraLinha();
                        PosicaoCursor = PosicionaCursorUltimoCaracterLinha() - 1;
                        return;
                    }
                    else
                    {
                        LinhaAtual--;
                        PosicaoCursor = PosicionaCursorUltimoCaracterLinha();
                    }
                }
                // If removing the character empties the line and other lines exist,
                // RemoveQuebraLinha drops it and sets the cursor to the previous line's length
                // plus one, which the decrement brings to that line's end.
                if (Texto.Count > LinhaAtual && Texto.Count >= 1 && Texto[LinhaAtual].Length >= 1 && PosicaoCursor > 0)
                {
                    Texto[LinhaAtual] = Texto[LinhaAtual].Remove(PosicaoCursor - 1, 1);
                    RemoveQuebraLinha();
                    PosicaoCursor--;
                }
            }//Tecla delete
            else if (chr.Equals(Convert.ToChar(Keys.Delete)) && caracterEspecial.Equals("Delete"))
            {
                if(LinhaAtual < Texto.Count && PosicaoCursor < Texto[LinhaAtual].Length)
                    Texto[LinhaAtual] = Texto[LinhaAtual].Remove(PosicaoCursor, 1);
            }
            else if (Fonte.BuscaCaracterLista(chr) == null)
            {
                return;
            }
            else
            {
                // The first character creates the first line; when LinhaAtual is past the last
                // line, nothing is inserted but the cursor still advances.
                if (Texto.Count == 0)
                {
                    Texto.Add(chr.ToString());
                }
                else if(Texto.Count > LinhaAtual)
                    Texto[LinhaAtual] = Texto[LinhaAtual].Insert(PosicaoCursor, chr.ToString());

                PosicaoCursor++;
            }
        }
        
        /// <summary>
        /// Characters without a glyph are skipped without moving the pen; each line starts back at
        /// PontoEsquerdo, and the next line is drawn Fonte.Altura plus EspacamentoVertical lower.
        /// </summary>
        protected override void AoDesenhar(Int32[,] pontos)
        {
            UltimaPosicao.X = PontoEsquerdo;
            UltimaPosicao.Y = PontoSuperior;

            foreach (string linha in Texto)
            {
                //Loop caracteres da linha
                for (int iCaractere = 0; iCaractere < linha.Length; iCaractere++)
                {   
                    char chr = linha[iCaractere];
                    Caracter carac = Fonte.BuscaCaracterLista(chr);

                    if (carac != null)
                    {
                        carac.Desenhar(UltimaPosicao.X, UltimaPosicao.Y, pontos);
                        UltimaPosicao.X += carac.Largura + this.EspacamentoHorizontal;
                    }
                }
                UltimaPosicao.X = PontoEsquerdo;
                UltimaPosicao.Y += Fonte.Altura + EspacamentoVertical;
            }
        }

        /// <summary>
        /// Height drops the spacing after the last line: Altura 7, EspacamentoVertical 1 and two
        /// lines give 8*2-1 = 15; an empty Texto gives -EspacamentoVertical.
        /// </summary>
        protected override Point AoCalcularTamanho()
        {
            Point medidas = new Point()
            {
                X = CalculaLarguraObjeto(),
                Y = ((Fonte.Altura + EspacamentoVertical) * Texto.Count) - EspacamentoVertical
            };

            return medidas;
        }

        /// <summary>
        /// Widest line, counting each glyph width plus EspacamentoHorizontal and removing the
        /// trailing spacing: glyphs 5 and 5 wide with spacing 1 give 12-1 = 11. Every character
        /// must have a glyph in Fonte.
        /// </summary>
        public int CalculaLarguraObjeto()
        {
            int large = 0;
            int largMaior = 0;
            foreach (string linha in Texto)
            {
                large = 0;
                //Loop caracteres da linha
                for (int iCaractere = 0; iCaractere < linha.Length; iCaractere++)
                {
                    char chr = linha[iCaractere];
                    large += Fonte.BuscaCaracterLista(chr).Largura + EspacamentoHorizontal;
                }
                if (large > largMaior)
                {
                    largMaior = large;
                }
            }
            return largMaior - EspacamentoHorizontal;
        }

        /// <summary>
        /// x sums the widths and spacings of the first PosicaoCursor characters of the cursor line,
        /// or of the whole line if the cursor is past its end; with glyphs 5 wide, spacing 1 and
        /// cursor 2, x is PontoEsquerdo+12. y steps down one line height plus spacing for each line
        /// above.
        /// </summary>
        public Point CalculaPosicaoCursor()
        {
            int x = 0, y = 0, cursorAtual = 1;
            string linha;
            if (Texto.Count > LinhaAtual)
            {
                linha = Texto[LinhaAtual];
            }
            else
            {
                linha = "";
            }
            if (PosicaoCursor > 0)
            {
                foreach (char chr in linha)
                {
                    x += Fonte.BuscaCaracterLista(chr).Largura + EspacamentoHorizontal;
                    if (cursorAtual == PosicaoCursor)
                    {
                        break;
                    }
                    cursorAtual++;
                }
            }
            x += PontoEsquerdo;
            y = PontoSuperior + ((Fonte.Altura * LinhaAtual) + (EspacamentoVertical * LinhaAtual));
            return new Point(x, y);
        }

        /// <summary>
        /// When other lines remain, an empty line is removed and the cursor goes to the length plus
        /// one of the line now current. Otherwise, at position 0 of a non-empty line below the
        /// first, the line is appended to the previous one and removed, leaving the cursor value to
        /// the caller.
        /// </summary>
        private void RemoveQuebraLinha()
        {
            if ((Texto[LinhaAtual] == null || Texto[LinhaAtual].Equals("")) && Texto.Count > 1)
            {
                Texto.RemoveAt(LinhaAtual);
                if (LinhaAtual > 0)
                {
                    LinhaAtual--;
                }
                if (Texto.Count > 0)
                {
                    PosicaoCursor = PosicionaCursorUltimoCaracterLinha();    
                }
            }
            else if (PosicaoCursor == 0 && Texto[LinhaAtual].Length > 0 && LinhaAtual > 0)
            {
                Texto[LinhaAtual - 1] = Texto[LinhaAtual - 1].Insert(Texto[LinhaAtual - 1].Length, Texto[LinhaAtual]);
                Texto.RemoveAt(LinhaAtual);
                if (LinhaAtual > 0)
                {
                    LinhaAtual--;
                }
            }
        }

        /// <summary>
        /// Splits the current line at the cursor: with "ABCD" and cursor 2 it leaves "AB", moves
        /// "CD" down and ends with the cursor at 2, the end of the moved text. If a line already
        /// follows, the moved text is prepended to it instead of starting a new line.
        /// </summary>
        private void TrataQuebraLinha()
        {            
            string quebra = "";
            LinhaAtual++;
            if (Texto.Count >= LinhaAtual && PosicaoCursor >= 0)
            {
                    quebra = Texto[LinhaAtual - 1].Substring(PosicaoCursor, Texto[LinhaAtual - 1].Length - PosicaoCursor);
                    Texto[LinhaAtual - 1] = Texto[LinhaAtual - 1].Remove(PosicaoCursor, quebra.Length);
                    if(Texto.Count == LinhaAtual)
                        Texto.Add(quebra);
                    else
                        Texto[LinhaAtual] = Texto[LinhaAtual].Insert(0, quebra);

                    PosicaoCursor = PosicionaCursorUltimoCaracterLinha() - 1;
                }
            else
            {
                // Reached when Texto has no line at the cursor's previous index or the cursor is
                // negative; an empty Texto gets two empty lines, so the cursor line exists.
                PosicaoCursor = 0;
                if (Texto.Count == 0)
                    Texto.Add("");
                Texto.Add("");
            }
        }

        /// <summary>
        /// Applies one named move and returns the new cursor position in panel coordinates; an
        /// unknown name leaves the cursor unchanged.
        /// </summary>
        public Point ReposicionaCursor(string tecla)
        {
            if (tecla.Equals("esquerda"))
            {
                // At position 0, "esquerda" moves to the end of the previous line; on the first
                // line, when more lines exist, it jumps to the end of that first line instead.
                if (PosicaoCursor > 0)
                {
                    PosicaoCursor -= 1;
                }
                else if (Texto.Count > 1)
                {
                    if (LinhaAtual > 0)
                    {
                        LinhaAtual--;
                    }
                    PosicaoCursor = Texto[LinhaAtual].Length;
                }
                
            }
            if (tecla.Equals("direita"))
            {
                // At the end of a line, or past the last line, the cursor moves to position 1 of
                // the next line if one exists.
                if (Texto.Count <= LinhaAtual || PosicaoCursor == Texto[LinhaAtual].Length)
                {
                    if (LinhaAtual + 1 < Texto.Count)
                    {
                        LinhaAtual++;
                        PosicaoCursor = 1;
                    }
                }
                else
                {
                    PosicaoCursor += 1;
                }
            }
            if (tecla.Equals("subir"))
            {
                if (LinhaAtual > 0)
                {
                    LinhaAtual -= 1;
                    // Vertical moves place the cursor at the end of the target line, not in the
                    // same column.
                    PosicaoCursor = PosicionaCursorUltimoCaracterLinha() - 1;
                }
            }
            if (tecla.Equals("descer"))
            {
                if (LinhaAtual + 1 < Texto.Count)
                {
                    LinhaAtual += 1;
                    PosicaoCursor = PosicionaCursorUltimoCaracterLinha() - 1;
                }
            }

            if (tecla.Equals("inicioLinha"))
            {
                PosicaoCursor = 0;
            }

            if (tecla.Equals("fimLinha"))
            {
                PosicaoCursor = PosicionaCursorUltimoCaracterLinha() - 1;
            }

            if(tecla.Equals("cursor"))
            {
                LinhaAtual = Math.Max(Texto.Count-1, 0);
                PosicaoCursor = Texto.Count > 0 ? Texto[LinhaAtual].Length : 0;
            }
            return CalculaPosicaoCursor();
        }


        /// <summary>
        /// Returns one past the line length, and callers subtract 1 to get the end-of-line
        /// position; LinhaAtual must index an existing line.
        /// </summary>
        private int PosicionaCursorUltimoCaracterLinha()
        {
            return Texto[LinhaAtual].Length + 1;
        }

        /// <summary>
        /// Replays the lines through Digitar with a '\r' between them, so glyph-less characters are
        /// dropped and the text is inserted at the cursor rather than replacing Texto.
        /// </summary>
        public void SetaTexto(List<string> texto)
        {
            //Loop linhas
            for (int iLinha = 0; iLinha < texto.Count; iLinha++)
            {
                string linha = texto[iLinha];
                //Loop caracteres da linha
                for (int iChar = 0; iChar < linha.Length; iChar++)
                {
                    char digitado = linha[iChar];
                    Digitar(digitado, "");
                }
                if (iLinha < texto.Count - 1)
                {
                    //Simula quebra de linha
                    Digitar('\r', "");
                }
            }
        }
        

        protected override string AoObterXML()
        {
            string saida = "";
            int count = 0;
            // Lines are joined with '\r' inside a CDATA block, and the font is stored by its Nome.
            saida = string.Format("<EspacamentoHorizontal>{0}</EspacamentoHorizontal>", EspacamentoHorizontal);
            saida += string.Format("<EspacamentoVertical>{0}</EspacamentoVertical>", EspacamentoVertical);
            saida += string.Format("<Fonte>{0}</Fonte>", Fonte.Nome);
            saida += "<Texto><![CDATA[";

            foreach (string linha in Texto)
            {
                saida += linha;
                count ++;
                if (count < Texto.Count)
                    saida += '\r';
            }

            saida += "]]></Texto>";

            return saida;
        }

        protected override void AoAtribuirXML(XmlNode nodo)
        {
            string linha = "";
            EspacamentoHorizontal = Convert.ToInt16(nodo["EspacamentoHorizontal"].InnerText);
            EspacamentoVertical = Convert.ToInt16(nodo["EspacamentoVertical"].InnerText);
            Fonte = new Fonte();
            // Reads the font name by fixed position: a two-digit height at 0, a two-digit width at
            // 3 and an optional one-character suffix at 5, so "07x05B" gives 7, 5 and "B".
            Fonte.Altura = Convert.ToInt16(nodo["Fonte"].InnerText.Substring(0, 2));
            Fonte.Largura = Convert.ToInt16(nodo["Fonte"].InnerText.Substring(3, 2));
            if (nodo["Fonte"].InnerText.Length > 5)
            {
                Fonte.Sufixo = nodo["Fonte"].InnerText.Substring(5, 1);
            }
            // Loads the glyph file before the text is restored; a missing file raises
            // DALException.
            Fonte.CarregarFonte();
            string txt = nodo["Texto"].InnerText;
            // Splits on '\r' only and always adds the last piece, so an empty text yields one
            // empty line; lines are appended after any already in Texto.
            for (int iChar = 0; iChar < txt.Length; iChar++)
            {
                #region "Feito para visão 2007 e superior para tratar quebra de linha"
                //Tratamento de quebra de linha
                //Loop letra a letra na tag TEXTO
                char character = txt[iChar];
                //Achou quebra de linha, inclui a linha e entao zera para processar a próxima linha
                if (character.Equals('\r'))
                {
                    Texto.Add(linha);
                    linha = "";
                }
                else //char temporário
                {
                    linha += character.ToString();
                }
                #endregion
            }

            //Inclui a última linha
            Texto.Add(linha);
        }
    }
}
