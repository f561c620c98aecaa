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
    /// Plug-ins loaded by the PluginsControl that a shown FrmPrincipal makes, from the Plugins
    /// folder beside the running program, here the test runner's, which the build makes.
    /// </summary>
    public class PluginsTests : BancoTeste, IDisposable
    {
        private static readonly FieldInfo Sessao = typeof(Gerenciador).GetField("_sessaoItinerario", BindingFlags.NonPublic | BindingFlags.Static);
        private static readonly string Pasta = AppDomain.CurrentDomain.BaseDirectory;
        private static readonly string Plugins = Path.Combine(Pasta, "Plugins");
        private readonly FrmPrincipal principal = new FrmPrincipal();

        public PluginsTests()
        {
            Sessao.SetValue(null, Negocio);
            Tradutor.CarregarTraducao();
            Gerenciador.EfetuarLogin("admin", "admin");
        }

        void IDisposable.Dispose()
        {
            principal.Dispose();
            foreach (string arquivo in Directory.GetFiles(Plugins))
                File.Delete(arquivo);
            Sessao.SetValue(null, null);
            Dispose();
        }

        /// <summary>The files put in the Plugins folder under their names, then the main window shown.</summary>
        private void Mostrar(params string[] arquivos)
        {
            foreach (string arquivo in arquivos)
                File.Copy(arquivo, Path.Combine(Plugins, Path.GetFileName(arquivo)));
            principal.Show();
            Application.DoEvents();
        }

        private static IEnumerable<Control> Controles(Control pai)
        {
            return pai.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controles(c)));
        }

        [Fact]
        public void TheExamplePluginPutsItsButtonOnTheRibbonAndAnswersItsClick()
        {
            string exemplo = Path.GetFullPath(Path.Combine(Pasta, "../../../examples/Plugin/bin/Debug"));
            Mostrar(Path.Combine(exemplo, "Exemplo.dll"), Path.Combine(exemplo, "Exemplo.png"));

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
        public void AnInputTakesItsMultilineFlagAfterItsTextAndItsLeftFromItsOwnPlace()
        {
            Mostrar();
            object controle = typeof(FrmPrincipal).GetField("pluginsCtrl", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(principal);
            MethodInfo aoReceber = controle.GetType().GetMethod("pluginOnMessage");
            // A form (name, width, height, top, left, title), an input on it (name, parent, width,
            // height, top, left, text, multiline), then the form shown in the main window.
            aoReceber.Invoke(controle, new object[] { null, "message.components.form.create", new[] { "janela", "300", "200", "0", "0", "Janela" }, "" });
            aoReceber.Invoke(controle, new object[] { null, "message.components.input.create", new[] { "notas", "janela", "120", "60", "10", "20", "texto", "true" }, "" });
            aoReceber.Invoke(controle, new object[] { null, "message.components.form.showOnMainForm", new[] { "janela" }, "" });

            TextBox entrada = principal.MdiChildren.Single(f => f.Text == "Janela").Controls.OfType<TextBox>().Single();
            Assert.True(entrada.Multiline);
            Assert.Equal(20, entrada.Left);
        }

        [Fact]
        public void ALibraryWithoutThePluginExportsThrowsAsTheDriverSaysAndAddsNothing()
        {
            // The stand-in for the Windows calls is a library that exports none of them. Mono raises
            // Shown inside Show, where the folder is loaded.
            File.Copy(Path.Combine(Pasta, "libwin32.so"), Path.Combine(Plugins, "Vazia.dll"));
            Assert.Throws<ArgumentNullException>(() => Mostrar());

            Assert.Equal(new[] { "Principal" }, Controles(principal).OfType<TabPage>().Select(p => p.Text));
        }
    }
}
