/*
 * Keeps panel records, each with a grid size in rows and columns and an edit flag, in a list that
 * finds a panel by id.
 */
using System.Collections.Generic;

namespace Solrora.Brirobex.DTL
{
    public class AdPainelLista : List<AdPainel>
    {
        public AdPainel BuscarPorId(int idPainel)
        {
            // Find returns the first match in list order or null. The int? comparison is lifted,
            // so items with a null IdPainel never match and never throw.
            return Find(item => item.IdPainel == idPainel);
        }
    }

    public class AdPainel
    {
        private int? _idPainel;
        private string _nmPainel;
        private int _nrLinhas;
        private int _nrColunas;
        private bool _fgEdita;

        public int? IdPainel
        {
            get { return _idPainel; }
            set { _idPainel = value; }
        }

        public string NmPainel
        {
            get { return _nmPainel; }
            set { _nmPainel = value; }
        }

        public int NrLinhas
        {
            get { return _nrLinhas; }
            set { _nrLinhas = value; }
        }

        public int NrColunas
        {
            get { return _nrColunas; }
            set { _nrColunas = value; }
        }

        public bool FgEdita
        {
            get { return _fgEdita; }
            set { _fgEdita = value; }
        }
    }
}
