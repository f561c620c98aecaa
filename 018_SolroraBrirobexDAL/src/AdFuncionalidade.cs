using System;
using System.Data;
using Solrora.Brirobex.DTL;
using System.Data.SqlClient;

namespace Solrora.Brirobex.DAL
{
    public class AdFuncionalidade :
        DALSQLServerPadrao<DTL.AdFuncionalidade, AdFuncionalidadeLista>,
        IAdFuncionalidade
    {
        protected override AdFuncionalidadeLista ObterListaDTL()
        {
            return new AdFuncionalidadeLista();
        }

        protected override void ObterInfoTabela(InfoTabela infoTabela)
        {
            infoTabela.Tabela = "adFuncionalidade";
            infoTabela.StoredProcedure = "spManutencaoAdFuncionalidade";
            infoTabela.NovoCampo("idFuncionalidade", "Identificador da funcionalidade", InfoTabela.TipoCampo.ChavePrimaria);
            infoTabela.NovoCampo("dsFuncionalidade", "Descricao da funcionalidade", InfoTabela.TipoCampo.Requerido);
        }

        protected override DTL.AdFuncionalidade MontarDTL(IDataReader sdrRegistro)
        {
            return new DTL.AdFuncionalidade
            {
                IdFuncionalidade = Convert.ToInt64(sdrRegistro["idFuncionalidade"]),
                DsFuncionalidade = Convert.ToString(sdrRegistro["dsFuncionalidade"])
            };
        }

        protected override void MontarParametro(DTL.AdFuncionalidade registro, IDataParameterCollection spcParametros)
        {
            ((SqlParameterCollection)spcParametros).AddWithValue("@idFuncionalidade", registro.IdFuncionalidade);
            ((SqlParameterCollection)spcParametros).AddWithValue("@dsFuncionalidade", registro.DsFuncionalidade);
        }

        protected override void AposIncluir(DTL.AdFuncionalidade registro, IDataParameterCollection spcParametros)
        {
            registro.IdFuncionalidade =
                    Convert.ToInt64(((SqlParameterCollection)spcParametros)["@idFuncionalidade"].Value);
        }

        public AdFuncionalidadeLista BuscarPorDsFuncionalidade(string dsFuncionalidade)
        {
            SqlCommand cmdSelect =
                (SqlCommand)gerenciador.ConexaoBD.ObterComandoSQL(ObterSelect() + "WHERE dsFuncionalidade = @dsFuncionalidade");
            cmdSelect.Parameters.AddWithValue("@dsFuncionalidade", dsFuncionalidade);
            return MontarListaDTL(cmdSelect);
        }
    }
}
