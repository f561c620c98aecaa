using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace DradaDor
{
    /// <summary>
    /// The two bars of the dialogs written with the sign-in (FrmLogin, FrmIdiomaTroca, FrmAjuda,
    /// FrmExportacaoProjeto), laid out as the designer lays out those of the other dialogs: on top a
    /// title bar with the dialog's glyph and title, at the bottom a status bar with its buttons on
    /// the right.
    /// </summary>
    internal static class BarrasDialogo
    {
        /// <summary>Puts the bars on the form, after its other controls, and returns the title item.</summary>
        public static BarStaticItem Montar(Form form, Image glyph, params BarButtonItem[] botoes)
        {
            var barManager = new BarManager(null);
            var barraTitulo = new Bar { DockStyle = BarDockStyle.Top };
            var barraStatus = new Bar { DockStyle = BarDockStyle.Bottom };
            var barStaticItemTitulo = new BarStaticItem { Name = "barStaticItemTitulo" };

            barraTitulo.Appearance.Font = new Font("Tahoma", 15.75F);
            barraTitulo.Appearance.Options.UseFont = true;
            barraTitulo.OptionsBar.UseWholeRow = true;
            barraTitulo.LinksPersistInfo.AddRange(new[] { new LinkPersistInfo(new BarButtonItem { Glyph = glyph, Name = "barButtonItemTitulo" }), new LinkPersistInfo(barStaticItemTitulo) });

            barraStatus.Appearance.Font = new Font("Tahoma", 9.75F);
            barraStatus.Appearance.Options.UseFont = true;
            barraStatus.OptionsBar.UseWholeRow = true;
            foreach (BarButtonItem botao in botoes)
            {
                botao.Alignment = BarItemLinkAlignment.Right;
                barraStatus.LinksPersistInfo.Add(new LinkPersistInfo(botao));
            }

            barManager.BeginInit();
            barManager.Bars.AddRange(new[] { barraTitulo, barraStatus });
            barManager.Form = form;
            barManager.StatusBar = barraStatus;
            // Added last, the top bar docks first, across the whole width.
            foreach (DockStyle lado in new[] { DockStyle.Left, DockStyle.Right, DockStyle.Bottom, DockStyle.Top })
            {
                var barDockControl = new BarDockControl { Dock = lado, CausesValidation = false };
                barManager.DockControls.Add(barDockControl);
                form.Controls.Add(barDockControl);
            }
            barManager.EndInit();
            form.Disposed += (sender, e) => barManager.Dispose();

            return barStaticItemTitulo;
        }
    }
}
