using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DradaDor;
using DradaDor.Mensagem;
using Solrora.Brirobex.DTL;
using Tests.Data;

namespace Tests.Editor
{
    /// <summary>
    /// What the editor's tests share: Gerenciador's session on the test's fresh database, the
    /// translations, and the dot fonts where the program reads them, Application.StartupPath +
    /// \fontes (under the test runner, its own folder: a link to the fonts the build wrote beside
    /// the program is put there for the test and taken away after it).
    /// </summary>
    public abstract class EditorTeste : BancoTeste, IDisposable
    {
        private static readonly FieldInfo Sessao = typeof(Gerenciador).GetField("_sessaoItinerario", BindingFlags.NonPublic | BindingFlags.Static);
        private readonly string fontes = Path.Combine(Application.StartupPath, "fontes");
        private readonly bool ligou;

        protected EditorTeste()
        {
            Sessao.SetValue(null, Negocio);
            Tradutor.CarregarTraducao();
            if (!Directory.Exists(fontes))
            {
                string configuracao = Path.GetFileName(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
                string geradas = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "002_DradaDor", "bin", configuracao, "fontes"));
                Process.Start("ln", string.Format("-s \"{0}\" \"{1}\"", geradas, fontes)).WaitForExit();
                ligou = true;
            }
        }

        void IDisposable.Dispose()
        {
            if (ligou)
                File.Delete(fontes);
            Sessao.SetValue(null, null);
            Dispose();
        }

        /// <summary>A project whose configuration 1 is a panel of that size, and a route of it in mode N.</summary>
        protected ItRoteiro NovoRoteiro(int linhas, int colunas)
        {
            var painel = new AdPainel { NmPainel = string.Format("Painel {0}x{1}", linhas, colunas), NrLinhas = linhas, NrColunas = colunas, FgEdita = true };
            Negocio.Painel.Incluir(painel);
            var projeto = new ItProjeto { NmProjeto = "Linha 100" };
            Negocio.Projeto.Incluir(projeto, new ItConfiguracaoLista { new ItConfiguracao { IdConfiguracao = 1, IdPainel = painel.IdPainel.Value, NmLocalizacao = "Frontal", DsCorPonto = "Amarelo", DsCorPrefixo = "Amarelo" } });
            var roteiro = new ItRoteiro { IdProjeto = projeto.IdProjeto.Value, NmRoteiro = "Centro", FgModo = "N", FgPrefixoEstatico = false };
            Negocio.Roteiro.Incluir(roteiro);
            return roteiro;
        }

        /// <summary>The editor as the project list opens it, shown.</summary>
        protected static FrmMostrador AbrirEditor(ItRoteiro roteiro)
        {
            var editor = new FrmMostrador(roteiro.IdRoteiro.Value, roteiro.IdProjeto, 1, roteiro.FgModo);
            editor.Show();
            Application.DoEvents();
            return editor;
        }

        protected static T Campo<T>(object objeto, string nome)
        {
            return (T)objeto.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objeto);
        }

        /// <summary>A private method of the form, called as its own events call it; what it throws is thrown.</summary>
        protected static object Chamar(object objeto, string nome, params object[] argumentos)
        {
            try
            {
                return objeto.GetType().GetMethod(nome, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objeto, argumentos);
            }
            catch (TargetInvocationException erro)
            {
                throw erro.InnerException;
            }
        }

        /// <summary>A click of the ribbon or bar item of that name, on its tool-strip item.</summary>
        protected static void Clicar(Form form, string item)
        {
            var pendentes = form.Controls.Cast<Control>().ToList();
            while (pendentes.Count > 0)
            {
                Control controle = pendentes[0];
                pendentes.RemoveAt(0);
                pendentes.AddRange(controle.Controls.Cast<Control>());
                var link = (controle as ToolStrip)?.Items.Cast<ToolStripItem>().FirstOrDefault(i => (i.Tag as BarItem)?.Name == item);
                if (link != null)
                {
                    link.PerformClick();
                    return;
                }
            }
            throw new ArgumentException(item);
        }

        /// <summary>The left button pressed on one dot of the edit panel and released on another.</summary>
        protected static void Arrastar(FrmMostrador editor, int coluna, int linha, int colunaFinal, int linhaFinal)
        {
            var pnlPainel = Campo<Panel>(editor, "pnlPainel");
            Chamar(editor, "pnlPainel_MouseDown", pnlPainel, new MouseEventArgs(MouseButtons.Left, 1, coluna * 5 + 2, linha * 5 + 2, 0));
            Chamar(editor, "pnlPainel_MouseUp", pnlPainel, new MouseEventArgs(MouseButtons.Left, 1, colunaFinal * 5 + 2, linhaFinal * 5 + 2, 0));
        }

        /// <summary>Keys typed on the edit panel, as its KeyPress hands them on.</summary>
        protected static void Digitar(FrmMostrador editor, string texto)
        {
            foreach (char tecla in texto)
                Chamar(editor, "TrataTeclasTexto", new KeyPressEventArgs(tecla));
        }
    }
}
