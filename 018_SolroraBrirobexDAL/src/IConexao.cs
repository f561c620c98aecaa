using System.Data;


namespace Solrora.Brirobex.DAL
{
    /// <summary>
    /// Backend-neutral connection used by all handlers; implementations exist for Access and SQL
    /// Server.
    /// </summary>
    public interface IConexao
    {
        #region Propriedades

        string StringConexao { get; set; }

        #endregion

        #region Métodos

        /// <summary>
        /// Returns the underlying ADO.NET connection so commands can be bound to it.
        /// </summary>
        IDbConnection Obter();

        /// <summary>
        /// Realiza a conexão com o banco de dados
        /// </summary>
        void Conectar();

        /// <summary>
        /// Realiza a desconexão com o banco de dados
        /// </summary>
        void Desconectar();

        #region Transações

        /// <summary>
        /// Inicia uma transação no banco de dados
        /// </summary>
        void AbrirTransacao();

        /// <summary>
        /// Confirma uma transação
        /// </summary>
        void ConfirmarTransacao();

        /// <summary>
        /// Desfaz uma transação
        /// </summary>
        void DesfazerTransacao();

        #endregion Transações

        IDbCommand ObterComando();

        IDbCommand ObterComandoSQL(string sql);

        IDbCommand ObterComandoSP(string storedProcedure);

        /// <summary>
        /// Used with CriarAtachamentoArquivoDados to attach a data file only when the database is
        /// not yet present.
        /// </summary>
        bool VerificarSeBancoExiste(string nomeBanco);

        void CriarAtachamentoArquivoDados(string banco, string caminho);

        #endregion
    }
}
