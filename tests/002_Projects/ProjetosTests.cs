using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DradaDor;
using DradaDor.Projeto;
using DradaDor.Relatorio;
using Solrora.Brirobex.DTL;
using Tests.Data;
using Xunit;
using static Tests.Program.InicioTests;

namespace Tests.Projects
{
    /// <summary>
    /// Projects, their panel configurations and routes, the export and import and the report, as an
    /// administrator reaches them from the main window, on a fresh database with two panel models.
    /// Neither model lets messages of the normal modes be edited, so saving a route opens no message
    /// editor, only the notice that says so. Whatever is still open after a minute is closed, so a
    /// dialog that never ends fails instead of hanging.
    /// </summary>
    public class ProjetosTests : BancoTeste, IDisposable
    {
        private const string Tela = "<Tela><Objeto><Tipo>DradaDor.Mensagem.Painel.Objeto.ObjetoTexto</Tipo><Texto>CENTRO</Texto></Objeto></Tela>";
        private readonly Timer limite = new Timer { Interval = 60000 };
        private readonly List<Form> abertos = new List<Form>();
        private FrmPrincipal principal;

        public ProjetosTests()
        {
            Sessao.SetValue(null, Negocio);
            Tradutor.CarregarTraducao();
            Gerenciador.EfetuarLogin("admin", "admin");
            Negocio.Painel.Incluir(new AdPainel { NmPainel = "ITI 16x160", NrLinhas = 16, NrColunas = 160 });
            Negocio.Painel.Incluir(new AdPainel { NmPainel = "ITI 8x96", NrLinhas = 8, NrColunas = 96 });
            limite.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => !(f is FrmPrincipal)).ToList().ForEach(f => f.Close());
            limite.Start();
        }

        void IDisposable.Dispose()
        {
            limite.Dispose();
            // Dialogs the program leaves undisposed would be finalized after the forms that own
            // them, which Mono's finalizer does not survive.
            abertos.AsEnumerable().Reverse().ToList().ForEach(f => f.Dispose());
            principal?.Dispose();
            Sessao.SetValue(null, null);
            Dispose();
        }

        /// <summary>The main window, with the project list it opens inside itself.</summary>
        private FrmProjetoLista Abrir()
        {
            principal = new FrmPrincipal();
            principal.Show();
            Application.DoEvents();
            return principal.MdiChildren.OfType<FrmProjetoLista>().Single(f => f.Visible);
        }

        /// <summary>Project 1 with two configurations and a route of each mode; the normal one has a message and a stop.</summary>
        private void ProjetoCompleto()
        {
            Negocio.Projeto.Incluir(new ItProjeto { NmProjeto = "Linha 100" }, new ItConfiguracaoLista
            {
                new ItConfiguracao { IdConfiguracao = 1, IdPainel = 1, NmLocalizacao = "Frontal", NrPrefixo = 20, DsCorPonto = "Amarelo", DsCorPrefixo = "Verde" },
                new ItConfiguracao { IdConfiguracao = 2, IdPainel = 2, NmLocalizacao = "Lateral", NrPrefixo = 17, DsCorPonto = "Azul", DsCorPrefixo = "Amarelo" }
            });
            foreach (string[] roteiro in new[] { new[] { "Centro", "N" }, new[] { "Bairro", "I" }, new[] { "Garagem", "M" } })
                Negocio.Roteiro.Incluir(new ItRoteiro { IdProjeto = 1, NmRoteiro = roteiro[0], FgModo = roteiro[1], FgPrefixoEstatico = false });
            Negocio.Mensagem.GravarMensagem(new ItMensagem { IdMensagem = 1, IdRoteiro = 1, IdConfiguracao = 1, NrEfeito = 2, NrTempoEfeito = 1, NrTempoPermanencia = 1.5, FgTipo = "N", XmlObjeto = Tela, BytesTela = new byte[] { 1, 2 }, FgInvertido = "N", FgPrefixoInvertido = "N", FgPrefixo = "S" });
            Negocio.Parada.Incluir(new ItParada { IdRoteiro = 1, NrOrdem = 1, DsMensagem = "Praca", DsLocalizacao = "-23.5;-46.6", DsDirecao = new byte[] { 78 }, DsIdioma = "pt" }, true);
        }

        /// <summary>A project's configurations, routes in order, their messages and stops, one line each.</summary>
        private string[] Resumo(int projeto)
        {
            var linhas = Negocio.Configuracao.BuscarTodasConfiguracoesPorProjeto(projeto)
                                .Select(c => string.Join(" ", c.IdConfiguracao, c.NmPainel, c.NmLocalizacao, c.NrPrefixo, c.DsCorPonto, c.DsCorPrefixo)).ToList();
            foreach (ItRoteiro roteiro in Negocio.Roteiro.BuscarRoteirosPorProjetoOrdenadosPorNrControle(projeto))
            {
                linhas.Add(string.Join(" ", roteiro.NrControle, roteiro.NmRoteiro, roteiro.FgModo));
                linhas.AddRange(Negocio.Mensagem.BuscarTodasMensagensRoteiro(roteiro.IdRoteiro.Value).Select(m => string.Join(" ", m.IdConfiguracao, m.NrEfeito, m.NrTempoPermanencia, m.XmlObjeto)));
                linhas.AddRange(Negocio.Parada.BuscarParadasPorRoteiro(roteiro.IdRoteiro.Value).Select(p => string.Join(" ", p.NrOrdem, p.DsMensagem, p.DsLocalizacao)));
            }
            return linhas.ToArray();
        }

        private static Control Campo(Form form, string nome)
        {
            return form.Controls.Find(nome, true).Single();
        }

        private static GridView Grade(Form form, string nome)
        {
            return (GridView)((GridControl)Campo(form, nome)).MainView;
        }

        private static string[] Coluna(GridView grade, string campo)
        {
            return Enumerable.Range(0, grade.RowCount).Select(i => Convert.ToString(grade.GetRowCellValue(i, campo))).ToArray();
        }

        /// <summary>QuandoAbrir, keeping the form to dispose of at the end.</summary>
        private void Quando<T>(Action<T> acao, Func<T, bool> qual = null) where T : Form
        {
            QuandoAbrir<T>(form =>
            {
                abertos.Add(form);
                acao(form);
            }, qual);
        }

        /// <summary>Presses the button of the next message box, handing its text to <paramref name="texto"/>.</summary>
        private void Responder(string botao, Action<string> texto = null)
        {
            Quando<Form>(caixa =>
            {
                texto?.Invoke((string)caixa.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(caixa));
                Controles(caixa).OfType<Button>().Single(b => b.Text.Replace("&", "") == botao).PerformClick();
            }, f => f.GetType().Name == "MessageBoxForm");
        }

        /// <summary>Fills what is given of the configuration dialog when it opens, and saves it.</summary>
        private void Configurar(string localizacao, int? painel = null, int? prefixo = null, int? corPontos = null)
        {
            Quando<FrmConfiguracaoCadastro>(dialogo =>
            {
                if (painel != null)
                    ((LookUpEdit)Campo(dialogo, "cmbPainel")).EditValue = painel;
                Campo(dialogo, "txtNmLocalizacao").Text = localizacao;
                if (prefixo != null)
                    ((ComboBoxEdit)Campo(dialogo, "cmbNrPrefixo")).EditValue = prefixo;
                if (corPontos != null)
                    ((ComboBoxEdit)Campo(dialogo, "cmbCorPontos")).SelectedIndex = corPontos.Value;
                Botao(dialogo, "barButtonItemOk").PerformClick();
            });
        }

        /// <summary>Clicks the button on the form, then the Ok of the dialog it opens, after <paramref name="preencher"/>.</summary>
        private void Dialogo<T>(Form form, string botao, Action<T> preencher) where T : Form
        {
            Quando<T>(dialogo =>
            {
                preencher(dialogo);
                Botao(dialogo, "barButtonItemOk").PerformClick();
            });
            Botao(form, botao).PerformClick();
        }

        [Fact]
        public void ProjectsAreAddedCopiedWithTheirRoutesReorderedAndDeletedFromTheList()
        {
            ProjetoCompleto();
            FrmProjetoLista lista = Abrir();
            // Bairro, the second route added, is moved first: the copy keeps the routes' numbers.
            Grade(lista, "gcRoteiro").FocusedRowHandle = 1;
            Dialogo<FrmOrdenarRoteiro>(lista, "barButtonItemOrdenarRoteiro", dialogo => Campo(dialogo, "txtNovaOrdem").Text = "1");
            Assert.Equal("1 Bairro I", Resumo(1)[2]);
            Dialogo<FrmProjetoCadastro>(lista, "barButtonItemProjetoIncluir", dialogo =>
            {
                Campo(dialogo, "txtNmProjeto").Text = "Linha 200";
                Configurar("Frontal", 2, 16, 4);
                Botao(dialogo, "barButtonItemIncluir").PerformClick();
            });
            Assert.Equal(new[] { "1 ITI 8x96 Frontal 16 Vermelho Amarelo" }, Resumo(2));

            GridView projetos = Grade(lista, "gcProjeto");
            projetos.FocusedRowHandle = 0;
            Responder("Yes");
            Botao(lista, "barButtonItemSalvarComo").PerformClick();
            Assert.Equal(Resumo(1), Resumo(3));
            Assert.Equal(7, Resumo(3).Length);

            projetos.FocusedRowHandle = 2;
            Dialogo<FrmOrdenarProjeto>(lista, "barButtonItemOrdenarProjeto", dialogo => Campo(dialogo, "txtNovaOrdem").Text = "1");
            Assert.Equal(new[] { "00001 - Linha 100", "00002 - Linha 100", "00003 - Linha 200" }, Coluna(projetos, "DsVlIdentificadorProjeto"));
            Assert.Equal(new[] { "3", "1", "2" }, Coluna(projetos, "IdProjeto"));

            // The copy goes with its routes, their messages and stops; the project it was made from stays whole.
            string[] original = Resumo(1);
            projetos.FocusedRowHandle = 0;
            Responder("Yes");
            Botao(lista, "barButtonItemProjetoExcluir").PerformClick();
            Assert.Equal(new[] { "1", "2" }, Coluna(projetos, "IdProjeto"));
            Assert.Empty(Negocio.Roteiro.BuscarRoteirosPorProjeto(3));
            Assert.Single(Negocio.Mensagem.BuscarTudo());
            Assert.Equal(original, Resumo(1));

            // Linha 200 has a configuration and no routes.
            projetos.FocusedRowHandle = 1;
            Responder("Yes");
            Botao(lista, "barButtonItemProjetoExcluir").PerformClick();
            Assert.Equal(new[] { "1" }, Coluna(projetos, "IdProjeto"));
            Assert.Empty(Negocio.Configuracao.BuscarTodasConfiguracoesPorProjeto(2));
        }

        [Fact]
        public void PanelConfigurationsAreAddedAndEditedWithTheirProject()
        {
            Negocio.Projeto.Incluir(new ItProjeto { NmProjeto = "Linha 100" }, new ItConfiguracaoLista
            {
                new ItConfiguracao { IdConfiguracao = 1, IdPainel = 1, NmLocalizacao = "Frontal", NrPrefixo = 20, DsCorPonto = "Amarelo", DsCorPrefixo = "Amarelo" }
            });
            FrmProjetoLista lista = Abrir();
            Dialogo<FrmProjetoCadastro>(lista, "barButtonItemProjetoEditar", dialogo =>
            {
                Configurar("Lateral", 2, 17, 3);
                Botao(dialogo, "barButtonItemIncluir").PerformClick();
                Grade(dialogo, "gcPainel").FocusedRowHandle = 0;
                Configurar("Traseira");
                Botao(dialogo, "barButtonItemEditar").PerformClick();
            });
            Assert.Equal(new[] { "1 ITI 16x160 Traseira 20 Amarelo Amarelo", "2 ITI 8x96 Lateral 17 Verde Amarelo" }, Resumo(1));
        }

        [Fact]
        public void RoutesAreAddedInEachModeNumberedAsExtrasAndReordered()
        {
            ProjetoCompleto();
            FrmProjetoLista lista = Abrir();
            GridView roteiros = Grade(lista, "gcRoteiro");
            foreach (string[] roteiro in new[] { new[] { "Vila", "0" }, new[] { "Porto", "1" }, new[] { "Feira", "0" } })
            {
                Responder("OK");
                Dialogo<FrmRoteiroCadastro>(lista, "barButtonItemRoteiroIncluir", dialogo =>
                {
                    Campo(dialogo, "txtNmRoteiro").Text = roteiro[0];
                    ((ComboBoxEdit)Campo(dialogo, "cmbModo")).SelectedIndex = int.Parse(roteiro[1]);
                });
            }

            roteiros.FocusedRowHandle = Array.IndexOf(Coluna(roteiros, "NmRoteiro"), "Feira");
            Dialogo<FrmRoteiroCadastro>(lista, "barButtonItemRoteiroEditar", dialogo => ((ComboBoxEdit)Campo(dialogo, "cmbModo")).SelectedIndex = 2);
            roteiros.FocusedRowHandle = Array.IndexOf(Coluna(roteiros, "NmRoteiro"), "Porto");
            Dialogo<FrmOrdenarRoteiro>(lista, "barButtonItemOrdenarRoteiro", dialogo => Campo(dialogo, "txtNovaOrdem").Text = "2");

            Assert.Equal(new[] { "01 - Centro", "02 - Porto", "03 - Bairro", "04 - Vila", "11 - Garagem", "12 - Feira" }, Coluna(roteiros, "DsControleRoteiro"));
            Assert.Equal(new[] { "Normal", "Ida e volta", "Ida e volta", "Normal", "Mensagem extra", "Mensagem extra" }, Coluna(roteiros, "FgModo_Mostrar"));
        }

        [Fact]
        public void ProjectsExportedFromTheMainWindowAreImportedBackWhole()
        {
            ProjetoCompleto();
            Abrir();
            string arquivo = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            try
            {
                Quando<FrmExportacaoProjeto>(dialogo =>
                {
                    ((CheckedListBoxControl)Campo(dialogo, "cblProjeto")).SetItemChecked(0, true);
                    Quando<Form>(salvar =>
                    {
                        Controles(salvar).OfType<ComboBox>().Single(c => c.Text == "Projetos.xml").Text = arquivo;
                        Controles(salvar).OfType<Button>().Single(b => b.Text.Replace("&", "") == "Save").PerformClick();
                    }, f => f.GetType().Name == "DialogForm");
                    Responder("OK");
                    Botao(dialogo, "barButtonItemExportar").PerformClick();
                    Botao(dialogo, "barButtonItemCancelar").PerformClick();
                });
                Botao(principal, "barButtonItemExportar").PerformClick();
                Assert.Equal(arquivo, FrmExportacaoProjeto.diretorio);

                Quando<FrmImportacaoProjeto>(dialogo =>
                {
                    Campo(dialogo, "txtArquivoImportar").Text = arquivo;
                    Responder("OK");
                    Botao(dialogo, "barButtonItemImportar").PerformClick();
                    Botao(dialogo, "barButtonItemCancelar").PerformClick();
                });
                Botao(principal, "barButtonItemImportar").PerformClick();
                Assert.Equal(arquivo, abertos.OfType<FrmImportacaoProjeto>().Single().diretorio);
                Assert.Equal(Resumo(1), Resumo(2));
                Assert.Equal(new[] { "00001 - Linha 100", "00002 - Linha 100" }, Coluna(Grade(principal.MdiChildren.OfType<FrmProjetoLista>().Single(f => f.Visible), "gcProjeto"), "DsVlIdentificadorProjeto"));
            }
            finally
            {
                File.Delete(arquivo);
            }
        }

        [Fact]
        public void AnXmlOfAVersionTheProgramDoesNotAcceptIsRefusedWithItsMessage()
        {
            Abrir();
            string arquivo = Path.GetTempFileName();
            File.WriteAllText(arquivo, "<Projetos Versao=\"9.99\"><Projeto /></Projetos>");
            string mensagem = null;
            Quando<FrmImportacaoProjeto>(dialogo =>
            {
                Campo(dialogo, "txtArquivoImportar").Text = arquivo;
                Responder("OK", texto => mensagem = texto);
                Botao(dialogo, "barButtonItemImportar").PerformClick();
                Botao(dialogo, "barButtonItemCancelar").PerformClick();
            });
            Botao(principal, "barButtonItemImportar").PerformClick();
            File.Delete(arquivo);

            Assert.Equal("Versao do sistema eh diferente da versao que gerou o arquivo!", mensagem);
            Assert.Empty(Negocio.Projeto.BuscarTodosProjetos());
        }

        [Fact]
        public void TheReportPreviewShowsTheRoutesWithThePanelsAndColumnsChosen()
        {
            ProjetoCompleto();
            FrmProjetoLista lista = Abrir();
            List<string> linhas = null;
            Quando<FrmRelatorioPainel>(paineis =>
            {
                ((CheckedListBoxControl)Campo(paineis, "cblPainel")).SetItemChecked(0, true);
                Quando<FrmRelatorioMensagem>(opcoes =>
                {
                    var colunas = (CheckedListBoxControl)Campo(opcoes, "cblMensagem");
                    colunas.SetItemChecked(0, false);
                    colunas.SetItemChecked(3, false);
                    Quando<PreviewForm>(previa =>
                    {
                        linhas = previa.PrintingSystem.Pages.SelectMany(p => p.Rows).Select(r => string.Join("|", r.Cells)).ToList();
                        previa.Close();
                    });
                    Botao(opcoes, "barButtonItemOk").PerformClick();
                });
                Botao(paineis, "barButtonItemAvancar").PerformClick();
                Botao(paineis, "barButtonItemCancelar").PerformClick();
            });
            Botao(lista, "barButtonItemRelatorio").PerformClick();

            Assert.Equal(new[]
            {
                "Relatorio de roteiros", "Codigo do projeto|Projeto", "1|Linha 100", "Codigo|Roteiro",
                "1|Centro", "Localizacao: Frontal", "Mensagem|Efeito|Tempo efeito", "CENTRO |Deslizar Para Baixo|Médio",
                "2|Bairro", "Localizacao: Frontal", "11|Garagem", "Localizacao: Frontal"
            }, linhas);
        }
    }
}
