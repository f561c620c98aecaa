using System;
using System.Data;
using Solrora.Brirobex.DTL;
using System.Data.OleDb;

namespace Solrora.Brirobex.DAL
{
    public class AdFuncionalidadeAccess : DALAccessPadrao<DTL.AdFuncionalidade, AdFuncionalidadeLista>, IAdFuncionalidade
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
            if (Exclusao)
            {
                ((OleDbParameterCollection)spcParametros).AddWithValue("@idFuncionalidade", registro.IdFuncionalidade);
                return;
            }
            ((OleDbParameterCollection)spcParametros).AddWithValue("@dsFuncionalidade", registro.DsFuncionalidade);
            if (!Autoincremento)
            {
                ((OleDbParameterCollection)spcParametros).AddWithValue("@idFuncionalidade", registro.IdFuncionalidade);
            }
        }

        protected override void AposIncluir(DTL.AdFuncionalidade registro, IDataParameterCollection spcParametros)
        {
            registro.IdFuncionalidade =
                    Convert.ToInt64(((OleDbParameterCollection)spcParametros)["@idFuncionalidade"].Value);
        }

        public AdFuncionalidadeLista BuscarPorDsFuncionalidade(string dsFuncionalidade)
        {
            OleDbCommand cmdSelect =
                (OleDbCommand)gerenciador.ConexaoBD.ObterComandoSQL(ObterSelect() + "WHERE dsFuncionalidade = @dsFuncionalidade");
            cmdSelect.Parameters.AddWithValue("@dsFuncionalidade", dsFuncionalidade);
            return MontarListaDTL(cmdSelect);
        }
    }
}
