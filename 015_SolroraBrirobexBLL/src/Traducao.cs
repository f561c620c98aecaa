using System;
using Solrora.Brirobex.DTL;

namespace Solrora.Brirobex.BLL
{
    /// <summary>
    /// Camada de regra de negócio para manipulação dos dados dos rótulos e tradução dos rótulos para os idiomas suportados pelo sistema.
    /// </summary>
    public class Traducao : BLLPadrao
    {
        #region Rotulos / Traducões
        /// <summary>
        /// Busca a tradução pelo seu Id - Tabela AdRotuloIdioma
        /// </summary>
        /// <param name="codigo">Id da tradução na tabela AdRotuloIdioma</param>
        /// <returns>DTL AdRotuloIdioma</returns>
        public AdRotuloIdioma BuscarTraducaoPorCodigo(int codigo)
        {
            // A null or empty result becomes null. Otherwise the first row is returned.
            AdRotuloIdiomaLista _adRotuloIdiomaLista = Aplicacao.DAL.AdRotuloIdioma.BuscarPorCodigo(codigo);

            if (_adRotuloIdiomaLista != null && _adRotuloIdiomaLista.Count > 0)
            {
                return _adRotuloIdiomaLista[0];
            }

            return null;
        }

        /// <summary>
        /// Busca o rótulo pelo seu Id
        /// </summary>
        /// <param name="codigo">Id do rótulo</param>
        /// <returns>DTL AdRotulo</returns>
        AdRotulo BuscarRotuloPorCodigo(int codigo)
        {
            // This method has no access modifier, so it is private to this class.
            AdRotuloLista _adRotuloLista = Aplicacao.DAL.AdRotulo.BuscarPorCodigo(codigo);

            if (_adRotuloLista != null && _adRotuloLista.Count > 0)
            {
                return _adRotuloLista[0];
            }

            return null;
        }
        /// <summary>
        /// Busca todos os rótulos do sistema - Tabela AdRotulo - não traduzidos
        /// </summary>
        /// <returns>DTL AdRotuloLista - Lista com todo os rótulos do sistema</returns>
        public AdRotuloLista BuscarTodosRotulos()
        {
            return Aplicacao.DAL.AdRotulo.BuscarTudo();
        }
        /// <summary>
        /// Busca todas as traduções por idioma - Tabela AdRotuloIdioma
        /// </summary>
        /// <param name="codigoIdioma">Id do Idioma</param>
        /// <returns>DTL AdRotuloIdiomaLista - Lista com os rótulos do sistema traduzidos para o idioma</returns>
        public AdRotuloIdiomaLista BuscarTraducaoPorIdioma(int codigoIdioma)
        {
            return Aplicacao.DAL.AdRotuloIdioma.BuscarTraducoesPorIdioma(codigoIdioma);
        }
        /// <summary>
        /// Busca todos os rótulos que ainda não foram traduzidos para o idioma informado
        /// </summary>
        /// <param name="codigoIdioma">Id do Idioma</param>
        /// <returns>DTL AdRotuloLista - Lista com os rótulos do sistema que ainda não foram traduzidos para o idioma informado</returns>
        public AdRotuloLista BuscarRotulosNaoDefinidos(int codigoIdioma)
        {
            // Returns the labels that have no translation row for the language. For example, with
            // labels 1, 2 and 3 and translations for 1 and 3, the result is label 2.
            bool encontrado = false;

            AdRotuloLista _rotuloListaSaida = new AdRotuloLista();

            AdRotuloLista _adRotuloLista = BuscarTodosRotulos();
            AdRotuloIdiomaLista _adRotuloIdiomaLista = Aplicacao.DAL.AdRotuloIdioma.BuscarTraducoesPorIdioma(codigoIdioma);
            
            foreach (AdRotulo adRotulo in _adRotuloLista)
            {
                encontrado = false;
                // This is a nested scan, so the work is labels × translations. The comparison uses
                // IdRotulo equality on nullable values.
                foreach (AdRotuloIdioma adRotuloIdioma in _adRotuloIdiomaLista)
                {
                    if (adRotulo.IdRotulo == adRotuloIdioma.IdRotulo)
                    {
                        encontrado = true;
                        break;
                    }
                }

                if (!encontrado)
                {
                    _rotuloListaSaida.Add(adRotulo);
                }
            }

            return _rotuloListaSaida;
        }
        /// <summary>
        /// Busca todas as traduções  - Tabela AdRotuloIdioma
        /// </summary>
        /// <returns>DTL AdRotuloIdiomaLista - Lista com todos os rótulos de todos os idiomas</returns>
        public AdRotuloIdiomaLista BuscarTodasTraducoes()
        {
            AdRotuloIdiomaLista _rotuloIdiomaSaida = new AdRotuloIdiomaLista();

            // The three tables are each read once, and the names are looked up in memory rather
            // than queried per row.
            AdRotuloIdiomaLista _adRotuloIdiomaLista = Aplicacao.DAL.AdRotuloIdioma.BuscarTudo();
            AdIdiomaLista _adIdiomaLista = Aplicacao.DAL.AdIdioma.BuscarTudo();
            AdRotuloLista _adRotuloLista = Aplicacao.DAL.AdRotulo.BuscarTudo();

            foreach (AdRotuloIdioma adRotuloIdioma in _adRotuloIdiomaLista)
            {
                // A missing id or an unknown language leaves an empty name rather than null.
                AdIdioma _adIdioma = adRotuloIdioma.IdIdioma != null ? _adIdiomaLista.BuscarPorCodigo(adRotuloIdioma.IdIdioma.Value) : null;
                adRotuloIdioma.DsIdioma = _adIdioma != null ? _adIdioma.NmIdioma : string.Empty;
                
                // A missing id or an unknown label leaves an empty name rather than null.
                AdRotulo _adRotulo = adRotuloIdioma.IdRotulo != null ? _adRotuloLista.BuscarPorCodigo(adRotuloIdioma.IdRotulo.Value) : null;
                adRotuloIdioma.DsRotulo = _adRotulo != null ? _adRotulo.NmRotulo : string.Empty;

                // The same objects are filled in place, so the names are also set on the items of
                // the list that is returned.
                _rotuloIdiomaSaida.Add(adRotuloIdioma);
            }

            return _adRotuloIdiomaLista;
        }
        
        /// <summary>
        /// Inclui um registro na tela de Tradução - Tabela AdRotuloIdioma
        /// </summary>
        /// <param name="traducaoDTL">DTL com os dados a serem incluídos</param>
        public void Incluir(AdRotuloIdioma traducaoDTL)
        {
            // The transaction is opened before the try block. If opening it fails, no rollback is
            // attempted.
            Aplicacao.DAL.ConexaoBD.AbrirTransacao();

            try
            {
                Aplicacao.DAL.AdRotuloIdioma.Inserir(traducaoDTL, true);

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
        /// Altera um registro na tela de Tradução - Tabela AdRotuloIdioma
        /// </summary>
        /// <param name="traducaoDTL">DTL com os dados a serem alterados</param>
        public void Atualizar(AdRotuloIdioma traducaoDTL)
        {
            Aplicacao.DAL.ConexaoBD.AbrirTransacao();

            try
            {
                Aplicacao.DAL.AdRotuloIdioma.Atualizar(traducaoDTL);

                Aplicacao.DAL.ConexaoBD.ConfirmarTransacao();
            }
            catch (Exception ex)
            {
                Aplicacao.DAL.ConexaoBD.DesfazerTransacao();
                throw ex;
            }
        }
        /// <summary>
        /// Exclui um registro na tela de Tradução - Tabela AdRotuloIdioma
        /// </summary>
        /// <param name="traducaoDTL">Id do DTL a ser excluído</param>
        public void Excluir(AdRotuloIdioma traducaoDTL)
        {
            Aplicacao.DAL.ConexaoBD.AbrirTransacao();
            try
            {
                Aplicacao.DAL.AdRotuloIdioma.Excluir(traducaoDTL);

                Aplicacao.DAL.ConexaoBD.ConfirmarTransacao();
            }
            catch (Exception ex)
            {
                Aplicacao.DAL.ConexaoBD.DesfazerTransacao();
                throw ex;
            }
        }
        /// <summary>
        /// Ordena lista de rotulos por nome
        /// </summary>
        /// <param name="listaRotulos">Lista de rotulos</param>
        public static AdRotuloLista OrdenarRotulosPorNome(AdRotuloLista listaRotulos)
        {
            // This sorts in place and returns the same list. A null NmRotulo throws.
            listaRotulos.Sort(
                   (rotulo1, rotulo2) =>
                   rotulo1.NmRotulo.CompareTo(rotulo2.NmRotulo));
            return listaRotulos;
        }


        #endregion
    }
}
