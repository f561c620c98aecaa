/*
 * Maps the itProjeto table, which has an id, a name and a sequential identifier, to ItProjeto
 * objects over SQL Server through the hooks of DALSQLServerPadrao. It adds two queries of its own:
 * a list of all projects ordered by id, and the next project id computed as MAX(idProjeto) + 1.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Solrora.Brirobex.DTL;

namespace Solrora.Brirobex.DAL
{
    /// <summary>
    /// Classe que representa o acesso aos dados da tabela itProjeto
    /// com o Microsoft SQL Server
    /// </summary>
    public class ItProjeto : DALSQLServerPadrao<DTL.ItProjeto, ItProjetoLista>, IItProjeto
    {
        /// <see cref="IDALPadrao"/>
        protected override ItProjetoLista ObterListaDTL()
        {
            return new ItProjetoLista();
        }

        /// <see cref="DALBasico"/>
        protected override void ObterInfoTabela(InfoTabela infoTabela)
        {
            infoTabela.Tabela = "itProjeto";
            infoTabela.StoredProcedure = "spManutencaoItProjeto";

            // idProjeto is flagged only as the primary key, while the name and vlIdentificador are
            // required.
            infoTabela.NovoCampo("idProjeto", "Identificador do projeto", InfoTabela.TipoCampo.ChavePrimaria);
            infoTabela.NovoCampo("nmProjeto", "Nome do projeto", InfoTabela.TipoCampo.Requerido);
            infoTabela.NovoCampo("vlIdentificador", "Identificador sequencial do projeto", InfoTabela.TipoCampo.Requerido);
        }

        /// <see cref="DALBasicoPadrao"/>
        protected override DTL.ItProjeto MontarDTL(IDataReader sdrRegistro)
        {
            // A null nmProjeto becomes "" through ToString(), while a null in either integer
            // column makes Convert.ToInt32 throw.
            return new DTL.ItProjeto
            {
                IdProjeto = Convert.ToInt32(sdrRegistro["idProjeto"]),
                NmProjeto = sdrRegistro["nmProjeto"].ToString(),
                VlIdentificador = Convert.ToInt32(sdrRegistro["vlIdentificador"])
            };
        }

        /// <see cref="DALBasicoPadrao"/>
        protected override void MontarParametro(DTL.ItProjeto registro, IDataParameterCollection spcParametros)
        {
            ((SqlParameterCollection)spcParametros).AddWithValue("@idProjeto", registro.IdProjeto);
            ((SqlParameterCollection)spcParametros).AddWithValue("@nmProjeto", registro.NmProjeto);
            ((SqlParameterCollection)spcParametros).AddWithValue("@vlIdentificador", registro.VlIdentificador);
        }
        
        /// <see cref="DALBasicoPadrao"/>
        protected override void AposIncluir(DTL.ItProjeto registro, IDataParameterCollection spcParametros)
        {
            // Copies back whatever value @idProjeto holds after the insert.
            registro.IdProjeto = Convert.ToInt32(((SqlParameterCollection)spcParametros)["@idProjeto"].Value);
        }

        /// <see cref="ItProjeto"/>
        public ItProjetoLista RetornaProjetosOrdemId()
        {
            // The ORDER BY text is appended directly to the text from ObterSelect, with no WHERE,
            // so every project is returned.
            IDbCommand idcComando = gerenciador.ConexaoBD.ObterComandoSQL(ObterSelect() + "ORDER BY idProjeto");
            return MontarListaDTL(idcComando);
        }

        /// <see cref="ItProjeto"/>
        public int RetornaProximoIdProjeto()
        {
            try
            {
                // On an empty table MAX(idProjeto) + 1 is NULL, ExecuteScalar returns DBNull, and
                // its ToString() is "". When the highest id is 7, the text is "8".
                string idNovoProjeto = gerenciador.ConexaoBD.ObterComandoSQL("SELECT MAX(idProjeto) + 1 FROM itProjeto").ExecuteScalar().ToString();

                if (string.IsNullOrEmpty(idNovoProjeto))
                {
                    // The empty string means no project exists yet, so numbering starts at 1.
                    return 1;
                }

                return Convert.ToInt32(idNovoProjeto);
            }
            finally
            {
                // Disconnects after the scalar query whether it succeeded or threw.
                gerenciador.ConexaoBD.Desconectar();
            }
        }
    }
}
