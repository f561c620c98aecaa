namespace DradaDor
{
    partial class FrmOrdenarRoteiro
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOrdenarRoteiro));
            this.txtNovaOrdem = new DevExpress.XtraEditors.TextEdit();
            this.lblNovaOrdem = new DevExpress.XtraEditors.LabelControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barraTitulo = new DevExpress.XtraBars.Bar();
            this.barButtonItemTitulo = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItemTitulo = new DevExpress.XtraBars.BarStaticItem();
            this.barraStatus = new DevExpress.XtraBars.Bar();
            this.barButtonItemOk = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCancelar = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtNovaOrdem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // txtNovaOrdem
            // 
            this.txtNovaOrdem.Location = new System.Drawing.Point(110, 75);
            this.txtNovaOrdem.Name = "txtNovaOrdem";
            this.txtNovaOrdem.Properties.MaxLength = 3;
            this.txtNovaOrdem.Size = new System.Drawing.Size(50, 20);
            this.txtNovaOrdem.TabIndex = 0;
            this.txtNovaOrdem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNovaOrdem_KeyPress);
            // 
            // lblNovaOrdem
            // 
            this.lblNovaOrdem.Location = new System.Drawing.Point(10, 80);
            this.lblNovaOrdem.Name = "lblNovaOrdem";
            this.lblNovaOrdem.Size = new System.Drawing.Size(64, 13);
            this.lblNovaOrdem.TabIndex = 17;
            this.lblNovaOrdem.Text = "Nova Ordem:";
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barraTitulo,
            this.barraStatus});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemTitulo,
            this.barStaticItemTitulo,
            this.barButtonItemOk,
            this.barButtonItemCancelar});
            this.barManager1.MainMenu = this.barraTitulo;
            this.barManager1.MaxItemId = 4;
            this.barManager1.StatusBar = this.barraStatus;
            // 
            // barraTitulo
            // 
            this.barraTitulo.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F);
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
            this.barButtonItemTitulo.Caption = "Imagem";
            this.barButtonItemTitulo.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemTitulo.Glyph")));
            this.barButtonItemTitulo.Id = 0;
            this.barButtonItemTitulo.Name = "barButtonItemTitulo";
            // 
            // barStaticItemTitulo
            // 
            this.barStaticItemTitulo.Caption = "ORDENAR";
            this.barStaticItemTitulo.Id = 1;
            this.barStaticItemTitulo.Name = "barStaticItemTitulo";
            this.barStaticItemTitulo.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barraStatus
            // 
            this.barraStatus.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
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
            this.barButtonItemOk.Caption = "     Ok     ";
            this.barButtonItemOk.Id = 2;
            this.barButtonItemOk.Name = "barButtonItemOk";
            this.barButtonItemOk.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemOk_ItemClick);
            // 
            // barButtonItemCancelar
            // 
            this.barButtonItemCancelar.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barButtonItemCancelar.Caption = "Cancelar";
            this.barButtonItemCancelar.Id = 3;
            this.barButtonItemCancelar.Name = "barButtonItemCancelar";
            this.barButtonItemCancelar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCancelar_ItemClick);
            // 
            // FrmOrdenarRoteiro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(169, 134);
            this.Controls.Add(this.txtNovaOrdem);
            this.Controls.Add(this.lblNovaOrdem);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOrdenarRoteiro";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.txtNovaOrdem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        
        private DevExpress.XtraEditors.TextEdit txtNovaOrdem;
        private DevExpress.XtraEditors.LabelControl lblNovaOrdem;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar barraTitulo;
        private DevExpress.XtraBars.BarButtonItem barButtonItemTitulo;
        private DevExpress.XtraBars.Bar barraStatus;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarStaticItem barStaticItemTitulo;
        private DevExpress.XtraBars.BarButtonItem barButtonItemOk;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCancelar;

    }
}
