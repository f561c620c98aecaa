/*
 * Message rules for routes. Lookups pass straight to Aplicacao.DAL.ItMensagem. Writes run inside
 * AbrirTransacao and ConfirmarTransacao, and any exception leads to DesfazerTransacao and a
 * rethrow. A list is saved by deleting every message of a route and configuration and inserting
 * the kept ones again. A configuration change is applied by reading, deleting and reinserting
 * messages with the new IdConfiguracao.
 */
using System;
using System.Collections.Generic;
using Solrora.Brirobex.DTL;

namespace Solrora.Brirobex.BLL
{
    public class Mensagem : BLLPadrao
    {
        /// <summary>
        /// Método responsável por Buscar todas as mensagens de um Roteiro e Configuração
        /// </summary>
        /// <param name="roteiro">código de um roteiro</param>
        /// <param name="configuracao">código de uma configuração</param>
        /// <returns>Retorna Mensagens</returns> 
        public ItMensagemLista BuscarTodasMensagensRoteiroConfiguracao(Int32 roteiro, Int32 configuracao)
        {
            // The messages are renumbered by AjustaIdsMensagens, so IdMensagem in the result is
            // the position in the list, not the stored id.
            return AjustaIdsMensagens(this.Aplicacao.DAL.ItMensagem.BuscarTodasMensagensRoteiroConfiguracao(roteiro, configuracao));
        }

        /// <summary>
        /// Método responsável pelo retorno de todas as mensagens de um roteiro
        /// </summary>
        /// <param name="roteiro">código do roteiro</param>
        public ItMensagemLista BuscarTodasMensagensRoteiro(Int32 roteiro)
        {
            return this.Aplicacao.DAL.ItMensagem.BuscarTodasMensagensRoteiro(roteiro);
        }

        /// <summary>
        /// Este metodo retorna todos as mensagens
        /// </summary>
        public ItMensagemLista BuscarTudo()
        {
            return this.Aplicacao.DAL.ItMensagem.BuscarTudo();
        }

        /// <summary>
        /// Traz todas as mensagens de uma configuração específica
        /// </summary>
        public ItMensagemLista BuscarTodasMensagensConfiguracaoProjeto(int configuracao, int projeto)
        {
            return Aplicacao.DAL.ItMensagem.BuscarTodasMensagensConfiguracaoProjeto(configuracao, projeto);
        }

        /// <summary>
        /// Método responsável em ajustar os ids das mensagens
        /// </summary>
        /// <param name="listaMensagens">Lista mensagens</param>
        /// <returns>Retorna Lista de mensagens</returns>
        private static ItMensagemLista AjustaIdsMensagens(ItMensagemLista listaMensagens)
        {
            ItMensagemLista listaRetorno = new ItMensagemLista();
            Int32 count = 0;
            foreach (ItMensagem mensagemDtl in listaMensagens)
            {
                ++count;
                mensagemDtl.IdMensagem = count;
                listaRetorno.Add(mensagemDtl);
            }

            return listaRetorno;
        }

        /// <summary>
        /// Método responsável por Gravar uma Mensagem
        /// </summary>
        public void GravarMensagem(ItMensagem mensagemDTL)
        {
            // The existence check by IdMensagem, IdRoteiro and IdConfiguracao runs before the
            // transaction opens; a count of 0 means insert, anything else means update.
            Boolean ehInclusao = false;
            ehInclusao = this.Aplicacao.DAL.ItMensagem.BuscarMensagem(mensagemDTL.IdMensagem.Value, mensagemDTL.IdRoteiro, mensagemDTL.IdConfiguracao).Count == 0;
            this.Aplicacao.DAL.ConexaoBD.AbrirTransacao();
            try
            {
                if (ehInclusao)
                {
                    this.Aplicacao.DAL.ItMensagem.Inserir(mensagemDTL, false);
                }
                else
                {
                    this.Aplicacao.DAL.ItMensagem.Atualizar(mensagemDTL);
                }
                this.Aplicacao.DAL.ConexaoBD.ConfirmarTransacao();

            }
            catch (Exception erro)
            {
                this.Aplicacao.DAL.ConexaoBD.DesfazerTransacao();
                throw erro;

            }
        }

        /// <summary>
        /// Replaces a route's messages for one configuration. The route is updated, every message
        /// of that route and configuration is deleted, and only messages whose IdMensagem is not in
        /// mensagensVazias are inserted again. With messages 1, 2 and 3 and mensagensVazias {2},
        /// message 2 ends up deleted. A failed step at any point leads to DesfazerTransacao for the
        /// whole sequence.
        /// </summary>
        public void GravarMensagem(ItMensagemLista listaMensagens, ItRoteiro roteiroDTL, Int32 configuracao, List<Int32> mensagensVazias)
        {
            this.Aplicacao.DAL.ConexaoBD.AbrirTransacao();
            try
            {
                this.Aplicacao.DAL.ItRoteiro.Atualizar(roteiroDTL);
                this.Aplicacao.DAL.ItMensagem.ExcluirMensagensRoteiro(roteiroDTL.IdRoteiro.Value, configuracao);
                
                foreach (ItMensagem mensagemDTL in listaMensagens)
                {
                    if (!mensagensVazias.Contains(mensagemDTL.IdMensagem.Value)){
                        this.Aplicacao.DAL.ItMensagem.Inserir(mensagemDTL, false);
                    }
                }
                this.Aplicacao.DAL.ConexaoBD.ConfirmarTransacao();
            }
            catch (Exception erro)
            {
                this.Aplicacao.DAL.ConexaoBD.DesfazerTransacao();
                throw erro;
            }
        }

        /// <summary>
        /// Excluir a Mensagem
        /// </summary>
        /// <param name="mensagem">Código da mensagem a ser excluida</param>
        /// <param name="roteiro">Código do roteiro a ser excluido</param>
        /// <param name="configuracao">Código da configuração a ser excluida</param>
        public void ExcluirMensagem(Int32 mensagem, Int32 roteiro, Int32 configuracao)
        {
            // Deletes the one message matched by message, route and configuration together, in its
            // own transaction.
            this.Aplicacao.DAL.ConexaoBD.AbrirTransacao();
            try
            {
                this.Aplicacao.DAL.ItMensagem.ExcluirMensagem(mensagem, roteiro, configuracao);
                this.Aplicacao.DAL.ConexaoBD.ConfirmarTransacao();

            }
            catch (Exception erro)
            {
                this.Aplicacao.DAL.ConexaoBD.DesfazerTransacao();
                throw erro;
            }
        }

        /// <summary>
        /// Deletes the messages of one configuration from every route of the project in a single
        /// transaction. The route lookup runs inside that transaction, and a project with no routes
        /// just commits.
        /// </summary>
        public void ExcluirMensagensProjetoConfiguracao(int codigoProjeto, int configuracao)
        {
            this.Aplicacao.DAL.ConexaoBD.AbrirTransacao();
            try
            {
                ItRoteiroLista listaRoteiros = this.Aplicacao.Roteiro.BuscarRoteirosPorProjeto(codigoProjeto);
                if (listaRoteiros != null && listaRoteiros.Count > 0)
                {
                    foreach (ItRoteiro roteiro in listaRoteiros)
                    {
                        this.Aplicacao.DAL.ItMensagem.ExcluirMensagensRoteiro(roteiro.IdRoteiro.Value, configuracao);
                    }
                }

                this.Aplicacao.DAL.ConexaoBD.ConfirmarTransacao();
            }
            catch (Exception erro)
            {
                this.Aplicacao.DAL.ConexaoBD.DesfazerTransacao();
                throw erro;
            }
        }

        /// <summary>
        /// Moves messages from configuracaoAntiga to configuracaoNova, route by route. The read
        /// must come before ExcluirMensagensRoteiro, because the list read is what gets reinserted
        /// with the new IdConfiguracao; in the other order the messages would be lost.
        /// </summary>
        public void AtualizarConfiguracaoMensagens(Int32 configuracaoAntiga, Int32 configuracaoNova, Int32 codigoProjeto)
        {
            ItMensagemLista mensagens;

            this.Aplicacao.DAL.ConexaoBD.AbrirTransacao();
            try
            {
                ItRoteiroLista listaRoteiros = this.Aplicacao.Roteiro.BuscarRoteirosPorProjeto(codigoProjeto);
                if (listaRoteiros != null && listaRoteiros.Count > 0)
                {
                    foreach (ItRoteiro roteiro in listaRoteiros)
                    {
                        mensagens = this.Aplicacao.DAL.ItMensagem.BuscarTodasMensagensRoteiroConfiguracao(roteiro.IdRoteiro.Value, configuracaoAntiga);

                        this.Aplicacao.DAL.ItMensagem.ExcluirMensagensRoteiro(roteiro.IdRoteiro.Value, configuracaoAntiga);

                        foreach (ItMensagem mensagem in AjustarConfiguracaoMensagem(mensagens, configuracaoNova))
                        {
                            this.Aplicacao.DAL.ItMensagem.Inserir(mensagem, false);
                        }
                    }
                }
                this.Aplicacao.DAL.ConexaoBD.ConfirmarTransacao();
            }
            catch (Exception erro)
            {
                this.Aplicacao.DAL.ConexaoBD.DesfazerTransacao();
                throw erro;
            }
        }

        /// <summary>
        /// Sets IdConfiguracao on every item of the passed list and returns that same list.
        /// </summary>
        private static ItMensagemLista AjustarConfiguracaoMensagem(ItMensagemLista listaMensagens, Int32 configuracao)
        {
            foreach (ItMensagem mensagem in listaMensagens)
            {
                mensagem.IdConfiguracao = configuracao;
            }
            return listaMensagens;
        }
    }
}
