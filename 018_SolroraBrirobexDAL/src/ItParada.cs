/*
 * Maps the itParada table to ItParada objects over SQL Server through the hooks of
 * DALSQLServerPadrao: table and column metadata, conversion of a row into an object, parameters
 * for spManutencaoItParada, and copying the key back after an insert. Its own queries bind values
 * as named SqlParameters instead of formatting them into the text. They list a route's stops in
 * nrOrdem order, fetch a stop by route and order, delete all stops of a route, and compute the
 * next order number. Methods that run a command themselves close the connection in a finally
 * block.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Solrora.Brirobex.DTL;

namespace Solrora.Brirobex.DAL
{
    /// <summary>
    /// Classe que representa o acesso aos dados da tabela itParada
    /// com o Microsoft SQL Server
    /// </summary>
    public class ItParada : DALSQLServerPadrao<DTL.ItParada, ItParadaLista>, IItParada
    {
        /// <see cref="IDALPadrao"/>
        protected override ItParadaLista ObterListaDTL()
        {
            return new ItParadaLista();
        }

        /// <see cref="DALBasico"/>
        protected override void ObterInfoTabela(InfoTabela infoTabela)
        {
            infoTabela.Tabela = "itParada";
            infoTabela.StoredProcedure = "spManutencaoItParada";

            // idParada is flagged only as the primary key, not as Requerido; idRoteiro and nrOrdem
            // are the required columns and the rest are Normal.
            infoTabela.NovoCampo("idParada", "Identificador da parada", InfoTabela.TipoCampo.ChavePrimaria);
            infoTabela.NovoCampo("idRoteiro", "Identificador do roteiro", InfoTabela.TipoCampo.Requerido);
            infoTabela.NovoCampo("nrOrdem", "Numero da ordem", InfoTabela.TipoCampo.Requerido);
            infoTabela.NovoCampo("dsMensagem", "Descricao da mensagem", InfoTabela.TipoCampo.Normal);
            infoTabela.NovoCampo("dsMensagemAudio", "Descricao da mensagem de audio", InfoTabela.TipoCampo.Normal);
            infoTabela.NovoCampo("vlArquivoAudio", "Caminho arquivo de audio", InfoTabela.TipoCampo.Normal);
            infoTabela.NovoCampo("dsLocalizacao", "Descricao de localizacao", InfoTabela.TipoCampo.Normal);
            // dsDirecao holds binary data: MontarDTL reads it as byte[] and MontarParametro sends
            // it as SqlDbType.Image.
            infoTabela.NovoCampo("dsDirecao", "Bytes de direcao", InfoTabela.TipoCampo.Normal);
            infoTabela.NovoCampo("dsIdioma", "Idioma do arquivo de audio", InfoTabela.TipoCampo.Normal);
        }

        /// <see cref="DALBasicoPadrao"/>
        protected override DTL.ItParada MontarDTL(IDataReader sdrRegistro)
        {
            // The integer columns throw on DBNull, while the text columns become "" through
            // Convert.ToString.
            DTL.ItParada itParada = new DTL.ItParada
            {
                IdParada = Convert.ToInt32(sdrRegistro["idParada"]),
                IdRoteiro = Convert.ToInt32(sdrRegistro["idRoteiro"]),
                NrOrdem = Convert.ToInt32(sdrRegistro["nrOrdem"]),
                DsMensagem = Convert.ToString(sdrRegistro["dsMensagem"]),
                DsMensagemAudio = Convert.ToString(sdrRegistro["dsMensagemAudio"]),
                VlArquivoAudio = Convert.ToString(sdrRegistro["vlArquivoAudio"]),
                DsLocalizacao = Convert.ToString(sdrRegistro["dsLocalizacao"])
            };

            // The cast to byte[] would throw on DBNull, so a null column leaves DsDirecao at its
            // default.
            if (sdrRegistro["dsDirecao"] != DBNull.Value)
            {
                itParada.DsDirecao = (byte[])sdrRegistro["dsDirecao"];
            }

            // Without this check a null language would become "" rather than keeping the object's
            // default.
            if (sdrRegistro["dsIdioma"] != DBNull.Value)
            {
                itParada.DsIdioma = Convert.ToString(sdrRegistro["dsIdioma"]);
            }
                        
            return itParada;
        }

        /// <see cref="DALBasicoPadrao"/>
        protected override void MontarParametro(DTL.ItParada registro, IDataParameterCollection spcParametros)
        {
            ((SqlParameterCollection)spcParametros).AddWithValue("@idParada", registro.IdParada);
            ((SqlParameterCollection)spcParametros).AddWithValue("@idRoteiro", registro.IdRoteiro);
            ((SqlParameterCollection)spcParametros).AddWithValue("@nrOrdem", registro.NrOrdem);
            ((SqlParameterCollection)spcParametros).AddWithValue("@dsMensagem", registro.DsMensagem);
            ((SqlParameterCollection)spcParametros).AddWithValue("@dsMensagemAudio", registro.DsMensagemAudio);
            ((SqlParameterCollection)spcParametros).AddWithValue("@vlArquivoAudio", registro.VlArquivoAudio);
            ((SqlParameterCollection)spcParametros).AddWithValue("@dsLocalizacao", registro.DsLocalizacao);

            ((SqlParameterCollection)spcParametros).Add("@dsDirecao", SqlDbType.Image);
            ((SqlParameterCollection)spcParametros)["@dsDirecao"].Value = registro.DsDirecao;

            ((SqlParameterCollection)spcParametros).AddWithValue("@dsIdioma", registro.DsIdioma);
        }
        
        /// <see cref="DALBasicoPadrao"/>
        protected override void AposIncluir(DTL.ItParada registro, IDataParameterCollection spcParametros)
        {
            // Copies back whatever the @idParada parameter holds after the insert; DBNull there
            // makes Convert.ToInt32 throw.
            registro.IdParada = Convert.ToInt32(((SqlParameterCollection)spcParametros)["@idParada"].Value);
        }

        /// <see cref="ItParada"/>
        public ItParadaLista BuscarPorRoteiroOrdenado(int roteiro)
        {            
            // The route is bound as @idRoteiro instead of being formatted into the text.
            string strWhere = "WHERE idRoteiro = @idRoteiro";
            string strOrderBy = "ORDER BY nrOrdem";

            // The three pieces are joined with single spaces, giving the base SELECT, then WHERE,
            // then ORDER BY nrOrdem.
            SqlCommand cmmComando = (SqlCommand)gerenciador.ConexaoBD.ObterComandoSQL(string.Format("{0} {1} {2}", ObterSelect(), strWhere, strOrderBy));
            cmmComando.Parameters.AddWithValue("@idRoteiro", roteiro);

            return MontarListaDTL(cmmComando);
        }

        /// <see cref="ItParada"/>
        public void ExcluirPorRoteiro(int roteiro)
        {
            try
            {
                SqlCommand cmmComando = (SqlCommand)gerenciador.ConexaoBD.ObterComando();
                // Deletes every stop of the route in one statement, with the table name taken from
                // InfoTabela.
                cmmComando.CommandText = string.Format("DELETE FROM {0} WHERE idRoteiro = @idRoteiro", this.InfoTabela.Tabela);
                cmmComando.Parameters.AddWithValue("@idRoteiro", roteiro);

                cmmComando.ExecuteNonQuery();
            }
            finally
            {
                // The connection is closed even if the DELETE fails.
                gerenciador.ConexaoBD.Desconectar();
            }
        }

        /// <see cref="ItParada"/>
        public int RetornarProximaOrdem(int codigoRoteiro)
        {
            // MAX over a route with no stops returns one row holding NULL, so in that case the
            // result stays 1.
            int resultado = 1;

            try
            {
                string strComandSql = string.Format("SELECT MAX(nrOrdem) nrOrdem  FROM {0} WHERE idRoteiro = @idRoteiro", this.InfoTabela.Tabela);

                SqlCommand cmmCommando = (SqlCommand)gerenciador.ConexaoBD.ObterComandoSQL(strComandSql);

                cmmCommando.Parameters.AddWithValue("@idRoteiro", codigoRoteiro);
                // A CommandTimeout of 0 makes SqlCommand wait without a time limit.
                cmmCommando.CommandTimeout = 0;
                IDataReader idrReader = cmmCommando.ExecuteReader();

                while (idrReader.Read())
                {
                    if (idrReader["nrOrdem"] != DBNull.Value)
                    {
                        // When the highest order of the route is 4, the result is 5.
                        resultado = Convert.ToInt32(idrReader["nrOrdem"]) + 1;
                    }
                }

                // The reader is closed before the finally block disconnects.
                idrReader.Close();
                
                return resultado;
            }
            finally
            {
                // Runs after the return value has been computed, so the caller still gets the
                // result.
                gerenciador.ConexaoBD.Desconectar();
            }
        }

        /// <see cref="ItParada"/>
        public ItParadaLista BuscarParadaPorRoteiroOrdem(int idRoteiro, int nrOrdem)
        {
            // Both the route and the order number must match; both are bound as parameters.
            string strWhere = "WHERE idRoteiro = @idRoteiro AND nrOrdem = @nrOrdem";

            SqlCommand cmmComando = (SqlCommand)gerenciador.ConexaoBD.ObterComandoSQL(string.Format("{0} {1}", ObterSelect(), strWhere));
            cmmComando.Parameters.AddWithValue("@idRoteiro", idRoteiro);
            cmmComando.Parameters.AddWithValue("@nrOrdem", nrOrdem);

            return MontarListaDTL(cmmComando);
        }
    }
}
