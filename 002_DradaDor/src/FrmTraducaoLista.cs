/*
 * Lists all translations in a grid grouped by language and lets the user add, edit or delete one.
 * On load the form first swaps its captions and tooltips for translated text, then fills the grid.
 * Add and edit open the registration form as a modal dialog, and every path that may change data
 * reloads the whole grid afterwards. The edit, double-click and delete handlers find the target
 * row through RetornaCodigoTraducao, which returns 0 when no usable row is focused.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars;

using DevExpress.Utils;

using static Gerenciador;

namespace DradaDor
{
    public partial class FrmTraducaoLista : DevExpress.XtraEditors.XtraForm
    {
        public FrmTraducaoLista()
        {
            InitializeComponent();
        }

        #region Eventos

        /// <summary>
        /// Labels are set before the data load so the column captions are already translated when
        /// the first rows appear.
        /// </summary>
        private void FrmTraducaoLista_Load(object sender, EventArgs e)
        {
            SetaRotulosTraducao();
            CarregaGridTraducoes();
        }

        private void barButtonItemIncluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Code 0 with the insert operation means no existing record is loaded; the grid is
            // reloaded afterwards whatever the dialog result.
            using( FrmTraducaoCadastro frmCadastro = new FrmTraducaoCadastro(0, Gerenciador.TipoOperacao.Inclusao) )
            {
                frmCadastro.ShowDialog();
            }
            CarregaGridTraducoes();
        }

        private void barButtonItemEditar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A code of 0 means no data row is focused, so the registration form is opened only
            // for a positive id.
            if( RetornaCodigoTraducao() > 0 )
            {
                using( FrmTraducaoCadastro frmCadastro = new FrmTraducaoCadastro(RetornaCodigoTraducao(), Gerenciador.TipoOperacao.Alteracao) )
                {
                    frmCadastro.ShowDialog();
                }
                CarregaGridTraducoes();
            }
            else
            {
                MessageBox.Show("Erro ao buscar código da tradução!", Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gvTraducao_DoubleClick(object sender, EventArgs e)
        {
            if( RetornaCodigoTraducao() > 0 )
            {
                using( FrmTraducaoCadastro frmCadastro = new FrmTraducaoCadastro(RetornaCodigoTraducao(), Gerenciador.TipoOperacao.Alteracao) )
                {
                    frmCadastro.ShowDialog();
                }
                CarregaGridTraducoes();
            }
            else
            {
                MessageBox.Show(String.Format("{0} {1}!", Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_buscar_codigo_do),
                                Tradutor.BuscarTraducao(Tradutor.Rotulos.Traducao)), Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Deletion needs a focused row, a Yes on the confirmation and a record still found by that
        /// id; if the record is not found, an error is shown instead of deleting.
        /// </summary>
        private void barButtonItemExcluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            if( RetornaCodigoTraducao() > 0 )
            {
                if( MessageBox.Show(String.Format("{0} {1}?", Tradutor.BuscarTraducao(Tradutor.Rotulos.Confirma_a_exclusao_do), Tradutor.BuscarTraducao(Tradutor.Rotulos.Traducao)),
                                    Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes )
                {
                    Solrora.Brirobex.DTL.AdRotuloIdioma traducaoTemp = Gerenciador.Negocio.Traducao.BuscarTraducaoPorCodigo(RetornaCodigoTraducao());
                    // Null means the focused id no longer matches a stored translation, so there
                    // is nothing to delete.
                    if( traducaoTemp != null )
                    {
                        Gerenciador.Negocio.Traducao.Excluir(traducaoTemp);
                        CarregaGridTraducoes();
                    }
                    else
                    {
                        MessageBox.Show(String.Format("{0} {1}!", Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_buscar_codigo_do),
                                Tradutor.BuscarTraducao(Tradutor.Rotulos.Traducao)), Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                MessageBox.Show(String.Format("{0} {1}!", Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_buscar_codigo_do),
                                Tradutor.BuscarTraducao(Tradutor.Rotulos.Traducao)), Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void barButtonItemExpandir_ItemClick(object sender, ItemClickEventArgs e)
        {
            gvTraducao.ExpandAllGroups();
        }

        private void barButtonItemRetrair_ItemClick(object sender, ItemClickEventArgs e)
        {
            gvTraducao.CollapseAllGroups();
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Setting the data source to null before assigning the new list makes the grid rebind even
        /// if an equal list object comes back.
        /// </summary>
        private void CarregaGridTraducoes()
        {
            gcTraducao.DataSource = null;
            Solrora.Brirobex.DTL.AdRotuloIdiomaLista lstTraducao = Gerenciador.Negocio.Traducao.BuscarTodasTraducoes();
            gcTraducao.DataSource = lstTraducao;
            // The view is grouped by language, so without this call a reload would leave the
            // groups collapsed.
            gvTraducao.ExpandAllGroups();
        }

        /// <summary>
        /// Returns the IdRotuloIdioma of the focused row, or 0 when it cannot be read.
        /// </summary>
        private int RetornaCodigoTraducao()
        {
            int idTraducao = 0;

            try
            {
                // With no focused data row the cell value is null and ToString throws; the catch
                // turns that into 0. A value of 17 becomes "17" and then 17.
                idTraducao = Convert.ToInt32(gvTraducao.GetFocusedRowCellValue("IdRotuloIdioma").ToString());
            }
            catch
            {
                idTraducao = 0;
            }

            return idTraducao;
        }

        private void SetaRotulosTraducao()
        {
            this.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Traducoes);

            barStaticItemTitulo.Caption = String.Format("{0} {1}", Tradutor.BuscarTraducao(Tradutor.Rotulos.Listagem_de).ToUpper(),
                Tradutor.BuscarTraducao(Tradutor.Rotulos.Traducoes).ToUpper());

            // These lookups use the FieldName strings set in the designer, so renaming a column's
            // field there must be matched here.
            gvTraducao.Columns["DsIdioma"].Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Idioma);
            gvTraducao.Columns["DsRotulo"].Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Rotulo);
            gvTraducao.Columns["NmRotulo"].Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Nome);

            // Clearing first replaces the designer's single tooltip item instead of adding a
            // second one below it.
            barButtonItemIncluir.SuperTip.Items.Clear();
            barButtonItemIncluir.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Incluir));

            barButtonItemEditar.SuperTip.Items.Clear();
            barButtonItemEditar.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Editar));

            barButtonItemExcluir.SuperTip.Items.Clear();
            barButtonItemExcluir.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Excluir));

            barButtonItemExpandir.SuperTip.Items.Clear();
            barButtonItemExpandir.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Expandir));

            barButtonItemRetrair.SuperTip.Items.Clear();
            barButtonItemRetrair.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Retrair));
        }

        #endregion
    }
}
