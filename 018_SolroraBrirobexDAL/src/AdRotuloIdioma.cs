/*
 * Maps adRotuloIdioma rows to AdRotuloIdioma objects on SQL Server through the DALSQLServerPadrao
 * hooks; each row pairs an idRotulo with an idIdioma and carries a name and an optional message.
 * Besides metadata, row mapping, parameter binding and the key read-back after an insert,
 * BuscarTraducoesPorIdioma filters the base select by idIdioma. It maps the matching rows with the
 * same MontarDTL.
 */
using System;
using System.Data;
using Solrora.Brirobex.DTL;
using System.Data.SqlClient;

namespace Solrora.Brirobex.DAL
{
    using System = global::System; // else Solrora.System (DALException) takes this name
    public class AdRotuloIdioma :
        DALSQLServerPadrao<Solrora.Brirobex.DTL.AdRotuloIdioma, AdRotuloIdiomaLista>,
        IAdRotuloIdioma
    {
        protected override AdRotuloIdiomaLista ObterListaDTL()
        {
            return new AdRotuloIdiomaLista();
        }

        protected override void ObterInfoTabela(InfoTabela infoTabela)
        {
            infoTabela.Tabela = "adRotuloIdioma";
            infoTabela.StoredProcedure = "spManutencaoAdRotuloIdioma";
            infoTabela.NovoCampo("idRotuloIdioma", "Identicador do rotulo/idioma", InfoTabela.TipoCampo.Autoincremento);
            infoTabela.NovoCampo("idRotulo", "Identificador do rotulo", InfoTabela.TipoCampo.Requerido);
            infoTabela.NovoCampo("idIdioma", "Identificador do idioma", InfoTabela.TipoCampo.Requerido);
            infoTabela.NovoCampo("nmRotulo", "Nome do rotulo", InfoTabela.TipoCampo.Requerido);
            // dsMensagem is declared with no TipoCampo, unlike every other column of this table.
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
            ((SqlParameterCollection)spcParametros).AddWithValue("@idRotuloIdioma", registro.IdRotuloIdioma);
            ((SqlParameterCollection)spcParametros).AddWithValue("@idRotulo", registro.IdRotulo);
            ((SqlParameterCollection)spcParametros).AddWithValue("@idIdioma", registro.IdIdioma);
            ((SqlParameterCollection)spcParametros).AddWithValue("@nmRotulo", registro.NmRotulo);
            ((SqlParameterCollection)spcParametros).AddWithValue("dsMensagem", registro.DsMensagem);
        }

        protected override void AposIncluir(Solrora.Brirobex.DTL.AdRotuloIdioma registro, IDataParameterCollection spcParametros)
        {
            // Copies the value held in @idRotuloIdioma back after the insert, so the caller sees
            // the stored id.
            registro.IdRotuloIdioma =
                    Convert.ToInt32(((SqlParameterCollection)spcParametros)["@idRotuloIdioma"].Value);
        }

        public AdRotuloIdiomaLista BuscarTraducoesPorIdioma(int codigoIdioma)
        {
            // codigoIdioma is an int, so the formatted clause can only contain a number, e.g. 2
            // gives "WHERE idIdioma = 2". The clause is appended with no leading space after
            // ObterSelect().
            string where = string.Format("WHERE idIdioma = {0}", codigoIdioma);
            IDbCommand cmdSelect =
                gerenciador.ConexaoBD.ObterComandoSQL(ObterSelect() + where);
            return MontarListaDTL(cmdSelect);
        }

    }
}
