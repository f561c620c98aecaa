/*
 * Generic base classes read and write one table through the connection reached via the gerenciador
 * property. The per-table parts (column metadata, row-to-object mapping, parameter filling and
 * post-insert handling) are left to abstract members. DALPadrao builds SELECT text from
 * InfoTabela, runs it through MontarListaDTL and fills the list a subclass supplies.
 * DALSQLServerPadrao sends inserts, updates and deletes to one stored procedure with an operation
 * code and an output message, while DALAccessPadrao writes INSERT, UPDATE and DELETE text itself
 * and passes static flags to MontarParametro. Each executing method calls
 * gerenciador.ConexaoBD.Desconectar in a finally block, and gerenciador must be set before any
 * query method runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using Solrora.Brirobex.DTL;
using Solrora.System.Exceptions;

namespace Solrora.Brirobex.DAL
{
    /// <summary>
    /// ClasseDTL is the row object and ClasseListaDTL its list type; MontarListaDTL casts the list
    /// to List&lt;ClasseDTL&gt;, so ClasseListaDTL has to be or derive from that list type for rows
    /// to be added.
    /// </summary>
    public abstract class DALPadrao<ClasseDTL, ClasseListaDTL>
    {
        /// <summary>
        /// Filled once by the subclass during construction and read by the SQL-building methods
        /// below; readonly keeps the same instance for the object's life.
        /// </summary>
        private readonly InfoTabela _infoTabela = new InfoTabela();
        /// <summary>
        /// Never assigned in this class; callers set it through the gerenciador property before any
        /// query, otherwise reaching ConexaoBD throws NullReferenceException.
        /// </summary>
        private Gerenciador _gerenciador;

        public DALPadrao()
        {
            // This is a virtual call from a base constructor, so the subclass override runs before
            // the derived constructor body and should rely only on its infoTabela argument.
            ObterInfoTabela(_infoTabela);
        }

        /// <summary>
        /// Subclasses name the table, stored procedure and fields here; the key name used by
        /// BuscarPorCodigo and the writers is read later from InfoTabela.CampoChave.
        /// </summary>
        protected abstract void ObterInfoTabela(InfoTabela infoTabela);

        protected abstract ClasseListaDTL ObterListaDTL();

        /// <summary>
        /// Called once per row while the reader sits on that row; it must build a new object from
        /// the current columns without advancing the reader.
        /// </summary>
        protected abstract ClasseDTL MontarDTL(IDataReader sdrRegistro);

        /// <summary>
        /// Adds the record's values to the command's parameter collection; AtribuirParametros
        /// follows it with the null-to-DBNull pass.
        /// </summary>
        protected abstract void MontarParametro(ClasseDTL registro, IDataParameterCollection spcParametros);

        /// <summary>
        /// Runs after an insert has executed without a thrown error, with the same parameter
        /// collection, so subclasses can copy a generated key back into registro.
        /// </summary>
        protected abstract void AposIncluir(ClasseDTL registro, IDataParameterCollection spcParametros);

        public InfoTabela InfoTabela
        {
            get { return _infoTabela; }
        }

        public Gerenciador gerenciador
        {
            get { return _gerenciador; }
            set { _gerenciador = value; }
        }

        protected string ObterSelect()
        {
            // The trailing space lets callers append a WHERE or ORDER BY clause directly; for
            // example, table itProjeto gives text ending in "FROM itProjeto ", and appending
            // "ORDER BY idProjeto" still forms valid SQL.
            return string.Format("SELECT {0} FROM {1} ", InfoTabela.CamposSelect, InfoTabela.Tabela);
        }

        protected ClasseListaDTL MontarListaDTL(IDbCommand scComando)
        {
            // Zero means no timeout in ADO.NET, so long reads wait as long as the server takes.
            scComando.CommandTimeout = 0;
            var sdrRegistros = scComando.ExecuteReader();
            try
            {
                // Each call gets a fresh list from the subclass, so results do not accumulate
                // across queries.
                ClasseListaDTL lista = ObterListaDTL();

                while (sdrRegistros.Read())
                {
                    (lista as List<ClasseDTL>).Add(MontarDTL(sdrRegistros));
                }
                // The reader is closed before the list is returned; the finally block then calls
                // Desconectar whether reading succeeded or threw.
                sdrRegistros.Close();
                return lista;
            }
            finally
            {
                gerenciador.ConexaoBD.Desconectar();
            }
        }

        public ClasseListaDTL BuscarTudo()
        {
            // ObterSelect adds no clause, so every row of the table comes back in the order the
            // database returns it.
            return MontarListaDTL(gerenciador.ConexaoBD.ObterComandoSQL(ObterSelect()));
        }

        public ClasseListaDTL Buscar(ClasseDTL registro)
        {
            // Parameters come from MontarParametro for registro, with null values changed to
            // DBNull before the command runs.
            IDbCommand scComando = gerenciador.ConexaoBD.ObterComandoSQL(ObterSelect());
            AtribuirParametros(registro, scComando.Parameters);
            return MontarListaDTL(scComando);
        }

        /// <summary>
        /// ADO.NET treats a parameter whose Value is null as not supplied, so nulls are replaced
        /// with DBNull.Value to send SQL NULL; values already set are left untouched.
        /// </summary>
        protected static void CorrigirParametros(IDataParameterCollection spcParametros)
        {
            foreach (IDataParameter parameter in spcParametros)
            {
                if (parameter.Value == null)
                {
                    parameter.Value = DBNull.Value;
                }
            }
        }

        protected void AtribuirParametros(ClasseDTL registro, IDataParameterCollection spcParametros)
        {
            // The order matters: MontarParametro must add the parameters first so that this pass
            // can see them.
            MontarParametro(registro, spcParametros);
            CorrigirParametros(spcParametros);
        }
    }

    public abstract class DALSQLServerPadrao<ClasseDTL, ClasseListaDTL> : DALPadrao<ClasseDTL, ClasseListaDTL>
    {
        public ClasseListaDTL BuscarPorCodigo(long codigo)
        {
            string chave = InfoTabela.CampoChave.Nome;
            // Example: key idProjeto gives "SELECT ... FROM t WHERE idProjeto = @idProjeto ", with
            // codigo bound to @idProjeto; the result is still returned as a list.
            IDbCommand scComando = gerenciador.ConexaoBD.ObterComandoSQL(string.Format("{0}WHERE {1} = @{1} ", ObterSelect(), chave));
            (scComando.Parameters as SqlParameterCollection).AddWithValue("@" + chave, codigo);
            return MontarListaDTL(scComando);
        }

        public void Atualizar(ClasseDTL registro)
        {
            // Checked before a command is obtained, so a missing procedure name throws without
            // requesting a command.
            if (string.IsNullOrEmpty(InfoTabela.StoredProcedure))
            {
                throw new DALException("Stored Procedure não definida.");
            }
            var scComando = gerenciador.ConexaoBD.ObterComandoSP(InfoTabela.StoredProcedure) as SqlCommand;

            AtribuirParametros(registro, scComando.Parameters);
            scComando.Parameters.AddWithValue("@Operacao", "ALT");
            // @Mensagem is an output parameter with Size -1, which SqlClient uses for a max-length
            // string, so the procedure can return a message of any length.
            scComando.Parameters.AddWithValue("@Mensagem", "");
            scComando.Parameters["@Mensagem"].Direction = ParameterDirection.Output;
            scComando.Parameters["@Mensagem"].Size = -1;
            try
            {
                scComando.ExecuteNonQuery();
                // A non-empty message from the procedure becomes a DALException; the finally block
                // still calls Desconectar.
                if (scComando.Parameters["@Mensagem"].Value.ToString() != "")
                {
                    throw new DALException(scComando.Parameters["@Mensagem"].Value.ToString());
                }
            }
            finally
            {
                gerenciador.ConexaoBD.Desconectar();
            }
        }

        public void Excluir(ClasseDTL registro)
        {
            if (string.IsNullOrEmpty(InfoTabela.StoredProcedure))
            {
                throw new DALException("Stored Procedure não definida.");
            }
            var scComando = gerenciador.ConexaoBD.ObterComandoSP(InfoTabela.StoredProcedure) as SqlCommand;

            AtribuirParametros(registro, scComando.Parameters);
            // Same flow as Atualizar with code EXC; the base passes no flag to MontarParametro
            // here, so the subclass fills the same parameter set as for ALT.
            scComando.Parameters.AddWithValue("@Operacao", "EXC");
            scComando.Parameters.AddWithValue("@Mensagem", "");
            scComando.Parameters["@Mensagem"].Direction = ParameterDirection.Output;
            scComando.Parameters["@Mensagem"].Size = -1;
            try
            {
                scComando.ExecuteNonQuery();
                if (scComando.Parameters["@Mensagem"].Value.ToString() != "")
                {
                    throw new DALException(scComando.Parameters["@Mensagem"].Value.ToString());
                }
            }
            finally
            {
                gerenciador.ConexaoBD.Desconectar();
            }
        }

        public void Inserir(ClasseDTL registro, bool autoIncremento)
        {
            if (string.IsNullOrEmpty(InfoTabela.StoredProcedure))
            {
                throw new DALException("Stored Procedure não definida.");
            }
            var scComando = gerenciador.ConexaoBD.ObterComandoSP(InfoTabela.StoredProcedure) as SqlCommand;

            AtribuirParametros(registro, scComando.Parameters);
            scComando.Parameters.AddWithValue("@Operacao", "INC");
            scComando.Parameters.AddWithValue("@Mensagem", "");
            scComando.Parameters["@Mensagem"].Direction = ParameterDirection.Output;
            scComando.Parameters["@Mensagem"].Size = -1;
            // With autoIncremento, the key parameter (which MontarParametro must have added as "@"
            // plus the key name) becomes Output with value 0, so the procedure can return the
            // generated key in it for AposIncluir.
            if (autoIncremento)
            {
                scComando.Parameters["@" + InfoTabela.CampoChave.Nome].Value = 0;
                scComando.Parameters["@" + InfoTabela.CampoChave.Nome].Direction = ParameterDirection.Output;
            }
            try
            {
                scComando.ExecuteNonQuery();
                if (scComando.Parameters["@Mensagem"].Value.ToString() != "")
                {
                    throw new DALException(scComando.Parameters["@Mensagem"].Value.ToString());
                }
                // Reached only when the procedure returned an empty message.
                AposIncluir(registro, scComando.Parameters);
            }
            finally
            {
                gerenciador.ConexaoBD.Desconectar();
            }
        }
    }

    /// <summary>
    /// Builds INSERT, UPDATE and DELETE text from InfoTabela and runs it over OleDb with no stored
    /// procedure.
    /// </summary>
    public abstract class DALAccessPadrao<ClasseDTL, ClasseListaDTL> : DALPadrao<ClasseDTL, ClasseListaDTL>
    {
        /// <summary>
        /// Static fields of a generic class exist once per constructed type, so all instances of
        /// the same subclass share these flags; each writer sets them just before
        /// AtribuirParametros, which is when MontarParametro reads them through the properties
        /// below.
        /// </summary>
        private static bool _autoIncremento;
        private static bool _exclusao;

        protected static bool Autoincremento
        {
            get { return _autoIncremento; }
        }

        protected static bool Exclusao
        {
            get { return _exclusao; }
        }

        public ClasseListaDTL BuscarPorCodigo(long codigo)
        {
            string chave = InfoTabela.CampoChave.Nome;
            // OleDb binds parameters by position, so the single value fills the only placeholder
            // whatever its name.
            IDbCommand scComando = gerenciador.ConexaoBD.ObterComandoSQL(string.Format("{0}WHERE {1} = @{1} ", ObterSelect(), chave));
            (scComando.Parameters as OleDbParameterCollection).AddWithValue("@" + chave, codigo);
            return MontarListaDTL(scComando);
        }

        public void Atualizar(ClasseDTL registro)
        {
            var scComando = gerenciador.ConexaoBD.ObterComando() as OleDbCommand;
            // Example: table itRoteiro with key idRoteiro gives "UPDATE itRoteiro SET
            // <CamposUpdate> WHERE idRoteiro = @idRoteiro".
            scComando.CommandText = String.Format("UPDATE {0} SET {1} WHERE {2} = @{2}",
                                                  InfoTabela.Tabela, InfoTabela.CamposUpdate,
                                                  InfoTabela.CampoChave.Nome);
            // ItMensagem rows get two more conditions with their values written into the text; the
            // cast goes through object because C# does not allow a direct cast from a type
            // parameter to a class type.
            if (registro is DTL.ItMensagem)
            {
                var itmensagem = (DTL.ItMensagem) ((object) registro);
                scComando.CommandText += " AND idRoteiro = [idRoteiro] AND idConfiguracao = [idConfiguracao];";
                scComando.CommandText = scComando.CommandText.Replace("[idRoteiro]", itmensagem.IdRoteiro.ToString());
                scComando.CommandText = scComando.CommandText.Replace("[idConfiguracao]", itmensagem.IdConfiguracao.ToString());
            }

            // Both flags are cleared so MontarParametro fills the update's parameters rather than
            // the delete or auto-increment set.
            _autoIncremento = false;
            _exclusao = false;
            AtribuirParametros(registro, scComando.Parameters);
            try
            {
                scComando.ExecuteNonQuery();
            }
            finally
            {
                gerenciador.ConexaoBD.Desconectar();
            }
        }

        public void Excluir(ClasseDTL registro)
        {
            var scComando = gerenciador.ConexaoBD.ObterComando() as OleDbCommand;
            scComando.CommandText = String.Format("DELETE FROM {0} WHERE {1} = @{1}",
                                                  InfoTabela.Tabela, InfoTabela.CampoChave.Nome);

            // Only _exclusao is set, telling MontarParametro to add just the key; _autoIncremento
            // keeps whatever the last insert or update left.
            _exclusao = true;
            AtribuirParametros(registro, scComando.Parameters);
            try
            {
                scComando.ExecuteNonQuery();
            }
            finally
            {
                gerenciador.ConexaoBD.Desconectar();
            }
        }

        public void Inserir(ClasseDTL registro, bool autoIncremento)
        {
            var scComando = gerenciador.ConexaoBD.ObterComando() as OleDbCommand;
            scComando.CommandText = String.Format("INSERT INTO {0} ({1}) VALUES({2})",
                                                  InfoTabela.Tabela, InfoTabela.CamposInsert,
                                                  InfoTabela.CamposInsertParametros);

            // Tells MontarParametro whether to leave the key out because the database generates
            // it.
            _autoIncremento = autoIncremento;
            _exclusao = false;
            AtribuirParametros(registro, scComando.Parameters);
            try
            {
                if (autoIncremento)
                {
                    // Only when exactly one row was inserted is the new key read with SELECT
                    // @@Identity on a second command and appended to the parameters as "@" plus
                    // the key name, where AposIncluir finds it.
                    if (scComando.ExecuteNonQuery() == 1)
                    {

                        var scComando2 = gerenciador.ConexaoBD.ObterComando() as OleDbCommand;
                        scComando2.CommandText = "SELECT @@Identity;";

                        var keyReturn = (int) scComando2.ExecuteScalar();
                        scComando.Parameters.AddWithValue(String.Format("@{0}", InfoTabela.CampoChave.Nome), keyReturn);
                    }
                }
                else
                {
                    // Without auto-increment the statement runs and its result is ignored; the key
                    // is already in the parameters from MontarParametro.
                    scComando.ExecuteScalar();
                }

                AposIncluir(registro, scComando.Parameters);
            }
            finally
            {
                gerenciador.ConexaoBD.Desconectar();
            }
        }
    }
}
