/*
 * Maps the itProjeto table onto ItProjeto objects for the OleDb base class and adds two project
 * queries: all projects ordered by idProjeto, and the next project number. The base class calls
 * ObterInfoTabela at construction, MontarDTL for each row read, MontarParametro before each write
 * and AposIncluir after an insert.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Solrora.Brirobex.DTL;

namespace Solrora.Brirobex.DAL
{
    public class ItProjetoAccess : DALAccessPadrao<DTL.ItProjeto, ItProjetoLista>, IItProjeto
    {
        #region Implementação do DALPadrao<ClasseDTL,ClasseListaDTL>

        protected override ItProjetoLista ObterListaDTL()
        {
            return new ItProjetoLista();
        }

        protected override void ObterInfoTabela(InfoTabela infoTabela)
        {
            infoTabela.Tabela = "itProjeto";
            infoTabela.StoredProcedure = "spManutencaoItProjeto";
            // idProjeto is both key and required; the base uses it in BuscarPorCodigo and in the
            // UPDATE and DELETE conditions.
            infoTabela.NovoCampo("idProjeto", "Identificador do projeto", InfoTabela.TipoCampo.ChavePrimaria | InfoTabela.TipoCampo.Requerido);
            infoTabela.NovoCampo("nmProjeto", "Nome do projeto", InfoTabela.TipoCampo.Requerido);
            infoTabela.NovoCampo("vlIdentificador", "Identificador sequencial do projeto", InfoTabela.TipoCampo.Requerido);
        }

        protected override DTL.ItProjeto MontarDTL(IDataReader sdrRegistro)
        {
            // Convert.ToInt32 throws on DBNull, so idProjeto and vlIdentificador must be non-null
            // in every row read.
            var item = new DTL.ItProjeto
                           {
                               IdProjeto = Convert.ToInt32(sdrRegistro["idProjeto"]),
                               NmProjeto = sdrRegistro["nmProjeto"].ToString(),
                               VlIdentificador = Convert.ToInt32(sdrRegistro["vlIdentificador"])
                           };

            return item;

        }

        protected override void MontarParametro(DTL.ItProjeto registro, IDataParameterCollection spcParametros)
        {
            // A delete needs only the key; otherwise all three fields are added, key first, and
            // OleDb binds them by position in that order.
            if (Exclusao)
            {
                var parameters = spcParametros as OleDbParameterCollection;

                parameters.AddWithValue("@idProjeto", registro.IdProjeto);
            }
            else
            {
                var parameters = spcParametros as OleDbParameterCollection;

                parameters.AddWithValue("@idProjeto", registro.IdProjeto);
                parameters.AddWithValue("@nmProjeto", registro.NmProjeto);
                parameters.AddWithValue("@vlIdentificador", registro.VlIdentificador);
            }
        }

        protected override void AposIncluir(DTL.ItProjeto registro, IDataParameterCollection spcParametros)
        {
            // After an insert, the @idProjeto parameter value is copied back onto the record.
            registro.IdProjeto = Convert.ToInt32((spcParametros as OleDbParameterCollection)["@idProjeto"].Value);
        }

        #endregion

        #region Implementação de IItProjeto

        /// <summary>
        /// Retorna uma lista de projetos ordenada por IdProjeto
        /// </summary>
        /// <returns>Lista com os projetos</returns>
        public ItProjetoLista RetornaProjetosOrdemId()
        {
            // ObterSelect ends in a space, so the ORDER BY clause attaches directly.
            IDbCommand scComando = gerenciador.ConexaoBD.ObterComandoSQL(ObterSelect() + "ORDER BY idProjeto");
            return MontarListaDTL(scComando);
        }

        public int RetornaProximoIdProjeto()
        {
            try
            {
                // Example: with a maximum of 7 the query returns 8; on an empty table MAX is NULL,
                // which comes back as DBNull whose ToString is empty, so 1 is returned.
                string id = gerenciador.ConexaoBD.ObterComandoSQL("SELECT MAX(idProjeto) + 1 FROM itProjeto").ExecuteScalar().ToString();
                if (string.IsNullOrEmpty(id))
                {
                    return 1;
                }
                return Convert.ToInt32(id);
            }
            finally
            {
                // Desconectar runs even when the query or the conversion throws.
                gerenciador.ConexaoBD.Desconectar();
            }

        }

        #endregion
    }
}
