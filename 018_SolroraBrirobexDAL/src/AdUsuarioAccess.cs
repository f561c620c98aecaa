/*
 * Maps adUsuario to AdUsuario objects over OleDb through DALAccessPadrao, with the same three
 * lookups as the SQL Server class. idUsuario is declared ChavePrimaria here. MontarParametro
 * builds a positional list shaped by Exclusao and Autoincremento, and AposIncluir reads the key
 * back through Int32. The lookups write @name placeholders in their text, but OleDb binds by
 * position, so each depends on adding parameters in the order the placeholders appear.
 */
using System;
using System.Data;
using Solrora.Brirobex.DTL;
using System.Data.OleDb;

namespace Solrora.Brirobex.DAL
{
    using System = global::System; // else Solrora.System (DALException) takes this name
    public class AdUsuarioAccess : DALAccessPadrao<Solrora.Brirobex.DTL.AdUsuario, AdUsuarioLista>, IAdUsuario
    {
        protected override AdUsuarioLista ObterListaDTL()
        {
            return new AdUsuarioLista();
        }

        protected override void ObterInfoTabela(InfoTabela infoTabela)
        {
            infoTabela.Tabela = "adUsuario";
            infoTabela.StoredProcedure = "spManutencaoAdUsuario";
            infoTabela.NovoCampo("idUsuario", "Id do usuário", InfoTabela.TipoCampo.ChavePrimaria);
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
            // With Exclusao the only parameter is the key, and the method returns before the data
            // fields.
            if (Exclusao)
            {
                ((OleDbParameterCollection)spcParametros).AddWithValue("@idUsuario", registro.IdUsuario);
                return;
            }
            ((OleDbParameterCollection)spcParametros).AddWithValue("@nmUsuario", registro.NmUsuario);
            ((OleDbParameterCollection)spcParametros).AddWithValue("@vlSenha", registro.VlSenha);
            ((OleDbParameterCollection)spcParametros).AddWithValue("@fgAdministrador", registro.FgAdministrador);
            // With Autoincremento set the key is dropped, leaving the three data values.
            if (!Autoincremento)
            {
               
                    ((OleDbParameterCollection)spcParametros).AddWithValue("@idUsuario", registro.IdUsuario);
               
            }
        }

        protected override void AposIncluir(Solrora.Brirobex.DTL.AdUsuario registro, IDataParameterCollection spcParametros)
        {
            registro.IdUsuario =
                    (Int64)Convert.ToInt32(((OleDbParameterCollection)spcParametros)["@idUsuario"].Value);
        }

        public AdUsuarioLista BuscarUsuarioPelaSenha(string nmUsuario, string vlSenha)
        {
            // OleDb fills placeholders by position, so @nmUsuario must be added before @vlSenha to
            // match their order in the WHERE clause. Swapping the two calls would compare the name
            // against vlSenha.
            OleDbCommand cmdSelect = (OleDbCommand)gerenciador.ConexaoBD.ObterComandoSQL(
                ObterSelect() + "WHERE nmUsuario = @nmUsuario AND vlSenha = @vlSenha");
            cmdSelect.Parameters.AddWithValue("@nmUsuario", nmUsuario);
            cmdSelect.Parameters.AddWithValue("@vlSenha", vlSenha);
            return MontarListaDTL(cmdSelect);
        }

        public AdUsuarioLista BuscarUsuariosNaoAdministrador()
        {
            OleDbCommand cmdSelect =
                (OleDbCommand)gerenciador.ConexaoBD.ObterComandoSQL(ObterSelect() + "WHERE fgAdministrador = @fgAdministrador");
            // Binding false keeps only rows whose fgAdministrador is false, the same filter as the
            // SQL Server class.
            cmdSelect.Parameters.AddWithValue("@fgAdministrador", false);
            return MontarListaDTL(cmdSelect);
        }

        /// <summary>
        /// Only registro.NmUsuario is read from the argument.
        /// </summary>
        public AdUsuarioLista BuscarUsuarioPeloLogin(Solrora.Brirobex.DTL.AdUsuario registro)
        {
            OleDbCommand cmdSelect =
                (OleDbCommand)gerenciador.ConexaoBD.ObterComandoSQL(
                ObterSelect() + "WHERE nmUsuario = @nmUsuario");
            cmdSelect.Parameters.AddWithValue("@nmUsuario", registro.NmUsuario);
            return MontarListaDTL(cmdSelect);
        }
    }
}
