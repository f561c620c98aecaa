/*
 * Shows the panels in a grid and lets the user add, edit or delete them. On load the captions and
 * tooltips are translated and the grid is filled from Negocio.Painel.BuscarTodosPaineis. Incluir,
 * Editar and a double-click open FrmPainelCadastro modally and reload the grid once it closes.
 * Excluir asks for confirmation, fetches the panel by code, deletes it and reloads. Edit and
 * delete read the focused row's IdPainel through RetornaCodigoPainel, and its 0 result blocks the
 * action.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using static Gerenciador;
using Solrora.Brirobex.DTL;

namespace DradaDor
{
    public partial class FrmPainelLista : DevExpress.XtraEditors.XtraForm
    {
        #region Construtor

        public FrmPainelLista()
        {
            InitializeComponent();
        }

        #endregion

        #region Eventos

        private void FrmPainelLista_Load(object sender, EventArgs e)
        {
            SetaRotulosTraducao();
            CarregaGridPaineis();
        }

        private void barButtonItemIncluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Code 0 with Inclusao means no existing panel is loaded. ShowDialog blocks until the
            // form closes, so the reload below always runs afterwards, even if nothing was saved.
            using (FrmPainelCadastro frmPainelCadastro = new FrmPainelCadastro(0, TipoOperacao.Inclusao))
                frmPainelCadastro.ShowDialog();

            CarregaGridPaineis();
        }

        private void barButtonItemEditar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A result of 0 covers both no focused row and an unreadable id, so both lead to the
            // error message in the else branch.
            if (RetornaCodigoPainel() > 0)
            {
                using (FrmPainelCadastro frmPainelCadastro = new FrmPainelCadastro(this.RetornaCodigoPainel(), TipoOperacao.Alteracao))
                    frmPainelCadastro.ShowDialog();

                CarregaGridPaineis();
            }
            else
                MessageBox.Show(string.Format("{0} {1}!", Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_buscar_codigo_do), Tradutor.BuscarTraducao(Tradutor.Rotulos.Painel)), Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Does the same as Editar, but does nothing when no valid id is focused, for example after
        /// a double-click on an empty grid.
        /// </summary>
        private void gvPainel_DoubleClick(object sender, EventArgs e)
        {
            if (RetornaCodigoPainel() > 0)
            {
                using (FrmPainelCadastro frmPainelCadastro = new FrmPainelCadastro(this.RetornaCodigoPainel(), TipoOperacao.Alteracao))
                    frmPainelCadastro.ShowDialog();

                CarregaGridPaineis();
            }
        }

        private void barButtonItemExcluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (RetornaCodigoPainel() > 0)
            {
                if (MessageBox.Show(string.Format("{0} {1}?", Tradutor.BuscarTraducao(Tradutor.Rotulos.Confirma_a_exclusao_do), Tradutor.BuscarTraducao(Tradutor.Rotulos.Painel)), Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                {
                    try
                    {
                        // The panel is fetched again by its code. If null comes back, nothing is
                        // deleted and the grid is not reloaded.
                        AdPainel adPainel = Negocio.Painel.BuscarPainelPorCodigo(this.RetornaCodigoPainel());

                        if (adPainel != null)
                        {
                            Negocio.Painel.Excluir(adPainel);

                            CarregaGridPaineis();
                        }
                    }
                    catch (System.Data.SqlClient.SqlException)
                    {
                        // Any SqlException during the fetch or delete ends up here. It is reported
                        // as the panel still having associated projects, not as a general database
                        // error.
                        MessageBox.Show(Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_excluir) + " " +
                                        Tradutor.BuscarTraducao(Tradutor.Rotulos.Painel) +  "!\n" +
                                        Tradutor.BuscarTraducao(Tradutor.Rotulos.Somente_paineis_que_nao_possuem_projetos_associados_podem_ser_excluidos),  Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (Exception ex)
                    {
                        // Every other failure shows the exception's own message after the
                        // translated prefix.
                        MessageBox.Show(Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_excluir)  + " " + Tradutor.BuscarTraducao(Tradutor.Rotulos.Painel) + "!\n" +
                                        Tradutor.BuscarTraducao(Tradutor.Rotulos.Mensagem_do_sistema) + ": " + ex.Message, Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
                MessageBox.Show(string.Format("{0} {1}!", Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_buscar_codigo_do), Tradutor.BuscarTraducao(Tradutor.Rotulos.Painel)), Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #endregion

        #region Métodos Privados

        private void CarregaGridPaineis()
        {
            // The grid is unbound before the new list is fetched. This makes it rebind to the
            // returned list instead of keeping the previous binding.
            this.gcPainel.DataSource = null;

            AdPainelLista listaPaineis = Negocio.Painel.BuscarTodosPaineis();

            this.gcPainel.DataSource = listaPaineis;
        }

        /// <summary>
        /// Reads IdPainel from the focused row and converts it to an int. With no focused row the
        /// value is null, so ToString throws, and the catch turns this into 0, as it does for any
        /// non-numeric value. A row with IdPainel 7 gives "7" and then 7.
        /// </summary>
        private int RetornaCodigoPainel()
        {
            int codigoPainel = 0;

            try
            {
                codigoPainel = Convert.ToInt32(this.gvPainel.GetFocusedRowCellValue("IdPainel").ToString());
            }
            catch
            {
                codigoPainel = 0;
            }

            return codigoPainel;
        }

        private void SetaRotulosTraducao()
        {
            this.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Paineis);
            this.barStaticItemTitulo.Caption = string.Format("{0} {1}", Tradutor.BuscarTraducao(Tradutor.Rotulos.Listagem_de).ToUpper(),
                                                                        Tradutor.BuscarTraducao(Tradutor.Rotulos.Paineis).ToUpper());
            // The column indexer looks columns up by FieldName. These strings must match the
            // designer's FieldName values, or the lookup finds no column.
            this.gvPainel.Columns["NmPainel"].Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Painel);
            this.gvPainel.Columns["NrLinhas"].Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Linhas);
            this.gvPainel.Columns["NrColunas"].Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Leds_por_linha);

            // Clearing first replaces the design-time tooltip item. Without it, the translated
            // text would be added after the old one.
            this.barButtonItemIncluir.SuperTip.Items.Clear();
            this.barButtonItemIncluir.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Incluir));

            this.barButtonItemEditar.SuperTip.Items.Clear();
            this.barButtonItemEditar.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Editar));

            this.barButtonItemExcluir.SuperTip.Items.Clear();
            this.barButtonItemExcluir.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Excluir));
        }

        #endregion
    }
}
