/*
 * Panel entry with location and model text and its messages, nested under RelRoteiro.ListaPainel.
 */
using System.Collections.Generic;

namespace Solrora.Brirobex.DTL
{
    public class RelPainelLista : List<RelPainel>
    {
    }

    public class RelPainel
    {
        private string _localizacao;
        private string _modelo;
        /// <summary>
        /// Not initialized, so ListaMensagem stays null until a list is assigned.
        /// </summary>
        private RelMensagemLista _listaMensagem;

        public string Localizacao
        {
            get { return _localizacao; }
            set { _localizacao = value; }
        }

        public string Modelo
        {
            get { return _modelo; }
            set { _modelo = value; }
        }

        public RelMensagemLista ListaMensagem
        {
            get { return _listaMensagem; }
            set { _listaMensagem = value; }
        }        
    }
}
