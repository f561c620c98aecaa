/*
 * Contract for label records, returned by Gerenciador.AdRotulo. It has insert, update and delete
 * operations plus three queries, each of which returns an AdRotuloLista.
 */
using Solrora.Brirobex.DTL;

namespace Solrora.Brirobex.DAL
{
    public interface IAdRotulo
    {
        Gerenciador gerenciador { get; set; }

        void Inserir(DTL.AdRotulo registro, bool autoIncremento);

        void Atualizar(DTL.AdRotulo registro);

        void Excluir(DTL.AdRotulo registro);

        AdRotuloLista BuscarTudo();

        AdRotuloLista BuscarPorCodigo(long codigo);

        AdRotuloLista Buscar(DTL.AdRotulo filtro);
    }
}
