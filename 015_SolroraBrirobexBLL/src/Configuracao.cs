/*
 * Business rules for a project's panel configurations: DAL lookups, a memory-use estimate, and
 * insert and delete inside a transaction. BuscarTodasConfiguracoesPorProjeto fetches the project's
 * configurations, all panels, the project's routes and all messages once. For each configuration
 * it then sets the panel name and passes those same lists to CalculaMemoriaPorConfiguracao, and
 * ConverteMemoriaPercentual turns that method's byte total into a percentage. Incluir and Excluir
 * wrap one DAL call in a transaction, undo it on any exception and rethrow.
 */
using System;
using Solrora.Brirobex.DTL;

namespace Solrora.Brirobex.BLL
{
    public class Configuracao : BLLPadrao
    {
        /// <summary>
        /// Returns the first match, or null when the DAL gives null or an empty list.
        /// </summary>
        public ItConfiguracao BuscarConfiguracao(Int32 projeto, Int32 configuracao)
        {
            ItConfiguracaoLista lista = Aplicacao.DAL.ItConfiguracao.BuscarConfiguracaoPorProjetoNumero(projeto, configuracao);
            if (lista != null && lista.Count > 0)
            {
                return lista[0];
            }
            return null;
        }

        public ItConfiguracaoLista BuscarTodasConfiguracoesPorProjeto(Int32 projeto)
        {
            ItConfiguracaoLista listaConfiguracoes = Aplicacao.DAL.ItConfiguracao.BuscarTodasConfiguracoesPorProjeto(projeto);
            AdPainelLista listaPaineis = Aplicacao.Painel.BuscarTodosPaineis();

            ItRoteiroLista listaRoteiros = Aplicacao.DAL.ItRoteiro.BuscarRoteirosPorProjeto(projeto);
            ItMensagemLista listaMensagens = Aplicacao.DAL.ItMensagem.BuscarTudo();

            foreach (ItConfiguracao configuracao in listaConfiguracoes)
            {
                // An unknown IdPainel gives an empty NmPainel here, and
                // CalculaMemoriaPorConfiguracao then returns 0 for that configuration.
                var painel = listaPaineis.BuscarPorId(configuracao.IdPainel);
                configuracao.NmPainel = painel != null ? painel.NmPainel : string.Empty;

                configuracao.MemoriaUtilizada = CalculaMemoriaPorConfiguracao(projeto, configuracao.IdConfiguracao.Value, listaConfiguracoes, listaPaineis, listaRoteiros, listaMensagens);
            }
            
            return listaConfiguracoes;
        }
        
        public ItConfiguracaoLista AjustarListaConfiguracoes(ItConfiguracaoLista listaConfiguracoes, Int32 codigoProjeto)
        {
            foreach (ItConfiguracao config in listaConfiguracoes)
            {
                config.NmPainel = Aplicacao.Painel.BuscarPainelPorCodigo(config.IdPainel).NmPainel;
            }
            return listaConfiguracoes;
        }

        /// <summary>
        /// Returns the IdConfiguracao of the first record the DAL returns, or 0 when there is none.
        /// </summary>
        public Int32 BuscarUltimoPainelConfiguracao(Int32 projeto)
        {
            var configs = Aplicacao.DAL.ItConfiguracao.BuscarUltimoPainelConfiguracao(projeto);
            if (configs != null && configs.Count > 0)
            {
                return configs[0].IdConfiguracao.Value;
            }
            return 0;
        }

        /// <summary>
        /// The byte total starts at 156 and adds 56 for each route of the project, even a route
        /// with no messages. For each message of that route and this configuration it adds NrLinhas
        /// * (columns + NrScroll) / 8 plus 20, and a 35-column panel counts as 48 columns. Example:
        /// 16 lines, 35 columns and NrScroll 0 add 16 * 48 / 8 = 96, so that message adds 116.
        /// </summary>
        public Int32 CalculaMemoriaPorConfiguracao(Int32 projeto, Int32 configuracao, ItConfiguracaoLista listaConfiguracoes, AdPainelLista listaPaineis, ItRoteiroLista listaRoteiros, ItMensagemLista listaMensagens)
        {
            Int32 memoriaPorRegistro;
            Int32 memoriaUtilizada = 156;   //(2 TelasFixasBytes*35LinhasPorTela*32(Byte)) + 12 TelasFixasBytes Restantes

            var configTemp = listaConfiguracoes.BuscarPorIdConfiguracaoProjeto(configuracao, projeto);
            var painelTemp = listaPaineis.BuscarPorId(configTemp.IdPainel);
            if (painelTemp == null)
            {
                return 0;
            }

            foreach (ItRoteiro roteiro in listaRoteiros)
            {
                memoriaPorRegistro = 0;
                memoriaUtilizada += (7 * 8);  //(7Strings*8*32(Byte))

                foreach (ItMensagem mensagem in listaMensagens.BuscarPorIdRoteiroIdConfiguracao(roteiro.IdRoteiro.Value, configuracao))
                {
                    // The product is taken before the integer division: 7 lines, 20 columns and
                    // NrScroll 3 give 7 * 23 = 161, then 161 / 8 = 20.
                    memoriaPorRegistro = painelTemp.NrLinhas * ((painelTemp.NrColunas == 35 ? 48 : painelTemp.NrColunas) + mensagem.NrScroll) / 8;
                    memoriaUtilizada += (memoriaPorRegistro + 17 + 3/*FgInvertido NrEfeito NrTempoEfeito NrTempoPermanencia*/);
                }
            }
            
            return ConverteMemoriaPercentual(memoriaUtilizada);
        }

        /// <summary>
        /// Integer division truncates the result: 156 gives 15600 / 2097152 = 0, and 1048576 gives
        /// 50.
        /// </summary>
        private static int ConverteMemoriaPercentual(int memoriaUtilizada)
        {
            return  memoriaUtilizada * 100 / 2097152;
        }

        public void Incluir(ItConfiguracao configuracaoDTL)
        {
            Aplicacao.DAL.ConexaoBD.AbrirTransacao();
            try
            {
                Aplicacao.DAL.ItConfiguracao.Inserir(configuracaoDTL, false);
                Aplicacao.DAL.ConexaoBD.ConfirmarTransacao();
            }
            catch (Exception erro)
            {
                Aplicacao.DAL.ConexaoBD.DesfazerTransacao();
                throw erro;
            }
        }

        public void Excluir(ItConfiguracao configuracaoDTL)
        {
            Aplicacao.DAL.ConexaoBD.AbrirTransacao();
            try
            {
                Aplicacao.DAL.ItConfiguracao.Excluir(configuracaoDTL.IdConfiguracao.Value, configuracaoDTL.IdProjeto);
                Aplicacao.DAL.ConexaoBD.ConfirmarTransacao();
            }
            catch (Exception erro)
            {
                Aplicacao.DAL.ConexaoBD.DesfazerTransacao();
                throw erro;
            }
        }

        /// <summary>
        /// Sorts the passed list in place by ascending IdConfiguracao and returns that same list.
        /// </summary>
        public static ItConfiguracaoLista OrdenarConfiguracaoPorId(ItConfiguracaoLista listaConfiguracoes)
        {
            listaConfiguracoes.Sort((config1, config2) => config1.IdConfiguracao.Value.CompareTo(config2.IdConfiguracao.Value));
            return listaConfiguracoes;
        }
    }
}
