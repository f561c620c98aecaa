/*
 * Describes one row with its own IdRotuloIdioma key, a label id (IdRotulo) and a language id
 * (IdIdioma), each with a descriptive string, plus a label name and message text. The list type
 * adds nothing to List, and the setters store values as given, so nothing checks that the names
 * agree with the ids.
 */
using System.Collections.Generic;

namespace Solrora.Brirobex.DTL
{
    public class AdRotuloIdiomaLista : List<AdRotuloIdioma>
    {
    }

    public class AdRotuloIdioma
    {
        private int? _idRotuloIdioma;
        private int? _idRotulo;
        private string _dsRotulo;
        private int? _idIdioma;
        private string _dsIdioma;
        private string _nmRotulo;
        /// <summary>
        /// Stays null until set; no member of this class fills it from the other fields.
        /// </summary>
        private string _dsMensagem;

        public int? IdRotuloIdioma
        {
            get { return _idRotuloIdioma; }
            set { _idRotuloIdioma = value; }
        }

        public int? IdRotulo
        {
            get { return _idRotulo; }
            set { _idRotulo = value; }
        }

        public string DsRotulo
        {
            get { return _dsRotulo; }
            set { _dsRotulo = value; }
        }

        public int? IdIdioma
        {
            get { return _idIdioma; }
            set { _idIdioma = value; }
        }

        public string DsIdioma
        {
            get { return _dsIdioma; }
            set { _dsIdioma = value; }
        }

        public string NmRotulo
        {
            get { return _nmRotulo; }
            set { _nmRotulo = value; }
        }

        public string DsMensagem
        {
            get { return _dsMensagem; }
            set { _dsMensagem = value; }
        }
    }
}
