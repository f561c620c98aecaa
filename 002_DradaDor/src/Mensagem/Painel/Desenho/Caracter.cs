/*
 * Glyph bitmap paired with the character it draws.
 */
namespace DradaDor.Mensagem.Painel.Desenho
{
    public class Caracter : ItemDesenhoBase
    {
        public char CaracterRepresentado { get; set; }
    }
}
