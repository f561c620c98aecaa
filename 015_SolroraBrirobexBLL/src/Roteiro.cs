using System;
using Solrora.Brirobex.DTL;

namespace Solrora.Brirobex.BLL
{
	/// <summary>
	/// Esta classe oferece uma camada para a manutenção de roteiros no Sistema de Incorporação Simulada,
	/// regendo as regras de negócio envolvidas num roteiro.
	/// </summary>
	/// <version>1.0</version>
	public class Roteiro:BLLPadrao
    {

        private const int NumeroInicialRoteiro = 10;

        /// <summary>
        /// Método para buscar um roteiro no banco de dados pelo código do roteiro
        /// passado por parâmetro.
        /// </summary>
        /// <param name="roteiro">Código do roteiro</param>
        /// <returns>Um Roteiro Data Transfer que contém os dados do roteiro</returns>
        public ItRoteiro BuscarRoteiroPorCodigo(int roteiro)
        {
            // Only the first match is returned, and null when the lookup gives nothing.
            ItRoteiroLista lstRetorno = this.Aplicacao.DAL.ItRoteiro.BuscarPorCodigo(roteiro);
            if (lstRetorno != null && lstRetorno.Count > 0)
                return lstRetorno[0];
            else
                return null;
        }

        /// <summary>
        /// Retorna uma lista com todos os roteiros no BD
        /// </summary>
        /// <returns>Objeto roteiro List</returns>
        public ItRoteiroLista BuscarTodosRoteiros()
        {
            return this.Aplicacao.DAL.ItRoteiro.BuscarTudo();
        }

        /// <summary>
        /// Retorna uma lista com os roteiros de um projeto no BD
        /// </summary>
        /// <returns>Objeto roteiro List</returns>
        public ItRoteiroLista BuscarRoteirosPorProjeto(int projeto)
        {
            return this.Aplicacao.DAL.ItRoteiro.BuscarRoteirosPorProjeto(projeto);
        }

        /// <summary>
        /// Retorna uma lista com os roteiros de um projeto no BD
        /// ordenados porNrControle
        /// </summary>
        /// <returns>Objeto roteiro List</returns>
        public ItRoteiroLista BuscarRoteirosPorProjetoOrdenadosPorNrControle(int projeto)
        {
            return this.Aplicacao.DAL.ItRoteiro.BuscarRoteirosPorProjetoOrdenadosPorNrControle(projeto);
        }

        public ItRoteiroLista BuscarRoteirosPorProjetoOrdenados(int projeto)
        {
            ItRoteiroLista lstRoteiroRetorno = new ItRoteiroLista();
            ItRoteiroLista lstRoteirosNAO = new ItRoteiroLista();
            ItRoteiroLista lstRoteirosMAI = new ItRoteiroLista();

            // "N" scripts come first, then "M" scripts, each group in control-number order; other
            // modes are not returned.
            lstRoteirosNAO = this.Aplicacao.DAL.ItRoteiro.RetornaRoteirosOrdemNrControle("N", projeto);
            lstRoteirosMAI = this.Aplicacao.DAL.ItRoteiro.RetornaRoteirosOrdemNrControle("M", projeto);

            //Unir as duas listas em um única retorno
            lstRoteiroRetorno.AddRange(lstRoteirosNAO);
            lstRoteiroRetorno.AddRange(lstRoteirosMAI);

            return lstRoteiroRetorno;

        }        

        /// <summary>
        /// Método para inserir um roteiro no banco de dados.
        /// </summary>
        /// <param name="roteiroDTL">Roteiro Data Transfer que contém todos os dados do roteiro</param>
        public void Incluir(ItRoteiro roteiroDTL)
        {
            // Reading the highest number and inserting happen in one transaction, so a failure
            // rolls back the insert. On failure the exception is thrown again after rollback.
            this.Aplicacao.DAL.ConexaoBD.AbrirTransacao();
            try
            {
                //Pega o numero de controle do ultimo roteiro de acordo com o tipo(FgModo)
                int nrControle = 0;
                ItRoteiroLista lstRoteiros = this.Aplicacao.DAL.ItRoteiro.RetornaRoteirosOrdemNrControle(roteiroDTL.FgModo, roteiroDTL.IdProjeto);
                if (lstRoteiros != null)
                {
                    if (lstRoteiros.Count > 0)
                    {
                        // The last entry of the list ordered by control number holds the highest
                        // NrControle, so the new script gets that plus one. NrControle.Value
                        // throws if that entry has no number.
                        nrControle = lstRoteiros[lstRoteiros.Count - 1].NrControle.Value;
                    }
                    else
                    {
                        // With no scripts yet in mode "M", numbering starts from
                        // NumeroInicialRoteiro, so the first "M" script gets 11 while the first of
                        // any other mode gets 1.
                        if (roteiroDTL.FgModo.Equals("M"))
                            nrControle = Roteiro.NumeroInicialRoteiro;
                    }
                }
                //soma 1 ao nro de controle do roteiro
                nrControle++;
                roteiroDTL.NrControle = nrControle;

                //inseri o roteiro
                this.Aplicacao.DAL.ItRoteiro.Inserir(roteiroDTL, true);

                this.Aplicacao.DAL.ConexaoBD.ConfirmarTransacao();
            }
            catch (Exception ex)
            {
                this.Aplicacao.DAL.ConexaoBD.DesfazerTransacao();
                throw ex;
            }
        }

        /// <summary>
        /// Método para alterar os dados de um roteiro no BD. O objeto de entrada possui todos os dados 
        /// sobre o roteiro a ser atualizado.
        /// </summary>
        /// <param name="roteiroDTL">Roteiro DataTransfer</param>
        public void Atualizar(ItRoteiro roteiroDTL)
        {
            this.Aplicacao.DAL.ConexaoBD.AbrirTransacao();
            try
            {
                //Pega o roteiro que esta no banco antes de atualizar. Compara  o FgModo (tipo);
                //Se forem diferentes realiza re-ordenação dos roteiros(NrControle)
                ItRoteiro roteiroBanco = this.Aplicacao.Roteiro.BuscarRoteiroPorCodigo(roteiroDTL.IdRoteiro.Value);

                if (roteiroBanco != null)
                {
                    // The stored row is compared with the incoming data to detect a mode change.
                    // If no stored row is found, the data is saved with the NrControle it already
                    // carries.
                    if (!roteiroBanco.FgModo.Equals(roteiroDTL.FgModo))
                    {

                        // Numbers are reassigned only when the mode changes into or out of "M". A
                        // change between two other modes keeps the old NrControle.
                        if (roteiroDTL.FgModo.Equals("M") || roteiroBanco.FgModo.Equals("M"))
                        {

                            //Pega o numero de controle do ultimo roteiro de acordo com o tipo(FgModo)
                            int nrControle = 0;
                            // The new number is taken from the target mode's list, as in Incluir,
                            // so the script goes to the end of its new mode.
                            ItRoteiroLista lstRoteiros = this.Aplicacao.DAL.ItRoteiro.RetornaRoteirosOrdemNrControle(roteiroDTL.FgModo, roteiroDTL.IdProjeto);
                            if (lstRoteiros != null)
                            {
                                if (lstRoteiros.Count > 0)
                                    nrControle = lstRoteiros[lstRoteiros.Count - 1].NrControle.Value;
                                else if (roteiroDTL.FgModo.Equals("M"))
                                    nrControle = Roteiro.NumeroInicialRoteiro;
                            }
                            //soma 1 ao nro de controle do roteiro
                            nrControle++;
                            roteiroDTL.NrControle = nrControle;
                        }
                    }
                }

                //Atualiza o roteiro
                this.Aplicacao.DAL.ItRoteiro.Atualizar(roteiroDTL);
                this.Aplicacao.DAL.ConexaoBD.ConfirmarTransacao();
            }
            catch (Exception ex)
            {
                this.Aplicacao.DAL.ConexaoBD.DesfazerTransacao();
                throw ex;
            }
        }

        /// <summary>
        /// Método para excluir um roteiro no BD
        /// </summary>
        /// <param name="roteiroDTL">Roteiro Data Transfer</param>
        public void Excluir(ItRoteiro roteiroDTL)
        {
            this.Aplicacao.DAL.ConexaoBD.AbrirTransacao();
            try
            {
                ///Exclui primeiro as Mensagens referentes a este roteiro 
                ItConfiguracaoLista configuracoes = this.Aplicacao.Configuracao.BuscarTodasConfiguracoesPorProjeto(roteiroDTL.IdProjeto);
                // Messages are looked up per configuration of the project and deleted before the
                // script, so no message is left pointing at a removed script.
                foreach (ItConfiguracao config in configuracoes)
                {
                    ItMensagemLista mensagens = this.Aplicacao.Mensagem.BuscarTodasMensagensRoteiroConfiguracao(roteiroDTL.IdRoteiro.Value, config.IdConfiguracao.Value);
                    foreach (ItMensagem msg in mensagens)
                    {
                        this.Aplicacao.Mensagem.ExcluirMensagem(msg.IdMensagem.Value, msg.IdRoteiro, msg.IdConfiguracao);
                    }
                }

                this.Aplicacao.DAL.ItRoteiro.Excluir(roteiroDTL);
                this.Aplicacao.DAL.ConexaoBD.ConfirmarTransacao();
            }
            catch (Exception ex)
            {
                this.Aplicacao.DAL.ConexaoBD.DesfazerTransacao();
                throw ex;
            }
        }

        /// <summary>
        /// Método para testar se os roteiros do extras já foram validados
        ///  * Caso tenham sido validados não faz nada
        ///  * Caso não aja, cria a flag e desloca os NrControle dos roteiros MAI para que comecem em 11, porque
        ///    ao criar um projeto com MAI os mesmos já iriam comecar a partir da controle 11
        /// </summary>

        public void VerificarRoteirosExtras()
        {
            this.Aplicacao.DAL.ConexaoBD.AbrirTransacao();
            try
            {
                //Pega a tabela de configurações e verifica se há registro de extras
                if (this.Aplicacao.Funcionalidade.BuscarPorDsFuncionalidade(Funcionalidade.FlagsFuncionalidade.ExtrasValidadas) == null)
                {
                    ItProjetoLista lstProjetos = this.Aplicacao.Projeto.BuscarTodosProjetos();
                    if (lstProjetos.Count > 0)
                    {
                        foreach (ItProjeto proj in lstProjetos)
                        {
                            //Desloca os NrControle dos roteiros MAI para que comecem em 11
                            ItRoteiroLista lstRoteiros = this.Aplicacao.DAL.ItRoteiro.RetornaRoteirosOrdemNrControle("M", proj.IdProjeto.Value);
                            if (lstRoteiros.Count > 0)
                            {
                                //verifica qual o acrescimo que deve ser feito no roteiro mais antigo
                                int nAcrescentar = 11 - lstRoteiros[0].NrControle.GetValueOrDefault();
                                // Projects whose "M" scripts already start at 11 or higher are
                                // left untouched.
                                if (nAcrescentar > 0)
                                {
                                    lstRoteiros.ForEach(r =>
                                    {
                                        r.NrControle = r.NrControle + nAcrescentar;
                                        this.Aplicacao.DAL.ItRoteiro.Atualizar(r);
                                    });
                                }
                            }
                        }
                    }

                    //Insere o registro de EXTRAS no adFuncionalidade
                    this.Aplicacao.Funcionalidade.Incluir(new AdFuncionalidade() { DsFuncionalidade = Funcionalidade.FlagsFuncionalidade.ExtrasValidadas.Value });
                }

                this.Aplicacao.DAL.ConexaoBD.ConfirmarTransacao();

            }
            catch (Exception ex)
            {
                // On failure the transaction is rolled back before the exception is thrown
                // again.
                this.Aplicacao.DAL.ConexaoBD.DesfazerTransacao();
                throw ex;
            }

        }
    }
}
