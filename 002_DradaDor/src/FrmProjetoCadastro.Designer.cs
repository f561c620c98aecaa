namespace DradaDor
{
    partial class FrmProjetoCadastro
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
            DevExpress.Utils.SuperToolTip superToolTipIncluir = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItemIncluir = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipEditar = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItemEditar = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipExcluir = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItemExcluir = new DevExpress.Utils.ToolTipItem();
            this.barManagerProjeto = new DevExpress.XtraBars.BarManager(this.components);
            this.barraTitulo = new DevExpress.XtraBars.Bar();
            this.barButtonItemTitulo = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItemTitulo = new DevExpress.XtraBars.BarStaticItem();
            this.barraStatus = new DevExpress.XtraBars.Bar();
            this.barButtonItemOk = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCancelar = new DevExpress.XtraBars.BarButtonItem();
            this.barraOpcoesPainel = new DevExpress.XtraBars.Bar();
            this.barButtonItemIncluir = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemEditar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemExcluir = new DevExpress.XtraBars.BarButtonItem();
            this.standaloneBarDockControlConfiguracao = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.tabControlProjeto = new DevExpress.XtraTab.XtraTabControl();
            this.tabPagePainel = new DevExpress.XtraTab.XtraTabPage();
            this.gcPainel = new DevExpress.XtraGrid.GridControl();
            this.gvPainel = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.idConfiguracao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nmPainel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nmLocalizacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nrPrefixo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.memoria = new DevExpress.XtraGrid.Columns.GridColumn();
            this.progressBarMemoria = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.txtNmProjeto = new DevExpress.XtraEditors.TextEdit();
            this.lblNmProjeto = new DevExpress.XtraEditors.LabelControl();
            this.pnlPainel = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerProjeto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlProjeto)).BeginInit();
            this.tabControlProjeto.SuspendLayout();
            this.tabPagePainel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcPainel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPainel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarMemoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNmProjeto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPainel)).BeginInit();
            this.pnlPainel.SuspendLayout();
            this.SuspendLayout();
            // 
            // barManagerProjeto
            // 
            this.barManagerProjeto.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barraTitulo,
            this.barraStatus,
            this.barraOpcoesPainel});
            this.barManagerProjeto.DockControls.Add(this.barDockControlTop);
            this.barManagerProjeto.DockControls.Add(this.barDockControlBottom);
            this.barManagerProjeto.DockControls.Add(this.barDockControlLeft);
            this.barManagerProjeto.DockControls.Add(this.barDockControlRight);
            this.barManagerProjeto.DockControls.Add(this.standaloneBarDockControlConfiguracao);
            this.barManagerProjeto.Form = this;
            this.barManagerProjeto.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemTitulo,
            this.barStaticItemTitulo,
            this.barButtonItemOk,
            this.barButtonItemCancelar,
            this.barButtonItemIncluir,
            this.barButtonItemEditar,
            this.barButtonItemExcluir});
            this.barManagerProjeto.MaxItemId = 7;
            this.barManagerProjeto.StatusBar = this.barraStatus;
            // 
            // barraTitulo
            // 
            this.barraTitulo.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.barraTitulo.Appearance.Options.UseFont = true;
            this.barraTitulo.BarName = "barraTitulo";
            this.barraTitulo.DockCol = 0;
            this.barraTitulo.DockRow = 0;
            this.barraTitulo.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barraTitulo.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemTitulo),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemTitulo)});
            this.barraTitulo.OptionsBar.AllowQuickCustomization = false;
            this.barraTitulo.OptionsBar.DrawDragBorder = false;
            this.barraTitulo.OptionsBar.RotateWhenVertical = false;
            this.barraTitulo.OptionsBar.UseWholeRow = true;
            this.barraTitulo.Text = "barraTitulo";
            // 
            // barButtonItemTitulo
            // 
            this.barButtonItemTitulo.Glyph = global::DradaDor.Properties.Resources.projeto_48x48;
            this.barButtonItemTitulo.Id = 0;
            this.barButtonItemTitulo.Name = "barButtonItemTitulo";
            // 
            // barStaticItemTitulo
            // 
            this.barStaticItemTitulo.Caption = "CADASTRO DE  PROJETOS";
            this.barStaticItemTitulo.Id = 1;
            this.barStaticItemTitulo.Name = "barStaticItemTitulo";
            this.barStaticItemTitulo.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barraStatus
            // 
            this.barraStatus.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.barraStatus.Appearance.Options.UseFont = true;
            this.barraStatus.BarName = "barraStatus";
            this.barraStatus.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.barraStatus.DockCol = 0;
            this.barraStatus.DockRow = 0;
            this.barraStatus.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.barraStatus.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemOk),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCancelar)});
            this.barraStatus.OptionsBar.AllowQuickCustomization = false;
            this.barraStatus.OptionsBar.DrawDragBorder = false;
            this.barraStatus.OptionsBar.UseWholeRow = true;
            this.barraStatus.Text = "barraStatus";
            // 
            // barButtonItemOk
            // 
            this.barButtonItemOk.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barButtonItemOk.Border = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.barButtonItemOk.Caption = "     Ok     ";
            this.barButtonItemOk.Id = 2;
            this.barButtonItemOk.Name = "barButtonItemOk";
            this.barButtonItemOk.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemOk_ItemClick);
            // 
            // barButtonItemCancelar
            // 
            this.barButtonItemCancelar.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barButtonItemCancelar.Border = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.barButtonItemCancelar.Caption = "Cancelar";
            this.barButtonItemCancelar.Id = 3;
            this.barButtonItemCancelar.Name = "barButtonItemCancelar";
            this.barButtonItemCancelar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCancelar_ItemClick);
            // 
            // barraOpcoesPainel
            // 
            this.barraOpcoesPainel.BarName = "barraOpcoesPainel";
            this.barraOpcoesPainel.DockCol = 0;
            this.barraOpcoesPainel.DockRow = 0;
            this.barraOpcoesPainel.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.barraOpcoesPainel.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemIncluir),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemEditar),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemExcluir)});
            this.barraOpcoesPainel.OptionsBar.AllowQuickCustomization = false;
            this.barraOpcoesPainel.OptionsBar.DrawDragBorder = false;
            this.barraOpcoesPainel.OptionsBar.RotateWhenVertical = false;
            this.barraOpcoesPainel.OptionsBar.UseWholeRow = true;
            this.barraOpcoesPainel.StandaloneBarDockControl = this.standaloneBarDockControlConfiguracao;
            this.barraOpcoesPainel.Text = "barraOpcoesPainel";
            // 
            // barButtonItemIncluir
            // 
            this.barButtonItemIncluir.Glyph = global::DradaDor.Properties.Resources.incluir;
            this.barButtonItemIncluir.Id = 4;
            this.barButtonItemIncluir.Name = "barButtonItemIncluir";
            toolTipItemIncluir.Text = "Incluir Painel";
            superToolTipIncluir.Items.Add(toolTipItemIncluir);
            this.barButtonItemIncluir.SuperTip = superToolTipIncluir;
            this.barButtonItemIncluir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemIncluir_ItemClick);
            // 
            // barButtonItemEditar
            // 
            this.barButtonItemEditar.Glyph = global::DradaDor.Properties.Resources.editar;
            this.barButtonItemEditar.Id = 5;
            this.barButtonItemEditar.Name = "barButtonItemEditar";
            toolTipItemEditar.Text = "Editar Painel";
            superToolTipEditar.Items.Add(toolTipItemEditar);
            this.barButtonItemEditar.SuperTip = superToolTipEditar;
            this.barButtonItemEditar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemEditar_ItemClick);
            // 
            // barButtonItemExcluir
            // 
            this.barButtonItemExcluir.Glyph = global::DradaDor.Properties.Resources.excluir;
            this.barButtonItemExcluir.Id = 6;
            this.barButtonItemExcluir.Name = "barButtonItemExcluir";
            toolTipItemExcluir.Text = "Excluir Painel";
            superToolTipExcluir.Items.Add(toolTipItemExcluir);
            this.barButtonItemExcluir.SuperTip = superToolTipExcluir;
            this.barButtonItemExcluir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExcluir_ItemClick);
            // 
            // standaloneBarDockControlConfiguracao
            // 
            this.standaloneBarDockControlConfiguracao.AutoSize = true;
            this.standaloneBarDockControlConfiguracao.CausesValidation = false;
            this.standaloneBarDockControlConfiguracao.Dock = System.Windows.Forms.DockStyle.Top;
            this.standaloneBarDockControlConfiguracao.Location = new System.Drawing.Point(0, 0);
            this.standaloneBarDockControlConfiguracao.Name = "standaloneBarDockControlConfiguracao";
            this.standaloneBarDockControlConfiguracao.Size = new System.Drawing.Size(482, 39);
            this.standaloneBarDockControlConfiguracao.Text = "standaloneBarDockControl1";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(492, 63);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 346);
            this.barDockControlBottom.Size = new System.Drawing.Size(492, 27);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 63);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 283);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(492, 63);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 283);
            // 
            // tabControlProjeto
            // 
            this.tabControlProjeto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlProjeto.Location = new System.Drawing.Point(2, 2);
            this.tabControlProjeto.Name = "tabControlProjeto";
            this.tabControlProjeto.SelectedTabPage = this.tabPagePainel;
            this.tabControlProjeto.Size = new System.Drawing.Size(488, 244);
            this.tabControlProjeto.TabIndex = 4;
            this.tabControlProjeto.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPagePainel});
            // 
            // tabPagePainel
            // 
            this.tabPagePainel.Controls.Add(this.gcPainel);
            this.tabPagePainel.Controls.Add(this.standaloneBarDockControlConfiguracao);
            this.tabPagePainel.Name = "tabPagePainel";
            this.tabPagePainel.Size = new System.Drawing.Size(482, 217);
            this.tabPagePainel.Text = "Painéis";
            // 
            // gcPainel
            // 
            this.gcPainel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcPainel.Location = new System.Drawing.Point(0, 39);
            this.gcPainel.MainView = this.gvPainel;
            this.gcPainel.Name = "gcPainel";
            this.gcPainel.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.progressBarMemoria});
            this.gcPainel.Size = new System.Drawing.Size(482, 178);
            this.gcPainel.TabIndex = 1;
            this.gcPainel.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPainel});
            this.gcPainel.DoubleClick += new System.EventHandler(this.gcPainel_DoubleClick);
            // 
            // gvPainel
            // 
            this.gvPainel.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.idConfiguracao,
            this.nmPainel,
            this.nmLocalizacao,
            this.nrPrefixo,
            this.memoria});
            this.gvPainel.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvPainel.GridControl = this.gcPainel;
            this.gvPainel.Name = "gvPainel";
            this.gvPainel.OptionsBehavior.Editable = false;
            this.gvPainel.OptionsSelection.InvertSelection = true;
            this.gvPainel.OptionsView.ColumnAutoWidth = false;
            this.gvPainel.OptionsView.ShowGroupPanel = false;
            this.gvPainel.OptionsView.ShowIndicator = false;
            this.gvPainel.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.idConfiguracao, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // idConfiguracao
            // 
            this.idConfiguracao.Caption = "Id";
            this.idConfiguracao.FieldName = "IdConfiguracao";
            this.idConfiguracao.Name = "idConfiguracao";
            this.idConfiguracao.Visible = true;
            this.idConfiguracao.VisibleIndex = 0;
            this.idConfiguracao.Width = 30;
            // 
            // nmPainel
            // 
            this.nmPainel.Caption = "Painel";
            this.nmPainel.FieldName = "NmPainel";
            this.nmPainel.Name = "nmPainel";
            this.nmPainel.OptionsColumn.AllowEdit = false;
            this.nmPainel.OptionsFilter.AllowAutoFilter = false;
            this.nmPainel.OptionsFilter.AllowFilter = false;
            this.nmPainel.Visible = true;
            this.nmPainel.VisibleIndex = 1;
            this.nmPainel.Width = 150;
            // 
            // nmLocalizacao
            // 
            this.nmLocalizacao.Caption = "Localização";
            this.nmLocalizacao.FieldName = "NmLocalizacao";
            this.nmLocalizacao.Name = "nmLocalizacao";
            this.nmLocalizacao.OptionsColumn.AllowEdit = false;
            this.nmLocalizacao.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.nmLocalizacao.OptionsFilter.AllowAutoFilter = false;
            this.nmLocalizacao.OptionsFilter.AllowFilter = false;
            this.nmLocalizacao.Visible = true;
            this.nmLocalizacao.VisibleIndex = 2;
            this.nmLocalizacao.Width = 100;
            // 
            // nrPrefixo
            // 
            this.nrPrefixo.Caption = "Prefixo";
            this.nrPrefixo.FieldName = "NrPrefixo";
            this.nrPrefixo.Name = "nrPrefixo";
            this.nrPrefixo.OptionsColumn.AllowEdit = false;
            this.nrPrefixo.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.nrPrefixo.OptionsColumn.ReadOnly = true;
            this.nrPrefixo.OptionsFilter.AllowAutoFilter = false;
            this.nrPrefixo.OptionsFilter.AllowFilter = false;
            this.nrPrefixo.Visible = true;
            this.nrPrefixo.VisibleIndex = 3;
            this.nrPrefixo.Width = 50;
            // 
            // memoria
            // 
            this.memoria.Caption = "Utilização memória";
            this.memoria.ColumnEdit = this.progressBarMemoria;
            this.memoria.FieldName = "MemoriaUtilizada";
            this.memoria.Name = "memoria";
            this.memoria.OptionsColumn.AllowEdit = false;
            this.memoria.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.memoria.OptionsColumn.FixedWidth = true;
            this.memoria.OptionsColumn.ReadOnly = true;
            this.memoria.OptionsFilter.AllowAutoFilter = false;
            this.memoria.OptionsFilter.AllowFilter = false;
            this.memoria.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.memoria.Visible = true;
            this.memoria.VisibleIndex = 4;
            this.memoria.Width = 100;
            // 
            // progressBarMemoria
            // 
            this.progressBarMemoria.Name = "progressBarMemoria";
            this.progressBarMemoria.ShowTitle = true;
            this.progressBarMemoria.Step = 1;
            // 
            // txtNmProjeto
            // 
            this.txtNmProjeto.Location = new System.Drawing.Point(97, 71);
            this.txtNmProjeto.Name = "txtNmProjeto";
            this.txtNmProjeto.Properties.MaxLength = 40;
            this.txtNmProjeto.Size = new System.Drawing.Size(300, 20);
            this.txtNmProjeto.TabIndex = 6;
            this.txtNmProjeto.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNmProjeto_KeyPress);
            // 
            // lblNmProjeto
            // 
            this.lblNmProjeto.Location = new System.Drawing.Point(15, 74);
            this.lblNmProjeto.Name = "lblNmProjeto";
            this.lblNmProjeto.Size = new System.Drawing.Size(31, 13);
            this.lblNmProjeto.TabIndex = 5;
            this.lblNmProjeto.Text = "Nome:";
            // 
            // pnlPainel
            // 
            this.pnlPainel.Controls.Add(this.tabControlProjeto);
            this.pnlPainel.Location = new System.Drawing.Point(0, 97);
            this.pnlPainel.Name = "pnlPainel";
            this.pnlPainel.Size = new System.Drawing.Size(492, 248);
            this.pnlPainel.TabIndex = 7;
            // 
            // FrmProjetoCadastro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 373);
            this.Controls.Add(this.pnlPainel);
            this.Controls.Add(this.txtNmProjeto);
            this.Controls.Add(this.lblNmProjeto);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmProjetoCadastro";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cadastro de Projetos";
            this.Load += new System.EventHandler(this.FrmProjetoCadastro_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManagerProjeto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlProjeto)).EndInit();
            this.tabControlProjeto.ResumeLayout(false);
            this.tabPagePainel.ResumeLayout(false);
            this.tabPagePainel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcPainel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPainel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarMemoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNmProjeto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPainel)).EndInit();
            this.pnlPainel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraBars.BarManager barManagerProjeto;
        private DevExpress.XtraBars.Bar barraTitulo;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItemTitulo;
        private DevExpress.XtraBars.BarStaticItem barStaticItemTitulo;
        private DevExpress.XtraTab.XtraTabControl tabControlProjeto;
        private DevExpress.XtraTab.XtraTabPage tabPagePainel;
        private DevExpress.XtraBars.Bar barraStatus;
        private DevExpress.XtraBars.BarButtonItem barButtonItemOk;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCancelar;
        private DevExpress.XtraEditors.LabelControl lblNmProjeto;
        private DevExpress.XtraEditors.TextEdit txtNmProjeto;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControlConfiguracao;
        private DevExpress.XtraBars.Bar barraOpcoesPainel;
        private DevExpress.XtraBars.BarButtonItem barButtonItemIncluir;
        private DevExpress.XtraBars.BarButtonItem barButtonItemEditar;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExcluir;
        private DevExpress.XtraGrid.GridControl gcPainel;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPainel;
        private DevExpress.XtraGrid.Columns.GridColumn nmPainel;
        private DevExpress.XtraGrid.Columns.GridColumn nmLocalizacao;
        private DevExpress.XtraGrid.Columns.GridColumn nrPrefixo;
        private DevExpress.XtraGrid.Columns.GridColumn memoria;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar progressBarMemoria;
        private DevExpress.XtraEditors.PanelControl pnlPainel;
        private DevExpress.XtraGrid.Columns.GridColumn idConfiguracao;
    }
}
