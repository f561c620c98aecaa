/*
 * Maps the adPainel table to AdPainel objects on SQL Server by filling in the hooks of
 * DALSQLServerPadrao. ObterInfoTabela declares the table, the maintenance stored procedure and the
 * columns. MontarDTL turns a reader row into an object, MontarParametro binds one object's fields
 * as parameters, and AposIncluir copies the key back after an insert.
 * BuscarTodosPaineisPorOrdemDescricaoLinhaColuna adds its own ordering to the base select and
 * reuses the same row mapping.
 */
using System;
using System.Data;
using Solrora.Brirobex.DTL;
using System.Data.SqlClient;

namespace Solrora.Brirobex.DAL
{
    using System = global::System; // else Solrora.System (DALException) takes this name
    public class AdPainel :
        DALSQLServerPadrao<Solrora.Brirobex.DTL.AdPainel, AdPainelLista>,
        IAdPainel
    {
        /// <summary>
        /// Supplies the empty typed list that is filled with the objects built by MontarDTL.
        /// </summary>
        protected override AdPainelLista ObterListaDTL()
        {
            return new AdPainelLista();
        }

        protected override void ObterInfoTabela(InfoTabela infoTabela)
        {
            infoTabela.Tabela = "adPainel";
            infoTabela.StoredProcedure = "spManutencaoAdPainel";
            // idPainel is declared ChavePrimaria, while the SQL Server label and user classes
            // declare their ids Autoincremento.
            infoTabela.NovoCampo("idPainel", "Identificador do painel", InfoTabela.TipoCampo.ChavePrimaria);
            infoTabela.NovoCampo("nmPainel", "Nome do painel", InfoTabela.TipoCampo.Requerido);
            infoTabela.NovoCampo("nrLinhas", "Numero de linhas do painel", InfoTabela.TipoCampo.Requerido);
            infoTabela.NovoCampo("nrColunas", "Numero de colunas", InfoTabela.TipoCampo.Requerido);
            infoTabela.NovoCampo("fgEdita", "Edita tela de mensagens", InfoTabela.TipoCampo.Requerido);
        }

        protected override Solrora.Brirobex.DTL.AdPainel MontarDTL(System.Data.IDataReader sdrRegistro)
        {
            return new Solrora.Brirobex.DTL.AdPainel
            {
                IdPainel = Convert.ToInt32(sdrRegistro["idPainel"]),
                NmPainel = Convert.ToString(sdrRegistro["nmPainel"]),
                NrLinhas = Convert.ToInt16(sdrRegistro["nrLinhas"]),
                NrColunas = Convert.ToInt16(sdrRegistro["nrColunas"]),
                FgEdita = Convert.ToBoolean(sdrRegistro["fgEdita"])
            };
        }

        protected override void MontarParametro(Solrora.Brirobex.DTL.AdPainel registro, System.Data.IDataParameterCollection spcParametros)
        {
            ((SqlParameterCollection)spcParametros).AddWithValue("@idPainel", registro.IdPainel);
            ((SqlParameterCollection)spcParametros).AddWithValue("@nmPainel", registro.NmPainel);
            ((SqlParameterCollection)spcParametros).AddWithValue("@nrLinhas", registro.NrLinhas);
            ((SqlParameterCollection)spcParametros).AddWithValue("@nrColunas", registro.NrColunas);
            ((SqlParameterCollection)spcParametros).AddWithValue("@fgEdita", registro.FgEdita);
        }

        protected override void AposIncluir(Solrora.Brirobex.DTL.AdPainel registro, IDataParameterCollection spcParametros)
        {
            // Reads the value held in @idPainel once the command has run, so the caller's object
            // carries the stored key; a DBNull there makes Convert.ToInt32 throw.
            registro.IdPainel =
                    Convert.ToInt32(((SqlParameterCollection)spcParametros)["@idPainel"].Value);
        }

        public AdPainelLista BuscarTodosPaineisPorOrdemDescricaoLinhaColuna()
        {
            IDbCommand cmdSelect =
                gerenciador.ConexaoBD.ObterComandoSQL(
                ObterSelect() + "ORDER BY substring(nmPainel, 1, 3), nrLinhas, nrColunas");
            return MontarListaDTL(cmdSelect);
        }

    }
}
