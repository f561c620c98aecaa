/*
 * Maps the itConfiguracao table for the Access/OleDb base class through the same hooks and queries
 * as the SQL Server version. It differs in three ways: the key field is flagged as both primary
 * key and required, parameters go into an OleDbParameterCollection, and a delete through the base
 * class sends only the key. The search methods add WHERE and ORDER BY text to ObterSelect() and
 * map the rows with MontarListaDTL. Excluir runs a DELETE on the shared connection and always
 * disconnects afterwards.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace Solrora.Brirobex.DAL
{
    public class ItConfiguracaoAccess : DALAccessPadrao<DTL.ItConfiguracao, DTL.ItConfiguracaoLista>, IItConfiguracao 
    {
		
		protected override DTL.ItConfiguracaoLista ObterListaDTL()
		{
			return new DTL.ItConfiguracaoLista();
		}
		
		protected override void ObterInfoTabela(InfoTabela infoTabela)
		{
			infoTabela.Tabela = "itConfiguracao";
			infoTabela.StoredProcedure = "spManutencaoItConfiguracao";

			// TipoCampo values are combined with a bitwise OR here, so the key field also counts
			// as required.
			infoTabela.NovoCampo("idConfiguracao", "Identificador de configuracao", InfoTabela.TipoCampo.ChavePrimaria | InfoTabela.TipoCampo.Requerido);
			infoTabela.NovoCampo("idProjeto", "Identificador do projeto", InfoTabela.TipoCampo.Requerido);
			infoTabela.NovoCampo("idPainel", "Identificador do painel", InfoTabela.TipoCampo.Requerido);
			infoTabela.NovoCampo("nmLocalizacao", "Localizacao do painel", InfoTabela.TipoCampo.Requerido);
			infoTabela.NovoCampo("nrPrefixo", "Numero colunas prefixo", InfoTabela.TipoCampo.Requerido);
			infoTabela.NovoCampo("dsCorPonto", "Cor dos pontos", InfoTabela.TipoCampo.Requerido);
			infoTabela.NovoCampo("dsCorPrefixo", "Cor dos prefixo");
		}
		
		protected override DTL.ItConfiguracao MontarDTL(IDataReader sdrRegistro)
		{ 
			return new DTL.ItConfiguracao(){
				IdConfiguracao = Convert.ToInt32(sdrRegistro["idConfiguracao"])
				,IdProjeto = Convert.ToInt32(sdrRegistro["idProjeto"])
				,IdPainel = Convert.ToInt32(sdrRegistro["idPainel"])
				,NmLocalizacao = sdrRegistro["nmLocalizacao"].ToString()
				,NrPrefixo = Convert.ToInt32(sdrRegistro["nrPrefixo"])
				,DsCorPonto = sdrRegistro["dsCorPonto"].ToString()
				,DsCorPrefixo = sdrRegistro["dsCorPrefixo"].ToString()
			};
		}
		
		protected override void MontarParametro(DTL.ItConfiguracao registro, IDataParameterCollection spcParametros)
		{
            // Exclusao is set by the base class; for a delete only the key is sent, while other
            // operations send every column.
            if (Exclusao)
                (spcParametros as OleDbParameterCollection).AddWithValue("@idConfiguracao", registro.IdConfiguracao);
            else
            {
                (spcParametros as OleDbParameterCollection).AddWithValue("@idConfiguracao", registro.IdConfiguracao);
                (spcParametros as OleDbParameterCollection).AddWithValue("@idProjeto", registro.IdProjeto);
                (spcParametros as OleDbParameterCollection).AddWithValue("@idPainel", registro.IdPainel);
                (spcParametros as OleDbParameterCollection).AddWithValue("@nmLocalizacao", registro.NmLocalizacao);
                (spcParametros as OleDbParameterCollection).AddWithValue("@nrPrefixo", registro.NrPrefixo);
                (spcParametros as OleDbParameterCollection).AddWithValue("@dsCorPonto", registro.DsCorPonto);
                (spcParametros as OleDbParameterCollection).AddWithValue("@dsCorPrefixo", registro.DsCorPrefixo);
            }
		}


        protected override void AposIncluir(DTL.ItConfiguracao registro, IDataParameterCollection spcParametros)
        {
            // Copies the value left in @idConfiguracao after the insert back into the record; the
            // cast assumes the base supplied an OleDb collection.
            registro.IdConfiguracao = Convert.ToInt32((spcParametros as OleDbParameterCollection)["@idConfiguracao"].Value);

        }

		public void Excluir(int idConfiguracao, int idProjeto)
		{
			// This builds the same DELETE text as the SQL Server class, from integer values only.
			string strComando = String.Format("DELETE FROM {0} WHERE idConfiguracao = {1} AND idProjeto = {2}", InfoTabela.Tabela,idConfiguracao, idProjeto);
			try
			{
				IDbCommand cmd = gerenciador.ConexaoBD.ObterComando();
				cmd.CommandText = strComando;
				cmd.ExecuteNonQuery();
			}
			finally
			{
				// Disconnecting in finally releases the connection on both success and failure.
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
		  string strWhere = string.Format("WHERE idProjeto = {0} ", projeto);

		  // The highest idConfiguracao for the project comes first, so callers can take the first
		  // item as the latest panel configuration.
		  string strOrderBy = "ORDER BY idProjeto, idConfiguracao DESC";
		  IDbCommand stComando = gerenciador.ConexaoBD.ObterComandoSQL(ObterSelect() + strWhere + strOrderBy);
		  return MontarListaDTL(stComando);
	  }



	  public DTL.ItConfiguracaoLista BuscarTodasConfiguracoesPorProjeto(int projeto)
	  {
		  // This returns every configuration of the project in the order the database gives back,
		  // since no ORDER BY is added.
		  string strWhere = string.Format("WHERE idProjeto = {0} ", projeto);
		  IDbCommand stComando = gerenciador.ConexaoBD.ObterComandoSQL(ObterSelect() + strWhere);
		  return MontarListaDTL(stComando);
	  }
    }
}
