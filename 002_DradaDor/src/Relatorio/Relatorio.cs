using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using Solrora.Brirobex.DTL;

namespace DradaDor.Relatorio
{
    /// <summary>
    /// The project report: the project, then each route, and, for the message report, each chosen
    /// panel of the route with its messages, with only the columns the flags choose.
    /// </summary>
    /// <remarks>
    /// Laid out as lines of text and previewed as pages drawn in a window: the report engine is not
    /// here (the forms' PrintingSystem is taken and left as it is), and Mono's print preview needs
    /// an installed printer.
    /// </remarks>
    public class Relatorio
    {
        private const int LarguraPagina = 794, AlturaPagina = 1123, Margem = 60;

        public Relatorio(PrintingSystem printingSystem, RelProjeto projeto, RelRoteiroLista roteiros, bool mensagens,
                         bool modelo, bool localizacao, bool mensagem, bool tempoTela, bool efeito, bool tempoEfeito)
        {
            Linhas = new List<string>();

            Linhas.Add(Campos(true, Rotulo(Tradutor.Rotulos.Projeto), projeto.NomeProjeto, Rotulo(Tradutor.Rotulos.Identificacao), projeto.VlIdentificador));

            foreach (RelRoteiro roteiro in roteiros)
            {
                Linhas.Add("    " + Campos(true, Rotulo(Tradutor.Rotulos.Roteiro), roteiro.CodigoRoteiro, "", roteiro.NomeRoteiro));

                if (!mensagens || roteiro.ListaPainel == null)
                    continue;

                foreach (RelPainel painel in roteiro.ListaPainel)
                {
                    Linhas.Add("        " + Campos(localizacao, Rotulo(Tradutor.Rotulos.Localizacao), painel.Localizacao) +
                               Campos(modelo, Rotulo(Tradutor.Rotulos.Modelo), painel.Modelo));

                    foreach (RelMensagem relMensagem in painel.ListaMensagem)
                    {
                        Linhas.Add("            " + Campos(mensagem, Rotulo(Tradutor.Rotulos.Mensagem), relMensagem.Mensagem) +
                                   Campos(tempoTela, Rotulo(Tradutor.Rotulos.Tempo_tela), relMensagem.TempoPermanencia) +
                                   Campos(efeito, Rotulo(Tradutor.Rotulos.Efeito), relMensagem.Efeito) +
                                   Campos(tempoEfeito, Rotulo(Tradutor.Rotulos.Tempo_efeito), relMensagem.TempoEfeito));
                    }
                }
            }
        }

        /// <summary>The report's lines, in order, indented by level.</summary>
        public List<string> Linhas { get; private set; }

        private static string Rotulo(Tradutor.Rotulos rotulo)
        {
            return Tradutor.BuscarTraducao(rotulo);
        }

        /// <summary>"Label: value" pairs joined for a shown column; nothing for a hidden one.</summary>
        private static string Campos(bool exibir, params string[] rotulosValores)
        {
            if (!exibir)
                return "";

            string texto = "";
            for (int i = 0; i < rotulosValores.Length; i += 2)
                texto += rotulosValores[i] == "" ? rotulosValores[i + 1] + "   " : string.Format("{0}: {1}   ", rotulosValores[i], rotulosValores[i + 1]);
            return texto;
        }

        /// <summary>The report's pages, A4 at 96 dpi, as many as its lines need.</summary>
        public List<Bitmap> MontarPaginas()
        {
            var paginas = new List<Bitmap>();

            using (var fonte = new Font(FontFamily.GenericSansSerif, 9F))
            {
                int alturaLinha = fonte.Height + 4;
                int linhasPorPagina = (AlturaPagina - 2 * Margem) / alturaLinha;

                for (int inicio = 0; inicio < Math.Max(Linhas.Count, 1); inicio += linhasPorPagina)
                {
                    var pagina = new Bitmap(LarguraPagina, AlturaPagina);
                    using (Graphics g = Graphics.FromImage(pagina))
                    {
                        g.Clear(Color.White);
                        for (int i = inicio; i < Math.Min(inicio + linhasPorPagina, Linhas.Count); i++)
                            g.DrawString(Linhas[i], fonte, Brushes.Black, Margem, Margem + (i - inicio) * alturaLinha);
                    }
                    paginas.Add(pagina);
                }
            }

            return paginas;
        }

        /// <summary>Shows the pages one under the other in a modal window.</summary>
        public void ShowPreviewDialog()
        {
            using (var preview = new Form { Text = Rotulo(Tradutor.Rotulos.Relatorio), Size = new Size(LarguraPagina + 60, 800), StartPosition = FormStartPosition.CenterParent })
            {
                var paginas = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, BackColor = Color.Gray };
                foreach (Bitmap pagina in MontarPaginas())
                    paginas.Controls.Add(new PictureBox { Image = pagina, Size = pagina.Size });
                preview.Controls.Add(paginas);
                preview.ShowDialog();
                foreach (Control pagina in paginas.Controls)
                    ((PictureBox)pagina).Image.Dispose();
            }
        }
    }
}
