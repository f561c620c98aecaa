/*
 * Lists projects, their routes (roteiros) and the project's panel configurations in three linked
 * grids, and opens the dialogs that create, edit, delete, reorder and copy them. Data flows
 * downward: CarregaGridProjetos refills the project list and then calls CarregaGridRoteiros and
 * CarregaGridPaineis. Those two read the focused project and route through the Retorna* helpers,
 * so each grid must be reloaded after the one above it. ListaProjetos and ListaRoteiros are single
 * list instances, bound to the grids for the form's lifetime and also handed to the ordering
 * dialogs. After a modal dialog closes, the handlers reload the grids and restore focus by row
 * position or by id. Persistence goes through Gerenciador.Negocio, and display texts come from
 * Tradutor.
 */
#region

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DradaDor.Mensagem;
using DradaDor.Relatorio;
using Solrora.Brirobex.BLL;
using Solrora.Brirobex.DTL;

#endregion

namespace DradaDor
{
    /// <summary>
    /// Form with a designer-built layout: a projects grid on the left and a nested split holding
    /// the routes grid and the panels grid, each grid with its own standalone toolbar above it.
    /// </summary>
    public class FrmProjetoLista : XtraForm
    {
        /// <summary>
        /// Only builds the controls; data is loaded in the Load handler, after the translated
        /// labels are set.
        /// </summary>
        public FrmProjetoLista()
        {
            InitializeComponent();
        }

        #region Propriedades

        /// <summary>
        /// Same instance as _listaProgetos. CarregaGridProjetos clears and refills it in place
        /// instead of replacing it, so FrmOrdenarProjeto receives the very list the grid is
        /// showing.
        /// </summary>
        public ItProjetoLista ListaProjetos
        {
            get { return _listaProgetos; }
        }

        /// <summary>
        /// Same instance as _listaRoteiros, refilled in place by CarregaGridRoteiros and passed to
        /// FrmOrdenarRoteiro.
        /// </summary>
        public ItRoteiroLista ListaRoteiros
        {
            get { return _listaRoteiros; }
        }

        private readonly ItProjetoLista _listaProgetos = new ItProjetoLista();

        private readonly ItRoteiroLista _listaRoteiros = new ItRoteiroLista();

        #endregion

        #region Eventos da tela

        #region Eventos de Projeto

        /// <summary>
        /// Labels are translated before the first load. SetaRotulosTraducao finds grid columns by
        /// field name, and those columns exist from InitializeComponent whether or not data is
        /// bound.
        /// </summary>
        private void FrmProjetoLista_Load(object sender, EventArgs e)
        {
            SetaRotulosTraducao();
            CarregaGridProjetos();
        }

        private void barButtonItemProjetoIncluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The row handle is saved before the dialog so that, if nothing was added, focus
            // returns to the same position after CarregaGridProjetos rebinds the list.
            int indiceProjeto = gvProjeto.FocusedRowHandle;
            using (var frmCadastro = new FrmProjetoCadastro(0, Gerenciador.TipoOperacao.Inclusao))
            {
                frmCadastro.ShowDialog();
                CarregaGridProjetos();

                if (!frmCadastro.IncluiuProjeto)
                {
                    gvProjeto.FocusedRowHandle = indiceProjeto;
                }
                else
                {
                    // On success the last row is focused; with 4 projects, for example, RowCount
                    // is 4 and handle 3 is chosen.
                    gvProjeto.FocusedRowHandle = gvProjeto.RowCount - 1;
                }
            }

            // Called directly to reload routes and panels for whichever project is now focused;
            // the handler does not use sender or args.
            gcProjeto_Click(null, null);
        }

        private void barButtonItemProjetoEditar_ItemClick(object sender, ItemClickEventArgs e)
        {
            EditarProjeto();
        }

        private void gcProjeto_DoubleClick(object sender, EventArgs e)
        {
            EditarProjeto();
        }

        private void barButtonItemProjetoExcluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            // RetornaCodigoProjeto yields 0 when no project id can be read, which leads to the
            // error message in the else branch.
            if (RetornaCodigoProjeto() > 0)
            {
                if (
                    MessageBox.Show(
                        Tradutor.BuscarTraducao(Tradutor.Rotulos.Confirma_a_exclusao_do) + " " +
                        Tradutor.BuscarTraducao(Tradutor.Rotulos.Projeto) + "?",
                        Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.YesNo, MessageBoxIcon.Error) ==
                    DialogResult.Yes)
                {
                    try
                    {
                        // The project is read again from the database by id rather than taken from
                        // the grid row object.
                        ItProjeto objeto = Gerenciador.Negocio.Projeto.BuscarProjetoPorCodigo((int) RetornaCodigoProjeto());
                        // Stops are removed route by route before the project itself is deleted,
                        // in one transaction with it, so a failed delete keeps them; objeto is
                        // dereferenced here, so a project that cannot be found fails inside this
                        // loop before the null check below is reached.
                        Gerenciador.Negocio.DAL.ConexaoBD.AbrirTransacao();
                        foreach (
                            ItRoteiro objeto1 in
                                Gerenciador.Negocio.Roteiro.BuscarRoteirosPorProjetoOrdenadosPorNrControle(
                                    (int)objeto.IdProjeto))
                        {
                            // ExcluirPeloRoteiro removes the stops of one route by route id; the
                            // routes themselves are not deleted here.
                            Gerenciador.Negocio.Parada.ExcluirPeloRoteiro((int) objeto1.IdRoteiro);
                        }

                        // Only this branch reloads the grid, so when the project is not found the
                        // grid is not refreshed.
                        if (objeto != null)
                        {
                            Gerenciador.Negocio.Projeto.Excluir(objeto);
                            Gerenciador.Negocio.DAL.ConexaoBD.ConfirmarTransacao();
                            CarregaGridProjetos();
                        }
                    }
                    catch (SqlException)
                    {
                        // Both catch blocks roll back the open transaction, so stops removed in
                        // the loop are kept. A SqlException is reported as the project still
                        // having routes; any other exception is shown with its own message.
                        Gerenciador.Negocio.DAL.ConexaoBD.DesfazerTransacao();
                        MessageBox.Show(Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_excluir) + " " +
                                        Tradutor.BuscarTraducao(Tradutor.Rotulos.Projeto) + "!\n" +
                                        Tradutor.BuscarTraducao(
                                            Tradutor.Rotulos.Somente_projetos_que_nao_possuem_roteiros_associados_podem_ser_excluidos),
                                        Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                    }
                    catch (Exception ex)
                    {
                        Gerenciador.Negocio.DAL.ConexaoBD.DesfazerTransacao();
                        MessageBox.Show(Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_excluir) + " " +
                                        Tradutor.BuscarTraducao(Tradutor.Rotulos.Projeto) + "!\n" +
                                        Tradutor.BuscarTraducao(Tradutor.Rotulos.Mensagem_do_sistema) + ": " +
                                        ex.Message, Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                MessageBox.Show(
                    Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_buscar_codigo_do) + " " +
                    Tradutor.BuscarTraducao(Tradutor.Rotulos.Projeto) + "!",
                    Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion Eventos de Projeto

        #region Eventos de Roteiro

        /// <summary>
        /// A route can only be created under a focused project; the dialog opens for that project
        /// with route id 0 in insert mode.
        /// </summary>
        private void barButtonItemRoteiroIncluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (RetornaCodigoProjeto() > 0)
                {
                    int indiceRoteiro = gvRoteiro.FocusedRowHandle;

                    using (var frmCadastro = new FrmRoteiroCadastro(RetornaCodigoProjeto(), 0,
                                                                    Gerenciador.TipoOperacao.Inclusao))
                    {
                        frmCadastro.ShowDialog();
                        // Routes reload first because CarregaGridPaineis fills the panel grid only
                        // while a route is focused.
                        CarregaGridRoteiros();
                        CarregaGridPaineis();

                        if (!frmCadastro.IncluiuRoteiro)
                        {
                            gvRoteiro.FocusedRowHandle = indiceRoteiro;
                        }
                        else
                        {
                            gvRoteiro.FocusedRowHandle = gvRoteiro.RowCount - 1;
                        }

                        // For a newly created route, when the panel grid has rows, the message
                        // editor opens at once. It uses the first configuration of the list
                        // returned by Configuracao.OrdenarConfiguracaoPorId, paired with the new
                        // route's id.
                        if (frmCadastro.NovoRoteiro && gvPainel.RowCount > 0)
                        {
                ItConfiguracaoLista configs = Gerenciador.Negocio.Configuracao.BuscarTodasConfiguracoesPorProjeto(RetornaCodigoProjeto());
                if (configs != null && configs.Count > 0)
                {
                    configs = Configuracao.OrdenarConfiguracaoPorId(configs);
                    CarregaTelaMensagem(RetornaCodigoProjeto(), frmCadastro.IdNovoRoteiro, configs[0].IdConfiguracao.Value);
                }
                            // Reloaded again after the editor closes so the panel grid shows
                            // current data.
                            CarregaGridPaineis();
                        }

                        
                    }
                }
                else
                {
                    MessageBox.Show(Tradutor.BuscarTraducao(Tradutor.Rotulos.Nenhum_projeto_selecionado) + "!",
                                    Tradutor.BuscarTraducao(Tradutor.Rotulos.Aviso), MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                // Errors from the dialog, and from CarregaTelaMensagem, which rethrows, end here
                // as a plain message box.
                MessageBox.Show(ex.Message, Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        private void barButtonItemRoteiroEditar_ItemClick(object sender, ItemClickEventArgs e)
        {
            EditarRoteiro();
        }

        private void gcRoteiro_DoubleClick(object sender, EventArgs e)
        {
            EditarRoteiro();
        }

        private void barButtonItemRoteiroExcluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (RetornaCodigoRoteiro() > 0)
            {
                if (
                    MessageBox.Show(
                        Tradutor.BuscarTraducao(Tradutor.Rotulos.Confirma_a_exclusao_do) + " " +
                        Tradutor.BuscarTraducao(Tradutor.Rotulos.Roteiro) + "?",
                        Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.YesNo, MessageBoxIcon.Error) ==
                    DialogResult.Yes)
                {
                    try
                    {
                        // The route is read again by id; if it is no longer found, nothing is
                        // deleted and the grids are not reloaded.
                        ItRoteiro objeto = Gerenciador.Negocio.Roteiro.BuscarRoteiroPorCodigo(RetornaCodigoRoteiro());

                        if (objeto != null)
                        {
                            // The route is deleted alone, without a transaction. A SqlException
                            // from this call is reported as the route still having messages.
                            Gerenciador.Negocio.Roteiro.Excluir(objeto);
                            CarregaGridRoteiros();
                            CarregaGridPaineis();
                        }
                    }
                    catch (SqlException)
                    {
                        MessageBox.Show(Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_excluir) + " " +
                                        Tradutor.BuscarTraducao(Tradutor.Rotulos.Roteiro) + "!\n" +
                                        Tradutor.BuscarTraducao(
                                            Tradutor.Rotulos.Somente_roteiros_que_nao_possuem_mensagens_associadas_podem_ser_excluidos),
                                        Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_excluir) + " " +
                                        Tradutor.BuscarTraducao(Tradutor.Rotulos.Roteiro) + "!\n" +
                                        Tradutor.BuscarTraducao(Tradutor.Rotulos.Mensagem_do_sistema) + ": " +
                                        ex.Message, Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                MessageBox.Show(
                    Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_buscar_codigo_do) + " " +
                    Tradutor.BuscarTraducao(Tradutor.Rotulos.Roteiro) + "!",
                    Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion Eventos de Roteiro

        /// <summary>
        /// Reloads the dependent grids only when a project id can be read; with none focused,
        /// routes and panels keep their previous contents.
        /// </summary>
        private void gcProjeto_Click(object sender, EventArgs e)
        {
            if (RetornaCodigoProjeto() > 0)
            {
                CarregaGridRoteiros();
                CarregaGridPaineis();
            }
        }

        private void gcPainel_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Uses the focused project, route and panel. CarregaTelaMensagem does nothing when
                // any of the three ids is 0.
                CarregaTelaMensagem(RetornaCodigoProjeto(), RetornaCodigoRoteiro(), RetornaCodigoPainel());
                CarregaGridPaineis();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        private void barButtonItemSalvarComo_ItemClick(object sender, ItemClickEventArgs e)
        {
            SalvarComo();
        }

        #endregion

        private void barButtonItemRelatorio_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The report form gets the focused project id, which is 0 when none is focused; no
            // selection check is made here.
            using (var frmRelatorio = new FrmRelatorioPainel(RetornaCodigoProjeto()))
            {
                frmRelatorio.ShowDialog();
            }
        }

        private void barButtonItemPainelEditar_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Same path as a double click on the panel grid.
                CarregaTelaMensagem(RetornaCodigoProjeto(), RetornaCodigoRoteiro(), RetornaCodigoPainel());
                CarregaGridPaineis();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        private void barButtonItemOrdenarProjeto_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // The route row position is saved before the reload so that same position can be
                // refocused afterwards.
                int indiceRoteiro = gvRoteiro.FocusedRowHandle;
                var idProjeto = RetornaCodigoProjeto();
                if (idProjeto <= 0)
                {
                    throw new Exception(Tradutor.BuscarTraducao(Tradutor.Rotulos.Nenhum_projeto_selecionado));
                }

                // The dialog receives the bound ListaProjetos instance and the focused project's
                // id.
                using (var frmOrdenarProjeto = new FrmOrdenarProjeto(ListaProjetos,idProjeto))
                {
                    frmOrdenarProjeto.ShowDialog();
                }
                CarregaGridProjetos();
                // The project is refocused by id, since reordering can move its row; the route is
                // then restored by position only.
                int indiceProjeto = BuscarIndiceProjetoGrid(idProjeto);
                gvProjeto.FocusedRowHandle = indiceProjeto;
                gcProjeto_Click(null,null);
                gvRoteiro.FocusedRowHandle = indiceRoteiro;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        private void barButtonItemOrdenarRoteiro_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Here the opposite holds: the project is restored by position and the route by
                // id, because only routes were reordered.
                int indiceProjeto = gvProjeto.FocusedRowHandle;
                var idRoteiro = RetornaCodigoRoteiro();
                if (idRoteiro <= 0)
                {
                    throw new Exception(Tradutor.BuscarTraducao(Tradutor.Rotulos.Nenhum_roteiro_selecionado));
                }

                using (var frmOrdenarRoteiro = new FrmOrdenarRoteiro(ListaRoteiros, RetornaCodigoRoteiro()))
                {
                    frmOrdenarRoteiro.ShowDialog();
                }
                // A full reload from projects down is done, which cascades into routes and panels
                // before focus is set again.
                CarregaGridProjetos();
                gvProjeto.FocusedRowHandle = indiceProjeto;
                gcProjeto_Click(null,null);
                gvRoteiro.FocusedRowHandle = BuscarIndiceRoteiroGrid(idRoteiro);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        #region Metodos

        /// <summary>
        /// Unbinding first keeps the grid from displaying the shared list while it is cleared and
        /// refilled.
        /// </summary>
        private void CarregaGridProjetos()
        {
            gcProjeto.DataSource = null;
            // VerificarRoteirosExtras runs on every project reload, before the projects are read.
            Gerenciador.Negocio.Roteiro.VerificarRoteirosExtras();
            ListaProjetos.Clear();
            ListaProjetos.AddRange(Gerenciador.Negocio.Projeto.BuscarTodosProjetos());
            // Rows follow the order set by OrdenarPorVlIdentificador, not the order returned by
            // BuscarTodosProjetos, so row positions reflect that order.
            ListaProjetos.OrdenarPorVlIdentificador();
            gcProjeto.DataSource = ListaProjetos;
            // The child grids are reloaded for the row focused right after rebinding, before any
            // caller restores its own focus.
            CarregaGridRoteiros();
            CarregaGridPaineis();
        }

        private void CarregaGridRoteiros()
        {
            gcRoteiro.DataSource = null;

            ListaRoteiros.Clear();
            // Uses the focused project id; with no project focused, the lookup runs with id 0.
            ListaRoteiros.AddRange(
                Gerenciador.Negocio.Roteiro.BuscarRoteirosPorProjetoOrdenados(RetornaCodigoProjeto()));
            // Fills the display text of the mode column before the list is rebound.
            AjustarListaRoteiros(ListaRoteiros);
            gcRoteiro.DataSource = ListaRoteiros;
        }

        /// <summary>
        /// Lists all configurations of the focused project, not of the focused route. A focused
        /// route is only the condition for showing them; without one, the grid stays empty.
        /// </summary>
        private void CarregaGridPaineis()
        {
            gcPainel.DataSource = null;

            if (RetornaCodigoRoteiro() > 0)
            {
                ItConfiguracaoLista itConfiguracoes = Gerenciador.Negocio.Configuracao.BuscarTodasConfiguracoesPorProjeto(RetornaCodigoProjeto());

                gcPainel.DataSource = itConfiguracoes;
            }
        }

        /// <summary>
        /// Reads the hidden IdProjeto cell of the focused row. Any exception while reading or
        /// converting, such as ToString on a null cell value, is swallowed and returns 0, so
        /// callers treat 0 or less as no selection.
        /// </summary>
        private int RetornaCodigoProjeto()
        {
            int idProjeto = 0;

            try
            {
                idProjeto = Convert.ToInt32(gvProjeto.GetFocusedRowCellValue("IdProjeto").ToString());
            }
            catch
            {
                idProjeto = 0;
            }

            return idProjeto;
        }

        /// <summary>
        /// Same pattern, reading IdRoteiro from the routes grid.
        /// </summary>
        private int RetornaCodigoRoteiro()
        {
            int idRoteiro = 0;

            try
            {
                idRoteiro = Convert.ToInt32(gvRoteiro.GetFocusedRowCellValue("IdRoteiro").ToString());
            }
            catch
            {
                idRoteiro = 0;
            }

            return idRoteiro;
        }
               

        /// <summary>
        /// Same pattern, reading IdConfiguracao from the panels grid; the panel code is the
        /// configuration id.
        /// </summary>
        private int RetornaCodigoPainel()
        {
            int idPainel = 0;

            try
            {
                idPainel = Convert.ToInt32(gvPainel.GetFocusedRowCellValue("IdConfiguracao").ToString());
            }
            catch
            {
                idPainel = 0;
            }

            return idPainel;
        }

        /// <summary>
        /// Opens FrmMostrador for the chosen panel, then offers to open it for each later panel in
        /// the grid that has no messages for this route. Nothing happens unless all three ids are
        /// positive, the route exists and ValidarEditarMensagens accepts the chosen panel.
        /// </summary>
        private void CarregaTelaMensagem(int projeto, int roteiro, int painel)
        {
            try
            {
                int idConfiguracao = 0;
                string mensagemExcessao = string.Empty;
                int configTela = 0;
                int projetoId = 0;
                int roteiroId = 0;
                int config = 0;
                projetoId = projeto;
                roteiroId = roteiro;
                config = painel;
                // configTela keeps the panel edited first so the follow-up loop can skip it.
                configTela = config;
                var itRoteiro = Gerenciador.Negocio.Roteiro.BuscarRoteiroPorCodigo(roteiroId);

                if (projetoId > 0 && roteiroId > 0 && config > 0 && itRoteiro != null)
                {
                    // Configurations are read for the focused project, the same id every caller
                    // passes in as projeto.
                    var itConfiguracao = Gerenciador.Negocio.Configuracao.BuscarTodasConfiguracoesPorProjeto(RetornaCodigoProjeto());

                    if (FrmRoteiroCadastro.ValidarEditarMensagens(config, projetoId, 'L', itConfiguracao, itRoteiro))
                    {
                        using (var frmMostrador = new FrmMostrador(roteiroId, projetoId, config, itRoteiro.FgModo))
                        {
                            frmMostrador.ShowDialog();
                        }

                        // Finds the grid position of the edited panel. The loop stops before the
                        // last row, so when the panel is on the last row or not found, i ends at
                        // RowCount - 1.
                        int i = 0;
						for (; i < gvPainel.RowCount - 1; ++i)
						{
							if (configTela == Convert.ToInt32(gvPainel.GetRowCellValue(gvPainel.GetRowHandle(i), "IdConfiguracao")))
								break;
						}
                        // Walks from that position to the end. The grid is sorted by
                        // IdConfiguracao ascending, so only panels with the same or a higher id
                        // are visited. For example, rows 3, 5 and 8 with panel 5 edited give i =
                        // 1, so panels 5 and 8 are checked and panel 3 is not.
                        for (int gridPanelIndex = i; gridPanelIndex < gvPainel.RowCount; gridPanelIndex++)
                        {
                            idConfiguracao = Convert.ToInt32(gvPainel.GetRowCellValue(gvPainel.GetRowHandle(gridPanelIndex), "IdConfiguracao"));

                            if (FrmRoteiroCadastro.ValidarEditarMensagens(idConfiguracao, projetoId, 'L', itConfiguracao, itRoteiro))
                            {
                                ItMensagemLista itMensagem = Gerenciador.Negocio.Mensagem.BuscarTodasMensagensRoteiroConfiguracao(roteiroId, idConfiguracao);

                                // The edited panel and any panel that already has messages for
                                // this route are skipped; only empty panels prompt the user.
                                if (itMensagem.Count == 0 && idConfiguracao != configTela)
                                {
                                    // The panel's NmLocalizacao is shown in the question.
                                    mensagemExcessao = Gerenciador.Negocio.Configuracao.BuscarConfiguracao(projetoId, idConfiguracao).NmLocalizacao;
                                    if (
                                    MessageBox.Show(
                                        Tradutor.BuscarTraducao(Tradutor.Rotulos.Deseja_cadastrar_mensagem_para_painel) +
                                        " " + mensagemExcessao + "?", Tradutor.BuscarTraducao(Tradutor.Rotulos.Aviso),
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        using (var frmMostrador = new FrmMostrador(roteiroId, projetoId, idConfiguracao,
                                                                                   itRoteiro.FgModo))
                                        {
                                            frmMostrador.ShowDialog();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions go on to the calling handler, which shows them in a message box.
                throw ex;
            }
        }

        /// <summary>
        /// Asks for confirmation before checking the selection, so with no project focused the user
        /// confirms first and then sees the error.
        /// </summary>
        private void SalvarComo()
        {
            if (
                MessageBox.Show("Deseja criar novo projeto a partir do projeto selecionado?",
                                Tradutor.BuscarTraducao(Tradutor.Rotulos.Aviso), MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (RetornaCodigoProjeto() > 0)
                {
                    try
                    {
                        // Projeto.SalvarComo creates the new project from the focused one; the
                        // grid is then reloaded to show it.
                        Gerenciador.Negocio.Projeto.SalvarComo(RetornaCodigoProjeto());
                        CarregaGridProjetos();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_salvar) + " " +
                                        Tradutor.BuscarTraducao(Tradutor.Rotulos.Projeto) + "!\n" +
                                        Tradutor.BuscarTraducao(Tradutor.Rotulos.Mensagem_do_sistema) + ": " +
                                        ex.Message, Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show(
                        Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_buscar_codigo_do) + " " +
                        Tradutor.BuscarTraducao(Tradutor.Rotulos.Projeto) + "!",
                        Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Sets FgModo_Mostrar, the field bound to the Modo column, from the mode code. I, N and M
        /// map to translated texts; any other code leaves the field unchanged.
        /// </summary>
        private static void AjustarListaRoteiros(ItRoteiroLista listaRoteiros)
        {
            foreach (ItRoteiro roteiro in listaRoteiros)
            {
                switch (roteiro.FgModo)
                {
                    case "I":
                        roteiro.FgModo_Mostrar = Tradutor.BuscarTraducao(Tradutor.Rotulos.Ida_e_volta);
                        break;
                    case "N":
                        roteiro.FgModo_Mostrar = Tradutor.BuscarTraducao(Tradutor.Rotulos.Normal);
                        break;
                    case "M":
                        roteiro.FgModo_Mostrar = Tradutor.BuscarTraducao(Tradutor.Rotulos.Mensagem_extra);
                        break;
                }
            }
        }

        /// <summary>
        /// Replaces the designer's tooltip and caption texts with translations. Each SuperTip is
        /// cleared before adding, so one item remains.
        /// </summary>
        private void SetaRotulosTraducao()
        {
            Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Projetos);

            barStaticItemTitulo.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Projetos).ToUpper();

            barButtonItemProjetoIncluir.SuperTip.Items.Clear();
            barButtonItemProjetoIncluir.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Incluir) + " " +
                                                           Tradutor.BuscarTraducao(Tradutor.Rotulos.Projeto));

            barButtonItemProjetoEditar.SuperTip.Items.Clear();
            barButtonItemProjetoEditar.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Editar) + " " +
                                                          Tradutor.BuscarTraducao(Tradutor.Rotulos.Projeto));

            barButtonItemProjetoExcluir.SuperTip.Items.Clear();
            barButtonItemProjetoExcluir.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Excluir) + " " +
                                                           Tradutor.BuscarTraducao(Tradutor.Rotulos.Projeto));

            barButtonItemRoteiroIncluir.SuperTip.Items.Clear();
            barButtonItemRoteiroIncluir.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Incluir) + " " +
                                                           Tradutor.BuscarTraducao(Tradutor.Rotulos.Roteiro));

            barButtonItemRoteiroEditar.SuperTip.Items.Clear();
            barButtonItemRoteiroEditar.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Editar) + " " +
                                                          Tradutor.BuscarTraducao(Tradutor.Rotulos.Roteiro));

            barButtonItemRoteiroExcluir.SuperTip.Items.Clear();
            barButtonItemRoteiroExcluir.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Excluir) + " " +
                                                           Tradutor.BuscarTraducao(Tradutor.Rotulos.Roteiro));

            barButtonItemSalvarComo.SuperTip.Items.Clear();
            barButtonItemSalvarComo.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Salvar_como));

            barButtonItemRelatorio.SuperTip.Items.Clear();
            barButtonItemRelatorio.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Relatorio));

            barButtonItemPainelEditar.SuperTip.Items.Clear();
            barButtonItemPainelEditar.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Edicao_de_mensagens));

            // Columns are looked up by the FieldName values given in InitializeComponent, so
            // renaming a field there requires the same change here.
            gvProjeto.Columns["DsVlIdentificadorProjeto"].Caption =
                Tradutor.BuscarTraducao(Tradutor.Rotulos.Projeto).ToUpper();
            gvRoteiro.Columns["DsControleRoteiro"].Caption =
                Tradutor.BuscarTraducao(Tradutor.Rotulos.Roteiro).ToUpper();
            gvPainel.Columns["NmLocalizacao"].Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Painel);
            gvPainel.Columns["NrPrefixo"].Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Prefixo);
            gvPainel.Columns["MemoriaUtilizada"].Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Utilizacao_memoria);

            barStaticItemProjeto.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Projeto).ToUpper();
            barStaticItemTituloRoteiro.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Roteiro).ToUpper();
            barStaticItemPainel.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Painel).ToUpper();

            barButtonItemOrdenarProjeto.SuperTip.Items.Clear();
            barButtonItemOrdenarProjeto.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Ordenar) + " " +
                                                           Tradutor.BuscarTraducao(Tradutor.Rotulos.Projeto));

            barButtonItemOrdenarRoteiro.SuperTip.Items.Clear();
            barButtonItemOrdenarRoteiro.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Ordenar) + " " +
                                                           Tradutor.BuscarTraducao(Tradutor.Rotulos.Roteiro));
        }

        /// <summary>
        /// Scans rows 0 to RowCount - 1, using the index as a row handle, and returns the first row
        /// whose IdProjeto equals the code. With no match it returns 0, so focus goes to the first
        /// row.
        /// </summary>
        private int BuscarIndiceProjetoGrid(int codigoProjeto)
        {
            for (int i = 0; i < gvProjeto.RowCount; i++)
            {
                var itProjeto = gvProjeto.GetRow(i) as ItProjeto;
                if (itProjeto.IdProjeto.Value == codigoProjeto)
                {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// Same search over the routes grid, comparing IdRoteiro.
        /// </summary>
        private int BuscarIndiceRoteiroGrid(int codigoRoteiro)
        {
            for (int i = 0; i < gvRoteiro.RowCount; i++)
            {
                var itRoteiro = gvRoteiro.GetRow(i) as ItRoteiro;
                if (itRoteiro.IdRoteiro.Value == codigoRoteiro)
                {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// Opens the project dialog in edit mode, then reloads everything and refocuses the old row
        /// position. After the reload, that position may hold a different project if the ordering
        /// changed.
        /// </summary>
        private void EditarProjeto()
        {
            if (RetornaCodigoProjeto() > 0)
            {
                int indiceProjeto = gvProjeto.FocusedRowHandle;

                using (var frmCadastro = new FrmProjetoCadastro(RetornaCodigoProjeto(), Gerenciador.TipoOperacao.Alteracao))
                {
                    frmCadastro.ShowDialog();
                }

                CarregaGridProjetos();
                gvProjeto.FocusedRowHandle = indiceProjeto;
                gcProjeto_Click(null, null);
            }
            else
            {
                MessageBox.Show(
                    Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_buscar_codigo_do) + " " +
                    Tradutor.BuscarTraducao(Tradutor.Rotulos.Projeto) + "!",
                    Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Editing a route reloads routes and panels but not projects, then refocuses the saved
        /// route position.
        /// </summary>
        private void EditarRoteiro()
        {
            if (RetornaCodigoRoteiro() > 0)
            {
                int indiceRoteiro = gvRoteiro.FocusedRowHandle;
                using (var frmCadastro = new FrmRoteiroCadastro(RetornaCodigoProjeto(), RetornaCodigoRoteiro(),
                                                                Gerenciador.TipoOperacao.Alteracao))
                {
                    frmCadastro.ShowDialog();
                }

                CarregaGridRoteiros();
                CarregaGridPaineis();
                gvRoteiro.FocusedRowHandle = indiceRoteiro;
            }
            else
            {
                MessageBox.Show(
                    Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_buscar_codigo_do) + " " +
                    Tradutor.BuscarTraducao(Tradutor.Rotulos.Roteiro) + "!",
                    Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        private void gcPainel_Click(object sender, EventArgs e)
        {

        }

        #region Designer

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Owns every bar and bar item; the standalone dock controls place the project, route and
        /// panel toolbars above their grids.
        /// </summary>
        private BarManager barManagerProjetos;
        private Bar barraTitulo;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem barButtonItemTitulo;
        private BarStaticItem barStaticItemTitulo;
        private StandaloneBarDockControl standaloneBarDockControlProjeto;
        private SplitContainerControl splitContainerControlProjeto;
        private StandaloneBarDockControl standaloneBarDockControlRoteiro;
        private Bar barraRoteiro;
        private BarButtonItem barButtonItemRoteiroIncluir;
        private BarButtonItem barButtonItemRoteiroEditar;
        private BarButtonItem barButtonItemRoteiroExcluir;
        private Bar barraProjeto;
        private BarButtonItem barButtonItemProjetoIncluir;
        private BarButtonItem barButtonItemProjetoEditar;
        private BarButtonItem barButtonItemProjetoExcluir;
        private DevExpress.XtraGrid.GridControl gcProjeto;
        private GridView gvProjeto;
        /// <summary>
        /// Bound to IdProjeto and not made visible; RetornaCodigoProjeto reads this field from the
        /// focused row.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn idProjeto;
        private DevExpress.XtraGrid.Columns.GridColumn nmProjeto;
        private DevExpress.XtraGrid.GridControl gcRoteiro;
        private GridView gvRoteiro;
        /// <summary>
        /// Bound to IdRoteiro and not made visible; RetornaCodigoRoteiro reads it.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn idRoteiro;
        private DevExpress.XtraGrid.Columns.GridColumn nmRoteiro;
        private BarButtonItem barButtonItemSalvarComo;
        private BarButtonItem barButtonItemRelatorio;
        private SplitContainerControl splitContainerControlRoteiro;
        private Bar barraPainel;
        private StandaloneBarDockControl standaloneBarDockControlPainel;
        private BarButtonItem barButtonItemPainelEditar;
        private DevExpress.XtraGrid.GridControl gcPainel;
        private GridView gvPainel;
        /// <summary>
        /// Visible id column; the view's ascending sort on it sets the row order that
        /// CarregaTelaMensagem walks.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn idConfiguracao;
        private DevExpress.XtraGrid.Columns.GridColumn nmLocalizacao;
        private DevExpress.XtraGrid.Columns.GridColumn nrPrefixo;
        private DevExpress.XtraGrid.Columns.GridColumn memoriaUtilizada;
        /// <summary>
        /// Editor that draws MemoriaUtilizada as a progress bar, with the value shown as its title.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar progressBarMemoria;
        private Bar barHeaderProjeto;
        private BarStaticItem barStaticItemProjeto;
        private BarStaticItem barStaticItemRoteiro;
        private Bar barHeaderRoteiro;
        private BarStaticItem barStaticItemTituloRoteiro;
        private Bar barHeaderPainel;
        private BarStaticItem barStaticItemPainel;
        /// <summary>
        /// Shows FgModo_Mostrar, filled by AjustarListaRoteiros, rather than the raw FgModo code.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn fgModo;
        private BarButtonItem barButtonItemOrdenarProjeto;
        private BarButtonItem barButtonItemOrdenarRoteiro;

        /// <summary>
        /// Disposes the designer container, in which barManagerProjetos was created, before the
        /// base form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and attaches every event handler; texts set here are replaced by
        /// SetaRotulosTraducao when the form loads.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var superToolTipRoteiroIncluir = new SuperToolTip();
            var toolTipItemRoteiroIncluir = new ToolTipItem();
            var superToolTipRoteiroEditar = new SuperToolTip();
            var toolTipItemRoteiroEditar = new ToolTipItem();
            var superToolTipRoteiroExcluir = new SuperToolTip();
            var toolTipItemRoteiroExcluir = new ToolTipItem();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmProjetoLista));
            var superToolTipOrdenarRoteiro = new SuperToolTip();
            var toolTipItemOrdenarRoteiro = new ToolTipItem();
            var superToolTipProjetoIncluir = new SuperToolTip();
            var toolTipItemProjetoIncluir = new ToolTipItem();
            var superToolTipProjetoEditar = new SuperToolTip();
            var toolTipItemProjetoEditar = new ToolTipItem();
            var superToolTipProjetoExcluir = new SuperToolTip();
            var toolTipItemProjetoExcluir = new ToolTipItem();
            var superToolTipSalvarComo = new SuperToolTip();
            var toolTipItemSalvarComo = new ToolTipItem();
            var superToolTipRelatorio = new SuperToolTip();
            var toolTipItemRelatorio = new ToolTipItem();
            var superToolTipOrdenarProjeto = new SuperToolTip();
            var toolTipItemOrdenarProjeto = new ToolTipItem();
            var superToolTipPainelEditar = new SuperToolTip();
            var toolTipItemPainelEditar = new ToolTipItem();
            barManagerProjetos = new BarManager(components);
            barraTitulo = new Bar();
            barButtonItemTitulo = new BarButtonItem();
            barStaticItemTitulo = new BarStaticItem();
            barraRoteiro = new Bar();
            barButtonItemRoteiroIncluir = new BarButtonItem();
            barButtonItemRoteiroEditar = new BarButtonItem();
            barButtonItemRoteiroExcluir = new BarButtonItem();
            barButtonItemOrdenarRoteiro = new BarButtonItem();
            standaloneBarDockControlRoteiro = new StandaloneBarDockControl();
            barraProjeto = new Bar();
            barButtonItemProjetoIncluir = new BarButtonItem();
            barButtonItemProjetoEditar = new BarButtonItem();
            barButtonItemProjetoExcluir = new BarButtonItem();
            barButtonItemSalvarComo = new BarButtonItem();
            barButtonItemRelatorio = new BarButtonItem();
            barButtonItemOrdenarProjeto = new BarButtonItem();
            standaloneBarDockControlProjeto = new StandaloneBarDockControl();
            barraPainel = new Bar();
            barButtonItemPainelEditar = new BarButtonItem();
            standaloneBarDockControlPainel = new StandaloneBarDockControl();
            barHeaderProjeto = new Bar();
            barStaticItemProjeto = new BarStaticItem();
            barHeaderRoteiro = new Bar();
            barStaticItemTituloRoteiro = new BarStaticItem();
            barHeaderPainel = new Bar();
            barStaticItemPainel = new BarStaticItem();
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            barStaticItemRoteiro = new BarStaticItem();
            splitContainerControlProjeto = new SplitContainerControl();
            gcProjeto = new DevExpress.XtraGrid.GridControl();
            gvProjeto = new GridView();
            idProjeto = new DevExpress.XtraGrid.Columns.GridColumn();
            nmProjeto = new DevExpress.XtraGrid.Columns.GridColumn();
            splitContainerControlRoteiro = new SplitContainerControl();
            gcRoteiro = new DevExpress.XtraGrid.GridControl();
            gvRoteiro = new GridView();
            idRoteiro = new DevExpress.XtraGrid.Columns.GridColumn();
            nmRoteiro = new DevExpress.XtraGrid.Columns.GridColumn();
            fgModo = new DevExpress.XtraGrid.Columns.GridColumn();
            gcPainel = new DevExpress.XtraGrid.GridControl();
            gvPainel = new GridView();
            idConfiguracao = new DevExpress.XtraGrid.Columns.GridColumn();
            nmLocalizacao = new DevExpress.XtraGrid.Columns.GridColumn();
            nrPrefixo = new DevExpress.XtraGrid.Columns.GridColumn();
            memoriaUtilizada = new DevExpress.XtraGrid.Columns.GridColumn();
            progressBarMemoria = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            ((System.ComponentModel.ISupportInitialize) barManagerProjetos).BeginInit();
            ((System.ComponentModel.ISupportInitialize) splitContainerControlProjeto).BeginInit();
            splitContainerControlProjeto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) gcProjeto).BeginInit();
            ((System.ComponentModel.ISupportInitialize) gvProjeto).BeginInit();
            ((System.ComponentModel.ISupportInitialize) splitContainerControlRoteiro).BeginInit();
            splitContainerControlRoteiro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) gcRoteiro).BeginInit();
            ((System.ComponentModel.ISupportInitialize) gvRoteiro).BeginInit();
            ((System.ComponentModel.ISupportInitialize) gcPainel).BeginInit();
            ((System.ComponentModel.ISupportInitialize) gvPainel).BeginInit();
            ((System.ComponentModel.ISupportInitialize) progressBarMemoria).BeginInit();
            SuspendLayout();
            // 
            // barManagerProjetos
            // 
            barManagerProjetos.Bars.AddRange(new[]
                                                 {
                                                     barraTitulo, barraRoteiro, barraProjeto, barraPainel,
                                                     barHeaderProjeto, barHeaderRoteiro, barHeaderPainel
                                                 });
            barManagerProjetos.DockControls.Add(barDockControlTop);
            barManagerProjetos.DockControls.Add(barDockControlBottom);
            barManagerProjetos.DockControls.Add(barDockControlLeft);
            barManagerProjetos.DockControls.Add(barDockControlRight);
            barManagerProjetos.DockControls.Add(standaloneBarDockControlProjeto);
            barManagerProjetos.DockControls.Add(standaloneBarDockControlRoteiro);
            barManagerProjetos.DockControls.Add(standaloneBarDockControlPainel);
            barManagerProjetos.Form = this;
            barManagerProjetos.Items.AddRange(new BarItem[]
                                                  {
                                                      barButtonItemTitulo, barStaticItemTitulo,
                                                      barButtonItemRoteiroIncluir, barButtonItemRoteiroEditar,
                                                      barButtonItemRoteiroExcluir, barButtonItemProjetoIncluir,
                                                      barButtonItemProjetoEditar, barButtonItemProjetoExcluir,
                                                      barButtonItemSalvarComo, barButtonItemRelatorio,
                                                      barButtonItemPainelEditar, barStaticItemProjeto,
                                                      barStaticItemRoteiro, barStaticItemTituloRoteiro,
                                                      barStaticItemPainel, barButtonItemOrdenarProjeto,
                                                      barButtonItemOrdenarRoteiro
                                                  });
            barManagerProjetos.MaxItemId = 21;
            // 
            // barraTitulo
            // 
            barraTitulo.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular,
                                                                  System.Drawing.GraphicsUnit.Point, 0);
            barraTitulo.Appearance.Options.UseFont = true;
            barraTitulo.BarName = "barraTitulo";
            barraTitulo.DockCol = 0;
            barraTitulo.DockRow = 0;
            barraTitulo.DockStyle = BarDockStyle.Top;
            barraTitulo.LinksPersistInfo.AddRange(new[]
                                                      {
                                                          new LinkPersistInfo(barButtonItemTitulo),
                                                          new LinkPersistInfo(barStaticItemTitulo)
                                                      });
            barraTitulo.OptionsBar.AllowQuickCustomization = false;
            barraTitulo.OptionsBar.DrawDragBorder = false;
            barraTitulo.OptionsBar.RotateWhenVertical = false;
            barraTitulo.OptionsBar.UseWholeRow = true;
            barraTitulo.Text = "barraTitulo";
            // 
            // barButtonItemTitulo
            // 
            barButtonItemTitulo.Glyph = Properties.Resources.projeto_48x48;
            barButtonItemTitulo.Id = 0;
            barButtonItemTitulo.Name = "barButtonItemTitulo";
            // 
            // barStaticItemTitulo
            // 
            barStaticItemTitulo.Caption = "MODULOS";
            barStaticItemTitulo.Id = 1;
            barStaticItemTitulo.Name = "barStaticItemTitulo";
            barStaticItemTitulo.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barraRoteiro
            // 
            barraRoteiro.BarName = "barraRoteiro";
            barraRoteiro.DockCol = 0;
            barraRoteiro.DockRow = 0;
            barraRoteiro.DockStyle = BarDockStyle.Standalone;
            barraRoteiro.FloatLocation = new System.Drawing.Point(305, 235);
            barraRoteiro.LinksPersistInfo.AddRange(new[]
                                                       {
                                                           new LinkPersistInfo(barButtonItemRoteiroIncluir),
                                                           new LinkPersistInfo(barButtonItemRoteiroEditar),
                                                           new LinkPersistInfo(barButtonItemRoteiroExcluir),
                                                           new LinkPersistInfo(barButtonItemOrdenarRoteiro)
                                                       });
            barraRoteiro.OptionsBar.AllowQuickCustomization = false;
            barraRoteiro.OptionsBar.DrawDragBorder = false;
            barraRoteiro.OptionsBar.RotateWhenVertical = false;
            barraRoteiro.OptionsBar.UseWholeRow = true;
            barraRoteiro.StandaloneBarDockControl = standaloneBarDockControlRoteiro;
            barraRoteiro.Text = "barraRoteiro";
            // 
            // barButtonItemRoteiroIncluir
            // 
            barButtonItemRoteiroIncluir.Glyph = Properties.Resources.incluir;
            barButtonItemRoteiroIncluir.Id = 4;
            barButtonItemRoteiroIncluir.Name = "barButtonItemRoteiroIncluir";
            toolTipItemRoteiroIncluir.Text = "Incluir Roteiro";
            superToolTipRoteiroIncluir.Items.Add(toolTipItemRoteiroIncluir);
            barButtonItemRoteiroIncluir.SuperTip = superToolTipRoteiroIncluir;
            barButtonItemRoteiroIncluir.ItemClick += barButtonItemRoteiroIncluir_ItemClick;
            // 
            // barButtonItemRoteiroEditar
            // 
            barButtonItemRoteiroEditar.Glyph = Properties.Resources.editar;
            barButtonItemRoteiroEditar.Id = 5;
            barButtonItemRoteiroEditar.Name = "barButtonItemRoteiroEditar";
            toolTipItemRoteiroEditar.Text = "Editar Roteiro";
            superToolTipRoteiroEditar.Items.Add(toolTipItemRoteiroEditar);
            barButtonItemRoteiroEditar.SuperTip = superToolTipRoteiroEditar;
            barButtonItemRoteiroEditar.ItemClick += barButtonItemRoteiroEditar_ItemClick;
            // 
            // barButtonItemRoteiroExcluir
            // 
            barButtonItemRoteiroExcluir.Glyph = Properties.Resources.excluir;
            barButtonItemRoteiroExcluir.Id = 6;
            barButtonItemRoteiroExcluir.Name = "barButtonItemRoteiroExcluir";
            toolTipItemRoteiroExcluir.Text = "Excluir Roteiro";
            superToolTipRoteiroExcluir.Items.Add(toolTipItemRoteiroExcluir);
            barButtonItemRoteiroExcluir.SuperTip = superToolTipRoteiroExcluir;
            barButtonItemRoteiroExcluir.ItemClick += barButtonItemRoteiroExcluir_ItemClick;
            // 
            // barButtonItemOrdenarRoteiro
            // 
            barButtonItemOrdenarRoteiro.Glyph = (System.Drawing.Image) resources.GetObject("barButtonItemOrdenarRoteiro.Glyph");
            barButtonItemOrdenarRoteiro.Id = 18;
            barButtonItemOrdenarRoteiro.Name = "barButtonItemOrdenarRoteiro";
            toolTipItemOrdenarRoteiro.Text = "Ordenar Roteiro";
            superToolTipOrdenarRoteiro.Items.Add(toolTipItemOrdenarRoteiro);
            barButtonItemOrdenarRoteiro.SuperTip = superToolTipOrdenarRoteiro;
            barButtonItemOrdenarRoteiro.ItemClick += barButtonItemOrdenarRoteiro_ItemClick;
            // 
            // standaloneBarDockControlRoteiro
            // 
            standaloneBarDockControlRoteiro.AutoSize = true;
            standaloneBarDockControlRoteiro.CausesValidation = false;
            standaloneBarDockControlRoteiro.Dock = DockStyle.Top;
            standaloneBarDockControlRoteiro.Location = new System.Drawing.Point(0, 0);
            standaloneBarDockControlRoteiro.Name = "standaloneBarDockControlRoteiro";
            standaloneBarDockControlRoteiro.Size = new System.Drawing.Size(365, 77);
            standaloneBarDockControlRoteiro.Text = "standaloneBarDockControl1";
            // 
            // barraProjeto
            // 
            barraProjeto.BarName = "barraProjeto";
            barraProjeto.DockCol = 0;
            barraProjeto.DockRow = 0;
            barraProjeto.DockStyle = BarDockStyle.Standalone;
            barraProjeto.FloatLocation = new System.Drawing.Point(88, 233);
            barraProjeto.LinksPersistInfo.AddRange(new[]
                                                       {
                                                           new LinkPersistInfo(barButtonItemProjetoIncluir),
                                                           new LinkPersistInfo(barButtonItemProjetoEditar),
                                                           new LinkPersistInfo(barButtonItemProjetoExcluir),
                                                           new LinkPersistInfo(barButtonItemSalvarComo),
                                                           new LinkPersistInfo(barButtonItemRelatorio),
                                                           new LinkPersistInfo(barButtonItemOrdenarProjeto)
                                                       });
            barraProjeto.OptionsBar.AllowQuickCustomization = false;
            barraProjeto.OptionsBar.DrawDragBorder = false;
            barraProjeto.OptionsBar.RotateWhenVertical = false;
            barraProjeto.OptionsBar.UseWholeRow = true;
            barraProjeto.StandaloneBarDockControl = standaloneBarDockControlProjeto;
            barraProjeto.Text = "barraProjeto";
            // 
            // barButtonItemProjetoIncluir
            // 
            barButtonItemProjetoIncluir.Glyph = Properties.Resources.incluir;
            barButtonItemProjetoIncluir.Id = 7;
            barButtonItemProjetoIncluir.Name = "barButtonItemProjetoIncluir";
            toolTipItemProjetoIncluir.Text = "Incluir Projeto";
            superToolTipProjetoIncluir.Items.Add(toolTipItemProjetoIncluir);
            barButtonItemProjetoIncluir.SuperTip = superToolTipProjetoIncluir;
            barButtonItemProjetoIncluir.ItemClick += barButtonItemProjetoIncluir_ItemClick;
            // 
            // barButtonItemProjetoEditar
            // 
            barButtonItemProjetoEditar.Glyph = Properties.Resources.editar;
            barButtonItemProjetoEditar.Id = 8;
            barButtonItemProjetoEditar.Name = "barButtonItemProjetoEditar";
            toolTipItemProjetoEditar.Text = "Editar Projeto";
            superToolTipProjetoEditar.Items.Add(toolTipItemProjetoEditar);
            barButtonItemProjetoEditar.SuperTip = superToolTipProjetoEditar;
            barButtonItemProjetoEditar.ItemClick += barButtonItemProjetoEditar_ItemClick;
            // 
            // barButtonItemProjetoExcluir
            // 
            barButtonItemProjetoExcluir.Glyph = Properties.Resources.excluir;
            barButtonItemProjetoExcluir.Id = 9;
            barButtonItemProjetoExcluir.Name = "barButtonItemProjetoExcluir";
            toolTipItemProjetoExcluir.Text = "Excluir Projeto";
            superToolTipProjetoExcluir.Items.Add(toolTipItemProjetoExcluir);
            barButtonItemProjetoExcluir.SuperTip = superToolTipProjetoExcluir;
            barButtonItemProjetoExcluir.ItemClick += barButtonItemProjetoExcluir_ItemClick;
            // 
            // barButtonItemSalvarComo
            // 
            barButtonItemSalvarComo.Glyph = Properties.Resources.salvar_como;
            barButtonItemSalvarComo.Id = 10;
            barButtonItemSalvarComo.Name = "barButtonItemSalvarComo";
            toolTipItemSalvarComo.Text = "Salvar como";
            superToolTipSalvarComo.Items.Add(toolTipItemSalvarComo);
            barButtonItemSalvarComo.SuperTip = superToolTipSalvarComo;
            barButtonItemSalvarComo.ItemClick += barButtonItemSalvarComo_ItemClick;
            // 
            // barButtonItemRelatorio
            // 
            barButtonItemRelatorio.Glyph = Properties.Resources.relatorio;
            barButtonItemRelatorio.Id = 11;
            barButtonItemRelatorio.Name = "barButtonItemRelatorio";
            toolTipItemRelatorio.Text = "Relatorio";
            superToolTipRelatorio.Items.Add(toolTipItemRelatorio);
            barButtonItemRelatorio.SuperTip = superToolTipRelatorio;
            barButtonItemRelatorio.ItemClick += barButtonItemRelatorio_ItemClick;
            // 
            // barButtonItemOrdenarProjeto
            // 
            barButtonItemOrdenarProjeto.Glyph = (System.Drawing.Image) resources.GetObject("barButtonItemOrdenarProjeto.Glyph");
            barButtonItemOrdenarProjeto.Id = 17;
            barButtonItemOrdenarProjeto.Name = "barButtonItemOrdenarProjeto";
            toolTipItemOrdenarProjeto.Text = "Ordenar Projeto";
            superToolTipOrdenarProjeto.Items.Add(toolTipItemOrdenarProjeto);
            barButtonItemOrdenarProjeto.SuperTip = superToolTipOrdenarProjeto;
            barButtonItemOrdenarProjeto.ItemClick += barButtonItemOrdenarProjeto_ItemClick;
            // 
            // standaloneBarDockControlProjeto
            // 
            standaloneBarDockControlProjeto.AutoSize = true;
            standaloneBarDockControlProjeto.CausesValidation = false;
            standaloneBarDockControlProjeto.Dock = DockStyle.Top;
            standaloneBarDockControlProjeto.Location = new System.Drawing.Point(0, 0);
            standaloneBarDockControlProjeto.Name = "standaloneBarDockControlProjeto";
            standaloneBarDockControlProjeto.Size = new System.Drawing.Size(267, 77);
            standaloneBarDockControlProjeto.Text = "standaloneBarDockControl1";
            // 
            // barraPainel
            // 
            barraPainel.BarItemVertIndent = 4;
            barraPainel.BarName = "barraPainel";
            barraPainel.DockCol = 0;
            barraPainel.DockRow = 0;
            barraPainel.DockStyle = BarDockStyle.Standalone;
            barraPainel.LinksPersistInfo.AddRange(new[]
                                                      {
                                                          new LinkPersistInfo(barButtonItemPainelEditar)
                                                      });
            barraPainel.OptionsBar.AllowQuickCustomization = false;
            barraPainel.OptionsBar.DrawDragBorder = false;
            barraPainel.OptionsBar.UseWholeRow = true;
            barraPainel.StandaloneBarDockControl = standaloneBarDockControlPainel;
            barraPainel.Text = "barraPainel";
            // 
            // barButtonItemPainelEditar
            // 
            barButtonItemPainelEditar.Caption = "barButtonItemPainelEditar";
            barButtonItemPainelEditar.Glyph = Properties.Resources.editar;
            barButtonItemPainelEditar.Id = 12;
            barButtonItemPainelEditar.Name = "barButtonItemPainelEditar";
            toolTipItemPainelEditar.Text = "Editar mensagens";
            superToolTipPainelEditar.Items.Add(toolTipItemPainelEditar);
            barButtonItemPainelEditar.SuperTip = superToolTipPainelEditar;
            barButtonItemPainelEditar.ItemClick += barButtonItemPainelEditar_ItemClick;
            // 
            // standaloneBarDockControlPainel
            // 
            standaloneBarDockControlPainel.AutoSize = true;
            standaloneBarDockControlPainel.CausesValidation = false;
            standaloneBarDockControlPainel.Dock = DockStyle.Top;
            standaloneBarDockControlPainel.Location = new System.Drawing.Point(0, 0);
            standaloneBarDockControlPainel.Name = "standaloneBarDockControlPainel";
            standaloneBarDockControlPainel.Size = new System.Drawing.Size(150, 77);
            standaloneBarDockControlPainel.Text = "standaloneBarDockControl1";
            // 
            // barHeaderProjeto
            // 
            barHeaderProjeto.BarName = "barHeaderProjeto";
            barHeaderProjeto.DockCol = 0;
            barHeaderProjeto.DockRow = 1;
            barHeaderProjeto.DockStyle = BarDockStyle.Standalone;
            barHeaderProjeto.FloatLocation = new System.Drawing.Point(66, 244);
            barHeaderProjeto.LinksPersistInfo.AddRange(new[]
                                                           {
                                                               new LinkPersistInfo(barStaticItemProjeto)
                                                           });
            barHeaderProjeto.OptionsBar.AllowQuickCustomization = false;
            barHeaderProjeto.OptionsBar.DrawDragBorder = false;
            barHeaderProjeto.OptionsBar.UseWholeRow = true;
            barHeaderProjeto.StandaloneBarDockControl = standaloneBarDockControlProjeto;
            barHeaderProjeto.Text = "Custom 6";
            // 
            // barStaticItemProjeto
            // 
            barStaticItemProjeto.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold,
                                                                           System.Drawing.GraphicsUnit.Pixel);
            barStaticItemProjeto.Appearance.Options.UseFont = true;
            barStaticItemProjeto.Caption = "Projeto";
            barStaticItemProjeto.Id = 13;
            barStaticItemProjeto.Name = "barStaticItemProjeto";
            barStaticItemProjeto.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barHeaderRoteiro
            // 
            barHeaderRoteiro.BarName = "barHeaderRoteiro";
            barHeaderRoteiro.DockCol = 0;
            barHeaderRoteiro.DockRow = 1;
            barHeaderRoteiro.DockStyle = BarDockStyle.Standalone;
            barHeaderRoteiro.LinksPersistInfo.AddRange(new[]
                                                           {
                                                               new LinkPersistInfo(barStaticItemTituloRoteiro)
                                                           });
            barHeaderRoteiro.OptionsBar.AllowQuickCustomization = false;
            barHeaderRoteiro.OptionsBar.DrawDragBorder = false;
            barHeaderRoteiro.OptionsBar.UseWholeRow = true;
            barHeaderRoteiro.StandaloneBarDockControl = standaloneBarDockControlRoteiro;
            barHeaderRoteiro.Text = "barHeaderRoteiro";
            // 
            // barStaticItemTituloRoteiro
            // 
            barStaticItemTituloRoteiro.Appearance.Font = new System.Drawing.Font("Tahoma", 16F,
                                                                                 System.Drawing.FontStyle.Bold,
                                                                                 System.Drawing.GraphicsUnit.World);
            barStaticItemTituloRoteiro.Appearance.Options.UseFont = true;
            barStaticItemTituloRoteiro.Caption = "Roteiro";
            barStaticItemTituloRoteiro.Id = 15;
            barStaticItemTituloRoteiro.Name = "barStaticItemTituloRoteiro";
            barStaticItemTituloRoteiro.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barHeaderPainel
            // 
            barHeaderPainel.BarName = "barHeaderPainel";
            barHeaderPainel.DockCol = 0;
            barHeaderPainel.DockRow = 1;
            barHeaderPainel.DockStyle = BarDockStyle.Standalone;
            barHeaderPainel.LinksPersistInfo.AddRange(new[]
                                                          {
                                                              new LinkPersistInfo(barStaticItemPainel)
                                                          });
            barHeaderPainel.OptionsBar.AllowQuickCustomization = false;
            barHeaderPainel.OptionsBar.DrawDragBorder = false;
            barHeaderPainel.OptionsBar.UseWholeRow = true;
            barHeaderPainel.StandaloneBarDockControl = standaloneBarDockControlPainel;
            barHeaderPainel.Text = "barHeaderPainel";
            // 
            // barStaticItemPainel
            // 
            barStaticItemPainel.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold,
                                                                          System.Drawing.GraphicsUnit.World);
            barStaticItemPainel.Appearance.Options.UseFont = true;
            barStaticItemPainel.Caption = "Painel";
            barStaticItemPainel.Id = 16;
            barStaticItemPainel.Name = "barStaticItemPainel";
            barStaticItemPainel.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Size = new System.Drawing.Size(792, 63);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 373);
            barDockControlBottom.Size = new System.Drawing.Size(792, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 63);
            barDockControlLeft.Size = new System.Drawing.Size(0, 310);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(792, 63);
            barDockControlRight.Size = new System.Drawing.Size(0, 310);
            // 
            // barStaticItemRoteiro
            // 
            barStaticItemRoteiro.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold,
                                                                           System.Drawing.GraphicsUnit.World);
            barStaticItemRoteiro.Appearance.Options.UseFont = true;
            barStaticItemRoteiro.Caption = "Roteiro";
            barStaticItemRoteiro.Id = 14;
            barStaticItemRoteiro.Name = "barStaticItemRoteiro";
            barStaticItemRoteiro.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // splitContainerControlProjeto
            // 
            splitContainerControlProjeto.Dock = DockStyle.Fill;
            splitContainerControlProjeto.Location = new System.Drawing.Point(0, 63);
            splitContainerControlProjeto.Name = "splitContainerControlProjeto";
            splitContainerControlProjeto.Panel1.Controls.Add(gcProjeto);
            splitContainerControlProjeto.Panel1.Controls.Add(standaloneBarDockControlProjeto);
            splitContainerControlProjeto.Panel1.Text = "Panel1";
            splitContainerControlProjeto.Panel2.Controls.Add(splitContainerControlRoteiro);
            splitContainerControlProjeto.Panel2.Text = "Panel2";
            splitContainerControlProjeto.Size = new System.Drawing.Size(792, 310);
            splitContainerControlProjeto.SplitterPosition = 267;
            splitContainerControlProjeto.TabIndex = 4;
            splitContainerControlProjeto.Text = "splitContainerControl1";
            // 
            // gcProjeto
            // 
            gcProjeto.Dock = DockStyle.Fill;
            gcProjeto.Location = new System.Drawing.Point(0, 77);
            gcProjeto.MainView = gvProjeto;
            gcProjeto.Name = "gcProjeto";
            gcProjeto.Size = new System.Drawing.Size(267, 233);
            gcProjeto.TabIndex = 1;
            gcProjeto.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {gvProjeto});
            gcProjeto.Click += gcProjeto_Click;
            gcProjeto.DoubleClick += gcProjeto_DoubleClick;
            // 
            // gvProjeto
            // 
            gvProjeto.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            gvProjeto.Appearance.HeaderPanel.Options.UseFont = true;
            gvProjeto.Columns.AddRange(new[] {idProjeto, nmProjeto});
            gvProjeto.GridControl = gcProjeto;
            gvProjeto.Name = "gvProjeto";
            gvProjeto.OptionsBehavior.Editable = false;
            gvProjeto.OptionsSelection.InvertSelection = true;
            gvProjeto.OptionsView.ShowColumnHeaders = false;
            gvProjeto.OptionsView.ShowGroupPanel = false;
            gvProjeto.OptionsView.ShowHorzLines = false;
            gvProjeto.OptionsView.ShowIndicator = false;
            gvProjeto.OptionsView.ShowPreviewLines = false;
            // 
            // idProjeto
            // 
            idProjeto.FieldName = "IdProjeto";
            idProjeto.Name = "idProjeto";
            idProjeto.Width = 50;
            // 
            // nmProjeto
            // 
            nmProjeto.Caption = "Projeto";
            nmProjeto.FieldName = "DsVlIdentificadorProjeto";
            nmProjeto.Name = "nmProjeto";
            nmProjeto.OptionsColumn.AllowEdit = false;
            nmProjeto.OptionsColumn.AllowGroup = DefaultBoolean.False;
            nmProjeto.OptionsColumn.AllowMove = false;
            nmProjeto.OptionsColumn.AllowSort = DefaultBoolean.False;
            nmProjeto.OptionsFilter.AllowAutoFilter = false;
            nmProjeto.OptionsFilter.AllowFilter = false;
            nmProjeto.Visible = true;
            nmProjeto.VisibleIndex = 0;
            // 
            // splitContainerControlRoteiro
            // 
            splitContainerControlRoteiro.Dock = DockStyle.Fill;
            splitContainerControlRoteiro.Location = new System.Drawing.Point(0, 0);
            splitContainerControlRoteiro.Name = "splitContainerControlRoteiro";
            splitContainerControlRoteiro.Panel1.Controls.Add(gcRoteiro);
            splitContainerControlRoteiro.Panel1.Controls.Add(standaloneBarDockControlRoteiro);
            splitContainerControlRoteiro.Panel1.Text = "Panel1";
            splitContainerControlRoteiro.Panel2.Controls.Add(gcPainel);
            splitContainerControlRoteiro.Panel2.Controls.Add(standaloneBarDockControlPainel);
            splitContainerControlRoteiro.Panel2.Text = "Panel2";
            splitContainerControlRoteiro.Size = new System.Drawing.Size(520, 310);
            splitContainerControlRoteiro.SplitterPosition = 365;
            splitContainerControlRoteiro.TabIndex = 3;
            splitContainerControlRoteiro.Text = "splitContainerControl1";
            // 
            // gcRoteiro
            // 
            gcRoteiro.Dock = DockStyle.Fill;
            gcRoteiro.Location = new System.Drawing.Point(0, 77);
            gcRoteiro.MainView = gvRoteiro;
            gcRoteiro.Name = "gcRoteiro";
            gcRoteiro.Size = new System.Drawing.Size(365, 233);
            gcRoteiro.TabIndex = 1;
            gcRoteiro.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {gvRoteiro});
            gcRoteiro.DoubleClick += gcRoteiro_DoubleClick;
            // 
            // gvRoteiro
            // 
            gvRoteiro.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            gvRoteiro.Appearance.HeaderPanel.Options.UseFont = true;
            gvRoteiro.Columns.AddRange(new[] {idRoteiro, nmRoteiro, fgModo});
            gvRoteiro.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            gvRoteiro.GridControl = gcRoteiro;
            gvRoteiro.Name = "gvRoteiro";
            gvRoteiro.OptionsBehavior.Editable = false;
            gvRoteiro.OptionsFilter.AllowFilterEditor = false;
            gvRoteiro.OptionsFilter.AllowMRUFilterList = false;
            gvRoteiro.OptionsSelection.InvertSelection = true;
            gvRoteiro.OptionsView.ShowColumnHeaders = false;
            gvRoteiro.OptionsView.ShowGroupPanel = false;
            gvRoteiro.OptionsView.ShowIndicator = false;
            gvRoteiro.OptionsView.ShowPreviewLines = false;
            // 
            // idRoteiro
            // 
            idRoteiro.Caption = "Id";
            idRoteiro.FieldName = "IdRoteiro";
            idRoteiro.Name = "idRoteiro";
            // 
            // nmRoteiro
            // 
            nmRoteiro.Caption = "Roteiro";
            nmRoteiro.FieldName = "DsControleRoteiro";
            nmRoteiro.Name = "nmRoteiro";
            nmRoteiro.OptionsColumn.AllowEdit = false;
            nmRoteiro.OptionsColumn.AllowSort = DefaultBoolean.False;
            nmRoteiro.OptionsFilter.AllowAutoFilter = false;
            nmRoteiro.OptionsFilter.AllowFilter = false;
            nmRoteiro.Visible = true;
            nmRoteiro.VisibleIndex = 0;
            nmRoteiro.Width = 230;
            // 
            // fgModo
            // 
            fgModo.Caption = "Modo";
            fgModo.FieldName = "FgModo_Mostrar";
            fgModo.Name = "fgModo";
            fgModo.Visible = true;
            fgModo.VisibleIndex = 1;
            fgModo.Width = 126;
            // 
            // gcPainel
            // 
            gcPainel.Dock = DockStyle.Fill;
            gcPainel.Location = new System.Drawing.Point(0, 77);
            gcPainel.MainView = gvPainel;
            gcPainel.Name = "gcPainel";
            gcPainel.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {progressBarMemoria});
            gcPainel.Size = new System.Drawing.Size(150, 233);
            gcPainel.TabIndex = 1;
            gcPainel.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {gvPainel});
            gcPainel.Click += gcPainel_Click;
            gcPainel.DoubleClick += gcPainel_DoubleClick;
            // 
            // gvPainel
            // 
            gvPainel.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular,
                                                                           System.Drawing.GraphicsUnit.Point, 0);
            gvPainel.Appearance.HeaderPanel.Options.UseFont = true;
            gvPainel.Columns.AddRange(new[] {idConfiguracao, nmLocalizacao, nrPrefixo, memoriaUtilizada});
            gvPainel.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            gvPainel.GridControl = gcPainel;
            gvPainel.Name = "gvPainel";
            gvPainel.OptionsBehavior.Editable = false;
            gvPainel.OptionsFilter.AllowColumnMRUFilterList = false;
            gvPainel.OptionsFilter.AllowFilterEditor = false;
            gvPainel.OptionsSelection.InvertSelection = true;
            gvPainel.OptionsView.ShowGroupPanel = false;
            gvPainel.OptionsView.ShowIndicator = false;
            gvPainel.SortInfo.AddRange(new[]
                                           {
                                               new DevExpress.XtraGrid.Columns.GridColumnSortInfo(idConfiguracao,
                                                                                                  DevExpress.Data.ColumnSortOrder.Ascending)
                                           });
            // 
            // idConfiguracao
            // 
            idConfiguracao.Caption = "Id";
            idConfiguracao.FieldName = "IdConfiguracao";
            idConfiguracao.Name = "idConfiguracao";
            idConfiguracao.Visible = true;
            idConfiguracao.VisibleIndex = 0;
            idConfiguracao.Width = 30;
            // 
            // nmLocalizacao
            // 
            nmLocalizacao.Caption = "Painel";
            nmLocalizacao.FieldName = "NmLocalizacao";
            nmLocalizacao.Name = "nmLocalizacao";
            nmLocalizacao.OptionsColumn.AllowEdit = false;
            nmLocalizacao.OptionsColumn.AllowSort = DefaultBoolean.False;
            nmLocalizacao.OptionsColumn.ReadOnly = true;
            nmLocalizacao.OptionsFilter.AllowAutoFilter = false;
            nmLocalizacao.OptionsFilter.AllowFilter = false;
            nmLocalizacao.Visible = true;
            nmLocalizacao.VisibleIndex = 1;
            nmLocalizacao.Width = 72;
            // 
            // nrPrefixo
            // 
            nrPrefixo.Caption = "Prefixo";
            nrPrefixo.FieldName = "NrPrefixo";
            nrPrefixo.Name = "nrPrefixo";
            nrPrefixo.OptionsColumn.AllowSort = DefaultBoolean.False;
            nrPrefixo.OptionsFilter.AllowAutoFilter = false;
            nrPrefixo.OptionsFilter.AllowFilter = false;
            nrPrefixo.Visible = true;
            nrPrefixo.VisibleIndex = 2;
            nrPrefixo.Width = 23;
            // 
            // memoriaUtilizada
            // 
            memoriaUtilizada.Caption = "Memória utilizada";
            memoriaUtilizada.ColumnEdit = progressBarMemoria;
            memoriaUtilizada.FieldName = "MemoriaUtilizada";
            memoriaUtilizada.Name = "memoriaUtilizada";
            memoriaUtilizada.Visible = true;
            memoriaUtilizada.VisibleIndex = 3;
            memoriaUtilizada.Width = 36;
            // 
            // progressBarMemoria
            // 
            progressBarMemoria.Name = "progressBarMemoria";
            progressBarMemoria.ShowTitle = true;
            // 
            // FrmProjetoLista
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(792, 373);
            Controls.Add(splitContainerControlProjeto);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "FrmProjetoLista";
            ShowIcon = false;
            Text = "Projetos";
            Load += FrmProjetoLista_Load;
            ((System.ComponentModel.ISupportInitialize) barManagerProjetos).EndInit();
            ((System.ComponentModel.ISupportInitialize) splitContainerControlProjeto).EndInit();
            splitContainerControlProjeto.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) gcProjeto).EndInit();
            ((System.ComponentModel.ISupportInitialize) gvProjeto).EndInit();
            ((System.ComponentModel.ISupportInitialize) splitContainerControlRoteiro).EndInit();
            splitContainerControlRoteiro.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) gcRoteiro).EndInit();
            ((System.ComponentModel.ISupportInitialize) gvRoteiro).EndInit();
            ((System.ComponentModel.ISupportInitialize) gcPainel).EndInit();
            ((System.ComponentModel.ISupportInitialize) gvPainel).EndInit();
            ((System.ComponentModel.ISupportInitialize) progressBarMemoria).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
