namespace DradaDor
{
    partial class FrmPainelCadastro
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
            this.barManagerPainel = new DevExpress.XtraBars.BarManager(this.components);
            this.barraTitulo = new DevExpress.XtraBars.Bar();
            this.barButtonItemTitulo = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItemTitulo = new DevExpress.XtraBars.BarStaticItem();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barButtonItemOk = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCancelar = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.lblNmPainel = new DevExpress.XtraEditors.LabelControl();
            this.lblNrLinhas = new DevExpress.XtraEditors.LabelControl();
            this.lblNrColunas = new DevExpress.XtraEditors.LabelControl();
            this.txtNmPainel = new DevExpress.XtraEditors.TextEdit();
            this.txtNrLinhas = new DevExpress.XtraEditors.TextEdit();
            this.txtNrColunas = new DevExpress.XtraEditors.TextEdit();
            this.lblRotIdaVoltaNormal = new DevExpress.XtraEditors.LabelControl();
            this.chkRotIdaVoltaNormal = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPainel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNmPainel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNrLinhas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNrColunas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRotIdaVoltaNormal.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // barManagerPainel
            // 
            this.barManagerPainel.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barraTitulo,
            this.bar3});
            this.barManagerPainel.DockControls.Add(this.barDockControlTop);
            this.barManagerPainel.DockControls.Add(this.barDockControlBottom);
            this.barManagerPainel.DockControls.Add(this.barDockControlLeft);
            this.barManagerPainel.DockControls.Add(this.barDockControlRight);
            this.barManagerPainel.Form = this;
            this.barManagerPainel.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemTitulo,
            this.barStaticItemTitulo,
            this.barButtonItemOk,
            this.barButtonItemCancelar});
            this.barManagerPainel.MaxItemId = 7;
            this.barManagerPainel.StatusBar = this.bar3;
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
            this.barButtonItemTitulo.Glyph = global::DradaDor.Properties.Resources.painel_48x48;
            this.barButtonItemTitulo.Id = 0;
            this.barButtonItemTitulo.Name = "barButtonItemTitulo";
            // 
            // barStaticItemTitulo
            // 
            this.barStaticItemTitulo.Caption = "CADASTRO DE PAINÉIS";
            this.barStaticItemTitulo.Id = 1;
            this.barStaticItemTitulo.Name = "barStaticItemTitulo";
            this.barStaticItemTitulo.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // bar3
            // 
            this.bar3.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bar3.Appearance.Options.UseFont = true;
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemOk),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCancelar)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // barButtonItemOk
            // 
            this.barButtonItemOk.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barButtonItemOk.Border = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.barButtonItemOk.Caption = "     Ok     ";
            this.barButtonItemOk.Id = 4;
            this.barButtonItemOk.Name = "barButtonItemOk";
            this.barButtonItemOk.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemOk_ItemClick);
            // 
            // barButtonItemCancelar
            // 
            this.barButtonItemCancelar.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barButtonItemCancelar.Border = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.barButtonItemCancelar.Caption = "Cancelar";
            this.barButtonItemCancelar.Id = 6;
            this.barButtonItemCancelar.Name = "barButtonItemCancelar";
            this.barButtonItemCancelar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCancelar_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(392, 63);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 187);
            this.barDockControlBottom.Size = new System.Drawing.Size(392, 26);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 63);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 124);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(392, 63);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 124);
            // 
            // lblNmPainel
            // 
            this.lblNmPainel.Location = new System.Drawing.Point(10, 80);
            this.lblNmPainel.Name = "lblNmPainel";
            this.lblNmPainel.Size = new System.Drawing.Size(38, 13);
            this.lblNmPainel.TabIndex = 5;
            this.lblNmPainel.Text = "Modelo:";
            // 
            // lblNrLinhas
            // 
            this.lblNrLinhas.Location = new System.Drawing.Point(10, 105);
            this.lblNrLinhas.Name = "lblNrLinhas";
            this.lblNrLinhas.Size = new System.Drawing.Size(73, 13);
            this.lblNrLinhas.TabIndex = 6;
            this.lblNrLinhas.Text = "Nro. de Linhas:";
            // 
            // lblNrColunas
            // 
            this.lblNrColunas.Location = new System.Drawing.Point(10, 130);
            this.lblNrColunas.Name = "lblNrColunas";
            this.lblNrColunas.Size = new System.Drawing.Size(112, 13);
            this.lblNrColunas.TabIndex = 7;
            this.lblNrColunas.Text = "Nro. de Leds por Linha:";
            // 
            // txtNmPainel
            // 
            this.txtNmPainel.Location = new System.Drawing.Point(130, 75);
            this.txtNmPainel.Name = "txtNmPainel";
            this.txtNmPainel.Properties.MaxLength = 50;
            this.txtNmPainel.Size = new System.Drawing.Size(200, 20);
            this.txtNmPainel.TabIndex = 0;
            this.txtNmPainel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNmPainel_KeyPress);
            // 
            // txtNrLinhas
            // 
            this.txtNrLinhas.Location = new System.Drawing.Point(130, 100);
            this.txtNrLinhas.Name = "txtNrLinhas";
            this.txtNrLinhas.Properties.MaxLength = 5;
            this.txtNrLinhas.Size = new System.Drawing.Size(50, 20);
            this.txtNrLinhas.TabIndex = 8;
            this.txtNrLinhas.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNrLinhas_KeyPress);
            // 
            // txtNrColunas
            // 
            this.txtNrColunas.Location = new System.Drawing.Point(130, 125);
            this.txtNrColunas.Name = "txtNrColunas";
            this.txtNrColunas.Properties.MaxLength = 5;
            this.txtNrColunas.Size = new System.Drawing.Size(50, 20);
            this.txtNrColunas.TabIndex = 9;
            this.txtNrColunas.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNrLinhas_KeyPress);
            // 
            // lblRotIdaVoltaNormal
            // 
            this.lblRotIdaVoltaNormal.Location = new System.Drawing.Point(10, 155);
            this.lblRotIdaVoltaNormal.Name = "lblRotIdaVoltaNormal";
            this.lblRotIdaVoltaNormal.Size = new System.Drawing.Size(117, 13);
            this.lblRotIdaVoltaNormal.TabIndex = 11;
            this.lblRotIdaVoltaNormal.Text = "Rot. Ida e Volta/Normal:";
            // 
            // chkRotIdaVoltaNormal
            // 
            this.chkRotIdaVoltaNormal.Location = new System.Drawing.Point(128, 151);
            this.chkRotIdaVoltaNormal.Name = "chkRotIdaVoltaNormal";
            this.chkRotIdaVoltaNormal.Properties.Caption = "";
            this.chkRotIdaVoltaNormal.Size = new System.Drawing.Size(20, 19);
            this.chkRotIdaVoltaNormal.TabIndex = 12;
            // 
            // FrmPainelCadastro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 213);
            this.Controls.Add(this.chkRotIdaVoltaNormal);
            this.Controls.Add(this.lblRotIdaVoltaNormal);
            this.Controls.Add(this.txtNrColunas);
            this.Controls.Add(this.txtNrLinhas);
            this.Controls.Add(this.txtNmPainel);
            this.Controls.Add(this.lblNrColunas);
            this.Controls.Add(this.lblNrLinhas);
            this.Controls.Add(this.lblNmPainel);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPainelCadastro";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cadastro de Panéis";
            this.Load += new System.EventHandler(this.FrmPainelCadastro_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPainel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNmPainel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNrLinhas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNrColunas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRotIdaVoltaNormal.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.BarManager barManagerPainel;
        private DevExpress.XtraBars.Bar barraTitulo;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItemTitulo;
        private DevExpress.XtraBars.BarStaticItem barStaticItemTitulo;
        private DevExpress.XtraEditors.LabelControl lblNmPainel;
        private DevExpress.XtraEditors.LabelControl lblNrColunas;
        private DevExpress.XtraEditors.LabelControl lblNrLinhas;
        private DevExpress.XtraEditors.TextEdit txtNmPainel;
        private DevExpress.XtraEditors.TextEdit txtNrColunas;
        private DevExpress.XtraEditors.TextEdit txtNrLinhas;
        private DevExpress.XtraBars.BarButtonItem barButtonItemOk;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCancelar;
        private DevExpress.XtraEditors.LabelControl lblRotIdaVoltaNormal;
        private DevExpress.XtraEditors.CheckEdit chkRotIdaVoltaNormal;
    }
}
