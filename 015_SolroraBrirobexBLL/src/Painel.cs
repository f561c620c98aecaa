using System;
using Solrora.Brirobex.DTL;

namespace Solrora.Brirobex.BLL
{
    /// <summary>
    /// Camada de regra de negócio para manipulação dos dados do painel.
    /// </summary>
    public class Painel : BLLPadrao
    {
        #region Paineis
        /// <summary>
        /// Busca o painel pelo seu Id
        /// </summary>
        /// <param name="codigo">Id do Painel</param>
        /// <returns>DTL Painel</returns>
        public AdPainel BuscarPainelPorCodigo(int codigo)
        {
            // A null or empty result becomes null. Otherwise the first row is returned.
            AdPainelLista _adPainelLista = Aplicacao.DAL.AdPainel.BuscarPorCodigo(codigo);

            if (_adPainelLista != null && _adPainelLista.Count > 0)
            {
                return _adPainelLista[0];
            }

            return null;
        }
        /// <summary>
        /// Busca todos os painéis
        /// </summary>
        /// <returns>DTL Painel lista</returns>
        public AdPainelLista BuscarTodosPaineis()
        {
            return Aplicacao.DAL.AdPainel.BuscarTudo();
        }

        /// <summary>
        /// Busca todos os painéis ordenados por Descricao, Linha, Coluna
        /// </summary>
        /// <returns>DTL Painel lista</returns>
        public AdPainelLista BuscarTodosPaineisPorOrdemDescricaoLinhaColuna()
        {
            // The Descricao, Linha, Coluna ordering is done in the DAL, not here.
            return Aplicacao.DAL.AdPainel.BuscarTodosPaineisPorOrdemDescricaoLinhaColuna();
        }

        /// <summary>
        /// Inclui um registro da tela de Painel
        /// </summary>
        /// <param name="painelDTL">Objeto com os dados do Painel a serem incluidos</param>
        public void Incluir(AdPainel painelDTL)
        {
            // The transaction is opened before the try block. If opening it fails, no rollback is
            // attempted.
            Aplicacao.DAL.ConexaoBD.AbrirTransacao();

            try
            {
                Aplicacao.DAL.AdPainel.Inserir(painelDTL, true);

                Aplicacao.DAL.ConexaoBD.ConfirmarTransacao();
            }
            catch (Exception ex)
            {
                // Rolls back and then rethrows, so the caller still sees the failure.
                Aplicacao.DAL.ConexaoBD.DesfazerTransacao();
                throw ex;
            }
        }
        /// <summary>
        /// Atualiza um registro da tela de Painel
        /// </summary>
        /// <param name="painelDTL">Objeto com os dados do Painel a serem alterados</param>
        public void Atualizar(AdPainel painelDTL)
        {
            Aplicacao.DAL.ConexaoBD.AbrirTransacao();

            try
            {
                Aplicacao.DAL.AdPainel.Atualizar(painelDTL);

                Aplicacao.DAL.ConexaoBD.ConfirmarTransacao();
            }
            catch (Exception ex)
            {
                Aplicacao.DAL.ConexaoBD.DesfazerTransacao();
                throw ex;
            }
        }
        /// <summary>
        /// Exclui um registro da tela de Painel
        /// </summary>
        /// <param name="painelDTL">ID do objeto a ser excluido</param>
        public void Excluir(AdPainel painelDTL)
        {
            // Follows the same open, confirm and roll-back pattern as Incluir.
            Aplicacao.DAL.ConexaoBD.AbrirTransacao();
            try
            {
                Aplicacao.DAL.AdPainel.Excluir(painelDTL);

                Aplicacao.DAL.ConexaoBD.ConfirmarTransacao();
            }
            catch (Exception ex)
            {
                Aplicacao.DAL.ConexaoBD.DesfazerTransacao();
                throw ex;
            }
        }
        /// <summary>
        /// Ordena lista de paineis por nome
        /// </summary>
        /// <param name="listaPaineis">Lista de paineis</param>
        public static AdPainelLista OrdenarPainelPorNome(AdPainelLista listaPaineis)
        {
            // This sorts in place and returns the same list. A null NmPainel throws.
            listaPaineis.Sort(
                   (painel1, painel2) =>
                   painel1.NmPainel.CompareTo(painel2.NmPainel));
            return listaPaineis;
        }

        #endregion
    }
}
