/*
 * Maps the itParada table to ItParada objects over OleDb through the hooks of DALAccessPadrao. It
 * mirrors the SQL Server class's queries for listing, finding, deleting and numbering the stops of
 * a route, and uses OleDbCommand and OleDbParameterCollection throughout. MontarParametro depends
 * on two flags from the base class. When Exclusao is set it sends only the key. Otherwise it sends
 * the data fields in order and adds idParada last only when Autoincremento is false. Methods that
 * run a command themselves disconnect in a finally block.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Solrora.Brirobex.DTL;

namespace Solrora.Brirobex.DAL
{
    /// <summary>
    /// Classe que representa o acesso aos dados da tabela itParada
    /// com o Microsoft Access
    /// </summary>
    public class ItParadaAccess : DALAccessPadrao<DTL.ItParada, ItParadaLista>, IItParada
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

            // Same column list as the SQL Server version, with idParada flagged only as the
            // primary key.
            infoTabela.NovoCampo("idParada", "Identificador da parada", InfoTabela.TipoCampo.ChavePrimaria);
            infoTabela.NovoCampo("idRoteiro", "Identificador do roteiro", InfoTabela.TipoCampo.Requerido);
            infoTabela.NovoCampo("nrOrdem", "Numero da ordem", InfoTabela.TipoCampo.Requerido);
            infoTabela.NovoCampo("dsMensagem", "Descricao da mensagem", InfoTabela.TipoCampo.Normal);
            infoTabela.NovoCampo("dsMensagemAudio", "Descricao da mensagem de audio", InfoTabela.TipoCampo.Normal);
            infoTabela.NovoCampo("vlArquivoAudio", "Caminho arquivo de audio", InfoTabela.TipoCampo.Normal);
            infoTabela.NovoCampo("dsLocalizacao", "Descricao de localizacao", InfoTabela.TipoCampo.Normal);
            infoTabela.NovoCampo("dsDirecao", "Bytes de direcao", InfoTabela.TipoCampo.Normal);
            infoTabela.NovoCampo("dsIdioma", "Descricao de Idioma", InfoTabela.TipoCampo.Normal);
        }

        /// <see cref="DALBasicoPadrao"/>
        protected override DTL.ItParada MontarDTL(IDataReader sdrRegistro)
        {
            // Integer columns throw on DBNull; text columns become "" through Convert.ToString.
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

            // Skipping DBNull avoids an invalid cast to byte[] and leaves DsDirecao at its
            // default.
            if (sdrRegistro["dsDirecao"] != DBNull.Value)
            {
                itParada.DsDirecao = (byte[])sdrRegistro["dsDirecao"];
            }

            if (sdrRegistro["dsIdioma"] != DBNull.Value)
            {
                // This is a direct cast rather than Convert.ToString, so it throws if the provider
                // returns anything other than a string for the column.
                itParada.DsIdioma = (string)sdrRegistro["dsIdioma"];
            }
                        
            return itParada;
        }

        /// <see cref="DALBasicoPadrao"/>
        protected override void MontarParametro(DTL.ItParada registro, IDataParameterCollection spcParametros)
        {
            // Estes controles evitam que se utilize sempre a mesma instrução DELETE para
            // tabelas distintas. Uma DELETE é específica para uma tabela.
            if (Exclusao)
            {
                ((OleDbParameterCollection)spcParametros).AddWithValue("@idParada", registro.IdParada);                    
                // Leaves after the single key parameter, so a delete command receives only
                // @idParada and none of the data fields.
                return;
            }

            ((OleDbParameterCollection)spcParametros).AddWithValue("@idRoteiro", registro.IdRoteiro);
            ((OleDbParameterCollection)spcParametros).AddWithValue("@nrOrdem", registro.NrOrdem);
            ((OleDbParameterCollection)spcParametros).AddWithValue("@dsMensagem", registro.DsMensagem);
            ((OleDbParameterCollection)spcParametros).AddWithValue("@dsMensagemAudio", registro.DsMensagemAudio);
            ((OleDbParameterCollection)spcParametros).AddWithValue("@vlArquivoAudio", registro.VlArquivoAudio);
            ((OleDbParameterCollection)spcParametros).AddWithValue("@dsLocalizacao", registro.DsLocalizacao);
            ((OleDbParameterCollection)spcParametros).AddWithValue("@dsDirecao", registro.DsDirecao);
            ((OleDbParameterCollection)spcParametros).AddWithValue("@dsIdioma", registro.DsIdioma);

            // OLE DB binds parameters by position, so placing idParada after every data field
            // means the statement's key placeholder must also come last. When Autoincremento is
            // true the key is not sent at all.
            if (!Autoincremento)
            {
                ((OleDbParameterCollection)spcParametros).AddWithValue("@idParada", registro.IdParada);
            }
        }
        
        /// <see cref="DALBasicoPadrao"/>
        protected override void AposIncluir(DTL.ItParada registro, IDataParameterCollection spcParametros)
        {
            // Reads the key from the @idParada entry in the same collection after the insert and
            // converts it to int.
            registro.IdParada = Convert.ToInt32(((OleDbParameterCollection)spcParametros)["@idParada"].Value);
        }

        /// <see cref="ItParada"/>
        public ItParadaLista BuscarPorRoteiroOrdenado(int roteiro)
        {            
            // OLE DB binds @idRoteiro by position, and it is the only placeholder here.
            string strWhere = "WHERE idRoteiro = @idRoteiro";
            string strOrderBy = "ORDER BY nrOrdem";

            OleDbCommand cmmComando = (OleDbCommand)gerenciador.ConexaoBD.ObterComandoSQL(string.Format("{0} {1} {2}", ObterSelect(), strWhere, strOrderBy));
            cmmComando.Parameters.AddWithValue("@idRoteiro", roteiro);

            return MontarListaDTL(cmmComando);
        }

        /// <see cref="ItParada"/>
        public void ExcluirPorRoteiro(int roteiro)
        {
            try
            {
                // The command arrives without text, and both the text and the parameter are set
                // here.
                OleDbCommand cmmComando = (OleDbCommand)gerenciador.ConexaoBD.ObterComando();
                cmmComando.CommandText = string.Format("DELETE FROM {0} WHERE idRoteiro = @idRoteiro", this.InfoTabela.Tabela);
                cmmComando.Parameters.AddWithValue("@idRoteiro", roteiro);

                cmmComando.ExecuteNonQuery();
            }
            finally
            {
                // Disconnects even when the DELETE throws.
                gerenciador.ConexaoBD.Desconectar();
            }
        }

        /// <see cref="ItParada"/>
        public int RetornarProximaOrdem(int codigoRoteiro)
        {
            // Stays 1 when the route has no stops, because MAX then yields a single NULL row.
            int resultado = 1;

            try
            {
                // The alias "as nrOrdem" names the aggregate column, so the reader can find it by
                // that name below.
                string strComandSql = string.Format("SELECT MAX(nrOrdem) as nrOrdem" +
                                                    "  FROM {0} WHERE idRoteiro = @idRoteiro", this.InfoTabela.Tabela);

                OleDbCommand cmmCommando = (OleDbCommand)gerenciador.ConexaoBD.ObterComandoSQL(strComandSql);

                cmmCommando.Parameters.AddWithValue("@idRoteiro", codigoRoteiro);
                // A timeout of 0 removes the time limit on the command.
                cmmCommando.CommandTimeout = 0;
                IDataReader idrReader = cmmCommando.ExecuteReader();

                while (idrReader.Read())
                {
                    if (idrReader["nrOrdem"] != DBNull.Value)
                    {
                        // A highest order of 7 gives 8.
                        resultado = Convert.ToInt32(idrReader["nrOrdem"]) + 1;
                    }
                }

                // The reader is closed before the connection is released in finally.
                idrReader.Close();
                
                return resultado;
            }
            finally
            {
                // Runs after the return value is computed.
                gerenciador.ConexaoBD.Desconectar();
            }
        }

        /// <see cref="ItParada"/>
        public ItParadaLista BuscarParadaPorRoteiroOrdem(int idRoteiro, int nrOrdem)
        {
            // The parameters are added in the same order as their placeholders, route first and
            // then order, as positional binding requires.
            string strWhere = "WHERE idRoteiro = @idRoteiro AND nrOrdem = @nrOrdem";

            OleDbCommand cmmComando = (OleDbCommand)gerenciador.ConexaoBD.ObterComandoSQL(string.Format("{0} {1}", ObterSelect(), strWhere));
            cmmComando.Parameters.AddWithValue("@idRoteiro", idRoteiro);
            cmmComando.Parameters.AddWithValue("@nrOrdem", nrOrdem);

            return MontarListaDTL(cmmComando);
        }
    }
}
