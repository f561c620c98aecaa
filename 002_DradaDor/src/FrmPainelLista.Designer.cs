using DradaDor.Properties;

namespace DradaDor
{
    partial class FrmPainelLista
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
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            this.barManagerPainel = new DevExpress.XtraBars.BarManager(this.components);
            this.barraTitulo = new DevExpress.XtraBars.Bar();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItemTitulo = new DevExpress.XtraBars.BarStaticItem();
            this.barraOpcoes = new DevExpress.XtraBars.Bar();
            this.barButtonItemIncluir = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemEditar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemExcluir = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.gcPainel = new DevExpress.XtraGrid.GridControl();
            this.gvPainel = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.idPainel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nmPainel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nrLinhas = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nrColunas = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPainel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPainel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPainel)).BeginInit();
            this.SuspendLayout();
            //
            // barManagerPainel
            //
            this.barManagerPainel.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barraTitulo,
            this.barraOpcoes});
            this.barManagerPainel.DockControls.Add(this.barDockControlTop);
            this.barManagerPainel.DockControls.Add(this.barDockControlBottom);
            this.barManagerPainel.DockControls.Add(this.barDockControlLeft);
            this.barManagerPainel.DockControls.Add(this.barDockControlRight);
            this.barManagerPainel.Form = this;
            this.barManagerPainel.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem1,
            this.barStaticItemTitulo,
            this.barButtonItemIncluir,
            this.barButtonItemEditar,
            this.barButtonItemExcluir});
            this.barManagerPainel.MaxItemId = 5;
            //
            // barraTitulo
            //
            this.barraTitulo.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.barraTitulo.Appearance.Options.UseFont = true;
            this.barraTitulo.BarName = "Tools";
            this.barraTitulo.DockCol = 0;
            this.barraTitulo.DockRow = 0;
            this.barraTitulo.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barraTitulo.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemTitulo)});
            this.barraTitulo.OptionsBar.AllowQuickCustomization = false;
            this.barraTitulo.OptionsBar.DrawDragBorder = false;
            this.barraTitulo.OptionsBar.RotateWhenVertical = false;
            this.barraTitulo.OptionsBar.UseWholeRow = true;
            this.barraTitulo.Text = "Tools";
            //
            // barButtonItem1
            //
            this.barButtonItem1.Glyph = Resources.painel_48x48;
            this.barButtonItem1.Id = 0;
            this.barButtonItem1.Name = "barButtonItem1";
            //
            // barStaticItemTitulo
            //
            this.barStaticItemTitulo.Caption = "LISTAGEM DE PAINÉIS";
            this.barStaticItemTitulo.Id = 1;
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
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemExcluir)});
            this.barraOpcoes.OptionsBar.AllowQuickCustomization = false;
            this.barraOpcoes.OptionsBar.DrawDragBorder = false;
            this.barraOpcoes.OptionsBar.RotateWhenVertical = false;
            this.barraOpcoes.OptionsBar.UseWholeRow = true;
            this.barraOpcoes.Text = "barraOpcoes";
            //
            // barButtonItemIncluir
            //
            this.barButtonItemIncluir.Glyph = Resources.incluir;
            this.barButtonItemIncluir.Id = 2;
            this.barButtonItemIncluir.Name = "barButtonItemIncluir";
            toolTipItem1.Text = "Incluir";
            superToolTip1.Items.Add(toolTipItem1);
            this.barButtonItemIncluir.SuperTip = superToolTip1;
            this.barButtonItemIncluir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemIncluir_ItemClick);
            //
            // barButtonItemEditar
            //
            this.barButtonItemEditar.Glyph = Resources.editar;
            this.barButtonItemEditar.Id = 3;
            this.barButtonItemEditar.Name = "barButtonItemEditar";
            toolTipItem2.Text = "Editar";
            superToolTip2.Items.Add(toolTipItem2);
            this.barButtonItemEditar.SuperTip = superToolTip2;
            this.barButtonItemEditar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemEditar_ItemClick);
            //
            // barButtonItemExcluir
            //
            this.barButtonItemExcluir.Glyph = Resources.excluir;
            this.barButtonItemExcluir.Id = 4;
            this.barButtonItemExcluir.Name = "barButtonItemExcluir";
            toolTipItem3.Text = "Excluir";
            superToolTip3.Items.Add(toolTipItem3);
            this.barButtonItemExcluir.SuperTip = superToolTip3;
            this.barButtonItemExcluir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExcluir_ItemClick);
            //
            // barDockControlTop
            //
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(492, 102);
            //
            // barDockControlBottom
            //
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 273);
            this.barDockControlBottom.Size = new System.Drawing.Size(492, 0);
            //
            // barDockControlLeft
            //
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 102);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 171);
            //
            // barDockControlRight
            //
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(492, 102);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 171);
            //
            // gcPainel
            //
            this.gcPainel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcPainel.Location = new System.Drawing.Point(0, 102);
            this.gcPainel.MainView = this.gvPainel;
            this.gcPainel.Name = "gcPainel";
            this.gcPainel.Size = new System.Drawing.Size(492, 171);
            this.gcPainel.TabIndex = 4;
            this.gcPainel.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPainel});
            //
            // gvPainel
            //
            this.gvPainel.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.idPainel,
            this.nmPainel,
            this.nrLinhas,
            this.nrColunas});
            this.gvPainel.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvPainel.GridControl = this.gcPainel;
            this.gvPainel.Name = "gvPainel";
            this.gvPainel.OptionsBehavior.Editable = false;
            this.gvPainel.OptionsSelection.InvertSelection = true;
            this.gvPainel.OptionsView.ColumnAutoWidth = false;
            this.gvPainel.OptionsView.ShowGroupPanel = false;
            this.gvPainel.OptionsView.ShowIndicator = false;
            this.gvPainel.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.nmPainel, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gvPainel.DoubleClick += new System.EventHandler(this.gvPainel_DoubleClick);
            //
            // idPainel
            //
            this.idPainel.Caption = "Id";
            this.idPainel.FieldName = "IdPainel";
            this.idPainel.Name = "idPainel";
            //
            // nmPainel
            //
            this.nmPainel.Caption = "Modelo";
            this.nmPainel.FieldName = "NmPainel";
            this.nmPainel.Name = "nmPainel";
            this.nmPainel.OptionsColumn.AllowEdit = false;
            this.nmPainel.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.nmPainel.OptionsColumn.ReadOnly = true;
            this.nmPainel.OptionsFilter.AllowAutoFilter = false;
            this.nmPainel.OptionsFilter.AllowFilter = false;
            this.nmPainel.Visible = true;
            this.nmPainel.VisibleIndex = 0;
            this.nmPainel.Width = 200;
            //
            // nrLinhas
            //
            this.nrLinhas.Caption = "Linhas";
            this.nrLinhas.FieldName = "NrLinhas";
            this.nrLinhas.Name = "nrLinhas";
            this.nrLinhas.OptionsColumn.AllowEdit = false;
            this.nrLinhas.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.nrLinhas.OptionsColumn.ReadOnly = true;
            this.nrLinhas.OptionsFilter.AllowAutoFilter = false;
            this.nrLinhas.OptionsFilter.AllowFilter = false;
            this.nrLinhas.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            this.nrLinhas.Visible = true;
            this.nrLinhas.VisibleIndex = 1;
            this.nrLinhas.Width = 90;
            //
            // nrColunas
            //
            this.nrColunas.Caption = "Leds por Linha";
            this.nrColunas.FieldName = "NrColunas";
            this.nrColunas.Name = "nrColunas";
            this.nrColunas.OptionsColumn.AllowEdit = false;
            this.nrColunas.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.nrColunas.OptionsColumn.ReadOnly = true;
            this.nrColunas.OptionsFilter.AllowAutoFilter = false;
            this.nrColunas.OptionsFilter.AllowFilter = false;
            this.nrColunas.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            this.nrColunas.Visible = true;
            this.nrColunas.VisibleIndex = 2;
            this.nrColunas.Width = 90;
            //
            // FrmPainelLista
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 273);
            this.Controls.Add(this.gcPainel);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FrmPainelLista";
            this.ShowIcon = false;
            this.Text = "Painéis";
            this.Load += new System.EventHandler(this.FrmPainelLista_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPainel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPainel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPainel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.BarManager barManagerPainel;
        private DevExpress.XtraBars.Bar barraTitulo;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarStaticItem barStaticItemTitulo;
        private DevExpress.XtraBars.Bar barraOpcoes;
        private DevExpress.XtraBars.BarButtonItem barButtonItemIncluir;
        private DevExpress.XtraBars.BarButtonItem barButtonItemEditar;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExcluir;
        private DevExpress.XtraGrid.GridControl gcPainel;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPainel;
        private DevExpress.XtraGrid.Columns.GridColumn idPainel;
        private DevExpress.XtraGrid.Columns.GridColumn nmPainel;
        private DevExpress.XtraGrid.Columns.GridColumn nrLinhas;
        private DevExpress.XtraGrid.Columns.GridColumn nrColunas;
    }
}
