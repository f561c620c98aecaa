/*
 * Contract for panel records, returned by Gerenciador.AdPainel. Every query, including a lookup by
 * a single code, returns an AdPainelLista rather than one record.
 */
using Solrora.Brirobex.DTL;

namespace Solrora.Brirobex.DAL
{
    public interface IAdPainel
    {
        Gerenciador gerenciador { get; set; }

        void Inserir(DTL.AdPainel registro, bool autoIncremento);

        void Atualizar(DTL.AdPainel registro);

        void Excluir(DTL.AdPainel registro);

        AdPainelLista BuscarTodosPaineisPorOrdemDescricaoLinhaColuna();

        AdPainelLista BuscarTudo();

        AdPainelLista BuscarPorCodigo(long codigo);

        AdPainelLista Buscar(DTL.AdPainel filtro);
    }
}
