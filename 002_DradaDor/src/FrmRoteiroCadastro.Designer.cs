using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DradaDor.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Solrora.Brirobex.BLL;
using Solrora.Brirobex.DTL;

namespace DradaDor
{
    public class FrmRoteiroCadastro : DevExpress.XtraEditors.XtraForm
    {
        private ItRoteiro roteiroDTL;
        public bool NovoRoteiro { get; set; }
        public int IdNovoRoteiro { get; set; }
        public bool IncluiuRoteiro { get; set; }
        private readonly ItConfiguracaoLista _listaConfiguracoes = new ItConfiguracaoLista();
        public ItConfiguracaoLista ListaConfiguracoes
        {
            get { return _listaConfiguracoes; }
        }
        private readonly Gerenciador.TipoOperacao operacaoAtual;
        private readonly int codigoProjeto;

        private IContainer components;
        private BarManager barManagerRoteiro;
        private Bar barraTitulo;
        private Bar barraStatus;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem barButtonItemTitulo;
        private BarStaticItem barStaticItemTitulo;
        private BarButtonItem barButtonItemOk;
        private BarButtonItem barButtonItemCancelar;
        private TextEdit txtNmRoteiro;
        private LabelControl lblNmRoteiro;
        private LabelControl lblFgModo;
        private ComboBoxEdit cmbModo;
        private LabelControl lblProjeto;
        private LabelControl lblNmProjeto;
        private BarButtonItem barButtonItemMensagem;
        private DevExpress.XtraGrid.GridControl gcPainel;
        private GridView gvPainel;
        private GridColumn idConfiguracao;
        private GridColumn nmPainel;
        private GridColumn nmLocalizacao;
        private GridColumn nrPrefixo;
        private GridColumn memoriaUtilizada;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar progressBarMemoria;

        /// <summary>
        /// Construtor de FrmRoteiroCadastro
        /// </summary>
        public FrmRoteiroCadastro(int projeto, int codigoRoteiro, Gerenciador.TipoOperacao operacao)
        {
            InitializeComponent();
            operacaoAtual = operacao;
            codigoProjeto = projeto;
            BuscaDadosRoteiro(codigoRoteiro);
        }

        #region Eventos da classe

        /// <summary>
        /// FrmRoteiroCadastro_Load
        /// </summary>
        private void FrmRoteiroCadastro_Load(object sender, EventArgs e)
        {
            SetaRotulosTraducao();         
            var projeto = Gerenciador.Negocio.Projeto.BuscarProjetoPorCodigo(codigoProjeto);
            if (projeto != null)
                lblNmProjeto.Text = projeto.NmProjeto;
            CarregaDadosRoteiro();
            CarregaGridConfiguracao();
            NovoRoteiro = false;
        }

        /// <summary>
        /// barButtonItemOk_ItemClick
        /// </summary>
        private void barButtonItemOk_ItemClick(object sender, ItemClickEventArgs e)
        {
            SalvarRoteiro();
        }

        /// <summary>
        /// barButtonItemCancelar_ItemClick
        /// </summary>
        private void barButtonItemCancelar_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }

        private void gcPainel_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (operacaoAtual != Gerenciador.TipoOperacao.Inclusao)
                {
                    CarregaTelaMensagem();
                    CarregaGridConfiguracao();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void barButtonItemMensagem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                CarregaTelaMensagem();
                CarregaGridConfiguracao();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void CarregaTelaMensagem()
        {
            try
            {
                int indice = 0;
                int idConfiguracaoSelecionada = 0;
                const char letraIdPainelOuNumeroLocalizacao = 'P';
                int nrConfiguracao = RetornaCodigoConfiguracao();
                if (nrConfiguracao <= 0 || !ValidarEditarMensagens(nrConfiguracao, codigoProjeto, letraIdPainelOuNumeroLocalizacao, ListaConfiguracoes, roteiroDTL))
                {
                    return;
                }

                using (var frmMostrador = new DradaDor.Mensagem.FrmMostrador(roteiroDTL.IdRoteiro.Value, codigoProjeto, nrConfiguracao, roteiroDTL.FgModo))
                {
                    frmMostrador.ShowDialog();
                }
                    
                //Procura o painel Selecionado                
                for (indice = 0; indice < gvPainel.RowCount - 1; indice++)
                {
                    if (nrConfiguracao == (Convert.ToInt32(gvPainel.GetRowCellValue(gvPainel.GetRowHandle(indice), "IdConfiguracao"))))
                    {
                        break;
                    }
                }

                int indiceNextPainel;
                for (indiceNextPainel = indice; indiceNextPainel < gvPainel.RowCount; indiceNextPainel++)
                {
                    idConfiguracaoSelecionada = Convert.ToInt32(gvPainel.GetRowCellValue(gvPainel.GetRowHandle(indiceNextPainel), "IdConfiguracao"));
                    if (!ValidarEditarMensagens(idConfiguracaoSelecionada, codigoProjeto, letraIdPainelOuNumeroLocalizacao, ListaConfiguracoes, roteiroDTL))
                    {
                        continue;
                    }

                    if (Gerenciador.Negocio.Mensagem.BuscarTodasMensagensRoteiroConfiguracao(roteiroDTL.IdRoteiro.Value, idConfiguracaoSelecionada).Count != 0 || idConfiguracaoSelecionada == nrConfiguracao)
                    {
                        continue;                    
                    }

                    string nmLocalizacaoDoOutroPainel = Gerenciador.Negocio.Configuracao.
                        BuscarConfiguracao(codigoProjeto, idConfiguracaoSelecionada).NmLocalizacao;

                    //Pergunta se deseja abrir a tela de mensagens para edição
                    if (
                        MessageBox.Show(
                            string.Format("{0} {1}?",
                                          Tradutor.BuscarTraducao(Tradutor.Rotulos.Deseja_cadastrar_mensagem_para_painel),
                                          nmLocalizacaoDoOutroPainel),
                            Tradutor.BuscarTraducao(Tradutor.Rotulos.Aviso), MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        using(var frmMostradorOutrosPainel = new DradaDor.Mensagem.FrmMostrador(roteiroDTL.IdRoteiro.Value, codigoProjeto, idConfiguracaoSelecionada, roteiroDTL.FgModo))
                        {
                            frmMostradorOutrosPainel.ShowDialog();
                        }
                    }
                }                
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Valida se o tipo de roteiro do painel selecionado (NORMAL, IDA_VOLTA ou MENSAGEM_EXTRA) pode ou não fazer alteração de Mensagens nele
        /// </summary>
        public static bool ValidarEditarMensagens(int idConfiguracao, int idProjeto, char nmPainelOuNmLocalizacao, ItConfiguracaoLista listaConfiguracoes, ItRoteiro roteiro)
        {
            try
            {
                ItConfiguracao configuracao = listaConfiguracoes.BuscarPorIdConfiguracaoProjeto(idConfiguracao, idProjeto);
                if (configuracao == null)
                {
                    throw new Exception(Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_buscar_configuracao));
                }                
                AdPainel painel = Gerenciador.Negocio.Painel.BuscarPainelPorCodigo(configuracao.IdPainel);                
                if (painel == null)
                {
                    throw new Exception(Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_buscar_painel));
                }

                //Caso MODO IDA ou VOLTA, verifica se o painel selecionado permite edição
                if ((roteiro.FgModo.Equals("I") || roteiro.FgModo.Equals("N")) && !painel.FgEdita)
                {
                    MessageBox.Show(
                        Tradutor.BuscarTraducao(Tradutor.Rotulos.O_painel_desta_configuracao_do_roteiro_nao_permite_editar_mensagens_do_modo_ida_e_volta_ou_normal) + ". " +
                        (nmPainelOuNmLocalizacao.Equals('P') ? 
                        string.Format("{0}: {1}", Tradutor.BuscarTraducao(Tradutor.Rotulos.Painel), painel.NmPainel) : 
                        string.Format("{0}: {1}", Tradutor.BuscarTraducao(Tradutor.Rotulos.Localizacao), configuracao.NmLocalizacao)), 
                        Tradutor.BuscarTraducao(Tradutor.Rotulos.Aviso), 
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    
                    return false;
                }               
                return true;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        #endregion

        #region Métodos da classe

        /// <summary>
        /// Método para buscar e carregar o roteiro para alteração
        /// </summary>
        private void BuscaDadosRoteiro(int codigoRoteiro)
        {
            if (operacaoAtual == Gerenciador.TipoOperacao.Alteracao)
            {
                roteiroDTL = Gerenciador.Negocio.Roteiro.BuscarRoteiroPorCodigo(codigoRoteiro);            
            }
        }

        /// <summary>
        /// CarregaDadosRoteiro
        /// </summary>
        private void CarregaDadosRoteiro()
        {
            if (operacaoAtual == Gerenciador.TipoOperacao.Alteracao)
            {
                CarregaComboModo();
                txtNmRoteiro.Text = roteiroDTL.NmRoteiro;
            }
            else
            {
                barButtonItemMensagem.Enabled = false;
            }
        }

        /// <summary>
        /// CarregaComboModo
        /// </summary>
        private void CarregaComboModo()
        {
            if (roteiroDTL.FgModo.Equals("N"))
            {
                cmbModo.SelectedIndex = 0;
            }
            else if (roteiroDTL.FgModo.Equals("I"))
            {
                cmbModo.SelectedIndex = 1;
            }
            else
            {
                cmbModo.SelectedIndex = 2;
            }
        }

        /// <summary>
        /// Interface2DTL
        /// </summary>
        private ItRoteiro Interface2DTL()
        {
            var roteiroDtl = new ItRoteiro { IdProjeto = codigoProjeto };
            if (operacaoAtual == Gerenciador.TipoOperacao.Alteracao)
            {
                roteiroDtl.IdRoteiro = roteiroDTL.IdRoteiro;
                roteiroDtl.NrControle = roteiroDTL.NrControle;
                roteiroDtl.FgPrefixoEstatico = roteiroDTL.FgPrefixoEstatico;
            }
            else
            {
                roteiroDtl.FgPrefixoEstatico = false;
            }
            if (!txtNmRoteiro.Text.Equals(""))
            {
                roteiroDtl.NmRoteiro = txtNmRoteiro.Text;
            }
            else
            {
                throw new Exception(string.Format("{0} {1}!", Tradutor.BuscarTraducao(Tradutor.Rotulos.E_necessario_informar_o), Tradutor.BuscarTraducao(Tradutor.Rotulos.Nome)));
            }

            if (cmbModo.SelectedIndex >= 0)
            {
                if (cmbModo.SelectedIndex == 0)
                {
                    roteiroDtl.FgModo = "N";
                }
                else if (cmbModo.SelectedIndex == 1)
                {
                    roteiroDtl.FgModo = "I";
                }
                else
                {
                    roteiroDtl.FgModo = "M";
                }
            }
            else
            {
                throw new Exception(string.Format("{0} {1}!", Tradutor.BuscarTraducao(Tradutor.Rotulos.E_necessario_informar_o), Tradutor.BuscarTraducao(Tradutor.Rotulos.Modo)));
            }
            return roteiroDtl;
        }

        /// <summary>
        /// SalvarRoteiro
        /// </summary>
        private void SalvarRoteiro()
        {
            try
            {
                ItRoteiro tmpRoteiro = Interface2DTL();
                if (operacaoAtual == Gerenciador.TipoOperacao.Inclusao)
                {
                    Gerenciador.Negocio.Roteiro.Incluir(tmpRoteiro);
                    NovoRoteiro = true;
                    IdNovoRoteiro = tmpRoteiro.IdRoteiro.Value;
                    IncluiuRoteiro = true;
                }
                else
                {
                    Gerenciador.Negocio.Roteiro.Atualizar(tmpRoteiro);                    
                }                
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_salvar) + " "  + Tradutor.BuscarTraducao(Tradutor.Rotulos.Roteiro) + "!\n" +
                                Tradutor.BuscarTraducao(Tradutor.Rotulos.Mensagem_do_sistema) + ": " + ex.Message, Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// SetaRotulosTraducao
        /// </summary>
        private void SetaRotulosTraducao()
        {
            Text = string.Format("{0} {1}", Tradutor.BuscarTraducao(Tradutor.Rotulos.Cadastro_de), Tradutor.BuscarTraducao(Tradutor.Rotulos.Roteiros));
            barStaticItemTitulo.Caption = string.Format("{0} {1}", Tradutor.BuscarTraducao(Tradutor.Rotulos.Cadastro_de).ToUpper(), Tradutor.BuscarTraducao(Tradutor.Rotulos.Roteiros).ToUpper());
            lblProjeto.Text = string.Format("{0}:", Tradutor.BuscarTraducao(Tradutor.Rotulos.Projeto));
            lblFgModo.Text = string.Format("{0}:", Tradutor.BuscarTraducao(Tradutor.Rotulos.Modo));
            lblNmRoteiro.Text = string.Format("{0}:", Tradutor.BuscarTraducao(Tradutor.Rotulos.Nome));
            barButtonItemCancelar.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Cancelar);
            barButtonItemMensagem.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Mensagem);
            gvPainel.Columns["NmPainel"].Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Painel);
            gvPainel.Columns["NmLocalizacao"].Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Localizacao);
            gvPainel.Columns["NrPrefixo"].Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Prefixo);
            gvPainel.Columns["MemoriaUtilizada"].Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Utilizacao_memoria);
            CarregaItensComboModo();
        }

        /// <summary>
        /// CarregaItensComboModo
        /// </summary>
        private void CarregaItensComboModo()
        {
            cmbModo.Properties.Items.Clear();
            cmbModo.Properties.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Normal));
            cmbModo.Properties.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Ida_e_volta));
            cmbModo.Properties.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Mensagem_extra));
            cmbModo.SelectedIndex = 0;
        }
        
        /// <summary>
        /// CarregaGridConfiguracao
        /// </summary>
        private void CarregaGridConfiguracao()
        {
            gcPainel.DataSource = null;
            ListaConfiguracoes.Clear();
            ListaConfiguracoes.AddRange(Gerenciador.Negocio.Configuracao.BuscarTodasConfiguracoesPorProjeto(codigoProjeto));
            gcPainel.DataSource = ListaConfiguracoes;
        }

        /// <summary>
        /// RetornaCodigoConfiguracao
        /// </summary>
        private int RetornaCodigoConfiguracao()
        {
            int codigo;
            try
            {
                codigo = Convert.ToInt32((gvPainel.GetFocusedRowCellValue("IdConfiguracao")).ToString());
            }
            catch
            {
                codigo = 0;
            }
            return codigo;
        }

        private void txtNmRoteiro_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = Utilitarios.AnalisarAcentos(e.KeyChar);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            barManagerRoteiro = new BarManager(components);
            barraTitulo = new Bar();
            barButtonItemTitulo = new BarButtonItem();
            barStaticItemTitulo = new BarStaticItem();
            barraStatus = new Bar();
            barButtonItemMensagem = new BarButtonItem();
            barButtonItemOk = new BarButtonItem();
            barButtonItemCancelar = new BarButtonItem();
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            txtNmRoteiro = new TextEdit();
            lblNmRoteiro = new LabelControl();
            lblFgModo = new LabelControl();
            cmbModo = new ComboBoxEdit();
            lblProjeto = new LabelControl();
            lblNmProjeto = new LabelControl();
            gcPainel = new DevExpress.XtraGrid.GridControl();
            gvPainel = new GridView();
            idConfiguracao = new GridColumn();
            nmPainel = new GridColumn();
            nmLocalizacao = new GridColumn();
            nrPrefixo = new GridColumn();
            memoriaUtilizada = new GridColumn();
            progressBarMemoria = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            ((ISupportInitialize)barManagerRoteiro).BeginInit();
            ((ISupportInitialize)txtNmRoteiro.Properties).BeginInit();
            ((ISupportInitialize)cmbModo.Properties).BeginInit();
            ((ISupportInitialize)gcPainel).BeginInit();
            ((ISupportInitialize)gvPainel).BeginInit();
            ((ISupportInitialize)progressBarMemoria).BeginInit();
            SuspendLayout();
            // 
            // barManagerRoteiro
            // 
            barManagerRoteiro.Bars.AddRange(new Bar[] { barraTitulo, barraStatus });
            barManagerRoteiro.DockControls.Add(barDockControlTop);
            barManagerRoteiro.DockControls.Add(barDockControlBottom);
            barManagerRoteiro.DockControls.Add(barDockControlLeft);
            barManagerRoteiro.DockControls.Add(barDockControlRight);
            barManagerRoteiro.Form = this;
            barManagerRoteiro.Items.AddRange(new BarItem[] { barButtonItemTitulo, barStaticItemTitulo, barButtonItemOk, barButtonItemCancelar, barButtonItemMensagem });
            barManagerRoteiro.MaxItemId = 5;
            barManagerRoteiro.StatusBar = barraStatus;
            // 
            // barraTitulo
            // 
            barraTitulo.Appearance.Font = new Font("Tahoma", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            barraTitulo.Appearance.Options.UseFont = true;
            barraTitulo.BarName = "barraTitulo";
            barraTitulo.DockCol = 0;
            barraTitulo.DockRow = 0;
            barraTitulo.DockStyle = BarDockStyle.Top;
            barraTitulo.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(barButtonItemTitulo),
                new LinkPersistInfo(barStaticItemTitulo)});
            barraTitulo.OptionsBar.AllowQuickCustomization = false;
            barraTitulo.OptionsBar.DrawDragBorder = false;
            barraTitulo.OptionsBar.RotateWhenVertical = false;
            barraTitulo.OptionsBar.UseWholeRow = true;
            barraTitulo.Text = "barraTitulo";
            // 
            // barButtonItemTitulo
            // 
            barButtonItemTitulo.Glyph = Resources.roteiros;
            barButtonItemTitulo.Id = 0;
            barButtonItemTitulo.Name = "barButtonItemTitulo";
            // 
            // barStaticItemTitulo
            // 
            barStaticItemTitulo.Caption = "CADASTRO DE ROTEIROS";
            barStaticItemTitulo.Id = 1;
            barStaticItemTitulo.Name = "barStaticItemTitulo";
            barStaticItemTitulo.TextAlignment = StringAlignment.Near;
            // 
            // barraStatus
            // 
            barraStatus.Appearance.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            barraStatus.Appearance.Options.UseFont = true;
            barraStatus.BarName = "barraStatus";
            barraStatus.CanDockStyle = BarCanDockStyle.Bottom;
            barraStatus.DockCol = 0;
            barraStatus.DockRow = 0;
            barraStatus.DockStyle = BarDockStyle.Bottom;
            barraStatus.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(barButtonItemMensagem),
                new LinkPersistInfo(barButtonItemOk),
                new LinkPersistInfo(barButtonItemCancelar)});
            barraStatus.OptionsBar.AllowQuickCustomization = false;
            barraStatus.OptionsBar.DrawDragBorder = false;
            barraStatus.OptionsBar.RotateWhenVertical = false;
            barraStatus.OptionsBar.UseWholeRow = true;
            barraStatus.Text = "Status bar";
            // 
            // barButtonItemMensagem
            // 
            barButtonItemMensagem.Alignment = BarItemLinkAlignment.Right;
            barButtonItemMensagem.Border = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            barButtonItemMensagem.Caption = "Mensagens";
            barButtonItemMensagem.Id = 4;
            barButtonItemMensagem.Name = "barButtonItemMensagem";
            barButtonItemMensagem.ItemClick += new ItemClickEventHandler(barButtonItemMensagem_ItemClick);
            // 
            // barButtonItemOk
            // 
            barButtonItemOk.Alignment = BarItemLinkAlignment.Right;
            barButtonItemOk.Border = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            barButtonItemOk.Caption = "     Ok     ";
            barButtonItemOk.Id = 2;
            barButtonItemOk.Name = "barButtonItemOk";
            barButtonItemOk.ItemClick += new ItemClickEventHandler(barButtonItemOk_ItemClick);
            // 
            // barButtonItemCancelar
            // 
            barButtonItemCancelar.Alignment = BarItemLinkAlignment.Right;
            barButtonItemCancelar.Border = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            barButtonItemCancelar.Caption = "Cancelar";
            barButtonItemCancelar.Id = 3;
            barButtonItemCancelar.Name = "barButtonItemCancelar";
            barButtonItemCancelar.ItemClick += new ItemClickEventHandler(barButtonItemCancelar_ItemClick);
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Size = new Size(544, 63);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 353);
            barDockControlBottom.Size = new Size(544, 27);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 63);
            barDockControlLeft.Size = new Size(0, 290);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(544, 63);
            barDockControlRight.Size = new Size(0, 290);
            // 
            // txtNmRoteiro
            // 
            txtNmRoteiro.Location = new Point(110, 100);
            txtNmRoteiro.Name = "txtNmRoteiro";
            txtNmRoteiro.Properties.MaxLength = 40;
            txtNmRoteiro.Size = new Size(300, 20);
            txtNmRoteiro.TabIndex = 0;
            txtNmRoteiro.KeyPress += new KeyPressEventHandler(txtNmRoteiro_KeyPress);
            // 
            // lblNmRoteiro
            // 
            lblNmRoteiro.Location = new Point(10, 105);
            lblNmRoteiro.Name = "lblNmRoteiro";
            lblNmRoteiro.Size = new Size(39, 13);
            lblNmRoteiro.TabIndex = 13;
            lblNmRoteiro.Text = "Roteiro:";
            // 
            // lblFgModo
            // 
            lblFgModo.Location = new Point(10, 130);
            lblFgModo.Name = "lblFgModo";
            lblFgModo.Size = new Size(30, 13);
            lblFgModo.TabIndex = 14;
            lblFgModo.Text = "Modo:";
            // 
            // cmbModo
            // 
            cmbModo.Location = new Point(110, 125);
            cmbModo.Name = "cmbModo";
            cmbModo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            cmbModo.Properties.Items.AddRange(new object[] {
                "Ida e Volta",
                "Mensagem Extra",
                "Normal"});
            cmbModo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cmbModo.Size = new Size(150, 20);
            cmbModo.TabIndex = 15;
            // 
            // lblProjeto
            // 
            lblProjeto.Location = new Point(10, 80);
            lblProjeto.Name = "lblProjeto";
            lblProjeto.Size = new Size(39, 13);
            lblProjeto.TabIndex = 16;
            lblProjeto.Text = "Projeto:";
            // 
            // lblNmProjeto
            // 
            lblNmProjeto.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            lblNmProjeto.Location = new Point(110, 80);
            lblNmProjeto.Name = "lblNmProjeto";
            lblNmProjeto.Size = new Size(73, 13);
            lblNmProjeto.TabIndex = 17;
            lblNmProjeto.Text = "lblNmProjeto";
            // 
            // gcPainel
            // 
            gcPainel.Location = new Point(0, 151);
            gcPainel.MainView = gvPainel;
            gcPainel.Name = "gcPainel";
            gcPainel.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { progressBarMemoria });
            gcPainel.Size = new Size(544, 202);
            gcPainel.TabIndex = 18;
            gcPainel.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvPainel });
            gcPainel.DoubleClick += new EventHandler(gcPainel_DoubleClick);
            // 
            // gvPainel
            // 
            gvPainel.Columns.AddRange(new GridColumn[] { idConfiguracao, nmPainel, nmLocalizacao, nrPrefixo, memoriaUtilizada });
            gvPainel.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            gvPainel.GridControl = gcPainel;
            gvPainel.Name = "gvPainel";
            gvPainel.OptionsBehavior.Editable = false;
            gvPainel.OptionsSelection.InvertSelection = true;
            gvPainel.OptionsView.ColumnAutoWidth = false;
            gvPainel.OptionsView.ShowGroupPanel = false;
            gvPainel.OptionsView.ShowIndicator = false;
            gvPainel.SortInfo.AddRange(new GridColumnSortInfo[] {
                new GridColumnSortInfo(idConfiguracao, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // idConfiguracao
            // 
            idConfiguracao.Caption = "IdConfiguração";
            idConfiguracao.FieldName = "IdConfiguracao";
            idConfiguracao.Name = "idConfiguracao";
            idConfiguracao.OptionsColumn.AllowEdit = false;
            idConfiguracao.OptionsColumn.AllowGroup = DefaultBoolean.False;
            idConfiguracao.OptionsColumn.AllowSort = DefaultBoolean.False;
            idConfiguracao.OptionsColumn.FixedWidth = true;
            idConfiguracao.OptionsColumn.ReadOnly = true;
            idConfiguracao.OptionsFilter.AllowAutoFilter = false;
            idConfiguracao.OptionsFilter.AllowFilter = false;
            idConfiguracao.Visible = true;
            idConfiguracao.VisibleIndex = 0;
            idConfiguracao.Width = 97;
            // 
            // nmPainel
            // 
            nmPainel.Caption = "Painel";
            nmPainel.FieldName = "NmPainel";
            nmPainel.Name = "nmPainel";
            nmPainel.OptionsColumn.AllowEdit = false;
            nmPainel.OptionsFilter.AllowAutoFilter = false;
            nmPainel.OptionsFilter.AllowFilter = false;
            nmPainel.Visible = true;
            nmPainel.VisibleIndex = 1;
            nmPainel.Width = 150;
            // 
            // nmLocalizacao
            // 
            nmLocalizacao.Caption = "Localização";
            nmLocalizacao.FieldName = "NmLocalizacao";
            nmLocalizacao.Name = "nmLocalizacao";
            nmLocalizacao.OptionsColumn.AllowEdit = false;
            nmLocalizacao.OptionsColumn.AllowSort = DefaultBoolean.False;
            nmLocalizacao.OptionsFilter.AllowAutoFilter = false;
            nmLocalizacao.OptionsFilter.AllowFilter = false;
            nmLocalizacao.Visible = true;
            nmLocalizacao.VisibleIndex = 2;
            nmLocalizacao.Width = 100;
            // 
            // nrPrefixo
            // 
            nrPrefixo.Caption = "Prefixo";
            nrPrefixo.FieldName = "NrPrefixo";
            nrPrefixo.Name = "nrPrefixo";
            nrPrefixo.OptionsColumn.AllowEdit = false;
            nrPrefixo.OptionsColumn.AllowSort = DefaultBoolean.False;
            nrPrefixo.OptionsColumn.ReadOnly = true;
            nrPrefixo.OptionsFilter.AllowAutoFilter = false;
            nrPrefixo.OptionsFilter.AllowFilter = false;
            nrPrefixo.Visible = true;
            nrPrefixo.VisibleIndex = 3;
            nrPrefixo.Width = 50;
            // 
            // memoriaUtilizada
            // 
            memoriaUtilizada.Caption = "Memória Utilizada";
            memoriaUtilizada.ColumnEdit = progressBarMemoria;
            memoriaUtilizada.FieldName = "MemoriaUtilizada";
            memoriaUtilizada.Name = "memoriaUtilizada";
            memoriaUtilizada.OptionsColumn.AllowEdit = false;
            memoriaUtilizada.OptionsColumn.AllowSort = DefaultBoolean.False;
            memoriaUtilizada.OptionsColumn.ReadOnly = true;
            memoriaUtilizada.OptionsFilter.AllowAutoFilter = false;
            memoriaUtilizada.OptionsFilter.AllowFilter = false;
            memoriaUtilizada.Visible = true;
            memoriaUtilizada.VisibleIndex = 4;
            memoriaUtilizada.Width = 100;
            // 
            // progressBarMemoria
            // 
            progressBarMemoria.Name = "progressBarMemoria";
            progressBarMemoria.ShowTitle = true;
            // 
            // FrmRoteiroCadastro
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(544, 380);
            Controls.Add(gcPainel);
            Controls.Add(lblNmProjeto);
            Controls.Add(lblProjeto);
            Controls.Add(cmbModo);
            Controls.Add(lblFgModo);
            Controls.Add(lblNmRoteiro);
            Controls.Add(txtNmRoteiro);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmRoteiroCadastro";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Cadastro de Roteiros";
            Load += new EventHandler(FrmRoteiroCadastro_Load);
            ((ISupportInitialize)barManagerRoteiro).EndInit();
            ((ISupportInitialize)txtNmRoteiro.Properties).EndInit();
            ((ISupportInitialize)cmbModo.Properties).EndInit();
            ((ISupportInitialize)gcPainel).EndInit();
            ((ISupportInitialize)gvPainel).EndInit();
            ((ISupportInitialize)progressBarMemoria).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
