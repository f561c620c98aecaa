/*
 * Maps adPainel to AdPainel objects over OleDb through DALAccessPadrao, with the same table
 * metadata and row mapping as the SQL Server class. The differences are in parameter binding and
 * in the ordering query. OleDb matches parameters by position, so MontarParametro emits only the
 * key when Exclusao is set. Otherwise it emits the data fields and then the key unless
 * Autoincremento is set. The ordering query uses mid in place of substring.
 */
using System;
using System.Data;
using Solrora.Brirobex.DTL;
using System.Data.OleDb;

namespace Solrora.Brirobex.DAL
{
    using System = global::System; // else Solrora.System (DALException) takes this name
    public class AdPainelAccess : DALAccessPadrao<Solrora.Brirobex.DTL.AdPainel, AdPainelLista>, IAdPainel
    {
        protected override AdPainelLista ObterListaDTL()
        {
            return new AdPainelLista();
        }

        protected override void ObterInfoTabela(InfoTabela infoTabela)
        {
            infoTabela.Tabela = "adPainel";
            infoTabela.StoredProcedure = "spManutencaoAdPainel";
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
            // With Exclusao set, the key is the only parameter and the method returns before any
            // data field is bound.
            if (Exclusao)
            {
                ((OleDbParameterCollection)spcParametros).AddWithValue("@idPainel", registro.IdPainel);
                return;
            }
            ((OleDbParameterCollection)spcParametros).AddWithValue("@nmPainel", registro.NmPainel);
            ((OleDbParameterCollection)spcParametros).AddWithValue("@nrLinhas", registro.NrLinhas);
            ((OleDbParameterCollection)spcParametros).AddWithValue("@nrColunas", registro.NrColunas);
            ((OleDbParameterCollection)spcParametros).AddWithValue("@fgEdita", registro.FgEdita);
            // With Autoincremento set the key is left out entirely, so the list holds just the
            // four data values.
            if (!Autoincremento)
            {

                ((OleDbParameterCollection)spcParametros).AddWithValue("@idPainel", registro.IdPainel);
                
            }

        }

        protected override void AposIncluir(Solrora.Brirobex.DTL.AdPainel registro, IDataParameterCollection spcParametros)
        {
            // Copies the value held in the @idPainel parameter after the insert back onto the
            // record; Convert.ToInt32 throws if it is DBNull.
            registro.IdPainel =
                    Convert.ToInt32(((OleDbParameterCollection)spcParametros)["@idPainel"].Value);
        }

        public AdPainelLista BuscarTodosPaineisPorOrdemDescricaoLinhaColuna()
        { 
            IDbCommand cmdSelect =
                gerenciador.ConexaoBD.ObterComandoSQL(
                ObterSelect() + "ORDER BY mid(nmPainel, 1, 3), nrLinhas, nrColunas");
            return MontarListaDTL(cmdSelect);
        }

    }
}
