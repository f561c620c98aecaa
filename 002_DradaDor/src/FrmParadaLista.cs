/*
 * Runs a three-level master-detail screen in which the focused project selects the routes shown
 * and the focused route selects the stops shown. Each level's id is read back from the focused
 * grid row, and 0 means nothing is selected, so every action checks for an id above zero first.
 * The cached lists ListaProjetos, ListaRoteiros and ListaParadas back the grids and supply names
 * and control numbers to the edit dialog and the GPS import. Stops can be added, edited, deleted,
 * imported from a .PNT GPS file or shown on a map, and each change reloads the stop grid.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using Solrora.Brirobex.DTL;
using System.Data.SqlClient;
using System.Data.OleDb;
using DradaDor.GPS;
using DradaDor.Maps;

namespace DradaDor
{
    public partial class FrmParadaLista : XtraForm
    {
        #region Construtor

        public FrmParadaLista()
        {
            InitializeComponent();
        }

        #endregion

        #region Eventos

        private void FrmParadaLista_Load(object sender, EventArgs e)
        {
            // Captions are translated before the grids load, so the column lookups by field name
            // run against the designer's columns before any data is bound.
            SetaRotulosTraducao();
            CarregaGrids();
        }

        private void FrmParadaLista_Activated(object sender, EventArgs e)
        {
            // Row handles are saved first because each reload rebinds its grid and resets focus.
            int indexProjeto = gvProjeto.FocusedRowHandle;
            int indexRoteiro = gvRoteiro.FocusedRowHandle;
            int indexParada = gvParada.FocusedRowHandle;
            // The order matters: routes are fetched for the focused project, so project focus must
            // be restored before the routes reload, and the same holds between routes and stops.
            CarregaGridProjeto();
            gvProjeto.FocusedRowHandle = indexProjeto;
            CarregaGridRoteiros();
            gvRoteiro.FocusedRowHandle = indexRoteiro;
            CarregaGridParadas();
            gvParada.FocusedRowHandle = indexParada;
        }

        private void gvProjeto_Click(object sender, EventArgs e)
        {
            // A click that leaves no project focused yields 0, and the dependent grids then keep
            // their current contents.
            if (RetornaCodigoProjeto() > 0)
            {
                CarregaGridRoteiros();
                CarregaGridParadas();
            }
        }

        private void gvRoteiro_Click(object sender, EventArgs e)
        {
            if (RetornaCodigoRoteiro() > 0)
            {
                CarregaGridParadas();
            }
        }

        private void barButtonParadaIncluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            IncluirParada();
        }

        private void barButtonParadaEditar_ItemClick(object sender, ItemClickEventArgs e)
        {
            AlterarParada();
        }

        private void gcParada_DoubleClick(object sender, EventArgs e)
        {
            AlterarParada();
        }

        private void barButtonParadaExcluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExcluirParada();
        }

        private void barButtonParadaDadosGPS_ItemClick(object sender, ItemClickEventArgs e)
        {
            SalvarParadasPeloArquivoGps();
        }

        private void barButtonParadaVisualizarMapa_ItemClick(object sender, ItemClickEventArgs e)
        {
            VisualizarParadas();
        }

        #endregion

        #region Métodos

        private void CarregaGrids()
        {
            CarregaGridProjeto();
            CarregaGridRoteiros();
            CarregaGridParadas();
        }

        private void CarregaGridProjeto()
        {
            // The grid is unbound before the new list is fetched, so it does not show the old list
            // while the data is reloaded.
            gcProjeto.DataSource = null;
            ListaProjetos = Gerenciador.Negocio.Projeto.BuscarTodosProjetos();
            ListaProjetos.OrdenarPorVlIdentificador();

            gcProjeto.DataSource = ListaProjetos;
        }

        private void CarregaGridRoteiros()
        {
            gcRoteiro.DataSource = null;
            // When no project is focused, the business layer is asked for routes of project 0.
            ListaRoteiros = Gerenciador.Negocio.Roteiro.BuscarRoteirosPorProjetoOrdenados(RetornaCodigoProjeto());
            // Each route's mode code is turned into a translated display text before binding,
            // because the mode column shows FgModo_Mostrar and not FgModo.
            ListaRoteiros = AjustarListaRoteiros(ListaRoteiros);
            gcRoteiro.DataSource = ListaRoteiros;
        }

        private void CarregaGridParadas()
        {
            // The grid is cleared even when no route is focused, but ListaParadas is not reset, so
            // it can still hold the stops of the route shown before.
            gcParada.DataSource = null;
            if (RetornaCodigoRoteiro() > 0)
            {
                ListaParadas = Gerenciador.Negocio.Parada.BuscarParadasPorRoteiro(RetornaCodigoRoteiro());
                gcParada.DataSource = ListaParadas;
            }
        }

        private int RetornaCodigoRoteiro()
        {
            int retorno = 0;
            try
            {
                // Any exception while reading or converting the focused IdRoteiro cell is caught
                // and gives 0, so an empty grid, no focus or a non-numeric value all read as no
                // selection.
                retorno = Convert.ToInt32(gvRoteiro.GetFocusedRowCellValue("IdRoteiro").ToString());
            }
            catch
            {
                retorno = 0;
            }
            return retorno;
        }

        private static ItRoteiroLista AjustarListaRoteiros(ItRoteiroLista listaRoteiros)
        {
            // The list is changed in place and the same instance is returned. Any code other than
            // I, N or M leaves FgModo_Mostrar as it was.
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

            return listaRoteiros;
        }

        private int RetornaCodigoProjeto()
        {
            int retorno = 0;
            try
            {
                // Same pattern as the route lookup: any failure while reading IdProjeto gives 0.
                retorno = Convert.ToInt32(gvProjeto.GetFocusedRowCellValue("IdProjeto").ToString());
            }
            catch
            {
                retorno = 0;
            }
            return retorno;
        }

        internal void IncluirParada()
        {
            if (RetornaCodigoProjeto() > 0 && RetornaCodigoRoteiro() > 0)
            {
                // The names come from the cached lists, looked up by the focused ids. A stop id of
                // 0 and the Inclusao operation tell the dialog to create a new stop for this
                // route.
                using (var frmParadaCadastro = new FrmParadaCadastro(ListaProjetos.BuscarPorId(RetornaCodigoProjeto()).NmProjeto
                    , ListaRoteiros.BuscarPorId(RetornaCodigoRoteiro()).NmRoteiro, RetornaCodigoRoteiro(), 0, Gerenciador.TipoOperacao.Inclusao))
                {
                    frmParadaCadastro.ShowDialog();
                    // The stop grid is reloaded after the dialog closes, whatever the dialog
                    // result.
                    CarregaGridParadas();
                }
            }
        }

        private void AlterarParada()
        {
            if (RetornaCodigoProjeto() > 0 && RetornaCodigoRoteiro() > 0 && RetornarCodigoParada() > 0)
            {
                // The row handle is positional. Because the stop grid sorts by NrOrdem ascending,
                // focus comes back to the same stop only if its order number did not move. For
                // example, if row 2 is edited and its NrOrdem is changed to sort last, row 2 then
                // holds a different stop.
                int index = gvParada.FocusedRowHandle;
                using (var frmParadaCadastro = new FrmParadaCadastro(ListaProjetos.BuscarPorId(RetornaCodigoProjeto()).NmProjeto
                    , ListaRoteiros.BuscarPorId(RetornaCodigoRoteiro()).NmRoteiro, RetornaCodigoRoteiro()
                    , RetornarCodigoParada(), Gerenciador.TipoOperacao.Alteracao))
                {
                    frmParadaCadastro.ShowDialog();
                    CarregaGridParadas();
                    gvParada.FocusedRowHandle = index;
                }
            }
        }

        private void ExcluirParada()
        {
            if (RetornaCodigoProjeto() > 0 && RetornaCodigoRoteiro() > 0 && RetornarCodigoParada() > 0)
            {
                if (MessageBox.Show(string.Format("{0} {1}?", 
                    Tradutor.BuscarTraducao(Tradutor.Rotulos.Confirma_a_exclusao_do), 
                    Tradutor.BuscarTraducao(Tradutor.Rotulos.Parada)),
                    Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                {
                    try
                    {
                        // The stop is fetched again by its id rather than taken from the grid, and
                        // it is deleted only if the business layer still finds it.
                        ItParada parada = Gerenciador.Negocio.Parada.BuscarParadaPorCodigo(RetornarCodigoParada());
                        if (parada != null)
                        {
                            // The grid is reloaded only after a successful delete. On any
                            // exception the grid keeps showing the old rows.
                            Gerenciador.Negocio.Parada.Excluir(parada);
                            CarregaGridParadas();
                        }
                    }
                    catch (SqlException)
                    {
                        // SqlException and OleDbException show the same fixed translated text
                        // without the exception message.
                        MessageBox.Show(Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_excluir) + " " +
                            Tradutor.BuscarTraducao(Tradutor.Rotulos.Projeto) + "!\n" +
                            Tradutor.BuscarTraducao(Tradutor.Rotulos.Somente_projetos_que_nao_possuem_roteiros_associados_podem_ser_excluidos),
                            Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                    catch (OleDbException)
                    {
                        MessageBox.Show(Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_excluir) + " " +
                            Tradutor.BuscarTraducao(Tradutor.Rotulos.Projeto) + "!\n" +
                            Tradutor.BuscarTraducao(Tradutor.Rotulos.Somente_projetos_que_nao_possuem_roteiros_associados_podem_ser_excluidos),
                            Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                    catch (Exception ex)
                    {
                        // Any other exception adds its own message after the translated
                        // system-message label.
                        MessageBox.Show(Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_excluir) + " " +
                            Tradutor.BuscarTraducao(Tradutor.Rotulos.Projeto) + "!\n" +
                            Tradutor.BuscarTraducao(Tradutor.Rotulos.Mensagem_do_sistema) + ": " + ex.Message,
                            Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void SalvarParadasPeloArquivoGps()
        {
            if (RetornaCodigoRoteiro() > 0)
            {
                try
                {
                    // The filter limits the dialog to .PNT files. Disposing the dialog at the end
                    // of the using block releases it whether or not a file was chosen.
                    using (var openFileDialog = new OpenFileDialog() { Filter = "Arquivo GPS|*.PNT" })
                    {
                        if (openFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            // The focused route's NrControle is passed to the GPS reader. Reading
                            // .Value on a null NrControle throws InvalidOperationException, which
                            // the general catch below reports.
                            var itRoteiro = ListaRoteiros.BuscarPorId(RetornaCodigoRoteiro());

                            var projeto = BuilderProjetoGps.
                                RetornarPeloArquivoBinario(openFileDialog.FileName, itRoteiro.NrControle.Value);

                            // The whole converted list is inserted in one call and only after
                            // every stop in the file has been converted. A conversion failure
                            // therefore saves nothing.
                            Gerenciador.Negocio.Parada.IncluirListaParadas(RetornarListaItParadas(projeto, ListaRoteiros));
                            CarregaGridParadas();
                        }
                    }
                }
                catch (ArquivoInvalidoException)
                {
                    // A file the GPS reader rejects gets a translated invalid-file message instead
                    // of the exception text.
                    MessageBox.Show(string.Format("{0} {1}", Tradutor.BuscarTraducao(Tradutor.Rotulos.Arquivo), Tradutor.BuscarTraducao(Tradutor.Rotulos.invalido)),
                        Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("{0}: {1}", Tradutor.BuscarTraducao(Tradutor.Rotulos.Mensagem_do_sistema), ex.Message),
                        Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// GPS stops are turned into database stops. A GPS route id is matched against NrControle
        /// and not against IdRoteiro. For example, a GPS stop whose IdRoteiro is 7 is attached to
        /// the cached route whose NrControle is 7; if that route's IdRoteiro is 42, the new stop
        /// gets IdRoteiro 42.
        /// </summary>
        private static ItParadaLista RetornarListaItParadas(DradaDor.GPS.Projeto projeto, ItRoteiroLista listaRoteiros)
        {
            var retorno = new ItParadaLista();
            // A null or empty route list returns an empty list without reading the GPS project at
            // all.
            if (listaRoteiros != null && listaRoteiros.Count > 0)
            {
                foreach (var roteiro in projeto.Roteiros)
                {
                    foreach (var parada in roteiro.Paradas)
                    {
                        // Find searches all cached routes for the project, not only the focused
                        // one. If no route matches, Find returns null and reading IdRoteiro
                        // throws, which ends the import. The GPS stop id becomes the order number,
                        // and its text fills both the message and the audio message.
                        var itParada = new ItParada()
                        {
                            IdRoteiro = listaRoteiros.Find((c) => c.NrControle.Value == parada.IdRoteiro).IdRoteiro.Value,
                            NrOrdem = parada.IdParada,
                            DsMensagem = parada.DsParada,
                            DsMensagemAudio = parada.DsParada,
                            DsLocalizacao = parada.RetornarXml()
                        };
                        retorno.Add(itParada);
                    }
                }
            }
            return retorno;
        }

        private void VisualizarParadas()
        {
            // The cached ListaParadas only gates the action. The map gets a fresh list from the
            // business layer, converted into the GPS stop type.
            if (RetornaCodigoRoteiro() > 0 && ListaParadas != null && ListaParadas.Count > 0)
            {
                try
                {
                    using (var frmMapVisualizar = new FrmMapVisualizar(DradaDor.GPS.Parada.Lista.RetonarPelaItParadaLista(Gerenciador.Negocio.Parada.BuscarParadasPorRoteiro(RetornaCodigoRoteiro()))))
                    {
                        frmMapVisualizar.ShowDialog();
                    }
                }
                catch (ArgumentException ex)
                {
                    // An ArgumentException's message is shown as is, with no prefix label.
                    MessageBox.Show(ex.Message,
                        Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("{0}:{1}", Tradutor.BuscarTraducao(Tradutor.Rotulos.Mensagem_do_sistema), ex.Message),
                        Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro),                        
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
        }

        private int RetornarCodigoParada()
        {
            int retorno = 0;
            try
            {
                // Any failure while reading IdParada from the focused stop row gives 0, and the
                // edit and delete actions then do nothing.
                retorno = Convert.ToInt32(gvParada.GetFocusedRowCellValue("IdParada").ToString());
            }
            catch
            {
                retorno = 0;
            }
            return retorno;
        }

        private void SetaRotulosTraducao()
        {
            Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Paradas);
            barStaticItemTitulo.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Paradas).ToUpper();

            // Each tooltip is cleared before the translated text is added, so the designer's fixed
            // text is replaced rather than followed by a second line.
            barButtonItemRelatorio.SuperTip.Items.Clear();
            barButtonItemRelatorio.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Relatorio));

            barButtonParadaIncluir.SuperTip.Items.Clear();
            barButtonParadaIncluir.SuperTip.Items.Add(string.Format("{0} {1}", 
                Tradutor.BuscarTraducao(Tradutor.Rotulos.Incluir), Tradutor.BuscarTraducao(Tradutor.Rotulos.Parada)));

            barButtonParadaEditar.SuperTip.Items.Clear();
            barButtonParadaEditar.SuperTip.Items.Add(string.Format("{0} {1}", 
                Tradutor.BuscarTraducao(Tradutor.Rotulos.Editar), Tradutor.BuscarTraducao(Tradutor.Rotulos.Parada)));

            barButtonParadaExcluir.SuperTip.Items.Clear();
            barButtonParadaExcluir.SuperTip.Items.Add(string.Format("{0} {1}", 
                Tradutor.BuscarTraducao(Tradutor.Rotulos.Excluir), Tradutor.BuscarTraducao(Tradutor.Rotulos.Parada)));

            barButtonParadaDadosGPS.SuperTip.Items.Clear();
            barButtonParadaDadosGPS.SuperTip.Items.Add(string.Format("{0} {1} {2}", 
                Tradutor.BuscarTraducao(Tradutor.Rotulos.Incluir), 
                Tradutor.BuscarTraducao(Tradutor.Rotulos.Parada), 
                Tradutor.BuscarTraducao(Tradutor.Rotulos.pelo_GPS)));

            barButtonParadaVisualizarMapa.SuperTip.Items.Clear();
            barButtonParadaVisualizarMapa.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Montar_trajeto));

            // The column names here must match the FieldName values set in the designer, such as
            // DsVlIdentificadorProjeto and DsControleRoteiro, not the designer's column variable
            // names.
            gvProjeto.Columns["DsVlIdentificadorProjeto"].Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Projeto).ToUpper();
            gvRoteiro.Columns["DsControleRoteiro"].Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Roteiro).ToUpper();
            gvParada.Columns["NrOrdem"].Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Ordem);
            gvParada.Columns["DsMensagem"].Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Mensagem);
            gvParada.Columns["VlArquivoAudio"].Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Audio);

            barStaticItemProjeto.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Projeto).ToUpper();
            barStaticItemRoteiros.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Roteiro).ToUpper();
            barStaticItemParada.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Parada).ToUpper();
        }

        #endregion
    }
}
