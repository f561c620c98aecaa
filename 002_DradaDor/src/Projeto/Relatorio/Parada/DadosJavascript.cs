using System;
using System.Collections.Generic;

namespace DradaDor.Projeto.Relatorio.Parada
{
    class DadosJavascript
    {
        Dictionary<string, string> _dados = new Dictionary<string, string>();

        /// <summary>
        /// Parses "a=1&amp;b=2" style text. A repeated key keeps its last value. An item without
        /// '=' throws.
        /// </summary>
        public DadosJavascript(string dados)
        {
            foreach (string item in dados.Split('&'))
            {
                string[] p = item.Split('=');
                _dados[p[0]] = p[1];
            }
        }

        /// <summary>
        /// Throws KeyNotFoundException for a name that is not present.
        /// </summary>
        public String get(string nome)
        {
            return _dados[nome];
        }

        public String message
        {
            get
            {
                return get("message");
            }
        }
    }
}
