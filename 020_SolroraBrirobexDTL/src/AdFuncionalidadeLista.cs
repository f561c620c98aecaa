/*
 * A list type that adds nothing to List, and a record pairing a nullable long id with a
 * description string.
 */
using System.Collections.Generic;

namespace Solrora.Brirobex.DTL
{
    public class AdFuncionalidadeLista : List<AdFuncionalidade>
    {
    }

    public class AdFuncionalidade
    {
        public long? IdFuncionalidade { get; set; }

        public string DsFuncionalidade { get; set; }
    }
}
