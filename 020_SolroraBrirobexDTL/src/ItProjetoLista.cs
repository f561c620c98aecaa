/*
 * Project records with an id, a numeric identifier and a name, in a list that finds a project by
 * either number and sorts by identifier. Two read-only properties build zero-padded display labels
 * from these fields.
 */
using System.Collections.Generic;

namespace Solrora.Brirobex.DTL
{
    public class ItProjetoLista : List<ItProjeto>
    {
        public ItProjetoLista()
        {

        }
        
        /// <summary>
        /// Pre-sizes the underlying storage; the list still starts empty.
        /// </summary>
        public ItProjetoLista(int capacity)
            : base(capacity)
        {

        }

        /// <summary>
        /// Copies the element references of the given sequence into the new list.
        /// </summary>
        public ItProjetoLista(IEnumerable<ItProjeto> collection)
            : base(collection)
        {

        }

        public ItProjeto BuscarPorId(int id)
        {
            return Find(item => item.IdProjeto == id);
        }

        public ItProjeto BuscarPorVlIdentificador(int vlIdentificador)
        {
            return Find(item => item.VlIdentificador == vlIdentificador);
        }

        public void OrdenarPorVlIdentificador()
        {
            // Sorts ascending by VlIdentificador. List.Sort is unstable, so items with equal
            // identifiers may swap places.
            Sort((item1, item2) => item1.VlIdentificador.CompareTo(item2.VlIdentificador));
        }
    }

    public class ItProjeto
    {
        public int? IdProjeto { get; set; }
        public int VlIdentificador { get; set; }
        public string NmProjeto { get; set; }

        public string DsIdProjeto
        {
            get
            {
                // A null IdProjeto makes the lifted comparison false, which gives "". For
                // IdProjeto 42 and NmProjeto "Centro" the result is "00042 - Centro"; ids with
                // more than five digits are not truncated.
                if (IdProjeto > 0 && !string.IsNullOrEmpty(NmProjeto))
                {
                    return string.Format("{0} - {1}", IdProjeto.ToString().PadLeft(5, '0'), NmProjeto);
                }

                return "";
            }
        }

        public string DsVlIdentificadorProjeto
        {
            get
            {
                // Same format keyed on VlIdentificador: 7 with "Centro" gives "00007 - Centro",
                // and zero, a negative number or an empty name gives "".
                if (VlIdentificador > 0 && !string.IsNullOrEmpty(NmProjeto))
                {
                    return string.Format("{0} - {1}", VlIdentificador.ToString().PadLeft(5, '0'), NmProjeto);
                }

                return "";
            }
        }
    }
}
