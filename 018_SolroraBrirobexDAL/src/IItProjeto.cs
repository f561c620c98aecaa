/*
 * Contract for project records, returned by Gerenciador.ItProjeto. Besides the common operations,
 * it lists projects ordered by id and returns the next project id as an int.
 */
using Solrora.Brirobex.DTL;

namespace Solrora.Brirobex.DAL
{
    public interface IItProjeto
    {
        Gerenciador gerenciador { get; set; }

        void Inserir(DTL.ItProjeto registro, bool autoIncremento);

        void Atualizar(DTL.ItProjeto registro);

        void Excluir(DTL.ItProjeto registro);

        ItProjetoLista RetornaProjetosOrdemId();

        int RetornaProximoIdProjeto();
        
        ItProjetoLista BuscarTudo();

        ItProjetoLista BuscarPorCodigo(long codigo);

        ItProjetoLista Buscar(DTL.ItProjeto filtro);
    }
}
