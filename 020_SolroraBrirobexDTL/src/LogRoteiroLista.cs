/*
 * Summary record of one route, holding its name and a message count. These are gathered in a list
 * type that adds nothing to List, and each LogProjeto holds one such list.
 */
using System.Collections.Generic;

namespace Solrora.Brirobex.DTL
{
    public class LogRoteiroLista : List<LogRoteiro>
    {
    }

    public class LogRoteiro
    {
        private string _nomeRoteiro;
        private int _quantidadeMensagens;

        public string NomeRoteiro
        {
            get { return _nomeRoteiro; }
            set { _nomeRoteiro = value; }
        }

        public int QuantidadeMensagens
        {
            get { return _quantidadeMensagens; }
            set { _quantidadeMensagens = value; }
        }
    }
}
