using System;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace DradaDor.Projeto
{
    /// <summary>
    /// Classe utilizada para importar projeto em xml 
    /// </summary>
    public partial class FrmImportacaoProjeto : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The file of the last import, read by the main window once the dialog closes to tell the
        /// plug-ins of the restored backup.
        /// </summary>
        public string diretorio = "";
        public FrmImportacaoProjeto()
        {
            InitializeComponent();
        }

        #region Eventos do Formulário

        /// <summary>
        /// Captions are set on load rather than in the designer, so they follow the selected
        /// language.
        /// </summary>
        private void FrmImportacaoProjeto_Load(object sender, EventArgs e)
        {
            SetaRotulosTraducao();
        }

        /// <summary>
        /// A cancelled dialog returns an empty string, which clears any earlier selection and makes
        /// Importar refuse to run.
        /// </summary>
        private void btnArquivoImportar_Click(object sender, EventArgs e)
        {
            txtArquivoImportar.Text = AbreArquivoImportar();
        }

        private void barButtonItemImportar_ItemClick(object sender, ItemClickEventArgs e)
        {
            ImportaArquivoTextoProjetos();
        }

        private void barButtonItemCancelar_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        } 
        #endregion

        #region Métodos privados 

        /// <summary>
        /// Abre o diretório com os arquivos 
        /// </summary>
        private static string AbreArquivoImportar()
        {
            // Only .xml files are offered, starting from the root of drive C.
            OpenFileDialog _ofd = new OpenFileDialog()
            {
                DefaultExt = "xml",
                Filter = "XML file (*.xml)|*.xml",
                AddExtension = true,
                RestoreDirectory = true,
                InitialDirectory = @"C:/"
            };
            string _filename;
            if (_ofd.ShowDialog() == DialogResult.OK)
            {
                _filename = _ofd.FileName;
            }
            else
            {
                _filename = string.Empty;
            }

            _ofd.Dispose();
            _ofd = null;
            return _filename;
        }

        /// <summary>
        /// Seta os rotulos do formulário na linguagem selecionada
        /// </summary>

        private void SetaRotulosTraducao()
        {
            // Text must be set first, because the title, label and Importar caption below all
            // reuse it.
            Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Importacao);
            barStaticItemTitulo.Caption = Text;
            lblArquivoImportar.Text = string.Format("{0} {1}:", Tradutor.BuscarTraducao(Tradutor.Rotulos.Arquivo), Text);
            barButtonItemImportar.Caption = Text;
            barButtonItemCancelar.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Cancelar);
            // Shown until an import succeeds, when the list is cleared and replaced by the
            // results.
            lbcLog.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Selecione_o_arquivo_que_deseja_importar));
        }
        /// <summary>
        /// Importa Arquivo de texto importar projetos
        /// </summary>        
        private void ImportaArquivoTextoProjetos()
        {
            try
            {
                // The path box is read-only, so it can only hold a dialog result or be empty.
                if (string.IsNullOrEmpty(txtArquivoImportar.Text.Trim()))
                {
                    MessageBox.Show(string.Format("{0} {1} {2}!", Tradutor.BuscarTraducao(Tradutor.Rotulos.E_necessario_informar_o), Tradutor.BuscarTraducao(Tradutor.Rotulos.Arquivo).ToLower(), Tradutor.BuscarTraducao(Tradutor.Rotulos.Importacao).ToLower()), Tradutor.BuscarTraducao(Tradutor.Rotulos.Aviso), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // The file is checked against the running system version before anything is
                // written to the list.
                Solrora.Brirobex.DTL.LogProjetoLista logProjetoLista = Gerenciador.Negocio.ImportacaoExportacaoProjeto.ImportaArquivoXMLProjetos(txtArquivoImportar.Text.Trim(), Gerenciador.VersaoSistema);

                // A null list means the file was made by a different system version.
                if (logProjetoLista == null)
                {
                    MessageBox.Show(string.Format("{0}!", Tradutor.BuscarTraducao(Tradutor.Rotulos.Versao_do_sistema_eh_diferente_da_versao_que_gerou_o_arquivo)), Tradutor.BuscarTraducao(Tradutor.Rotulos.Aviso), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                diretorio = txtArquivoImportar.Text.Trim();
                lbcLog.Items.Clear();
                foreach (Solrora.Brirobex.DTL.LogProjeto log in logProjetoLista)
                {
                    lbcLog.Items.Add(string.Format("{0} {1}", Tradutor.BuscarTraducao(Tradutor.Rotulos.Projeto_gerado), log.NomeProjeto));
                    lbcLog.Items.Add(string.Format("\t{0} = {1}", Tradutor.BuscarTraducao(Tradutor.Rotulos.Configuracoes_geradas), log.QuantidadeConfiguracoes));
                    foreach (Solrora.Brirobex.DTL.LogRoteiro rot in log.ListaRoteiroLog)
                    {
                        lbcLog.Items.Add(string.Format("\t{0} {1}", Tradutor.BuscarTraducao(Tradutor.Rotulos.Roteiro_gerado), rot.NomeRoteiro));
                        lbcLog.Items.Add(string.Format("\t\t{0} = {1}", Tradutor.BuscarTraducao(Tradutor.Rotulos.Mensagens_geradas), rot.QuantidadeMensagens));
                    }

                    // Blank entry that separates one project's results from the next.
                    lbcLog.Items.Add("\n");
                }

                MessageBox.Show(string.Format("{0}!", Tradutor.BuscarTraducao(Tradutor.Rotulos.Importacao_concluida)), Tradutor.BuscarTraducao(Tradutor.Rotulos.Aviso), MessageBoxButtons.OK, MessageBoxIcon.Information);

                //----------- Atualiza a tela de ProjetoLista com as alterações do que foi importado
                if (VerificaFormsAbertos("FrmProjetoLista"))
                {
                    // Disposed rather than closed: Mono ignores Close on an MDI child while this
                    // dialog keeps the main window disabled.
                    Application.OpenForms["FrmProjetoLista"].Dispose();
                    FrmProjetoLista frmProjeto = new FrmProjetoLista() { MdiParent = Application.OpenForms["FrmPrincipal"] };
                    frmProjeto.Show();
                    frmProjeto.WindowState = FormWindowState.Maximized;
                }

            }
            catch (Exception ex)
            {
                // Any failure during import is shown with the exception text. The log keeps
                // whatever it held before.
                MessageBox.Show(string.Format("{0} {1} {2}{3}{4}{5}: {6}", Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), Tradutor.BuscarTraducao(Tradutor.Rotulos.Importacao).ToLower(), Tradutor.BuscarTraducao(Tradutor.Rotulos.Arquivo).ToLower(), "!", "\n", Tradutor.BuscarTraducao(Tradutor.Rotulos.Mensagem_do_sistema), ex.Message), Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Verifica se o formulario informado é aberto (boolean = true/false)
        /// </summary>
        private static bool VerificaFormsAbertos(string formulario)
        {
            // Compares Form.Name, not the caption, using exact case-sensitive equality.
            bool retorno = false;

            foreach (Form item in Application.OpenForms)
            {
                if (item.Name.Equals(formulario))
                {
                    retorno = true;
                    break;
                }
            }
            return retorno;
        }
        #endregion
    }
}
