/*
 * Edits one project: its name and its list of panel configurations. The constructor's operation
 * picks between creating a new project and altering an existing one. In Alteracao the constructor
 * fetches the project record, and Load then fills the name box and replaces the in-memory
 * configuration list with the one fetched for that project before binding it to the grid. The
 * include, edit and double-click actions pass that list to FrmConfiguracaoCadastro, take back the
 * list it returns, stamp the project id on every item when altering, and rebind. Ok checks that
 * configuration ids run 1..n, then calls Projeto.Incluir or Projeto.Atualizar and closes only on
 * success.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Solrora.Brirobex.DTL;
using Solrora.Brirobex.BLL;

namespace DradaDor
{
    public partial class FrmProjetoCadastro : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Projeto DTL
        /// </summary>
        private ItProjeto projetoDTL;

        /// <summary>
        /// Tipo de alteração da janela
        /// </summary>
        private readonly Gerenciador.TipoOperacao operacaoAtual;

        /// <summary>
        /// Armazena as configurações do projeto
        /// </summary>
        private ItConfiguracaoLista listaConfiguracoes;

        /// <summary>
        /// Código do projeto
        /// </summary>
        private readonly int codigoProjeto;

        /// <summary>
        /// Armazena os ids das configurações que foram excluídas
        /// </summary>
        private readonly List<int> configuracoesExcluidas = new List<int>();

        /// <summary>
        /// Indica se foi inserido algum projeto pela janela de projeto ou não. 
        /// </summary>
        public bool IncluiuProjeto { get; set; }

        /// <summary>
        /// Construtor do cadastro de projetos
        /// </summary>
        /// <param name="projeto">O código do projeto.</param>
        /// <param name="operacao">O tipo de operação.</param>
        public FrmProjetoCadastro(int projeto, Gerenciador.TipoOperacao operacao)
        {
            // Order matters below: operacaoAtual must be set before BuscaDadosProjeto, because
            // that method reads it to decide whether to fetch; swapped, the field would still hold
            // its default and no project would load.
            InitializeComponent();
            //
            operacaoAtual = operacao;
            //
            BuscaDadosProjeto(projeto);
            //
            codigoProjeto = projeto;
            //
            listaConfiguracoes = new ItConfiguracaoLista();
        }

        /// <summary>
        /// Carrega a janela.
        /// </summary>
        private void FrmProjetoCadastro_Load(object sender, EventArgs e)
        {
            // Captions are translated first, replacing the designer's fixed texts, before any data
            // is shown.
            SetaRotuloTraducao();
            // In Alteracao this replaces the empty list created in the constructor with the
            // project's stored configurations; in Inclusao the empty list stays.
            CarregaDadosProjeto();
            // Binds only after the list is final, so the grid shows the loaded configurations.
            CarregaGridPainel();
        }

        /// <summary>
        /// Salva o projeto.
        /// </summary>
        private void barButtonItemOk_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // SalvarProjeto closes the form only when saving succeeds; on any error it shows a
            // message and the form stays open.
            SalvarProjeto();
        }

        /// <summary>
        /// Fecha a tela sem alterar nada.
        /// </summary>
        private void barButtonItemCancelar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Passing true lets an empty list count as valid, so a project with no configurations
            // can still be cancelled, while gaps in the id numbering block closing.
            if (!ValidarConfiguracao(true))
            {
                MessageBox.Show(Tradutor.BuscarTraducao(Tradutor.Rotulos.Numeracao_dos_paineis_invalida) + "!", 
                    Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                Close();               
            }
        }

        /// <summary>
        /// Inclui uma nova configuração.
        /// </summary>
        private void barButtonItemIncluir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Including a configuration needs at least one panel registered through the panel
            // business layer; otherwise the warning below is shown and nothing opens.
            if (Gerenciador.Negocio.Painel.BuscarTodosPaineis().Count > 0)
            {
                // The list is sorted by id before the child dialog sees it; the result is
                // reassigned because OrdenarConfiguracaoPorId returns the list to use.
                listaConfiguracoes = Configuracao.OrdenarConfiguracaoPorId(listaConfiguracoes);
                // Project 0 and configuration 0 with Inclusao ask the child to add a new entry to
                // the given list; the using block disposes the dialog after its list is read.
                using (FrmConfiguracaoCadastro cadastro = new FrmConfiguracaoCadastro(listaConfiguracoes, 
                    0, 0, Gerenciador.TipoOperacao.Inclusao))
                {
                    cadastro.ShowDialog();
                    // The child's list is read inside the using block, before disposal, and
                    // replaces this form's list whether or not the user confirmed.
                    listaConfiguracoes = cadastro.ListaConfiguracoes;
                }
                if (operacaoAtual == Gerenciador.TipoOperacao.Alteracao)
                {
                    // When altering, every configuration, including newly added ones, gets
                    // codigoProjeto so the later Atualizar call links them to this project.
                    SetarIdProjetoListaConfiguracoes();             
                }
                CarregaGridPainel();
            }
            else
            {
                MessageBox.Show(Tradutor.BuscarTraducao(Tradutor.Rotulos.Nenhum_painel_cadastrado) + "!", Tradutor.BuscarTraducao(Tradutor.Rotulos.Aviso),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Altera uma configuração.
        /// </summary>
        private void barButtonItemEditar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // RetornaCodigoConfiguracao gives 0 when no row is focused or the id can't be read;
            // Editar then does nothing, unlike the double-click path, which shows an error.
            if (RetornaCodigoConfiguracao() > 0)
            {
                FrmConfiguracaoCadastro cadastro = null;
                // projetoDTL is only fetched in Alteracao, so for a new project it is null and 0
                // is passed as the project id.
                if (projetoDTL != null)
                {
                    cadastro = new FrmConfiguracaoCadastro(listaConfiguracoes,
                        projetoDTL.IdProjeto.Value, RetornaCodigoConfiguracao(), Gerenciador.TipoOperacao.Alteracao);  
                }
                else
                {
                    cadastro = new FrmConfiguracaoCadastro(listaConfiguracoes, 0, 
                        RetornaCodigoConfiguracao(), Gerenciador.TipoOperacao.Alteracao);    
                }
                //             
                cadastro.ShowDialog(); 
                //
                listaConfiguracoes = cadastro.ListaConfiguracoes;
                if (operacaoAtual == Gerenciador.TipoOperacao.Alteracao)
                {
                    SetarIdProjetoListaConfiguracoes();
                }
                CarregaGridPainel();
            }
        }

        /// <summary>
        /// Altera uma configuração.
        /// </summary>
        private void gcPainel_DoubleClick(object sender, EventArgs e)
        {
            // Same flow as the Editar button, with an error message when no configuration row is
            // focused.
            if (RetornaCodigoConfiguracao() > 0)
            {
                FrmConfiguracaoCadastro cadastro = null;
                if (projetoDTL != null)
                {
                    cadastro = new FrmConfiguracaoCadastro(listaConfiguracoes,
                        projetoDTL.IdProjeto.Value, RetornaCodigoConfiguracao(), Gerenciador.TipoOperacao.Alteracao); 
                }
                else
                {
                    cadastro = new FrmConfiguracaoCadastro(listaConfiguracoes, 0,
                        RetornaCodigoConfiguracao(), Gerenciador.TipoOperacao.Alteracao);  
                }
                //            
                cadastro.ShowDialog();
                //
                listaConfiguracoes = cadastro.ListaConfiguracoes;
                if (operacaoAtual == Gerenciador.TipoOperacao.Alteracao)
                {
                    SetarIdProjetoListaConfiguracoes();
                }
                CarregaGridPainel();
            }
            else
            {
                MessageBox.Show(String.Format("{0} {1}!", Tradutor.BuscarTraducao(
                    Tradutor. Rotulos.Erro_ao_buscar_codigo_do), 
                    Tradutor.BuscarTraducao(Tradutor.Rotulos.Configuracao)),
                    Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Exclui uma configuração e as mensagens atreladas a ela.
        /// </summary>
        private void barButtonItemExcluir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The focused id is read once and reused for the check, the message deletion and the
            // list search.
            var codigoConfiguracao = RetornaCodigoConfiguracao();
            if (codigoConfiguracao > 0)
            {
                // If any roteiro of this project has messages for the configuration, only a
                // warning is shown; execution still continues to the confirmation below.
                if (!ValidarExclusaoConfiguracao(codigoConfiguracao))
                {
                    MessageBox.Show(Tradutor.BuscarTraducao(Tradutor.Rotulos.Excluir_esta_configuracao_ira_excluir_todas_mensagens_cadastradas_para_este_painel_neste_projeto) + "!",
                        Tradutor.BuscarTraducao(Tradutor.Rotulos.Aviso), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                if (MessageBox.Show(Tradutor.BuscarTraducao(Tradutor.Rotulos.Confirma_a_exclusao_do) + " " + 
                    Tradutor.BuscarTraducao(Tradutor.Rotulos.Configuracao) + "?", Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), 
                    MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                {
                    try
                    {
                        // index is advanced before each comparison, so on break it points at the
                        // matching item; e.g. ids 1,2,3 and deleting 2 leaves index at 1.
                        var index = -1;
                        foreach (var dtlConfiguracao in listaConfiguracoes)
                        {
                            index++;
                            if (dtlConfiguracao.IdConfiguracao != codigoConfiguracao)
                            {
                                continue;
                            }
                            //
                            break;
                        }
                        // The messages for this project and configuration are deleted through the
                        // business layer here, at deletion time, not when Ok is pressed. If this
                        // throws, RemoveAt is skipped and the row stays in the grid.
                        Gerenciador.Negocio.Mensagem.ExcluirMensagensProjetoConfiguracao(codigoProjeto, codigoConfiguracao);
                        // Removal happens only in memory; the configuration itself is persisted
                        // later by Atualizar or Incluir.
                        listaConfiguracoes.RemoveAt(index);
                        CarregaGridPainel();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(
                            Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_excluir) + " " + 
                                Tradutor.BuscarTraducao(Tradutor.Rotulos.Configuracao) + "!\n" +
                            Tradutor.BuscarTraducao(Tradutor.Rotulos.Mensagem_do_sistema) + ": " + ex.Message,
                            Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                MessageBox.Show(Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_buscar_codigo_do) +
                    " " + Tradutor.BuscarTraducao(Tradutor.Rotulos.Configuracao) + "!", 
                    Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Busca os dados do projeto.
        /// </summary>
        /// <param name="codigoProjeto">O código do projeto.</param>
        private void BuscaDadosProjeto(int codigoProjeto)
        {
            // Runs before codigoProjeto is assigned, so it uses the parameter; in Inclusao
            // projetoDTL stays null.
            if (operacaoAtual == Gerenciador.TipoOperacao.Alteracao)
            {
                projetoDTL = Gerenciador.Negocio.Projeto.BuscarProjetoPorCodigo(codigoProjeto);
            }
        }

        /// <summary>
        /// Carrega os dados do projeto.
        /// </summary>
        private void CarregaDadosProjeto()
        {
            if (operacaoAtual == Gerenciador.TipoOperacao.Alteracao)
            {
                // Alteracao assumes BuscaDadosProjeto returned a project; its name fills the text
                // box.
                txtNmProjeto.Text = projetoDTL.NmProjeto;
                // Overwrites listaConfiguracoes with the configurations stored for this project
                // id.
                listaConfiguracoes = Gerenciador.Negocio.Configuracao.BuscarTodasConfiguracoesPorProjeto(projetoDTL.IdProjeto.Value);
            }
        }

        /// <summary>
        /// Transfere os dados da janela para o DTL.
        /// </summary>
        /// <returns>O objeto ItProjeto</returns>
        private ItProjeto Interface2DTL()
        {
            //Cria o objeto case.
            var projeto = new ItProjeto();
            //
            if (operacaoAtual == Gerenciador.TipoOperacao.Alteracao)
            {
                // Carrying over IdProjeto and VlIdentificador makes Atualizar target the same
                // stored project; a new project leaves both unset.
                projeto.IdProjeto = projetoDTL.IdProjeto;
                projeto.VlIdentificador = projetoDTL.VlIdentificador;
            }
            //
            if (!txtNmProjeto.Text.Equals(""))
            {
                projeto.NmProjeto = txtNmProjeto.Text;
            }
            else
            {
                // Only an exactly empty string is rejected, so a name of spaces passes. The thrown
                // message reaches the user through SalvarProjeto's catch.
                throw new Exception(Tradutor.BuscarTraducao(Tradutor.Rotulos.E_necessario_informar_o) + " " + 
                    Tradutor.BuscarTraducao(Tradutor.Rotulos.Nome) + "!");
            }
            return projeto;
        }

        /// <summary>
        /// Chamar lógica de salvar o projeto.
        /// </summary>
        private void SalvarProjeto()
        {
            try
            {
                // RowCount reflects listaConfiguracoes as last bound by CarregaGridPainel, so an
                // empty list stops the save here.
                if (gvPainel.RowCount <= 0)
                {
                    throw new Exception(Tradutor.BuscarTraducao(Tradutor.Rotulos.Informe_alguma_configuracao_para_o_projeto) + "!");
                }
                // false makes an empty list invalid; ids must sort to 1, 2, ... with no gap.
                if (!ValidarConfiguracao(false))
                {
                    throw new Exception(Tradutor.BuscarTraducao(Tradutor.Rotulos.Numeracao_dos_paineis_invalida) + "!");
                }
                if (operacaoAtual == Gerenciador.TipoOperacao.Inclusao)
                {
                    // IncluiuProjeto is set only after Incluir returns without throwing.
                    Gerenciador.Negocio.Projeto.Incluir(Interface2DTL(), listaConfiguracoes);
                    IncluiuProjeto = true;
                }
                else
                {
                    // Atualizar receives configuracoesExcluidas along with the current list and
                    // the project built from the form.
                    Gerenciador.Negocio.Projeto.Atualizar(Interface2DTL(), listaConfiguracoes, configuracoesExcluidas);
                }
                // Reached only when validation and the business call succeeded; any exception
                // skips it and goes to the catch.
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_salvar) + " " + Tradutor.BuscarTraducao(Tradutor.Rotulos.Projeto) + "!\n" +
                        Tradutor.BuscarTraducao(Tradutor.Rotulos.Mensagem_do_sistema) + ": " + ex.Message,
                        Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro),
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Carrega o grid de painéis.
        /// </summary>
        private void CarregaGridPainel()
        {
            // Clearing the source first makes the grid drop its binding, so reassigning the same
            // list instance shows its changed contents.
            gcPainel.DataSource = null;
            gcPainel.DataSource = listaConfiguracoes;
        }

        /// <summary>
        /// Retorna o código da configuração selecionada no grid.
        /// </summary>
        /// <returns>Caso encontre a configuração, retorna o código, caso contrário, retorna 0.</returns>
        private int RetornaCodigoConfiguracao()
        {
            var idConfiguracao = 0;
            try
            {
                // Any exception here, such as no focused row or a value that isn't numeric, is
                // caught below and yields 0, which callers treat as "nothing selected".
                idConfiguracao = Convert.ToInt32(gvPainel.GetFocusedRowCellValue("IdConfiguracao").ToString());
            }
            catch
            {
                idConfiguracao = 0;
            }
            return idConfiguracao;
        }

        /// <summary>
        /// Seta os rótulos da tradução do idioma selecionado.
        /// </summary>
        private void SetaRotuloTraducao()
        {
            //Título da janela
            Text = String.Format("{0} {1}", Tradutor.BuscarTraducao(Tradutor.Rotulos.Cadastro_de), 
                Tradutor.BuscarTraducao(Tradutor.Rotulos.Projetos));
            //
            barStaticItemTitulo.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Cadastro_de).ToUpper() + " " + 
                Tradutor.BuscarTraducao(Tradutor.Rotulos.Projetos).ToUpper();
            //
            tabPagePainel.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Configuracao);
            // The label's designer text is replaced by the translated word plus a colon.
            lblNmProjeto.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Nome) + ":";
            barButtonItemCancelar.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Cancelar);
            //
            barButtonItemIncluir.SuperTip.Items.Clear();
            // The designer already added a tooltip item; clearing first stops the translated text
            // from being appended beside it.
            barButtonItemIncluir.SuperTip.Items.Add(String.Format("{0} {1}", Tradutor.BuscarTraducao(Tradutor.Rotulos.Incluir),
                Tradutor.BuscarTraducao(Tradutor.Rotulos.Painel)));
            //
            barButtonItemEditar.SuperTip.Items.Clear();
            barButtonItemEditar.SuperTip.Items.Add(String.Format("{0} {1}", Tradutor.BuscarTraducao(Tradutor.Rotulos.Editar), Tradutor.BuscarTraducao(Tradutor.Rotulos.Painel)));
            //
            barButtonItemExcluir.SuperTip.Items.Clear();
            barButtonItemExcluir.SuperTip.Items.Add(String.Format("{0} {1}", Tradutor.BuscarTraducao(Tradutor.Rotulos.Excluir), Tradutor.BuscarTraducao(Tradutor.Rotulos.Painel)));
            //
            gvPainel.Columns["NmPainel"].Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Painel);
            // Columns are looked up by FieldName, so these keys must match the FieldName values
            // set on the grid columns.
            gvPainel.Columns["NmLocalizacao"].Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Localizacao);
            gvPainel.Columns["NrPrefixo"].Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Prefixo);
            gvPainel.Columns["MemoriaUtilizada"].Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Utilizacao_memoria);
        }

        /// <summary>
        /// Seta o id do projeto para todas as configurações que estão na lista.
        /// </summary>
        private void SetarIdProjetoListaConfiguracoes()
        {
            foreach (var configuracao in listaConfiguracoes)
            {
                // Overwrites the project id on every item, including ones the child dialog just
                // added.
                configuracao.IdProjeto = codigoProjeto;
            }
        }

        /// <summary>
        /// Validar se a configuração pode ser excluída.
        /// </summary>
        /// <param name="codigoConfiguracao">Código da configuração.</param>
        /// <returns>True se puder excluir, caso contrário, false.</returns>
        private bool ValidarExclusaoConfiguracao(int codigoConfiguracao)
        {
            var poderaExcluirConfiguracao = false;

            // A project code of 0 or less means a project not yet saved, which can have no
            // roteiros, so deletion is allowed without lookups.
            if (codigoProjeto <= 0)
            {
                return true;
            }
            // Without roteiros for the project, no message can depend on the configuration, so
            // deletion is allowed.
            var itRoteiroLst = Gerenciador.Negocio.Roteiro.BuscarRoteirosPorProjeto(codigoProjeto);
            if (itRoteiroLst == null || itRoteiroLst.Count <= 0)
            {
                return true;
            }
            poderaExcluirConfiguracao = true;
            // Returns false on the first roteiro that has messages for this configuration; e.g.
            // roteiros A and B, where only B has messages, gives false.
            foreach (var dtlRoteiro in itRoteiroLst)
            {
                var itMensagem = Gerenciador.Negocio.Mensagem.BuscarTodasMensagensRoteiroConfiguracao(dtlRoteiro.IdRoteiro.Value, codigoConfiguracao);
                if (itMensagem == null || itMensagem.Count <= 0)
                {
                    continue;
                }
                poderaExcluirConfiguracao = false;
                break;
            }
            return poderaExcluirConfiguracao;
        }

        /// <summary>
        /// Verifica se a numeração das configurações/paineis estão válidas.
        /// </summary>
        /// <returns></returns>
        private bool ValidarConfiguracao(bool cliqueCancelar)
        {
            var i = 1;
            bool numeracaoValida = true;

            // The items are copied into a new list so sorting can't reorder listaConfiguracoes,
            // which stays bound to the grid.
            ItConfiguracaoLista listaConfiguracoesReordenada = new ItConfiguracaoLista();
            foreach (var configuracao in listaConfiguracoes)
            {
                listaConfiguracoesReordenada.Add(configuracao);
            }
            listaConfiguracoesReordenada = Configuracao.OrdenarConfiguracaoPorId(listaConfiguracoesReordenada);
            numeracaoValida = true;
            // Sorted ids must equal 1, 2, 3 and so on: ids 3,1,2 sort to 1,2,3 and pass, while ids
            // 1,3 fail at the second item because 3 is not 2. Each IdConfiguracao must hold a
            // value.
            foreach (var dtlIConfiguracao in listaConfiguracoesReordenada)
            {
                if (dtlIConfiguracao.IdConfiguracao.Value != i)
                {
                    numeracaoValida = false;
                    break;
                }
                i++;
            }
            // An empty list skips the loop and would stay valid, so it is rejected here unless the
            // check comes from Cancel.
            if (listaConfiguracoesReordenada.Count <= 0 && !cliqueCancelar)
            {
                numeracaoValida = false;
            }
            
            return numeracaoValida;
        }

        private void txtNmProjeto_KeyPress(object sender, KeyPressEventArgs e)
        {
            // When Utilitarios.AnalisarAcentos returns true for the typed character, setting
            // Handled discards the keystroke before it reaches the text box.
            e.Handled = Utilitarios.AnalisarAcentos(e.KeyChar);
        }
    }
}
