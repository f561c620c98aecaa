namespace DradaDor
{
	partial class FrmIdiomaCadastro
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
			this.barManagerCadastro = new DevExpress.XtraBars.BarManager(this.components);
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
			this.lblNmIdioma = new DevExpress.XtraEditors.LabelControl();
			this.lblNmArqAjuda = new DevExpress.XtraEditors.LabelControl();
			this.lblFgAtivo = new DevExpress.XtraEditors.LabelControl();
			this.txtNmIdioma = new DevExpress.XtraEditors.TextEdit();
			this.txtNmArqAjuda = new DevExpress.XtraEditors.TextEdit();
			this.rgFgAtivo = new DevExpress.XtraEditors.RadioGroup();
			this.btnArquivoAjuda = new DevExpress.XtraEditors.ButtonEdit();
			((System.ComponentModel.ISupportInitialize)(this.barManagerCadastro)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNmIdioma.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNmArqAjuda.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rgFgAtivo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnArquivoAjuda.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// barManagerCadastro
			// 
			this.barManagerCadastro.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barraTitulo,
            this.barraStatus});
			this.barManagerCadastro.DockControls.Add(this.barDockControlTop);
			this.barManagerCadastro.DockControls.Add(this.barDockControlBottom);
			this.barManagerCadastro.DockControls.Add(this.barDockControlLeft);
			this.barManagerCadastro.DockControls.Add(this.barDockControlRight);
			this.barManagerCadastro.Form = this;
			this.barManagerCadastro.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemTitulo,
            this.barStaticItemTitulo,
            this.barButtonItemOk,
            this.barButtonItemCancelar});
			this.barManagerCadastro.MaxItemId = 4;
			this.barManagerCadastro.StatusBar = this.barraStatus;
			// 
			// barraTitulo
			// 
			this.barraTitulo.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.barraTitulo.Appearance.Options.UseFont = true;
			this.barraTitulo.BarName = "Custom 2";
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
			this.barraTitulo.Text = "Custom 2";
			// 
			// barButtonItemTitulo
			// 
			this.barButtonItemTitulo.Glyph = global::DradaDor.Properties.Resources.idiomas_48x48;
			this.barButtonItemTitulo.Id = 0;
			this.barButtonItemTitulo.Name = "barButtonItemTitulo";
			// 
			// barStaticItemTitulo
			// 
			this.barStaticItemTitulo.Caption = "CADASTRO DE IDIOMAS";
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
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemOk),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCancelar)});
			this.barraStatus.OptionsBar.AllowQuickCustomization = false;
			this.barraStatus.OptionsBar.DrawDragBorder = false;
			this.barraStatus.OptionsBar.UseWholeRow = true;
			this.barraStatus.Text = "Status bar";
			// 
			// barButtonItemOk
			// 
			this.barButtonItemOk.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.barButtonItemOk.Border = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.barButtonItemOk.Caption = "      Ok      ";
			this.barButtonItemOk.Id = 2;
			this.barButtonItemOk.Name = "barButtonItemOk";
			this.barButtonItemOk.Appearance.Options.UseFont = true;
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
			// lblNmIdioma
			// 
			this.lblNmIdioma.Location = new System.Drawing.Point(10, 80);
			this.lblNmIdioma.Name = "lblNmIdioma";
			this.lblNmIdioma.Size = new System.Drawing.Size(36, 13);
			this.lblNmIdioma.TabIndex = 4;
			this.lblNmIdioma.Text = "Idioma:";
			// 
			// lblNmArqAjuda
			// 
			this.lblNmArqAjuda.Location = new System.Drawing.Point(10, 105);
			this.lblNmArqAjuda.Name = "lblNmArqAjuda";
			this.lblNmArqAjuda.Size = new System.Drawing.Size(72, 13);
			this.lblNmArqAjuda.TabIndex = 5;
			this.lblNmArqAjuda.Text = "Arquivo Ajuda:";
			// 
			// lblFgAtivo
			// 
			this.lblFgAtivo.Location = new System.Drawing.Point(10, 130);
			this.lblFgAtivo.Name = "lblFgAtivo";
			this.lblFgAtivo.Size = new System.Drawing.Size(29, 13);
			this.lblFgAtivo.TabIndex = 6;
			this.lblFgAtivo.Text = "Ativo:";
			// 
			// txtNmIdioma
			// 
			this.txtNmIdioma.Location = new System.Drawing.Point(120, 75);
			this.txtNmIdioma.Name = "txtNmIdioma";
			this.txtNmIdioma.Properties.MaxLength = 30;
			this.txtNmIdioma.Size = new System.Drawing.Size(150, 20);
			this.txtNmIdioma.TabIndex = 0;
			// 
			// txtNmArqAjuda
			// 
			this.txtNmArqAjuda.Location = new System.Drawing.Point(120, 100);
			this.txtNmArqAjuda.Name = "txtNmArqAjuda";
			this.txtNmArqAjuda.Properties.MaxLength = 50;
			this.txtNmArqAjuda.Size = new System.Drawing.Size(260, 20);
			this.txtNmArqAjuda.TabIndex = 1;
			// 
			// rgFgAtivo
			// 
			this.rgFgAtivo.Location = new System.Drawing.Point(120, 125);
			this.rgFgAtivo.Name = "rgFgAtivo";
			this.rgFgAtivo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("S", "Sim"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("N", "Não")});
			this.rgFgAtivo.Size = new System.Drawing.Size(100, 40);
			this.rgFgAtivo.TabIndex = 2;
			// 
			// btnArquivoAjuda
			// 
			this.btnArquivoAjuda.EditValue = "";
			this.btnArquivoAjuda.Location = new System.Drawing.Point(385, 95);
			this.btnArquivoAjuda.Name = "btnArquivoAjuda";
			this.btnArquivoAjuda.Properties.AutoHeight = false;
			this.btnArquivoAjuda.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, global::DradaDor.Properties.Resources.procurar_arquivo_16x16, (DevExpress.Utils.SuperToolTip)null)});
			this.btnArquivoAjuda.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.btnArquivoAjuda.Size = new System.Drawing.Size(30, 30);
			this.btnArquivoAjuda.TabIndex = 7;
			this.btnArquivoAjuda.Click += new System.EventHandler(this.btnArquivoAjuda_Click);
			// 
			// FrmIdiomaCadastro
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(463, 220);
			this.Controls.Add(this.btnArquivoAjuda);
			this.Controls.Add(this.rgFgAtivo);
			this.Controls.Add(this.txtNmArqAjuda);
			this.Controls.Add(this.txtNmIdioma);
			this.Controls.Add(this.lblFgAtivo);
			this.Controls.Add(this.lblNmArqAjuda);
			this.Controls.Add(this.lblNmIdioma);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmIdiomaCadastro";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Cadastro de Idioma";
			this.Load += new System.EventHandler(this.FrmIdiomaCadastro_Load);
			((System.ComponentModel.ISupportInitialize)(this.barManagerCadastro)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNmIdioma.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNmArqAjuda.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rgFgAtivo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnArquivoAjuda.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private DevExpress.XtraBars.BarManager barManagerCadastro;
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
		private DevExpress.XtraEditors.LabelControl lblFgAtivo;
		private DevExpress.XtraEditors.LabelControl lblNmArqAjuda;
		private DevExpress.XtraEditors.LabelControl lblNmIdioma;
		private DevExpress.XtraEditors.TextEdit txtNmIdioma;
		private DevExpress.XtraEditors.TextEdit txtNmArqAjuda;
		private DevExpress.XtraEditors.RadioGroup rgFgAtivo;
		private DevExpress.XtraEditors.ButtonEdit btnArquivoAjuda;
	}
}
