/*
 * Maps adRotuloIdioma to AdRotuloIdioma objects over OleDb through DALAccessPadrao. Metadata
 * matches the SQL Server class except that idRotuloIdioma is declared ChavePrimaria, and the row
 * mapping and BuscarTraducoesPorIdioma are the same. MontarParametro builds a positional list
 * shaped by the Exclusao and Autoincremento flags. AposIncluir reads the key back after an insert.
 */
using System;
using System.Data;
using Solrora.Brirobex.DTL;
using System.Data.OleDb;

namespace Solrora.Brirobex.DAL
{
    using System = global::System; // else Solrora.System (DALException) takes this name
    public class AdRotuloIdiomaAccess : DALAccessPadrao<Solrora.Brirobex.DTL.AdRotuloIdioma, AdRotuloIdiomaLista>, IAdRotuloIdioma
    {
        protected override AdRotuloIdiomaLista ObterListaDTL()
        {
            return new AdRotuloIdiomaLista();
        }

        protected override void ObterInfoTabela(InfoTabela infoTabela)
        {
            infoTabela.Tabela = "adRotuloIdioma";
            infoTabela.StoredProcedure = "spManutencaoAdRotuloIdioma";
            infoTabela.NovoCampo("idRotuloIdioma", "Identicador do rotulo/idioma", InfoTabela.TipoCampo.ChavePrimaria);
            infoTabela.NovoCampo("idRotulo", "Identificador do rotulo", InfoTabela.TipoCampo.Requerido);
            infoTabela.NovoCampo("idIdioma", "Identificador do idioma", InfoTabela.TipoCampo.Requerido);
            infoTabela.NovoCampo("nmRotulo", "Nome do rotulo", InfoTabela.TipoCampo.Requerido);
            infoTabela.NovoCampo("dsMensagem", "Nome da mensagem");
        }

        protected override Solrora.Brirobex.DTL.AdRotuloIdioma MontarDTL(System.Data.IDataReader sdrRegistro)
        {
            return new Solrora.Brirobex.DTL.AdRotuloIdioma
            {
                IdRotuloIdioma = Convert.ToInt32(sdrRegistro["idRotuloIdioma"]),
                IdRotulo = Convert.ToInt32(sdrRegistro["idRotulo"]),
                IdIdioma = Convert.ToInt32(sdrRegistro["idIdioma"]),
                NmRotulo = Convert.ToString(sdrRegistro["nmRotulo"]),
                DsMensagem = Convert.ToString(sdrRegistro["dsMensagem"])
            };
        }

        protected override void MontarParametro(Solrora.Brirobex.DTL.AdRotuloIdioma registro, System.Data.IDataParameterCollection spcParametros)
        {
            // With Exclusao only the row key is bound, so idRotulo, idIdioma and both text fields
            // are skipped.
            if (Exclusao)
            {
                ((OleDbParameterCollection)spcParametros).AddWithValue("@idRotuloIdioma", registro.IdRotuloIdioma);
                return;
            }
            ((OleDbParameterCollection)spcParametros).AddWithValue("@idRotulo", registro.IdRotulo);
            ((OleDbParameterCollection)spcParametros).AddWithValue("@idIdioma", registro.IdIdioma);
            ((OleDbParameterCollection)spcParametros).AddWithValue("@nmRotulo", registro.NmRotulo);
            ((OleDbParameterCollection)spcParametros).AddWithValue("dsMensagem", registro.DsMensagem);
            // With Autoincremento set the key is omitted, leaving just the four data values.
            if (!Autoincremento)
            {
                
                    ((OleDbParameterCollection)spcParametros).AddWithValue("@idRotuloIdioma", registro.IdRotuloIdioma);
               
            }
        }

        protected override void AposIncluir(Solrora.Brirobex.DTL.AdRotuloIdioma registro, IDataParameterCollection spcParametros)
        {
            registro.IdRotuloIdioma =
                    Convert.ToInt32(((OleDbParameterCollection)spcParametros)["@idRotuloIdioma"].Value);
        }

        public AdRotuloIdiomaLista BuscarTraducoesPorIdioma(int codigoIdioma)
        {
            // The int argument formats to a plain number, so language 3 gives "WHERE idIdioma =
            // 3", appended directly after ObterSelect().
            string where = string.Format("WHERE idIdioma = {0}", codigoIdioma);
            IDbCommand cmdSelect =
                gerenciador.ConexaoBD.ObterComandoSQL(ObterSelect() + where);
            return MontarListaDTL(cmdSelect);
        }

    }
}
