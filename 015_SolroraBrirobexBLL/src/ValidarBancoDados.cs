/*
 * Passes two database tasks to Aplicacao.DAL.ConexaoBD: checking whether a named database exists,
 * and attaching a data file at a path under a name. Each catch only rethrows the exception.
 */
using System;
using Solrora.Brirobex.DTL;


namespace Solrora.Brirobex.BLL
{
    public class ValidarBancoDados : BLLPadrao
    {
        public bool VerificarSeBancoExiste(string nomeBanco)
        {
            try
            {
                return Aplicacao.DAL.ConexaoBD.VerificarSeBancoExiste(nomeBanco);
            }
            catch (Exception erro)
            {
                throw erro;
            }
        }

        public void CriarAtachamentoArquivoDados(string nomeBanco, string caminho)
        {
            try
            {
                Aplicacao.DAL.ConexaoBD.CriarAtachamentoArquivoDados(nomeBanco, caminho);
            }
            catch (Exception erro)
            {
                throw erro;
            }
        }
    }
}
