/*
 * Contract for language records, which Gerenciador.AdIdioma fulfils with an Access or a SQL Server
 * class. The DTL. prefix names the record type rather than the DAL class of the same name.
 */
using Solrora.Brirobex.DTL;

namespace Solrora.Brirobex.DAL
{
    public interface IAdIdioma
    {
        /// <summary>
        /// Set by Gerenciador immediately after it creates the implementation.
        /// </summary>
        Gerenciador gerenciador { get; set; }

        void Inserir(DTL.AdIdioma registro, bool autoIncremento);

        void Atualizar(DTL.AdIdioma registro);

        void Excluir(DTL.AdIdioma registro);

        AdIdiomaLista BuscarIdiomaAtivo();

        AdIdiomaLista BuscarTudo();

        AdIdiomaLista BuscarPorCodigo(long codigo);

        AdIdiomaLista Buscar(DTL.AdIdioma filtro);
    }
}
