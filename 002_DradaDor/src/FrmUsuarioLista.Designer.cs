namespace DradaDor
{
    partial class FrmUsuarioLista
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            this.barraTitulo = new DevExpress.XtraBars.Bar();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barraOpcoes = new DevExpress.XtraBars.Bar();
            this.barManageruUsuarios = new DevExpress.XtraBars.BarManager(this.components);
            this.barraOpcoesUsuario = new DevExpress.XtraBars.Bar();
            this.barButtonItemIncluir = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemEditar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemExcluir = new DevExpress.XtraBars.BarButtonItem();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItemTitulo = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.gvUsuarios = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.IdUsuario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.NmUsuario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.VlSenha = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FgAdiministrador = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcUsuarios = new DevExpress.XtraGrid.GridControl();
            ((System.ComponentModel.ISupportInitialize)(this.barManageruUsuarios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUsuarios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcUsuarios)).BeginInit();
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
            // bar1
            // 
            this.bar1.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bar1.Appearance.Options.UseFont = true;
            this.bar1.BarName = "barraTitulo";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.RotateWhenVertical = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "barraTitulo";
            // 
            // barraOpcoes
            // 
            this.barraOpcoes.BarName = "barraOpcoes";
            this.barraOpcoes.DockCol = 0;
            this.barraOpcoes.DockRow = 1;
            this.barraOpcoes.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barraOpcoes.OptionsBar.AllowQuickCustomization = false;
            this.barraOpcoes.OptionsBar.DrawDragBorder = false;
            this.barraOpcoes.OptionsBar.RotateWhenVertical = false;
            this.barraOpcoes.OptionsBar.UseWholeRow = true;
            this.barraOpcoes.Text = "barraOpcoes";
            // 
            // barManageruUsuarios
            // 
            this.barManageruUsuarios.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barraOpcoesUsuario,
            this.bar3});
            this.barManageruUsuarios.DockControls.Add(this.barDockControlTop);
            this.barManageruUsuarios.DockControls.Add(this.barDockControlBottom);
            this.barManageruUsuarios.DockControls.Add(this.barDockControlLeft);
            this.barManageruUsuarios.DockControls.Add(this.barDockControlRight);
            this.barManageruUsuarios.Form = this;
            this.barManageruUsuarios.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem1,
            this.barStaticItemTitulo,
            this.barButtonItemIncluir,
            this.barButtonItemEditar,
            this.barButtonItemExcluir});
            this.barManageruUsuarios.MaxItemId = 5;
            // 
            // barraOpcoesUsuario
            // 
            this.barraOpcoesUsuario.BarName = "barraOpcoesUsuario";
            this.barraOpcoesUsuario.DockCol = 0;
            this.barraOpcoesUsuario.DockRow = 1;
            this.barraOpcoesUsuario.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barraOpcoesUsuario.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemIncluir),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemEditar),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemExcluir)});
            this.barraOpcoesUsuario.OptionsBar.AllowQuickCustomization = false;
            this.barraOpcoesUsuario.OptionsBar.DrawDragBorder = false;
            this.barraOpcoesUsuario.OptionsBar.RotateWhenVertical = false;
            this.barraOpcoesUsuario.OptionsBar.UseWholeRow = true;
            this.barraOpcoesUsuario.Text = "Tools";
            // 
            // barButtonItemIncluir
            // 
            this.barButtonItemIncluir.Glyph = global::DradaDor.Properties.Resources.incluir;
            this.barButtonItemIncluir.Id = 2;
            this.barButtonItemIncluir.Name = "barButtonItemIncluir";
            toolTipItem1.Text = "Incluir";
            superToolTip1.Items.Add(toolTipItem1);
            this.barButtonItemIncluir.SuperTip = superToolTip1;
            this.barButtonItemIncluir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemIncluir_ItemClick);
            // 
            // barButtonItemEditar
            // 
            this.barButtonItemEditar.Glyph = global::DradaDor.Properties.Resources.editar;
            this.barButtonItemEditar.Id = 3;
            this.barButtonItemEditar.Name = "barButtonItemEditar";
            toolTipItem2.Text = "Editar";
            superToolTip2.Items.Add(toolTipItem2);
            this.barButtonItemEditar.SuperTip = superToolTip2;
            this.barButtonItemEditar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemEditar_ItemClick);
            // 
            // barButtonItemExcluir
            // 
            this.barButtonItemExcluir.Glyph = global::DradaDor.Properties.Resources.excluir;
            this.barButtonItemExcluir.Id = 4;
            this.barButtonItemExcluir.Name = "barButtonItemExcluir";
            toolTipItem3.Text = "Excluir";
            superToolTip3.Items.Add(toolTipItem3);
            this.barButtonItemExcluir.SuperTip = superToolTip3;
            this.barButtonItemExcluir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExcluir_ItemClick);
            // 
            // bar3
            // 
            this.bar3.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F);
            this.bar3.Appearance.Options.UseFont = true;
            this.bar3.BarName = "Main menu";
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemTitulo)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DisableCustomization = true;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.MultiLine = true;
            this.bar3.OptionsBar.RotateWhenVertical = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Main menu";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Glyph = global::DradaDor.Properties.Resources.Usuario_48x48;
            this.barButtonItem1.Id = 0;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barStaticItemTitulo
            // 
            this.barStaticItemTitulo.Caption = "LISTAGEM DE USUÁRIOS";
            this.barStaticItemTitulo.Id = 1;
            this.barStaticItemTitulo.Name = "barStaticItemTitulo";
            this.barStaticItemTitulo.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(462, 102);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 266);
            this.barDockControlBottom.Size = new System.Drawing.Size(462, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 102);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 164);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(462, 102);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 164);
            // 
            // gvUsuarios
            // 
            this.gvUsuarios.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.IdUsuario,
            this.NmUsuario,
            this.VlSenha,
            this.FgAdiministrador});
            this.gvUsuarios.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvUsuarios.GridControl = this.gcUsuarios;
            this.gvUsuarios.Name = "gvUsuarios";
            this.gvUsuarios.OptionsBehavior.Editable = false;
            this.gvUsuarios.OptionsSelection.InvertSelection = true;
            this.gvUsuarios.OptionsView.ColumnAutoWidth = false;
            this.gvUsuarios.OptionsView.ShowGroupPanel = false;
            this.gvUsuarios.OptionsView.ShowIndicator = false;
            this.gvUsuarios.DoubleClick += new System.EventHandler(this.gvUsuarios_DoubleClick);
            // 
            // IdUsuario
            // 
            this.IdUsuario.Caption = "Id";
            this.IdUsuario.FieldName = "IdUsuario";
            this.IdUsuario.Name = "IdUsuario";
            // 
            // NmUsuario
            // 
            this.NmUsuario.Caption = "Usuário";
            this.NmUsuario.FieldName = "NmUsuario";
            this.NmUsuario.Name = "NmUsuario";
            this.NmUsuario.Visible = true;
            this.NmUsuario.VisibleIndex = 0;
            this.NmUsuario.Width = 250;
            // 
            // VlSenha
            // 
            this.VlSenha.Caption = "VlSenha";
            this.VlSenha.FieldName = "VlSenha";
            this.VlSenha.Name = "VlSenha";
            // 
            // FgAdiministrador
            // 
            this.FgAdiministrador.Caption = "FgAdiministrador";
            this.FgAdiministrador.FieldName = "FgAdministrador";
            this.FgAdiministrador.Name = "FgAdiministrador";
            // 
            // gcUsuarios
            // 
            this.gcUsuarios.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcUsuarios.Location = new System.Drawing.Point(0, 102);
            this.gcUsuarios.MainView = this.gvUsuarios;
            this.gcUsuarios.Name = "gcUsuarios";
            this.gcUsuarios.Size = new System.Drawing.Size(462, 164);
            this.gcUsuarios.TabIndex = 4;
            this.gcUsuarios.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvUsuarios});
            // 
            // FrmUsuarioLista
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(462, 266);
            this.Controls.Add(this.gcUsuarios);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FrmUsuarioLista";
            this.ShowIcon = false;
            this.Text = "Usuários";
            this.Load += new System.EventHandler(this.FrnUsuarioLista_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManageruUsuarios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUsuarios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcUsuarios)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.Bar barraTitulo;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.Bar barraOpcoes;
        private DevExpress.XtraBars.BarManager barManageruUsuarios;
        private DevExpress.XtraBars.Bar barraOpcoesUsuario;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarStaticItem barStaticItemTitulo;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItemIncluir;
        private DevExpress.XtraBars.BarButtonItem barButtonItemEditar;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExcluir;
        private DevExpress.XtraGrid.GridControl gcUsuarios;
        private DevExpress.XtraGrid.Views.Grid.GridView gvUsuarios;
        private DevExpress.XtraGrid.Columns.GridColumn IdUsuario;
        private DevExpress.XtraGrid.Columns.GridColumn NmUsuario;
        private DevExpress.XtraGrid.Columns.GridColumn VlSenha;
        private DevExpress.XtraGrid.Columns.GridColumn FgAdiministrador;
    }
}
