/*
 * Maps adRotulo to AdRotulo objects over OleDb through DALAccessPadrao. Metadata and row mapping
 * match the SQL Server class, except that idRotulo is declared ChavePrimaria. MontarParametro
 * builds a position-ordered list whose shape depends on the Exclusao and Autoincremento flags.
 * AposIncluir reads the key back from the parameter list after an insert.
 */
using System;
using System.Data;
using Solrora.Brirobex.DTL;
using System.Data.OleDb;

namespace Solrora.Brirobex.DAL
{
    using System = global::System; // else Solrora.System (DALException) takes this name
    public class AdRotuloAccess : DALAccessPadrao<Solrora.Brirobex.DTL.AdRotulo, AdRotuloLista>, IAdRotulo
    {
        protected override AdRotuloLista ObterListaDTL()
        {
            return new AdRotuloLista();
        }

        protected override void ObterInfoTabela(InfoTabela infoTabela)
        {
            infoTabela.Tabela = "adRotulo";
            infoTabela.StoredProcedure = "spManutencaoAdRotulo";
            infoTabela.NovoCampo("idRotulo", "Identificador do rotulo", InfoTabela.TipoCampo.ChavePrimaria);
            infoTabela.NovoCampo("nmRotulo", "Nome do rotulo", InfoTabela.TipoCampo.Requerido);
        }

        protected override Solrora.Brirobex.DTL.AdRotulo MontarDTL(System.Data.IDataReader sdrRegistro)
        {
            return new Solrora.Brirobex.DTL.AdRotulo
            {
                IdRotulo = Convert.ToInt32(sdrRegistro["idRotulo"]),
                NmRotulo = Convert.ToString(sdrRegistro["nmRotulo"])
            };
        }

        protected override void MontarParametro(Solrora.Brirobex.DTL.AdRotulo registro, System.Data.IDataParameterCollection spcParametros)
        {
            // With Exclusao the list is just the key, e.g. a single parameter holding 7 for
            // IdRotulo 7.
            if (Exclusao)
            {
                ((OleDbParameterCollection)spcParametros).AddWithValue("@idRotulo", registro.IdRotulo);
                return;
            }
            ((OleDbParameterCollection)spcParametros).AddWithValue("@nmRotulo", registro.NmRotulo);
            // With Autoincremento set the key is omitted and the list is only @nmRotulo.
            if (!Autoincremento)
            {
                
                    ((OleDbParameterCollection)spcParametros).AddWithValue("@idRotulo", registro.IdRotulo);
                
            }
        }

        protected override void AposIncluir(Solrora.Brirobex.DTL.AdRotulo registro, IDataParameterCollection spcParametros)
        {
            // Copies the @idRotulo value back onto the record after the insert.
            registro.IdRotulo =
                    Convert.ToInt32(((OleDbParameterCollection)spcParametros)["@idRotulo"].Value);
        }

    }
}
