using System;
using Solrora.Brirobex.DTL;

namespace Solrora.Brirobex.BLL
{
    /// <summary>
    /// Classe de manipulação de funcionalidade
    /// </summary>
    public class Funcionalidade : BLLPadrao
    {
        #region Inner Classes
        /// <summary>
        /// Classe criada para a definição das funcionalidades do sistema
        /// </summary>
        public class FlagsFuncionalidade
        {
            /// <summary>
            /// The constructor is private, so instances can only come from the static properties.
            /// That keeps the set of codes closed.
            /// </summary>
            private FlagsFuncionalidade(string value)
            {
                Value = value;
            }

            public string Value
            {
                get;
                set;
            }
            /// <summary>
            /// Guarda o código da funcionalidade de validar Extras na importação do projeto
            /// </summary>
            public static FlagsFuncionalidade ExtrasValidadas
            {
                // A new object is built on every read. Only Value carries meaning, so compare
                // Value and not references.
                get { return new FlagsFuncionalidade("EXTRASVALIDADAS"); }
            }           
        }
        #endregion

        #region Funcionalidade
        /// <summary>
        /// Busca a funcionalidade pelo seu Id
        /// </summary>
        /// <param name="codigo">Id da funcionalidade</param>
        /// <returns>DTL de Funcionalidade</returns>
        public AdFuncionalidade BuscarFuncionalidadePorCodigo(long codigo)
        {
            // The DAL returns a list even for a single key. A null or empty result becomes null
            // here, and if more than one row comes back only the first is used.
            AdFuncionalidadeLista _adFuncionalidadeLista = Aplicacao.DAL.AdFuncionalidade.BuscarPorCodigo(codigo);

            if (_adFuncionalidadeLista != null && _adFuncionalidadeLista.Count > 0)
            {
                return _adFuncionalidadeLista[0];
            }

            return null;
        }

        /// <summary>
        /// Busca todas as Funcionalidades do Projeto
        /// </summary>
        /// <returns>DTL Lista de Funcionalidades</returns>
        public AdFuncionalidadeLista BuscarTodosFuncionalidades()
        {
            return Aplicacao.DAL.AdFuncionalidade.BuscarTudo();
        }

        /// <summary>
        /// Busca a funcionalidade pelo nome da Funcionalidade
        /// </summary>
        /// <param name="funcionalidade">Nome da funcionalidade</param>
        /// <returns>DTL de Funcionalidade</returns>
        public AdFuncionalidade BuscarPorDsFuncionalidade(FlagsFuncionalidade funcionalidade)
        {
            // funcionalidade must not be null, because Value is read without a check.
            AdFuncionalidadeLista _adFuncionalidadeLista = Aplicacao.DAL.AdFuncionalidade.BuscarPorDsFuncionalidade(funcionalidade.Value);

            if (_adFuncionalidadeLista != null && _adFuncionalidadeLista.Count > 0)
            {
                return _adFuncionalidadeLista[0];
            }

            return null;
        }

        /// <summary>
        /// Inclui um registro de funcionalidade no sistema
        /// </summary>
        /// <param name="funcionalidadeDTL">Dados da funcionalidade</param>
        public void Incluir(AdFuncionalidade funcionalidadeDTL)
        {
            // The transaction is opened before the try block. If opening it fails, no rollback is
            // attempted.
            Aplicacao.DAL.ConexaoBD.AbrirTransacao();

            try
            {
                // The second argument is passed as true. What it controls is defined in the DAL.
                Aplicacao.DAL.AdFuncionalidade.Inserir(funcionalidadeDTL, true);

                Aplicacao.DAL.ConexaoBD.ConfirmarTransacao();
            }
            catch (Exception ex)
            {
                // Rolls back on any exception and then rethrows, so the caller still sees the
                // failure.
                Aplicacao.DAL.ConexaoBD.DesfazerTransacao();
                // Rethrowing with "throw ex" resets the stack trace to this line.
                throw ex;
            }
        }

        /// <summary>
        /// Atualiza um registro da tela de funcionalidade
        /// </summary>
        /// <param name="funcionalidadeDTL">Objeto com os dados da funcionalidade a serem alterados</param>
        public void Atualizar(AdFuncionalidade funcionalidadeDTL)
        {
            // Follows the same open, confirm and roll-back pattern as Incluir.
            Aplicacao.DAL.ConexaoBD.AbrirTransacao();

            try
            {
                Aplicacao.DAL.AdFuncionalidade.Atualizar(funcionalidadeDTL);

                Aplicacao.DAL.ConexaoBD.ConfirmarTransacao();
            }
            catch (Exception ex)
            {
                Aplicacao.DAL.ConexaoBD.DesfazerTransacao();
                throw ex;
            }
        }

        /// <summary>
        /// Exclui um registro da tela de funcionalidade
        /// </summary>
        /// <param name="funcionalidadeDTL">ID do objeto a ser excluido</param>
        public void Excluir(AdFuncionalidade funcionalidadeDTL)
        {
            // Follows the same open, confirm and roll-back pattern as Incluir.
            Aplicacao.DAL.ConexaoBD.AbrirTransacao();

            try
            {
                Aplicacao.DAL.AdFuncionalidade.Excluir(funcionalidadeDTL);

                Aplicacao.DAL.ConexaoBD.ConfirmarTransacao();
            }
            catch (Exception ex)
            {
                Aplicacao.DAL.ConexaoBD.DesfazerTransacao();
                throw ex;
            }
        }
        #endregion
    }
}
