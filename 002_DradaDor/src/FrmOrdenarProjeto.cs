/*
 * Dialog that gives one project a new position number (VlIdentificador) and renumbers the other
 * projects around it. The constructor copies the caller's list and picks out the project to move
 * by id, and the text box accepts only digits. Ok validates the number, assigns it and gives the
 * following projects consecutive numbers. It saves each changed project through
 * Negocio.Projeto.Atualizar and closes, while any error is shown in a message box and the dialog
 * stays open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using static Gerenciador;
using Solrora.Brirobex.DTL;

namespace DradaDor
{
    public class FrmOrdenarProjeto : XtraForm
    {
        #region "Componentes"

        private IContainer components;
        private BarManager barManager1;
        private Bar barraStatus;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem barButtonItemOk;
        private BarButtonItem barButtonItemCancelar;
        private LabelControl lblNovaOrdem;
        private TextEdit txtNovaOrdem;
        private BarDockControl barDockControl3;
        private BarDockControl barDockControl4;
        private BarDockControl barDockControl2;
        private BarDockControl barDockControl1;
        private BarManager barManager2;
        private Bar barraTitulo;
        private BarStaticItem barStaticItemTitulo;
        private BarButtonItem barButtonItemTitulo;
        private BarManager barManager3;
        private BarDockControl barDockControl5;
        private BarDockControl barDockControl6;
        private BarDockControl barDockControl7;
        private BarDockControl barDockControl8;

        #endregion

        #region "ObjectContext"

        private ItProjetoLista ListaProjetos
        {
            get { return _listaProjetos; }
        }

        /// <summary>
        /// Cleared and refilled in the constructor; every later lookup, sort and renumbering works
        /// on this list.
        /// </summary>
        private readonly ItProjetoLista _listaProjetos = new ItProjetoLista();

        private ItProjeto ProjetoAlterarIdentificador { get; set; }

        #endregion

        #region "Construtores"

        public FrmOrdenarProjeto(ItProjetoLista listaProjetos, int idProjetoAlterarIdentificador)
        {
            // Must run before SetaRotulosTraducao, which writes captions onto the controls created
            // here.
            InitializeComponent();
            SetaRotulosTraducao();
            ListaProjetos.Clear();
            ListaProjetos.AddRange(listaProjetos);
            ProjetoAlterarIdentificador = ListaProjetos.BuscarPorId(idProjetoAlterarIdentificador);
        }

        #endregion

        #region "Eventos método"

        private void txtNovaOrdem_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Drops every key except digits and backspace, so typed input stays a plain number;
            // the designer also caps it at three characters.
            if (!Char.IsDigit(e.KeyChar) && !e.KeyChar.ToString().Equals("\b"))
            {
                e.Handled = true;
            }
        }

        private void barButtonItemOk_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                ValidarIdentificador();

                // Example: numbers A1, B2, C3, D4, and D is moved to 2; B holds 2, so this index
                // is 1.
                var indiceProjetoTroca = ListaProjetos.IndexOf(ListaProjetos.BuscarPorVlIdentificador(Convert.ToInt32(txtNovaOrdem.Text)));
                var indiceProjetoAlterar = ListaProjetos.IndexOf(ProjetoAlterarIdentificador);

                var indiceInicio = 0;
                var vlInicio = 0;


                // Number already taken: renumbering starts at its holder, which becomes the taken
                // number + 1 (B becomes 3 in the example).
                if(indiceProjetoTroca >= 0)
                {
                    indiceInicio = indiceProjetoTroca;
                    vlInicio = ListaProjetos[indiceProjetoTroca].VlIdentificador + 1;
                }

                // Seta novo valor para o projeto
                ProjetoAlterarIdentificador.VlIdentificador = Convert.ToInt32(txtNovaOrdem.Text);

                // Caso o identificador esteja disponivel é alterado aos projetos posterio ao indice encontrado
                if(indiceProjetoTroca < 0)
                {
                    // Number free: sorting puts the moved project at its new place, and the
                    // projects after it get the new number + 1 upward.
                    ListaProjetos.OrdenarPorVlIdentificador();
                    indiceInicio = indiceProjetoAlterar = ListaProjetos.IndexOf(ProjetoAlterarIdentificador);
                    vlInicio = ListaProjetos[indiceInicio].VlIdentificador + 1;
                }

                // Goes from the start index to the end of the list in list order, skipping the
                // moved project; in the example C becomes 4 and D is skipped, giving A1, D2, B3,
                // C4.
                for(var i = indiceInicio;i < ListaProjetos.Count; i++)
                {
                    if(i != indiceProjetoAlterar)
                    {
                        ListaProjetos[i].VlIdentificador = vlInicio;
                        vlInicio ++;
                        Negocio.Projeto.Atualizar(ListaProjetos[i]);
                    }
                }

                // Saved separately because the loop skips the moved project.
                Negocio.Projeto.Atualizar(ProjetoAlterarIdentificador);

                Close();
            }
            catch(Exception exception)
            {
                // Close is not reached, so the user can correct the number and try again.
                MessageBox.Show(exception.Message, Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void barButtonItemCancelar_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }

        #endregion

        #region "Métodos"

        /// <summary>
        /// Seta os rotulos traduzidos
        /// </summary>
        private void SetaRotulosTraducao()
        {
            // The Ok caption is not set here and keeps its designer text.
            barStaticItemTitulo.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Ordenar);
            lblNovaOrdem.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Nova_ordem);
            barButtonItemCancelar.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Cancelar);
        }

        /// <summary>
        /// Efetua a validação do identificador para que não sejam usados os valores invalidos
        /// </summary>
        private void ValidarIdentificador()
        {
            try
            {
                if (string.IsNullOrEmpty(txtNovaOrdem.Text))
                {
                    throw new Exception(Tradutor.BuscarTraducao(Tradutor.Rotulos.Informe_a_nova_ordem));
                }

                var novaOrdem = Convert.ToInt32(txtNovaOrdem.Text);
                

                // Se é uma ordem inferior a 1 ou uma ordem maior que a quantidade de itens existentes
                if ((novaOrdem <= 0) || (novaOrdem > ListaProjetos[ListaProjetos.Count - 1].VlIdentificador))
                {
                    throw new Exception(Tradutor.BuscarTraducao(Tradutor.Rotulos.A_ordem_informada_nao_esta_disponivel));
                }
            }
            catch(Exception exception)
            {
                throw exception;   
            }
        }

        #endregion

        #region "Designer"

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up three bar managers: a bottom status bar holding Ok and Cancelar, a top title bar
        /// with an image and the caption, and a third that has no bars.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(FrmOrdenarProjeto));
            barManager1 = new BarManager(components);
            barraStatus = new Bar();
            barButtonItemOk = new BarButtonItem();
            barButtonItemCancelar = new BarButtonItem();
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            lblNovaOrdem = new LabelControl();
            txtNovaOrdem = new TextEdit();
            barManager2 = new BarManager(components);
            barraTitulo = new Bar();
            barButtonItemTitulo = new BarButtonItem();
            barStaticItemTitulo = new BarStaticItem();
            barDockControl1 = new BarDockControl();
            barDockControl2 = new BarDockControl();
            barDockControl3 = new BarDockControl();
            barDockControl4 = new BarDockControl();
            barManager3 = new BarManager(components);
            barDockControl5 = new BarDockControl();
            barDockControl6 = new BarDockControl();
            barDockControl7 = new BarDockControl();
            barDockControl8 = new BarDockControl();
            ((ISupportInitialize)barManager1).BeginInit();
            ((ISupportInitialize)txtNovaOrdem.Properties).BeginInit();
            ((ISupportInitialize)barManager2).BeginInit();
            ((ISupportInitialize)barManager3).BeginInit();
            SuspendLayout();
            // 
            // barManager1
            // 
            barManager1.Bars.AddRange(new Bar[] { barraStatus });
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.Items.AddRange(new BarItem[] { barButtonItemOk, barButtonItemCancelar });
            barManager1.MaxItemId = 2;
            barManager1.StatusBar = barraStatus;
            // 
            // barraStatus
            // 
            barraStatus.Appearance.Font = new Font("Tahoma", 9.75F);
            barraStatus.Appearance.Options.UseFont = true;
            barraStatus.BarName = "barraStatus";
            barraStatus.CanDockStyle = BarCanDockStyle.Bottom;
            barraStatus.DockCol = 0;
            barraStatus.DockRow = 0;
            barraStatus.DockStyle = BarDockStyle.Bottom;
            barraStatus.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(barButtonItemOk), new LinkPersistInfo(barButtonItemCancelar) });
            barraStatus.OptionsBar.AllowQuickCustomization = false;
            barraStatus.OptionsBar.DrawDragBorder = false;
            barraStatus.OptionsBar.UseWholeRow = true;
            barraStatus.Text = "barraStatus";
            // 
            // barButtonItemOk
            // 
            barButtonItemOk.Alignment = BarItemLinkAlignment.Right;
            barButtonItemOk.Caption = "     Ok     ";
            barButtonItemOk.Id = 0;
            barButtonItemOk.Name = "barButtonItemOk";
            barButtonItemOk.ItemClick += new ItemClickEventHandler(barButtonItemOk_ItemClick);
            // 
            // barButtonItemCancelar
            // 
            barButtonItemCancelar.Caption = "Cancelar";
            barButtonItemCancelar.Id = 1;
            barButtonItemCancelar.Name = "barButtonItemCancelar";
            barButtonItemCancelar.ItemClick += new ItemClickEventHandler(barButtonItemCancelar_ItemClick);
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 36);
            barDockControlTop.Size = new Size(169, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 108);
            barDockControlBottom.Size = new Size(169, 26);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 36);
            barDockControlLeft.Size = new Size(0, 72);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(169, 36);
            barDockControlRight.Size = new Size(0, 72);
            // 
            // lblNovaOrdem
            // 
            lblNovaOrdem.Location = new Point(10, 80);
            lblNovaOrdem.Name = "lblNovaOrdem";
            lblNovaOrdem.Size = new Size(64, 13);
            lblNovaOrdem.TabIndex = 15;
            lblNovaOrdem.Text = "Nova Ordem:";
            // 
            // txtNovaOrdem
            // 
            txtNovaOrdem.Location = new Point(110, 75);
            txtNovaOrdem.Name = "txtNovaOrdem";
            txtNovaOrdem.Properties.MaxLength = 3;
            txtNovaOrdem.Size = new Size(50, 20);
            txtNovaOrdem.TabIndex = 0;
            txtNovaOrdem.KeyPress += new KeyPressEventHandler(txtNovaOrdem_KeyPress);
            // 
            // barManager2
            // 
            barManager2.Bars.AddRange(new Bar[] { barraTitulo });
            barManager2.DockControls.Add(barDockControl1);
            barManager2.DockControls.Add(barDockControl2);
            barManager2.DockControls.Add(barDockControl3);
            barManager2.DockControls.Add(barDockControl4);
            barManager2.Form = this;
            barManager2.Items.AddRange(new BarItem[] { barStaticItemTitulo, barButtonItemTitulo });
            barManager2.MainMenu = barraTitulo;
            barManager2.MaxItemId = 2;
            // 
            // barraTitulo
            // 
            barraTitulo.Appearance.Font = new Font("Tahoma", 15.75F);
            barraTitulo.Appearance.Options.UseFont = true;
            barraTitulo.BarName = "barraTitulo";
            barraTitulo.DockCol = 0;
            barraTitulo.DockRow = 0;
            barraTitulo.DockStyle = BarDockStyle.Top;
            barraTitulo.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(barButtonItemTitulo), new LinkPersistInfo(barStaticItemTitulo) });
            barraTitulo.OptionsBar.AllowQuickCustomization = false;
            barraTitulo.OptionsBar.DrawDragBorder = false;
            barraTitulo.OptionsBar.RotateWhenVertical = false;
            barraTitulo.OptionsBar.UseWholeRow = true;
            barraTitulo.Text = "barraTitulo";
            // 
            // barButtonItemTitulo
            // 
            barButtonItemTitulo.Glyph = (Image)resources.GetObject("barButtonItemTitulo.Glyph");
            barButtonItemTitulo.Id = 1;
            barButtonItemTitulo.Name = "barButtonItemTitulo";
            // 
            // barStaticItemTitulo
            // 
            barStaticItemTitulo.Caption = "ORDENAR";
            barStaticItemTitulo.Id = 0;
            barStaticItemTitulo.Name = "barStaticItemTitulo";
            barStaticItemTitulo.TextAlignment = StringAlignment.Near;
            // 
            // barDockControl1
            // 
            barDockControl1.CausesValidation = false;
            barDockControl1.Dock = DockStyle.Top;
            barDockControl1.Location = new Point(0, 0);
            barDockControl1.Size = new Size(169, 36);
            // 
            // barDockControl2
            // 
            barDockControl2.CausesValidation = false;
            barDockControl2.Dock = DockStyle.Bottom;
            barDockControl2.Location = new Point(0, 134);
            barDockControl2.Size = new Size(169, 0);
            // 
            // barDockControl3
            // 
            barDockControl3.CausesValidation = false;
            barDockControl3.Dock = DockStyle.Left;
            barDockControl3.Location = new Point(0, 36);
            barDockControl3.Size = new Size(0, 98);
            // 
            // barDockControl4
            // 
            barDockControl4.CausesValidation = false;
            barDockControl4.Dock = DockStyle.Right;
            barDockControl4.Location = new Point(169, 36);
            barDockControl4.Size = new Size(0, 98);
            // 
            // barManager3
            // 
            barManager3.DockControls.Add(barDockControl5);
            barManager3.DockControls.Add(barDockControl6);
            barManager3.DockControls.Add(barDockControl7);
            barManager3.DockControls.Add(barDockControl8);
            barManager3.Form = this;
            barManager3.MaxItemId = 0;
            // 
            // barDockControl5
            // 
            barDockControl5.CausesValidation = false;
            barDockControl5.Dock = DockStyle.Top;
            barDockControl5.Location = new Point(0, 0);
            barDockControl5.Size = new Size(169, 0);
            // 
            // barDockControl6
            // 
            barDockControl6.CausesValidation = false;
            barDockControl6.Dock = DockStyle.Bottom;
            barDockControl6.Location = new Point(0, 134);
            barDockControl6.Size = new Size(169, 0);
            // 
            // barDockControl7
            // 
            barDockControl7.CausesValidation = false;
            barDockControl7.Dock = DockStyle.Left;
            barDockControl7.Location = new Point(0, 0);
            barDockControl7.Size = new Size(0, 134);
            // 
            // barDockControl8
            // 
            barDockControl8.CausesValidation = false;
            barDockControl8.Dock = DockStyle.Right;
            barDockControl8.Location = new Point(169, 0);
            barDockControl8.Size = new Size(0, 134);
            // 
            // FrmOrdenarProjeto
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(169, 134);
            Controls.Add(txtNovaOrdem);
            Controls.Add(lblNovaOrdem);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Controls.Add(barDockControl3);
            Controls.Add(barDockControl4);
            Controls.Add(barDockControl2);
            Controls.Add(barDockControl1);
            Controls.Add(barDockControl7);
            Controls.Add(barDockControl8);
            Controls.Add(barDockControl6);
            Controls.Add(barDockControl5);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmOrdenarProjeto";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ((ISupportInitialize)barManager1).EndInit();
            ((ISupportInitialize)txtNovaOrdem.Properties).EndInit();
            ((ISupportInitialize)barManager2).EndInit();
            ((ISupportInitialize)barManager3).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
