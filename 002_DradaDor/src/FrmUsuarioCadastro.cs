/*
 * Dialog for creating or editing a user. The constructor stores the operation and, when editing,
 * fetches the user by code before the form loads. On load it applies translated captions and, when
 * editing, fills the three text boxes. Ok builds an AdUsuario from the boxes and passes it to
 * Incluir or Atualizar. Any exception, from validation or from saving, is shown in a translated
 * message box and the form stays open.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.LookAndFeel;
using Solrora.Brirobex.BLL;
using Solrora.Brirobex.DTL;

namespace DradaDor
{
    public partial class FrmUsuarioCadastro : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set only in edit mode by BuscaDadosUsuario and null otherwise, which is why every read
        /// of it sits behind an Alteracao check.
        /// </summary>
        private AdUsuario usuarioDTL;

        private readonly Gerenciador.TipoOperacao operacaoAtual;

        public FrmUsuarioCadastro(int codigoUsuario, Gerenciador.TipoOperacao operacao)
        {
            // operacaoAtual must be assigned before BuscaDadosUsuario runs, since that method
            // skips the lookup unless the operation is Alteracao.
            InitializeComponent();
            operacaoAtual = operacao;
            BuscaDadosUsuario(codigoUsuario);
        }

        private void FrmUsuarioCadastro_Load(object sender, EventArgs e)
        {
            SetaRotulosTraducao();
            CarregaDadosUsuario();
        }

        private void barButtonItemOk_ItemClick(object sender, ItemClickEventArgs e)
        {
            SalvarUsuario();
        }

        private void barButtonItemCancelar_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The stored password goes into both password boxes, so saving an edit without retyping
        /// still passes the match check in Interface2DTL.
        /// </summary>
        private void CarregaDadosUsuario()
        {
            if (operacaoAtual == Gerenciador.TipoOperacao.Alteracao)
            {
                txtNmUsuario.Text = usuarioDTL.NmUsuario;
                txtVlSenha.Text = usuarioDTL.VlSenha;
                txtRepetirSenha.Text = usuarioDTL.VlSenha;
            }
        }

        private void SetaRotulosTraducao()
        {
            Text = string.Format("{0} {1}", Tradutor.BuscarTraducao(Tradutor.Rotulos.Cadastro_de),
                                           Tradutor.BuscarTraducao(Tradutor.Rotulos.Usuarios));
            // Uses the same two labels as the window title, upper-cased for the title bar.
            barStaticItemTitulo.Caption = string.Format("{0} {1}", Tradutor.BuscarTraducao(Tradutor.Rotulos.Cadastro_de).ToUpper(),
                                                                   Tradutor.BuscarTraducao(Tradutor.Rotulos.Usuarios).ToUpper());
            lblNmUsuario.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Usuario) + ":";
            lblVlSenha.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Senha) + ":";
            lblRepetirSenha.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Repetir_Senha) + ":";
            barButtonItemCancelar.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Cancelar);
        }

        private void BuscaDadosUsuario(int codigoUsuario)
        {
            if (operacaoAtual == Gerenciador.TipoOperacao.Alteracao)
            {
                usuarioDTL = Gerenciador.Negocio.Usuario.BuscarUsuarioPorCodigo(codigoUsuario);
            }
        }

        /// <summary>
        /// Close is reached only when the call to Incluir or Atualizar returns. A validation
        /// exception from Interface2DTL shares the catch below, so its text appears after the
        /// system-message label.
        /// </summary>
        private void SalvarUsuario()
        {
            try
            {
                if (operacaoAtual == Gerenciador.TipoOperacao.Inclusao)
                {
                    Gerenciador.Negocio.Usuario.Incluir(Interface2DTL());
                }
                else
                {
                    Gerenciador.Negocio.Usuario.Atualizar(Interface2DTL());
                }

                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_salvar) + " " +
                                Tradutor.BuscarTraducao(Tradutor.Rotulos.Usuario) + "!\n" +
                                Tradutor.BuscarTraducao(Tradutor.Rotulos.Mensagem_do_sistema) + ": " + ex.Message, 
                                Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds a fresh AdUsuario instead of changing usuarioDTL. IdUsuario is copied only when
        /// editing, so an inclusion leaves it at its default. Checks run in a fixed order: name,
        /// password, repeated password, then match. The first failure throws and skips the rest.
        /// </summary>
        private AdUsuario Interface2DTL()
        {
            AdUsuario usuario = new AdUsuario();

            if (operacaoAtual == Gerenciador.TipoOperacao.Alteracao)
            {
                usuario.IdUsuario = usuarioDTL.IdUsuario;
            }

            // Only an exactly empty string is rejected, so a name of spaces passes.
            if (!txtNmUsuario.Text.Equals(""))
            {
                usuario.NmUsuario = txtNmUsuario.Text;
            }
            else
            {
                throw new Exception(Tradutor.BuscarTraducao(Tradutor.Rotulos.E_necessario_informar_o) + " " + 
                                    Tradutor.BuscarTraducao(Tradutor.Rotulos.Usuario) + "!");
            }

            if (!txtVlSenha.Text.Equals(""))
            {
                usuario.VlSenha = txtVlSenha.Text;
            }
            else
            {
                throw new Exception(Tradutor.BuscarTraducao(Tradutor.Rotulos.E_necessario_informar_o) + " " + 
                                    Tradutor.BuscarTraducao(Tradutor.Rotulos.Senha) + "!");
            }

            if (txtRepetirSenha.Text.Equals(""))
            {
                throw new Exception(Tradutor.BuscarTraducao(Tradutor.Rotulos.E_necessario_informar_o) + " " +
                                    Tradutor.BuscarTraducao(Tradutor.Rotulos.Repetir_Senha) + "!");
            }

            // The != comparison is exact and case-sensitive, so "abc" against "Abc" throws the
            // mismatch message.
            if (usuario.VlSenha != txtRepetirSenha.Text)
            {
                throw new Exception(Tradutor.BuscarTraducao(Tradutor.Rotulos.Senha) + " " +
                                    Tradutor.BuscarTraducao(Tradutor.Rotulos.nao_confere_com) + " " +
                                    Tradutor.BuscarTraducao(Tradutor.Rotulos.Repetir_Senha) + "!");
            }

            return usuario;
        }
    }
}
