using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace FontGenerator
{
    /// <summary>
    /// Writes the dot fonts that the message editor reads (LeituraArquivoFonte): for each font of
    /// Gerenciador.ListaFontes, fontes\fonte{H}x{W}{suffix}.txt beside the program, in Latin-1: per
    /// printable Latin-1 character a header line ord('c'), then H rows between quotes with X for a
    /// lit dot, then an empty line. Each character is drawn once, large, in DejaVu Sans Bold
    /// (Debian's fonts-dejavu-core), and each dot of a font is lit where the drawing covers
    /// enough of it. A glyph's height is the band from the ascender to the baseline, stretched to
    /// take what reaches past it (descenders, accents on capitals). Its width is a cell of W
    /// columns, at the scale where an O fills it (wider letters squeezed in), or, for width 0,
    /// the drawing's own width at the height's scale.
    /// Usage: FontGenerator path/to/DradaDor.exe
    /// </summary>
    internal static class Program
    {
        private const string Familia = "DejaVu Sans";
        private const int Tamanho = 160;
        private const double Limiar = 0.45;
        private const double Par = 0.6;

        private static int Main(string[] args)
        {
            string programa = Path.GetFullPath(args[0]);
            var pasta = Path.Combine(Path.GetDirectoryName(programa), "fontes");
            Directory.CreateDirectory(pasta);

            var glifos = DesenharGlifos();
            Rectangle faixa = Faixa(glifos);
            var latin1 = Encoding.GetEncoding("iso-8859-1");
            int total = 0;
            foreach (object fonte in (System.Collections.IEnumerable)Assembly.LoadFrom(programa).GetType("Gerenciador").GetProperty("ListaFontes").GetValue(null, null))
            {
                int altura = (int)fonte.GetType().GetProperty("Altura").GetValue(fonte, null);
                int largura = (int)fonte.GetType().GetProperty("Largura").GetValue(fonte, null);
                var sufixo = (string)fonte.GetType().GetField("_nome").GetValue(fonte);
                var texto = new StringBuilder();
                foreach (var glifo in glifos)
                {
                    texto.AppendFormat("ord('{0}')\n", glifo.Key);
                    foreach (string linha in Pontos(glifo.Value, faixa, altura, largura))
                        texto.Append('\'').Append(linha).Append("'\n");
                    texto.Append('\n');
                }
                File.WriteAllText(Path.Combine(pasta, string.Format("fonte{0}x{1}{2}.txt", altura, largura, sufixo)), texto.ToString(), latin1);
                total++;
            }
            Console.WriteLine("{0} fonts written to {1}", total, pasta);
            return 0;
        }

        /// <summary>Each printable Latin-1 character drawn black on white, with its ink box.</summary>
        private class Glifo
        {
            public double[,] Tons;
            public Rectangle Tinta;
            public int Avanco;
        }

        private static SortedDictionary<char, Glifo> DesenharGlifos()
        {
            // The installed family, found through fontconfig (libgdiplus draws nothing from a
            // private collection's bold face).
            if (!Array.Exists(new InstalledFontCollection().Families, f => f.Name == Familia))
                throw new InvalidOperationException(Familia + " is not installed (Debian package fonts-dejavu-core)");
            var glifos = new SortedDictionary<char, Glifo>();
            using (var fonte = new Font(new FontFamily(Familia), Tamanho, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                for (int codigo = 0x20; codigo <= 0xFF; codigo++)
                {
                    if (codigo > 0x7E && codigo < 0xA0)
                        continue;
                    var imagem = new Bitmap(Tamanho * 2, Tamanho * 2);
                    using (var g = Graphics.FromImage(imagem))
                    {
                        g.Clear(Color.White);
                        g.TextRenderingHint = TextRenderingHint.AntiAlias;
                        g.DrawString(((char)codigo).ToString(), fonte, Brushes.Black, Tamanho / 4, Tamanho / 4, StringFormat.GenericTypographic);
                    }
                    int avanco;
                    using (var g = Graphics.FromImage(imagem))
                        avanco = (int)g.MeasureString(((char)codigo).ToString(), fonte, 1000, StringFormat.GenericTypographic).Width;
                    var tons = Tons(imagem);
                    imagem.Dispose();
                    glifos.Add((char)codigo, new Glifo { Tons = tons, Tinta = Tinta(tons), Avanco = avanco });
                }
            }
            return glifos;
        }

        /// <summary>How dark each pixel is, 0 to 1, indexed [y, x].</summary>
        private static double[,] Tons(Bitmap imagem)
        {
            var dados = imagem.LockBits(new Rectangle(0, 0, imagem.Width, imagem.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            var bytes = new byte[dados.Stride * imagem.Height];
            Marshal.Copy(dados.Scan0, bytes, 0, bytes.Length);
            imagem.UnlockBits(dados);
            var tons = new double[imagem.Height, imagem.Width];
            for (int y = 0; y < imagem.Height; y++)
                for (int x = 0; x < imagem.Width; x++)
                    tons[y, x] = 1 - bytes[y * dados.Stride + x * 4] / 255.0;
            return tons;
        }

        private static Rectangle Tinta(double[,] tons)
        {
            int esquerda = int.MaxValue, topo = int.MaxValue, direita = -1, base_ = -1;
            for (int y = 0; y < tons.GetLength(0); y++)
                for (int x = 0; x < tons.GetLength(1); x++)
                    if (tons[y, x] > 0.5)
                    {
                        esquerda = Math.Min(esquerda, x);
                        direita = Math.Max(direita, x);
                        topo = Math.Min(topo, y);
                        base_ = Math.Max(base_, y);
                    }
            return direita < 0 ? Rectangle.Empty : Rectangle.FromLTRB(esquerda, topo, direita + 1, base_ + 1);
        }

        /// <summary>
        /// The band shared by the letters and digits that stand on the baseline: from the top of
        /// the tallest to the baseline. Its width is that of the O, which fills W columns.
        /// </summary>
        private static Rectangle Faixa(SortedDictionary<char, Glifo> glifos)
        {
            int topo = int.MaxValue, base_ = glifos['H'].Tinta.Bottom;
            foreach (var glifo in glifos)
                if (char.IsLetterOrDigit(glifo.Key) && glifo.Key <= 'z')
                    topo = Math.Min(topo, glifo.Value.Tinta.Top);
            return new Rectangle(0, topo, glifos['O'].Tinta.Width, base_ - topo);
        }

        private static IEnumerable<string> Pontos(Glifo glifo, Rectangle faixa, int altura, int largura)
        {
            // Vertically the glyph spans the band, widened to its own ink.
            int topo = glifo.Tinta.IsEmpty ? faixa.Top : Math.Min(faixa.Top, glifo.Tinta.Top);
            int base_ = glifo.Tinta.IsEmpty ? faixa.Bottom : Math.Max(faixa.Bottom, glifo.Tinta.Bottom);
            double escalaY = (double)altura / (base_ - topo);
            double escalaX = largura > 0 ? (double)largura / faixa.Width : (double)altura / faixa.Height;
            int colunas = glifo.Tinta.IsEmpty
                ? Math.Max(1, (int)Math.Round(glifo.Avanco * escalaX))
                : Math.Max(1, (int)Math.Round(glifo.Tinta.Width * escalaX));
            if (largura > 0)
                colunas = Math.Min(colunas, largura);
            int margem = largura > 0 ? (largura - colunas) / 2 : 0;
            int celula = largura > 0 ? largura : colunas;

            // How much of each dot the drawing covers.
            var cobertura = new double[altura, colunas];
            if (!glifo.Tinta.IsEmpty)
                for (int linha = 0; linha < altura; linha++)
                    for (int coluna = 0; coluna < colunas; coluna++)
                        cobertura[linha, coluna] = Cobertura(glifo.Tons,
                            glifo.Tinta.Left + (double)coluna * glifo.Tinta.Width / colunas, topo + linha / escalaY,
                            glifo.Tinta.Left + (double)(coluna + 1) * glifo.Tinta.Width / colunas, topo + (linha + 1) / escalaY);

            for (int linha = 0; linha < altura; linha++)
            {
                var texto = new StringBuilder(new string(' ', celula));
                for (int coluna = 0; coluna < colunas; coluna++)
                    if (Aceso(cobertura, linha, coluna))
                        texto[margem + coluna] = 'X';
                yield return texto.ToString();
            }
        }

        /// <summary>
        /// A dot is lit when the drawing covers enough of it, or when a stroke falls between it
        /// and a neighbour that stays dark: then the more covered of the two is lit (the left or
        /// upper one on a tie), so a thin stroke is not lost.
        /// </summary>
        private static bool Aceso(double[,] cobertura, int linha, int coluna)
        {
            double valor = cobertura[linha, coluna];
            if (valor >= Limiar)
                return true;
            int[,] vizinhos = { { 0, -1 }, { 0, 1 }, { -1, 0 }, { 1, 0 } };
            for (int i = 0; i < 4; i++)
            {
                int l = linha + vizinhos[i, 0], c = coluna + vizinhos[i, 1];
                if (l < 0 || c < 0 || l >= cobertura.GetLength(0) || c >= cobertura.GetLength(1))
                    continue;
                double outro = cobertura[l, c];
                bool antes = vizinhos[i, 0] + vizinhos[i, 1] > 0;
                if (outro < Limiar && valor + outro >= Par && (valor > outro || (valor == outro && antes)))
                    return true;
            }
            return false;
        }

        /// <summary>The share of the rectangle that the drawing darkens.</summary>
        private static double Cobertura(double[,] tons, double x0, double y0, double x1, double y1)
        {
            double soma = 0;
            int n = 0;
            for (int y = (int)y0; y < Math.Max((int)y0 + 1, (int)Math.Ceiling(y1)); y++)
                for (int x = (int)x0; x < Math.Max((int)x0 + 1, (int)Math.Ceiling(x1)); x++)
                {
                    soma += tons[y, x];
                    n++;
                }
            return soma / n;
        }
    }
}
