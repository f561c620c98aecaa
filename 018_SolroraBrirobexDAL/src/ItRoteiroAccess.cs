/*
 * Maps the itRoteiro table onto ItRoteiro objects for the OleDb base class and adds queries that
 * list a project's roteiros, optionally ordered by nrControle and filtered by mode. Writes depend
 * on the static Exclusao and Autoincremento flags that the base sets before MontarParametro runs.
 * A delete adds only idRoteiro; other writes add the data fields and then idRoteiro unless the key
 * is generated. After an insert, AposIncluir reads idRoteiro back from the parameters, where the
 * base appended the @@Identity value in the auto-increment case.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;
using Solrora.Brirobex.DTL;
using Solrora.System.Exceptions;

namespace Solrora.Brirobex.DAL
{
    public class ItRoteiroAccess : DALAccessPadrao<Solrora.Brirobex.DTL.ItRoteiro, ItRoteiroLista>, IItRoteiro
    {
        #region Implementação do DALPadrao<ClasseDTL,ClasseListaDTL>

        protected override ItRoteiroLista ObterListaDTL()
        {
            return new ItRoteiroLista();
        }

        protected override void ObterInfoTabela(InfoTabela infoTabela)
        {
            infoTabela.Tabela = "itRoteiro";
            infoTabela.StoredProcedure = "spManutencaoItRoteiro";
            // idRoteiro is the key but, unlike the other fields, is not marked required.
            infoTabela.NovoCampo("idRoteiro", "Identificador do roteiro", InfoTabela.TipoCampo.ChavePrimaria);
            infoTabela.NovoCampo("idProjeto", "Identificador do projeto", InfoTabela.TipoCampo.Requerido);
            infoTabela.NovoCampo("nmRoteiro", "Nome do roteiro", InfoTabela.TipoCampo.Requerido);
            infoTabela.NovoCampo("fgModo", "Modo do roteiro", InfoTabela.TipoCampo.Requerido);
            infoTabela.NovoCampo("nrControle", "Numero de controle", InfoTabela.TipoCampo.Requerido);
            infoTabela.NovoCampo("fgPrefixoEstatico", "Prefixo estatico", InfoTabela.TipoCampo.Requerido);

        }

        protected override Solrora.Brirobex.DTL.ItRoteiro MontarDTL(IDataReader sdrRegistro)
        {
            var item = new Solrora.Brirobex.DTL.ItRoteiro
                           {
                               IdRoteiro = Convert.ToInt32(sdrRegistro["idRoteiro"]),
                               IdProjeto = Convert.ToInt32(sdrRegistro["idProjeto"]),
                               NmRoteiro = sdrRegistro["nmRoteiro"].ToString(),
                               FgModo = sdrRegistro["fgModo"].ToString(),
                               NrControle = Convert.ToInt32(sdrRegistro["nrControle"])
                           };
            // fgPrefixoEstatico may be NULL, in which case the property keeps its default; the
            // integer columns above have no such check, so Convert.ToInt32 throws if any of them
            // is NULL.
            if (sdrRegistro["fgPrefixoEstatico"] != DBNull.Value)
            {
                item.FgPrefixoEstatico = Convert.ToBoolean(sdrRegistro["fgPrefixoEstatico"]);
            }
            return item;
        }

        protected override void MontarParametro(Solrora.Brirobex.DTL.ItRoteiro registro, IDataParameterCollection spcParametros)
        {
            // A delete adds only the key, matching the single placeholder of the DELETE text.
            if (Exclusao)
            {
                var parameters = spcParametros as OleDbParameterCollection;

                parameters.AddWithValue("@idRoteiro", registro.IdRoteiro);
            }
            else
            {
                var parameters = spcParametros as OleDbParameterCollection;

                parameters.AddWithValue("@idProjeto", registro.IdProjeto);
                parameters.AddWithValue("@nmRoteiro", registro.NmRoteiro);
                parameters.AddWithValue("@fgModo", registro.FgModo);
                parameters.AddWithValue("@nrControle", registro.NrControle);
                parameters.AddWithValue("@fgPrefixoEstatico", registro.FgPrefixoEstatico);
                // The key goes last so its position matches the WHERE placeholder of the UPDATE
                // text, since OleDb binds by position; on an auto-increment insert it is left out
                // and the base adds it after reading @@Identity.
                if (!Autoincremento)
                {
                    parameters.AddWithValue("@idRoteiro", registro.IdRoteiro);
                }
            }
        }

        protected override void AposIncluir(Solrora.Brirobex.DTL.ItRoteiro registro, IDataParameterCollection spcParametros)
        {
            // This is either the caller's own key or the generated key the base appended after the
            // insert.
            registro.IdRoteiro = Convert.ToInt32((spcParametros as OleDbParameterCollection)["@idRoteiro"].Value);
        }

        #endregion

        #region Implementação de IItRoteiro

        /// <summary>
        /// Busca os roteiros por projeto
        /// </summary>
        /// <param name="projeto">Projeto que deve pesquisar</param>
        public ItRoteiroLista BuscarRoteirosPorProjeto(int projeto)
        {
            // The number is written into the SQL text directly; for example, projeto 5 gives
            // "WHERE idProjeto = 5".
            string where = String.Format("WHERE idProjeto = {0}", projeto);
            IDbCommand scComando = gerenciador.ConexaoBD.ObterComandoSQL(ObterSelect() + where);
            return MontarListaDTL(scComando);
        }

        /// <summary>
        /// Busca os roteiros de um determinado projeto ordenados a partir 
        /// do campo númerio de controle
        /// </summary>
        public ItRoteiroLista BuscarRoteirosPorProjetoOrdenadosPorNrControle(int projeto)
        {
            // Same filter as above, with rows sorted by nrControle ascending.
            string where = String.Format("WHERE idProjeto = {0} ORDER BY nrControle", projeto);
            IDbCommand scComando = gerenciador.ConexaoBD.ObterComandoSQL(ObterSelect() + where);
            return MontarListaDTL(scComando);
        }

        /// <summary>
        /// Retorna uma lista de roteiros ordenada por nrControle
        /// </summary>
        /// <returns>Lista com os roteiros</returns>
        public ItRoteiroLista RetornaRoteirosOrdemNrControle(String modo, int projeto)
        {
            StringBuilder sbSQLWhere = new StringBuilder();
            
            // Here the project is passed as a parameter, added after the command is built.
            sbSQLWhere.Append("WHERE idProjeto = @pIdProjeto ");

            // modo must not be null, since Equals is called on it. "N" and "I" select the same
            // set, rows in mode N or I, and any other value selects mode M. Example: modo "I" with
            // projeto 3 gives "... WHERE idProjeto = @pIdProjeto AND (fgModo = 'N' OR fgModo =
            // 'I') ORDER BY nrControle", with 3 bound to @pIdProjeto.
            if (modo.Equals("N") || modo.Equals("I"))
            {
                sbSQLWhere.Append("AND (fgModo = 'N' OR fgModo = 'I') ");
            }
            else
            {
                sbSQLWhere.Append("AND fgModo = 'M' ");
            }

            // Each appended clause ends with a space, so ORDER BY follows directly.
            IDbCommand scComando = gerenciador.ConexaoBD.ObterComandoSQL(String.Format("{0}{1}ORDER BY nrControle", 
                                                                                        ObterSelect(), sbSQLWhere));
            (scComando.Parameters as OleDbParameterCollection).AddWithValue("@pIdProjeto", projeto);
            return MontarListaDTL(scComando);            
        }

        #endregion
    }
}
