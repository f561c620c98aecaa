/*
 * Keeps one lazily created SQL Server connection and at most one transaction, and every command it
 * hands out shares both. Conectar opens the connection only when it is closed. Desconectar closes
 * it only while no transaction is pending. AbrirTransacao and ConfirmarTransacao keep a nesting
 * count, so a real commit happens only when the count drops back to zero. DesfazerTransacao rolls
 * back at any depth and resets the count.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Solrora.Brirobex.DAL
{
	public class ConexaoSqlServer : IConexao
	{
		/// <summary>
		/// Nesting depth of AbrirTransacao calls that have not yet been confirmed.
		/// </summary>
		private int transacoesAbertas;
		private IDbTransaction stTransacao;

		private SqlConnection _conexao;
		private string _stringConexao = "";

		public string StringConexao
		{
			get { return _stringConexao; }
			set { _stringConexao = value; }
		}
		/// <summary>
		/// Creates the connection on first use and returns the same instance after that, so
		/// changing StringConexao later has no effect on it.
		/// </summary>
		public IDbConnection Obter()
		{
			if (_conexao == null)
				_conexao = new SqlConnection(_stringConexao);
			return _conexao;
		}

		public void Conectar()
		{
			IDbConnection stConexao = Obter();
			if (stConexao.State == ConnectionState.Closed)
			{
				stConexao.Open();
			}
		}

		public void Desconectar()
		{
			IDbConnection stConexao = Obter();
			// While a transaction is pending the connection stays open, because closing it would
			// end the transaction.
			if (stTransacao == null && stConexao.State == ConnectionState.Open)
			{
				stConexao.Close();
			}
		}

		public void AbrirTransacao()
		{
			if (stTransacao == null)
			{
				Conectar();
				stTransacao = Obter().BeginTransaction();
			}
			// Example: two AbrirTransacao calls give a count of 2; the first ConfirmarTransacao
			// only lowers it to 1, and the second commits and disconnects.
			transacoesAbertas++;
		}

		public void ConfirmarTransacao()
		{
			if (stTransacao != null)
			{
				//Simula nested transaction
				transacoesAbertas--;
				if (transacoesAbertas == 0)
				{
					stTransacao.Commit();
					stTransacao = null;
					Desconectar();
				}
			}
			else
				Desconectar();
		}

		public void DesfazerTransacao()
		{
			if (stTransacao != null)
			{
				stTransacao.Rollback();
			}
			// The count is reset as well, so any outer ConfirmarTransacao calls that follow find
			// no transaction and just disconnect.
			transacoesAbertas = 0;
			stTransacao = null;
			Desconectar();
		}

		public IDbCommand ObterComando()
		{
			Conectar();
			SqlCommand stComando = new SqlCommand();
			stComando.Connection = (SqlConnection)Obter();
			// The as cast yields null when no transaction is open, so the command runs outside any
			// transaction.
			stComando.Transaction = stTransacao as SqlTransaction;
			return stComando;
		}

		public IDbCommand ObterComandoSQL(string sql)
		{
			// configura a query usada
			IDbCommand stComando = ObterComando();
			stComando.CommandText = sql;
			return stComando;
		}

		public IDbCommand ObterComandoSP(string storedProcedure)
		{
			// configura a stored procedure usada
			IDbCommand stComando = ObterComando();
			stComando.CommandText = storedProcedure;
			stComando.CommandType = CommandType.StoredProcedure;
			return stComando;
		}


		public bool VerificarSeBancoExiste(string nomeBanco)
		{
			bool resultado = false;

			try
			{
				Conectar();
				using (SqlCommand cmd = new SqlCommand("SELECT name FROM sysdatabases", _conexao))
				{
					SqlDataReader dr = cmd.ExecuteReader();
					resultado = false;
					while ( dr.Read() )
					{
						// The comparison uses string.Equals, so the name must match exactly,
						// including letter case.
						if ( dr["name"].ToString().Equals(nomeBanco ) )
						{
							resultado = true;
							break;
						}
					}
					return resultado;
				}
			}
			catch (Exception stEx)
			{
				throw (stEx);
			}
			finally
			{
				Desconectar();
			}
		}

		public void CriarAtachamentoArquivoDados(string banco, string caminho)
		{
			SqlCommand cmd = null;
			try
			{
				Conectar();
				// Runs the sp_attach_single_file_db system procedure, which attaches the data file
				// at caminho as a database named banco.
				using (cmd = new SqlCommand("sp_attach_single_file_db", _conexao ))
				{


					cmd.CommandType = CommandType.StoredProcedure;

					cmd.Parameters.Add("@dbname", SqlDbType.NVarChar).Value = banco;
					cmd.Parameters.Add("@physname", SqlDbType.NVarChar).Value = caminho;
					cmd.ExecuteNonQuery();

				}
			}
			catch (Exception stEx)
			{
				throw (stEx);
			}
			finally
			{
				Desconectar();
			}
		}
	}
}
