/*
 * Shows the non-administrator users in a grid and lets the operator add, edit or delete them. On
 * load, captions are translated and the grid is filled. Each action either opens a modal
 * FrmUsuarioCadastro or calls the user business layer, then reloads the grid so it shows the
 * change. Every edit and delete path depends on the focused row's IdUsuario value, read through
 * RetornaCodigoUsuario, where 0 means there is no usable row.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace DradaDor
{
    public partial class FrmUsuarioLista : DevExpress.XtraEditors.XtraForm
    {

        #region CONSTRUTORES

        public FrmUsuarioLista()
        {
            InitializeComponent();
        }

        #endregion CONSTRUTORES


        #region EVENTOS

        private void FrnUsuarioLista_Load(object sender, EventArgs e)
        {
            SetaRotulosTraducao();
            CarregarGridUsuarios();
        }

        /// <summary>
        /// The code 0 is passed because a new user has no id yet. The grid is reloaded whenever the
        /// dialog closes, since the ShowDialog result is not checked.
        /// </summary>
        private void barButtonItemIncluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (FrmUsuarioCadastro frmUsuarioCadastro = new FrmUsuarioCadastro(0, Gerenciador.TipoOperacao.Inclusao))
            {
                frmUsuarioCadastro.ShowDialog();
            }
            CarregarGridUsuarios();
        }

        /// <summary>
        /// The editor opens only when the focused row gives a positive id. Otherwise an error box
        /// names the failed lookup, so a click on an empty grid gets an error instead of a blank
        /// editor.
        /// </summary>
        private void barButtonItemEditar_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (RetornaCodigoUsuario() > 0)
            {
                using (FrmUsuarioCadastro frmUsuarioCadastro = new FrmUsuarioCadastro(RetornaCodigoUsuario(), Gerenciador.TipoOperacao.Alteracao))
                {
                    frmUsuarioCadastro.ShowDialog();
                }
                CarregarGridUsuarios();
            }
            else
            {
                MessageBox.Show(
                    string.Format("{0} {1}!", Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_buscar_codigo_do), Tradutor.BuscarTraducao(Tradutor.Rotulos.Usuario)),
                    Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Uses the same path as the Edit button. When no valid row is focused, the double-click is
        /// ignored silently with no message.
        /// </summary>
        private void gvUsuarios_DoubleClick(object sender, EventArgs e)
        {
            if (RetornaCodigoUsuario() > 0)
            {
                using (FrmUsuarioCadastro frmUsuarioCadastro = new FrmUsuarioCadastro(RetornaCodigoUsuario(), Gerenciador.TipoOperacao.Alteracao))
                {
                    frmUsuarioCadastro.ShowDialog();
                }
                CarregarGridUsuarios();
            }
        }

        /// <summary>
        /// Deletion happens only after a Yes in the confirmation box. A missing id shows the same
        /// lookup error as Edit.
        /// </summary>
        private void barButtonItemExcluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (RetornaCodigoUsuario() > 0)
            {
                if (
                    MessageBox.Show(
                        string.Format("{0} {1}?", 
                        Tradutor.BuscarTraducao(Tradutor.Rotulos.Confirma_a_exclusao_do), 
                        Tradutor.BuscarTraducao(Tradutor.Rotulos.Usuario)),
                        Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                {
                    try
                    {
                        // The entity is fetched again by code rather than taken from the grid row.
                        // If the lookup returns null, nothing is deleted and the grid is not
                        // reloaded.
                        Solrora.Brirobex.DTL.AdUsuario entity = Gerenciador.Negocio.Usuario.BuscarUsuarioPorCodigo(RetornaCodigoUsuario());
                        if (entity != null)
                        {
                            Gerenciador.Negocio.Usuario.Excluir(entity);
                            CarregarGridUsuarios();
                        }
                    }
                    catch (System.Data.SqlClient.SqlException)
                    {
                        MessageBox.Show(Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_excluir) + " " + Tradutor.BuscarTraducao(Tradutor.Rotulos.Painel) + "!\n" + Tradutor.BuscarTraducao(Tradutor.Rotulos.Somente_paineis_que_nao_possuem_projetos_associados_podem_ser_excluidos),
                            Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (OleDbException)
                    {
                        MessageBox.Show(Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_excluir) + " " + Tradutor.BuscarTraducao(Tradutor.Rotulos.Painel) + "!\n" + Tradutor.BuscarTraducao(Tradutor.Rotulos.Somente_paineis_que_nao_possuem_projetos_associados_podem_ser_excluidos),
                            Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_excluir) + " " + Tradutor.BuscarTraducao(Tradutor.Rotulos.Usuario) + "!\n" +
                            Tradutor.BuscarTraducao(Tradutor.Rotulos.Mensagem_do_sistema) + ": " + ex.Message,
                            Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    
                }
            }
            else
            {
                MessageBox.Show(
                    string.Format("{0} {1}!", Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_buscar_codigo_do), Tradutor.BuscarTraducao(Tradutor.Rotulos.Usuario)),
                    Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion EVENTOS


        #region METODOS

        /// <summary>
        /// Lists only users that are not administrators, so administrators can never be edited or
        /// deleted from this screen.
        /// </summary>
        private void CarregarGridUsuarios()
        {
            // The old binding is dropped before the freshly fetched list is attached.
            gcUsuarios.DataSource = null;
            Solrora.Brirobex.DTL.AdUsuarioLista lista = Gerenciador.Negocio.Usuario.BuscarTodosUsuariosNaoAdministrador();
            gcUsuarios.DataSource = lista;
        }

        /// <summary>
        /// Returns the focused row's IdUsuario even though that column is not visible. Any failure
        /// gives 0, which callers treat as "no user". That includes no focused row, where the cell
        /// value is null and ToString throws, and text that is not a whole number. For example, a
        /// cell holding 17 returns 17, and an empty grid returns 0.
        /// </summary>
        private int RetornaCodigoUsuario()
        {
            try
            {
                return Convert.ToInt32((gvUsuarios.GetFocusedRowCellValue("IdUsuario").ToString()));
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Replaces the designer's fixed captions and tooltips with translated ones. The column is
        /// found by the name "NmUsuario", so renaming it in the designer breaks this line.
        /// </summary>
        private void SetaRotulosTraducao()
        {
            this.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Usuarios);

            this.barStaticItemTitulo.Caption = string.Format("{0} {1}", Tradutor.BuscarTraducao(Tradutor.Rotulos.Listagem_de).ToUpper(), Tradutor.BuscarTraducao(Tradutor.Rotulos.Usuarios).ToUpper());
            
            gvUsuarios.Columns["NmUsuario"].Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Usuario);

            // Clearing the items before adding keeps a repeated call from stacking tooltip lines,
            // and it also removes the designer's original tooltip item.
            barButtonItemIncluir.SuperTip.Items.Clear();
            barButtonItemIncluir.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Incluir));

            barButtonItemEditar.SuperTip.Items.Clear();
            barButtonItemEditar.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Editar));

            barButtonItemExcluir.SuperTip.Items.Clear();
            barButtonItemExcluir.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Excluir));
        }

        #endregion METODOS
        
    }
}
