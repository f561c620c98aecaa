using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DradaDor;
using Tests.Data;
using Xunit;

namespace Tests.Plugins
{
    /// <summary>
    /// Plug-ins loaded by the PluginsControl that a shown FrmPrincipal makes. It looks in the
    /// Plugins folder beside the running program, here the test runner, so the library is handed
    /// to its loadPlugin as the folder's scan would hand it.
    /// </summary>
    public class PluginsTests : BancoTeste, IDisposable
    {
        private static readonly FieldInfo Sessao = typeof(Gerenciador).GetField("_sessaoItinerario", BindingFlags.NonPublic | BindingFlags.Static);
        private static readonly string Pasta = AppDomain.CurrentDomain.BaseDirectory;
        private readonly FrmPrincipal principal;

        public PluginsTests()
        {
            Sessao.SetValue(null, Negocio);
            Tradutor.CarregarTraducao();
            Gerenciador.EfetuarLogin("admin", "admin");
            principal = new FrmPrincipal();
            principal.Show();
            Application.DoEvents();
        }

        void IDisposable.Dispose()
        {
            principal.Dispose();
            Sessao.SetValue(null, null);
            Dispose();
        }

        private void Carregar(string biblioteca)
        {
            object controle = typeof(FrmPrincipal).GetField("plugionCtrl", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(principal);
            controle.GetType().GetMethod("loadPlugin", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(controle, new object[] { biblioteca });
        }

        private static IEnumerable<Control> Controles(Control pai)
        {
            return pai.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controles(c)));
        }

        [Fact]
        public void TheExamplePluginPutsItsButtonOnTheRibbonAndAnswersItsClick()
        {
            Carregar(Path.GetFullPath(Path.Combine(Pasta, "../../../examples/Plugin/bin/Debug/Exemplo.dll")));

            TabPage pagina = Controles(principal).OfType<TabPage>().Single(p => p.Text == "Plug-in");
            Assert.Equal("Exemplo", Controles(pagina).OfType<GroupBox>().Single().Text);
            ToolStripItem botao = Controles(pagina).OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single();
            Assert.Equal("Ola", botao.Text);

            // The plug-in answers with a message box, read and closed as soon as it shows.
            string mensagem = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form caixa = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (caixa == null)
                    return;
                timer.Dispose();
                mensagem = (string)caixa.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(caixa);
                caixa.Close();
            };
            timer.Start();
            botao.PerformClick();

            Assert.Equal("Ola do plug-in de exemplo!", mensagem);
        }

        [Fact]
        public void ALibraryWithoutThePluginExportsThrowsAsTheDriverSaysAndAddsNothing()
        {
            int paginas = Controles(principal).OfType<TabPage>().Count();

            // The stand-in for the Windows calls is a library that exports none of them.
            var erro = Assert.Throws<TargetInvocationException>(() => Carregar(Path.Combine(Pasta, "libwin32.so")));

            Assert.IsType<ArgumentNullException>(erro.InnerException);
            Assert.Equal(paginas, Controles(principal).OfType<TabPage>().Count());
        }
    }
}
