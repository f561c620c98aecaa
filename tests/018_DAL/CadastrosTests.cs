using System;
using System.Data.Common;
using System.Linq;
using Solrora.Brirobex.DTL;
using Xunit;

namespace Tests.Data
{
    public class CadastrosTests : BancoTeste
    {
        [Fact]
        public void SeededAdministratorSignsInAndAWrongPasswordDoesNot()
        {
            AdUsuario admin = Negocio.Usuario.BuscarUsuarioPeloLoginSenha("admin", "admin");
            Assert.True(admin.FgAdministrador);
            Assert.Null(Negocio.Usuario.BuscarUsuarioPeloLoginSenha("admin", "errada"));
        }

        [Fact]
        public void StartLoadsTheActiveLanguagesTranslationOfEveryLabel()
        {
            AdIdioma ativo = Negocio.Idioma.BuscarIdiomaAtivo();
            AdRotuloIdiomaLista traducoes = Negocio.Traducao.BuscarTraducaoPorIdioma(ativo.IdIdioma.Value);
            Assert.Equal(Negocio.Traducao.BuscarTodosRotulos().Count, traducoes.Count);
            Assert.Equal("Configuracao de Itinerarios", traducoes.Single(t => t.IdRotulo == 2).NmRotulo);
        }

        [Fact]
        public void AnActiveLanguageSwitchesTheOthersOffAndOneWithTranslationsCannotBeDeleted()
        {
            AdIdioma antigo = Negocio.Idioma.BuscarIdiomaAtivo();
            var ingles = new AdIdioma { NmIdioma = "English", FgAtivo = "S" };
            Negocio.Idioma.Incluir(ingles);
            Assert.Equal(ingles.IdIdioma, Negocio.Idioma.BuscarIdiomaAtivo().IdIdioma);
            Assert.Equal("N", Negocio.Idioma.BuscarIdiomaPorCodigo(antigo.IdIdioma.Value).FgAtivo);

            ingles.NmIdioma = "Ingles";
            Negocio.Idioma.Atualizar(ingles);
            Assert.Equal("Ingles", Negocio.Idioma.BuscarIdiomaPorCodigo(ingles.IdIdioma.Value).NmIdioma);

            Assert.ThrowsAny<DbException>(() => Negocio.Idioma.Excluir(antigo));
            Negocio.Idioma.Excluir(ingles);
            Assert.Null(Negocio.Idioma.BuscarIdiomaPorCodigo(ingles.IdIdioma.Value));
        }

        [Fact]
        public void TranslationsOfANewLanguageAreAddedEditedAndDeleted()
        {
            var ingles = new AdIdioma { NmIdioma = "English", FgAtivo = "N" };
            Negocio.Idioma.Incluir(ingles);
            int rotulos = Negocio.Traducao.BuscarTodosRotulos().Count;
            Assert.Equal(rotulos, Negocio.Traducao.BuscarRotulosNaoDefinidos(ingles.IdIdioma.Value).Count);

            var traducao = new AdRotuloIdioma { IdRotulo = 3, IdIdioma = ingles.IdIdioma, NmRotulo = "Version" };
            Negocio.Traducao.Incluir(traducao);
            Assert.Equal(rotulos - 1, Negocio.Traducao.BuscarRotulosNaoDefinidos(ingles.IdIdioma.Value).Count);
            AdRotuloIdioma lida = Negocio.Traducao.BuscarTodasTraducoes().Single(t => t.IdRotuloIdioma == traducao.IdRotuloIdioma);
            Assert.Equal(new[] { "English", "Versao", "Version" }, new[] { lida.DsIdioma, lida.DsRotulo, lida.NmRotulo });

            traducao.DsMensagem = "Program version";
            Negocio.Traducao.Atualizar(traducao);
            Assert.Equal("Program version", Negocio.Traducao.BuscarTraducaoPorCodigo(traducao.IdRotuloIdioma.Value).DsMensagem);
            Negocio.Traducao.Excluir(traducao);
            Assert.Null(Negocio.Traducao.BuscarTraducaoPorCodigo(traducao.IdRotuloIdioma.Value));
        }

        [Fact]
        public void PanelsAreAddedListedByModelLinesAndColumnsEditedAndDeleted()
        {
            var grande = new AdPainel { NmPainel = "ITI 16x160", NrLinhas = 16, NrColunas = 160, FgEdita = true };
            var pequeno = new AdPainel { NmPainel = "ITI 8x96", NrLinhas = 8, NrColunas = 96 };
            var outro = new AdPainel { NmPainel = "ABC 16x96", NrLinhas = 16, NrColunas = 96 };
            Negocio.Painel.Incluir(grande);
            Negocio.Painel.Incluir(pequeno);
            Negocio.Painel.Incluir(outro);
            Assert.Equal(new[] { outro.IdPainel, pequeno.IdPainel, grande.IdPainel },
                         Negocio.Painel.BuscarTodosPaineisPorOrdemDescricaoLinhaColuna().Select(p => p.IdPainel));

            grande.NrColunas = 192;
            Negocio.Painel.Atualizar(grande);
            AdPainel lido = Negocio.Painel.BuscarPainelPorCodigo(grande.IdPainel.Value);
            Assert.Equal(192, lido.NrColunas);
            Assert.True(lido.FgEdita);
            Negocio.Painel.Excluir(grande);
            Assert.Equal(2, Negocio.Painel.BuscarTodosPaineis().Count);
        }

        [Fact]
        public void UsersAreAddedOnceByLoginEditedAndDeleted()
        {
            var usuario = new AdUsuario { NmUsuario = "maria", VlSenha = "m1" };
            Negocio.Usuario.Incluir(usuario);
            Assert.Throws<ArgumentException>(() => Negocio.Usuario.Incluir(new AdUsuario { NmUsuario = "maria", VlSenha = "x" }));
            Assert.Equal(new[] { "maria" }, Negocio.Usuario.BuscarTodosUsuariosNaoAdministrador().Select(u => u.NmUsuario));

            usuario.VlSenha = "m2";
            Negocio.Usuario.Atualizar(usuario);
            Assert.Equal(usuario.IdUsuario, Negocio.Usuario.BuscarUsuarioPeloLoginSenha("maria", "m2").IdUsuario);
            Negocio.Usuario.Excluir(usuario);
            Assert.Null(Negocio.Usuario.BuscarUsuarioPorCodigo((int)usuario.IdUsuario.Value));
        }
    }
}
