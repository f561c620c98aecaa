using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DradaDor.Properties;
using Solrora.Brirobex.BLL;
using Solrora.Brirobex.DTL;

namespace DradaDor
{
    /// <summary>
    /// Change of the screens' language: the chosen language becomes the active one and the
    /// translations are reloaded, so the screens opened from then on show it.
    /// </summary>
    public class FrmIdiomaTroca : XtraForm
    {
        private BarStaticItem barStaticItemTitulo;
        private BarButtonItem barButtonItemOk;
        private BarButtonItem barButtonItemCancelar;
        private LabelControl lblIdioma;
        private LookUpEdit cmbIdioma;

        public FrmIdiomaTroca()
        {
            InitializeComponent();
        }

        private void FrmIdiomaTroca_Load(object sender, EventArgs e)
        {
            SetaRotulosTraducao();

            cmbIdioma.Properties.DataSource = Idioma.OrdenarIdiomaPorNome(Gerenciador.Negocio.Idioma.BuscarTodosIdiomas());
            AdIdioma idiomaAtivo = Gerenciador.Negocio.Idioma.BuscarIdiomaAtivo();
            if (idiomaAtivo != null)
            {
                cmbIdioma.EditValue = idiomaAtivo.IdIdioma;
            }
        }

        private void barButtonItemOk_ItemClick(object sender, ItemClickEventArgs e)
        {
            AlterarIdioma();
        }

        private void barButtonItemCancelar_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }

        private void AlterarIdioma()
        {
            if (cmbIdioma.EditValue == null)
            {
                MessageBox.Show(string.Format("{0} {1}!", Tradutor.BuscarTraducao(Tradutor.Rotulos.E_necessario_informar_o), Tradutor.BuscarTraducao(Tradutor.Rotulos.Idioma)),
                                Tradutor.BuscarTraducao(Tradutor.Rotulos.Aviso), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            try
            {
                // Saving the language as active switches every other language off.
                AdIdioma idioma = Gerenciador.Negocio.Idioma.BuscarIdiomaPorCodigo(Convert.ToInt32(cmbIdioma.EditValue));
                idioma.FgAtivo = "S";
                Gerenciador.Negocio.Idioma.Atualizar(idioma);
                Tradutor.CarregarTraducao();

                // The windows already open keep the texts they were given when they loaded.
                MessageBox.Show(Tradutor.BuscarTraducao(Tradutor.Rotulos.A_alteracao_tera_efeito_a_partir_do_proximo_acesso_ao_sistema) + "!",
                                Tradutor.BuscarTraducao(Tradutor.Rotulos.Aviso), MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("{0} {1}!\n{2}: {3}", Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_salvar), Tradutor.BuscarTraducao(Tradutor.Rotulos.Idioma),
                                              Tradutor.BuscarTraducao(Tradutor.Rotulos.Mensagem_do_sistema), ex.Message),
                                Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void SetaRotulosTraducao()
        {
            Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Alterar_idioma);
            barStaticItemTitulo.Caption = Text.ToUpper();
            lblIdioma.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Idioma) + ":";
            barButtonItemCancelar.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Cancelar);
        }

        private void InitializeComponent()
        {
            barButtonItemOk = new BarButtonItem();
            barButtonItemCancelar = new BarButtonItem();
            lblIdioma = new LabelControl();
            cmbIdioma = new LookUpEdit();
            SuspendLayout();

            barButtonItemOk.Caption = "      Ok      ";
            barButtonItemOk.Name = "barButtonItemOk";
            barButtonItemOk.ItemClick += barButtonItemOk_ItemClick;
            barButtonItemCancelar.Name = "barButtonItemCancelar";
            barButtonItemCancelar.ItemClick += barButtonItemCancelar_ItemClick;

            lblIdioma.Location = new System.Drawing.Point(10, 80);
            lblIdioma.Name = "lblIdioma";
            cmbIdioma.Location = new System.Drawing.Point(100, 75);
            cmbIdioma.Name = "cmbIdioma";
            cmbIdioma.Properties.DisplayMember = "NmIdioma";
            cmbIdioma.Properties.ValueMember = "IdIdioma";
            cmbIdioma.Size = new System.Drawing.Size(180, 20);
            cmbIdioma.TabIndex = 0;

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(320, 140);
            Controls.Add(cmbIdioma);
            Controls.Add(lblIdioma);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmIdiomaTroca";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Load += FrmIdiomaTroca_Load;
            barStaticItemTitulo = BarrasDialogo.Montar(this, Resources.idiomas_48x48, barButtonItemOk, barButtonItemCancelar);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
