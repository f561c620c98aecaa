/*
 * Contract for user records, returned by Gerenciador.AdUsuario. Beyond the common insert, update,
 * delete and lookup operations, it adds queries by name and password, by login, and for
 * non-administrator users.
 */
using Solrora.Brirobex.DTL;

namespace Solrora.Brirobex.DAL
{
    /// <summary>
    /// Every query returns an AdUsuarioLista, so callers check how many entries come back.
    /// </summary>
    public interface IAdUsuario
    {
        Gerenciador gerenciador { get; set; }

        void Inserir(DTL.AdUsuario registro, bool autoIncremento);

        void Atualizar(DTL.AdUsuario registro);

        void Excluir(DTL.AdUsuario registro);

        AdUsuarioLista BuscarUsuarioPelaSenha(string nmUsuario, string vlSenha);

        AdUsuarioLista BuscarUsuariosNaoAdministrador();

        AdUsuarioLista BuscarUsuarioPeloLogin(DTL.AdUsuario registro);

        AdUsuarioLista BuscarTudo();

        AdUsuarioLista BuscarPorCodigo(long codigo);

        AdUsuarioLista Buscar(DTL.AdUsuario filtro);
    }
}
