/*
 * Base class that gives each business class the Aplicacao it uses to reach the DAL and the other
 * business classes.
 */
using System;
using Solrora.Brirobex.DTL;
using Solrora.Brirobex.DAL;

namespace Solrora.Brirobex.BLL
{
    public class BLLPadrao
    {
        [Flags]
        protected enum TipoOperacao
        {
            Inclusao = 0,
            Alteracao = 1
        }
        public Aplicacao Aplicacao { get; set; }
    }
}
