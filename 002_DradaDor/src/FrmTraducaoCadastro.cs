/*
 * Dialog that creates or edits one label translation, linking a language and a label to a
 * translated name. The constructor records the operation and, for an edit, loads the existing
 * record. The Load handler then translates the captions, fills both lookups and copies the record
 * into the editors. Changing the language reloads the label list. Ok builds a record from the
 * editors, inserts or updates it through the business layer and closes, or shows the error and
 * stays open.
 */
using System;
using Solrora.Brirobex.BLL;
using Solrora.Brirobex.DTL;

namespace DradaDor
{
    public partial class FrmTraducaoCadastro : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Record being edited; it is set only for Alteracao and stays null otherwise, so every
        /// read of it sits behind an Alteracao check.
        /// </summary>
        private AdRotuloIdioma traducaoDTL;
        private readonly Gerenciador.TipoOperacao operacaoAtual;

        #region Construtores

        public FrmTraducaoCadastro(int codigoTraducao, Gerenciador.TipoOperacao operacao)
        {
            InitializeComponent();
            // operacaoAtual must be assigned before BuscaDadosTraducao, which reads it to decide
            // whether to fetch the record.
            operacaoAtual = operacao;
            BuscaDadosTraducao(codigoTraducao);
        }
        #endregion

        #region Eventos

        private void FrmTraducaoCadastro_Load(object sender, EventArgs e)
        {
            SetaRotulosTraducao();
            CarregaDadosTraducao();
            // The message field is hidden, yet for an edit it still holds the loaded text, so
            // Interface2DTL still sends any loaded message back.
            lblDsMensagem.Visible = false;
            txtDsMensagem.Visible = false;
        }

        private void barButtonItemOk_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SalvarTraducao();
        }

        private void barButtonItemCancelar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Fires both when the user picks a language and when CarregaDadosTraducao sets EditValue
        /// in code, reloading the label list each time.
        /// </summary>
        private void cmbIdioma_Properties_EditValueChanged(object sender, EventArgs e)
        {
            CarregaComboRotulo();
        }
        #endregion

        #region MetodosEventos

        void BuscaDadosTraducao(int codigoTraducao)
        {
            if (operacaoAtual == Gerenciador.TipoOperacao.Alteracao)
            {
                traducaoDTL = Gerenciador.Negocio.Traducao.BuscarTraducaoPorCodigo(codigoTraducao);
            }
        }

        void CarregaDadosTraducao()
        {
            // The lookups get their data sources before the stored ids are assigned, so the combos
            // can resolve IdIdioma and IdRotulo to display names.
            CarregaComboIdioma();
            CarregaComboRotulo();
            
            if (operacaoAtual == Gerenciador.TipoOperacao.Alteracao)
            {
                cmbIdioma.EditValue = traducaoDTL.IdIdioma;
                cmbRotulo.EditValue = traducaoDTL.IdRotulo;
                txtNmRotulo.Text = traducaoDTL.NmRotulo;
                txtDsMensagem.Text = traducaoDTL.DsMensagem;
            }
        }

        void CarregaComboIdioma()
        {
            var lstIdiomas = Gerenciador.Negocio.Idioma.BuscarTodosIdiomas();

            lstIdiomas = Idioma.OrdenarIdiomaPorNome(lstIdiomas);
            cmbIdioma.Properties.DataSource = lstIdiomas;
        }

        void CarregaComboRotulo()
        {
            var lstRotulos = new AdRotuloLista();

            // An edit lists every label, so the record's own label stays selectable. A new entry
            // with a language chosen lists only the labels not yet defined for that language:
            // picking language 2 hides labels already translated into 2.
            if ((operacaoAtual == Gerenciador.TipoOperacao.Alteracao) || (cmbIdioma.EditValue == null))
            {
                lstRotulos = Gerenciador.Negocio.Traducao.BuscarTodosRotulos();
            }
            else
            {
                lstRotulos = Gerenciador.Negocio.Traducao.BuscarRotulosNaoDefinidos(Convert.ToInt32(cmbIdioma.EditValue));
            }

            lstRotulos = Traducao.OrdenarRotulosPorNome(lstRotulos);
            cmbRotulo.Properties.DataSource = lstRotulos;
        }

        /// <summary>
        /// Validates in the order language, label, name, and throws an Exception with a translated
        /// "must inform" message at the first missing one. The message text is optional and stays
        /// unset when empty. For an edit, the key IdRotuloIdioma is taken from the loaded record.
        /// </summary>
        private AdRotuloIdioma Interface2DTL()
        {
            var dtlRetorno = new AdRotuloIdioma();

            if (operacaoAtual == Gerenciador.TipoOperacao.Alteracao)
            {
                dtlRetorno.IdRotuloIdioma = traducaoDTL.IdRotuloIdioma;
            }

            if (cmbIdioma.EditValue != null)
            {
                dtlRetorno.IdIdioma = Convert.ToInt32(cmbIdioma.EditValue);
            }
            else
            {
                throw new Exception(string.Format("{0} {1}!", Tradutor.BuscarTraducao(Tradutor.Rotulos.E_necessario_informar_o), Tradutor.BuscarTraducao(Tradutor.Rotulos.Idioma)));
            }

            if (cmbRotulo.EditValue != null)
            {
                dtlRetorno.IdRotulo = Convert.ToInt32(cmbRotulo.EditValue);
            }
            else
            {
                throw new Exception(string.Format("{0} {1}!", Tradutor.BuscarTraducao(Tradutor.Rotulos.E_necessario_informar_o), Tradutor.BuscarTraducao(Tradutor.Rotulos.Rotulo)));
            }

            if (!(txtNmRotulo.Text.Equals("")))
            {
                dtlRetorno.NmRotulo = txtNmRotulo.Text;
            }
            else
            {
                throw new Exception(string.Format("{0} {1}!", Tradutor.BuscarTraducao(Tradutor.Rotulos.E_necessario_informar_o), Tradutor.BuscarTraducao(Tradutor.Rotulos.Nome)));
            }

            if (!txtDsMensagem.Text.Equals(""))
            {
                dtlRetorno.DsMensagem = txtDsMensagem.Text;
            }

            return dtlRetorno;
        }

        private void SalvarTraducao()
        {
            try
            {
                // Any operation other than Inclusao is saved as an update.
                if (operacaoAtual == Gerenciador.TipoOperacao.Inclusao)
                {
                    Gerenciador.Negocio.Traducao.Incluir(Interface2DTL());
                }
                else
                {
                    Gerenciador.Negocio.Traducao.Atualizar(Interface2DTL());
                }

                // Close runs only after a successful save. Validation and business-layer
                // exceptions both land in the catch and keep the dialog open with the entered
                // values.
                Close();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_salvar) + " " + Tradutor.BuscarTraducao(Tradutor.Rotulos.Traducao) + "!" + "\n" + Tradutor.BuscarTraducao(Tradutor.Rotulos.Mensagem_do_sistema) + ": " + ex.Message, Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        void SetaRotulosTraducao()
        {
            // Overwrites the designer's fixed Portuguese captions with lookups from Tradutor; the
            // title bar item uses the same words upper-cased.
            Text = string.Format("{0} {1}", Tradutor.BuscarTraducao(Tradutor.Rotulos.Cadastro_de), Tradutor.BuscarTraducao(Tradutor.Rotulos.Traducoes));
            barStaticItemTitulo.Caption = string.Format("{0} {1}", Tradutor.BuscarTraducao(Tradutor.Rotulos.Cadastro_de).ToUpper(), Tradutor.BuscarTraducao(Tradutor.Rotulos.Traducoes).ToUpper());
            lblNmIdioma.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Idioma) + ":";
            lblRotulo.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Rotulo) + ":";
            lblNmRotulo.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Nome) + ":";
            lblDsMensagem.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Mensagem) + ":";
            barButtonItemCancelar.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Cancelar);
        }
        #endregion
    }
}
