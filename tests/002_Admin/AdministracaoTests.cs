using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DradaDor;
using DradaDor.Ajuda;
using Solrora.Brirobex.DTL;
using Tests.Data;
using Xunit;
using static Tests.Program.InicioTests;

namespace Tests.Admin
{
    /// <summary>
    /// The administration screens as an administrator reaches them: each from its button on the
    /// main window's ribbon, through its list and its dialog, on a fresh database. Whatever is
    /// still open after a minute is closed, so a dialog that never ends fails instead of hanging.
    /// </summary>
    public class AdministracaoTests : BancoTeste, IDisposable
    {
        private readonly FrmPrincipal principal;
        private readonly Timer limite = new Timer { Interval = 60000 };

        public AdministracaoTests()
        {
            Sessao.SetValue(null, Negocio);
            Tradutor.CarregarTraducao();
            Gerenciador.EfetuarLogin("admin", "admin");
            limite.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => !(f is FrmPrincipal)).ToList().ForEach(f => f.Close());
            limite.Start();
            principal = new FrmPrincipal();
            principal.Show();
            Application.DoEvents();
        }

        void IDisposable.Dispose()
        {
            limite.Dispose();
            principal.Dispose();
            Sessao.SetValue(null, null);
            Dispose();
        }

        /// <summary>The list that the ribbon's button opens inside the main window.</summary>
        private T Abrir<T>(string botao) where T : Form
        {
            Botao(principal, botao).PerformClick();
            return principal.MdiChildren.OfType<T>().Single();
        }

        /// <summary>
        /// Answers the next message box with its button <paramref name="botao"/>, after handing its
        /// text to <paramref name="texto"/>.
        /// </summary>
        private static void Responder(string botao, Action<string> texto = null)
        {
            QuandoAbrir<Form>(caixa =>
            {
                texto?.Invoke((string)caixa.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(caixa));
                Controles(caixa).OfType<Button>().Single(b => b.Text.Replace("&", "") == botao).PerformClick();
            }, f => f.GetType().Name == "MessageBoxForm");
        }

        /// <summary>
        /// When the dialog opens, fills it in turns, pressing its Ok after each; Ok is refused after
        /// every turn but the last, and the message that refuses it goes to <paramref name="recusa"/>.
        /// </summary>
        private static void Preencher<T>(Action<string> recusa, params Action<T>[] vezes) where T : Form
        {
            QuandoAbrir<T>(dialogo =>
            {
                for (int i = 0; i < vezes.Length; i++)
                {
                    if (i < vezes.Length - 1)
                        Responder("OK", recusa);
                    vezes[i](dialogo);
                    Botao(dialogo, "barButtonItemOk").PerformClick();
                }
            });
        }

        private static Control Campo(Form form, string nome)
        {
            return form.Controls.Find(nome, true).Single();
        }

        private static GridView Grade(Form lista)
        {
            return (GridView)Controles(lista).OfType<GridControl>().Single().MainView;
        }

        /// <summary>The values of a field in the grid's rows, in the order shown.</summary>
        private static object[] Coluna(Form lista, string campo)
        {
            GridView grade = Grade(lista);
            return Enumerable.Range(0, grade.RowCount).Select(i => grade.GetRowCellValue(i, campo)).ToArray();
        }

        private static void Focar(Form lista, string campo, object valor)
        {
            Grade(lista).FocusedRowHandle = Array.IndexOf(Coluna(lista, campo), valor);
        }

        /// <summary>
        /// Deletes the row whose field holds the value, answering Yes; when the delete is to be
        /// refused, gives the message that refuses it.
        /// </summary>
        private static string Excluir(Form lista, string campo, object valor, bool recusado = false)
        {
            string erro = null;
            Focar(lista, campo, valor);
            Responder("Yes", recusado ? pergunta => Responder("OK", texto => erro = texto) : (Action<string>)null);
            Botao(lista, "barButtonItemExcluir").PerformClick();
            return erro;
        }

        [Fact]
        public void LanguagesAreAddedEditedAndDeletedAndAnEmptyNameAnActiveOrAUsedOneIsRefused()
        {
            var lista = Abrir<FrmIdiomaLista>("barButtonItemIdioma");
            string erro = null;
            Preencher<FrmIdiomaCadastro>(texto => erro = texto, vazio => { }, cadastro =>
            {
                Campo(cadastro, "txtNmIdioma").Text = "Ingles";
                Campo(cadastro, "txtNmArqAjuda").Text = @"Ajuda\Ingles.txt";
            });
            Botao(lista, "barButtonItemIncluir").PerformClick();
            Assert.Equal("Erro ao salvar Idioma!\nMensagem do sistema: E necessario informar o Idioma!", erro);
            Assert.Equal(new object[] { "Ingles", "Portugues" }, Coluna(lista, "NmIdioma"));
            Assert.Equal(new object[] { "Nao", "Sim" }, Coluna(lista, "FgAtivoExtenso"));

            Focar(lista, "NmIdioma", "Ingles");
            Preencher<FrmIdiomaCadastro>(null, cadastro => Campo(cadastro, "txtNmIdioma").Text = "English");
            Botao(lista, "barButtonItemEditar").PerformClick();
            AdIdioma ingles = Negocio.Idioma.BuscarTodosIdiomas().Single(i => i.NmIdioma == "English");
            Assert.Equal(new[] { @"Ajuda\Ingles.txt", "N" }, new[] { ingles.NmArqAjuda, ingles.FgAtivo });

            Assert.Equal("Idioma ativo nao pode ser excluido!", Excluir(lista, "NmIdioma", "Portugues", true));
            var traducao = new AdRotuloIdioma { IdIdioma = ingles.IdIdioma, IdRotulo = (int)Tradutor.Rotulos.Idiomas, NmRotulo = "Languages" };
            Negocio.Traducao.Incluir(traducao);
            Assert.StartsWith("Erro ao excluir Idioma!", Excluir(lista, "NmIdioma", "English", true));
            Assert.Equal(new object[] { "English", "Portugues" }, Coluna(lista, "NmIdioma"));

            Negocio.Traducao.Excluir(traducao);
            Excluir(lista, "NmIdioma", "English");
            Assert.Equal(new object[] { "Portugues" }, Coluna(lista, "NmIdioma"));
        }

        [Fact]
        public void ATranslationIsAddedEditedAndDeletedAndTheEditedTextShowsOnceReloaded()
        {
            var ingles = new AdIdioma { NmIdioma = "English", FgAtivo = "N" };
            Negocio.Idioma.Incluir(ingles);
            var lista = Abrir<FrmTraducaoLista>("barButtonItemTraducao");
            Preencher<FrmTraducaoCadastro>(null, cadastro =>
            {
                ((LookUpEdit)Campo(cadastro, "cmbIdioma")).EditValue = ingles.IdIdioma.Value;
                ((LookUpEdit)Campo(cadastro, "cmbRotulo")).EditValue = (int)Tradutor.Rotulos.Idiomas;
                Campo(cadastro, "txtNmRotulo").Text = "Languages";
            });
            Botao(lista, "barButtonItemIncluir").PerformClick();
            AdRotuloIdioma nova = Negocio.Traducao.BuscarTraducaoPorIdioma(ingles.IdIdioma.Value).Single();
            Assert.Equal(new object[] { (int)Tradutor.Rotulos.Idiomas, "Languages" }, new object[] { nova.IdRotulo, nova.NmRotulo });
            Assert.Equal(new object[] { "English", "Idiomas", "Languages" }, new[] { "DsIdioma", "DsRotulo", "NmRotulo" }.Select(c => Coluna(lista, c)[0]));

            int idiomas = Negocio.Traducao.BuscarTraducaoPorIdioma(1).Single(t => t.IdRotulo == (int)Tradutor.Rotulos.Idiomas).IdRotuloIdioma.Value;
            Focar(lista, "IdRotuloIdioma", idiomas);
            Preencher<FrmTraducaoCadastro>(null, cadastro => Campo(cadastro, "txtNmRotulo").Text = "Linguas");
            Botao(lista, "barButtonItemEditar").PerformClick();
            Tradutor.CarregarTraducao();
            Assert.Equal("Linguas", Abrir<FrmIdiomaLista>("barButtonItemIdioma").Text);

            Excluir(lista, "IdRotuloIdioma", nova.IdRotuloIdioma.Value);
            Assert.Empty(Negocio.Traducao.BuscarTraducaoPorIdioma(ingles.IdIdioma.Value));
            Assert.DoesNotContain("Languages", Coluna(lista, "NmRotulo"));
        }

        [Fact]
        public void PanelsAreAddedEditedAndDeletedAndAnEmptyModelOrAPanelInUseIsRefused()
        {
            var lista = Abrir<FrmPainelLista>("barButtonItemPainel");
            string erro = null;
            Preencher<FrmPainelCadastro>(texto => erro = texto, vazio => { }, cadastro =>
            {
                Campo(cadastro, "txtNmPainel").Text = "Frontal 16x96";
                Campo(cadastro, "txtNrLinhas").Text = "16";
                Campo(cadastro, "txtNrColunas").Text = "96";
            });
            Botao(lista, "barButtonItemIncluir").PerformClick();
            Assert.Equal("Erro ao salvar Painel!\nMensagem do sistema: E necessario informar o Painel!", erro);
            Assert.Equal(new object[] { "Frontal 16x96", 16, 96 }, new[] { "NmPainel", "NrLinhas", "NrColunas" }.Select(c => Coluna(lista, c).Single()));

            Focar(lista, "NmPainel", "Frontal 16x96");
            Preencher<FrmPainelCadastro>(null, cadastro => Campo(cadastro, "txtNrLinhas").Text = "8");
            Botao(lista, "barButtonItemEditar").PerformClick();
            AdPainel painel = Negocio.Painel.BuscarTodosPaineis().Single();
            Assert.Equal(8, painel.NrLinhas);

            var projeto = new ItProjeto { NmProjeto = "Linha 1" };
            Negocio.Projeto.Incluir(projeto, new ItConfiguracaoLista { new ItConfiguracao { IdConfiguracao = 1, IdPainel = painel.IdPainel.Value, NmLocalizacao = "Frontal" } });
            Assert.StartsWith("Erro ao excluir Painel!", Excluir(lista, "NmPainel", "Frontal 16x96", true));
            Assert.Single(Coluna(lista, "NmPainel"));

            Negocio.Projeto.Excluir(projeto);
            Excluir(lista, "NmPainel", "Frontal 16x96");
            Assert.Empty(Coluna(lista, "NmPainel"));
            Assert.Empty(Negocio.Painel.BuscarTodosPaineis());
        }

        [Fact]
        public void UsersAreAddedOnceByLoginEditedAndDeletedAndANewOneSignsInWithoutAdministration()
        {
            var lista = Abrir<FrmUsuarioLista>("barButtonItemUsuarios");
            string erro = null;
            Preencher<FrmUsuarioCadastro>(texto => erro = texto, cadastro =>
            {
                Campo(cadastro, "txtNmUsuario").Text = "admin";
                Campo(cadastro, "txtVlSenha").Text = "123";
                Campo(cadastro, "txtRepetirSenha").Text = "123";
            }, cadastro => Campo(cadastro, "txtNmUsuario").Text = "operador");
            Botao(lista, "barButtonItemIncluir").PerformClick();
            Assert.Equal("Erro ao salvar Usuario!\nMensagem do sistema: Já existe um cadastro de usuário com o login informado.", erro);
            Assert.Equal(new object[] { "operador" }, Coluna(lista, "NmUsuario"));

            Focar(lista, "NmUsuario", "operador");
            Preencher<FrmUsuarioCadastro>(null, cadastro =>
            {
                Campo(cadastro, "txtVlSenha").Text = "456";
                Campo(cadastro, "txtRepetirSenha").Text = "456";
            });
            Botao(lista, "barButtonItemEditar").PerformClick();
            Gerenciador.EfetuarLogin("operador", "456");
            Assert.False(Gerenciador.UsuarioLogado.FgAdministrador);

            Excluir(lista, "NmUsuario", "operador");
            Assert.Empty(Coluna(lista, "NmUsuario"));
            Assert.Throws<ArgumentException>(() => Gerenciador.EfetuarLogin("operador", "456"));
        }

        [Fact]
        public void TheLanguageChangeReloadsTheScreensInTheChosenLanguageWhoseHelpOpens()
        {
            string arquivo = Path.GetTempFileName();
            File.WriteAllText(arquivo, "Help page");
            var ingles = new AdIdioma { NmIdioma = "English", FgAtivo = "N", NmArqAjuda = arquivo };
            Negocio.Idioma.Incluir(ingles);
            foreach (var rotulo in new[] { Tradutor.Rotulos.Idiomas, Tradutor.Rotulos.Ajuda })
                Negocio.Traducao.Incluir(new AdRotuloIdioma { IdIdioma = ingles.IdIdioma, IdRotulo = (int)rotulo, NmRotulo = rotulo == Tradutor.Rotulos.Ajuda ? "Help" : "Languages" });

            Preencher<FrmIdiomaTroca>(null, troca =>
            {
                var idioma = (LookUpEdit)Campo(troca, "cmbIdioma");
                Assert.Equal(new object[] { "English", "Portugues" }, idioma.Items.Cast<object>());
                Assert.Equal(1, idioma.EditValue);
                idioma.EditValue = ingles.IdIdioma.Value;
                Responder("OK");
            });
            Botao(principal, "barButtonItemAlterarIdioma").PerformClick();
            Assert.Equal("English", Negocio.Idioma.BuscarIdiomaAtivo().NmIdioma);
            Assert.Equal("Languages", Abrir<FrmIdiomaLista>("barButtonItemIdioma").Text);

            string titulo = null, ajuda = null;
            Preencher<FrmAjuda>(null, janela =>
            {
                titulo = janela.Text;
                ajuda = Campo(janela, "txtAjuda").Text;
            });
            Botao(principal, "barButtonItemAjuda").PerformClick();
            File.Delete(arquivo);
            Assert.Equal(new[] { "Help", "Help page" }, new[] { titulo, ajuda });
        }
    }
}
