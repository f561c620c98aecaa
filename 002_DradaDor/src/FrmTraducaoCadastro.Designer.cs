namespace DradaDor
{
    partial class FrmTraducaoCadastro
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codigo gerado pelo Windows Form Designer
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barManagerTraducao = new DevExpress.XtraBars.BarManager(this.components);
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
            this.lblRotulo = new DevExpress.XtraEditors.LabelControl();
            this.lblNmRotulo = new DevExpress.XtraEditors.LabelControl();
            this.lblDsMensagem = new DevExpress.XtraEditors.LabelControl();
            this.cmbIdioma = new DevExpress.XtraEditors.LookUpEdit();
            this.cmbRotulo = new DevExpress.XtraEditors.LookUpEdit();
            this.txtNmRotulo = new DevExpress.XtraEditors.TextEdit();
            this.txtDsMensagem = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerTraducao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbIdioma.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRotulo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNmRotulo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDsMensagem.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // barManagerTraducao
            // 
            this.barManagerTraducao.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barraTitulo,
            this.barraStatus});
            this.barManagerTraducao.DockControls.Add(this.barDockControlTop);
            this.barManagerTraducao.DockControls.Add(this.barDockControlBottom);
            this.barManagerTraducao.DockControls.Add(this.barDockControlLeft);
            this.barManagerTraducao.DockControls.Add(this.barDockControlRight);
            this.barManagerTraducao.Form = this;
            this.barManagerTraducao.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemTitulo,
            this.barStaticItemTitulo,
            this.barButtonItemOk,
            this.barButtonItemCancelar});
            this.barManagerTraducao.MaxItemId = 4;
            this.barManagerTraducao.StatusBar = this.barraStatus;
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
            this.barStaticItemTitulo.Caption = "CADASTRO DE TRADUÇÕES";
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
            this.barDockControlTop.Size = new System.Drawing.Size(594, 63);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 198);
            this.barDockControlBottom.Size = new System.Drawing.Size(594, 27);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 63);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 135);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(594, 63);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 135);
            // 
            // lblNmIdioma
            // 
            this.lblNmIdioma.Location = new System.Drawing.Point(10, 80);
            this.lblNmIdioma.Name = "lblNmIdioma";
            this.lblNmIdioma.Size = new System.Drawing.Size(36, 13);
            this.lblNmIdioma.TabIndex = 5;
            this.lblNmIdioma.Text = "Idioma:";
            // 
            // lblRotulo
            // 
            this.lblRotulo.Location = new System.Drawing.Point(10, 105);
            this.lblRotulo.Name = "lblRotulo";
            this.lblRotulo.Size = new System.Drawing.Size(35, 13);
            this.lblRotulo.TabIndex = 6;
            this.lblRotulo.Text = "Rótulo:";
            // 
            // lblNmRotulo
            // 
            this.lblNmRotulo.Location = new System.Drawing.Point(10, 130);
            this.lblNmRotulo.Name = "lblNmRotulo";
            this.lblNmRotulo.Size = new System.Drawing.Size(31, 13);
            this.lblNmRotulo.TabIndex = 7;
            this.lblNmRotulo.Text = "Nome:";
            // 
            // lblDsMensagem
            // 
            this.lblDsMensagem.Location = new System.Drawing.Point(10, 155);
            this.lblDsMensagem.Name = "lblDsMensagem";
            this.lblDsMensagem.Size = new System.Drawing.Size(55, 13);
            this.lblDsMensagem.TabIndex = 8;
            this.lblDsMensagem.Text = "Mensagem:";
            // 
            // cmbIdioma
            // 
            this.cmbIdioma.Location = new System.Drawing.Point(110, 75);
            this.cmbIdioma.Name = "cmbIdioma";
            this.cmbIdioma.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbIdioma.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("NmIdioma", 150)});
            this.cmbIdioma.Properties.DisplayMember = "NmIdioma";
            this.cmbIdioma.Properties.HeaderClickMode = DevExpress.XtraEditors.Controls.HeaderClickMode.AutoSearch;
            this.cmbIdioma.Properties.HideSelection = false;
            this.cmbIdioma.Properties.HotTrackItems = false;
            this.cmbIdioma.Properties.NullText = "";
            this.cmbIdioma.Properties.PopupSizeable = false;
            this.cmbIdioma.Properties.ShowFooter = false;
            this.cmbIdioma.Properties.ShowHeader = false;
            this.cmbIdioma.Properties.ShowLines = false;
            this.cmbIdioma.Properties.ShowPopupShadow = false;
            this.cmbIdioma.Properties.ValueMember = "IdIdioma";
            this.cmbIdioma.Properties.EditValueChanged += new System.EventHandler(this.cmbIdioma_Properties_EditValueChanged);
            this.cmbIdioma.Size = new System.Drawing.Size(150, 20);
            this.cmbIdioma.TabIndex = 9;
            // 
            // cmbRotulo
            // 
            this.cmbRotulo.Location = new System.Drawing.Point(110, 100);
            this.cmbRotulo.Name = "cmbRotulo";
            this.cmbRotulo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbRotulo.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("NmRotulo", 200)});
            this.cmbRotulo.Properties.DisplayMember = "NmRotulo";
            this.cmbRotulo.Properties.HeaderClickMode = DevExpress.XtraEditors.Controls.HeaderClickMode.AutoSearch;
            this.cmbRotulo.Properties.HideSelection = false;
            this.cmbRotulo.Properties.HotTrackItems = false;
            this.cmbRotulo.Properties.NullText = "";
            this.cmbRotulo.Properties.PopupSizeable = false;
            this.cmbRotulo.Properties.ShowFooter = false;
            this.cmbRotulo.Properties.ShowHeader = false;
            this.cmbRotulo.Properties.ShowLines = false;
            this.cmbRotulo.Properties.ShowPopupShadow = false;
            this.cmbRotulo.Properties.ValueMember = "IdRotulo";
            this.cmbRotulo.Size = new System.Drawing.Size(400, 20);
            this.cmbRotulo.TabIndex = 10;
            // 
            // txtNmRotulo
            // 
            this.txtNmRotulo.Location = new System.Drawing.Point(110, 125);
            this.txtNmRotulo.Name = "txtNmRotulo";
            this.txtNmRotulo.Properties.MaxLength = 200;
            this.txtNmRotulo.Size = new System.Drawing.Size(400, 20);
            this.txtNmRotulo.TabIndex = 11;
            // 
            // txtDsMensagem
            // 
            this.txtDsMensagem.EditValue = "";
            this.txtDsMensagem.Location = new System.Drawing.Point(110, 150);
            this.txtDsMensagem.Name = "txtDsMensagem";
            this.txtDsMensagem.Properties.Appearance.Options.UseTextOptions = true;
            this.txtDsMensagem.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.txtDsMensagem.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.txtDsMensagem.Properties.MaxLength = 200;
            this.txtDsMensagem.Properties.Tag = "";
            this.txtDsMensagem.Size = new System.Drawing.Size(400, 20);
            this.txtDsMensagem.TabIndex = 12;
            // 
            // FrmTraducaoCadastro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 225);
            this.Controls.Add(this.txtDsMensagem);
            this.Controls.Add(this.txtNmRotulo);
            this.Controls.Add(this.cmbRotulo);
            this.Controls.Add(this.cmbIdioma);
            this.Controls.Add(this.lblDsMensagem);
            this.Controls.Add(this.lblNmRotulo);
            this.Controls.Add(this.lblRotulo);
            this.Controls.Add(this.lblNmIdioma);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTraducaoCadastro";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cadastro de Traduções";
            this.Load += new System.EventHandler(this.FrmTraducaoCadastro_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManagerTraducao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbIdioma.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRotulo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNmRotulo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDsMensagem.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.BarManager barManagerTraducao;
        private DevExpress.XtraBars.Bar barraTitulo;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItemTitulo;
        private DevExpress.XtraBars.BarStaticItem barStaticItemTitulo;
        private DevExpress.XtraBars.Bar barraStatus;
        private DevExpress.XtraBars.BarButtonItem barButtonItemOk;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCancelar;
        private DevExpress.XtraEditors.LabelControl lblNmIdioma;
        private DevExpress.XtraEditors.LabelControl lblRotulo;
        private DevExpress.XtraEditors.LabelControl lblNmRotulo;
        private DevExpress.XtraEditors.LabelControl lblDsMensagem;
        private DevExpress.XtraEditors.LookUpEdit cmbIdioma;
        private DevExpress.XtraEditors.LookUpEdit cmbRotulo;
        private DevExpress.XtraEditors.TextEdit txtNmRotulo;
        private DevExpress.XtraEditors.TextEdit txtDsMensagem;
    }
}
