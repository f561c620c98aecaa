using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using Solrora.Brirobex.DTL;
using Xunit;

namespace Tests.Data
{
    public class ProjetosTests : BancoTeste
    {
        private const string Tela = "<Tela><Objeto><Tipo>DradaDor.Mensagem.Painel.Objeto.ObjetoTexto</Tipo><Texto>CENTRO</Texto></Objeto></Tela>";

        /// <summary>
        /// A project on a new panel with configuration 1; with a route, a message and a stop when
        /// asked.
        /// </summary>
        private ItProjeto NovoProjeto(bool completo = false)
        {
            var painel = new AdPainel { NmPainel = "ITI 16x160", NrLinhas = 16, NrColunas = 160 };
            Negocio.Painel.Incluir(painel);
            var projeto = new ItProjeto { NmProjeto = "Linha 1" };
            Negocio.Projeto.Incluir(projeto, new ItConfiguracaoLista { new ItConfiguracao { IdConfiguracao = 1, IdPainel = painel.IdPainel.Value, NmLocalizacao = "Frontal", NrPrefixo = 3, DsCorPonto = "Amarelo" } });
            if (completo)
            {
                ItRoteiro roteiro = NovoRoteiro(projeto, "N");
                Negocio.Mensagem.GravarMensagem(new ItMensagem { IdMensagem = 1, IdRoteiro = roteiro.IdRoteiro.Value, IdConfiguracao = 1, NrEfeito = 2, NrTempoPermanencia = 1.5, FgTipo = "N", XmlObjeto = Tela, BytesTela = new byte[] { 1, 2, 3 }, FgInvertido = "N", FgPrefixoInvertido = "N", FgPrefixo = "S" });
                Negocio.Parada.Incluir(new ItParada { IdRoteiro = roteiro.IdRoteiro.Value, NrOrdem = 1, DsMensagem = "Centro", DsLocalizacao = "-23.5;-46.6", DsDirecao = new byte[] { 78 }, DsIdioma = "pt" }, true);
            }
            return projeto;
        }

        private ItRoteiro NovoRoteiro(ItProjeto projeto, string modo)
        {
            var roteiro = new ItRoteiro { IdProjeto = projeto.IdProjeto.Value, NmRoteiro = "Roteiro " + modo, FgModo = modo, FgPrefixoEstatico = true };
            Negocio.Roteiro.Incluir(roteiro);
            return roteiro;
        }

        [Fact]
        public void ProjectsTakeTheNextIdsAndKeepTheirNumberedConfigurations()
        {
            ItProjeto primeiro = NovoProjeto();
            ItProjeto segundo = NovoProjeto();
            Assert.Equal(new[] { 1, 2, 1, 2 }, new[] { primeiro.IdProjeto.Value, segundo.IdProjeto.Value, primeiro.VlIdentificador, segundo.VlIdentificador });
            ItConfiguracao configuracao = Negocio.Configuracao.BuscarTodasConfiguracoesPorProjeto(2).Single();
            Assert.Equal(1, configuracao.IdConfiguracao);
            Assert.Equal("ITI 16x160", configuracao.NmPainel);

            configuracao.IdConfiguracao = 4;
            segundo.NmProjeto = "Linha 2";
            Negocio.Projeto.Atualizar(segundo, new ItConfiguracaoLista { configuracao }, new List<int>());
            Assert.Equal("Linha 2", Negocio.Projeto.BuscarProjetoPorCodigo(2).NmProjeto);
            Assert.Equal(4, Negocio.Configuracao.BuscarConfiguracao(2, 4).IdConfiguracao);
            Assert.Null(Negocio.Configuracao.BuscarConfiguracao(2, 1));

            Negocio.Projeto.Excluir(segundo);
            Assert.Equal(new[] { 1 }, Negocio.Projeto.BuscarTodosProjetos().Select(p => p.IdProjeto.Value));
            Assert.Empty(Negocio.Configuracao.BuscarTodasConfiguracoesPorProjeto(2));
        }

        [Fact]
        public void RoutesAreNumberedByModeAndRenumberedWhenTheyBecomeExtras()
        {
            ItProjeto projeto = NovoProjeto();
            ItRoteiro normal = NovoRoteiro(projeto, "N");
            ItRoteiro idaVolta = NovoRoteiro(projeto, "I");
            ItRoteiro extra = NovoRoteiro(projeto, "M");
            Assert.Equal(new int?[] { 1, 2, 11 }, new[] { normal.NrControle, idaVolta.NrControle, extra.NrControle });

            normal.FgModo = "M";
            Negocio.Roteiro.Atualizar(normal);
            Assert.Equal(new[] { "I2", "M11", "M12" }, Negocio.Roteiro.BuscarRoteirosPorProjetoOrdenados(projeto.IdProjeto.Value)
                                                               .Select(r => r.FgModo + r.NrControle));
            Assert.True(Negocio.Roteiro.BuscarRoteiroPorCodigo(normal.IdRoteiro.Value).FgPrefixoEstatico);
        }

        [Fact]
        public void OldExtraRoutesAreMovedToStartAtElevenOnce()
        {
            ItProjeto projeto = NovoProjeto();
            var antigo = new ItRoteiro { IdProjeto = projeto.IdProjeto.Value, NmRoteiro = "Extra", FgModo = "M", NrControle = 1 };
            Negocio.DAL.ItRoteiro.Inserir(antigo, true);

            Negocio.Roteiro.VerificarRoteirosExtras();
            Assert.Equal(11, Negocio.Roteiro.BuscarRoteiroPorCodigo(antigo.IdRoteiro.Value).NrControle);
            Assert.NotNull(Negocio.Funcionalidade.BuscarPorDsFuncionalidade(Solrora.Brirobex.BLL.Funcionalidade.FlagsFuncionalidade.ExtrasValidadas));

            antigo.NrControle = 1;
            Negocio.DAL.ItRoteiro.Atualizar(antigo);
            Negocio.Roteiro.VerificarRoteirosExtras();
            Assert.Equal(1, Negocio.Roteiro.BuscarRoteiroPorCodigo(antigo.IdRoteiro.Value).NrControle);
        }

        [Fact]
        public void MessagesAreSavedPerRouteAndConfigurationAndReported()
        {
            ItProjeto projeto = NovoProjeto(true);
            ItRoteiro primeiro = Negocio.Roteiro.BuscarRoteirosPorProjeto(projeto.IdProjeto.Value).Single();
            ItRoteiro segundo = NovoRoteiro(projeto, "N");
            ItMensagem mensagem = Negocio.Mensagem.BuscarTodasMensagensRoteiroConfiguracao(primeiro.IdRoteiro.Value, 1).Single();
            Assert.Equal(new byte[] { 1, 2, 3 }, mensagem.BytesTela);

            mensagem.IdRoteiro = segundo.IdRoteiro.Value;
            var segunda = new ItMensagem { IdMensagem = 2, IdRoteiro = segundo.IdRoteiro.Value, IdConfiguracao = 1, FgTipo = "N", XmlObjeto = Tela };
            Negocio.Mensagem.GravarMensagem(new ItMensagemLista { mensagem, segunda }, segundo, 1, new List<int>());
            mensagem.NrEfeito = 7;
            Negocio.Mensagem.GravarMensagem(mensagem);
            Assert.Equal(new[] { 2, 7, 0 }, Negocio.Mensagem.BuscarTudo().Select(m => m.NrEfeito));

            RelMensagem linha = Negocio.Relatorio.MontarLinhasRoteiros(projeto.IdProjeto.Value, new List<string> { "Frontal" })
                                       .First().ListaPainel.Single().ListaMensagem.Single();
            Assert.Equal(new[] { "CENTRO ", "1.5", "Deslizar Para Baixo" }, new[] { linha.Mensagem, linha.TempoPermanencia, linha.Efeito });

            Negocio.Mensagem.GravarMensagem(new ItMensagemLista { mensagem, segunda }, segundo, 1, new List<int> { 2 });
            Assert.Single(Negocio.Mensagem.BuscarTodasMensagensRoteiro(segundo.IdRoteiro.Value));
        }

        [Fact]
        public void StopsKeepTheirOrderWhenAddedMovedAndDeleted()
        {
            ItProjeto projeto = NovoProjeto();
            int roteiro = NovoRoteiro(projeto, "N").IdRoteiro.Value;
            foreach (string nome in new[] { "A", "B", "C" })
            {
                Negocio.Parada.Incluir(new ItParada { IdRoteiro = roteiro, NrOrdem = Negocio.Parada.RetornarProximaOrdem(roteiro), DsMensagem = nome, DsDirecao = new byte[] { 1 } }, true);
            }
            Negocio.Parada.Incluir(new ItParada { IdRoteiro = roteiro, NrOrdem = 2, DsMensagem = "D" }, true);
            Assert.Equal("ADBC", Nomes(roteiro));

            ItParada a = Negocio.Parada.BuscarParadaPorRoteiroOrdem(roteiro, 1);
            a.NrOrdem = 3;
            Negocio.Parada.Atualizar(a);
            Assert.Equal("DBAC", Nomes(roteiro));
            Assert.Equal(new byte[] { 1 }, Negocio.Parada.BuscarParadaPorCodigo(a.IdParada.Value).DsDirecao);

            Negocio.Parada.Excluir(Negocio.Parada.BuscarParadaPorRoteiroOrdem(roteiro, 2));
            Assert.Equal(new[] { 1, 2, 3 }, Negocio.Parada.BuscarParadasPorRoteiro(roteiro).Select(p => p.NrOrdem));
            Assert.Equal("DAC", Nomes(roteiro));
        }

        private string Nomes(int roteiro)
        {
            return string.Concat(Negocio.Parada.BuscarParadasPorRoteiro(roteiro).Select(p => p.DsMensagem));
        }

        [Fact]
        public void SaveAsCopiesConfigurationsRoutesMessagesAndStops()
        {
            NovoProjeto(true);
            Negocio.Projeto.SalvarComo(1);
            Assert.Equal("Linha 1", Negocio.Projeto.BuscarProjetoPorCodigo(2).NmProjeto);
            AssertCompleto(2);
        }

        [Fact]
        public void ProjectsExportedToXmlAreImportedAsNewProjects()
        {
            ItProjeto projeto = NovoProjeto(true);
            string arquivo = Path.GetTempFileName();
            try
            {
                LogProjetoLista exportado = Negocio.ImportacaoExportacaoProjeto.GeraArquivoXMLProjetos(new ItProjetoLista { projeto }, arquivo, "2.11");
                LogProjetoLista importado = Negocio.ImportacaoExportacaoProjeto.ImportaArquivoXMLProjetos(arquivo, "2.11");
                Assert.Equal(exportado.Single().ListaRoteiroLog.Single().QuantidadeMensagens, importado.Single().ListaRoteiroLog.Single().QuantidadeMensagens);
                AssertCompleto(2);
            }
            finally
            {
                File.Delete(arquivo);
            }
        }

        /// <summary>
        /// The project holds what NovoProjeto(true) made.
        /// </summary>
        private void AssertCompleto(int projeto)
        {
            Assert.Equal(new[] { "1 Frontal" }, Negocio.Configuracao.BuscarTodasConfiguracoesPorProjeto(projeto).Select(c => c.IdConfiguracao + " " + c.NmLocalizacao));
            ItRoteiro roteiro = Negocio.Roteiro.BuscarRoteirosPorProjeto(projeto).Single();
            ItMensagem mensagem = Negocio.Mensagem.BuscarTodasMensagensRoteiro(roteiro.IdRoteiro.Value).Single();
            Assert.Equal(new object[] { Tela, 2, "S" }, new object[] { mensagem.XmlObjeto, mensagem.NrEfeito, mensagem.FgPrefixo });
            ItParada parada = Negocio.Parada.BuscarParadasPorRoteiro(roteiro.IdRoteiro.Value).Single();
            Assert.Equal(new object[] { "Centro", "-23.5;-46.6", (byte)78 }, new object[] { parada.DsMensagem, parada.DsLocalizacao, parada.DsDirecao.Single() });
        }

        [Fact]
        public void APanelInUseAndARouteWithStopsAreNotDeleted()
        {
            ItProjeto projeto = NovoProjeto(true);
            AdPainel painel = Negocio.Painel.BuscarTodosPaineis().Single();
            ItRoteiro roteiro = Negocio.Roteiro.BuscarRoteirosPorProjeto(projeto.IdProjeto.Value).Single();
            Assert.ThrowsAny<DbException>(() => Negocio.Painel.Excluir(painel));
            Assert.ThrowsAny<DbException>(() => Negocio.Roteiro.Excluir(roteiro));
            Assert.NotNull(Negocio.Painel.BuscarPainelPorCodigo(painel.IdPainel.Value));
            Assert.Single(Negocio.Mensagem.BuscarTodasMensagensRoteiro(roteiro.IdRoteiro.Value));
        }
    }
}
