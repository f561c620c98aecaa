using System.Collections.Generic;
using System.Data.Common;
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
        public void EmptyScreensAreLeftOutWhenARoutesMessagesAreSaved()
        {
            ItProjeto projeto = NovoProjeto(true);
            ItRoteiro roteiro = Negocio.Roteiro.BuscarRoteirosPorProjeto(projeto.IdProjeto.Value).Single();
            ItMensagem mensagem = Negocio.Mensagem.BuscarTodasMensagensRoteiroConfiguracao(roteiro.IdRoteiro.Value, 1).Single();
            var segunda = new ItMensagem { IdMensagem = 2, IdRoteiro = roteiro.IdRoteiro.Value, IdConfiguracao = 1, FgTipo = "N", XmlObjeto = Tela };
            Negocio.Mensagem.GravarMensagem(new ItMensagemLista { mensagem, segunda }, roteiro, 1, new List<int>());
            Assert.Equal(2, Negocio.Mensagem.BuscarTodasMensagensRoteiro(roteiro.IdRoteiro.Value).Count);

            Negocio.Mensagem.GravarMensagem(new ItMensagemLista { mensagem, segunda }, roteiro, 1, new List<int> { 2 });
            Assert.Equal(new[] { 1 }, Negocio.Mensagem.BuscarTodasMensagensRoteiro(roteiro.IdRoteiro.Value).Select(m => m.IdMensagem.Value));
        }

        [Fact]
        public void ARouteWithStopsIsNotDeleted()
        {
            ItProjeto projeto = NovoProjeto(true);
            ItRoteiro roteiro = Negocio.Roteiro.BuscarRoteirosPorProjeto(projeto.IdProjeto.Value).Single();
            Assert.ThrowsAny<DbException>(() => Negocio.Roteiro.Excluir(roteiro));
            Assert.Single(Negocio.Mensagem.BuscarTodasMensagensRoteiro(roteiro.IdRoteiro.Value));
        }
    }
}
