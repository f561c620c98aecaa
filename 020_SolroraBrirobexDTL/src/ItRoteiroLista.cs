/*
 * Route records belong to a project and carry a control number and a mode string. The list finds a
 * route by id or by control number and mode, and can sort routes by control number.
 */
using System.Collections.Generic;

namespace Solrora.Brirobex.DTL
{
    public class ItRoteiroLista : List<ItRoteiro>
    {
        public ItRoteiroLista()
        {

        }

        public ItRoteiroLista(int capacity)
            : base(capacity)
        {

        }

        public ItRoteiroLista(IEnumerable<ItRoteiro> collection)
            : base(collection)
        {

        }

        public ItRoteiro BuscarPorId(int id)
        {
            return Find(item => item.IdRoteiro == id);
        }

        public void OrdenarPorNrControle()
        {
            // Every item needs NrControle set, because .Value on a null throws
            // InvalidOperationException during the sort.
            Sort((item1, item2) => item1.NrControle.Value.CompareTo(item2.NrControle.Value));
        }

        public ItRoteiro BuscarPorNrControleFgModo(int nrControle, string fgModo)
        {
            return Find(delegate(ItRoteiro item)
            {
                // Modes "I" and "N" count as one group: a search for (3, "N") also returns the
                // first item with NrControle 3 and FgModo "I". Any other mode must match exactly.
                // A null fgModo, or a null FgModo on an item reached, throws
                // NullReferenceException.
                if (fgModo.Equals("I") || fgModo.Equals("N"))
                {
                    return item.NrControle.Value == nrControle
                            && (item.FgModo.Equals("I") || item.FgModo.Equals("N"));
                }
                else
                {
                    return item.NrControle.Value == nrControle
                            && item.FgModo.Equals(fgModo);
                }
            });
        }
    }

    public class ItRoteiro
    {
        public int? IdRoteiro { get; set; }

        public int IdProjeto { get; set; }

        public string NmRoteiro { get; set; }

        public string FgModo { get; set; }
        
        public string FgModo_Mostrar { get; set; }
        
        public int? NrControle { get; set; }

        public string DsControleRoteiro
        {
            get
            {
                if ((NrControle > 0) && !string.IsNullOrEmpty(NmRoteiro))
                {
                    // NrControle 7 with "Norte" gives "07 - Norte"; a null or non-positive number
                    // or an empty name gives "".
                    return string.Format("{0} - {1}", NrControle.ToString().PadLeft(2, '0'), NmRoteiro);
                }

                return "";
            }
        }

        public bool? FgPrefixoEstatico { get; set; }
    }
}
