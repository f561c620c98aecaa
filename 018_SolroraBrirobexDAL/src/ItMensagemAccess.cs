/*
 * Maps the itMensagem table to ItMensagem objects over an OleDb connection by filling in the hooks
 * of DALAccessPadrao. ObterInfoTabela names the table, the maintenance procedure and the columns;
 * MontarDTL turns one reader row into an object; MontarParametro copies an object's properties
 * into OleDb parameters in a fixed order; and AposIncluir reads the identifier back from that same
 * parameter collection after an insert. The search methods append a WHERE clause to the text from
 * ObterSelect and pass the command to MontarListaDTL. The two delete methods build and run their
 * own DELETE through gerenciador.ConexaoBD and then disconnect.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Solrora.Brirobex.DTL;

namespace Solrora.Brirobex.DAL
{
    /// <summary>
    /// Classe que representa o acesso aos dados da tabela itMensagem para o Microsoft Access
    /// </summary>
    public class ItMensagemAccess : DALAccessPadrao<DTL.ItMensagem, ItMensagemLista>, IItMensagem
    {
        /// <see cref="IDALPadrao"/>
        protected override ItMensagemLista ObterListaDTL()
        {
            // Gives the base class a new, empty ItMensagemLista each time it asks for one.
            return new ItMensagemLista();
        }

        /// <see cref="DALBasico"/>
        protected override void ObterInfoTabela(InfoTabela infoTabela)
        {
            infoTabela.Tabela = "itMensagem";
            // The procedure name is stored next to the table name so the base class can find both
            // in the same InfoTabela.
            infoTabela.StoredProcedure = "spManutencaoItMensagem";

            // The flags are combined with a bitwise OR, so TipoCampo works as a flag set;
            // idMensagem is both the primary key and required.
            infoTabela.NovoCampo("idMensagem", "Identificador da mensagem", InfoTabela.TipoCampo.ChavePrimaria | InfoTabela.TipoCampo.Requerido);
            infoTabela.NovoCampo("idRoteiro", "Identificador do roteiro", InfoTabela.TipoCampo.Requerido);
            infoTabela.NovoCampo("idConfiguracao", "Identificador da configuracao", InfoTabela.TipoCampo.Requerido);
            infoTabela.NovoCampo("nrEfeito", "Identificador do efeito", InfoTabela.TipoCampo.Requerido);
            infoTabela.NovoCampo("nrTempoEfeito", "Tempo do efeito", InfoTabela.TipoCampo.Requerido);
            infoTabela.NovoCampo("nrTempoPermanencia", "Tempo permanencia da tela", InfoTabela.TipoCampo.Requerido);
            infoTabela.NovoCampo("fgTipo", "Modo da tela", InfoTabela.TipoCampo.Requerido);
            infoTabela.NovoCampo("xmlObjeto", "Xml dos objetos da tela", InfoTabela.TipoCampo.Requerido);
            infoTabela.NovoCampo("nrScroll", "Tamanho do scroll", InfoTabela.TipoCampo.Requerido);
            infoTabela.NovoCampo("btTela", "Bytes da tela", InfoTabela.TipoCampo.Requerido);
            infoTabela.NovoCampo("fgInvertido", "Modo invertido para tela", InfoTabela.TipoCampo.Requerido);
            infoTabela.NovoCampo("fgPrefixoInvertido", "Modo invertido para o prefixo", InfoTabela.TipoCampo.Requerido);
            infoTabela.NovoCampo("fgPrefixo", "Prefixo para a mensagem", InfoTabela.TipoCampo.Requerido);
        }

        /// <see cref="DALBasicoPadrao"/>
        protected override DTL.ItMensagem MontarDTL(IDataReader sdrRegistro)
        {
            // Convert.ToInt32 and Convert.ToInt16 throw on DBNull, so every numeric column read
            // here must hold a value. nrEfeito, nrTempoEfeito and nrScroll are narrowed to Int16,
            // and nrTempoPermanencia keeps fractions (2.5 stays 2.5). The text columns fgTipo and
            // xmlObjeto become "" when null, because DBNull.ToString() returns an empty string.
            DTL.ItMensagem itMensagem = new DTL.ItMensagem
            {
                IdMensagem = Convert.ToInt32(sdrRegistro["idMensagem"]),
                IdRoteiro = Convert.ToInt32(sdrRegistro["idRoteiro"]),
                IdConfiguracao = Convert.ToInt32(sdrRegistro["idConfiguracao"]),
                NrEfeito = Convert.ToInt16(sdrRegistro["nrEfeito"]),
                NrTempoEfeito = Convert.ToInt16(sdrRegistro["nrTempoEfeito"]),
                NrTempoPermanencia = Convert.ToDouble(sdrRegistro["nrTempoPermanencia"]),
                FgTipo = sdrRegistro["fgTipo"].ToString(),
                XmlObjeto = sdrRegistro["xmlObjeto"].ToString(),
                NrScroll = Convert.ToInt16(sdrRegistro["nrScroll"])
            };

            // A direct cast of DBNull to byte[] would throw, so a null image is skipped and
            // BytesTela keeps the object's default.
            if (sdrRegistro["btTela"] != DBNull.Value)
            {
                itMensagem.BytesTela = (byte[])sdrRegistro["btTela"];
            }
            
            // ToString() on a null column yields "", so this assignment never fails for DBNull.
            itMensagem.FgInvertido = sdrRegistro["fgInvertido"].ToString();

            // Convert.ToString(DBNull.Value) would give "", so this check keeps the object's
            // default instead of overwriting it with an empty string.
            if (sdrRegistro["fgPrefixoInvertido"] != DBNull.Value)
            {
                itMensagem.FgPrefixoInvertido = Convert.ToString(sdrRegistro["fgPrefixoInvertido"]);
            }

            // A null fgPrefixo arrives as "", not as null.
            itMensagem.FgPrefixo = Convert.ToString(sdrRegistro["fgPrefixo"]);
            
            return itMensagem;
        }

        /// <see cref="DALBasicoPadrao"/>
        protected override void MontarParametro(DTL.ItMensagem registro, IDataParameterCollection spcParametros)
        {
            ((OleDbParameterCollection)spcParametros).AddWithValue("@idMensagem", registro.IdMensagem);
            ((OleDbParameterCollection)spcParametros).AddWithValue("@idRoteiro", registro.IdRoteiro);
            ((OleDbParameterCollection)spcParametros).AddWithValue("@idConfiguracao", registro.IdConfiguracao);
            ((OleDbParameterCollection)spcParametros).AddWithValue("@nrEfeito", registro.NrEfeito);
            ((OleDbParameterCollection)spcParametros).AddWithValue("@nrTempoEfeito", registro.NrTempoEfeito);
            ((OleDbParameterCollection)spcParametros).AddWithValue("@nrTempoPermanencia", registro.NrTempoPermanencia);
            ((OleDbParameterCollection)spcParametros).AddWithValue("@fgTipo", registro.FgTipo);
            ((OleDbParameterCollection)spcParametros).AddWithValue("@xmlObjeto", registro.XmlObjeto);
            ((OleDbParameterCollection)spcParametros).AddWithValue("@nrScroll", registro.NrScroll);
            ((OleDbParameterCollection)spcParametros).AddWithValue("@btTela", registro.BytesTela);            
            ((OleDbParameterCollection)spcParametros).AddWithValue("@fgInvertido", registro.FgInvertido);
            ((OleDbParameterCollection)spcParametros).AddWithValue("@fgPrefixoInvertido", registro.FgPrefixoInvertido);
            ((OleDbParameterCollection)spcParametros).AddWithValue("@fgPrefixo", registro.FgPrefixo);
        }
        
        /// <see cref="DALBasicoPadrao"/>
        protected override void AposIncluir(DTL.ItMensagem registro, IDataParameterCollection spcParametros)
        {
            // Takes the key from the @idMensagem parameter that MontarParametro added, so whatever
            // value the command leaves there after the insert becomes the object's IdMensagem;
            // DBNull there makes Convert.ToInt32 throw.
            registro.IdMensagem = Convert.ToInt32(((OleDbParameterCollection)spcParametros)["@idMensagem"].Value);
        }

        /// <see cref="IItMensagem"/>
        public ItMensagemLista BuscarMensagem(int mensagem, int roteiro, int configuracao)
        {
            // All three keys must match. For BuscarMensagem(5, 2, 1) the clause is "WHERE
            // idMensagem = 5 AND idRoteiro = 2 AND idConfiguracao = 1", appended directly to the
            // text from ObterSelect.
            string strWhere = string.Format("WHERE idMensagem = {0} AND idRoteiro = {1} AND idConfiguracao = {2}", mensagem, roteiro, configuracao);
            IDbCommand idcComando = gerenciador.ConexaoBD.ObterComandoSQL(ObterSelect() + strWhere);
            return MontarListaDTL(idcComando);
        }

        /// <see cref="IItMensagem"/>
        public ItMensagemLista BuscarTodasMensagensRoteiroConfiguracao(int roteiro, int configuracao)
        {
            // The trailing space keeps the WHERE clause apart from the ORDER BY that the next line
            // appends right after it.
            string strWhere = string.Format("WHERE idRoteiro = {0} AND idConfiguracao = {1} ", roteiro, configuracao);
            // Rows come out grouped by fgTipo, and within each group in idMensagem order.
            IDbCommand idcComando = gerenciador.ConexaoBD.ObterComandoSQL(string.Format("{0}{1}ORDER BY fgTipo, idMensagem", ObterSelect(), strWhere));
            return MontarListaDTL(idcComando);
        }

        /// <see cref="IItMensagem"/>
        public ItMensagemLista BuscarTodasMensagensRoteiro(int roteiro)
        {
            // Matches every message of the route, across all configurations.
            string strWhere = string.Format("WHERE idRoteiro = {0}", roteiro);
            IDbCommand idcComando = gerenciador.ConexaoBD.ObterComandoSQL(ObterSelect() + strWhere);
            return MontarListaDTL(idcComando);
        }

        /// <see cref="IItMensagem"/>
        public ItMensagemLista BuscarTodasMensagensConfiguracaoProjeto(int configuracao, int projeto)
        {
            // The columns are qualified with the table name because itMensagem and itRoteiro both
            // have idRoteiro. EXISTS keeps only the messages whose route belongs to the given
            // project, so configuracao = 3 and projeto = 10 return the messages of configuration 3
            // on any route of project 10.
            string strWhere = string.Format("WHERE itMensagem.idConfiguracao = {0} " +
                                            "AND EXISTS ( SELECT 1 FROM itRoteiro " +
                                                        "WHERE itMensagem.idRoteiro = itRoteiro.idRoteiro " +
                                                        "AND itRoteiro.idProjeto = {1})", configuracao.ToString(), projeto.ToString());
            IDbCommand idcComando = gerenciador.ConexaoBD.ObterComandoSQL(ObterSelect() + strWhere);
            return MontarListaDTL(idcComando);
        }

        /// <see cref="ItMensagemAccess"/>
        public void ExcluirMensagensRoteiro(int roteiro, int configuracao)
        {
            // The table name comes from InfoTabela.Tabela, which ObterInfoTabela sets to
            // "itMensagem".
            string deleteSql = string.Format("DELETE FROM {0} " +
                                             "WHERE idRoteiro = {1} " +
                                             "AND idConfiguracao = {2}", this.InfoTabela.Tabela, roteiro, configuracao);
            try
            {
                // ObterComando gives a command with no text, which is why CommandText is set
                // before the command runs.
                IDbCommand idcComando = gerenciador.ConexaoBD.ObterComando();
                idcComando.CommandText = deleteSql;
                idcComando.ExecuteNonQuery();
            }
            finally
            {
                // The finally block closes the connection even when ExecuteNonQuery throws.
                gerenciador.ConexaoBD.Desconectar();
            }
        }

        /// <see cref="IItMensagem"/>
        public void ExcluirMensagem(int mensagem, int roteiro, int configuracao)
        {
            // Removes only the rows matching all three keys, where ExcluirMensagensRoteiro removes
            // every message of a route and configuration.
            string deleteSql = string.Format("DELETE FROM {0} " +
                                             "WHERE idMensagem = {1} " +
                                             "AND idRoteiro = {2} " +
                                             "AND idConfiguracao = {3}", this.InfoTabela.Tabela, mensagem, roteiro, configuracao);
            try
            {
                IDbCommand idcComando = gerenciador.ConexaoBD.ObterComando();
                idcComando.CommandText = deleteSql;
                idcComando.ExecuteNonQuery();
            }
            finally
            {
                // Disconnects whether or not the DELETE succeeded.
                gerenciador.ConexaoBD.Desconectar();
            }
        }
    }
}
