using System;
using Solrora.Brirobex.DTL;

namespace Solrora.Brirobex.BLL
{
    /// <summary>
    /// Camada de regra de negócio para manipulação dos dados do idioma.
    /// </summary>
    public class Idioma : BLLPadrao
    {
        #region Idiomas
        /// <summary>
        /// Busca o idioma pelo seu Id
        /// </summary>
        /// <param name="codigo">Id do idioma</param>
        /// <returns>DTL idioma</returns>
        public AdIdioma BuscarIdiomaPorCodigo(int codigo)
        {
            // A null or empty result becomes null. Otherwise the first row is returned.
            AdIdiomaLista _adIdiomaLista = Aplicacao.DAL.AdIdioma.BuscarPorCodigo(codigo);

            if (_adIdiomaLista != null && _adIdiomaLista.Count > 0)
            {
                return _adIdiomaLista[0];
            }

            return null;
        }
        /// <summary>
        /// Busca todos os idiomas
        /// </summary>
        /// <returns>DTL Adidioma lista</returns>
        public AdIdiomaLista BuscarTodosIdiomas()
        {
            return Aplicacao.DAL.AdIdioma.BuscarTudo();
        }
        /// <summary>
        /// Busca o idioma que esta configurado como ativo
        /// </summary>
        /// <returns>No caso de ser encontrado algum idioma ativo, retorna o DTL do idioma encontrado.</returns>
        public AdIdioma BuscarIdiomaAtivo()
        {
            // Only the first row is returned. AtivarIdioma tries to leave only one language with
            // FgAtivo set to "S".
            AdIdiomaLista _adIdiomaLista = Aplicacao.DAL.AdIdioma.BuscarIdiomaAtivo();

            if (_adIdiomaLista != null && _adIdiomaLista.Count > 0)
            {
                return _adIdiomaLista[0];
            }

            return null;
        }
        /// <summary>
        /// Ajusta a lista de Idiomas conforme os valores do arquivo de idiomas, ajustando o campo sim e não
        /// </summary>
        /// <param name="listaIdiomas">Lista de idiomas para verificação</param>
        /// <param name="sim">Termo sim do idioma</param>
        /// <param name="nao">Termo não do idioma</param>
        public static AdIdiomaLista AjustaListaIdiomas(AdIdiomaLista listaIdiomas, string sim, string nao)
        {
            // This fills only the display text and changes the given list in place. It returns the
            // same list it received.
            foreach (AdIdioma adIdioma in listaIdiomas)
            {
                // Only the exact string "S" counts as active. Any other value, including lowercase
                // "s", gets the "no" text. A null FgAtivo throws here.
                if (adIdioma.FgAtivo.Equals("S"))
                {
                    adIdioma.FgAtivoExtenso = sim;
                }
                else
                {
                    adIdioma.FgAtivoExtenso = nao;
                }
            }
            return listaIdiomas;
        }
        /// <summary>
        /// Inclui um registro da tela de idioma
        /// </summary>
        /// <param name="idiomaDTL">Objeto com os dados do idioma a serem incluidos</param>
        public void Incluir(AdIdioma idiomaDTL)
        {
            Aplicacao.DAL.ConexaoBD.AbrirTransacao();

            try
            {
                Aplicacao.DAL.AdIdioma.Inserir(idiomaDTL, true);

                // Inserting an active language switches every other language off inside the same
                // transaction. If that fails, the insert is rolled back too.
                if (idiomaDTL.FgAtivo == "S")
                {
                    // IdIdioma must hold a value after Inserir, otherwise .Value throws and the
                    // transaction is rolled back.
                    AtivarIdioma(idiomaDTL.IdIdioma.Value);
                }

                Aplicacao.DAL.ConexaoBD.ConfirmarTransacao();
            }
            catch (Exception ex)
            {
                Aplicacao.DAL.ConexaoBD.DesfazerTransacao();
                throw ex;
            }
        }
        /// <summary>
        /// Atualiza um registro da tela de idioma
        /// </summary>
        /// <param name="idiomaDTL">Objeto com os dados do idioma a serem alterados</param>
        public void Atualizar(AdIdioma idiomaDTL)
        {
            Aplicacao.DAL.ConexaoBD.AbrirTransacao();

            try
            {
                Aplicacao.DAL.AdIdioma.Atualizar(idiomaDTL);

                // Saving a language as active switches the others off. Saving it as inactive
                // leaves the other languages as they are.
                if (idiomaDTL.FgAtivo == "S")
                {
                    AtivarIdioma(idiomaDTL.IdIdioma.Value);
                }

                Aplicacao.DAL.ConexaoBD.ConfirmarTransacao();
            }
            catch (Exception ex)
            {
                Aplicacao.DAL.ConexaoBD.DesfazerTransacao();
                throw ex;
            }
        }
        /// <summary>
        /// Exclui um registro da tela de idioma
        /// </summary>
        /// <param name="idiomaDTL">ID do objeto a ser excluido</param>
        public void Excluir(AdIdioma idiomaDTL)
        {
            Aplicacao.DAL.ConexaoBD.AbrirTransacao();
            try
            {
                Aplicacao.DAL.AdIdioma.Excluir(idiomaDTL);

                Aplicacao.DAL.ConexaoBD.ConfirmarTransacao();
            }
            catch (Exception ex)
            {
                Aplicacao.DAL.ConexaoBD.DesfazerTransacao();
                throw ex;
            }
        }
        /// <summary>
        /// This must run inside the caller's open transaction. It commits nothing itself.
        /// </summary>
        private void AtivarIdioma(int idiomaAtivo)
        {
            AdIdiomaLista _adIdiomaLista = Aplicacao.DAL.AdIdioma.BuscarTudo();

            foreach (AdIdioma adIdioma in _adIdiomaLista)
            {
                // Every other row is updated, even rows that are already "N", so one DAL update
                // runs per language.
                if (adIdioma.IdIdioma != idiomaAtivo)
                {
                    adIdioma.FgAtivo = "N";
                    Aplicacao.DAL.AdIdioma.Atualizar(adIdioma);
                }
            }
        }
        /// <summary>
        /// Ordena lista de idiomas por nome
        /// </summary>
        /// <param name="listaIdiomas">Lista de idiomas</param>
        public static AdIdiomaLista OrdenarIdiomaPorNome(AdIdiomaLista listaIdiomas)
        {
            // This sorts in place by ordinal culture comparison of NmIdioma and returns the same
            // list. A null NmIdioma throws.
            listaIdiomas.Sort(
                   (idioma1, idioma2) =>
                   idioma1.NmIdioma.CompareTo(idioma2.NmIdioma));
            return listaIdiomas;
        }

        #endregion
    }
}
