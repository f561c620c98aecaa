using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DradaDor.GPS;
using Gecko;

namespace DradaDor.Maps
{
    /// <summary>
    /// Shows a route's stops as markers on the map page that Map writes beside the program.
    /// </summary>
    public class FrmMapVisualizar : XtraForm
    {
        private readonly GeckoWebBrowser geckoBrowser;

        public FrmMapVisualizar(Parada.Lista paradas)
        {
            Text = string.Format("{0} {1}", Tradutor.BuscarTraducao(Tradutor.Rotulos.Visualizar), Tradutor.BuscarTraducao(Tradutor.Rotulos.Paradas));
            Name = "FrmMapVisualizar";
            ClientSize = new System.Drawing.Size(1180, 880);
            StartPosition = FormStartPosition.CenterParent;

            // The page is written before the browser loads it; an empty list has no middle stop
            // to centre on and throws here.
            Map.CriarArquivohtml(paradas);

            // As in FrmParadaCadastro, XPCOM starts from the xulrunner29 folder beside the program.
            Xpcom.Initialize(Path.GetDirectoryName(Application.ExecutablePath) + "\\xulrunner29");
            geckoBrowser = new GeckoWebBrowser { Dock = DockStyle.Fill, Parent = this };
            geckoBrowser.Navigate("file:///" + Map.RetornarNomeArquivo);
        }
    }
}
