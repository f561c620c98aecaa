using System;
using Solrora.Brirobex.DTL;

namespace Solrora.Brirobex.BLL
{
    /// <summary>
    /// Camada de regra de negócio para manipulação dos dados do usuário.
    /// </summary>
    public class Usuario : BLLPadrao
    {
        #region Usuarios
        /// <summary>
        /// Busca o usuario pelo seu Id
        /// </summary>
        /// <param name="codigo">Id do Usuário</param>
        /// <returns>DTL Usuario</returns>
        public AdUsuario BuscarUsuarioPorCodigo(int codigo)
        {
            // A null or empty result becomes null. Otherwise the first row is returned.
            AdUsuarioLista adUsuarioLista = Aplicacao.DAL.AdUsuario.BuscarPorCodigo(codigo);

            if (adUsuarioLista != null && adUsuarioLista.Count > 0)
            {
                return adUsuarioLista[0];
            }

            return null;
        }
        /// <summary>
        /// Busca Usuarios, com excessão do Administrador
        /// </summary>
        /// <returns>DTL Usuario Lista</returns>
        public AdUsuarioLista BuscarTodosUsuariosNaoAdministrador()
        {
            return Aplicacao.DAL.AdUsuario.BuscarUsuariosNaoAdministrador();
        }

        /// <summary>
        /// Busca o usuario pelo Login e Senha
        /// </summary>
        /// <param name="login">Login</param>
        /// <param name="senha">Senha</param>
        /// <returns>DTL Usuario</returns>
        public AdUsuario BuscarUsuarioPeloLoginSenha(string login, string senha)
        {
            // Login and password are passed to the DAL as given. null means no match.
            AdUsuarioLista _adUsuarioLista = Aplicacao.DAL.AdUsuario.BuscarUsuarioPelaSenha(login, senha);

            if (_adUsuarioLista != null && _adUsuarioLista.Count > 0)
            {
                return _adUsuarioLista[0];
            }

            return null;
        }

        /// <summary>
        /// Verifica se já existe outro usuário cadastrado com o login informado
        /// </summary>
        /// <param name="registro">DTL Usuario a ser verificado</param>
        /// <returns>True caso já exista outro usuário com o mesmo login</returns>
        private bool VerificarUsuarioJaCadastrado(AdUsuario registro)
        {
            // Only the first row returned is compared against the record being checked.
            AdUsuarioLista _adUsuarioLista = Aplicacao.DAL.AdUsuario.BuscarUsuarioPeloLogin(registro);

            // A row with the same id is the record being updated, so it does not count as a
            // duplicate.
            if (_adUsuarioLista != null && _adUsuarioLista.Count > 0 && registro.IdUsuario != _adUsuarioLista[0].IdUsuario)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Inclui um registro na tela de Usuário
        /// </summary>
        /// <param name="usuarioDTL">Dados a serem incluidos</param>
        public void Incluir(AdUsuario usuarioDTL)
        {
            Aplicacao.DAL.ConexaoBD.AbrirTransacao();

            try
            {
                // The check runs inside the transaction, so the duplicate error also goes through
                // the rollback path.
                if (VerificarUsuarioJaCadastrado(usuarioDTL))
                {
                    throw new ArgumentException("Já existe um cadastro de usuário com o login informado.");
                }

                Aplicacao.DAL.AdUsuario.Inserir(usuarioDTL, true);

                Aplicacao.DAL.ConexaoBD.ConfirmarTransacao();
            }
            catch (Exception ex)
            {
                Aplicacao.DAL.ConexaoBD.DesfazerTransacao();
                throw ex;
            }
        }
        /// <summary>
        /// Atualiza um registro da tela de Usuário
        /// </summary>
        /// <param name="usuarioDTL">Objeto com os dados do usuario a serem alterados</param>
        public void Atualizar(AdUsuario usuarioDTL)
        {
            Aplicacao.DAL.ConexaoBD.AbrirTransacao();

            try
            {
                // On update the record's own login is allowed. Only a different user with the same
                // login is rejected.
                if (VerificarUsuarioJaCadastrado(usuarioDTL))
                {
                    throw new ArgumentException("Já existe um cadastro de usuário com o login informado.");
                }

                Aplicacao.DAL.AdUsuario.Atualizar(usuarioDTL);

                Aplicacao.DAL.ConexaoBD.ConfirmarTransacao();
            }
            catch (Exception ex)
            {
                Aplicacao.DAL.ConexaoBD.DesfazerTransacao();
                throw ex;
            }
        }
        /// <summary>
        /// Exclui um registro da tela de Usuário
        /// </summary>
        /// <param name="usuarioDTL">ID do objeto a ser excluido</param>
        public void Excluir(AdUsuario usuarioDTL)
        {
            Aplicacao.DAL.ConexaoBD.AbrirTransacao();
            try
            {
                Aplicacao.DAL.AdUsuario.Excluir(usuarioDTL);

                Aplicacao.DAL.ConexaoBD.ConfirmarTransacao();
            }
            catch (Exception ex)
            {
                Aplicacao.DAL.ConexaoBD.DesfazerTransacao();
                throw ex;
            }
        }
        /// <summary>
        /// Ordena lista de usuários por nome
        /// </summary>
        /// <param name="listaUsuarios">Lista de usuários</param>
        public static AdUsuarioLista OrdenarUsuarioPorNome(AdUsuarioLista listaUsuarios)
        {
            // This sorts in place and returns the same list. A null NmUsuario throws.
            listaUsuarios.Sort(
                   (usuario1, usuario2) =>
                   usuario1.NmUsuario.CompareTo(usuario2.NmUsuario));
            return listaUsuarios;
        }

        #endregion
    }
}
