/*
 * Holds language records in a list that can look one up by its integer id. Each AdIdioma is a
 * property bag whose setters store values as given, with no checks.
 */
using System.Collections.Generic;

namespace Solrora.Brirobex.DTL
{
    public class AdIdiomaLista : List<AdIdioma>
    {
        /// <summary>
        /// Scans in list order and returns the first item whose IdIdioma equals idIdioma, or null
        /// when none matches or the list is empty. Every item reached before a match must have
        /// IdIdioma set, because .Value on a null id throws InvalidOperationException.
        /// </summary>
        public AdIdioma BuscarPorCodigo(int idIdioma)
        {
            foreach (var idioma in this)
            {
                if (idioma.IdIdioma.Value == idIdioma)
                {
                    return idioma;
                }
            }

            return null;
        }
    }

    public class AdIdioma
    {
        private int? _idIdioma;
        private string _nmIdioma;
        private string _nmArqAjuda;
        private string _fgAtivo;
        private string _fgAtivoExtenso;

        public int? IdIdioma
        {
            get { return _idIdioma; }
            set { _idIdioma = value; }
        }

        public string NmIdioma
        {
            get { return _nmIdioma; }
            set { _nmIdioma = value; }
        }

        public string NmArqAjuda
        {
            get { return _nmArqAjuda; }
            set { _nmArqAjuda = value; }
        }

        public string FgAtivo
        {
            get { return _fgAtivo; }
            set { _fgAtivo = value; }
        }

        public string FgAtivoExtenso
        {
            get { return _fgAtivoExtenso; }
            set { _fgAtivoExtenso = value; }
        }
    }
}
