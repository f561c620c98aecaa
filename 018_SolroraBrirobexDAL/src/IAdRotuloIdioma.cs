/*
 * Contract for per-language label records, returned by Gerenciador.AdRotuloIdioma. Beyond the
 * common queries, it adds a lookup by language code, which takes an int even though
 * BuscarPorCodigo takes a long.
 */
using Solrora.Brirobex.DTL;

namespace Solrora.Brirobex.DAL
{
    public interface IAdRotuloIdioma
    {
        Gerenciador gerenciador { get; set; }

        void Inserir(DTL.AdRotuloIdioma registro, bool autoIncremento);

        void Atualizar(DTL.AdRotuloIdioma registro);

        void Excluir(DTL.AdRotuloIdioma registro);

        AdRotuloIdiomaLista BuscarTraducoesPorIdioma(int codigoIdioma);

        AdRotuloIdiomaLista BuscarTudo();

        AdRotuloIdiomaLista BuscarPorCodigo(long codigo);

        AdRotuloIdiomaLista Buscar(DTL.AdRotuloIdioma filtro);
    }
}
