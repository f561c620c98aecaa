/*
 * Route entry with code and name text that tops a nesting of RelPainel items, each of which holds
 * RelMensagem items.
 */
using System.Collections.Generic;

namespace Solrora.Brirobex.DTL
{
    public class RelRoteiroLista : List<RelRoteiro>
    {
    }

    public class RelRoteiro
    {
        private string _codigoRoteiro;
        private string _nomeRoteiro;
        /// <summary>
        /// Null until assigned; this class never creates the list itself.
        /// </summary>
        private RelPainelLista _listaPainel;

        public string CodigoRoteiro
        {
            get { return _codigoRoteiro; }
            set { _codigoRoteiro = value; }
        }

        public string NomeRoteiro
        {
            get { return _nomeRoteiro; }
            set { _nomeRoteiro = value; }
        }

        public RelPainelLista ListaPainel
        {
            get { return _listaPainel; }
            set { _listaPainel = value; }
        }        
    }
}
