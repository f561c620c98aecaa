/*
 * Maps the itConfiguracao table for SQL Server by filling in the hooks of the shared DAL base
 * class. It describes the table and its maintenance stored procedure, builds the DTL from a reader
 * row, supplies stored procedure parameters, and copies the key back into the record after an
 * insert. The query methods add a WHERE clause built from integer arguments to ObterSelect() and
 * turn the rows into a list with MontarListaDTL. Excluir sends a plain DELETE through the shared
 * connection.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace Solrora.Brirobex.DAL
{
   public class ItConfiguracao : DALSQLServerPadrao<DTL.ItConfiguracao, DTL.ItConfiguracaoLista>, IItConfiguracao
   {
	  protected override DTL.ItConfiguracaoLista ObterListaDTL()
	  {
		 return new DTL.ItConfiguracaoLista();
	  }

	  protected override void ObterInfoTabela(InfoTabela infoTabela)
	  {
		 infoTabela.Tabela = "itConfiguracao";
		 infoTabela.StoredProcedure = "spManutencaoItConfiguracao";

		 // Unlike the Access version, the key field here is flagged only as ChavePrimaria, without
		 // Requerido.
		 infoTabela.NovoCampo("idConfiguracao", "Identificador de configuracao", InfoTabela.TipoCampo.ChavePrimaria);
		 infoTabela.NovoCampo("idProjeto", "Identificador do projeto", InfoTabela.TipoCampo.Requerido);
		 infoTabela.NovoCampo("idPainel", "Identificador do painel", InfoTabela.TipoCampo.Requerido);
		 infoTabela.NovoCampo("nmLocalizacao", "Localizacao do painel", InfoTabela.TipoCampo.Requerido);
		 infoTabela.NovoCampo("nrPrefixo", "Numero colunas prefixo", InfoTabela.TipoCampo.Requerido);
		 infoTabela.NovoCampo("dsCorPonto", "Cor dos pontos", InfoTabela.TipoCampo.Requerido);
		 // No TipoCampo is given, so dsCorPrefixo is neither a key nor a required field.
		 infoTabela.NovoCampo("dsCorPrefixo", "Cor dos prefixo");
	  }

	  protected override DTL.ItConfiguracao MontarDTL(IDataReader sdrRegistro)
	  {
		 return new DTL.ItConfiguracao
		 {
			 IdConfiguracao = Convert.ToInt32(sdrRegistro["idConfiguracao"]),
			 IdProjeto = Convert.ToInt32(sdrRegistro["idProjeto"]),
			 IdPainel = Convert.ToInt32(sdrRegistro["idPainel"]),
			 NmLocalizacao = sdrRegistro["nmLocalizacao"].ToString(),
			 NrPrefixo = Convert.ToInt32(sdrRegistro["nrPrefixo"]),
			 DsCorPonto = sdrRegistro["dsCorPonto"].ToString(),
			 DsCorPrefixo = sdrRegistro["dsCorPrefixo"].ToString()
		 };
	  }

	  protected override void MontarParametro(DTL.ItConfiguracao registro, IDataParameterCollection spcParametros)
	  {
		 (spcParametros as SqlParameterCollection).AddWithValue("@idConfiguracao", registro.IdConfiguracao);
		 (spcParametros as SqlParameterCollection).AddWithValue("@idProjeto", registro.IdProjeto);
		 (spcParametros as SqlParameterCollection).AddWithValue("@idPainel", registro.IdPainel);
		 (spcParametros as SqlParameterCollection).AddWithValue("@nmLocalizacao", registro.NmLocalizacao);
		 (spcParametros as SqlParameterCollection).AddWithValue("@nrPrefixo", registro.NrPrefixo);
		 (spcParametros as SqlParameterCollection).AddWithValue("@dsCorPonto", registro.DsCorPonto);
		 (spcParametros as SqlParameterCollection).AddWithValue("@dsCorPrefixo", registro.DsCorPrefixo);
	  }

	  protected override void AposIncluir(DTL.ItConfiguracao registro, IDataParameterCollection spcParametros)
	  {
		 // Reads the value left in @idConfiguracao once the insert has run and stores it in the
		 // record as its identifier.
		 registro.IdConfiguracao = Convert.ToInt32((spcParametros as SqlParameterCollection)["@idConfiguracao"].Value);

	  }

	  public void Excluir(int idConfiguracao, int idProjeto)
	  {
		 // The values are ints formatted straight into the SQL, so they need no quoting.
		 string strComando = String.Format("DELETE FROM {0} WHERE idConfiguracao = {1} AND idProjeto = {2}", InfoTabela.Tabela, idConfiguracao, idProjeto);
		 try
		 {
			IDbCommand cmd = gerenciador.ConexaoBD.ObterComando();
			cmd.CommandText = strComando;
			cmd.ExecuteNonQuery();
		 }
		 finally
		 {
			// Runs in finally so the connection is released even if the DELETE throws; with
			// ConexaoSqlServer it stays open while a transaction is pending.
			gerenciador.ConexaoBD.Desconectar();
		 }
	  }

	  public DTL.ItConfiguracaoLista BuscarConfiguracaoPorProjetoNumero(int projeto, int numero)
	  {
		  string strWhere = string.Format("WHERE idProjeto = {0} AND idConfiguracao = {1}", projeto, numero);
		  IDbCommand stComando = gerenciador.ConexaoBD.ObterComandoSQL(ObterSelect() + strWhere);
		  return MontarListaDTL(stComando);
	  }


	  public DTL.ItConfiguracaoLista BuscarUltimoPainelConfiguracao(int projeto)
	  {
		  // The trailing space keeps the ORDER BY clause that is appended next from running into
		  // the WHERE value.
		  string strWhere = string.Format("WHERE idProjeto = {0} ", projeto);

		  // Every row has the same idProjeto, so the descending idConfiguracao puts the highest
		  // configuration first; the whole list is still returned.
		  string strOrderBy = "ORDER BY idProjeto, idConfiguracao DESC";
		  IDbCommand stComando = gerenciador.ConexaoBD.ObterComandoSQL(ObterSelect() + strWhere + strOrderBy);
		  return MontarListaDTL(stComando);
	  }

	  

	  public DTL.ItConfiguracaoLista BuscarTodasConfiguracoesPorProjeto(int projeto)
	   {
		   string strWhere = string.Format("WHERE idProjeto = {0} ", projeto);
		  IDbCommand stComando = gerenciador.ConexaoBD.ObterComandoSQL(ObterSelect() + strWhere);
		  return MontarListaDTL(stComando);
	   }
   }
}
