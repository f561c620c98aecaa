/*
 * Runs the language edit dialog, which inserts or updates one language record through
 * Gerenciador.Negocio.Idioma. The constructor records the operation and, when editing, loads the
 * stored record. The Load handler then translates the labels and fills the editors from that
 * record. On Ok, Interface2DTL validates the editors and builds a new record, and SalvarIdioma
 * sends it to Incluir or Atualizar. The dialog closes only after a successful save.
 */
using System;
using System.Windows.Forms;
using Solrora.Brirobex.BLL;
using Solrora.Brirobex.DTL;

using static Gerenciador;

namespace DradaDor
{
	/// <summary>
	/// Manutenção dos idiomas do sistema
	/// </summary>
	public partial class FrmIdiomaCadastro : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Holds the stored record only in Alteracao mode and stays null otherwise.
		/// CarregaDadosIdioma, Interface2DTL and SalvarIdioma read it only in that mode.
		/// </summary>
		private Solrora.Brirobex.DTL.AdIdioma idiomaDTL = null;
        private readonly Gerenciador.TipoOperacao operacaoAtual;

        public FrmIdiomaCadastro(int codigoIdioma, Gerenciador.TipoOperacao operacao)
        {
            InitializeComponent();
            // Must be assigned before BuscaDadosIdioma runs, because that method checks the
            // operation to decide whether to fetch anything.
            operacaoAtual = operacao;
            BuscaDadosIdioma(codigoIdioma);
        }
        /*----------------------------------------------------------------------------------------*/
        private void FrmIdiomaCadastro_Load(object sender, EventArgs e)
        {
            SetaRotulosTraducao();
            CarregaDadosIdioma();

            if (operacaoAtual == Gerenciador.TipoOperacao.Inclusao)
            {
                // CarregaDadosIdioma left no option selected for a new record, so this preselects
                // index 1, which is "N" in the designer order. A new language therefore starts as
                // inactive.
                rgFgAtivo.SelectedIndex = 1;
            }
        }
        /*----------------------------------------------------------------------------------------*/
        private void barButtonItemCancelar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }
        /*----------------------------------------------------------------------------------------*/
        private void barButtonItemOk_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SalvarIdioma();
        }
		/*----------------------------------------------------------------------------------------*/
		private void btnArquivoAjuda_Click(object sender, EventArgs e)
		{
			using( OpenFileDialog openFileDialog = new OpenFileDialog() )
			{
				if( openFileDialog.ShowDialog() == DialogResult.OK )
				{
					// Stores the full path returned by the dialog. Cancelling the dialog leaves
					// the current text unchanged.
					txtNmArqAjuda.Text = openFileDialog.FileName;
				}
			}
		}
        /*----------------------------------------------------------------------------------------*/
        private void BuscaDadosIdioma(int codigoIdioma)
        {
            if (operacaoAtual == Gerenciador.TipoOperacao.Alteracao)
            {
                idiomaDTL = Gerenciador.Negocio.Idioma.BuscarIdiomaPorCodigo(codigoIdioma);
            }
        }
        /*----------------------------------------------------------------------------------------*/
        private void CarregaDadosIdioma()
        {
            if (operacaoAtual == Gerenciador.TipoOperacao.Alteracao)
            {
                txtNmIdioma.Text = idiomaDTL.NmIdioma;
                txtNmArqAjuda.Text = idiomaDTL.NmArqAjuda;

                // Any stored value other than "S", including lowercase "s", shows as index 1
                // ("N").
                if (idiomaDTL.FgAtivo.Equals("S"))
                {
                    rgFgAtivo.SelectedIndex = 0;
                }
                else
                {
                    rgFgAtivo.SelectedIndex = 1;
                }
            }
            else
            {
                // Clears the selection. For Inclusao, the Load handler overrides this right
                // afterwards.
                rgFgAtivo.SelectedIndex = -1;
            }
        }
        /*----------------------------------------------------------------------------------------*/
        private AdIdioma Interface2DTL()
        {
            // Builds a fresh object instead of reusing idiomaDTL, so only the fields set below
            // carry values. The key is copied only when editing.
            Solrora.Brirobex.DTL.AdIdioma idioma = new Solrora.Brirobex.DTL.AdIdioma();

            if (operacaoAtual == Gerenciador.TipoOperacao.Alteracao)
            {
                idioma.IdIdioma = idiomaDTL.IdIdioma;
            }

            // Only an exactly empty string is rejected, so a name made only of spaces passes. The
            // exception thrown here is caught in SalvarIdioma and shown to the user.
            if (!txtNmIdioma.Text.Equals(""))
            {
                idioma.NmIdioma = txtNmIdioma.Text;
            }
            else
            {
                throw new Exception(string.Format("{0} {1}!", Tradutor.BuscarTraducao(Tradutor.Rotulos.E_necessario_informar_o), Tradutor.BuscarTraducao(Tradutor.Rotulos.Idioma)));
            }

            // Index 0 maps to "S" and index 1 to "N", matching the radio item order. Index -1
            // (nothing chosen) raises an error.
            if (rgFgAtivo.SelectedIndex == 0)
            {
                idioma.FgAtivo = "S";
            }
            else if (rgFgAtivo.SelectedIndex == 1)
            {
                idioma.FgAtivo = "N";
            }
            else
            {
                throw new Exception(Tradutor.BuscarTraducao(Tradutor.Rotulos.Informe_se_o_idioma_sera_o_idioma_ativo_ou_nao) + "!");
            }

            // When the help file box is empty, NmArqAjuda keeps whatever value the new object was
            // created with.
            if (!txtNmArqAjuda.Text.Equals(""))
            {
                idioma.NmArqAjuda = txtNmArqAjuda.Text;
            }

            return idioma;
        }
        /*----------------------------------------------------------------------------------------*/
        private void SalvarIdioma()
        {
            if (operacaoAtual == Gerenciador.TipoOperacao.Alteracao)
            {
                Solrora.Brirobex.DTL.AdIdioma idiomaAtivo = Gerenciador.Negocio.Idioma.BuscarIdiomaAtivo();
                if (idiomaAtivo != null)
                {
                    // Stops the user from switching off the language that is currently active. The
                    // radio resets to "S" and nothing is saved, so the active language is not left
                    // inactive by this dialog. When BuscarIdiomaAtivo returns null, this check is
                    // skipped.
                    if ((idiomaAtivo.IdIdioma == idiomaDTL.IdIdioma)
                        && (rgFgAtivo.SelectedIndex == 1))
                    {
                        MessageBox.Show(
                            Tradutor.BuscarTraducao(Tradutor.Rotulos.Nenhum_idioma_ativo),
                            Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);

                        rgFgAtivo.SelectedIndex = 0;
                        return;
                    }
                }
            }

            try
            {
                // Every operation other than Inclusao is sent to Atualizar.
                if (operacaoAtual == Gerenciador.TipoOperacao.Inclusao)
                {
                    Gerenciador.Negocio.Idioma.Incluir(Interface2DTL());
                }
                else
                {
                    Gerenciador.Negocio.Idioma.Atualizar(Interface2DTL());
                }
                // Reached only if the call above returned without an exception. A failure keeps
                // the dialog open with the user's input intact.
                Close();
            }
            catch (Exception ex)
            {
                // The message is built as translated "error saving" and "language" followed by
                // "!", then a new line with translated "system message", a colon and the exception
                // text.
                MessageBox.Show(
                            string.Format(
                                    "{0} {1}!\n{2}: {3}",
                                    Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_salvar),
                                    Tradutor.BuscarTraducao(Tradutor.Rotulos.Idioma),
                                    Tradutor.BuscarTraducao(Tradutor.Rotulos.Mensagem_do_sistema),
                                    ex.Message),
                            Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
            }

        }
        /*----------------------------------------------------------------------------------------*/
        private void SetaRotulosTraducao()
        {
            Text = string.Format("{0} {1}", Tradutor.BuscarTraducao(Tradutor.Rotulos.Cadastro_de), Tradutor.BuscarTraducao(Tradutor.Rotulos.Idiomas));
            // Shows the same two translated words as the window title, converted to uppercase.
            barStaticItemTitulo.Caption = string.Format("{0} {1}", Tradutor.BuscarTraducao(Tradutor.Rotulos.Cadastro_de).ToUpper(), Tradutor.BuscarTraducao(Tradutor.Rotulos.Idiomas).ToUpper());

            lblNmIdioma.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Idioma) + ":";
            lblNmArqAjuda.Text = string.Format("{0} {1}:", Tradutor.BuscarTraducao(Tradutor.Rotulos.Arquivo), Tradutor.BuscarTraducao(Tradutor.Rotulos.Ajuda));
            lblFgAtivo.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Ativo) + ":";

            // Only the Cancel caption is translated. The Ok caption keeps its designer text.
            barButtonItemCancelar.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Cancelar);

            // Items 0 and 1 are the "S" and "N" options, so only the displayed descriptions
            // change. The stored values stay the same.
            rgFgAtivo.Properties.Items[0].Description = Tradutor.BuscarTraducao(Tradutor.Rotulos.Sim);
            rgFgAtivo.Properties.Items[1].Description = Tradutor.BuscarTraducao(Tradutor.Rotulos.Nao);
        }
	}
}
