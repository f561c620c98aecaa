/*
 * Runs a dialog that creates or edits one panel record: a model name, a row count, an LED-per-row
 * count and a checkbox flag. The constructor stores the operation and, when editing, loads the
 * existing record through Negocio.Painel before the form is shown. Load then applies translated
 * captions and copies that record into the editors. Ok rebuilds a fresh AdPainel from the editors
 * and passes it to Incluir or Atualizar, closing on success and showing a translated error box on
 * any exception.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using static Gerenciador;
using Solrora.Brirobex.DTL;
using Solrora.Brirobex.BLL;
using DevExpress.XtraBars;

namespace DradaDor
{
    public partial class FrmPainelCadastro : XtraForm
    {
        #region Atributos

        /// <summary>
        /// Set only for TipoOperacao.Alteracao; stays null for inclusion, so every read is guarded
        /// by the same operation check.
        /// </summary>
        private AdPainel painelDTL;
        private readonly TipoOperacao operacaoAtual;

        #endregion Atributos

        #region Métodos Construtores

        public FrmPainelCadastro(int codigoPainel, TipoOperacao operacao)
        {
            InitializeComponent();
            operacaoAtual = operacao;
            // Runs before Load, so the record is already fetched when CarregaDadosPainel fills the
            // editors.
            BuscaDadosPainel(codigoPainel);
        }

        #endregion Métodos Construtores

        #region Eventos

        private void FrmPainelCadastro_Load(object sender, EventArgs e)
        {
            // Replaces the captions set in the designer with translated text.
            SetaRotulosTraducao();
            CarregaDadosPainel();
        }
        
        private void barButtonItemOk_ItemClick(object sender, ItemClickEventArgs e)
        {
            SalvarPainel();
        }

        private void barButtonItemCancelar_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

        private void txtNrLinhas_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through digits, comma, period and backspace; any other key is discarded. This
            // handler also serves the LED-per-row box.
            if ((!Char.IsDigit(e.KeyChar)) && (e.KeyChar.ToString() != @",") && (e.KeyChar.ToString() != ".") && (e.KeyChar.ToString() != "\b"))
            {
                e.Handled = true;
            }
        }

        private void txtNmPainel_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The key is dropped whenever Utilitarios.AnalisarAcentos returns true for it.
            e.Handled = Utilitarios.AnalisarAcentos(e.KeyChar);
        }

        #endregion Eventos

        #region Métodos

        private void BuscaDadosPainel(int codigoPainel)
        {
            if (operacaoAtual == TipoOperacao.Alteracao)
            {
                painelDTL = Negocio.Painel.BuscarPainelPorCodigo(codigoPainel);
            }
        }

        private void CarregaDadosPainel()
        {
            if (operacaoAtual == TipoOperacao.Alteracao)
            {
                txtNmPainel.Text = painelDTL.NmPainel;
                txtNrLinhas.Text = painelDTL.NrLinhas.ToString();
                txtNrColunas.Text = painelDTL.NrColunas.ToString();
                // The checkbox mirrors the record's FgEdita field, and Interface2DTL writes it
                // back the same way.
                chkRotIdaVoltaNormal.Checked = painelDTL.FgEdita;
            }
        }

        /// <summary>
        /// Builds a new object from the editors instead of changing painelDTL, and throws a
        /// translated message for the first empty field, in the order name, rows, LEDs per row.
        /// </summary>
        private AdPainel Interface2DTL()
        {
            var objDtlPainel = new AdPainel();

            if (operacaoAtual == TipoOperacao.Alteracao)
            {
                // The existing identifier is carried over only when editing, so the update targets
                // the loaded record; on inclusion it keeps its default.
                objDtlPainel.IdPainel = painelDTL.IdPainel;
            }

            if (!txtNmPainel.Text.Equals(""))
            {
                objDtlPainel.NmPainel = txtNmPainel.Text;
            }
            else
            {
                throw new Exception("" + Tradutor.BuscarTraducao(Tradutor.Rotulos.E_necessario_informar_o) +
                                    " " + Tradutor.BuscarTraducao(Tradutor.Rotulos.Painel) + "!");
            }


            if (!txtNrLinhas.Text.Equals(""))
            {
                // Text holding a comma or period, or a number above 32767 (five digits allow up to
                // 99999), makes this conversion throw; SalvarPainel catches it and shows the
                // message.
                objDtlPainel.NrLinhas = Convert.ToInt16(txtNrLinhas.Text);
            }
            else
            {
                throw new Exception("" + Tradutor.BuscarTraducao(Tradutor.Rotulos.E_necessario_informar_o) +
                                    " " + Tradutor.BuscarTraducao(Tradutor.Rotulos.Numero) + " " +
                                    Tradutor.BuscarTraducao(Tradutor.Rotulos.Linhas) + "!");
            }

            if (!txtNrColunas.Text.Equals(""))
            {
                objDtlPainel.NrColunas = Convert.ToInt16(txtNrColunas.Text);
            }
            else
            {
                throw new Exception("" + Tradutor.BuscarTraducao(Tradutor.Rotulos.E_necessario_informar_o) +
                                    " " + Tradutor.BuscarTraducao(Tradutor.Rotulos.Numero) + " " +
                                    Tradutor.BuscarTraducao(Tradutor.Rotulos.Leds_por_linha) + "!");
            }

            objDtlPainel.FgEdita = (chkRotIdaVoltaNormal.Checked);

            return objDtlPainel;
        }

        private void SalvarPainel()
        {
            try
            {
                if (operacaoAtual == TipoOperacao.Inclusao)
                {
                    // Interface2DTL is called inside the try, so its validation exceptions reach
                    // the same error box as failures from the business layer.
                    Negocio.Painel.Incluir(Interface2DTL());
                }
                else
                {
                    Negocio.Painel.Atualizar(Interface2DTL());
                }
                // Reached only when saving succeeds; after an error the form stays open with the
                // user's input intact.
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("" + Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_salvar) +
                                " " + Tradutor.BuscarTraducao(Tradutor.Rotulos.Painel) + "!" + "\n" +
                                Tradutor.BuscarTraducao(Tradutor.Rotulos.Mensagem_do_sistema) + ": " +
                                ex.Message, Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void SetaRotulosTraducao()
        {
            Text = string.Format("{0} {1}", Tradutor.BuscarTraducao(Tradutor.Rotulos.Cadastro_de), Tradutor.BuscarTraducao(Tradutor.Rotulos.Paineis));
            // Uses the same two translated words as the window title, upper-cased for the title
            // bar.
            barStaticItemTitulo.Caption = string.Format("{0} {1}", Tradutor.BuscarTraducao(Tradutor.Rotulos.Cadastro_de).ToUpper(), Tradutor.BuscarTraducao(Tradutor.Rotulos.Paineis).ToUpper());
            lblNmPainel.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Modelo) + ":";
            lblNrLinhas.Text = string.Format("{0} {1}:", Tradutor.BuscarTraducao(Tradutor.Rotulos.Numero), Tradutor.BuscarTraducao(Tradutor.Rotulos.Linhas));
            lblNrColunas.Text = string.Format("{0} {1}:", Tradutor.BuscarTraducao(Tradutor.Rotulos.Numero), Tradutor.BuscarTraducao(Tradutor.Rotulos.Leds_por_linha));
            barButtonItemCancelar.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Cancelar);
            lblRotIdaVoltaNormal.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Rot_Ida_Volta_Normal);

        }

        #endregion Métodos
    }
}
