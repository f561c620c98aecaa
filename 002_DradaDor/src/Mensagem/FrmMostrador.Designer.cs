namespace DradaDor.Mensagem
{
    partial class FrmMostrador
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMostrador));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem14 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip15 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem15 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip16 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem16 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip17 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem17 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip18 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem18 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip19 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem19 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip20 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem20 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip21 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem21 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip22 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem22 = new DevExpress.Utils.ToolTipItem();
            this.ribbonEdicao = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barStaticItemNomeRoteiro = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItemModelo = new DevExpress.XtraBars.BarStaticItem();
            this.barEditItemTempoTela = new DevExpress.XtraBars.BarEditItem();
            this.cmbTempoTela = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barEditItemNumeroTela = new DevExpress.XtraBars.BarEditItem();
            this.txtNumeroTela = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.barButtonItemExcluirTela = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItemFonte = new DevExpress.XtraBars.BarEditItem();
            this.cmbFonte = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barButtonItemNovaTela = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemAlinharEsquerda = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemAlinharDireita = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCentralizarHorizontal = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemMoverEsquerda = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemMoverDireita = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemMoverCima = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemMoverBaixo = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCentralizarVertical = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemExcluirObjetos = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCopiarObjetos = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemColarObjetos = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDesfazer = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemRefazer = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemAumentarEspacamento = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDiminuirEspacamento = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItemSelecaoMultipla = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemInverterCores = new DevExpress.XtraBars.BarCheckItem();
            this.barEditItemAnimacao = new DevExpress.XtraBars.BarEditItem();
            this.cmbAnimacao = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barEditItemAnimacaoVelocidade = new DevExpress.XtraBars.BarEditItem();
            this.cmbAnimacaoVelocidade = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barButtonItemSalvar = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItemPainel = new DevExpress.XtraBars.BarStaticItem();
            this.barCheckItemDesenho = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemDesenhoLivre = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemDesenhoApagar = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemDesenhoLinha = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemDesenhoRetangulo = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemDesenhoCirculo = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemCopiarPrefixo = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItemNovaTelaVolta = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItemModoTela = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItemModoRoteiro = new DevExpress.XtraBars.BarStaticItem();
            this.barCheckItemPrefixoEstatico = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemInverterCoresPrefixo = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItemLimparTela = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonDesabilitarPrefixo = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageEdicao = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupPainel2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupEdicaoTela = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupEdicao = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupEdicaoTexto = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupEdicaoDesenho = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupAnimacao = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.cmbPainel = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.txtPrefixo = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.txtCorPainel = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
            this.txtScroll = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.txtCorFonte = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
            this.txtCorPrefixo = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
            this.cmbModoTela = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.chkBoxSelecaoMultipla = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.txtNumeroPrefixo = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.cmbCorPrefixo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.barManagerPainel = new DevExpress.XtraBars.BarManager(this.components);
            this.barraPainel = new DevExpress.XtraBars.Bar();
            this.barButtonItemSimulacao = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItemEdicaoLinha = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItemEdicaoColuna = new DevExpress.XtraBars.BarStaticItem();
            this.standaloneBarDockPainel = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barraForm = new DevExpress.XtraBars.Bar();
            this.barStaticItemMemoria = new DevExpress.XtraBars.BarStaticItem();
            this.barEditItemBarraMemoria = new DevExpress.XtraBars.BarEditItem();
            this.progressBarMemoria = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.lblVolta = new DevExpress.XtraEditors.LabelControl();
            this.lblIda = new DevExpress.XtraEditors.LabelControl();
            this.pnlVisualizacao = new DevExpress.XtraEditors.PanelControl();
            this.pnlEdicao = new DevExpress.XtraEditors.PanelControl();
            this.pictureBoxSetarPrefixo = new System.Windows.Forms.PictureBox();
            this.scrollPainel = new DevExpress.XtraEditors.HScrollBar();
            this.pnlPainel = new System.Windows.Forms.Panel();
            this.clientPanel = new DevExpress.XtraEditors.PanelControl();
            this.pnlIda = new DevExpress.XtraEditors.PanelControl();
            this.pictureBoxSetaSelecionadoIda = new System.Windows.Forms.PictureBox();
            this.pnl00 = new System.Windows.Forms.Panel();
            this.pnl01 = new System.Windows.Forms.Panel();
            this.pnl09 = new System.Windows.Forms.Panel();
            this.pnl02 = new System.Windows.Forms.Panel();
            this.pnl08 = new System.Windows.Forms.Panel();
            this.pnl03 = new System.Windows.Forms.Panel();
            this.pnl07 = new System.Windows.Forms.Panel();
            this.pnl04 = new System.Windows.Forms.Panel();
            this.pnl06 = new System.Windows.Forms.Panel();
            this.pnl05 = new System.Windows.Forms.Panel();
            this.pnlVolta = new DevExpress.XtraEditors.PanelControl();
            this.pictureBoxSetaSelecionadoVolta = new System.Windows.Forms.PictureBox();
            this.pnl10 = new System.Windows.Forms.Panel();
            this.pnl19 = new System.Windows.Forms.Panel();
            this.pnl11 = new System.Windows.Forms.Panel();
            this.pnl18 = new System.Windows.Forms.Panel();
            this.pnl12 = new System.Windows.Forms.Panel();
            this.pnl17 = new System.Windows.Forms.Panel();
            this.pnl13 = new System.Windows.Forms.Panel();
            this.pnl16 = new System.Windows.Forms.Panel();
            this.pnl14 = new System.Windows.Forms.Panel();
            this.pnl15 = new System.Windows.Forms.Panel();
            this.pcbSetaCima = new System.Windows.Forms.PictureBox();
            this.pcbSetaBaixo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonEdicao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTempoTela)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroTela)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFonte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAnimacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAnimacaoVelocidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPainel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrefixo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCorPainel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScroll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCorFonte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCorPrefixo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbModoTela)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBoxSelecaoMultipla)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroPrefixo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCorPrefixo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPainel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarMemoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlVisualizacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlEdicao)).BeginInit();
            this.pnlEdicao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSetarPrefixo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientPanel)).BeginInit();
            this.clientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlIda)).BeginInit();
            this.pnlIda.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSetaSelecionadoIda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlVolta)).BeginInit();
            this.pnlVolta.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSetaSelecionadoVolta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbSetaCima)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbSetaBaixo)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonEdicao
            // 
            this.ribbonEdicao.ApplicationButtonText = null;
            this.ribbonEdicao.ApplicationIcon = global::DradaDor.Properties.Resources.brirobex_n;
            this.ribbonEdicao.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ribbonEdicao.ExpandCollapseItem.Id = 0;
            this.ribbonEdicao.ExpandCollapseItem.Name = "";
            this.ribbonEdicao.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonEdicao.ExpandCollapseItem,
            this.barStaticItemNomeRoteiro,
            this.barStaticItemModelo,
            this.barEditItemTempoTela,
            this.barEditItemNumeroTela,
            this.barButtonItemExcluirTela,
            this.barEditItemFonte,
            this.barButtonItemNovaTela,
            this.barButtonItemAlinharEsquerda,
            this.barButtonItemAlinharDireita,
            this.barButtonItemCentralizarHorizontal,
            this.barButtonItemMoverEsquerda,
            this.barButtonItemMoverDireita,
            this.barButtonItemMoverCima,
            this.barButtonItemMoverBaixo,
            this.barButtonItemCentralizarVertical,
            this.barButtonItemExcluirObjetos,
            this.barButtonItemCopiarObjetos,
            this.barButtonItemColarObjetos,
            this.barButtonItemDesfazer,
            this.barButtonItemRefazer,
            this.barButtonItemAumentarEspacamento,
            this.barButtonItemDiminuirEspacamento,
            this.barCheckItemSelecaoMultipla,
            this.barCheckItemInverterCores,
            this.barEditItemAnimacao,
            this.barEditItemAnimacaoVelocidade,
            this.barButtonItemSalvar,
            this.barStaticItemPainel,
            this.barCheckItemDesenho,
            this.barCheckItemDesenhoLivre,
            this.barCheckItemDesenhoApagar,
            this.barCheckItemDesenhoLinha,
            this.barCheckItemDesenhoRetangulo,
            this.barCheckItemDesenhoCirculo,
            this.barCheckItemCopiarPrefixo,
            this.barButtonItemNovaTelaVolta,
            this.barStaticItemModoTela,
            this.barStaticItemModoRoteiro,
            this.barCheckItemPrefixoEstatico,
            this.barCheckItemInverterCoresPrefixo,
            this.barButtonItemLimparTela,
            this.barButtonDesabilitarPrefixo});
            this.ribbonEdicao.Location = new System.Drawing.Point(0, 0);
            this.ribbonEdicao.MaxItemId = 161;
            this.ribbonEdicao.Name = "ribbonEdicao";
            this.ribbonEdicao.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageEdicao});
            this.ribbonEdicao.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.cmbPainel,
            this.txtPrefixo,
            this.txtCorPainel,
            this.cmbTempoTela,
            this.txtNumeroTela,
            this.txtScroll,
            this.cmbFonte,
            this.txtCorFonte,
            this.txtCorPrefixo,
            this.cmbModoTela,
            this.repositoryItemButtonEdit1,
            this.chkBoxSelecaoMultipla,
            this.cmbAnimacao,
            this.cmbAnimacaoVelocidade,
            this.repositoryItemSpinEdit1,
            this.txtNumeroPrefixo,
            this.cmbCorPrefixo,
            this.repositoryItemCheckEdit1});
            this.ribbonEdicao.SelectedPage = this.ribbonPageEdicao;
            this.ribbonEdicao.ShowToolbarCustomizeItem = false;
            this.ribbonEdicao.Size = new System.Drawing.Size(969, 145);
            this.ribbonEdicao.Toolbar.ItemLinks.Add(this.barStaticItemNomeRoteiro);
            this.ribbonEdicao.Toolbar.ShowCustomizeItem = false;
            this.ribbonEdicao.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Above;
            // 
            // barStaticItemNomeRoteiro
            // 
            this.barStaticItemNomeRoteiro.Caption = "barStaticItemNomeRoteiro";
            this.barStaticItemNomeRoteiro.Id = 1;
            this.barStaticItemNomeRoteiro.Name = "barStaticItemNomeRoteiro";
            this.barStaticItemNomeRoteiro.ShowImageInToolbar = false;
            this.barStaticItemNomeRoteiro.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barStaticItemModelo
            // 
            this.barStaticItemModelo.Caption = "barStaticItemModelo";
            this.barStaticItemModelo.Id = 2;
            this.barStaticItemModelo.Name = "barStaticItemModelo";
            this.barStaticItemModelo.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
            this.barStaticItemModelo.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barEditItemTempoTela
            // 
            this.barEditItemTempoTela.Caption = "Tempo tela (seg.):";
            this.barEditItemTempoTela.Edit = this.cmbTempoTela;
            this.barEditItemTempoTela.Id = 10;
            this.barEditItemTempoTela.Name = "barEditItemTempoTela";
            this.barEditItemTempoTela.EditValueChanged += new System.EventHandler(this.barEditItemTempoTela_EditValueChanged);
            // 
            // cmbTempoTela
            // 
            this.cmbTempoTela.AutoHeight = false;
            this.cmbTempoTela.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbTempoTela.Name = "cmbTempoTela";
            this.cmbTempoTela.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // barEditItemNumeroTela
            // 
            this.barEditItemNumeroTela.Caption = "Número:";
            this.barEditItemNumeroTela.Edit = this.txtNumeroTela;
            this.barEditItemNumeroTela.Id = 11;
            this.barEditItemNumeroTela.Name = "barEditItemNumeroTela";
            this.barEditItemNumeroTela.EditValueChanged += new System.EventHandler(this.barEditItemNumeroTela_EditValueChanged);
            // 
            // txtNumeroTela
            // 
            this.txtNumeroTela.AutoHeight = false;
            this.txtNumeroTela.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtNumeroTela.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtNumeroTela.Mask.ShowPlaceHolders = false;
            this.txtNumeroTela.Mask.UseMaskAsDisplayFormat = true;
            this.txtNumeroTela.MaxLength = 2;
            this.txtNumeroTela.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.txtNumeroTela.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtNumeroTela.Name = "txtNumeroTela";
            this.txtNumeroTela.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // barButtonItemExcluirTela
            // 
            this.barButtonItemExcluirTela.Caption = "Excluir tela";
            this.barButtonItemExcluirTela.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemExcluirTela.Glyph")));
            this.barButtonItemExcluirTela.Id = cEfeitoTextoRotativo;
            this.barButtonItemExcluirTela.Name = "barButtonItemExcluirTela";
            this.barButtonItemExcluirTela.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExcluirTela_ItemClick);
            // 
            // barEditItemFonte
            // 
            this.barEditItemFonte.Edit = this.cmbFonte;
            this.barEditItemFonte.Id = 16;
            this.barEditItemFonte.Name = "barEditItemFonte";
            this.barEditItemFonte.Width = 70;
            this.barEditItemFonte.EditValueChanged += new System.EventHandler(this.barEditItemFonte_EditValueChanged);
            // 
            // cmbFonte
            // 
            this.cmbFonte.AutoHeight = false;
            this.cmbFonte.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbFonte.DropDownRows = 5;
            this.cmbFonte.Name = "cmbFonte";
            this.cmbFonte.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // barButtonItemNovaTela
            // 
            this.barButtonItemNovaTela.Caption = "Nova tela";
            this.barButtonItemNovaTela.Id = 18;
            this.barButtonItemNovaTela.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemNovaTela.LargeGlyph")));
            this.barButtonItemNovaTela.Name = "barButtonItemNovaTela";
            this.barButtonItemNovaTela.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNovaTela_ItemClick);
            // 
            // barButtonItemAlinharEsquerda
            // 
            this.barButtonItemAlinharEsquerda.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemAlinharEsquerda.Glyph")));
            this.barButtonItemAlinharEsquerda.Id = 28;
            this.barButtonItemAlinharEsquerda.Name = "barButtonItemAlinharEsquerda";
            toolTipItem1.Text = "Alinhar esquerda";
            superToolTip1.Items.Add(toolTipItem1);
            this.barButtonItemAlinharEsquerda.SuperTip = superToolTip1;
            this.barButtonItemAlinharEsquerda.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAlinharEsquerda_ItemClick);
            // 
            // barButtonItemAlinharDireita
            // 
            this.barButtonItemAlinharDireita.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemAlinharDireita.Glyph")));
            this.barButtonItemAlinharDireita.Id = 29;
            this.barButtonItemAlinharDireita.Name = "barButtonItemAlinharDireita";
            toolTipItem2.Text = "Alinhar Direita";
            superToolTip2.Items.Add(toolTipItem2);
            this.barButtonItemAlinharDireita.SuperTip = superToolTip2;
            this.barButtonItemAlinharDireita.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAlinharDireita_ItemClick);
            // 
            // barButtonItemCentralizarHorizontal
            // 
            this.barButtonItemCentralizarHorizontal.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemCentralizarHorizontal.Glyph")));
            this.barButtonItemCentralizarHorizontal.Id = 30;
            this.barButtonItemCentralizarHorizontal.Name = "barButtonItemCentralizarHorizontal";
            toolTipItem3.Text = "Centralizar Horizontal";
            superToolTip3.Items.Add(toolTipItem3);
            this.barButtonItemCentralizarHorizontal.SuperTip = superToolTip3;
            this.barButtonItemCentralizarHorizontal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCentralizarHorizontal_ItemClick);
            // 
            // barButtonItemMoverEsquerda
            // 
            this.barButtonItemMoverEsquerda.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemMoverEsquerda.Glyph")));
            this.barButtonItemMoverEsquerda.Id = 31;
            this.barButtonItemMoverEsquerda.Name = "barButtonItemMoverEsquerda";
            toolTipItem4.Text = "Mover para esquerda";
            superToolTip4.Items.Add(toolTipItem4);
            this.barButtonItemMoverEsquerda.SuperTip = superToolTip4;
            this.barButtonItemMoverEsquerda.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemMoverEsquerda_ItemClick);
            // 
            // barButtonItemMoverDireita
            // 
            this.barButtonItemMoverDireita.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemMoverDireita.Glyph")));
            this.barButtonItemMoverDireita.Id = 32;
            this.barButtonItemMoverDireita.Name = "barButtonItemMoverDireita";
            toolTipItem5.Text = "Mover para direita";
            superToolTip5.Items.Add(toolTipItem5);
            this.barButtonItemMoverDireita.SuperTip = superToolTip5;
            this.barButtonItemMoverDireita.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemMoverDireita_ItemClick);
            // 
            // barButtonItemMoverCima
            // 
            this.barButtonItemMoverCima.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemMoverCima.Glyph")));
            this.barButtonItemMoverCima.Id = 33;
            this.barButtonItemMoverCima.Name = "barButtonItemMoverCima";
            toolTipItem6.Text = "Mover para cima";
            superToolTip6.Items.Add(toolTipItem6);
            this.barButtonItemMoverCima.SuperTip = superToolTip6;
            this.barButtonItemMoverCima.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemMoverCima_ItemClick);
            // 
            // barButtonItemMoverBaixo
            // 
            this.barButtonItemMoverBaixo.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemMoverBaixo.Glyph")));
            this.barButtonItemMoverBaixo.Id = 36;
            this.barButtonItemMoverBaixo.Name = "barButtonItemMoverBaixo";
            toolTipItem7.Text = "Mover para baixo";
            superToolTip7.Items.Add(toolTipItem7);
            this.barButtonItemMoverBaixo.SuperTip = superToolTip7;
            this.barButtonItemMoverBaixo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemMoverBaixo_ItemClick);
            // 
            // barButtonItemCentralizarVertical
            // 
            this.barButtonItemCentralizarVertical.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemCentralizarVertical.Glyph")));
            this.barButtonItemCentralizarVertical.Id = 37;
            this.barButtonItemCentralizarVertical.Name = "barButtonItemCentralizarVertical";
            toolTipItem8.Text = "Centralizar vertical";
            superToolTip8.Items.Add(toolTipItem8);
            this.barButtonItemCentralizarVertical.SuperTip = superToolTip8;
            this.barButtonItemCentralizarVertical.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCentralizarVertical_ItemClick);
            // 
            // barButtonItemExcluirObjetos
            // 
            this.barButtonItemExcluirObjetos.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemExcluirObjetos.Glyph")));
            this.barButtonItemExcluirObjetos.Id = 38;
            this.barButtonItemExcluirObjetos.Name = "barButtonItemExcluirObjetos";
            toolTipItem9.Text = "Excluir Objetos";
            superToolTip9.Items.Add(toolTipItem9);
            this.barButtonItemExcluirObjetos.SuperTip = superToolTip9;
            this.barButtonItemExcluirObjetos.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExcluirObjetos_ItemClick);
            // 
            // barButtonItemCopiarObjetos
            // 
            this.barButtonItemCopiarObjetos.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemCopiarObjetos.Glyph")));
            this.barButtonItemCopiarObjetos.Id = 39;
            this.barButtonItemCopiarObjetos.Name = "barButtonItemCopiarObjetos";
            toolTipItem10.Text = "Copiar objetos";
            superToolTip10.Items.Add(toolTipItem10);
            this.barButtonItemCopiarObjetos.SuperTip = superToolTip10;
            this.barButtonItemCopiarObjetos.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCopiarObjetos_ItemClick);
            // 
            // barButtonItemColarObjetos
            // 
            this.barButtonItemColarObjetos.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemColarObjetos.Glyph")));
            this.barButtonItemColarObjetos.Id = 40;
            this.barButtonItemColarObjetos.Name = "barButtonItemColarObjetos";
            toolTipItem11.Text = "Colar objetos";
            superToolTip11.Items.Add(toolTipItem11);
            this.barButtonItemColarObjetos.SuperTip = superToolTip11;
            this.barButtonItemColarObjetos.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemColarObjetos_ItemClick);
            // 
            // barButtonItemDesfazer
            // 
            this.barButtonItemDesfazer.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemDesfazer.Glyph")));
            this.barButtonItemDesfazer.Id = 41;
            this.barButtonItemDesfazer.Name = "barButtonItemDesfazer";
            toolTipItem12.Text = "Desfazer";
            superToolTip12.Items.Add(toolTipItem12);
            this.barButtonItemDesfazer.SuperTip = superToolTip12;
            this.barButtonItemDesfazer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDesfazer_ItemClick);
            // 
            // barButtonItemRefazer
            // 
            this.barButtonItemRefazer.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemRefazer.Glyph")));
            this.barButtonItemRefazer.Id = 42;
            this.barButtonItemRefazer.Name = "barButtonItemRefazer";
            toolTipItem13.Text = "Refazer";
            superToolTip13.Items.Add(toolTipItem13);
            this.barButtonItemRefazer.SuperTip = superToolTip13;
            this.barButtonItemRefazer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRefazer_ItemClick);
            // 
            // barButtonItemAumentarEspacamento
            // 
            this.barButtonItemAumentarEspacamento.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemAumentarEspacamento.Glyph")));
            this.barButtonItemAumentarEspacamento.Id = 43;
            this.barButtonItemAumentarEspacamento.Name = "barButtonItemAumentarEspacamento";
            toolTipItem14.Text = "Aumentar espaçamento";
            superToolTip14.Items.Add(toolTipItem14);
            this.barButtonItemAumentarEspacamento.SuperTip = superToolTip14;
            this.barButtonItemAumentarEspacamento.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAumentarEspacamento_ItemClick);
            // 
            // barButtonItemDiminuirEspacamento
            // 
            this.barButtonItemDiminuirEspacamento.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemDiminuirEspacamento.Glyph")));
            this.barButtonItemDiminuirEspacamento.Id = 44;
            this.barButtonItemDiminuirEspacamento.Name = "barButtonItemDiminuirEspacamento";
            toolTipItem15.Text = "Diminuir espaçamento";
            superToolTip15.Items.Add(toolTipItem15);
            this.barButtonItemDiminuirEspacamento.SuperTip = superToolTip15;
            this.barButtonItemDiminuirEspacamento.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDiminuirEspacamento_ItemClick);
            // 
            // barCheckItemSelecaoMultipla
            // 
            this.barCheckItemSelecaoMultipla.Caption = "Seleção Múltipla";
            this.barCheckItemSelecaoMultipla.Id = 47;
            this.barCheckItemSelecaoMultipla.Name = "barCheckItemSelecaoMultipla";
            this.barCheckItemSelecaoMultipla.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemSelecaoMultipla_CheckedChanged);
            // 
            // barCheckItemInverterCores
            // 
            this.barCheckItemInverterCores.Caption = "Inverter Cores";
            this.barCheckItemInverterCores.Id = 48;
            this.barCheckItemInverterCores.Name = "barCheckItemInverterCores";
            this.barCheckItemInverterCores.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemInverterCores_CheckedChanged);
            // 
            // barEditItemAnimacao
            // 
            this.barEditItemAnimacao.Edit = this.cmbAnimacao;
            this.barEditItemAnimacao.Id = 49;
            this.barEditItemAnimacao.Name = "barEditItemAnimacao";
            this.barEditItemAnimacao.Width = 140;
            this.barEditItemAnimacao.EditValueChanged += new System.EventHandler(this.barEditItemAnimacao_EditValueChanged);
            // 
            // cmbAnimacao
            // 
            this.cmbAnimacao.AutoHeight = false;
            this.cmbAnimacao.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbAnimacao.Items.AddRange(new object[] {
            "Transicao normal",
            "Deslizar para cima",
            "Deslizar para baixo",
            "Deslizar para esquerda",
            "Deslizar para direita",
            "Empurrar para cima",
            "Empurrar para baixo",
            "Empurrar para esquerda",
            "Empurrar para direita",
            "Revelar",
            "Revelar invertido",
            "Dissolver",
            "Dissolver invertido",
            "Sobreposição",
            "Quicar",
            "Scroll",
            "Scroll 2 Linhas",
            "Efeito 1",
            "Efeito 2",
            "Efeito 3",
            "Efeito 4",
            "Efeito 5",
            "Efeito 6",
            "Efeito 7",
            "Efeito 8",
            "Efeito 9",
            "Efeito 10",
            "Efeito 11",
            "Efeito 12",
            "Efeito 13",
            "Efeito 14",
            "Efeito 15"});
            this.cmbAnimacao.Name = "cmbAnimacao";
            this.cmbAnimacao.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // barEditItemAnimacaoVelocidade
            // 
            this.barEditItemAnimacaoVelocidade.Caption = "Velocidade:";
            this.barEditItemAnimacaoVelocidade.Edit = this.cmbAnimacaoVelocidade;
            this.barEditItemAnimacaoVelocidade.Id = 50;
            this.barEditItemAnimacaoVelocidade.Name = "barEditItemAnimacaoVelocidade";
            this.barEditItemAnimacaoVelocidade.Width = 70;
            this.barEditItemAnimacaoVelocidade.EditValueChanged += new System.EventHandler(this.barEditItemAnimacaoVelocidade_EditValueChanged);
            // 
            // cmbAnimacaoVelocidade
            // 
            this.cmbAnimacaoVelocidade.AutoHeight = false;
            this.cmbAnimacaoVelocidade.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbAnimacaoVelocidade.Items.AddRange(new object[] {
            "Lenta",
            "Média",
            "Rápida"});
            this.cmbAnimacaoVelocidade.Name = "cmbAnimacaoVelocidade";
            this.cmbAnimacaoVelocidade.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // barButtonItemSalvar
            // 
            this.barButtonItemSalvar.Caption = "Salvar";
            this.barButtonItemSalvar.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemSalvar.Glyph")));
            this.barButtonItemSalvar.Id = 51;
            this.barButtonItemSalvar.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemSalvar.LargeGlyph")));
            this.barButtonItemSalvar.Name = "barButtonItemSalvar";
            toolTipItem16.Text = "Salvar";
            superToolTip16.Items.Add(toolTipItem16);
            this.barButtonItemSalvar.SuperTip = superToolTip16;
            this.barButtonItemSalvar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSalvar_ItemClick);
            // 
            // barStaticItemPainel
            // 
            this.barStaticItemPainel.Caption = "barStaticItemPainel";
            this.barStaticItemPainel.Id = 52;
            this.barStaticItemPainel.Name = "barStaticItemPainel";
            this.barStaticItemPainel.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barCheckItemDesenho
            // 
            this.barCheckItemDesenho.Caption = "Modo desenho";
            this.barCheckItemDesenho.Id = 53;
            this.barCheckItemDesenho.Name = "barCheckItemDesenho";
            this.barCheckItemDesenho.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemDesenho_CheckedChanged);
            // 
            // barCheckItemDesenhoLivre
            // 
            this.barCheckItemDesenhoLivre.Glyph = ((System.Drawing.Image)(resources.GetObject("barCheckItemDesenhoLivre.Glyph")));
            this.barCheckItemDesenhoLivre.Id = 59;
            this.barCheckItemDesenhoLivre.Name = "barCheckItemDesenhoLivre";
            toolTipItem17.Text = "Desenho livre";
            superToolTip17.Items.Add(toolTipItem17);
            this.barCheckItemDesenhoLivre.SuperTip = superToolTip17;
            this.barCheckItemDesenhoLivre.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemDesenhoLivre_CheckedChanged);
            // 
            // barCheckItemDesenhoApagar
            // 
            this.barCheckItemDesenhoApagar.Glyph = ((System.Drawing.Image)(resources.GetObject("barCheckItemDesenhoApagar.Glyph")));
            this.barCheckItemDesenhoApagar.Id = 60;
            this.barCheckItemDesenhoApagar.Name = "barCheckItemDesenhoApagar";
            toolTipItem18.Text = "Apagar";
            superToolTip18.Items.Add(toolTipItem18);
            this.barCheckItemDesenhoApagar.SuperTip = superToolTip18;
            this.barCheckItemDesenhoApagar.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemDesenhoApagar_CheckedChanged);
            // 
            // barCheckItemDesenhoLinha
            // 
            this.barCheckItemDesenhoLinha.Glyph = ((System.Drawing.Image)(resources.GetObject("barCheckItemDesenhoLinha.Glyph")));
            this.barCheckItemDesenhoLinha.Id = 61;
            this.barCheckItemDesenhoLinha.Name = "barCheckItemDesenhoLinha";
            toolTipItem19.Text = "Linha";
            superToolTip19.Items.Add(toolTipItem19);
            this.barCheckItemDesenhoLinha.SuperTip = superToolTip19;
            this.barCheckItemDesenhoLinha.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemDesenhoLinha_CheckedChanged);
            // 
            // barCheckItemDesenhoRetangulo
            // 
            this.barCheckItemDesenhoRetangulo.Glyph = ((System.Drawing.Image)(resources.GetObject("barCheckItemDesenhoRetangulo.Glyph")));
            this.barCheckItemDesenhoRetangulo.Id = 62;
            this.barCheckItemDesenhoRetangulo.Name = "barCheckItemDesenhoRetangulo";
            toolTipItem20.Text = "Retangulo";
            superToolTip20.Items.Add(toolTipItem20);
            this.barCheckItemDesenhoRetangulo.SuperTip = superToolTip20;
            this.barCheckItemDesenhoRetangulo.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemDesenhoRetangulo_CheckedChanged);
            // 
            // barCheckItemDesenhoCirculo
            // 
            this.barCheckItemDesenhoCirculo.Glyph = ((System.Drawing.Image)(resources.GetObject("barCheckItemDesenhoCirculo.Glyph")));
            this.barCheckItemDesenhoCirculo.Id = 63;
            this.barCheckItemDesenhoCirculo.Name = "barCheckItemDesenhoCirculo";
            toolTipItem21.Text = "Circulo";
            superToolTip21.Items.Add(toolTipItem21);
            this.barCheckItemDesenhoCirculo.SuperTip = superToolTip21;
            this.barCheckItemDesenhoCirculo.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemDesenhoCirculo_CheckedChanged);
            // 
            // barCheckItemCopiarPrefixo
            // 
            this.barCheckItemCopiarPrefixo.Caption = "Copiar prefixo";
            this.barCheckItemCopiarPrefixo.Id = 68;
            this.barCheckItemCopiarPrefixo.Name = "barCheckItemCopiarPrefixo";
            this.barCheckItemCopiarPrefixo.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemCopiarPrefixo_CheckedChanged);
            // 
            // barButtonItemNovaTelaVolta
            // 
            this.barButtonItemNovaTelaVolta.Caption = "Nova tela volta";
            this.barButtonItemNovaTelaVolta.Id = 69;
            this.barButtonItemNovaTelaVolta.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemNovaTelaVolta.LargeGlyph")));
            this.barButtonItemNovaTelaVolta.Name = "barButtonItemNovaTelaVolta";
            this.barButtonItemNovaTelaVolta.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNovaTelaVolta_ItemClick);
            // 
            // barStaticItemModoTela
            // 
            this.barStaticItemModoTela.Caption = "barStaticItemModoTela";
            this.barStaticItemModoTela.Id = 70;
            this.barStaticItemModoTela.Name = "barStaticItemModoTela";
            this.barStaticItemModoTela.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barStaticItemModoRoteiro
            // 
            this.barStaticItemModoRoteiro.Caption = "barStaticItemModoRoteiro";
            this.barStaticItemModoRoteiro.Id = 71;
            this.barStaticItemModoRoteiro.Name = "barStaticItemModoRoteiro";
            this.barStaticItemModoRoteiro.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barCheckItemPrefixoEstatico
            // 
            this.barCheckItemPrefixoEstatico.Caption = "Prefixo Estático";
            this.barCheckItemPrefixoEstatico.Id = 74;
            this.barCheckItemPrefixoEstatico.Name = "barCheckItemPrefixoEstatico";
            this.barCheckItemPrefixoEstatico.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemPrefixoEstatico_CheckedChanged);
            this.barCheckItemPrefixoEstatico.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemPrefixoEstatico_ItemClick);
            // 
            // barCheckItemInverterCoresPrefixo
            // 
            this.barCheckItemInverterCoresPrefixo.Caption = "Inverter Cores Prefixo";
            this.barCheckItemInverterCoresPrefixo.Id = 78;
            this.barCheckItemInverterCoresPrefixo.Name = "barCheckItemInverterCoresPrefixo";
            this.barCheckItemInverterCoresPrefixo.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemInverterCoresPrefixo_CheckedChanged);
            // 
            // barButtonItemLimparTela
            // 
            this.barButtonItemLimparTela.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemLimparTela.Glyph")));
            this.barButtonItemLimparTela.Id = 79;
            this.barButtonItemLimparTela.Name = "barButtonItemLimparTela";
            toolTipItem22.Text = "Limpar Tela";
            superToolTip22.Items.Add(toolTipItem22);
            this.barButtonItemLimparTela.SuperTip = superToolTip22;
            this.barButtonItemLimparTela.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLimparTela_ItemClick);
            // 
            // barButtonDesabilitarPrefixo
            // 
            this.barButtonDesabilitarPrefixo.Caption = "Desabilitar Prefixo";
            this.barButtonDesabilitarPrefixo.Id = 98;
            this.barButtonDesabilitarPrefixo.Name = "barButtonDesabilitarPrefixo";
            this.barButtonDesabilitarPrefixo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonDesabilitarPrefixo_ItemClick);
            // 
            // ribbonPageEdicao
            // 
            this.ribbonPageEdicao.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupPainel2,
            this.ribbonPageGroupEdicaoTela,
            this.ribbonPageGroupEdicao,
            this.ribbonPageGroupEdicaoTexto,
            this.ribbonPageGroupEdicaoDesenho,
            this.ribbonPageGroupAnimacao});
            this.ribbonPageEdicao.Name = "ribbonPageEdicao";
            this.ribbonPageEdicao.Text = "Edição";
            // 
            // ribbonPageGroupPainel2
            // 
            this.ribbonPageGroupPainel2.ItemLinks.Add(this.barStaticItemModelo);
            this.ribbonPageGroupPainel2.ItemLinks.Add(this.barStaticItemPainel);
            this.ribbonPageGroupPainel2.ItemLinks.Add(this.barStaticItemModoRoteiro);
            this.ribbonPageGroupPainel2.ItemLinks.Add(this.barButtonItemSalvar);
            this.ribbonPageGroupPainel2.ItemLinks.Add(this.barCheckItemInverterCoresPrefixo);
            this.ribbonPageGroupPainel2.ItemLinks.Add(this.barCheckItemCopiarPrefixo);
            this.ribbonPageGroupPainel2.ItemLinks.Add(this.barCheckItemPrefixoEstatico);
            this.ribbonPageGroupPainel2.ItemLinks.Add(this.barEditItemNumeroTela);
            this.ribbonPageGroupPainel2.ItemLinks.Add(this.barButtonDesabilitarPrefixo);
            this.ribbonPageGroupPainel2.Name = "ribbonPageGroupPainel2";
            this.ribbonPageGroupPainel2.ShowCaptionButton = false;
            this.ribbonPageGroupPainel2.Text = "Painel";
            // 
            // ribbonPageGroupEdicaoTela
            // 
            this.ribbonPageGroupEdicaoTela.ItemLinks.Add(this.barCheckItemDesenho);
            this.ribbonPageGroupEdicaoTela.ItemLinks.Add(this.barCheckItemSelecaoMultipla);
            this.ribbonPageGroupEdicaoTela.ItemLinks.Add(this.barCheckItemInverterCores);
            this.ribbonPageGroupEdicaoTela.ItemLinks.Add(this.barButtonItemNovaTela);
            this.ribbonPageGroupEdicaoTela.ItemLinks.Add(this.barButtonItemNovaTelaVolta);
            this.ribbonPageGroupEdicaoTela.ItemLinks.Add(this.barButtonItemExcluirTela);
            this.ribbonPageGroupEdicaoTela.ItemLinks.Add(this.barEditItemTempoTela);
            this.ribbonPageGroupEdicaoTela.ItemLinks.Add(this.barStaticItemModoTela);
            this.ribbonPageGroupEdicaoTela.Name = "ribbonPageGroupEdicaoTela";
            this.ribbonPageGroupEdicaoTela.ShowCaptionButton = false;
            this.ribbonPageGroupEdicaoTela.Text = "Tela";
            // 
            // ribbonPageGroupEdicao
            // 
            this.ribbonPageGroupEdicao.ItemLinks.Add(this.barButtonItemMoverEsquerda);
            this.ribbonPageGroupEdicao.ItemLinks.Add(this.barButtonItemMoverCima);
            this.ribbonPageGroupEdicao.ItemLinks.Add(this.barButtonItemAlinharEsquerda);
            this.ribbonPageGroupEdicao.ItemLinks.Add(this.barButtonItemMoverDireita);
            this.ribbonPageGroupEdicao.ItemLinks.Add(this.barButtonItemMoverBaixo);
            this.ribbonPageGroupEdicao.ItemLinks.Add(this.barButtonItemAlinharDireita);
            this.ribbonPageGroupEdicao.ItemLinks.Add(this.barButtonItemCentralizarHorizontal);
            this.ribbonPageGroupEdicao.ItemLinks.Add(this.barButtonItemRefazer);
            this.ribbonPageGroupEdicao.ItemLinks.Add(this.barButtonItemCopiarObjetos);
            this.ribbonPageGroupEdicao.ItemLinks.Add(this.barButtonItemCentralizarVertical);
            this.ribbonPageGroupEdicao.ItemLinks.Add(this.barButtonItemDesfazer);
            this.ribbonPageGroupEdicao.ItemLinks.Add(this.barButtonItemColarObjetos);
            this.ribbonPageGroupEdicao.ItemLinks.Add(this.barButtonItemExcluirObjetos);
            this.ribbonPageGroupEdicao.ItemLinks.Add(this.barButtonItemLimparTela);
            this.ribbonPageGroupEdicao.Name = "ribbonPageGroupEdicao";
            this.ribbonPageGroupEdicao.ShowCaptionButton = false;
            this.ribbonPageGroupEdicao.Text = "Edição";
            // 
            // ribbonPageGroupEdicaoTexto
            // 
            this.ribbonPageGroupEdicaoTexto.ItemLinks.Add(this.barButtonItemDiminuirEspacamento);
            this.ribbonPageGroupEdicaoTexto.ItemLinks.Add(this.barButtonItemAumentarEspacamento);
            this.ribbonPageGroupEdicaoTexto.ItemLinks.Add(this.barEditItemFonte);
            this.ribbonPageGroupEdicaoTexto.Name = "ribbonPageGroupEdicaoTexto";
            this.ribbonPageGroupEdicaoTexto.ShowCaptionButton = false;
            this.ribbonPageGroupEdicaoTexto.Text = "Texto";
            // 
            // ribbonPageGroupEdicaoDesenho
            // 
            this.ribbonPageGroupEdicaoDesenho.ItemLinks.Add(this.barCheckItemDesenhoLivre);
            this.ribbonPageGroupEdicaoDesenho.ItemLinks.Add(this.barCheckItemDesenhoApagar);
            this.ribbonPageGroupEdicaoDesenho.ItemLinks.Add(this.barCheckItemDesenhoLinha);
            this.ribbonPageGroupEdicaoDesenho.ItemLinks.Add(this.barCheckItemDesenhoRetangulo);
            this.ribbonPageGroupEdicaoDesenho.ItemLinks.Add(this.barCheckItemDesenhoCirculo);
            this.ribbonPageGroupEdicaoDesenho.Name = "ribbonPageGroupEdicaoDesenho";
            this.ribbonPageGroupEdicaoDesenho.ShowCaptionButton = false;
            this.ribbonPageGroupEdicaoDesenho.Text = "Desenho";
            // 
            // ribbonPageGroupAnimacao
            // 
            this.ribbonPageGroupAnimacao.ItemLinks.Add(this.barEditItemAnimacao);
            this.ribbonPageGroupAnimacao.ItemLinks.Add(this.barEditItemAnimacaoVelocidade);
            this.ribbonPageGroupAnimacao.Name = "ribbonPageGroupAnimacao";
            this.ribbonPageGroupAnimacao.ShowCaptionButton = false;
            this.ribbonPageGroupAnimacao.Text = "Animação";
            // 
            // cmbPainel
            // 
            this.cmbPainel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cmbPainel.Appearance.Options.UseFont = true;
            this.cmbPainel.AutoHeight = false;
            this.cmbPainel.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbPainel.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("NmLocalizacao", 30, "NmLocalizacao")});
            this.cmbPainel.DisplayMember = "NmLocalizacao";
            this.cmbPainel.DropDownRows = 4;
            this.cmbPainel.HideSelection = false;
            this.cmbPainel.HotTrackItems = false;
            this.cmbPainel.Name = "cmbPainel";
            this.cmbPainel.NullText = "";
            this.cmbPainel.PopupWidth = 90;
            this.cmbPainel.ShowFooter = false;
            this.cmbPainel.ShowHeader = false;
            this.cmbPainel.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cmbPainel.ValueMember = "IdConfiguracao";
            // 
            // txtPrefixo
            // 
            this.txtPrefixo.AutoHeight = false;
            this.txtPrefixo.MaxLength = 3;
            this.txtPrefixo.Name = "txtPrefixo";
            this.txtPrefixo.ReadOnly = true;
            // 
            // txtCorPainel
            // 
            this.txtCorPainel.AutoHeight = false;
            this.txtCorPainel.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtCorPainel.Name = "txtCorPainel";
            // 
            // txtScroll
            // 
            this.txtScroll.AutoHeight = false;
            this.txtScroll.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtScroll.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.txtScroll.MaxValue = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.txtScroll.Name = "txtScroll";
            this.txtScroll.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // txtCorFonte
            // 
            this.txtCorFonte.AutoHeight = false;
            this.txtCorFonte.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtCorFonte.Name = "txtCorFonte";
            // 
            // txtCorPrefixo
            // 
            this.txtCorPrefixo.AutoHeight = false;
            this.txtCorPrefixo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtCorPrefixo.CustomColors = new System.Drawing.Color[] {
        System.Drawing.Color.White,
        System.Drawing.Color.Blue,
        System.Drawing.Color.GreenYellow,
        System.Drawing.Color.YellowGreen,
        System.Drawing.Color.Red,
        System.Drawing.Color.Empty,
        System.Drawing.Color.Empty,
        System.Drawing.Color.Empty,
        System.Drawing.Color.Empty,
        System.Drawing.Color.Empty,
        System.Drawing.Color.Empty,
        System.Drawing.Color.Empty,
        System.Drawing.Color.Empty,
        System.Drawing.Color.Empty,
        System.Drawing.Color.Empty,
        System.Drawing.Color.Empty};
            this.txtCorPrefixo.MaxLength = 5;
            this.txtCorPrefixo.Name = "txtCorPrefixo";
            this.txtCorPrefixo.ShowColorDialog = false;
            this.txtCorPrefixo.ShowCustomColors = false;
            this.txtCorPrefixo.ShowSystemColors = false;
            this.txtCorPrefixo.ShowWebColors = false;
            // 
            // cmbModoTela
            // 
            this.cmbModoTela.AutoHeight = false;
            this.cmbModoTela.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbModoTela.Items.AddRange(new object[] {
            "Ida",
            "Volta"});
            this.cmbModoTela.Name = "cmbModoTela";
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            // 
            // chkBoxSelecaoMultipla
            // 
            this.chkBoxSelecaoMultipla.Name = "chkBoxSelecaoMultipla";
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.AutoHeight = false;
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // txtNumeroPrefixo
            // 
            this.txtNumeroPrefixo.AutoHeight = false;
            this.txtNumeroPrefixo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtNumeroPrefixo.Name = "txtNumeroPrefixo";
            // 
            // cmbCorPrefixo
            // 
            this.cmbCorPrefixo.AutoHeight = false;
            this.cmbCorPrefixo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbCorPrefixo.DropDownRows = 5;
            this.cmbCorPrefixo.Items.AddRange(new object[] {
            "Amarelo",
            "Azul",
            "Branco",
            "Verde",
            "Vermelho"});
            this.cmbCorPrefixo.Name = "cmbCorPrefixo";
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // barManagerPainel
            // 
            this.barManagerPainel.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barraPainel,
            this.barraForm});
            this.barManagerPainel.DockControls.Add(this.barDockControlTop);
            this.barManagerPainel.DockControls.Add(this.barDockControlBottom);
            this.barManagerPainel.DockControls.Add(this.barDockControlLeft);
            this.barManagerPainel.DockControls.Add(this.barDockControlRight);
            this.barManagerPainel.DockControls.Add(this.standaloneBarDockPainel);
            this.barManagerPainel.Form = this;
            this.barManagerPainel.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barStaticItemEdicaoLinha,
            this.barStaticItem2,
            this.barStaticItemEdicaoColuna,
            this.barButtonItemSimulacao,
            this.barStaticItemMemoria,
            this.barEditItemBarraMemoria});
            this.barManagerPainel.MaxItemId = 8;
            this.barManagerPainel.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit2,
            this.progressBarMemoria});
            this.barManagerPainel.StatusBar = this.barraForm;
            // 
            // barraPainel
            // 
            this.barraPainel.BarName = "barraPainel";
            this.barraPainel.DockCol = 0;
            this.barraPainel.DockRow = 0;
            this.barraPainel.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.barraPainel.FloatLocation = new System.Drawing.Point(109, 441);
            this.barraPainel.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSimulacao),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemEdicaoLinha),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemEdicaoColuna)});
            this.barraPainel.OptionsBar.AllowQuickCustomization = false;
            this.barraPainel.OptionsBar.DrawDragBorder = false;
            this.barraPainel.OptionsBar.RotateWhenVertical = false;
            this.barraPainel.OptionsBar.UseWholeRow = true;
            this.barraPainel.StandaloneBarDockControl = this.standaloneBarDockPainel;
            this.barraPainel.Text = "Tools";
            // 
            // barButtonItemSimulacao
            // 
            this.barButtonItemSimulacao.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barButtonItemSimulacao.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.World);
            this.barButtonItemSimulacao.Appearance.Options.UseFont = true;
            this.barButtonItemSimulacao.Border = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.barButtonItemSimulacao.Caption = "Simulação";
            this.barButtonItemSimulacao.Id = 4;
            this.barButtonItemSimulacao.Name = "barButtonItemSimulacao";
            this.barButtonItemSimulacao.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSimulacao_ItemClick);
            // 
            // barStaticItemEdicaoLinha
            // 
            this.barStaticItemEdicaoLinha.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.barStaticItemEdicaoLinha.Caption = "barStaticItemEdicaoLinha";
            this.barStaticItemEdicaoLinha.Id = 0;
            this.barStaticItemEdicaoLinha.Name = "barStaticItemEdicaoLinha";
            this.barStaticItemEdicaoLinha.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barStaticItemEdicaoColuna
            // 
            this.barStaticItemEdicaoColuna.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.barStaticItemEdicaoColuna.Caption = "barStaticItemEdicaoColuna";
            this.barStaticItemEdicaoColuna.Id = 3;
            this.barStaticItemEdicaoColuna.Name = "barStaticItemEdicaoColuna";
            this.barStaticItemEdicaoColuna.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // standaloneBarDockPainel
            // 
            this.standaloneBarDockPainel.AutoSize = true;
            this.standaloneBarDockPainel.CausesValidation = false;
            this.standaloneBarDockPainel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.standaloneBarDockPainel.Location = new System.Drawing.Point(2, 139);
            this.standaloneBarDockPainel.Name = "standaloneBarDockPainel";
            this.standaloneBarDockPainel.Size = new System.Drawing.Size(965, 32);
            this.standaloneBarDockPainel.Text = "standaloneBarDockControl1";
            // 
            // barraForm
            // 
            this.barraForm.BarName = "barraForm";
            this.barraForm.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.barraForm.DockCol = 0;
            this.barraForm.DockRow = 0;
            this.barraForm.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.barraForm.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemMemoria),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditItemBarraMemoria)});
            this.barraForm.OptionsBar.AllowQuickCustomization = false;
            this.barraForm.OptionsBar.DrawDragBorder = false;
            this.barraForm.OptionsBar.UseWholeRow = true;
            this.barraForm.Text = "barraForm";
            // 
            // barStaticItemMemoria
            // 
            this.barStaticItemMemoria.Caption = "Utilização memória:";
            this.barStaticItemMemoria.Id = 5;
            this.barStaticItemMemoria.Name = "barStaticItemMemoria";
            this.barStaticItemMemoria.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barEditItemBarraMemoria
            // 
            this.barEditItemBarraMemoria.Edit = this.progressBarMemoria;
            this.barEditItemBarraMemoria.Id = 7;
            this.barEditItemBarraMemoria.Name = "barEditItemBarraMemoria";
            this.barEditItemBarraMemoria.Width = 80;
            // 
            // progressBarMemoria
            // 
            this.progressBarMemoria.Name = "progressBarMemoria";
            this.progressBarMemoria.ShowTitle = true;
            this.progressBarMemoria.Step = 1;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(969, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 732);
            this.barDockControlBottom.Size = new System.Drawing.Size(969, 26);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 732);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(969, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 732);
            // 
            // barStaticItem2
            // 
            this.barStaticItem2.Caption = "barStaticItem2";
            this.barStaticItem2.Id = 1;
            this.barStaticItem2.Name = "barStaticItem2";
            this.barStaticItem2.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // lblVolta
            // 
            this.lblVolta.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblVolta.Location = new System.Drawing.Point(708, 329);
            this.lblVolta.Name = "lblVolta";
            this.lblVolta.Size = new System.Drawing.Size(32, 13);
            this.lblVolta.TabIndex = 11;
            this.lblVolta.Text = "Volta:";
            // 
            // lblIda
            // 
            this.lblIda.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblIda.Location = new System.Drawing.Point(228, 329);
            this.lblIda.Name = "lblIda";
            this.lblIda.Size = new System.Drawing.Size(22, 13);
            this.lblIda.TabIndex = 9;
            this.lblIda.Text = "Ida:";
            // 
            // pnlVisualizacao
            // 
            this.pnlVisualizacao.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlVisualizacao.Appearance.Options.UseBackColor = true;
            this.pnlVisualizacao.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlVisualizacao.Location = new System.Drawing.Point(14, 342);
            this.pnlVisualizacao.Name = "pnlVisualizacao";
            this.pnlVisualizacao.Size = new System.Drawing.Size(940, 392);
            this.pnlVisualizacao.TabIndex = 8;
            // 
            // pnlEdicao
            // 
            this.pnlEdicao.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlEdicao.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.pnlEdicao.Controls.Add(this.pictureBoxSetarPrefixo);
            this.pnlEdicao.Controls.Add(this.scrollPainel);
            this.pnlEdicao.Controls.Add(this.standaloneBarDockPainel);
            this.pnlEdicao.Controls.Add(this.pnlPainel);
            this.pnlEdicao.Location = new System.Drawing.Point(0, 6);
            this.pnlEdicao.Name = "pnlEdicao";
            this.pnlEdicao.Size = new System.Drawing.Size(969, 173);
            this.pnlEdicao.TabIndex = 1;
            // 
            // pictureBoxSetarPrefixo
            // 
            this.pictureBoxSetarPrefixo.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxSetarPrefixo.Image")));
            this.pictureBoxSetarPrefixo.Location = new System.Drawing.Point(255, 113);
            this.pictureBoxSetarPrefixo.Name = "pictureBoxSetarPrefixo";
            this.pictureBoxSetarPrefixo.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxSetarPrefixo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxSetarPrefixo.TabIndex = 4;
            this.pictureBoxSetarPrefixo.TabStop = false;
            this.pictureBoxSetarPrefixo.Visible = false;
            // 
            // scrollPainel
            // 
            this.scrollPainel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.scrollPainel.Location = new System.Drawing.Point(2, 123);
            this.scrollPainel.Name = "scrollPainel";
            this.scrollPainel.Size = new System.Drawing.Size(965, 16);
            this.scrollPainel.TabIndex = 1;
            // 
            // pnlPainel
            // 
            this.pnlPainel.BackColor = System.Drawing.Color.Black;
            this.pnlPainel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlPainel.Location = new System.Drawing.Point(255, 13);
            this.pnlPainel.Name = "pnlPainel";
            this.pnlPainel.Size = new System.Drawing.Size(450, 100);
            this.pnlPainel.TabIndex = 0;
            this.pnlPainel.Click += new System.EventHandler(this.pnlPainel_Click);
            this.pnlPainel.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlPainel_Paint);
            this.pnlPainel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlPainel_MouseDown);
            this.pnlPainel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlPainel_MouseMove);
            this.pnlPainel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlPainel_MouseUp);
            this.pnlPainel.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.pnlPainel_PreviewKeyDown);
            // 
            // clientPanel
            // 
            this.clientPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.clientPanel.Controls.Add(this.pnlEdicao);
            this.clientPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clientPanel.Location = new System.Drawing.Point(0, 145);
            this.clientPanel.Name = "clientPanel";
            this.clientPanel.Size = new System.Drawing.Size(969, 587);
            this.clientPanel.TabIndex = 2;
            // 
            // pnlIda
            // 
            this.pnlIda.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlIda.Controls.Add(this.pictureBoxSetaSelecionadoIda);
            this.pnlIda.Controls.Add(this.pnl00);
            this.pnlIda.Controls.Add(this.pnl01);
            this.pnlIda.Controls.Add(this.pnl09);
            this.pnlIda.Controls.Add(this.pnl02);
            this.pnlIda.Controls.Add(this.pnl08);
            this.pnlIda.Controls.Add(this.pnl03);
            this.pnlIda.Controls.Add(this.pnl07);
            this.pnlIda.Controls.Add(this.pnl04);
            this.pnlIda.Controls.Add(this.pnl06);
            this.pnlIda.Controls.Add(this.pnl05);
            this.pnlIda.Location = new System.Drawing.Point(14, 342);
            this.pnlIda.Name = "pnlIda";
            this.pnlIda.Size = new System.Drawing.Size(470, 392);
            this.pnlIda.TabIndex = 19;
            this.pnlIda.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlIda_Paint);
            // 
            // pictureBoxSetaSelecionadoIda
            // 
            this.pictureBoxSetaSelecionadoIda.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxSetaSelecionadoIda.Image")));
            this.pictureBoxSetaSelecionadoIda.Location = new System.Drawing.Point(344, 35);
            this.pictureBoxSetaSelecionadoIda.Name = "pictureBoxSetaSelecionadoIda";
            this.pictureBoxSetaSelecionadoIda.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxSetaSelecionadoIda.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxSetaSelecionadoIda.TabIndex = 3;
            this.pictureBoxSetaSelecionadoIda.TabStop = false;
            this.pictureBoxSetaSelecionadoIda.Visible = false;
            // 
            // pnl00
            // 
            this.pnl00.Location = new System.Drawing.Point(94, 29);
            this.pnl00.Name = "pnl00";
            this.pnl00.Size = new System.Drawing.Size(244, 30);
            this.pnl00.TabIndex = 0;
            this.pnl00.Visible = false;
            this.pnl00.Click += new System.EventHandler(this.pnl_Click);
            // 
            // pnl01
            // 
            this.pnl01.Location = new System.Drawing.Point(94, 65);
            this.pnl01.Name = "pnl01";
            this.pnl01.Size = new System.Drawing.Size(244, 30);
            this.pnl01.TabIndex = 1;
            this.pnl01.Visible = false;
            this.pnl01.Click += new System.EventHandler(this.pnl_Click);
            // 
            // pnl09
            // 
            this.pnl09.Location = new System.Drawing.Point(94, 353);
            this.pnl09.Name = "pnl09";
            this.pnl09.Size = new System.Drawing.Size(244, 30);
            this.pnl09.TabIndex = 2;
            this.pnl09.Visible = false;
            this.pnl09.Click += new System.EventHandler(this.pnl_Click);
            // 
            // pnl02
            // 
            this.pnl02.Location = new System.Drawing.Point(94, 101);
            this.pnl02.Name = "pnl02";
            this.pnl02.Size = new System.Drawing.Size(244, 30);
            this.pnl02.TabIndex = 2;
            this.pnl02.Visible = false;
            this.pnl02.Click += new System.EventHandler(this.pnl_Click);
            // 
            // pnl08
            // 
            this.pnl08.Location = new System.Drawing.Point(94, 317);
            this.pnl08.Name = "pnl08";
            this.pnl08.Size = new System.Drawing.Size(244, 30);
            this.pnl08.TabIndex = 2;
            this.pnl08.Visible = false;
            this.pnl08.Click += new System.EventHandler(this.pnl_Click);
            // 
            // pnl03
            // 
            this.pnl03.Location = new System.Drawing.Point(94, 137);
            this.pnl03.Name = "pnl03";
            this.pnl03.Size = new System.Drawing.Size(244, 30);
            this.pnl03.TabIndex = 2;
            this.pnl03.Visible = false;
            this.pnl03.Click += new System.EventHandler(this.pnl_Click);
            // 
            // pnl07
            // 
            this.pnl07.Location = new System.Drawing.Point(94, 281);
            this.pnl07.Name = "pnl07";
            this.pnl07.Size = new System.Drawing.Size(244, 30);
            this.pnl07.TabIndex = 2;
            this.pnl07.Visible = false;
            this.pnl07.Click += new System.EventHandler(this.pnl_Click);
            // 
            // pnl04
            // 
            this.pnl04.Location = new System.Drawing.Point(94, 173);
            this.pnl04.Name = "pnl04";
            this.pnl04.Size = new System.Drawing.Size(244, 30);
            this.pnl04.TabIndex = 2;
            this.pnl04.Visible = false;
            this.pnl04.Click += new System.EventHandler(this.pnl_Click);
            // 
            // pnl06
            // 
            this.pnl06.Location = new System.Drawing.Point(94, 245);
            this.pnl06.Name = "pnl06";
            this.pnl06.Size = new System.Drawing.Size(244, 30);
            this.pnl06.TabIndex = 2;
            this.pnl06.Visible = false;
            this.pnl06.Click += new System.EventHandler(this.pnl_Click);
            // 
            // pnl05
            // 
            this.pnl05.Location = new System.Drawing.Point(94, 209);
            this.pnl05.Name = "pnl05";
            this.pnl05.Size = new System.Drawing.Size(244, 30);
            this.pnl05.TabIndex = 2;
            this.pnl05.Visible = false;
            this.pnl05.Click += new System.EventHandler(this.pnl_Click);
            // 
            // pnlVolta
            // 
            this.pnlVolta.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlVolta.Controls.Add(this.pictureBoxSetaSelecionadoVolta);
            this.pnlVolta.Controls.Add(this.pnl10);
            this.pnlVolta.Controls.Add(this.pnl19);
            this.pnlVolta.Controls.Add(this.pnl11);
            this.pnlVolta.Controls.Add(this.pnl18);
            this.pnlVolta.Controls.Add(this.pnl12);
            this.pnlVolta.Controls.Add(this.pnl17);
            this.pnlVolta.Controls.Add(this.pnl13);
            this.pnlVolta.Controls.Add(this.pnl16);
            this.pnlVolta.Controls.Add(this.pnl14);
            this.pnlVolta.Controls.Add(this.pnl15);
            this.pnlVolta.Location = new System.Drawing.Point(483, 342);
            this.pnlVolta.Name = "pnlVolta";
            this.pnlVolta.Size = new System.Drawing.Size(471, 392);
            this.pnlVolta.TabIndex = 18;
            this.pnlVolta.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlVolta_Paint);
            // 
            // pictureBoxSetaSelecionadoVolta
            // 
            this.pictureBoxSetaSelecionadoVolta.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxSetaSelecionadoVolta.Image")));
            this.pictureBoxSetaSelecionadoVolta.Location = new System.Drawing.Point(360, 35);
            this.pictureBoxSetaSelecionadoVolta.Name = "pictureBoxSetaSelecionadoVolta";
            this.pictureBoxSetaSelecionadoVolta.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxSetaSelecionadoVolta.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxSetaSelecionadoVolta.TabIndex = 4;
            this.pictureBoxSetaSelecionadoVolta.TabStop = false;
            this.pictureBoxSetaSelecionadoVolta.Visible = false;
            // 
            // pnl10
            // 
            this.pnl10.Location = new System.Drawing.Point(110, 29);
            this.pnl10.Name = "pnl10";
            this.pnl10.Size = new System.Drawing.Size(244, 30);
            this.pnl10.TabIndex = 3;
            this.pnl10.Visible = false;
            this.pnl10.Click += new System.EventHandler(this.pnl_Click);
            // 
            // pnl19
            // 
            this.pnl19.Location = new System.Drawing.Point(110, 353);
            this.pnl19.Name = "pnl19";
            this.pnl19.Size = new System.Drawing.Size(244, 30);
            this.pnl19.TabIndex = 3;
            this.pnl19.Visible = false;
            this.pnl19.Click += new System.EventHandler(this.pnl_Click);
            // 
            // pnl11
            // 
            this.pnl11.Location = new System.Drawing.Point(110, 65);
            this.pnl11.Name = "pnl11";
            this.pnl11.Size = new System.Drawing.Size(244, 30);
            this.pnl11.TabIndex = 3;
            this.pnl11.Visible = false;
            this.pnl11.Click += new System.EventHandler(this.pnl_Click);
            // 
            // pnl18
            // 
            this.pnl18.Location = new System.Drawing.Point(110, 317);
            this.pnl18.Name = "pnl18";
            this.pnl18.Size = new System.Drawing.Size(244, 30);
            this.pnl18.TabIndex = 3;
            this.pnl18.Visible = false;
            this.pnl18.Click += new System.EventHandler(this.pnl_Click);
            // 
            // pnl12
            // 
            this.pnl12.Location = new System.Drawing.Point(110, 101);
            this.pnl12.Name = "pnl12";
            this.pnl12.Size = new System.Drawing.Size(244, 30);
            this.pnl12.TabIndex = 3;
            this.pnl12.Visible = false;
            this.pnl12.Click += new System.EventHandler(this.pnl_Click);
            // 
            // pnl17
            // 
            this.pnl17.Location = new System.Drawing.Point(110, 281);
            this.pnl17.Name = "pnl17";
            this.pnl17.Size = new System.Drawing.Size(244, 30);
            this.pnl17.TabIndex = 3;
            this.pnl17.Visible = false;
            this.pnl17.Click += new System.EventHandler(this.pnl_Click);
            // 
            // pnl13
            // 
            this.pnl13.Location = new System.Drawing.Point(110, 137);
            this.pnl13.Name = "pnl13";
            this.pnl13.Size = new System.Drawing.Size(244, 30);
            this.pnl13.TabIndex = 3;
            this.pnl13.Visible = false;
            this.pnl13.Click += new System.EventHandler(this.pnl_Click);
            // 
            // pnl16
            // 
            this.pnl16.Location = new System.Drawing.Point(110, 245);
            this.pnl16.Name = "pnl16";
            this.pnl16.Size = new System.Drawing.Size(244, 30);
            this.pnl16.TabIndex = 3;
            this.pnl16.Visible = false;
            this.pnl16.Click += new System.EventHandler(this.pnl_Click);
            // 
            // pnl14
            // 
            this.pnl14.Location = new System.Drawing.Point(110, 173);
            this.pnl14.Name = "pnl14";
            this.pnl14.Size = new System.Drawing.Size(244, 30);
            this.pnl14.TabIndex = 3;
            this.pnl14.Visible = false;
            this.pnl14.Click += new System.EventHandler(this.pnl_Click);
            // 
            // pnl15
            // 
            this.pnl15.Location = new System.Drawing.Point(110, 209);
            this.pnl15.Name = "pnl15";
            this.pnl15.Size = new System.Drawing.Size(244, 30);
            this.pnl15.TabIndex = 3;
            this.pnl15.Visible = false;
            this.pnl15.Click += new System.EventHandler(this.pnl_Click);
            // 
            // pcbSetaCima
            // 
            this.pcbSetaCima.Image = ((System.Drawing.Image)(resources.GetObject("pcbSetaCima.Image")));
            this.pcbSetaCima.Location = new System.Drawing.Point(446, 495);
            this.pcbSetaCima.Name = "pcbSetaCima";
            this.pcbSetaCima.Size = new System.Drawing.Size(38, 43);
            this.pcbSetaCima.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pcbSetaCima.TabIndex = 22;
            this.pcbSetaCima.TabStop = false;
            this.pcbSetaCima.Click += new System.EventHandler(this.pcbSetaCima_Click);
            // 
            // pcbSetaBaixo
            // 
            this.pcbSetaBaixo.Image = ((System.Drawing.Image)(resources.GetObject("pcbSetaBaixo.Image")));
            this.pcbSetaBaixo.Location = new System.Drawing.Point(446, 539);
            this.pcbSetaBaixo.Name = "pcbSetaBaixo";
            this.pcbSetaBaixo.Size = new System.Drawing.Size(38, 43);
            this.pcbSetaBaixo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pcbSetaBaixo.TabIndex = 23;
            this.pcbSetaBaixo.TabStop = false;
            this.pcbSetaBaixo.Click += new System.EventHandler(this.pcbSetaBaixo_Click);
            // 
            // FrmMostrador
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(969, 758);
            this.Controls.Add(this.pcbSetaCima);
            this.Controls.Add(this.pcbSetaBaixo);
            this.Controls.Add(this.pnlIda);
            this.Controls.Add(this.pnlVolta);
            this.Controls.Add(this.lblVolta);
            this.Controls.Add(this.lblIda);
            this.Controls.Add(this.pnlVisualizacao);
            this.Controls.Add(this.clientPanel);
            this.Controls.Add(this.ribbonEdicao);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMostrador";
            this.Ribbon = this.ribbonEdicao;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edição de Mensagens";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMostrador_FormClosing);
            this.Load += new System.EventHandler(this.FrmMostrador_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmMostrador_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonEdicao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTempoTela)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroTela)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFonte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAnimacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAnimacaoVelocidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPainel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrefixo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCorPainel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScroll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCorFonte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCorPrefixo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbModoTela)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBoxSelecaoMultipla)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroPrefixo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCorPrefixo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPainel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarMemoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlVisualizacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlEdicao)).EndInit();
            this.pnlEdicao.ResumeLayout(false);
            this.pnlEdicao.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSetarPrefixo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientPanel)).EndInit();
            this.clientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlIda)).EndInit();
            this.pnlIda.ResumeLayout(false);
            this.pnlIda.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSetaSelecionadoIda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlVolta)).EndInit();
            this.pnlVolta.ResumeLayout(false);
            this.pnlVolta.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSetaSelecionadoVolta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbSetaCima)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbSetaBaixo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
