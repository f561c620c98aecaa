/*
 * Contract for route records, returned by Gerenciador.ItRoteiro. Its queries select routes by
 * project, optionally sorted by control number. RetornaRoteirosOrdemNrControle also takes a string
 * mode argument along with the project.
 */
using Solrora.Brirobex.DTL;

namespace Solrora.Brirobex.DAL
{
    public interface IItRoteiro
    {
        Gerenciador gerenciador { get; set; }

        void Inserir(DTL.ItRoteiro registro, bool autoIncremento);

        void Atualizar(DTL.ItRoteiro registro);

        void Excluir(DTL.ItRoteiro registro);

        ItRoteiroLista BuscarRoteirosPorProjeto(int projeto);

        ItRoteiroLista BuscarRoteirosPorProjetoOrdenadosPorNrControle(int projeto);

        ItRoteiroLista RetornaRoteirosOrdemNrControle(string modo, int projeto);

        ItRoteiroLista BuscarTudo();
        
        ItRoteiroLista BuscarPorCodigo(long codigo);
        
        ItRoteiroLista Buscar(DTL.ItRoteiro filtro);
    }
}
