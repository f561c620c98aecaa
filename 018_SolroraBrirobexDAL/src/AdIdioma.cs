using System;
using System.Data;
using Solrora.Brirobex.DTL;
using System.Data.SqlClient;

namespace Solrora.Brirobex.DAL
{
    public class AdIdioma :
        DALSQLServerPadrao<DTL.AdIdioma, AdIdiomaLista>,
        IAdIdioma
    {
        protected override AdIdiomaLista ObterListaDTL()
        {
            return new AdIdiomaLista();
        }

        protected override void ObterInfoTabela(InfoTabela infoTabela)
        {
            infoTabela.Tabela = "adIdioma";
            infoTabela.StoredProcedure = "spManutencaoAdIdioma";
            infoTabela.NovoCampo("idIdioma", "Identificador do idioma", InfoTabela.TipoCampo.ChavePrimaria);
            infoTabela.NovoCampo("nmIdioma", "Nome do idioma", InfoTabela.TipoCampo.Requerido);
            infoTabela.NovoCampo("nmArqAjuda", "Arquivo de ajuda");
            infoTabela.NovoCampo("fgAtivo", "Idioma ativo", InfoTabela.TipoCampo.Requerido);
        }

        protected override DTL.AdIdioma MontarDTL(IDataReader sdrRegistro)
        {
            return new DTL.AdIdioma
            {
                IdIdioma = Convert.ToInt32(sdrRegistro["idIdioma"]),
                NmIdioma = Convert.ToString(sdrRegistro["nmIdioma"]),
                NmArqAjuda = Convert.ToString(sdrRegistro["nmArqAjuda"]),
                FgAtivo = Convert.ToString(sdrRegistro["fgAtivo"])
            };
        }

        protected override void MontarParametro(DTL.AdIdioma registro, IDataParameterCollection spcParametros)
        {
            ((SqlParameterCollection)spcParametros).AddWithValue("@idIdioma", registro.IdIdioma);
            ((SqlParameterCollection)spcParametros).AddWithValue("@nmIdioma", registro.NmIdioma);
            ((SqlParameterCollection)spcParametros).AddWithValue("@nmArqAjuda", registro.NmArqAjuda);
            ((SqlParameterCollection)spcParametros).AddWithValue("@fgAtivo", registro.FgAtivo);
        }

        protected override void AposIncluir(DTL.AdIdioma registro, IDataParameterCollection spcParametros)
        {
            registro.IdIdioma =
                    Convert.ToInt32(((SqlParameterCollection)spcParametros)["@idIdioma"].Value);
        }

        public AdIdiomaLista BuscarIdiomaAtivo()
        {
            SqlCommand cmdSelect =
                (SqlCommand)gerenciador.ConexaoBD.ObterComandoSQL(ObterSelect() + "WHERE fgAtivo = @fgAtivo");
            cmdSelect.Parameters.AddWithValue("@fgAtivo", "S");
            return MontarListaDTL(cmdSelect);
        }
    }
}
