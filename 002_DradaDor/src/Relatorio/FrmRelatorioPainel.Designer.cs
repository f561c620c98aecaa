namespace DradaDor.Relatorio
{
    partial class FrmRelatorioPainel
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
            this.barManagerRelatorio = new DevExpress.XtraBars.BarManager(this.components);
            this.barraTitulo = new DevExpress.XtraBars.Bar();
            this.barButtonItemTitulo = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItemTitulo = new DevExpress.XtraBars.BarStaticItem();
            this.barraStatus = new DevExpress.XtraBars.Bar();
            this.barButtonItemAvancar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCancelar = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.lblProjeto = new DevExpress.XtraEditors.LabelControl();
            this.lblNmProjeto = new DevExpress.XtraEditors.LabelControl();
            this.printingSystem = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.lblPainel = new DevExpress.XtraEditors.LabelControl();
            this.cblPainel = new DevExpress.XtraEditors.CheckedListBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerRelatorio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printingSystem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cblPainel)).BeginInit();
            this.SuspendLayout();
            // 
            // barManagerRelatorio
            // 
            this.barManagerRelatorio.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barraTitulo,
            this.barraStatus});
            this.barManagerRelatorio.DockControls.Add(this.barDockControlTop);
            this.barManagerRelatorio.DockControls.Add(this.barDockControlBottom);
            this.barManagerRelatorio.DockControls.Add(this.barDockControlLeft);
            this.barManagerRelatorio.DockControls.Add(this.barDockControlRight);
            this.barManagerRelatorio.Form = this;
            this.barManagerRelatorio.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemTitulo,
            this.barStaticItemTitulo,
            this.barButtonItemCancelar,
            this.barButtonItemAvancar});
            this.barManagerRelatorio.MaxItemId = 4;
            this.barManagerRelatorio.StatusBar = this.barraStatus;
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
            this.barButtonItemTitulo.Caption = "barButtonItemTitulo";
            this.barButtonItemTitulo.Glyph = global::DradaDor.Properties.Resources.relatorio_48x48;
            this.barButtonItemTitulo.Id = 0;
            this.barButtonItemTitulo.Name = "barButtonItemTitulo";
            // 
            // barStaticItemTitulo
            // 
            this.barStaticItemTitulo.Caption = "Relatório";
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
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAvancar),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCancelar)});
            this.barraStatus.OptionsBar.AllowQuickCustomization = false;
            this.barraStatus.OptionsBar.DrawDragBorder = false;
            this.barraStatus.OptionsBar.UseWholeRow = true;
            this.barraStatus.Text = "Status bar";
            // 
            // barButtonItemAvancar
            // 
            this.barButtonItemAvancar.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barButtonItemAvancar.Border = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.barButtonItemAvancar.Caption = " Avançar ";
            this.barButtonItemAvancar.Id = 3;
            this.barButtonItemAvancar.Name = "barButtonItemAvancar";
            this.barButtonItemAvancar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAvancar_ItemClick);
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
            // lblProjeto
            // 
            this.lblProjeto.Location = new System.Drawing.Point(10, 80);
            this.lblProjeto.Name = "lblProjeto";
            this.lblProjeto.Size = new System.Drawing.Size(39, 13);
            this.lblProjeto.TabIndex = 17;
            this.lblProjeto.Text = "Projeto:";
            // 
            // lblNmProjeto
            // 
            this.lblNmProjeto.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblNmProjeto.Appearance.Options.UseFont = true;
            this.lblNmProjeto.Location = new System.Drawing.Point(110, 80);
            this.lblNmProjeto.Name = "lblNmProjeto";
            this.lblNmProjeto.Size = new System.Drawing.Size(73, 13);
            this.lblNmProjeto.TabIndex = 18;
            this.lblNmProjeto.Text = "lblNmProjeto";
            // 
            // lblPainel
            // 
            this.lblPainel.Location = new System.Drawing.Point(10, 105);
            this.lblPainel.Name = "lblPainel";
            this.lblPainel.Size = new System.Drawing.Size(32, 13);
            this.lblPainel.TabIndex = 19;
            this.lblPainel.Text = "Painel:";
            // 
            // cblPainel
            // 
            this.cblPainel.HotTrackItems = true;
            this.cblPainel.LeftCoord = 0;
            this.cblPainel.Location = new System.Drawing.Point(110, 105);
            this.cblPainel.Name = "cblPainel";
            this.cblPainel.Size = new System.Drawing.Size(200, 130);
            this.cblPainel.TabIndex = 20;
            this.cblPainel.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.cblPainel_ItemCheck);
            // 
            // FrmRelatorioPainel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 275);
            this.Controls.Add(this.cblPainel);
            this.Controls.Add(this.lblPainel);
            this.Controls.Add(this.lblNmProjeto);
            this.Controls.Add(this.lblProjeto);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRelatorioPainel";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Relatório";
            this.Load += new System.EventHandler(this.FrmRelatorioProjeto_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManagerRelatorio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printingSystem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cblPainel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraBars.BarManager barManagerRelatorio;
        private DevExpress.XtraBars.Bar barraTitulo;
        private DevExpress.XtraBars.Bar barraStatus;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItemTitulo;
        private DevExpress.XtraBars.BarStaticItem barStaticItemTitulo;
        private DevExpress.XtraEditors.LabelControl lblProjeto;
        private DevExpress.XtraEditors.LabelControl lblNmProjeto;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCancelar;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAvancar;
        private DevExpress.XtraPrinting.PrintingSystem printingSystem;
        private DevExpress.XtraEditors.LabelControl lblPainel;
        private DevExpress.XtraEditors.CheckedListBoxControl cblPainel;
    }
}
