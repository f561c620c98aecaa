/*
 * Maps the itMensagem table for SQL Server through the DAL base class hooks: table metadata,
 * row-to-DTL conversion, stored procedure parameters, and reading the key back after an insert.
 * Messages are linked to a roteiro and a configuracao. The search methods filter by those ids, and
 * one also checks the project through itRoteiro. Both delete methods build DELETE text and
 * disconnect in finally, so with ConexaoSqlServer a pending transaction keeps the connection open.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace Solrora.Brirobex.DAL
{
   public class ItMensagem : DALSQLServerPadrao<DTL.ItMensagem, DTL.ItMensagemLista>, IItMensagem
   {
	  protected override DTL.ItMensagemLista ObterListaDTL()
	  {
		 return new DTL.ItMensagemLista();
	  }

	  protected override void ObterInfoTabela(InfoTabela infoTabela)
	  {
		 infoTabela.Tabela = "itMensagem";
		 infoTabela.StoredProcedure = "spManutencaoItMensagem";

		 infoTabela.NovoCampo("idMensagem", "Identificador da mensagem", InfoTabela.TipoCampo.ChavePrimaria);
		 infoTabela.NovoCampo("idRoteiro", "Identificador do roteiro", InfoTabela.TipoCampo.Requerido);
		 infoTabela.NovoCampo("idConfiguracao", "Identificador da configuracao", InfoTabela.TipoCampo.Requerido);
		 infoTabela.NovoCampo("nrEfeito", "Identificador do efeito", InfoTabela.TipoCampo.Requerido);
		 infoTabela.NovoCampo("nrTempoEfeito", "Tempo do efeito", InfoTabela.TipoCampo.Requerido);
		 infoTabela.NovoCampo("nrTempoPermanencia", "Tempo permanencia da tela", InfoTabela.TipoCampo.Requerido);
		 infoTabela.NovoCampo("fgTipo", "Modo da tela", InfoTabela.TipoCampo.Requerido);
		 infoTabela.NovoCampo("xmlObjeto", "Xml dos objetos da tela", InfoTabela.TipoCampo.Requerido);
		 infoTabela.NovoCampo("nrScroll", "Tamanho do scroll", InfoTabela.TipoCampo.Requerido);
		 // btTela holds the raw bytes of the screen; MontarDTL and MontarParametro treat it as a
		 // byte array.
		 infoTabela.NovoCampo("btTela", "Bytes da tela", InfoTabela.TipoCampo.Requerido);
		 infoTabela.NovoCampo("fgInvertido", "Modo invertido para tela", InfoTabela.TipoCampo.Requerido);
         infoTabela.NovoCampo("fgPrefixoInvertido", "Modo invertido para o prefixo", InfoTabela.TipoCampo.Requerido);
         infoTabela.NovoCampo("fgPrefixo", "Prefixo para a mensagem", InfoTabela.TipoCampo.Requerido);
	  }

	  /// <summary>
	  /// The numeric columns are converted to fixed types: nrEfeito, nrTempoEfeito and nrScroll to
	  /// Int16, and nrTempoPermanencia to Double. A value outside the Int16 range makes Convert
	  /// throw.
	  /// </summary>
	  protected override DTL.ItMensagem MontarDTL(IDataReader sdrRegistro)
	  {
		 DTL.ItMensagem stItMensagem = new DTL.ItMensagem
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
			
			// BytesTela is set only when the column holds data; for a NULL it keeps the default
			// from the DTL constructor.
			if (sdrRegistro["btTela"] != DBNull.Value)
			{
				stItMensagem.BytesTela = (byte[])sdrRegistro["btTela"];
			}
			// Calling ToString on DBNull gives an empty string, so a NULL fgInvertido becomes "".
			stItMensagem.FgInvertido = sdrRegistro["fgInvertido"].ToString();
		 // When fgPrefixoInvertido is NULL the property keeps the DTL's default value rather than
		 // an empty string.
		 if (sdrRegistro["fgPrefixoInvertido"] != DBNull.Value)
		 {
		 	stItMensagem.FgPrefixoInvertido = Convert.ToString(sdrRegistro["fgPrefixoInvertido"]);
		 }
		 stItMensagem.FgPrefixo = Convert.ToString(sdrRegistro["fgPrefixo"]);
		 return stItMensagem;
	  }

	  protected override void MontarParametro(DTL.ItMensagem registro, IDataParameterCollection spcParametros)
	  {
		 (spcParametros as SqlParameterCollection).AddWithValue("@idMensagem", registro.IdMensagem);
		 (spcParametros as SqlParameterCollection).AddWithValue("@idRoteiro", registro.IdRoteiro);
		 (spcParametros as SqlParameterCollection).AddWithValue("@idConfiguracao", registro.IdConfiguracao);
		 (spcParametros as SqlParameterCollection).AddWithValue("@nrEfeito", registro.NrEfeito);
		 (spcParametros as SqlParameterCollection).AddWithValue("@nrTempoEfeito", registro.NrTempoEfeito);
		 (spcParametros as SqlParameterCollection).AddWithValue("@nrTempoPermanencia", registro.NrTempoPermanencia);
		 (spcParametros as SqlParameterCollection).AddWithValue("@fgTipo", registro.FgTipo);
		 (spcParametros as SqlParameterCollection).AddWithValue("@xmlObjeto", registro.XmlObjeto);
		 (spcParametros as SqlParameterCollection).AddWithValue("@nrScroll", registro.NrScroll);
		 (spcParametros as SqlParameterCollection).Add("@btTela", SqlDbType.Image);
		 (spcParametros as SqlParameterCollection)["@btTela"].Value = registro.BytesTela;
		 (spcParametros as SqlParameterCollection).AddWithValue("@fgInvertido", registro.FgInvertido);
		 (spcParametros as SqlParameterCollection).AddWithValue("@fgPrefixoInvertido", registro.FgPrefixoInvertido);
		 (spcParametros as SqlParameterCollection).AddWithValue("@fgPrefixo", registro.FgPrefixo);
	  }

	  protected override void AposIncluir(DTL.ItMensagem registro, IDataParameterCollection spcParametros)
	  {
		 // Stores the value of @idMensagem, read after the insert, as the identifier of the new
		 // message.
		 registro.IdMensagem = Convert.ToInt32((spcParametros as SqlParameterCollection)["@idMensagem"].Value);

	  }

	  public DTL.ItMensagemLista BuscarMensagem(int mensagem, int roteiro, int configuracao)
	  {
		  // A message is identified by all three ids together, so the list normally has at most
		  // one item.
		  string strWhere = string.Format("WHERE idMensagem = {0} AND idRoteiro = {1} AND idConfiguracao = {2}", mensagem, roteiro, configuracao);
		  IDbCommand stComando = gerenciador.ConexaoBD.ObterComandoSQL(ObterSelect() + strWhere);
		  return MontarListaDTL(stComando);
	  }

	  public DTL.ItMensagemLista BuscarTodasMensagensRoteiroConfiguracao(int roteiro, int configuracao)
	  {
		  string strWhere = string.Format("WHERE idRoteiro = {0} AND idConfiguracao = {1} ", roteiro, configuracao);
		  // Rows are grouped by fgTipo and ordered by idMensagem within each group.
		  string strOrderBy = "ORDER BY fgTipo, idMensagem";
		  IDbCommand stComando = gerenciador.ConexaoBD.ObterComandoSQL(ObterSelect() + strWhere + strOrderBy);
		  return MontarListaDTL(stComando);
	  }

	  public DTL.ItMensagemLista BuscarTodasMensagensRoteiro(int roteiro)
	  {
		  string strWhere = string.Format("WHERE idRoteiro = {0}", roteiro);
		  IDbCommand stComando = gerenciador.ConexaoBD.ObterComandoSQL(ObterSelect() + strWhere);
		  return MontarListaDTL(stComando);
	  }

	  public DTL.ItMensagemLista BuscarTodasMensagensConfiguracaoProjeto(int configuracao, int projeto)
	  {
		  // The columns are qualified with itMensagem because the subquery also has idRoteiro.
		  // EXISTS keeps only messages whose roteiro belongs to the given project, without adding
		  // itRoteiro columns to the select.
		  string strWhere = string.Format("WHERE itMensagem.idConfiguracao = {0} AND EXISTS ( SELECT 1 FROM itRoteiro WHERE itMensagem.idRoteiro = itRoteiro.idRoteiro AND itRoteiro.idProjeto = {1})", configuracao, projeto);
		  IDbCommand stComando = gerenciador.ConexaoBD.ObterComandoSQL(ObterSelect() + strWhere);
		  return MontarListaDTL(stComando);
	  }

      public void ExcluirMensagensRoteiro(int roteiro, int configuracao)
      {
         // Builds the command in two Format passes: {{0}} and {{1}} escape the braces, so the
         // first pass inserts only the table name. Example: "DELETE FROM itMensagem WHERE
         // idRoteiro = {0} AND idConfiguracao = {1}", which the next line turns into "...
         // idRoteiro = 5 AND idConfiguracao = 2" for 5 and 2.
         string strWhere = string.Format("DELETE FROM {0} WHERE idRoteiro = {{0}} AND idConfiguracao = {{1}}",InfoTabela.Tabela);
         string strComando = String.Format(strWhere, roteiro, configuracao);
         try
         {
            IDbCommand cmd = gerenciador.ConexaoBD.ObterComando();
            cmd.CommandText = strComando;
            cmd.ExecuteNonQuery();
         }
         finally
         {
            // The connection is released even when the DELETE throws.
            gerenciador.ConexaoBD.Desconectar();
         }
      }

      public void ExcluirMensagem(int mensagem, int roteiro, int configuracao)
      {
         // Deletes the one message matching the full three-id key; if no row matches, nothing is
         // removed and no error is raised.
         string strComando = String.Format("DELETE FROM {0} WHERE idMensagem = {1} AND idRoteiro = {2} AND idConfiguracao = {3}",InfoTabela.Tabela, mensagem, roteiro, configuracao);
         try
         {
            IDbCommand cmd = gerenciador.ConexaoBD.ObterComando();
            cmd.CommandText = strComando;
            cmd.ExecuteNonQuery();
         }
         finally
         {
            gerenciador.ConexaoBD.Desconectar();
         }
      }
   }
}
