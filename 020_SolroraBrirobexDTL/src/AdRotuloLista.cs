/*
 * Label records with a nullable id and a name, held in a list that searches by id.
 */
using System.Collections.Generic;

namespace Solrora.Brirobex.DTL
{
    public class AdRotuloLista : List<AdRotulo>
    {
        /// <summary>
        /// Returns the first item whose IdRotulo equals idRotulo, or null if none matches. An item
        /// with a null IdRotulo reached before a match throws InvalidOperationException from
        /// .Value.
        /// </summary>
        public AdRotulo BuscarPorCodigo(int idRotulo)
        {
            foreach (var rotulo in this)
            {
                if (rotulo.IdRotulo.Value == idRotulo)
                {
                    return rotulo;
                }
            }

            return null;
        }
    }

    public class AdRotulo
    {
        private int? _idRotulo;
        private string _nmRotulo;

        public int? IdRotulo
        {
            get { return _idRotulo; }
            set { _idRotulo = value; }
        }

        public string NmRotulo
        {
            get { return _nmRotulo; }
            set { _nmRotulo = value; }
        }
    }
}
