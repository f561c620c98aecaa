/*
 * Contract for message records, returned by Gerenciador.ItMensagem. Messages are addressed by the
 * triple of message, route and configuration, and the bulk queries work by route, by route plus
 * configuration, or by configuration plus project.
 */
using Solrora.Brirobex.DTL;

namespace Solrora.Brirobex.DAL
{
    public interface IItMensagem
    {
        Gerenciador gerenciador { get; set; }

        void Inserir(DTL.ItMensagem registro, bool autoIncremento);

        void Atualizar(DTL.ItMensagem registro);

        void Excluir(DTL.ItMensagem registro);

        /// <summary>
        /// This deletes every message for one route within one configuration. ExcluirMensagem below
        /// narrows the same pair down to a single message.
        /// </summary>
        void ExcluirMensagensRoteiro(int roteiro, int configuracao);

        void ExcluirMensagem(int mensagem, int roteiro, int configuracao);

        ItMensagemLista BuscarMensagem(int mensagem, int roteiro, int configuracao);

        ItMensagemLista BuscarTodasMensagensRoteiroConfiguracao(int roteiro, int configuracao);

        ItMensagemLista BuscarTodasMensagensRoteiro(int roteiro);

        ItMensagemLista BuscarTodasMensagensConfiguracaoProjeto(int configuracao, int projeto);

        ItMensagemLista BuscarTudo();

        ItMensagemLista BuscarPorCodigo(long codigo);

        ItMensagemLista Buscar(DTL.ItMensagem filtro);
    }
}
