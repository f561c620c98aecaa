/*
 * Contract for stop records, returned by Gerenciador.ItParada. Stops are grouped by route and kept
 * in an order number; unlike the other contracts here, it has no Buscar(filtro) method.
 */
using Solrora.Brirobex.DTL;

namespace Solrora.Brirobex.DAL
{
    public interface IItParada
    {
        Gerenciador gerenciador { get; set; }

        void Inserir(DTL.ItParada registro, bool autoIncremento);

        void Atualizar(DTL.ItParada registro);

        void Excluir(DTL.ItParada registro);

        void ExcluirPorRoteiro(int roteiro);

        ItParadaLista BuscarPorRoteiroOrdenado(int roteiro);

        ItParadaLista BuscarTudo();

        ItParadaLista BuscarPorCodigo(long codigo);

        /// <summary>
        /// Returns an int order value for the given route, not a record list.
        /// </summary>
        int RetornarProximaOrdem(int codigoRoteiro);

        ItParadaLista BuscarParadaPorRoteiroOrdem(int idRoteiro, int nrOrdem);
    }
}
