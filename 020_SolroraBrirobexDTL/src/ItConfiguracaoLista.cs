/*
 * Configuration records tie a project id and a panel id and name to display settings such as
 * prefix number, used memory and two colour strings. The list finds one either by configuration
 * and project ids or by a panel name that starts with ITI. Both searches use List.Find, so they
 * return the first match in list order, or null.
 */
using System.Collections.Generic;

namespace Solrora.Brirobex.DTL
{
    public class ItConfiguracaoLista : List<ItConfiguracao>
    {
        public ItConfiguracao BuscarPorIdConfiguracaoProjeto(int idConfiguracao, int idProjeto)
        {
            return Find(delegate(ItConfiguracao item)
            {
                // The configuration id is read through .Value first, so any item tested before a
                // match with a null IdConfiguracao throws InvalidOperationException. IdProjeto is
                // a plain int and is compared directly.
                return item.IdConfiguracao.Value == idConfiguracao
                        && item.IdProjeto == idProjeto;
            });
        }

        public ItConfiguracao BuscarPorPainelTipoITI()
        {
            return Find(delegate(ItConfiguracao item)
            {
                // Length must exceed 3, so "ITI" alone does not match while "ITI-1" does. The ==
                // prefix test is case-sensitive, so "iti-1" is skipped. An item reached with a
                // null NmPainel throws NullReferenceException.
                return item.NmPainel.Length > 3 && item.NmPainel.Substring(0, 3) == "ITI";
            });
        }
    }

    public class ItConfiguracao
    {
        private int? _idConfiguracao;
        private int _idProjeto;
        private int _idPainel;
        private string _nmPainel;
        private string _nmLocalizacao;
        private int _nrPrefixo;
        private int _memoriaUtilizada;
        private string _dsCorPonto;
        private string _dsCorPrefixo;

        public int? IdConfiguracao
        {
            get { return _idConfiguracao; }
            set { _idConfiguracao = value; }
        }

        public int IdProjeto
        {
            get { return _idProjeto; }
            set { _idProjeto = value; }
        }

        public int IdPainel
        {
            get { return _idPainel; }
            set { _idPainel = value; }
        }

        public string NmPainel
        {
            get { return _nmPainel; }
            set { _nmPainel = value; }
        }

        public string NmLocalizacao
        {
            get { return _nmLocalizacao; }
            set { _nmLocalizacao = value; }
        }

        public int NrPrefixo
        {
            get { return _nrPrefixo; }
            set { _nrPrefixo = value; }
        }

        public int MemoriaUtilizada
        {
            get { return _memoriaUtilizada; }
            set { _memoriaUtilizada = value; }
        }
        
        public string DsCorPonto
        {
            get { return _dsCorPonto; }
            set { _dsCorPonto = value; }
        }
        
        public string DsCorPrefixo
        {
            get { return _dsCorPrefixo; }
            set { _dsCorPrefixo = value; }
        }
    }
}
