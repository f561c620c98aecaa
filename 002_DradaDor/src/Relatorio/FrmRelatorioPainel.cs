/*
 * Shows a project's panel configurations as a checklist and builds a report from the choice. Load
 * translates the captions, then fills the list and the project name. Each check change rebuilds
 * the selected names and retitles the forward button. With nothing checked, that button opens a
 * print preview of the whole project; otherwise it opens a message form that receives the checked
 * names.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace DradaDor.Relatorio
{
    public partial class FrmRelatorioPainel : XtraForm
    {
        private readonly int codigoProjeto;
        private Solrora.Brirobex.DTL.ItConfiguracaoLista listaPaineis;

        /// <summary>
        /// Rebuilt in full on every check change, so it matches the items that are checked right
        /// now, in list order.
        /// </summary>
        private readonly List<string> paineisSelecionados = new List<string>();

        public FrmRelatorioPainel(int projeto)
        {
            InitializeComponent();
            codigoProjeto = projeto;
        }

        private void FrmRelatorioProjeto_Load(object sender, EventArgs e)
        {
            // Order matters: CarregarInformacoes overwrites the Avancar caption set here with the
            // Relatorio label, because the list starts unchecked.
            SetaRotulosTraducao();
            CarregarInformacoes();
        }

        private void barButtonItemCancelar_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }

        private void barButtonItemAvancar_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (paineisSelecionados.Count.Equals(0))
            {
                // Runs when nothing is checked: the report covers the whole project, and null is
                // passed as the second argument to MontarLinhasRoteiros.
                var relatorio = new Relatorio(printingSystem, Gerenciador.Negocio.Relatorio.MontarLinhasProjeto(codigoProjeto), Gerenciador.Negocio.Relatorio.MontarLinhasRoteiros(codigoProjeto, null), false, false, false, false, false, false, false);
                relatorio.ShowPreviewDialog();
            }
            else
            {
                // The live list is passed, not a copy; the form is disposed once its modal dialog
                // closes.
                using (var frmMensagem = new FrmRelatorioMensagem(codigoProjeto, lblNmProjeto.Text, paineisSelecionados))
                {
                    frmMensagem.ShowDialog();
                }
            }
        }

        private void cblPainel_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            paineisSelecionados.Clear();

            foreach (CheckedListBoxItem i in cblPainel.Items)
            {
                if (i.CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    // Each item was added as a NmLocalizacao string, so Value holds that name.
                    paineisSelecionados.Add(i.Value.ToString());
                }
            }

            // Checking one panel shows Avancar, since the next step is the message form;
            // unchecking all restores Relatorio, since the click then goes straight to the
            // preview.
            if (paineisSelecionados.Count > 0)
            {
                barButtonItemAvancar.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Avancar);
            }
            else
            {
                barButtonItemAvancar.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Relatorio);
            }

            barButtonItemAvancar.Refresh();
        }

        private void SetaRotulosTraducao()
        {
            Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Relatorio);
            barStaticItemTitulo.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Relatorio).ToUpper();
            barButtonItemAvancar.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Avancar);
            barButtonItemCancelar.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Cancelar);
            lblProjeto.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Projeto);
            lblPainel.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Painel);
        }

        private void CarregarInformacoes()
        {

            var projeto = Gerenciador.Negocio.Projeto.BuscarProjetoPorCodigo(codigoProjeto);
            // If no project is found, the label keeps its designer text.
            if (projeto != null)
            {
                lblNmProjeto.Text = projeto.NmProjeto;
            }

            listaPaineis = Gerenciador.Negocio.Configuracao.BuscarTodasConfiguracoesPorProjeto(codigoProjeto);
            foreach (var configuracao in listaPaineis)
            {
                cblPainel.Items.Add(configuracao.NmLocalizacao);
            }
            barButtonItemAvancar.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Relatorio);
        }
    }
}
