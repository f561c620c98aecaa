namespace DradaDor
{
    partial class FrmConfiguracaoCadastro
    {
        private System.ComponentModel.IContainer components;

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
            this.barManagerConfiguracao = new DevExpress.XtraBars.BarManager(this.components);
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
            this.cmbPainel = new DevExpress.XtraEditors.LookUpEdit();
            this.lblNmPainel = new DevExpress.XtraEditors.LabelControl();
            this.lblNmLocalizacao = new DevExpress.XtraEditors.LabelControl();
            this.txtNmLocalizacao = new DevExpress.XtraEditors.TextEdit();
            this.lblNumero = new DevExpress.XtraEditors.LabelControl();
            this.txtNumero = new DevExpress.XtraEditors.TextEdit();
            this.lblNrPrefixo = new DevExpress.XtraEditors.LabelControl();
            this.lblCorPontos = new DevExpress.XtraEditors.LabelControl();
            this.cmbCorPontos = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblCorPrefixo = new DevExpress.XtraEditors.LabelControl();
            this.cmbCorPrefixo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbNrPrefixo = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerConfiguracao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPainel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNmLocalizacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumero.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCorPontos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCorPrefixo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNrPrefixo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // barManagerConfiguracao
            // 
            this.barManagerConfiguracao.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barraTitulo,
            this.barraStatus});
            this.barManagerConfiguracao.DockControls.Add(this.barDockControlTop);
            this.barManagerConfiguracao.DockControls.Add(this.barDockControlBottom);
            this.barManagerConfiguracao.DockControls.Add(this.barDockControlLeft);
            this.barManagerConfiguracao.DockControls.Add(this.barDockControlRight);
            this.barManagerConfiguracao.Form = this;
            this.barManagerConfiguracao.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemTitulo,
            this.barStaticItemTitulo,
            this.barButtonItemOk,
            this.barButtonItemCancelar});
            this.barManagerConfiguracao.MaxItemId = 4;
            this.barManagerConfiguracao.StatusBar = this.barraStatus;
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
            this.barButtonItemTitulo.Glyph = global::DradaDor.Properties.Resources.configuracao;
            this.barButtonItemTitulo.Id = 0;
            this.barButtonItemTitulo.Name = "barButtonItemTitulo";
            // 
            // barStaticItemTitulo
            // 
            this.barStaticItemTitulo.Caption = "CONFIGURAÇÃO";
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
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(394, 63);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 238);
            this.barDockControlBottom.Size = new System.Drawing.Size(394, 27);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 63);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 175);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(394, 63);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 175);
            // 
            // cmbPainel
            // 
            this.cmbPainel.Location = new System.Drawing.Point(110, 100);
            this.cmbPainel.Name = "cmbPainel";
            this.cmbPainel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbPainel.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("NmPainel", 100, "NmPainel")});
            this.cmbPainel.Properties.DisplayMember = "NmPainel";
            this.cmbPainel.Properties.HeaderClickMode = DevExpress.XtraEditors.Controls.HeaderClickMode.AutoSearch;
            this.cmbPainel.Properties.HideSelection = false;
            this.cmbPainel.Properties.HotTrackItems = false;
            this.cmbPainel.Properties.NullText = "";
            this.cmbPainel.Properties.PopupSizeable = false;
            this.cmbPainel.Properties.ShowFooter = false;
            this.cmbPainel.Properties.ShowHeader = false;
            this.cmbPainel.Properties.ShowLines = false;
            this.cmbPainel.Properties.ShowPopupShadow = false;
            this.cmbPainel.Properties.ValueMember = "IdPainel";
            this.cmbPainel.Size = new System.Drawing.Size(200, 20);
            this.cmbPainel.TabIndex = 1;
            this.cmbPainel.EditValueChanged += new System.EventHandler(this.cmbPainel_EditValueChanged);
            // 
            // lblNmPainel
            // 
            this.lblNmPainel.Location = new System.Drawing.Point(10, 105);
            this.lblNmPainel.Name = "lblNmPainel";
            this.lblNmPainel.Size = new System.Drawing.Size(32, 13);
            this.lblNmPainel.TabIndex = 11;
            this.lblNmPainel.Text = "Painel:";
            // 
            // lblNmLocalizacao
            // 
            this.lblNmLocalizacao.Location = new System.Drawing.Point(10, 130);
            this.lblNmLocalizacao.Name = "lblNmLocalizacao";
            this.lblNmLocalizacao.Size = new System.Drawing.Size(58, 13);
            this.lblNmLocalizacao.TabIndex = 12;
            this.lblNmLocalizacao.Text = "Localização:";
            // 
            // txtNmLocalizacao
            // 
            this.txtNmLocalizacao.Location = new System.Drawing.Point(110, 125);
            this.txtNmLocalizacao.Name = "txtNmLocalizacao";
            this.txtNmLocalizacao.Properties.MaxLength = 100;
            this.txtNmLocalizacao.Size = new System.Drawing.Size(200, 20);
            this.txtNmLocalizacao.TabIndex = 2;
            this.txtNmLocalizacao.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNmLocalizacao_KeyPress);
            // 
            // lblNumero
            // 
            this.lblNumero.Location = new System.Drawing.Point(10, 80);
            this.lblNumero.Name = "lblNumero";
            this.lblNumero.Size = new System.Drawing.Size(41, 13);
            this.lblNumero.TabIndex = 14;
            this.lblNumero.Text = "Número:";
            // 
            // txtNumero
            // 
            this.txtNumero.Location = new System.Drawing.Point(110, 75);
            this.txtNumero.Name = "txtNumero";
            this.txtNumero.Properties.MaxLength = 3;
            this.txtNumero.Size = new System.Drawing.Size(50, 20);
            this.txtNumero.TabIndex = 0;
            this.txtNumero.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNrPrefixo_KeyPress);
            // 
            // lblNrPrefixo
            // 
            this.lblNrPrefixo.Location = new System.Drawing.Point(10, 180);
            this.lblNrPrefixo.Name = "lblNrPrefixo";
            this.lblNrPrefixo.Size = new System.Drawing.Size(38, 13);
            this.lblNrPrefixo.TabIndex = 16;
            this.lblNrPrefixo.Text = "Prefixo:";
            // 
            // lblCorPontos
            // 
            this.lblCorPontos.Location = new System.Drawing.Point(10, 155);
            this.lblCorPontos.Name = "lblCorPontos";
            this.lblCorPontos.Size = new System.Drawing.Size(57, 13);
            this.lblCorPontos.TabIndex = 17;
            this.lblCorPontos.Text = "Cor Pontos:";
            // 
            // cmbCorPontos
            // 
            this.cmbCorPontos.Location = new System.Drawing.Point(110, 150);
            this.cmbCorPontos.Name = "cmbCorPontos";
            this.cmbCorPontos.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbCorPontos.Properties.Items.AddRange(new object[] {
            "Amarelo",
            "Azul",
            "Branco",
            "Verde",
            "Vermelho"});
            this.cmbCorPontos.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbCorPontos.Size = new System.Drawing.Size(100, 20);
            this.cmbCorPontos.TabIndex = 3;
            // 
            // lblCorPrefixo
            // 
            this.lblCorPrefixo.Location = new System.Drawing.Point(10, 205);
            this.lblCorPrefixo.Name = "lblCorPrefixo";
            this.lblCorPrefixo.Size = new System.Drawing.Size(58, 13);
            this.lblCorPrefixo.TabIndex = 19;
            this.lblCorPrefixo.Text = "Cor Prefixo:";
            // 
            // cmbCorPrefixo
            // 
            this.cmbCorPrefixo.Location = new System.Drawing.Point(110, 200);
            this.cmbCorPrefixo.Name = "cmbCorPrefixo";
            this.cmbCorPrefixo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbCorPrefixo.Properties.Items.AddRange(new object[] {
            "Amarelo",
            "Azul",
            "Branco",
            "Verde",
            "Vermelho"});
            this.cmbCorPrefixo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbCorPrefixo.Size = new System.Drawing.Size(100, 20);
            this.cmbCorPrefixo.TabIndex = 5;
            // 
            // cmbNrPrefixo
            // 
            this.cmbNrPrefixo.Location = new System.Drawing.Point(110, 175);
            this.cmbNrPrefixo.Name = "cmbNrPrefixo";
            this.cmbNrPrefixo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbNrPrefixo.Properties.Items.AddRange(new object[] {
            "0",
            "16",
            "24",
            "32",
            "48"});
            this.cmbNrPrefixo.Size = new System.Drawing.Size(100, 20);
            this.cmbNrPrefixo.TabIndex = 4;
            // 
            // FrmConfiguracaoCadastro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 265);
            this.Controls.Add(this.cmbNrPrefixo);
            this.Controls.Add(this.cmbCorPrefixo);
            this.Controls.Add(this.lblCorPrefixo);
            this.Controls.Add(this.cmbCorPontos);
            this.Controls.Add(this.lblCorPontos);
            this.Controls.Add(this.lblNrPrefixo);
            this.Controls.Add(this.txtNumero);
            this.Controls.Add(this.lblNumero);
            this.Controls.Add(this.txtNmLocalizacao);
            this.Controls.Add(this.lblNmLocalizacao);
            this.Controls.Add(this.lblNmPainel);
            this.Controls.Add(this.cmbPainel);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmConfiguracaoCadastro";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configuração";
            this.Load += new System.EventHandler(this.FrmConfiguracaoCadastro_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManagerConfiguracao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPainel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNmLocalizacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumero.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCorPontos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCorPrefixo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNrPrefixo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.BarManager barManagerConfiguracao;
        private DevExpress.XtraBars.Bar barraTitulo;
        private DevExpress.XtraBars.Bar barraStatus;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItemTitulo;
        private DevExpress.XtraBars.BarStaticItem barStaticItemTitulo;
        private DevExpress.XtraBars.BarButtonItem barButtonItemOk;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCancelar;
        private DevExpress.XtraEditors.LookUpEdit cmbPainel;
        private DevExpress.XtraEditors.LabelControl lblNmPainel;
        private DevExpress.XtraEditors.LabelControl lblNmLocalizacao;
        private DevExpress.XtraEditors.TextEdit txtNmLocalizacao;
        private DevExpress.XtraEditors.LabelControl lblNumero;
        private DevExpress.XtraEditors.TextEdit txtNumero;
        private DevExpress.XtraEditors.LabelControl lblNrPrefixo;
        private DevExpress.XtraEditors.LabelControl lblCorPontos;
        private DevExpress.XtraEditors.ComboBoxEdit cmbCorPontos;
        private DevExpress.XtraEditors.ComboBoxEdit cmbCorPrefixo;
        private DevExpress.XtraEditors.LabelControl lblCorPrefixo;
        private DevExpress.XtraEditors.ComboBoxEdit cmbNrPrefixo;
    }
}
