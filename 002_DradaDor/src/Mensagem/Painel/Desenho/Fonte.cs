/*
 * Holds a font's glyph list, loaded from file by CarregarFonte using Altura, Largura and Sufixo,
 * and looks glyphs up by character.
 */
using EVRALOR;
using System.Collections.Generic;

namespace DradaDor.Mensagem.Painel.Desenho
{
    public class Fonte
    {
        private List<Caracter> listaCaracteres;

        #region "Propriedades"

        public string Nome
        {
            get { return GerenciadorDesenho.ConverteFonte(Altura, Largura, Sufixo); }
        }

        public int Altura { get; set; }

        public int Largura { get; set; }

        public string Sufixo { get; set; }

        #endregion

        /// <summary>
        /// Must run before BuscaCaracterLista; until then the list is null and the search throws.
        /// </summary>
        public void CarregarFonte()
        {
            LeituraArquivoFonte arquivoFonte = new LeituraArquivoFonte(Altura, Largura, Sufixo);
            listaCaracteres = arquivoFonte.CarregaCaracteres();
        }

        /// <summary>
        /// Linear search that returns the first glyph for the character, or null when the font
        /// lacks it.
        /// </summary>
        public Caracter BuscaCaracterLista(char caracter)
        {
            foreach (Caracter caracterBuscado in listaCaracteres)
            {
                if (caracterBuscado.CaracterRepresentado == caracter)
                {
                    return caracterBuscado;
                }
            }
            return null;
        }
    }
}
