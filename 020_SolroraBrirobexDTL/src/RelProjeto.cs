/*
 * Project header held entirely as strings, namely code, name and identifier, so numeric values
 * must be turned into text before they are assigned.
 */
namespace Solrora.Brirobex.DTL
{
    public class RelProjeto
    {
        private string _codigoProjeto;
        private string _nomeProjeto;
        private string _vlIdentificador;

        public string CodigoProjeto
        {
            get { return _codigoProjeto; }
            set { _codigoProjeto = value; }
        }

        public string NomeProjeto
        {
            get { return _nomeProjeto; }
            set { _nomeProjeto = value; }
        }
        
        public string VlIdentificador
        {
            get { return _vlIdentificador; }
            set { _vlIdentificador = value; }
        }
    }
}
