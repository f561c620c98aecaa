using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DradaDor.Properties;
using Solrora.Brirobex.DTL;

namespace DradaDor.Ajuda
{
    /// <summary>
    /// The help of the active language: the text of its help file (NmArqAjuda), a path beside the
    /// program or a full path.
    /// </summary>
    public class FrmAjuda : XtraForm
    {
        private BarStaticItem barStaticItemTitulo;
        private BarButtonItem barButtonItemOk;
        private TextBox txtAjuda;

        public FrmAjuda()
        {
            InitializeComponent();
        }

        private void FrmAjuda_Load(object sender, EventArgs e)
        {
            Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Ajuda);
            barStaticItemTitulo.Caption = Text.ToUpper();

            AdIdioma idioma = Gerenciador.Negocio.Idioma.BuscarIdiomaAtivo();
            try
            {
                txtAjuda.Text = File.ReadAllText(Path.Combine(Application.StartupPath, idioma.NmArqAjuda));
            }
            catch (Exception ex)
            {
                // No language, no help file set or a file that can't be read: the window says so.
                txtAjuda.Text = string.Format("{0}!\r\n{1}: {2}", Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_abrir_arquivo_de_ajuda),
                                              Tradutor.BuscarTraducao(Tradutor.Rotulos.Mensagem_do_sistema), ex.Message);
            }
            txtAjuda.Select(0, 0);
        }

        private void barButtonItemOk_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            barButtonItemOk = new BarButtonItem();
            txtAjuda = new TextBox();
            SuspendLayout();

            barButtonItemOk.Caption = "      Ok      ";
            barButtonItemOk.Name = "barButtonItemOk";
            barButtonItemOk.ItemClick += barButtonItemOk_ItemClick;

            txtAjuda.Dock = DockStyle.Fill;
            txtAjuda.Multiline = true;
            txtAjuda.Name = "txtAjuda";
            txtAjuda.ReadOnly = true;
            txtAjuda.ScrollBars = ScrollBars.Vertical;

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(600, 450);
            Controls.Add(txtAjuda);
            MinimizeBox = false;
            Name = "FrmAjuda";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Load += FrmAjuda_Load;
            barStaticItemTitulo = BarrasDialogo.Montar(this, Resources.ajuda, barButtonItemOk);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
