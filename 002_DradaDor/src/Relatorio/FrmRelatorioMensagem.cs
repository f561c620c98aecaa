/*
 * Shows a dialog where the user picks which of six fields to include in a report for one project,
 * then builds and previews that report. On load, the labels are translated and the checklist is
 * refilled with six translated options, all checked. When OK is clicked, project lines and route
 * lines are built for the stored project code and selected panels, and passed with the six check
 * states to Relatorio. The report preview opens as a dialog, and the form closes once the preview
 * returns. Cancel just closes the form.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting;
using DradaDor.Properties;

namespace DradaDor.Relatorio
{
    public class FrmRelatorioMensagem : XtraForm
    {
        private readonly int codigoProjeto;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar barraTitulo;
        private DevExpress.XtraBars.Bar barraStatus;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItemTitulo;
        private DevExpress.XtraBars.BarStaticItem barStaticItemTitulo;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCancelar;
        private DevExpress.XtraBars.BarButtonItem barButtonItemOk;
        private LabelControl lblProjeto;
        private LabelControl lblNmProjeto;
        private LabelControl lblOpcao;
        private CheckedListBoxControl cblMensagem;
        private PrintingSystem printingSystem;
        private readonly string nomeProjeto = "";
        private readonly List<string> paineisSelecionados = new List<string>();
        public FrmRelatorioMensagem(int projeto, string nome, List<string> paineis)
        {
            InitializeComponent();
            codigoProjeto = projeto;
            nomeProjeto = nome;
            // Keeps a reference to the caller's list rather than copying it, so later changes to
            // that list are seen when OK builds the route lines.
            paineisSelecionados = paineis;
        }
        private void FrmRelatorioMensagem_Load(object sender, System.EventArgs e)
        {
            SetaRotulosTraducao();
            CarregaInformacoes();
        }

        private void barButtonItemCancelar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }

        private void barButtonItemOk_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Check states are read by position, so index 0 through 5 must match the order in
            // which CarregaInformacoes adds Modelo, Localizacao, Mensagem, Tempo_tela, Efeito and
            // Tempo_efeito. Reordering or removing an item shifts every flag, and fewer than six
            // items makes this line throw.
            new Relatorio(printingSystem, Gerenciador.Negocio.Relatorio.MontarLinhasProjeto(codigoProjeto), Gerenciador.Negocio.Relatorio.MontarLinhasRoteiros(codigoProjeto, paineisSelecionados), true, cblMensagem.Items[0].CheckState == CheckState.Checked, cblMensagem.Items[1].CheckState == CheckState.Checked, cblMensagem.Items[2].CheckState == CheckState.Checked, cblMensagem.Items[3].CheckState == CheckState.Checked, cblMensagem.Items[4].CheckState == CheckState.Checked, cblMensagem.Items[5].CheckState == CheckState.Checked).ShowPreviewDialog();
            Close();
        }

        private void SetaRotulosTraducao()
        {
            Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Relatorio);
            // The title bar shows the same Relatorio label as the window caption, in upper case.
            barStaticItemTitulo.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Relatorio).ToUpper();
            barButtonItemOk.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Relatorio);
            barButtonItemCancelar.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Cancelar);
            lblProjeto.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Projeto);
            lblOpcao.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Opcoes);
        }

        private void CarregaInformacoes()
        {
            lblNmProjeto.Text = nomeProjeto;
            // Clears the six untranslated designer items first, so the list ends with exactly six
            // translated entries rather than twelve.
            cblMensagem.Items.Clear();
            cblMensagem.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Modelo));
            cblMensagem.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Localizacao));
            cblMensagem.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Mensagem));
            cblMensagem.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Tempo_tela));
            cblMensagem.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Efeito));
            cblMensagem.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Tempo_efeito));
            // Every option starts checked, so by default the report includes all six fields.
            foreach (CheckedListBoxItem item in cblMensagem.Items)
            {
                item.CheckState = CheckState.Checked;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The bar manager and printing system were created with this container, so disposing
            // it releases them too.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; captions and checklist items set here are placeholders replaced on
        /// Load.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            barManager = new DevExpress.XtraBars.BarManager(components);
            barraTitulo = new DevExpress.XtraBars.Bar();
            barButtonItemTitulo = new DevExpress.XtraBars.BarButtonItem();
            barStaticItemTitulo = new DevExpress.XtraBars.BarStaticItem();
            barraStatus = new DevExpress.XtraBars.Bar();
            barButtonItemOk = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemCancelar = new DevExpress.XtraBars.BarButtonItem();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            lblProjeto = new LabelControl();
            lblNmProjeto = new LabelControl();
            lblOpcao = new LabelControl();
            cblMensagem = new CheckedListBoxControl();
            printingSystem = new PrintingSystem(components);
            ((System.ComponentModel.ISupportInitialize)barManager).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cblMensagem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)printingSystem).BeginInit();
            SuspendLayout();
            // 
            // barManager
            // 
            barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] { barraTitulo, barraStatus });
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = this;
            barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] { barButtonItemTitulo, barStaticItemTitulo, barButtonItemCancelar, barButtonItemOk });
            barManager.MaxItemId = 4;
            barManager.StatusBar = barraStatus;
            // 
            // barraTitulo
            // 
            barraTitulo.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            barraTitulo.Appearance.Options.UseFont = true;
            barraTitulo.BarName = "Tools";
            barraTitulo.DockCol = 0;
            barraTitulo.DockRow = 0;
            barraTitulo.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            barraTitulo.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(barButtonItemTitulo),
                new DevExpress.XtraBars.LinkPersistInfo(barStaticItemTitulo)});
            barraTitulo.OptionsBar.AllowQuickCustomization = false;
            barraTitulo.OptionsBar.DrawDragBorder = false;
            barraTitulo.OptionsBar.RotateWhenVertical = false;
            barraTitulo.OptionsBar.UseWholeRow = true;
            barraTitulo.Text = "Tools";
            // 
            // barButtonItemTitulo
            // 
            barButtonItemTitulo.Glyph = Resources.relatorio_48x48;
            barButtonItemTitulo.Id = 0;
            barButtonItemTitulo.Name = "barButtonItemTitulo";
            // 
            // barStaticItemTitulo
            // 
            barStaticItemTitulo.Caption = "Relatório";
            barStaticItemTitulo.Id = 1;
            barStaticItemTitulo.Name = "barStaticItemTitulo";
            barStaticItemTitulo.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barraStatus
            // 
            barraStatus.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            barraStatus.Appearance.Options.UseFont = true;
            barraStatus.BarName = "Status bar";
            barraStatus.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            barraStatus.DockCol = 0;
            barraStatus.DockRow = 0;
            barraStatus.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            barraStatus.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(barButtonItemOk),
                new DevExpress.XtraBars.LinkPersistInfo(barButtonItemCancelar)});
            barraStatus.OptionsBar.AllowQuickCustomization = false;
            barraStatus.OptionsBar.DrawDragBorder = false;
            barraStatus.OptionsBar.UseWholeRow = true;
            barraStatus.Text = "Status bar";
            // 
            // barButtonItemOk
            // 
            barButtonItemOk.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            barButtonItemOk.Border = BorderStyles.Office2003;
            barButtonItemOk.Caption = "     Ok     ";
            barButtonItemOk.Id = 3;
            barButtonItemOk.Name = "barButtonItemOk";
            barButtonItemOk.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItemOk_ItemClick);
            // 
            // barButtonItemCancelar
            // 
            barButtonItemCancelar.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            barButtonItemCancelar.Border = BorderStyles.Office2003;
            barButtonItemCancelar.Caption = "Cancelar";
            barButtonItemCancelar.Id = 2;
            barButtonItemCancelar.Name = "barButtonItemCancelar";
            barButtonItemCancelar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItemCancelar_ItemClick);
            // 
            // lblProjeto
            // 
            lblProjeto.Location = new System.Drawing.Point(10, 80);
            lblProjeto.Name = "lblProjeto";
            lblProjeto.Size = new System.Drawing.Size(39, 13);
            lblProjeto.TabIndex = 18;
            lblProjeto.Text = "Projeto:";
            // 
            // lblNmProjeto
            // 
            lblNmProjeto.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            lblNmProjeto.Appearance.Options.UseFont = true;
            lblNmProjeto.Location = new System.Drawing.Point(110, 80);
            lblNmProjeto.Name = "lblNmProjeto";
            lblNmProjeto.Size = new System.Drawing.Size(73, 13);
            lblNmProjeto.TabIndex = 19;
            lblNmProjeto.Text = "lblNmProjeto";
            // 
            // lblOpcao
            // 
            lblOpcao.Location = new System.Drawing.Point(10, 105);
            lblOpcao.Name = "lblOpcao";
            lblOpcao.Size = new System.Drawing.Size(40, 13);
            lblOpcao.TabIndex = 20;
            lblOpcao.Text = "Opções:";
            // 
            // cblMensagem
            // 
            cblMensagem.HotTrackItems = true;
            cblMensagem.Items.AddRange(new CheckedListBoxItem[] {
                new CheckedListBoxItem("Modelo"),
                new CheckedListBoxItem("Localização"),
                new CheckedListBoxItem("Mensagem"),
                new CheckedListBoxItem("Tempo Permanência"),
                new CheckedListBoxItem("Efeito"),
                new CheckedListBoxItem("Tempo Efeito")});
            cblMensagem.LeftCoord = 0;
            cblMensagem.Location = new System.Drawing.Point(110, 105);
            cblMensagem.Name = "cblMensagem";
            cblMensagem.Size = new System.Drawing.Size(212, 110);
            cblMensagem.TabIndex = 21;
            // 
            // FrmRelatorioMensagem
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(392, 273);
            Controls.Add(cblMensagem);
            Controls.Add(lblOpcao);
            Controls.Add(lblNmProjeto);
            Controls.Add(lblProjeto);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmRelatorioMensagem";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Relatório";
            Load += new System.EventHandler(FrmRelatorioMensagem_Load);
            ((System.ComponentModel.ISupportInitialize)barManager).EndInit();
            ((System.ComponentModel.ISupportInitialize)cblMensagem).EndInit();
            ((System.ComponentModel.ISupportInitialize)printingSystem).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
