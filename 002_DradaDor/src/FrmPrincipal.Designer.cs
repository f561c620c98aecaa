namespace DradaDor
{
    partial class FrmPrincipal
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrincipal));
            this.barManagerPrincipal = new DevExpress.XtraBars.BarManager(this.components);
            this.statusBarPrincipal = new DevExpress.XtraBars.Bar();
            this.barStaticItemSistema = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItemVersao = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.ribbonPageAministracao = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupAdministracao = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItemIdioma = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemTraducao = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemPainel = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemUsuarios = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroupProjetos = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItemProjetos = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemParadas = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroupArquivo = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItemArquivo = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroupExportarImportar = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItemExportar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemImportar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroupAlterarIdioma = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItemAlterarIdioma = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroupAjuda = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItemAjuda = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.button1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPrincipal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            this.SuspendLayout();
            // 
            // barManagerPrincipal
            // 
            this.barManagerPrincipal.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.statusBarPrincipal});
            this.barManagerPrincipal.DockControls.Add(this.barDockControlTop);
            this.barManagerPrincipal.DockControls.Add(this.barDockControlBottom);
            this.barManagerPrincipal.DockControls.Add(this.barDockControlLeft);
            this.barManagerPrincipal.DockControls.Add(this.barDockControlRight);
            this.barManagerPrincipal.Form = this;
            this.barManagerPrincipal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barStaticItemSistema,
            this.barStaticItemVersao});
            this.barManagerPrincipal.MaxItemId = 2;
            this.barManagerPrincipal.StatusBar = this.statusBarPrincipal;
            // 
            // statusBarPrincipal
            // 
            this.statusBarPrincipal.BarName = "Status bar";
            this.statusBarPrincipal.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.statusBarPrincipal.DockCol = 0;
            this.statusBarPrincipal.DockRow = 0;
            this.statusBarPrincipal.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.statusBarPrincipal.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemSistema),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemVersao, true)});
            this.statusBarPrincipal.OptionsBar.AllowQuickCustomization = false;
            this.statusBarPrincipal.OptionsBar.DrawDragBorder = false;
            this.statusBarPrincipal.OptionsBar.UseWholeRow = true;
            this.statusBarPrincipal.Text = "Barra Status";
            // 
            // barStaticItemSistema
            // 
            this.barStaticItemSistema.Caption = "barStaticItemSistema";
            this.barStaticItemSistema.Id = 0;
            this.barStaticItemSistema.Name = "barStaticItemSistema";
            this.barStaticItemSistema.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barStaticItemVersao
            // 
            this.barStaticItemVersao.Caption = "barStaticItemVersao";
            this.barStaticItemVersao.Id = 1;
            this.barStaticItemVersao.Name = "barStaticItemVersao";
            this.barStaticItemVersao.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(845, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 532);
            this.barDockControlBottom.Size = new System.Drawing.Size(845, 26);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 532);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(845, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 532);
            // 
            // ribbonPageAministracao
            // 
            this.ribbonPageAministracao.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupAdministracao,
            this.ribbonPageGroupProjetos,
            this.ribbonPageGroupArquivo,
            this.ribbonPageGroupExportarImportar,
            this.ribbonPageGroupAlterarIdioma,
            this.ribbonPageGroupAjuda});
            this.ribbonPageAministracao.Name = "ribbonPageAministracao";
            this.ribbonPageAministracao.Text = "Principal";
            // 
            // ribbonPageGroupAdministracao
            // 
            this.ribbonPageGroupAdministracao.ItemLinks.Add(this.barButtonItemIdioma);
            this.ribbonPageGroupAdministracao.ItemLinks.Add(this.barButtonItemTraducao);
            this.ribbonPageGroupAdministracao.ItemLinks.Add(this.barButtonItemPainel);
            this.ribbonPageGroupAdministracao.ItemLinks.Add(this.barButtonItemUsuarios);
            this.ribbonPageGroupAdministracao.Name = "ribbonPageGroupAdministracao";
            this.ribbonPageGroupAdministracao.ShowCaptionButton = false;
            this.ribbonPageGroupAdministracao.Text = "Administração";
            // 
            // barButtonItemIdioma
            // 
            this.barButtonItemIdioma.Caption = "Idiomas";
            this.barButtonItemIdioma.Glyph = global::DradaDor.Properties.Resources.idiomas;
            this.barButtonItemIdioma.Id = 0;
            this.barButtonItemIdioma.Name = "barButtonItemIdioma";
            this.barButtonItemIdioma.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemIdioma_ItemClick);
            // 
            // barButtonItemTraducao
            // 
            this.barButtonItemTraducao.Caption = "Traduções";
            this.barButtonItemTraducao.Glyph = global::DradaDor.Properties.Resources.traducao;
            this.barButtonItemTraducao.Id = 2;
            this.barButtonItemTraducao.Name = "barButtonItemTraducao";
            this.barButtonItemTraducao.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemTraducao_ItemClick);
            // 
            // barButtonItemPainel
            // 
            this.barButtonItemPainel.Caption = "Painéis";
            this.barButtonItemPainel.Id = 1;
            this.barButtonItemPainel.LargeGlyph = global::DradaDor.Properties.Resources.painel_32x32;
            this.barButtonItemPainel.Name = "barButtonItemPainel";
            this.barButtonItemPainel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPainel_ItemClick);
            // 
            // barButtonItemUsuarios
            // 
            this.barButtonItemUsuarios.Caption = "Usuários";
            this.barButtonItemUsuarios.Id = 10;
            this.barButtonItemUsuarios.LargeGlyph = global::DradaDor.Properties.Resources.Usuario_32x32;
            this.barButtonItemUsuarios.Name = "barButtonItemUsuarios";
            this.barButtonItemUsuarios.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemUsuarios_ItemClick);
            // 
            // ribbonPageGroupProjetos
            // 
            this.ribbonPageGroupProjetos.ItemLinks.Add(this.barButtonItemProjetos);
            this.ribbonPageGroupProjetos.ItemLinks.Add(this.barButtonItemParadas);
            this.ribbonPageGroupProjetos.Name = "ribbonPageGroupProjetos";
            this.ribbonPageGroupProjetos.ShowCaptionButton = false;
            this.ribbonPageGroupProjetos.Text = "Modulos";
            // 
            // barButtonItemProjetos
            // 
            this.barButtonItemProjetos.Caption = "Cadastro de Modulos";
            this.barButtonItemProjetos.Id = 4;
            this.barButtonItemProjetos.LargeGlyph = global::DradaDor.Properties.Resources.projeto_48x48;
            this.barButtonItemProjetos.Name = "barButtonItemProjetos";
            this.barButtonItemProjetos.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemProjetos_ItemClick);
            // 
            // barButtonItemParadas
            // 
            this.barButtonItemParadas.Caption = "Cadastro de Paradas";
            this.barButtonItemParadas.Id = 11;
            this.barButtonItemParadas.LargeGlyph = global::DradaDor.Properties.Resources.Parada_48x48;
            this.barButtonItemParadas.Name = "barButtonItemParadas";
            this.barButtonItemParadas.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemParadas_ItemClick);
            // 
            // ribbonPageGroupArquivo
            // 
            this.ribbonPageGroupArquivo.ItemLinks.Add(this.barButtonItemArquivo);
            this.ribbonPageGroupArquivo.Name = "ribbonPageGroupArquivo";
            this.ribbonPageGroupArquivo.ShowCaptionButton = false;
            this.ribbonPageGroupArquivo.Text = "Gerar arquivo";
            // 
            // barButtonItemArquivo
            // 
            this.barButtonItemArquivo.Caption = "Gerar arquivo";
            this.barButtonItemArquivo.Id = 7;
            this.barButtonItemArquivo.LargeGlyph = global::DradaDor.Properties.Resources.arquivo_48x48;
            this.barButtonItemArquivo.LargeWidth = 70;
            this.barButtonItemArquivo.Name = "barButtonItemArquivo";
            this.barButtonItemArquivo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemArquivo_ItemClick);
            // 
            // ribbonPageGroupExportarImportar
            // 
            this.ribbonPageGroupExportarImportar.ItemLinks.Add(this.barButtonItemExportar);
            this.ribbonPageGroupExportarImportar.ItemLinks.Add(this.barButtonItemImportar);
            this.ribbonPageGroupExportarImportar.Name = "ribbonPageGroupExportarImportar";
            this.ribbonPageGroupExportarImportar.ShowCaptionButton = false;
            this.ribbonPageGroupExportarImportar.Text = "Exportar/Importar";
            // 
            // barButtonItemExportar
            // 
            this.barButtonItemExportar.Caption = "Exportar";
            this.barButtonItemExportar.Id = 8;
            this.barButtonItemExportar.LargeGlyph = global::DradaDor.Properties.Resources.exportar;
            this.barButtonItemExportar.Name = "barButtonItemExportar";
            this.barButtonItemExportar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExportar_ItemClick);
            // 
            // barButtonItemImportar
            // 
            this.barButtonItemImportar.Caption = "Importar";
            this.barButtonItemImportar.Id = 9;
            this.barButtonItemImportar.LargeGlyph = global::DradaDor.Properties.Resources.importar;
            this.barButtonItemImportar.Name = "barButtonItemImportar";
            this.barButtonItemImportar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemImportar_ItemClick);
            // 
            // ribbonPageGroupAlterarIdioma
            // 
            this.ribbonPageGroupAlterarIdioma.AllowMinimize = false;
            this.ribbonPageGroupAlterarIdioma.ItemLinks.Add(this.barButtonItemAlterarIdioma);
            this.ribbonPageGroupAlterarIdioma.Name = "ribbonPageGroupAlterarIdioma";
            this.ribbonPageGroupAlterarIdioma.ShowCaptionButton = false;
            this.ribbonPageGroupAlterarIdioma.Text = "Idioma";
            // 
            // barButtonItemAlterarIdioma
            // 
            this.barButtonItemAlterarIdioma.Caption = "Alterar Idioma";
            this.barButtonItemAlterarIdioma.Id = 3;
            this.barButtonItemAlterarIdioma.LargeGlyph = global::DradaDor.Properties.Resources.traducao_48x48;
            this.barButtonItemAlterarIdioma.LargeWidth = 60;
            this.barButtonItemAlterarIdioma.Name = "barButtonItemAlterarIdioma";
            this.barButtonItemAlterarIdioma.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAlterarIdioma_ItemClick);
            // 
            // ribbonPageGroupAjuda
            // 
            this.ribbonPageGroupAjuda.ItemLinks.Add(this.barButtonItemAjuda);
            this.ribbonPageGroupAjuda.Name = "ribbonPageGroupAjuda";
            this.ribbonPageGroupAjuda.ShowCaptionButton = false;
            this.ribbonPageGroupAjuda.Text = "Ajuda";
            // 
            // barButtonItemAjuda
            // 
            this.barButtonItemAjuda.Caption = "Ajuda";
            this.barButtonItemAjuda.Glyph = global::DradaDor.Properties.Resources.ajuda;
            this.barButtonItemAjuda.Id = 5;
            this.barButtonItemAjuda.Name = "barButtonItemAjuda";
            this.barButtonItemAjuda.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAjuda_ItemClick);
            // 
            // ribbonControl
            // 
            this.ribbonControl.ApplicationButtonText = null;
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.ExpandCollapseItem.Name = "";
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl.ExpandCollapseItem,
            this.barButtonItemIdioma,
            this.barButtonItemPainel,
            this.barButtonItemTraducao,
            this.barButtonItemAlterarIdioma,
            this.barButtonItemProjetos,
            this.barButtonItemAjuda,
            this.barButtonItemArquivo,
            this.barButtonItemExportar,
            this.barButtonItemImportar,
            this.barButtonItemUsuarios,
            this.barButtonItemParadas});
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.MaxItemId = 13;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageAministracao});
            this.ribbonControl.SelectedPage = this.ribbonPageAministracao;
            this.ribbonControl.ShowToolbarCustomizeItem = false;
            this.ribbonControl.Size = new System.Drawing.Size(845, 118);
            this.ribbonControl.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            this.ribbonControl.Click += new System.EventHandler(this.ribbonControl_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(715, 50);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 6;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click_2);
            // 
            // FrmPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(845, 558);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.ribbonControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "FrmPrincipal";
            this.Text = "ISI 2.11";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.FrmPrincipal_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPrincipal_FormClosing);
            this.Load += new System.EventHandler(this.FormPrincipal_Load);
            this.Shown += new System.EventHandler(this.FrmPrincipal_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPrincipal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraBars.BarManager barManagerPrincipal;
        private DevExpress.XtraBars.Bar statusBarPrincipal;
        private DevExpress.XtraBars.BarStaticItem barStaticItemSistema;
        private DevExpress.XtraBars.BarStaticItem barStaticItemVersao;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItemIdioma;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageAministracao;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupAdministracao;
        private DevExpress.XtraBars.BarButtonItem barButtonItemPainel;
        private DevExpress.XtraBars.BarButtonItem barButtonItemTraducao;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAlterarIdioma;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupAlterarIdioma;
        private DevExpress.XtraBars.BarButtonItem barButtonItemProjetos;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupProjetos;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAjuda;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupAjuda;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupArquivo;
        private DevExpress.XtraBars.BarButtonItem barButtonItemArquivo;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExportar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupExportarImportar;
        private DevExpress.XtraBars.BarButtonItem barButtonItemImportar;
        private DevExpress.XtraBars.BarButtonItem barButtonItemUsuarios;
        private DevExpress.XtraBars.BarButtonItem barButtonItemParadas;
        public DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        private System.Windows.Forms.Button button1;
    }
}
