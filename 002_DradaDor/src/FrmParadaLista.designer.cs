using Solrora.Brirobex.DTL;
using DradaDor.Properties;
namespace DradaDor
{
    partial class FrmParadaLista : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraBars.Bar barraTitulo;

        private DevExpress.XtraBars.Bar barraPainel;
        private DevExpress.XtraBars.BarStaticItem barStaticItemPainel;

        private DevExpress.XtraBars.Bar barHeaderPainel;
        private DevExpress.XtraBars.Bar barHeaderRoteiro;
        private DevExpress.XtraBars.Bar barraProjeto;
        private DevExpress.XtraBars.Bar barHeaderProjeto;
        private DevExpress.XtraBars.Bar barraRoteiro;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControlRoteiro;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControlProjeto;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControlPainel;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarManager barManagerParadas;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemTitulo;
        private DevExpress.XtraBars.BarStaticItem barStaticItemTitulo;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private DevExpress.XtraBars.Bar bar5;
        private DevExpress.XtraBars.BarButtonItem barButtonItemRelatorio;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl2;
        private DevExpress.XtraBars.Bar bar6;
        private DevExpress.XtraBars.BarButtonItem barButtonParadaIncluir;
        private DevExpress.XtraBars.BarButtonItem barButtonParadaEditar;
        private DevExpress.XtraBars.BarButtonItem barButtonParadaExcluir;
        private DevExpress.XtraBars.BarButtonItem barButtonParadaDadosGPS;
        private DevExpress.XtraBars.Bar bar7;
        private DevExpress.XtraBars.BarStaticItem barStaticItemProjeto;
        private DevExpress.XtraBars.BarStaticItem barStaticItemTituloRoteiro;
        private DevExpress.XtraBars.Bar bar9;
        private DevExpress.XtraBars.BarStaticItem barStaticItemParada;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarStaticItem barStaticItemRoteiro;
        private DevExpress.XtraBars.BarButtonItem barButtonParadaVisualizarMapa;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl4;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl5;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl6;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControlProjeto;
        private DevExpress.XtraGrid.GridControl gcProjeto;
        private DevExpress.XtraGrid.Views.Grid.GridView gvProjeto;
        private DevExpress.XtraGrid.Columns.GridColumn idProjeto;
        private DevExpress.XtraGrid.Columns.GridColumn nmProjeto;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControlRoteiro;
        private DevExpress.XtraGrid.GridControl gcRoteiro;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRoteiro;
        private DevExpress.XtraGrid.Columns.GridColumn idRoteiro;
        private DevExpress.XtraGrid.Columns.GridColumn nmRoteiro;
        private DevExpress.XtraGrid.Columns.GridColumn fgModo;
        private DevExpress.XtraGrid.GridControl gcParada;
        private DevExpress.XtraGrid.Views.Grid.GridView gvParada;
        private DevExpress.XtraGrid.Columns.GridColumn idParada;
        private DevExpress.XtraGrid.Columns.GridColumn roteiro;
        private DevExpress.XtraGrid.Columns.GridColumn nrOrdem;
        private DevExpress.XtraGrid.Columns.GridColumn dsMensagem;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar progressBarMemoria;
        private DevExpress.XtraGrid.Columns.GridColumn vlArquivoAudio;

        private DevExpress.XtraBars.Bar bar4;
        private DevExpress.XtraBars.Bar bar10;
        private DevExpress.SolriNex.Core.Action action1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItem1;
        private DevExpress.XtraBars.Bar bar8;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.Bar bar11;
        private DevExpress.XtraBars.BarStaticItem barStaticItemRoteiros;

        public ItProjetoLista ListaProjetos { get; set; }
        public ItRoteiroLista ListaRoteiros { get; set; }
        public ItParadaLista ListaParadas { get; set; }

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmParadaLista));
            this.barraTitulo = new DevExpress.XtraBars.Bar();
            this.barraPainel = new DevExpress.XtraBars.Bar();
            this.barStaticItemPainel = new DevExpress.XtraBars.BarStaticItem();
            this.barHeaderPainel = new DevExpress.XtraBars.Bar();
            this.barHeaderRoteiro = new DevExpress.XtraBars.Bar();
            this.barraProjeto = new DevExpress.XtraBars.Bar();
            this.barHeaderProjeto = new DevExpress.XtraBars.Bar();
            this.barraRoteiro = new DevExpress.XtraBars.Bar();
            this.standaloneBarDockControlProjeto = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.standaloneBarDockControlRoteiro = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.standaloneBarDockControlPainel = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barManagerParadas = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barButtonItemTitulo = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItemTitulo = new DevExpress.XtraBars.BarStaticItem();
            this.bar5 = new DevExpress.XtraBars.Bar();
            this.barButtonItemRelatorio = new DevExpress.XtraBars.BarButtonItem();
            this.bar6 = new DevExpress.XtraBars.Bar();
            this.barButtonParadaIncluir = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonParadaEditar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonParadaExcluir = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonParadaDadosGPS = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonParadaVisualizarMapa = new DevExpress.XtraBars.BarButtonItem();
            this.bar7 = new DevExpress.XtraBars.Bar();
            this.barStaticItemProjeto = new DevExpress.XtraBars.BarStaticItem();
            this.bar9 = new DevExpress.XtraBars.Bar();
            this.barStaticItemParada = new DevExpress.XtraBars.BarStaticItem();
            this.bar8 = new DevExpress.XtraBars.Bar();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.bar11 = new DevExpress.XtraBars.Bar();
            this.barStaticItemRoteiros = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.standaloneBarDockControl2 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.standaloneBarDockControl4 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.standaloneBarDockControl5 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.standaloneBarDockControl6 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barStaticItemRoteiro = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItemTituloRoteiro = new DevExpress.XtraBars.BarStaticItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barLargeButtonItem1 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.splitContainerControlProjeto = new DevExpress.XtraEditors.SplitContainerControl();
            this.gcProjeto = new DevExpress.XtraGrid.GridControl();
            this.gvProjeto = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.idProjeto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nmProjeto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.splitContainerControlRoteiro = new DevExpress.XtraEditors.SplitContainerControl();
            this.gcRoteiro = new DevExpress.XtraGrid.GridControl();
            this.gvRoteiro = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.idRoteiro = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nmRoteiro = new DevExpress.XtraGrid.Columns.GridColumn();
            this.fgModo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcParada = new DevExpress.XtraGrid.GridControl();
            this.gvParada = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.idParada = new DevExpress.XtraGrid.Columns.GridColumn();
            this.roteiro = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nrOrdem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dsMensagem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.vlArquivoAudio = new DevExpress.XtraGrid.Columns.GridColumn();
            this.progressBarMemoria = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.bar4 = new DevExpress.XtraBars.Bar();
            this.bar10 = new DevExpress.XtraBars.Bar();
            this.action1 = new DevExpress.SolriNex.Core.Action(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManagerParadas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlProjeto)).BeginInit();
            this.splitContainerControlProjeto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcProjeto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProjeto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlRoteiro)).BeginInit();
            this.splitContainerControlRoteiro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcRoteiro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRoteiro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcParada)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvParada)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarMemoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.action1)).BeginInit();
            this.SuspendLayout();
            // 
            // barraTitulo
            // 
            this.barraTitulo.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.barraTitulo.Appearance.Options.UseFont = true;
            this.barraTitulo.BarName = "barraTitulo";
            this.barraTitulo.DockCol = 0;
            this.barraTitulo.DockRow = 0;
            this.barraTitulo.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barraTitulo.OptionsBar.AllowQuickCustomization = false;
            this.barraTitulo.OptionsBar.DrawDragBorder = false;
            this.barraTitulo.OptionsBar.RotateWhenVertical = false;
            this.barraTitulo.OptionsBar.UseWholeRow = true;
            this.barraTitulo.Text = "barraTitulo";
            // 
            // barraPainel
            // 
            this.barraPainel.BarName = "barraPainel";
            this.barraPainel.DockCol = 0;
            this.barraPainel.DockRow = 0;
            this.barraPainel.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.barraPainel.OptionsBar.AllowQuickCustomization = false;
            this.barraPainel.OptionsBar.DrawDragBorder = false;
            this.barraPainel.OptionsBar.UseWholeRow = true;
            this.barraPainel.Text = "barraPainel";
            // 
            // barStaticItemPainel
            // 
            this.barStaticItemPainel.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.World);
            this.barStaticItemPainel.Appearance.Options.UseFont = true;
            this.barStaticItemPainel.Caption = "Painel";
            this.barStaticItemPainel.Id = 16;
            this.barStaticItemPainel.Name = "barStaticItemPainel";
            this.barStaticItemPainel.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barHeaderPainel
            // 
            this.barHeaderPainel.BarName = "barHeaderPainel";
            this.barHeaderPainel.DockCol = 0;
            this.barHeaderPainel.DockRow = 1;
            this.barHeaderPainel.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.barHeaderPainel.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemPainel)});
            this.barHeaderPainel.OptionsBar.AllowQuickCustomization = false;
            this.barHeaderPainel.OptionsBar.DrawDragBorder = false;
            this.barHeaderPainel.OptionsBar.UseWholeRow = true;
            this.barHeaderPainel.Text = "barHeaderPainel";
            // 
            // barHeaderRoteiro
            // 
            this.barHeaderRoteiro.BarName = "barHeaderRoteiro";
            this.barHeaderRoteiro.DockCol = 0;
            this.barHeaderRoteiro.DockRow = 1;
            this.barHeaderRoteiro.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.barHeaderRoteiro.OptionsBar.AllowQuickCustomization = false;
            this.barHeaderRoteiro.OptionsBar.DrawDragBorder = false;
            this.barHeaderRoteiro.OptionsBar.UseWholeRow = true;
            this.barHeaderRoteiro.Text = "barHeaderRoteiro";
            // 
            // barraProjeto
            // 
            this.barraProjeto.BarName = "barraProjeto";
            this.barraProjeto.DockCol = 0;
            this.barraProjeto.DockRow = 0;
            this.barraProjeto.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.barraProjeto.FloatLocation = new System.Drawing.Point(88, 233);
            this.barraProjeto.OptionsBar.AllowQuickCustomization = false;
            this.barraProjeto.OptionsBar.DrawDragBorder = false;
            this.barraProjeto.OptionsBar.RotateWhenVertical = false;
            this.barraProjeto.OptionsBar.UseWholeRow = true;
            this.barraProjeto.Text = "barraProjeto";
            // 
            // barHeaderProjeto
            // 
            this.barHeaderProjeto.BarName = "barHeaderProjeto";
            this.barHeaderProjeto.DockCol = 0;
            this.barHeaderProjeto.DockRow = 1;
            this.barHeaderProjeto.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.barHeaderProjeto.FloatLocation = new System.Drawing.Point(66, 244);
            this.barHeaderProjeto.OptionsBar.AllowQuickCustomization = false;
            this.barHeaderProjeto.OptionsBar.DrawDragBorder = false;
            this.barHeaderProjeto.OptionsBar.UseWholeRow = true;
            this.barHeaderProjeto.Text = "Custom 6";
            // 
            // barraRoteiro
            // 
            this.barraRoteiro.BarName = "barraRoteiro";
            this.barraRoteiro.DockCol = 0;
            this.barraRoteiro.DockRow = 0;
            this.barraRoteiro.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.barraRoteiro.FloatLocation = new System.Drawing.Point(305, 235);
            this.barraRoteiro.OptionsBar.AllowQuickCustomization = false;
            this.barraRoteiro.OptionsBar.DrawDragBorder = false;
            this.barraRoteiro.OptionsBar.RotateWhenVertical = false;
            this.barraRoteiro.OptionsBar.UseWholeRow = true;
            this.barraRoteiro.Text = "barraRoteiro";
            // 
            // standaloneBarDockControlProjeto
            // 
            this.standaloneBarDockControlProjeto.AutoSize = true;
            this.standaloneBarDockControlProjeto.CausesValidation = false;
            this.standaloneBarDockControlProjeto.Dock = System.Windows.Forms.DockStyle.Top;
            this.standaloneBarDockControlProjeto.Location = new System.Drawing.Point(0, 0);
            this.standaloneBarDockControlProjeto.Name = "standaloneBarDockControlProjeto";
            this.standaloneBarDockControlProjeto.Size = new System.Drawing.Size(267, 73);
            this.standaloneBarDockControlProjeto.Text = "standaloneBarDockControl1";
            // 
            // standaloneBarDockControlRoteiro
            // 
            this.standaloneBarDockControlRoteiro.AutoSize = true;
            this.standaloneBarDockControlRoteiro.CausesValidation = false;
            this.standaloneBarDockControlRoteiro.Dock = System.Windows.Forms.DockStyle.Top;
            this.standaloneBarDockControlRoteiro.Location = new System.Drawing.Point(0, 0);
            this.standaloneBarDockControlRoteiro.Name = "standaloneBarDockControlRoteiro";
            this.standaloneBarDockControlRoteiro.Size = new System.Drawing.Size(365, 73);
            this.standaloneBarDockControlRoteiro.Text = "standaloneBarDockControl1";
            // 
            // standaloneBarDockControlPainel
            // 
            this.standaloneBarDockControlPainel.AutoSize = true;
            this.standaloneBarDockControlPainel.CausesValidation = false;
            this.standaloneBarDockControlPainel.Dock = System.Windows.Forms.DockStyle.Top;
            this.standaloneBarDockControlPainel.Location = new System.Drawing.Point(0, 0);
            this.standaloneBarDockControlPainel.Name = "standaloneBarDockControlPainel";
            this.standaloneBarDockControlPainel.Size = new System.Drawing.Size(216, 73);
            this.standaloneBarDockControlPainel.Text = "standaloneBarDockControl1";
            // 
            // bar2
            // 
            this.bar2.BarName = "barraProjeto";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar2.FloatLocation = new System.Drawing.Point(88, 233);
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.RotateWhenVertical = false;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.StandaloneBarDockControl = this.standaloneBarDockControlProjeto;
            this.bar2.Text = "barraProjeto";
            // 
            // bar3
            // 
            this.bar3.BarName = "barHeaderProjeto";
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 1;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar3.FloatLocation = new System.Drawing.Point(66, 244);
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.StandaloneBarDockControl = this.standaloneBarDockControlProjeto;
            this.bar3.Text = "Custom 6";
            // 
            // barManagerParadas
            // 
            this.barManagerParadas.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.bar5,
            this.bar6,
            this.bar7,
            this.bar9,
            this.bar8,
            this.bar11});
            this.barManagerParadas.DockControls.Add(this.barDockControlTop);
            this.barManagerParadas.DockControls.Add(this.barDockControlBottom);
            this.barManagerParadas.DockControls.Add(this.barDockControlLeft);
            this.barManagerParadas.DockControls.Add(this.barDockControlRight);
            this.barManagerParadas.DockControls.Add(this.standaloneBarDockControl2);
            this.barManagerParadas.DockControls.Add(this.standaloneBarDockControl1);
            this.barManagerParadas.DockControls.Add(this.standaloneBarDockControlProjeto);
            this.barManagerParadas.DockControls.Add(this.standaloneBarDockControlRoteiro);
            this.barManagerParadas.DockControls.Add(this.standaloneBarDockControlPainel);
            this.barManagerParadas.DockControls.Add(this.standaloneBarDockControl4);
            this.barManagerParadas.DockControls.Add(this.standaloneBarDockControl5);
            this.barManagerParadas.DockControls.Add(this.standaloneBarDockControl6);
            this.barManagerParadas.Form = this;
            this.barManagerParadas.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemTitulo,
            this.barStaticItemTitulo,
            this.barButtonItemRelatorio,
            this.barButtonParadaEditar,
            this.barStaticItemProjeto,
            this.barStaticItemRoteiro,
            this.barStaticItemTituloRoteiro,
            this.barStaticItemParada,
            this.barButtonParadaIncluir,
            this.barButtonParadaExcluir,
            this.barButtonParadaDadosGPS,
            this.barButtonParadaVisualizarMapa,
            this.barButtonItem1,
            this.barLargeButtonItem1,
            this.barStaticItemRoteiros,
            this.barButtonItem2});
            this.barManagerParadas.MaxItemId = 28;
            // 
            // bar1
            // 
            this.bar1.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bar1.Appearance.Options.UseFont = true;
            this.bar1.BarName = "barraTitulo";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemTitulo),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemTitulo)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.RotateWhenVertical = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "barraTitulo";
            // 
            // barButtonItemTitulo
            // 
            this.barButtonItemTitulo.Glyph = global::DradaDor.Properties.Resources.Parada_48x48;
            this.barButtonItemTitulo.Id = 0;
            this.barButtonItemTitulo.Name = "barButtonItemTitulo";
            // 
            // barStaticItemTitulo
            // 
            this.barStaticItemTitulo.Caption = "PARADAS";
            this.barStaticItemTitulo.Id = 1;
            this.barStaticItemTitulo.Name = "barStaticItemTitulo";
            this.barStaticItemTitulo.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // bar5
            // 
            this.bar5.BarName = "barraProjeto";
            this.bar5.DockCol = 0;
            this.bar5.DockRow = 0;
            this.bar5.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar5.FloatLocation = new System.Drawing.Point(88, 233);
            this.bar5.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRelatorio)});
            this.bar5.OptionsBar.AllowQuickCustomization = false;
            this.bar5.OptionsBar.DrawDragBorder = false;
            this.bar5.OptionsBar.RotateWhenVertical = false;
            this.bar5.OptionsBar.UseWholeRow = true;
            this.bar5.StandaloneBarDockControl = this.standaloneBarDockControlProjeto;
            this.bar5.Text = "barraProjeto";
            // 
            // barButtonItemRelatorio
            // 
            this.barButtonItemRelatorio.Glyph = global::DradaDor.Properties.Resources.relatorio;
            this.barButtonItemRelatorio.Id = 11;
            this.barButtonItemRelatorio.Name = "barButtonItemRelatorio";
            toolTipItem7.Text = "Relatorio";
            superToolTip7.Items.Add(toolTipItem7);
            this.barButtonItemRelatorio.SuperTip = superToolTip7;
            // 
            // bar6
            // 
            this.bar6.BarName = "barraPainel";
            this.bar6.DockCol = 0;
            this.bar6.DockRow = 0;
            this.bar6.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar6.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonParadaIncluir),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonParadaEditar),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonParadaExcluir),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonParadaDadosGPS),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonParadaVisualizarMapa)});
            this.bar6.OptionsBar.AllowQuickCustomization = false;
            this.bar6.OptionsBar.DrawDragBorder = false;
            this.bar6.OptionsBar.UseWholeRow = true;
            this.bar6.StandaloneBarDockControl = this.standaloneBarDockControlPainel;
            this.bar6.Text = "barraPainel";
            // 
            // barButtonParadaIncluir
            // 
            this.barButtonParadaIncluir.Glyph = global::DradaDor.Properties.Resources.incluir;
            this.barButtonParadaIncluir.Id = 19;
            this.barButtonParadaIncluir.Name = "barButtonParadaIncluir";
            toolTipItem8.Text = "Incluir parada";
            superToolTip8.Items.Add(toolTipItem8);
            this.barButtonParadaIncluir.SuperTip = superToolTip8;
            this.barButtonParadaIncluir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonParadaIncluir_ItemClick);
            // 
            // barButtonParadaEditar
            // 
            this.barButtonParadaEditar.Caption = "barButtonItemPainelEditar";
            this.barButtonParadaEditar.Glyph = global::DradaDor.Properties.Resources.editar;
            this.barButtonParadaEditar.Id = 12;
            this.barButtonParadaEditar.Name = "barButtonParadaEditar";
            toolTipItem9.Text = "Editar parada";
            superToolTip9.Items.Add(toolTipItem9);
            this.barButtonParadaEditar.SuperTip = superToolTip9;
            this.barButtonParadaEditar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonParadaEditar_ItemClick);
            // 
            // barButtonParadaExcluir
            // 
            this.barButtonParadaExcluir.Glyph = global::DradaDor.Properties.Resources.excluir;
            this.barButtonParadaExcluir.Id = 20;
            this.barButtonParadaExcluir.Name = "barButtonParadaExcluir";
            toolTipItem10.Text = "Excluir parada";
            superToolTip10.Items.Add(toolTipItem10);
            this.barButtonParadaExcluir.SuperTip = superToolTip10;
            this.barButtonParadaExcluir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonParadaExcluir_ItemClick);
            // 
            // barButtonParadaDadosGPS
            // 
            this.barButtonParadaDadosGPS.Glyph = global::DradaDor.Properties.Resources.gps;
            this.barButtonParadaDadosGPS.Id = 21;
            this.barButtonParadaDadosGPS.Name = "barButtonParadaDadosGPS";
            toolTipItem11.Text = "Incluir paradas pelo GPS";
            superToolTip11.Items.Add(toolTipItem11);
            this.barButtonParadaDadosGPS.SuperTip = superToolTip11;
            this.barButtonParadaDadosGPS.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonParadaDadosGPS_ItemClick);
            // 
            // barButtonParadaVisualizarMapa
            // 
            this.barButtonParadaVisualizarMapa.Glyph = global::DradaDor.Properties.Resources.maps;
            this.barButtonParadaVisualizarMapa.Id = 22;
            this.barButtonParadaVisualizarMapa.Name = "barButtonParadaVisualizarMapa";
            toolTipItem12.Text = "Visualizar trajeto";
            superToolTip12.Items.Add(toolTipItem12);
            this.barButtonParadaVisualizarMapa.SuperTip = superToolTip12;
            this.barButtonParadaVisualizarMapa.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonParadaVisualizarMapa_ItemClick);
            // 
            // bar7
            // 
            this.bar7.BarName = "barHeaderProjeto";
            this.bar7.DockCol = 0;
            this.bar7.DockRow = 1;
            this.bar7.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar7.FloatLocation = new System.Drawing.Point(66, 244);
            this.bar7.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemProjeto)});
            this.bar7.OptionsBar.AllowQuickCustomization = false;
            this.bar7.OptionsBar.DrawDragBorder = false;
            this.bar7.OptionsBar.UseWholeRow = true;
            this.bar7.StandaloneBarDockControl = this.standaloneBarDockControlProjeto;
            this.bar7.Text = "Custom 6";
            // 
            // barStaticItemProjeto
            // 
            this.barStaticItemProjeto.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.barStaticItemProjeto.Appearance.Options.UseFont = true;
            this.barStaticItemProjeto.Caption = "Projeto";
            this.barStaticItemProjeto.Id = 13;
            this.barStaticItemProjeto.Name = "barStaticItemProjeto";
            this.barStaticItemProjeto.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // bar9
            // 
            this.bar9.BarName = "barHeaderPainel";
            this.bar9.DockCol = 0;
            this.bar9.DockRow = 1;
            this.bar9.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar9.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemParada)});
            this.bar9.OptionsBar.AllowQuickCustomization = false;
            this.bar9.OptionsBar.DrawDragBorder = false;
            this.bar9.OptionsBar.UseWholeRow = true;
            this.bar9.StandaloneBarDockControl = this.standaloneBarDockControlPainel;
            this.bar9.Text = "barHeaderParada";
            // 
            // barStaticItemParada
            // 
            this.barStaticItemParada.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.World);
            this.barStaticItemParada.Appearance.Options.UseFont = true;
            this.barStaticItemParada.Caption = "Parada";
            this.barStaticItemParada.Id = 16;
            this.barStaticItemParada.Name = "barStaticItemParada";
            this.barStaticItemParada.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // bar8
            // 
            this.bar8.BarName = "barraRoteiro";
            this.bar8.DockCol = 0;
            this.bar8.DockRow = 0;
            this.bar8.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar8.FloatLocation = new System.Drawing.Point(299, 252);
            this.bar8.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2)});
            this.bar8.OptionsBar.AllowQuickCustomization = false;
            this.bar8.OptionsBar.DrawDragBorder = false;
            this.bar8.OptionsBar.RotateWhenVertical = false;
            this.bar8.OptionsBar.UseWholeRow = true;
            this.bar8.StandaloneBarDockControl = this.standaloneBarDockControlRoteiro;
            this.bar8.Text = "barraRoteiro";
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Appearance.Font = new System.Drawing.Font("Tahoma", 16F);
            this.barButtonItem2.Appearance.Options.UseFont = true;
            this.barButtonItem2.Id = 27;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // bar11
            // 
            this.bar11.BarName = "barHeaderRoteiro";
            this.bar11.DockCol = 0;
            this.bar11.DockRow = 1;
            this.bar11.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar11.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemRoteiros)});
            this.bar11.OptionsBar.AllowQuickCustomization = false;
            this.bar11.OptionsBar.DrawDragBorder = false;
            this.bar11.OptionsBar.UseWholeRow = true;
            this.bar11.StandaloneBarDockControl = this.standaloneBarDockControlRoteiro;
            this.bar11.Text = "barHeaderRoteiro";
            // 
            // barStaticItemRoteiros
            // 
            this.barStaticItemRoteiros.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.World);
            this.barStaticItemRoteiros.Appearance.Options.UseFont = true;
            this.barStaticItemRoteiros.Caption = "Roteiro";
            this.barStaticItemRoteiros.Id = 26;
            this.barStaticItemRoteiros.Name = "barStaticItemRoteiros";
            this.barStaticItemRoteiros.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(858, 63);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 451);
            this.barDockControlBottom.Size = new System.Drawing.Size(858, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 63);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 388);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(858, 63);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 388);
            // 
            // standaloneBarDockControl2
            // 
            this.standaloneBarDockControl2.AutoSize = true;
            this.standaloneBarDockControl2.CausesValidation = false;
            this.standaloneBarDockControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.standaloneBarDockControl2.Location = new System.Drawing.Point(0, 63);
            this.standaloneBarDockControl2.Name = "standaloneBarDockControl2";
            this.standaloneBarDockControl2.Size = new System.Drawing.Size(858, 0);
            this.standaloneBarDockControl2.Text = "standaloneBarDockControl1";
            // 
            // standaloneBarDockControl1
            // 
            this.standaloneBarDockControl1.AutoSize = true;
            this.standaloneBarDockControl1.CausesValidation = false;
            this.standaloneBarDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.standaloneBarDockControl1.Location = new System.Drawing.Point(0, 63);
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            this.standaloneBarDockControl1.Size = new System.Drawing.Size(858, 0);
            this.standaloneBarDockControl1.Text = "standaloneBarDockControl1";
            // 
            // standaloneBarDockControl4
            // 
            this.standaloneBarDockControl4.AutoSize = true;
            this.standaloneBarDockControl4.CausesValidation = false;
            this.standaloneBarDockControl4.Dock = System.Windows.Forms.DockStyle.Top;
            this.standaloneBarDockControl4.Location = new System.Drawing.Point(0, 73);
            this.standaloneBarDockControl4.Name = "standaloneBarDockControl4";
            this.standaloneBarDockControl4.Size = new System.Drawing.Size(267, 0);
            this.standaloneBarDockControl4.Text = "standaloneBarDockControl1";
            // 
            // standaloneBarDockControl5
            // 
            this.standaloneBarDockControl5.AutoSize = true;
            this.standaloneBarDockControl5.CausesValidation = false;
            this.standaloneBarDockControl5.Dock = System.Windows.Forms.DockStyle.Top;
            this.standaloneBarDockControl5.Location = new System.Drawing.Point(0, 73);
            this.standaloneBarDockControl5.Name = "standaloneBarDockControl5";
            this.standaloneBarDockControl5.Size = new System.Drawing.Size(365, 0);
            this.standaloneBarDockControl5.Text = "standaloneBarDockControl1";
            // 
            // standaloneBarDockControl6
            // 
            this.standaloneBarDockControl6.AutoSize = true;
            this.standaloneBarDockControl6.CausesValidation = false;
            this.standaloneBarDockControl6.Dock = System.Windows.Forms.DockStyle.Top;
            this.standaloneBarDockControl6.Location = new System.Drawing.Point(0, 73);
            this.standaloneBarDockControl6.Name = "standaloneBarDockControl6";
            this.standaloneBarDockControl6.Size = new System.Drawing.Size(216, 0);
            this.standaloneBarDockControl6.Text = "standaloneBarDockControl1";
            // 
            // barStaticItemRoteiro
            // 
            this.barStaticItemRoteiro.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.World);
            this.barStaticItemRoteiro.Appearance.Options.UseFont = true;
            this.barStaticItemRoteiro.Caption = "Roteiro";
            this.barStaticItemRoteiro.Id = 14;
            this.barStaticItemRoteiro.Name = "barStaticItemRoteiro";
            this.barStaticItemRoteiro.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barStaticItemTituloRoteiro
            // 
            this.barStaticItemTituloRoteiro.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.World);
            this.barStaticItemTituloRoteiro.Appearance.Options.UseFont = true;
            this.barStaticItemTituloRoteiro.Caption = "Roteiro";
            this.barStaticItemTituloRoteiro.Id = 15;
            this.barStaticItemTituloRoteiro.Name = "barStaticItemTituloRoteiro";
            this.barStaticItemTituloRoteiro.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Id = 24;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barLargeButtonItem1
            // 
            this.barLargeButtonItem1.Caption = "barLargeButtonItem1";
            this.barLargeButtonItem1.Id = 25;
            this.barLargeButtonItem1.Name = "barLargeButtonItem1";
            // 
            // splitContainerControlProjeto
            // 
            this.splitContainerControlProjeto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControlProjeto.Location = new System.Drawing.Point(0, 63);
            this.splitContainerControlProjeto.Name = "splitContainerControlProjeto";
            // 
            // splitContainerControlProjeto.Panel1
            // 
            this.splitContainerControlProjeto.Panel1.Controls.Add(this.gcProjeto);
            this.splitContainerControlProjeto.Panel1.Controls.Add(this.standaloneBarDockControl4);
            this.splitContainerControlProjeto.Panel1.Controls.Add(this.standaloneBarDockControlProjeto);
            this.splitContainerControlProjeto.Panel1.Text = "Panel1";
            // 
            // splitContainerControlProjeto.Panel2
            // 
            this.splitContainerControlProjeto.Panel2.Controls.Add(this.splitContainerControlRoteiro);
            this.splitContainerControlProjeto.Panel2.Text = "Panel2";
            this.splitContainerControlProjeto.Size = new System.Drawing.Size(858, 388);
            this.splitContainerControlProjeto.SplitterPosition = 267;
            this.splitContainerControlProjeto.TabIndex = 10;
            this.splitContainerControlProjeto.Text = "splitContainerControl1";
            // 
            // gcProjeto
            // 
            this.gcProjeto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcProjeto.Location = new System.Drawing.Point(0, 73);
            this.gcProjeto.MainView = this.gvProjeto;
            this.gcProjeto.Name = "gcProjeto";
            this.gcProjeto.Size = new System.Drawing.Size(267, 315);
            this.gcProjeto.TabIndex = 1;
            this.gcProjeto.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvProjeto});
            // 
            // gvProjeto
            // 
            this.gvProjeto.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.gvProjeto.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvProjeto.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.idProjeto,
            this.nmProjeto});
            this.gvProjeto.GridControl = this.gcProjeto;
            this.gvProjeto.Name = "gvProjeto";
            this.gvProjeto.OptionsBehavior.Editable = false;
            this.gvProjeto.OptionsSelection.InvertSelection = true;
            this.gvProjeto.OptionsView.ShowColumnHeaders = false;
            this.gvProjeto.OptionsView.ShowGroupPanel = false;
            this.gvProjeto.OptionsView.ShowHorzLines = false;
            this.gvProjeto.OptionsView.ShowIndicator = false;
            this.gvProjeto.OptionsView.ShowPreviewLines = false;
            this.gvProjeto.Click += new System.EventHandler(this.gvProjeto_Click);
            // 
            // idProjeto
            // 
            this.idProjeto.FieldName = "IdProjeto";
            this.idProjeto.Name = "idProjeto";
            this.idProjeto.Width = 50;
            // 
            // nmProjeto
            // 
            this.nmProjeto.Caption = "Projeto";
            this.nmProjeto.FieldName = "DsVlIdentificadorProjeto";
            this.nmProjeto.Name = "nmProjeto";
            this.nmProjeto.OptionsColumn.AllowEdit = false;
            this.nmProjeto.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.nmProjeto.OptionsColumn.AllowMove = false;
            this.nmProjeto.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.nmProjeto.OptionsFilter.AllowAutoFilter = false;
            this.nmProjeto.OptionsFilter.AllowFilter = false;
            this.nmProjeto.Visible = true;
            this.nmProjeto.VisibleIndex = 0;
            // 
            // splitContainerControlRoteiro
            // 
            this.splitContainerControlRoteiro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControlRoteiro.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControlRoteiro.Name = "splitContainerControlRoteiro";
            // 
            // splitContainerControlRoteiro.Panel1
            // 
            this.splitContainerControlRoteiro.Panel1.Controls.Add(this.gcRoteiro);
            this.splitContainerControlRoteiro.Panel1.Controls.Add(this.standaloneBarDockControl5);
            this.splitContainerControlRoteiro.Panel1.Controls.Add(this.standaloneBarDockControlRoteiro);
            this.splitContainerControlRoteiro.Panel1.Text = "Panel1";
            // 
            // splitContainerControlRoteiro.Panel2
            // 
            this.splitContainerControlRoteiro.Panel2.Controls.Add(this.gcParada);
            this.splitContainerControlRoteiro.Panel2.Controls.Add(this.standaloneBarDockControl6);
            this.splitContainerControlRoteiro.Panel2.Controls.Add(this.standaloneBarDockControlPainel);
            this.splitContainerControlRoteiro.Panel2.Text = "Panel2";
            this.splitContainerControlRoteiro.Size = new System.Drawing.Size(586, 388);
            this.splitContainerControlRoteiro.SplitterPosition = 365;
            this.splitContainerControlRoteiro.TabIndex = 3;
            this.splitContainerControlRoteiro.Text = "splitContainerControl1";
            // 
            // gcRoteiro
            // 
            this.gcRoteiro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcRoteiro.Location = new System.Drawing.Point(0, 73);
            this.gcRoteiro.MainView = this.gvRoteiro;
            this.gcRoteiro.Name = "gcRoteiro";
            this.gcRoteiro.Size = new System.Drawing.Size(365, 315);
            this.gcRoteiro.TabIndex = 1;
            this.gcRoteiro.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRoteiro});
            // 
            // gvRoteiro
            // 
            this.gvRoteiro.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.gvRoteiro.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvRoteiro.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.idRoteiro,
            this.nmRoteiro,
            this.fgModo});
            this.gvRoteiro.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvRoteiro.GridControl = this.gcRoteiro;
            this.gvRoteiro.Name = "gvRoteiro";
            this.gvRoteiro.OptionsBehavior.Editable = false;
            this.gvRoteiro.OptionsFilter.AllowFilterEditor = false;
            this.gvRoteiro.OptionsFilter.AllowMRUFilterList = false;
            this.gvRoteiro.OptionsSelection.InvertSelection = true;
            this.gvRoteiro.OptionsView.ShowColumnHeaders = false;
            this.gvRoteiro.OptionsView.ShowGroupPanel = false;
            this.gvRoteiro.OptionsView.ShowIndicator = false;
            this.gvRoteiro.OptionsView.ShowPreviewLines = false;
            this.gvRoteiro.Click += new System.EventHandler(this.gvRoteiro_Click);
            // 
            // idRoteiro
            // 
            this.idRoteiro.Caption = "Id";
            this.idRoteiro.FieldName = "IdRoteiro";
            this.idRoteiro.Name = "idRoteiro";
            // 
            // nmRoteiro
            // 
            this.nmRoteiro.Caption = "Roteiro";
            this.nmRoteiro.FieldName = "DsControleRoteiro";
            this.nmRoteiro.Name = "nmRoteiro";
            this.nmRoteiro.OptionsColumn.AllowEdit = false;
            this.nmRoteiro.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.nmRoteiro.OptionsFilter.AllowAutoFilter = false;
            this.nmRoteiro.OptionsFilter.AllowFilter = false;
            this.nmRoteiro.Visible = true;
            this.nmRoteiro.VisibleIndex = 0;
            this.nmRoteiro.Width = 230;
            // 
            // fgModo
            // 
            this.fgModo.Caption = "Modo";
            this.fgModo.FieldName = "FgModo_Mostrar";
            this.fgModo.Name = "fgModo";
            this.fgModo.Visible = true;
            this.fgModo.VisibleIndex = 1;
            this.fgModo.Width = 126;
            // 
            // gcParada
            // 
            this.gcParada.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcParada.Location = new System.Drawing.Point(0, 73);
            this.gcParada.MainView = this.gvParada;
            this.gcParada.Name = "gcParada";
            this.gcParada.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.progressBarMemoria});
            this.gcParada.Size = new System.Drawing.Size(216, 315);
            this.gcParada.TabIndex = 1;
            this.gcParada.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvParada});
            this.gcParada.DoubleClick += new System.EventHandler(this.gcParada_DoubleClick);
            // 
            // gvParada
            // 
            this.gvParada.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvParada.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvParada.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.idParada,
            this.roteiro,
            this.nrOrdem,
            this.dsMensagem,
            this.vlArquivoAudio});
            this.gvParada.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvParada.GridControl = this.gcParada;
            this.gvParada.Name = "gvParada";
            this.gvParada.OptionsBehavior.Editable = false;
            this.gvParada.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gvParada.OptionsFilter.AllowFilterEditor = false;
            this.gvParada.OptionsSelection.InvertSelection = true;
            this.gvParada.OptionsView.ShowGroupPanel = false;
            this.gvParada.OptionsView.ShowIndicator = false;
            this.gvParada.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.nrOrdem, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // idParada
            // 
            this.idParada.Caption = "Id";
            this.idParada.FieldName = "IdParada";
            this.idParada.Name = "idParada";
            this.idParada.Width = 30;
            // 
            // roteiro
            // 
            this.roteiro.FieldName = "IdRoteiro";
            this.roteiro.Name = "roteiro";
            this.roteiro.OptionsColumn.AllowEdit = false;
            this.roteiro.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.roteiro.OptionsColumn.ReadOnly = true;
            this.roteiro.OptionsFilter.AllowAutoFilter = false;
            this.roteiro.OptionsFilter.AllowFilter = false;
            this.roteiro.Width = 72;
            // 
            // nrOrdem
            // 
            this.nrOrdem.Caption = "Ordem";
            this.nrOrdem.FieldName = "NrOrdem";
            this.nrOrdem.Name = "nrOrdem";
            this.nrOrdem.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.nrOrdem.OptionsFilter.AllowAutoFilter = false;
            this.nrOrdem.OptionsFilter.AllowFilter = false;
            this.nrOrdem.Visible = true;
            this.nrOrdem.VisibleIndex = 0;
            this.nrOrdem.Width = 23;
            // 
            // dsMensagem
            // 
            this.dsMensagem.Caption = "Mensagem";
            this.dsMensagem.FieldName = "DsMensagem";
            this.dsMensagem.Name = "dsMensagem";
            this.dsMensagem.Visible = true;
            this.dsMensagem.VisibleIndex = 1;
            this.dsMensagem.Width = 36;
            // 
            // vlArquivoAudio
            // 
            this.vlArquivoAudio.Caption = "Audio";
            this.vlArquivoAudio.FieldName = "VlArquivoAudio";
            this.vlArquivoAudio.Name = "vlArquivoAudio";
            this.vlArquivoAudio.Visible = true;
            this.vlArquivoAudio.VisibleIndex = 2;
            // 
            // progressBarMemoria
            // 
            this.progressBarMemoria.Name = "progressBarMemoria";
            this.progressBarMemoria.ShowTitle = true;
            // 
            // bar4
            // 
            this.bar4.BarName = "barraProjeto";
            this.bar4.DockCol = 0;
            this.bar4.DockRow = 0;
            this.bar4.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar4.FloatLocation = new System.Drawing.Point(88, 233);
            this.bar4.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRelatorio)});
            this.bar4.OptionsBar.AllowQuickCustomization = false;
            this.bar4.OptionsBar.DrawDragBorder = false;
            this.bar4.OptionsBar.RotateWhenVertical = false;
            this.bar4.OptionsBar.UseWholeRow = true;
            this.bar4.StandaloneBarDockControl = this.standaloneBarDockControlProjeto;
            this.bar4.Text = "barraProjeto";
            // 
            // bar10
            // 
            this.bar10.BarName = "barraPainel";
            this.bar10.DockCol = 0;
            this.bar10.DockRow = 0;
            this.bar10.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar10.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonParadaIncluir),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonParadaEditar),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonParadaExcluir),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonParadaDadosGPS),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonParadaVisualizarMapa)});
            this.bar10.OptionsBar.AllowQuickCustomization = false;
            this.bar10.OptionsBar.DrawDragBorder = false;
            this.bar10.OptionsBar.UseWholeRow = true;
            this.bar10.StandaloneBarDockControl = this.standaloneBarDockControlPainel;
            this.bar10.Text = "barraPainel";
            // 
            // action1
            // 
            this.action1.CommonMenu = DevExpress.SolriNex.Menus.VsCommonBar.None;
            this.action1.Image = ((System.Drawing.Bitmap)(resources.GetObject("action1.Image")));
            this.action1.ImageBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(254)))), ((int)(((byte)(0)))));
            this.action1.ToolbarItem.ButtonIsPressed = false;
            this.action1.ToolbarItem.Caption = null;
            this.action1.ToolbarItem.Image = null;
            // 
            // FrmParadaLista
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(858, 451);
            this.Controls.Add(this.splitContainerControlProjeto);
            this.Controls.Add(this.standaloneBarDockControl2);
            this.Controls.Add(this.standaloneBarDockControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FrmParadaLista";
            this.ShowIcon = false;
            this.Text = "Paradas";
            this.Activated += new System.EventHandler(this.FrmParadaLista_Activated);
            this.Load += new System.EventHandler(this.FrmParadaLista_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManagerParadas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlProjeto)).EndInit();
            this.splitContainerControlProjeto.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcProjeto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProjeto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlRoteiro)).EndInit();
            this.splitContainerControlRoteiro.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcRoteiro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRoteiro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcParada)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvParada)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarMemoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.action1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
