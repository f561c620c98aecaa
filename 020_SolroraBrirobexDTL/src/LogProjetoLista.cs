/*
 * Summary record of a project: its name, a configuration count and a list of LogRoteiro entries.
 */
using System.Collections.Generic;

namespace Solrora.Brirobex.DTL
{
    public class LogProjetoLista : List<LogProjeto>
    {
    }

    public class LogProjeto
    {
        private int _quantidadeConfiguracoes;
        private string _nomeProjeto;

        public int QuantidadeConfiguracoes
        {
            get { return _quantidadeConfiguracoes; }
            set { _quantidadeConfiguracoes = value; }
        }

        public string NomeProjeto
        {
            get { return _nomeProjeto; }
            set { _nomeProjeto = value; }
        }

        /// <summary>
        /// Starts as an empty list, so callers can add route entries without creating one. The
        /// setter can still replace it, including with null.
        /// </summary>
        private LogRoteiroLista _listaRoteiroLog = new LogRoteiroLista();
        public LogRoteiroLista ListaRoteiroLog
        {
            get { return _listaRoteiroLog; }
            set { _listaRoteiroLog = value; }
        }
    }
}
