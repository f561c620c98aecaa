namespace DradaDor
{
    partial class FrmUsuarioCadastro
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
            this.barManagerUsuario = new DevExpress.XtraBars.BarManager(this.components);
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
            this.txtVlSenha = new DevExpress.XtraEditors.TextEdit();
            this.txtNmUsuario = new DevExpress.XtraEditors.TextEdit();
            this.lblVlSenha = new DevExpress.XtraEditors.LabelControl();
            this.lblNmUsuario = new DevExpress.XtraEditors.LabelControl();
            this.txtRepetirSenha = new DevExpress.XtraEditors.TextEdit();
            this.lblRepetirSenha = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerUsuario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVlSenha.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNmUsuario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRepetirSenha.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // barManagerUsuario
            // 
            this.barManagerUsuario.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barraTitulo,
            this.barraStatus});
            this.barManagerUsuario.DockControls.Add(this.barDockControlTop);
            this.barManagerUsuario.DockControls.Add(this.barDockControlBottom);
            this.barManagerUsuario.DockControls.Add(this.barDockControlLeft);
            this.barManagerUsuario.DockControls.Add(this.barDockControlRight);
            this.barManagerUsuario.Form = this;
            this.barManagerUsuario.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemTitulo,
            this.barStaticItemTitulo,
            this.barButtonItemOk,
            this.barButtonItemCancelar});
            this.barManagerUsuario.MaxItemId = 4;
            this.barManagerUsuario.StatusBar = this.barraStatus;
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
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barStaticItemTitulo, DevExpress.XtraBars.BarItemPaintStyle.Caption)});
            this.barraTitulo.OptionsBar.AllowQuickCustomization = false;
            this.barraTitulo.OptionsBar.UseWholeRow = true;
            this.barraTitulo.Text = "barraTitulo";
            // 
            // barButtonItemTitulo
            // 
            this.barButtonItemTitulo.Glyph = global::DradaDor.Properties.Resources.Usuario_48x48;
            this.barButtonItemTitulo.Id = 0;
            this.barButtonItemTitulo.Name = "barButtonItemTitulo";
            // 
            // barStaticItemTitulo
            // 
            this.barStaticItemTitulo.Caption = "CADASTRO DE USUÁRIOS";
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
            // txtVlSenha
            // 
            this.txtVlSenha.EditValue = "";
            this.txtVlSenha.Location = new System.Drawing.Point(109, 99);
            this.txtVlSenha.Name = "txtVlSenha";
            this.txtVlSenha.Properties.Appearance.Options.UseTextOptions = true;
            this.txtVlSenha.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.txtVlSenha.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.txtVlSenha.Properties.MaxLength = 20;
            this.txtVlSenha.Properties.PasswordChar = '*';
            this.txtVlSenha.Properties.Tag = "";
            this.txtVlSenha.ShowToolTips = false;
            this.txtVlSenha.Size = new System.Drawing.Size(196, 20);
            this.txtVlSenha.TabIndex = 3;
            // 
            // txtNmUsuario
            // 
            this.txtNmUsuario.Location = new System.Drawing.Point(109, 74);
            this.txtNmUsuario.Name = "txtNmUsuario";
            this.txtNmUsuario.Properties.MaxLength = 50;
            this.txtNmUsuario.Size = new System.Drawing.Size(273, 20);
            this.txtNmUsuario.TabIndex = 1;
            // 
            // lblVlSenha
            // 
            this.lblVlSenha.Location = new System.Drawing.Point(9, 104);
            this.lblVlSenha.Name = "lblVlSenha";
            this.lblVlSenha.Size = new System.Drawing.Size(34, 13);
            this.lblVlSenha.TabIndex = 2;
            this.lblVlSenha.Text = "Senha:";
            // 
            // lblNmUsuario
            // 
            this.lblNmUsuario.Location = new System.Drawing.Point(9, 79);
            this.lblNmUsuario.Name = "lblNmUsuario";
            this.lblNmUsuario.Size = new System.Drawing.Size(40, 13);
            this.lblNmUsuario.TabIndex = 0;
            this.lblNmUsuario.Text = "Usuário:";
            // 
            // txtRepetirSenha
            // 
            this.txtRepetirSenha.EditValue = "";
            this.txtRepetirSenha.Location = new System.Drawing.Point(109, 125);
            this.txtRepetirSenha.Name = "txtRepetirSenha";
            this.txtRepetirSenha.Properties.Appearance.Options.UseTextOptions = true;
            this.txtRepetirSenha.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.txtRepetirSenha.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.txtRepetirSenha.Properties.MaxLength = 20;
            this.txtRepetirSenha.Properties.PasswordChar = '*';
            this.txtRepetirSenha.Properties.Tag = "";
            this.txtRepetirSenha.Size = new System.Drawing.Size(196, 20);
            this.txtRepetirSenha.TabIndex = 5;
            // 
            // lblRepetirSenha
            // 
            this.lblRepetirSenha.Location = new System.Drawing.Point(9, 130);
            this.lblRepetirSenha.Name = "lblRepetirSenha";
            this.lblRepetirSenha.Size = new System.Drawing.Size(81, 13);
            this.lblRepetirSenha.TabIndex = 4;
            this.lblRepetirSenha.Text = "Repetir a Senha:";
            // 
            // FrmUsuarioCadastro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(469, 196);
            this.Controls.Add(this.txtRepetirSenha);
            this.Controls.Add(this.lblRepetirSenha);
            this.Controls.Add(this.txtVlSenha);
            this.Controls.Add(this.txtNmUsuario);
            this.Controls.Add(this.lblVlSenha);
            this.Controls.Add(this.lblNmUsuario);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUsuarioCadastro";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cadastro de Usuários";
            this.Load += new System.EventHandler(this.FrmUsuarioCadastro_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManagerUsuario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVlSenha.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNmUsuario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRepetirSenha.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraBars.BarManager barManagerUsuario;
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
        private DevExpress.XtraEditors.TextEdit txtRepetirSenha;
        private DevExpress.XtraEditors.LabelControl lblRepetirSenha;
        private DevExpress.XtraEditors.TextEdit txtVlSenha;
        private DevExpress.XtraEditors.TextEdit txtNmUsuario;
        private DevExpress.XtraEditors.LabelControl lblVlSenha;
        private DevExpress.XtraEditors.LabelControl lblNmUsuario;
    }
}
