/*
 * Holds one OleDb connection and an optional transaction for the data layer. The connection is
 * created lazily from StringConexao and opened on demand by every command factory. Desconectar
 * closes it only when no transaction is pending. AbrirTransacao, ConfirmarTransacao and
 * DesfazerTransacao share a nesting counter: inner begin/commit pairs join the outer transaction,
 * only the outermost commit reaches the database, and a rollback at any level ends the whole
 * transaction.
 */
using System;
using System.Data.OleDb;
using System.Data;

namespace Solrora.Brirobex.DAL
{
    using System = global::System; // else Solrora.System (DALException) takes this name
    public class ConexaoAccess : IConexao
    {
        /// <summary>
        /// Depth of AbrirTransacao calls; the real transaction commits only when this returns to 0.
        /// </summary>
        private int transacoesAbertas = 0;
        private string _stringConexao = "";
        private IDbTransaction stTransacao = null;
        /// <summary>
        /// Created once by Obter and then reused by every command this object builds.
        /// </summary>
        private OleDbConnection _conexao;

        public string StringConexao
        {
            // Only takes effect before the first Obter call, because the connection is built from
            // this value once and then cached.
            set
            {
                this._stringConexao = value;
            }
            get
            {
                return this._stringConexao;
            }

        }



        public IDbConnection Obter()
        {
            if (_conexao == null)
            {
                _conexao = new OleDbConnection(this._stringConexao);
            }

            return _conexao;
        }

        public void Conectar()
        {
            IDbConnection cnn = this.Obter();
            if (cnn.State == ConnectionState.Closed)
            {
                cnn.Open();
            }
        }

        public void Desconectar()
        {
            IDbConnection cnn = this.Obter();
            // While a transaction is pending the connection stays open, so commands built later
            // still share it.
            if (stTransacao == null && cnn.State == ConnectionState.Open)
            {
                cnn.Close();
            }
        }

        public void AbrirTransacao()
        {
            // A nested call reuses the open transaction and only increments the counter.
            if (stTransacao == null)
            {
                Conectar();
                stTransacao = this.Obter().BeginTransaction();
            }
            this.transacoesAbertas++;
        }

        /// <summary>
        /// For example, two AbrirTransacao calls leave the counter at 2, and the first
        /// ConfirmarTransacao drops it to 1 without committing. The second reaches 0, commits,
        /// clears the transaction and closes the connection. With no transaction open, the method
        /// only disconnects.
        /// </summary>
        public void ConfirmarTransacao()
        {
            if (stTransacao != null)
            {
                this.transacoesAbertas--;
                if (transacoesAbertas == 0)
                {
                    stTransacao.Commit();
                    this.stTransacao = null;
                    this.Desconectar();
                }
            }
            else
            {
                this.Desconectar();
            }
        }

        public void DesfazerTransacao()
        {
            if (stTransacao != null)
            {
                stTransacao.Rollback();
            }
            // The counter is reset whatever the depth, so outer levels lose their transaction as
            // well, and a later ConfirmarTransacao only disconnects.
            this.transacoesAbertas = 0;
            this.stTransacao = null;
            this.Desconectar();
        }

        public IDbCommand ObterComando()
        {
            // Opens the connection if needed and attaches the current transaction, which is null
            // outside one, so each command joins any pending transaction.
            this.Conectar();
            OleDbCommand cmd = new OleDbCommand();
            ((IDbCommand)cmd).Connection = this.Obter();
            ((IDbCommand)cmd).Transaction = this.stTransacao;
            return cmd;
        }

        public IDbCommand ObterComandoSQL(string sql)
        {
            IDbCommand cmd = this.ObterComando();
            cmd.CommandText = sql;
            return cmd;
        }

        public IDbCommand ObterComandoSP(string storedProcedure)
        {
            IDbCommand cmd = this.ObterComando();
            cmd.CommandText = storedProcedure;
            cmd.CommandType = CommandType.StoredProcedure;
            return cmd;
        }

        public bool VerificarSeBancoExiste(string nomeBanco)
        {
            bool bancoExiste = false;
            try
            {

                this.Conectar();
                // Reads the name column of sysdatabases row by row and stops at the first exact,
                // case-sensitive match; with no match the result stays false.
                using (OleDbCommand cmd = new OleDbCommand("SELECT name FROM sysdatabases", this._conexao))
                {
                    OleDbDataReader registros = cmd.ExecuteReader();
                    bancoExiste = false;
                    while (registros.Read())
                    {
                        if (registros["name"].ToString().Equals(nomeBanco))
                        {
                            bancoExiste = true;
                            break;
                        }
                    }

                }

                return bancoExiste;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // Runs even when the query throws, closing the connection unless a transaction is
                // pending.
                this.Desconectar();
            }
            
        }


        public void CriarAtachamentoArquivoDados(string banco, string caminho)
        {
            try
            {
                this.Conectar();
                // Calls sp_attach_single_file_db with the database name and the file path as its
                // two parameters; the finally block closes the connection afterwards, even on
                // failure.
                using (OleDbCommand cmd = new OleDbCommand("sp_attach_single_file_db", this._conexao)
                {
                    CommandType = System.Data.CommandType.StoredProcedure
                })
                {
                    cmd.Parameters.Add("@dbname", OleDbType.VarChar).Value = banco;
                    cmd.Parameters.Add("@physname", OleDbType.VarChar).Value = caminho;
                    cmd.ExecuteNonQuery();

                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                this.Desconectar();
            }

        }


    }
}
