/*
 * Message row whose fields, the id, times and effect included, are all held as strings, so values
 * arrive already formatted as text. RelPainel keeps these rows in its ListaMensagem.
 */
using System.Collections.Generic;

namespace Solrora.Brirobex.DTL
{
    public class RelMensagemLista : List<RelMensagem>
    {
    }

    public class RelMensagem
    {
        private string _idMensagem;
        private string _mensagem;
        private string _tempoPermanencia;
        private string _efeito;
        private string _tempoEfeito;

        public string IdMensagem
        {
            get { return _idMensagem; }
            set { _idMensagem = value; }
        }

        public string Mensagem
        {
            get { return _mensagem; }
            set { _mensagem = value; }
        }

        public string TempoPermanencia
        {
            get { return _tempoPermanencia; }
            set { _tempoPermanencia = value; }
        }

        public string Efeito
        {
            get { return _efeito; }
            set { _efeito = value; }
        }

        public string TempoEfeito
        {
            get { return _tempoEfeito; }
            set { _tempoEfeito = value; }
        }
    }
}
