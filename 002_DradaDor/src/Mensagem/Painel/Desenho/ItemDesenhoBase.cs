/*
 * Base for drawable bitmaps: Desenhar copies the Altura by Largura block of pontos into a display
 * matrix, with x as the column and y as the row of its top-left corner.
 */
namespace DradaDor.Mensagem.Painel.Desenho
{
    public abstract class ItemDesenhoBase
    {
        public int Altura { get; set; }

        public int Largura { get; set; }

        public int[,] pontos { get; set; }

        public void Desenhar(int x, int y, int[,] matrizDisplay)
        {
            for (int iLinha = 0; iLinha < Altura; iLinha++)
            {
                for (int iColuna = 0; iColuna < Largura; iColuna++)
                {
                    // Cells that fall outside the display are skipped, so a glyph drawn at x = -2
                    // loses its first two columns; zero cells still overwrite the display.
                    if (iLinha + y <= matrizDisplay.GetUpperBound(0) && iColuna + x <= matrizDisplay.GetUpperBound(1) && iLinha + y >= matrizDisplay.GetLowerBound(0) && iColuna + x >= matrizDisplay.GetLowerBound(1))
                    {
                        matrizDisplay[iLinha + y, iColuna + x] = this.pontos[iLinha, iColuna];
                    }
                }
            }
        }
    }
}
