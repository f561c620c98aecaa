using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DradaDor;
using Solrora.Brirobex.DTL;
using Tests.Data;
using Xunit;

namespace Tests.Program
{
    /// <summary>
    /// The program's start after the splash, as Program.Main runs it: translations loaded, the
    /// sign-in through FrmLogin and Gerenciador, then the main window. Gerenciador's session is
    /// pointed at the test's fresh database, where the program would open the one beside itself.
    /// </summary>
    public class InicioTests : BancoTeste, IDisposable
    {
        internal static readonly FieldInfo Sessao = typeof(Gerenciador).GetField("_sessaoItinerario", BindingFlags.NonPublic | BindingFlags.Static);

        public InicioTests()
        {
            Sessao.SetValue(null, Negocio);
            Tradutor.CarregarTraducao();
        }

        void IDisposable.Dispose()
        {
            Sessao.SetValue(null, null);
            Dispose();
        }

        /// <summary>
        /// Runs <paramref name="acao"/> on the first visible form of type T (that <paramref name="qual"/>
        /// picks, if given) once one shows, inside its modal loop.
        /// </summary>
        internal static void QuandoAbrir<T>(Action<T> acao, Func<T, bool> qual = null) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (qual == null || qual(f)));
                if (form == null)
                    return;
                timer.Dispose();
                acao(form);
            };
            timer.Start();
        }

        internal static IEnumerable<Control> Controles(Control pai)
        {
            return pai.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controles(c)));
        }

        internal static ToolStripItem Botao(Form form, string nome)
        {
            return Controles(form).OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).Single(i => (i.Tag as BarItem)?.Name == nome);
        }

        /// <summary>
        /// FrmLogin.EfetuarLogin as Program.Main calls it; what is still open after ten seconds is
        /// closed, so a sign-in that never ends fails instead of hanging.
        /// </summary>
        private static bool EfetuarLogin()
        {
            using (var limite = new Timer { Interval = 10000 })
            {
                limite.Tick += (s, e) => Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Close());
                limite.Start();
                return FrmLogin.EfetuarLogin();
            }
        }

        private static bool Entrar(string usuario, string senha)
        {
            QuandoAbrir<FrmLogin>(login =>
            {
                login.Controls.Find("txtUsuario", true)[0].Text = usuario;
                login.Controls.Find("txtSenha", true)[0].Text = senha;
                Botao(login, "barButtonItemOk").PerformClick();
            });
            return EfetuarLogin();
        }

        /// <summary>The main window as it stands once shown: whether its administration group shows.</summary>
        private static bool MostraAdministracao()
        {
            using (var principal = new FrmPrincipal())
            {
                principal.Show();
                Application.DoEvents();

                Assert.Equal("Idiomas", Botao(principal, "barButtonItemIdioma").Text);
                Assert.Contains(principal.MdiChildren, f => f.Name == "FrmProjetoLista");
                return Controles(principal).OfType<GroupBox>().Single(g => g.Text == "Administracao").Visible;
            }
        }

        [Fact]
        public void SeededAdministratorSignsInAndSeesTheAdministrationGroupAnotherUserDoesNot()
        {
            Assert.True(Entrar("admin", "admin"));
            Assert.Equal("admin", Gerenciador.UsuarioLogado.NmUsuario);
            Assert.True(MostraAdministracao());

            Negocio.Usuario.Incluir(new AdUsuario { NmUsuario = "operador", VlSenha = "123", FgAdministrador = false });
            Assert.True(Entrar("operador", "123"));
            Assert.False(MostraAdministracao());
        }

        [Fact]
        public void AWrongPasswordIsRefusedWithItsMessageAndTheSignInAsksAgain()
        {
            string titulo = null;
            QuandoAbrir<FrmLogin>(login =>
            {
                login.Controls.Find("txtUsuario", true)[0].Text = "admin";
                var senha = login.Controls.Find("txtSenha", true)[0];
                senha.Text = "errada";
                // The message box is a form of its own, closed as soon as it shows.
                QuandoAbrir<Form>(mensagem =>
                {
                    titulo = mensagem.Text;
                    mensagem.Close();
                }, f => !(f is FrmLogin));
                Botao(login, "barButtonItemOk").PerformClick();

                Assert.True(login.Visible);
                Assert.Equal("", senha.Text);
                Botao(login, "barButtonItemCancelar").PerformClick();
            });

            Assert.False(EfetuarLogin());
            Assert.Equal("Erro", titulo);
            Assert.Null(Gerenciador.UsuarioLogado);
        }
    }
}
