namespace DradaDor
{
    partial class FrmTraducaoLista
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTipIncluir = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItemIncluir = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipEditar = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItemEditar = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipExcluir = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItemExcluir = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipExpandir = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItemExpandir = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipRetrair = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItemRetrair = new DevExpress.Utils.ToolTipItem();
            this.barManagerTraducao = new DevExpress.XtraBars.BarManager(this.components);
            this.barraTitulo = new DevExpress.XtraBars.Bar();
            this.barButtonItemTitulo = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItemTitulo = new DevExpress.XtraBars.BarStaticItem();
            this.barraOpcoes = new DevExpress.XtraBars.Bar();
            this.barButtonItemIncluir = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemEditar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemExcluir = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemExpandir = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemRetrair = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.gcTraducao = new DevExpress.XtraGrid.GridControl();
            this.gvTraducao = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.idRotuloIdioma = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dsIdioma = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dsRotulo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nmRotulo = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerTraducao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcTraducao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTraducao)).BeginInit();
            this.SuspendLayout();
            // 
            // barManagerTraducao
            // 
            this.barManagerTraducao.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barraTitulo,
            this.barraOpcoes});
            this.barManagerTraducao.DockControls.Add(this.barDockControlTop);
            this.barManagerTraducao.DockControls.Add(this.barDockControlBottom);
            this.barManagerTraducao.DockControls.Add(this.barDockControlLeft);
            this.barManagerTraducao.DockControls.Add(this.barDockControlRight);
            this.barManagerTraducao.Form = this;
            this.barManagerTraducao.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemTitulo,
            this.barStaticItemTitulo,
            this.barButtonItemIncluir,
            this.barButtonItemEditar,
            this.barButtonItemExcluir,
            this.barButtonItemExpandir,
            this.barButtonItemRetrair});
            this.barManagerTraducao.MaxItemId = 8;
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
            this.barButtonItemTitulo.Glyph = global::DradaDor.Properties.Resources.traducao_48x48;
            this.barButtonItemTitulo.Id = 0;
            this.barButtonItemTitulo.Name = "barButtonItemTitulo";
            // 
            // barStaticItemTitulo
            // 
            this.barStaticItemTitulo.Caption = "LISTAGEM DE TRADUÇÕES";
            this.barStaticItemTitulo.Id = 2;
            this.barStaticItemTitulo.Name = "barStaticItemTitulo";
            this.barStaticItemTitulo.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barraOpcoes
            // 
            this.barraOpcoes.BarName = "barraOpcoes";
            this.barraOpcoes.DockCol = 0;
            this.barraOpcoes.DockRow = 1;
            this.barraOpcoes.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barraOpcoes.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemIncluir),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemEditar),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemExcluir),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemExpandir),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRetrair)});
            this.barraOpcoes.OptionsBar.AllowQuickCustomization = false;
            this.barraOpcoes.OptionsBar.DrawDragBorder = false;
            this.barraOpcoes.OptionsBar.RotateWhenVertical = false;
            this.barraOpcoes.OptionsBar.UseWholeRow = true;
            this.barraOpcoes.Text = "barraOpcoes";
            // 
            // barButtonItemIncluir
            // 
            this.barButtonItemIncluir.Glyph = global::DradaDor.Properties.Resources.incluir;
            this.barButtonItemIncluir.Id = 3;
            this.barButtonItemIncluir.Name = "barButtonItemIncluir";
            toolTipItemIncluir.Text = "Incluir";
            superToolTipIncluir.Items.Add(toolTipItemIncluir);
            this.barButtonItemIncluir.SuperTip = superToolTipIncluir;
            this.barButtonItemIncluir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemIncluir_ItemClick);
            // 
            // barButtonItemEditar
            // 
            this.barButtonItemEditar.Glyph = global::DradaDor.Properties.Resources.editar;
            this.barButtonItemEditar.Id = 4;
            this.barButtonItemEditar.Name = "barButtonItemEditar";
            toolTipItemEditar.Text = "Editar";
            superToolTipEditar.Items.Add(toolTipItemEditar);
            this.barButtonItemEditar.SuperTip = superToolTipEditar;
            this.barButtonItemEditar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemEditar_ItemClick);
            // 
            // barButtonItemExcluir
            // 
            this.barButtonItemExcluir.Glyph = global::DradaDor.Properties.Resources.excluir;
            this.barButtonItemExcluir.Id = 5;
            this.barButtonItemExcluir.Name = "barButtonItemExcluir";
            toolTipItemExcluir.Text = "Excluir";
            superToolTipExcluir.Items.Add(toolTipItemExcluir);
            this.barButtonItemExcluir.SuperTip = superToolTipExcluir;
            this.barButtonItemExcluir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExcluir_ItemClick);
            // 
            // barButtonItemExpandir
            // 
            this.barButtonItemExpandir.Caption = "barButtonItemExpandir";
            this.barButtonItemExpandir.Glyph = global::DradaDor.Properties.Resources.expandir;
            this.barButtonItemExpandir.Id = 6;
            this.barButtonItemExpandir.Name = "barButtonItemExpandir";
            toolTipItemExpandir.Text = "Expandir";
            superToolTipExpandir.Items.Add(toolTipItemExpandir);
            this.barButtonItemExpandir.SuperTip = superToolTipExpandir;
            this.barButtonItemExpandir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExpandir_ItemClick);
            // 
            // barButtonItemRetrair
            // 
            this.barButtonItemRetrair.Caption = "barButtonItemRetrair";
            this.barButtonItemRetrair.Glyph = global::DradaDor.Properties.Resources.retrair;
            this.barButtonItemRetrair.Id = 7;
            this.barButtonItemRetrair.Name = "barButtonItemRetrair";
            toolTipItemRetrair.Text = "Retrair";
            superToolTipRetrair.Items.Add(toolTipItemRetrair);
            this.barButtonItemRetrair.SuperTip = superToolTipRetrair;
            this.barButtonItemRetrair.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRetrair_ItemClick);
            // 
            // gcTraducao
            // 
            this.gcTraducao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcTraducao.EmbeddedNavigator.Name = "";
            this.gcTraducao.FormsUseDefaultLookAndFeel = false;
            this.gcTraducao.Location = new System.Drawing.Point(0, 93);
            this.gcTraducao.MainView = this.gvTraducao;
            this.gcTraducao.Name = "gcTraducao";
            this.gcTraducao.Size = new System.Drawing.Size(492, 180);
            this.gcTraducao.TabIndex = 4;
            this.gcTraducao.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTraducao});
            // 
            // gvTraducao
            // 
            this.gvTraducao.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.idRotuloIdioma,
            this.dsIdioma,
            this.dsRotulo,
            this.nmRotulo});
            this.gvTraducao.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
            this.gvTraducao.GridControl = this.gcTraducao;
            this.gvTraducao.GroupCount = 1;
            this.gvTraducao.Name = "gvTraducao";
            this.gvTraducao.OptionsBehavior.Editable = false;
            this.gvTraducao.OptionsCustomization.AllowFilter = false;
            this.gvTraducao.OptionsSelection.InvertSelection = true;
            this.gvTraducao.OptionsView.ColumnAutoWidth = false;
            this.gvTraducao.OptionsView.ShowIndicator = false;
            this.gvTraducao.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.dsIdioma, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.dsRotulo, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gvTraducao.DoubleClick += new System.EventHandler(this.gvTraducao_DoubleClick);
            // 
            // idRotuloIdioma
            // 
            this.idRotuloIdioma.Caption = "Id";
            this.idRotuloIdioma.FieldName = "IdRotuloIdioma";
            this.idRotuloIdioma.Name = "idRotuloIdioma";
            // 
            // dsIdioma
            // 
            this.dsIdioma.Caption = "Idioma";
            this.dsIdioma.FieldName = "DsIdioma";
            this.dsIdioma.Name = "dsIdioma";
            this.dsIdioma.Visible = true;
            this.dsIdioma.VisibleIndex = 0;
            this.dsIdioma.Width = 200;
            // 
            // dsRotulo
            // 
            this.dsRotulo.Caption = "Rótulo";
            this.dsRotulo.FieldName = "DsRotulo";
            this.dsRotulo.Name = "dsRotulo";
            this.dsRotulo.Visible = true;
            this.dsRotulo.VisibleIndex = 0;
            this.dsRotulo.Width = 230;
            // 
            // nmRotulo
            // 
            this.nmRotulo.Caption = "Nome";
            this.nmRotulo.FieldName = "NmRotulo";
            this.nmRotulo.Name = "nmRotulo";
            this.nmRotulo.Visible = true;
            this.nmRotulo.VisibleIndex = 1;
            this.nmRotulo.Width = 230;
            // 
            // FrmTraducaoLista
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 273);
            this.Controls.Add(this.gcTraducao);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FrmTraducaoLista";
            this.ShowIcon = false;
            this.Text = "Traduções";
            this.Load += new System.EventHandler(this.FrmTraducaoLista_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManagerTraducao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcTraducao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTraducao)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.BarManager barManagerTraducao;
        private DevExpress.XtraBars.Bar barraTitulo;
        private DevExpress.XtraBars.BarButtonItem barButtonItemTitulo;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarStaticItem barStaticItemTitulo;
        private DevExpress.XtraBars.Bar barraOpcoes;
        private DevExpress.XtraBars.BarButtonItem barButtonItemIncluir;
        private DevExpress.XtraBars.BarButtonItem barButtonItemEditar;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExcluir;
        private DevExpress.XtraGrid.GridControl gcTraducao;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTraducao;
        private DevExpress.XtraGrid.Columns.GridColumn idRotuloIdioma;
        private DevExpress.XtraGrid.Columns.GridColumn dsIdioma;
        private DevExpress.XtraGrid.Columns.GridColumn dsRotulo;
        private DevExpress.XtraGrid.Columns.GridColumn nmRotulo;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExpandir;
        private DevExpress.XtraBars.BarButtonItem barButtonItemRetrair;
    }
}
