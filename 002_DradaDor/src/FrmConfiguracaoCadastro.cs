/*
 * Edits one configuration entry (number, panel, location, prefix and two colours) held in a list
 * the caller passes in, either adding a new entry or changing an existing one. The constructor
 * finds the entry being changed, Load fills the combos and copies the entry into the controls, and
 * Ok turns the controls back into an entry through Interface2DTL and merges it into the list. When
 * an existing entry moves to another panel in a saved project, every stored message of that
 * configuration has its screen bytes re-laid out for the new panel's size and is written back. The
 * list is then replaced by the result of Negocio.Configuracao.AjustarListaConfiguracoes, so
 * callers should read ListaConfiguracoes after the form closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using static Gerenciador;
using Solrora.Brirobex.BLL;
using Solrora.Brirobex.DTL;
using DradaDor.Properties;
using Solrora.Brirobex;
using System.Linq;

namespace DradaDor
{
    public partial class FrmConfiguracaoCadastro : DevExpress.XtraEditors.XtraForm
    {
        #region Atributos Privados...

        /// <summary>
        /// Entry being edited, found by number in the constructor; it stays null when adding, so
        /// only the Alteracao paths may read it.
        /// </summary>
        private ItConfiguracao configuracaoDTL;
        /// <summary>
        /// Candidate prefix values 16 to 48; the panel handler offers only those below the chosen
        /// panel's column count.
        /// </summary>
        private readonly List<int> _listaPrefixos = new List<int>();
        private readonly TipoOperacao operacaoAtual;
        private readonly int codigoProjeto;
        /// <summary>
        /// Number the entry had when the form opened. It exempts the entry from the duplicate
        /// check, locates it for in-place replacement and identifies its messages for renumbering.
        /// </summary>
        private readonly int configuracaoAntiga;
        /// <summary>
        /// Panel assigned when editing began; it is the source size when messages are re-laid out.
        /// </summary>
        private int painelAntigo;
        /// <summary>
        /// Last panel choice that passed validation; the panel handler restores it when a new
        /// choice is rejected.
        /// </summary>
        private int painelAtual;

        #endregion

        #region Atributos Publicos...


        /// <summary>
        /// Shared with the caller: entries are added or replaced in this list, and on save it is
        /// replaced by the adjusted list.
        /// </summary>
        public ItConfiguracaoLista ListaConfiguracoes { get; set; }
        public AdPainelLista ListaPaineis { get; set; }

        public List<int> ListaPrefixos
        {
            get { return _listaPrefixos; }
        }

        #endregion
        #region Construtor...
        /// <summary>
        /// operacaoAtual must be set before BuscaDadosConfiguracao, which only looks up the entry
        /// when changing one.
        /// </summary>
        public FrmConfiguracaoCadastro(ItConfiguracaoLista listaConfiguracoes, int projeto, int codigoConfiguracao, TipoOperacao operacao)
        {
            InitializeComponent();
            operacaoAtual = operacao;
            codigoProjeto = projeto;
            ListaConfiguracoes = listaConfiguracoes;
            BuscaDadosConfiguracao(codigoConfiguracao);
            configuracaoAntiga = codigoConfiguracao;
            ListaPrefixos.Clear();
            // Fills the prefix candidates 16..48 inclusive, 33 values.
            for (int i = 16; i < 49; i++)
            {
                ListaPrefixos.Add(i);
            }
        }
        #endregion

        #region Eventos...
        private void FrmConfiguracaoCadastro_Load(object sender, EventArgs e)
        {
            SetaRotulosTraducao();
            CarregaDadosConfiguracao();
        }

        private void barButtonItemOk_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SalvarConfiguracao();
        }

        private void barButtonItemCancelar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Lets only digits and backspace through, so with MaxLength 3 the number stays between 0
        /// and 999 unless text is pasted.
        /// </summary>
        private void txtNrPrefixo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar))
            {
                if (!e.KeyChar.ToString().Equals("\b"))
                    e.Handled = true;
            }
        }

        private void txtNmLocalizacao_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The key is swallowed whenever Utilitarios.AnalisarAcentos returns true for it.
            e.Handled = Utilitarios.AnalisarAcentos(e.KeyChar);
        }
        #endregion

        #region Funções Privadas...
        private void BuscaDadosConfiguracao(int codigoConfiguracao)
        {
            if (operacaoAtual == TipoOperacao.Alteracao)
            {
                configuracaoDTL = BuscarConfiguracaoLista(codigoConfiguracao);
            }
        }

        /// <summary>
        /// Linear search by number; returns the first match, or null when no entry has that number.
        /// </summary>
        private ItConfiguracao BuscarConfiguracaoLista(int codigo)
        {
            ItConfiguracao configuracao = null;
            foreach (var item in ListaConfiguracoes)
            {
                if (item.IdConfiguracao == codigo)
                {
                    configuracao = item;
                    break;
                }
            }
            return configuracao;
        }

        private void CarregaDadosConfiguracao()
        {
            CarregaComboPainel();
            // The colour combos are refilled with translated names in the same order Interface2DTL
            // and SetaComboCor* map to indices 0 to 4.
            CarregaItensComboCor(cmbCorPontos);
            CarregaItensComboCor(cmbCorPrefixo);
            if (operacaoAtual == TipoOperacao.Alteracao)
            {
                txtNumero.Text = configuracaoDTL.IdConfiguracao.ToString();
                // If setting EditValue raises cmbPainel_EditValueChanged here, painelAtual is
                // still 0, so the handler skips its message check and only rebuilds the prefix
                // items for this panel.
                cmbPainel.EditValue = configuracaoDTL.IdPainel;
                painelAntigo = painelAtual = configuracaoDTL.IdPainel;
                txtNmLocalizacao.Text = configuracaoDTL.NmLocalizacao;
                // The prefix is set as the integer the panel handler adds as an item, so it is
                // selected and save reads it back.
                cmbNrPrefixo.EditValue = configuracaoDTL.NrPrefixo;
                SetaComboCor();
                SetaComboCorPrefixo();
            }
            else
            {
                // Proposes the last entry's number plus one, e.g. a last entry numbered 7 gives
                // "8"; this follows list order, not the highest number, and an empty list gives
                // "1".
                txtNumero.Text = ListaConfiguracoes.Count > 0 ? (ListaConfiguracoes[ListaConfiguracoes.Count - 1].IdConfiguracao + 1).ToString() : "1";
                cmbCorPontos.SelectedIndex = 0;
                // No panel is chosen yet, so this picks the first of the prefix items set in the
                // designer.
                cmbNrPrefixo.SelectedIndex = 0;
                cmbCorPrefixo.SelectedIndex = 0;
            }
        }
        private void CarregaComboPainel()
        {
            ListaPaineis = Negocio.Painel.BuscarTodosPaineisPorOrdemDescricaoLinhaColuna();
            cmbPainel.Properties.DataSource = ListaPaineis;
        }

        /// <summary>
        /// Builds a new entry from the controls, throwing a translated "must inform" message for
        /// each missing value; SalvarConfiguracao catches it, shows it and keeps the form open.
        /// </summary>
        private ItConfiguracao Interface2DTL()
        {
            // Convert.ToInt32 throws a FormatException on empty text, which reaches the same error
            // box.
            var itConfiguracao = new ItConfiguracao
            {
                IdConfiguracao = Convert.ToInt32(txtNumero.Text)
            };

            if (itConfiguracao.IdConfiguracao == 0)
            {
                throw new Exception(Tradutor.BuscarTraducao(Tradutor.Rotulos.E_necessario_informar_o) + " " +
                                    Tradutor.BuscarTraducao(Tradutor.Rotulos.Numero) + "!");
            }

            itConfiguracao.IdProjeto = codigoProjeto;

            if (cmbPainel.EditValue != null)
            {
                itConfiguracao.IdPainel = Convert.ToInt32(cmbPainel.EditValue);
            }
            else
            {
                throw new Exception(Tradutor.BuscarTraducao(Tradutor.Rotulos.E_necessario_informar_o) + " " + Tradutor.BuscarTraducao(Tradutor.Rotulos.Painel) + "!");
            }

            if (!txtNmLocalizacao.Text.Equals(""))
            {
                itConfiguracao.NmLocalizacao = txtNmLocalizacao.Text;
            }
            else
            {
                throw new Exception(Tradutor.BuscarTraducao(Tradutor.Rotulos.E_necessario_informar_o) + " " + Tradutor.BuscarTraducao(Tradutor.Rotulos.Localizacao) + "!");
            }

            // SelectedItem may be an int added by the panel handler or a designer string; ToString
            // makes both convertible.
            itConfiguracao.NrPrefixo = Convert.ToInt32(cmbNrPrefixo.SelectedItem.ToString());

            // Index -1 means nothing is selected; indices 0 to 4 follow the order of
            // CarregaItensComboCor, and the translated name is stored, not the index.
            if (cmbCorPontos.SelectedIndex >= 0)
            {
                if (cmbCorPontos.SelectedIndex == 0)
                {
                    itConfiguracao.DsCorPonto = Tradutor.BuscarTraducao(Tradutor.Rotulos.Amarelo);
                }
                else if (cmbCorPontos.SelectedIndex == 1)
                {
                    itConfiguracao.DsCorPonto = Tradutor.BuscarTraducao(Tradutor.Rotulos.Azul);
                }
                else if (cmbCorPontos.SelectedIndex == 2)
                {
                    itConfiguracao.DsCorPonto = Tradutor.BuscarTraducao(Tradutor.Rotulos.Branco);
                }
                else if (cmbCorPontos.SelectedIndex == 3)
                {
                    itConfiguracao.DsCorPonto = Tradutor.BuscarTraducao(Tradutor.Rotulos.Verde);
                }
                else if (cmbCorPontos.SelectedIndex == 4)
                {
                    itConfiguracao.DsCorPonto = Tradutor.BuscarTraducao(Tradutor.Rotulos.Vermelho);
                }
            }
            else
            {
                throw new Exception(Tradutor.BuscarTraducao(Tradutor.Rotulos.E_necessario_informar_o) + " " + Tradutor.BuscarTraducao(Tradutor.Rotulos.Cor_pontos) + "!");
            }

            if (cmbCorPrefixo.SelectedIndex >= 0)
            {
                if (cmbCorPrefixo.SelectedIndex == 0)
                {
                    itConfiguracao.DsCorPrefixo = Tradutor.BuscarTraducao(Tradutor.Rotulos.Amarelo);
                }
                else if (cmbCorPrefixo.SelectedIndex == 1)
                {
                    itConfiguracao.DsCorPrefixo = Tradutor.BuscarTraducao(Tradutor.Rotulos.Azul);
                }
                else if (cmbCorPrefixo.SelectedIndex == 2)
                {
                    itConfiguracao.DsCorPrefixo = Tradutor.BuscarTraducao(Tradutor.Rotulos.Branco);
                }
                else if (cmbCorPrefixo.SelectedIndex == 3)
                {
                    itConfiguracao.DsCorPrefixo = Tradutor.BuscarTraducao(Tradutor.Rotulos.Verde);
                }
                else if (cmbCorPrefixo.SelectedIndex == 4)
                {
                    itConfiguracao.DsCorPrefixo = Tradutor.BuscarTraducao(Tradutor.Rotulos.Vermelho);
                }
            }
            else
            {
                throw new Exception(Tradutor.BuscarTraducao(Tradutor.Rotulos.E_necessario_informar_o) + " " + Tradutor.BuscarTraducao(Tradutor.Rotulos.Cor_prefixo) + "!");
            }
            return itConfiguracao;
        }

        private void SalvarConfiguracao()
        {
            try
            {
                var configuracao = Interface2DTL();
                // Interface2DTL throws instead of returning null, so a result is always present
                // here.
                if (configuracao != null)
                {
                    if (operacaoAtual == TipoOperacao.Inclusao)
                    {
                        ManterListaConfiguracoes(configuracao, TipoOperacao.Inclusao);
                    }
                    else
                    {
                        ManterListaConfiguracoes(configuracao, TipoOperacao.Alteracao);
                    }
                    // The form closes only after a successful merge; any exception above leaves it
                    // open with the message box.
                    Close();
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_salvar) + " " + Tradutor.BuscarTraducao(Tradutor.Rotulos.Configuracao) + "!\n" + Tradutor.BuscarTraducao(Tradutor.Rotulos.Mensagem_do_sistema) + ": " + Ex.Message, Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// Merges the entry into the list: rejects a number already used by another entry, appends
        /// when adding, and when changing replaces the original in place, renumbers its messages
        /// and re-lays out their bytes if the panel changed.
        /// </summary>
        private void ManterListaConfiguracoes(ItConfiguracao configuracao, TipoOperacao operacao)
        {
            bool contem = true;
            foreach (var item in ListaConfiguracoes)
            {
                // A clash counts only when the number differs from the one the entry opened with,
                // e.g. changing entry 3 to 5 while 5 exists fails, but saving 3 as 3 passes.
                if (configuracao.IdConfiguracao == item.IdConfiguracao)
                {
                    if (configuracaoAntiga != configuracao.IdConfiguracao)
                    {
                        contem = false;
                        break;
                    }
                }
            }

            if (!contem)
            {
                throw new Exception(Tradutor.BuscarTraducao(Tradutor.Rotulos.Este_numero_de_configuracao_ja_esta_sendo_utilizado) + "!");
            }

            if (operacao == TipoOperacao.Inclusao)
            {

                ListaConfiguracoes.Add(configuracao);
            }
            else
            {
                var posicao = -1;
                var achou = false;
                foreach (var item in ListaConfiguracoes)
                {
                    posicao++;
                    // The original number locates the entry even when its number was changed in
                    // the form.
                    if (item.IdConfiguracao == configuracaoAntiga)
                    {
                        achou = true;
                        break;
                    }
                }
                if (posicao >= 0 & achou)
                {
                    // Removing and inserting at the same index keeps the entry's position in the
                    // list.
                    ListaConfiguracoes.RemoveAt(posicao);
                    ListaConfiguracoes.Insert(posicao, configuracao);

                    // Only projects with a positive code have stored messages to move to the new
                    // number.
                    if ((configuracaoAntiga != configuracao.IdConfiguracao) && (codigoProjeto > 0))
                    {
                        Negocio.Mensagem.AtualizarConfiguracaoMensagens(configuracaoAntiga, (int)configuracao.IdConfiguracao, codigoProjeto);
                    }
                }
                if ((codigoProjeto > 0) && (configuracao.IdPainel != painelAntigo))
                {
                    // Messages are fetched by the new number, after the renumbering above has
                    // moved them.
                    ItMensagemLista listaMensagens = Negocio.Mensagem.BuscarTodasMensagensConfiguracaoProjeto((int)configuracao.IdConfiguracao, codigoProjeto);
                    AdPainel painel = ListaPaineis.BuscarPorId(painelAntigo);
                    AdPainel painelNovo = ListaPaineis.BuscarPorId(configuracao.IdPainel);

                    foreach (var mensagem in listaMensagens)
                    {
                        // The flat byte array is unpacked into a grid of old panel rows by Length
                        // / NrLinhas bytes per row.
                        byte[,] auxiliar = new byte[painel.NrLinhas, mensagem.BytesTela.Length / painel.NrLinhas];

                        var novaLinha = painel.NrLinhas - 1;
                        var novaColuna = 0;
                        // Bytes come in pairs: each pair fills two adjacent columns of one row,
                        // starting at the bottom row and moving up; after row 0 it moves two
                        // columns right and restarts at the bottom. E.g. 8 rows and 32 bytes give
                        // an 8x4 grid where bytes 0-1 land at row 7 columns 0-1 and bytes 16-17 at
                        // row 7 columns 2-3.
                        for (int i = 0; i < mensagem.BytesTela.Length; i += 2)
                        {
                            // A pair that would fall past the last column is dropped.
                            if (novaColuna + 1 <= auxiliar.GetUpperBound(1))
                            {
                                auxiliar[novaLinha, novaColuna] = mensagem.BytesTela[i];
                                auxiliar[novaLinha, novaColuna + 1] = mensagem.BytesTela[i + 1];
                            }
                            if (novaLinha == 0)
                            {
                                novaColuna += 2;
                                novaLinha = painel.NrLinhas - 1;
                            }
                            else
                            {
                                novaLinha--;
                            }
                        }
                        // A 35-column panel is sized as 48 columns; row width is one byte per
                        // eight columns, so 48 gives 6 bytes.
                        var nrColunas = painelNovo.NrColunas == 35 ? 48 : painelNovo.NrColunas;
                        var colunasNovoPainel = painelNovo.NrColunas == 35 ? 48 : painelNovo.NrColunas;
                        int nrBytesNovaLinha = nrColunas / 8;

                        // For scrolling effects 15 and 16, a positive NrScroll widens each row to
                        // nrColunas + NrScroll columns rounded up to whole bytes, e.g. 48 + 10 =
                        // 58 gives 8 bytes; zero or negative is clamped to 0 and the width stays
                        // nrColunas / 8.
                        if (mensagem.NrEfeito == 15 || mensagem.NrEfeito == 16)
                        {
                            mensagem.NrScroll = colunasNovoPainel + mensagem.NrScroll - nrColunas;

                            if (mensagem.NrScroll > 0)
                            {
                                nrBytesNovaLinha = ((nrColunas + mensagem.NrScroll) % 8 != 0) ? ((nrColunas + mensagem.NrScroll) / 8) + 1 : ((nrColunas + mensagem.NrScroll) / 8);
                            }
                            else
                            {
                                mensagem.NrScroll = 0;
                            }
                        }

                        byte[,] novoPainel = new byte[painelNovo.NrLinhas, nrBytesNovaLinha];
                        // Copies only the overlap of the two grids; rows or columns beyond the new
                        // size are dropped and any extra area stays zero.
                        for (int i = 0; i <= auxiliar.GetUpperBound(0); i++)
                        {
                            if (i > (novoPainel.GetUpperBound(0)))
                                break;
                            
                            for (int j = 0; j <= auxiliar.GetUpperBound(1); j++)
                            {
                                if (j > (novoPainel.GetUpperBound(1)))
                                    break;

                                novoPainel[i, j] = auxiliar[i, j];
                            }
                        }
                        byte[] novoVetorMensagens = new byte[painelNovo.NrLinhas * nrBytesNovaLinha];
                        novaLinha = painelNovo.NrLinhas - 1;
                        novaColuna = 0;

                        // Packs the new grid back with the same bottom-up, column-pair order used
                        // when unpacking; with an odd row width the last column cannot form a pair
                        // and its bytes stay zero.
                        for (int i = 0; i < novoVetorMensagens.Length; i += 2)
                        {
                            if (novaColuna + 1 <= novoPainel.GetUpperBound(1))
                            {
                                novoVetorMensagens[i] = novoPainel[novaLinha, novaColuna];
                                novoVetorMensagens[i + 1] = novoPainel[novaLinha, novaColuna + 1];
                            }
                            if (novaLinha == 0)
                            {
                                novaColuna += 2;
                                novaLinha = painelNovo.NrLinhas - 1;
                            }
                            else
                            {
                                novaLinha--;
                            }
                        }
                        mensagem.BytesTela = novoVetorMensagens;
                        Negocio.Mensagem.GravarMensagem(mensagem);
                    }
                }
            }
            // Runs for both adding and changing; the adjusted list replaces the one the caller
            // passed in.
            ListaConfiguracoes = Negocio.Configuracao.AjustarListaConfiguracoes(ListaConfiguracoes, codigoProjeto);
        }

        private void SetaRotulosTraducao()
        {
            // The window text and title caption share one translation, and the caption is then
            // upper-cased.
            Text = barStaticItemTitulo.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Configuracao);
            barStaticItemTitulo.Caption = barStaticItemTitulo.Caption.ToUpper();
            barButtonItemTitulo.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Configuracao).ToUpper();
            lblNumero.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Numero) + ":";
            lblNmPainel.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Painel) + ":";
            lblNmLocalizacao.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Localizacao) + ":";
            lblCorPontos.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Cor_pontos) + ":";
            lblNrPrefixo.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Prefixo) + ":";
            lblCorPrefixo.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Cor_prefixo) + ":";
            barButtonItemCancelar.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Cancelar);
        }

        private static void CarregaItensComboCor(DevExpress.XtraEditors.ComboBoxEdit cmb)
        {
            cmb.Properties.Items.Clear();
            cmb.Properties.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Amarelo));
            cmb.Properties.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Azul));
            cmb.Properties.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Branco));
            cmb.Properties.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Verde));
            cmb.Properties.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Vermelho));
        }

        private void SetaComboCor()
        {
            // Matches the stored name against the current translations; if none matches, the
            // selection left by refilling the combo stays, and saving reports the missing colour.
            if (configuracaoDTL.DsCorPonto.Equals(Tradutor.BuscarTraducao(Tradutor.Rotulos.Amarelo)))
            {
                cmbCorPontos.SelectedIndex = 0;
            }
            else if (configuracaoDTL.DsCorPonto.Equals(Tradutor.BuscarTraducao(Tradutor.Rotulos.Azul)))
            {
                cmbCorPontos.SelectedIndex = 1;
            }
            else if (configuracaoDTL.DsCorPonto.Equals(Tradutor.BuscarTraducao(Tradutor.Rotulos.Branco)))
            {
                cmbCorPontos.SelectedIndex = 2;
            }
            else if (configuracaoDTL.DsCorPonto.Equals(Tradutor.BuscarTraducao(Tradutor.Rotulos.Verde)))
            {
                cmbCorPontos.SelectedIndex = 3;
            }
            else if (configuracaoDTL.DsCorPonto.Equals(Tradutor.BuscarTraducao(Tradutor.Rotulos.Vermelho)))
            {
                cmbCorPontos.SelectedIndex = 4;
            }
        }

        private void SetaComboCorPrefixo()
        {
            if (configuracaoDTL.DsCorPrefixo.Equals(Tradutor.BuscarTraducao(Tradutor.Rotulos.Amarelo)))
            {
                cmbCorPrefixo.SelectedIndex = 0;
            }
            else if (configuracaoDTL.DsCorPrefixo.Equals(Tradutor.BuscarTraducao(Tradutor.Rotulos.Azul)))
            {
                cmbCorPrefixo.SelectedIndex = 1;
            }
            else if (configuracaoDTL.DsCorPrefixo.Equals(Tradutor.BuscarTraducao(Tradutor.Rotulos.Branco)))
            {
                cmbCorPrefixo.SelectedIndex = 2;
            }
            else if (configuracaoDTL.DsCorPrefixo.Equals(Tradutor.BuscarTraducao(Tradutor.Rotulos.Verde)))
            {
                cmbCorPrefixo.SelectedIndex = 3;
            }
            else if (configuracaoDTL.DsCorPrefixo.Equals(Tradutor.BuscarTraducao(Tradutor.Rotulos.Vermelho)))
            {
                cmbCorPrefixo.SelectedIndex = 4;
            }
        }
        #endregion

        /// <summary>
        /// Validates a panel change against the entry's messages and rebuilds the prefix choices
        /// for the chosen panel.
        /// </summary>
        private void cmbPainel_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Checked only when editing after load has set painelAtual, and only when the
                // choice differs from the last accepted panel.
                if ((operacaoAtual == TipoOperacao.Alteracao) && (painelAtual > 0) && (Convert.ToInt32(cmbPainel.EditValue) != painelAtual))
                {
                    ItMensagemLista listaMensagens = Negocio.Mensagem.BuscarTodasMensagensConfiguracaoProjeto(configuracaoAntiga, codigoProjeto);
                    foreach (var mensagem in listaMensagens)
                    {
                        // A message with effect 16 requires a panel with at least 11 rows; one
                        // such message is enough to reject the choice.
                        if (mensagem.NrEfeito == 16)
                        {
                            if (ListaPaineis.BuscarPorId(Convert.ToInt32(cmbPainel.EditValue)).NrLinhas < 11)
                            {
                                throw new Exception(Tradutor.BuscarTraducao(Tradutor.Rotulos.O_painel_nao_pode_ser_selecionado_pois_tem_menos_de_11_linhas));
                            }
                        }
                    }

                    painelAtual = Convert.ToInt32(cmbPainel.EditValue);
                }

                // Prefix items become the candidates below the panel's column count, e.g. 32
                // columns gives 16 to 31; if the panel is not found the list stays empty.
                cmbNrPrefixo.Properties.Items.Clear();

                AdPainel painelSelecionado = ListaPaineis.BuscarPorId(Convert.ToInt32(cmbPainel.EditValue));
                if (painelSelecionado != null)
                {
                    foreach (var item in ListaPrefixos.Where(item => item < painelSelecionado.NrColunas))
                    {
                        cmbNrPrefixo.Properties.Items.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Restoring the last accepted panel re-enters this handler with an equal value, so
                // only the prefix items are rebuilt for it.
                cmbPainel.EditValue = painelAtual;
            }
        }
    }
}
