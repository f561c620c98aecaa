/*
 * Maps adUsuario rows (id, name, password value and administrator flag) to AdUsuario objects on
 * SQL Server through the DALSQLServerPadrao hooks, and adds three lookups. Each lookup appends a
 * WHERE clause to ObterSelect() and binds its values as SqlCommand parameters. MontarListaDTL then
 * maps the rows with MontarDTL, so every lookup returns a list rather than a single user.
 */
using System;
using System.Data;
using Solrora.Brirobex.DTL;
using System.Data.SqlClient;

namespace Solrora.Brirobex.DAL
{
    using System = global::System; // else Solrora.System (DALException) takes this name
    public class AdUsuario : 
        DALSQLServerPadrao<Solrora.Brirobex.DTL.AdUsuario, AdUsuarioLista>, 
        IAdUsuario
    {
        protected override AdUsuarioLista ObterListaDTL()
        {
            return new AdUsuarioLista();
        }

        protected override void ObterInfoTabela(InfoTabela infoTabela)
        {
            infoTabela.Tabela = "adUsuario";
            infoTabela.StoredProcedure = "spManutencaoAdUsuario";
            infoTabela.NovoCampo("idUsuario", "Id do usuário", InfoTabela.TipoCampo.Autoincremento);
            infoTabela.NovoCampo("nmUsuario", "Nome do usuário", InfoTabela.TipoCampo.Requerido);
            infoTabela.NovoCampo("vlSenha", "Dados da senha", InfoTabela.TipoCampo.Requerido);
            infoTabela.NovoCampo("fgAdministrador", "Flag é administrador", InfoTabela.TipoCampo.Requerido);
        }

        protected override Solrora.Brirobex.DTL.AdUsuario MontarDTL(System.Data.IDataReader sdrRegistro)
        {
            return new Solrora.Brirobex.DTL.AdUsuario
            {
                IdUsuario = Convert.ToInt64(sdrRegistro["idUsuario"]),
                NmUsuario = Convert.ToString(sdrRegistro["nmUsuario"]),
                VlSenha = Convert.ToString(sdrRegistro["vlSenha"]),
                FgAdministrador = Convert.ToBoolean(sdrRegistro["fgAdministrador"])
            };
        }

        protected override void MontarParametro(Solrora.Brirobex.DTL.AdUsuario registro, System.Data.IDataParameterCollection spcParametros)
        {
            ((SqlParameterCollection)spcParametros).AddWithValue("@idUsuario", registro.IdUsuario);
            ((SqlParameterCollection)spcParametros).AddWithValue("@nmUsuario", registro.NmUsuario);
            ((SqlParameterCollection)spcParametros).AddWithValue("@vlSenha", registro.VlSenha);
            ((SqlParameterCollection)spcParametros).AddWithValue("@fgAdministrador", registro.FgAdministrador);

        }

        protected override void AposIncluir(Solrora.Brirobex.DTL.AdUsuario registro, IDataParameterCollection spcParametros)
        {
            // Convert.ToInt32 runs before the widening cast, so the returned key must fit in
            // Int32; e.g. 3000000000 throws OverflowException even though IdUsuario is Int64.
            registro.IdUsuario =
                    (Int64)Convert.ToInt32(((SqlParameterCollection)spcParametros)["@idUsuario"].Value);
        }

        public AdUsuarioLista BuscarUsuarioPelaSenha(string nmUsuario, string vlSenha)
        {
            // Compares name and password value exactly as they are stored in vlSenha; both values
            // go in as parameters, not into the command text.
            SqlCommand cmdSelect = (SqlCommand)gerenciador.ConexaoBD.ObterComandoSQL(
                ObterSelect() + "WHERE nmUsuario = @nmUsuario AND vlSenha = @vlSenha");
            // SqlClient matches text-command parameters by name, so the order of these two calls
            // does not matter here.
            cmdSelect.Parameters.AddWithValue("@nmUsuario", nmUsuario);
            cmdSelect.Parameters.AddWithValue("@vlSenha", vlSenha);
            return MontarListaDTL(cmdSelect);
        }

        public AdUsuarioLista BuscarUsuariosNaoAdministrador()
        {
            SqlCommand cmdSelect = 
                (SqlCommand)gerenciador.ConexaoBD.ObterComandoSQL(ObterSelect() + "WHERE fgAdministrador = @fgAdministrador");
            // Binding false keeps only users whose fgAdministrador is 0.
            cmdSelect.Parameters.AddWithValue("@fgAdministrador", false);
            return MontarListaDTL(cmdSelect);
        }

        /// <summary>
        /// Only registro.NmUsuario is used; the other fields of the passed object are ignored.
        /// </summary>
        public AdUsuarioLista BuscarUsuarioPeloLogin(Solrora.Brirobex.DTL.AdUsuario registro)
        {
            SqlCommand cmdSelect =
                (SqlCommand)gerenciador.ConexaoBD.ObterComandoSQL(
                ObterSelect() + "WHERE nmUsuario = @nmUsuario");
            cmdSelect.Parameters.AddWithValue("@nmUsuario", registro.NmUsuario );
            return MontarListaDTL(cmdSelect);
        }

    }
}
