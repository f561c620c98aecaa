namespace DradaDor.Arquivo
{
    partial class FrmArquivo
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
            this.barManagerArquivo = new DevExpress.XtraBars.BarManager(this.components);
            this.barraTitulo = new DevExpress.XtraBars.Bar();
            this.barButtonItemTitulo = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItemTitulo = new DevExpress.XtraBars.BarStaticItem();
            this.barraStatus = new DevExpress.XtraBars.Bar();
            this.barButtonItemTransferir = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemGerar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCancelar = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.cblProjeto = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.chkMarcarDesmarcarTodosProjetos = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerArquivo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cblProjeto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMarcarDesmarcarTodosProjetos.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // barManagerArquivo
            // 
            this.barManagerArquivo.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barraTitulo,
            this.barraStatus});
            this.barManagerArquivo.DockControls.Add(this.barDockControlTop);
            this.barManagerArquivo.DockControls.Add(this.barDockControlBottom);
            this.barManagerArquivo.DockControls.Add(this.barDockControlLeft);
            this.barManagerArquivo.DockControls.Add(this.barDockControlRight);
            this.barManagerArquivo.Form = this;
            this.barManagerArquivo.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemTitulo,
            this.barStaticItemTitulo,
            this.barButtonItemCancelar,
            this.barButtonItemGerar,
            this.barButtonItemTransferir});
            this.barManagerArquivo.MaxItemId = 6;
            this.barManagerArquivo.StatusBar = this.barraStatus;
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
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemTitulo),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemTitulo)});
            this.barraTitulo.OptionsBar.AllowQuickCustomization = false;
            this.barraTitulo.OptionsBar.DrawDragBorder = false;
            this.barraTitulo.OptionsBar.RotateWhenVertical = false;
            this.barraTitulo.OptionsBar.UseWholeRow = true;
            this.barraTitulo.Text = "Tools";
            // 
            // barButtonItemTitulo
            // 
            this.barButtonItemTitulo.Caption = "barButtonItem1";
            this.barButtonItemTitulo.Glyph = global::DradaDor.Properties.Resources.arquivo_48x48;
            this.barButtonItemTitulo.Id = 0;
            this.barButtonItemTitulo.Name = "barButtonItemTitulo";
            // 
            // barStaticItemTitulo
            // 
            this.barStaticItemTitulo.Caption = "Arquivo";
            this.barStaticItemTitulo.Id = 1;
            this.barStaticItemTitulo.Name = "barStaticItemTitulo";
            this.barStaticItemTitulo.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barraStatus
            // 
            this.barraStatus.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.barraStatus.Appearance.Options.UseFont = true;
            this.barraStatus.BarName = "Status bar";
            this.barraStatus.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.barraStatus.DockCol = 0;
            this.barraStatus.DockRow = 0;
            this.barraStatus.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.barraStatus.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemTransferir),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemGerar),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCancelar)});
            this.barraStatus.OptionsBar.AllowQuickCustomization = false;
            this.barraStatus.OptionsBar.DrawDragBorder = false;
            this.barraStatus.OptionsBar.UseWholeRow = true;
            this.barraStatus.Text = "Status bar";
            // 
            // barButtonItemTransferir
            // 
            this.barButtonItemTransferir.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barButtonItemTransferir.Border = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.barButtonItemTransferir.Caption = "Transferir para Cartao";
            this.barButtonItemTransferir.Id = 4;
            this.barButtonItemTransferir.Name = "barButtonItemTransferir";
            this.barButtonItemTransferir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemTransferir_ItemClick);
            // 
            // barButtonItemGerar
            // 
            this.barButtonItemGerar.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barButtonItemGerar.Border = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.barButtonItemGerar.Caption = "  Gerar  ";
            this.barButtonItemGerar.Id = 3;
            this.barButtonItemGerar.Name = "barButtonItemGerar";
            this.barButtonItemGerar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemGerar_ItemClick);
            // 
            // barButtonItemCancelar
            // 
            this.barButtonItemCancelar.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barButtonItemCancelar.Border = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.barButtonItemCancelar.Caption = "Cancelar";
            this.barButtonItemCancelar.Id = 2;
            this.barButtonItemCancelar.Name = "barButtonItemCancelar";
            this.barButtonItemCancelar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCancelar_ItemClick);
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
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 347);
            this.barDockControlBottom.Size = new System.Drawing.Size(492, 26);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 63);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 284);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(492, 63);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 284);
            // 
            // cblProjeto
            // 
            this.cblProjeto.DisplayMember = "NmProjeto";
            this.cblProjeto.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cblProjeto.HotTrackItems = true;
            this.cblProjeto.Location = new System.Drawing.Point(0, 88);
            this.cblProjeto.Name = "cblProjeto";
            this.cblProjeto.Size = new System.Drawing.Size(492, 259);
            this.cblProjeto.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.cblProjeto.TabIndex = 1;
            this.cblProjeto.ValueMember = "IdProjeto";
            // 
            // chkMarcarDesmarcarTodosProjetos
            // 
            this.chkMarcarDesmarcarTodosProjetos.Location = new System.Drawing.Point(10, 60);
            this.chkMarcarDesmarcarTodosProjetos.Name = "chkMarcarDesmarcarTodosProjetos";
            this.chkMarcarDesmarcarTodosProjetos.Properties.Caption = "";
            this.chkMarcarDesmarcarTodosProjetos.Size = new System.Drawing.Size(470, 19);
            this.chkMarcarDesmarcarTodosProjetos.TabIndex = 0;
            this.chkMarcarDesmarcarTodosProjetos.CheckedChanged += new System.EventHandler(this.chkMarcarDesmarcarTodosProjetos_CheckedChanged);
            // 
            // FrmArquivo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 373);
            this.Controls.Add(this.chkMarcarDesmarcarTodosProjetos);
            this.Controls.Add(this.cblProjeto);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmArquivo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Arquivo";
            this.Load += new System.EventHandler(this.FrmArquivo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManagerArquivo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cblProjeto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMarcarDesmarcarTodosProjetos.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.BarManager barManagerArquivo;
        private DevExpress.XtraBars.Bar barraTitulo;
        private DevExpress.XtraBars.Bar barraStatus;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItemTitulo;
        private DevExpress.XtraBars.BarStaticItem barStaticItemTitulo;
        private DevExpress.XtraBars.BarButtonItem barButtonItemGerar;
        private DevExpress.XtraBars.BarButtonItem barButtonItemTransferir;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCancelar;
        private DevExpress.XtraEditors.CheckedListBoxControl cblProjeto;
        private DevExpress.XtraEditors.CheckEdit chkMarcarDesmarcarTodosProjetos;

    }
}
