/*
 * Contract for configuration records, returned by Gerenciador.ItConfiguracao. Its queries are
 * scoped to a project: by project and number, all of a project's configurations, or the last panel
 * configuration of a project.
 */
using Solrora.Brirobex.DTL;

namespace Solrora.Brirobex.DAL
{
    public interface IItConfiguracao
    {
        Gerenciador gerenciador { get; set; }

        void Inserir(DTL.ItConfiguracao registro, bool autoIncremento);

        void Atualizar(DTL.ItConfiguracao registro);

        void Excluir(DTL.ItConfiguracao registro);

        /// <summary>
        /// This overload deletes by key values alone, so the caller does not need to build a DTL
        /// record first.
        /// </summary>
        void Excluir(int idConfiguracao, int idProjeto);

        ItConfiguracaoLista BuscarConfiguracaoPorProjetoNumero(int projeto, int numero);

        ItConfiguracaoLista BuscarUltimoPainelConfiguracao(int projeto);

        ItConfiguracaoLista BuscarTodasConfiguracoesPorProjeto(int projeto);

        ItConfiguracaoLista BuscarTudo();

        ItConfiguracaoLista BuscarPorCodigo(long codigo);

        ItConfiguracaoLista Buscar(DTL.ItConfiguracao filtro);
    }
}
