/*
 * Manages projects together with their configurations, routes, messages and stops, wrapping each
 * write in a ConexaoBD transaction that it undoes before rethrowing on any exception. Inclusion
 * numbers a new project as the last IdProjeto from the DAL plus one, assigns the next
 * VlIdentificador, and inserts the configurations under that id. Deletion works from messages up
 * to the project row. SalvarComo copies a whole project inside its own transaction by calling
 * Incluir and then the Configuracao, Roteiro, Mensagem and Parada components of Aplicacao for each
 * child record.
 */
using System;
using System.Collections.Generic;
using Solrora.Brirobex.DTL;

namespace Solrora.Brirobex.BLL
{
    public class Projeto : BLLPadrao
    {
        public ItProjeto BuscarProjetoPorCodigo(int projeto)
        {
            ItProjetoLista lst = Aplicacao.DAL.ItProjeto.BuscarPorCodigo(projeto);
            if (lst != null && lst.Count > 0)
                return lst[0];
            return null;
        }

        public ItProjetoLista BuscarTodosProjetos()
        {
            return Aplicacao.DAL.ItProjeto.BuscarTudo();
        }

        /// <summary>
        /// Returns the largest VlIdentificador plus one, or 1 when there are no projects. Example:
        /// identifiers 3, 7 and 5 sort to 3, 5, 7 and give 8.
        /// </summary>
        public int BuscarProximoIdentificador()
        {
            ItProjetoLista lst = Aplicacao.DAL.ItProjeto.BuscarTudo();
            lst.OrdenarPorVlIdentificador();
            if (lst != null && lst.Count > 0)
                return lst[lst.Count - 1].VlIdentificador + 1;
            return 1;
        }

        public void Incluir(ItProjeto projetoDTL, ItConfiguracaoLista listaConfiguracoes)
        {
            Aplicacao.DAL.ConexaoBD.AbrirTransacao();
            try{
                int proximoIdentificador = 0;
                // The last element of this list supplies the id to increment. With no projects the
                // counter stays 0, so the first id becomes 1. Example: a last IdProjeto of 12
                // gives 13.
                ItProjetoLista ultimoProjetoBanco = Aplicacao.DAL.ItProjeto.RetornaProjetosOrdemId();
                if (ultimoProjetoBanco != null && ultimoProjetoBanco.Count > 0)
                    proximoIdentificador = ultimoProjetoBanco[ultimoProjetoBanco.Count - 1].IdProjeto.Value;
                proximoIdentificador++;
                projetoDTL.IdProjeto = proximoIdentificador;
                // VlIdentificador is numbered separately from IdProjeto and comes from the largest
                // stored identifier.
                projetoDTL.VlIdentificador = BuscarProximoIdentificador();
                Aplicacao.DAL.ItProjeto.Inserir(projetoDTL, false);

                // Each configuration is stamped with the new project id before it is inserted.
                foreach (ItConfiguracao config in listaConfiguracoes)
                {
                    config.IdProjeto = projetoDTL.IdProjeto.Value;
                    Aplicacao.DAL.ItConfiguracao.Inserir(config, false);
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
        /// Replaces the project's configurations wholesale: every stored one is deleted, then the
        /// project row is updated and each entry of listaConfiguracoes is inserted.
        /// </summary>
        public void Atualizar(ItProjeto projetoDTL, ItConfiguracaoLista listaConfiguracoes, List<int> configuracoesExcluidas)
        {
            Aplicacao.DAL.ConexaoBD.AbrirTransacao();
            try
            {
                ItConfiguracaoLista lista = Aplicacao.Configuracao.BuscarTodasConfiguracoesPorProjeto(projetoDTL.IdProjeto.Value);
                foreach (ItConfiguracao config in lista)
                {
                    Aplicacao.Configuracao.Excluir(config);
                }


                Aplicacao.DAL.ItProjeto.Atualizar(projetoDTL);
                // IdProjeto is not set here, so each configuration is inserted with the IdProjeto
                // it already carries.
                foreach (ItConfiguracao config in listaConfiguracoes)
                {
                    Aplicacao.DAL.ItConfiguracao.Inserir(config, false);
                }

                Aplicacao.DAL.ConexaoBD.ConfirmarTransacao();
            }
            catch (Exception ex)
            {
                Aplicacao.DAL.ConexaoBD.DesfazerTransacao();
                throw ex;
            }
        }

        public void Atualizar(ItProjeto projetoDTL)
        {
            Aplicacao.DAL.ConexaoBD.AbrirTransacao();
            try
            {
                Aplicacao.DAL.ItProjeto.Atualizar(projetoDTL);
                Aplicacao.DAL.ConexaoBD.ConfirmarTransacao();
            }
            catch (Exception ex)
            {
                Aplicacao.DAL.ConexaoBD.DesfazerTransacao();
                throw ex;
            }
        }

        public void Excluir(ItProjeto projetoDTL)
        {

            Aplicacao.DAL.ConexaoBD.AbrirTransacao();
            try
            {
                // Both lists are read before anything is deleted. The same configuration list
                // drives the message deletes and the later configuration deletes.
                ItConfiguracaoLista configuracaoLst = Aplicacao.Configuracao.BuscarTodasConfiguracoesPorProjeto(projetoDTL.IdProjeto.Value);

                ItRoteiroLista roteiroLst = Aplicacao.Roteiro.BuscarRoteirosPorProjeto(projetoDTL.IdProjeto.Value);

                // Messages for each route and panel setting go first, then the route, then each
                // setting once, and the project last.
                if (roteiroLst != null && roteiroLst.Count > 0)
                {
                    foreach (ItRoteiro roteiro in roteiroLst)
                    {
                        foreach (ItConfiguracao config in configuracaoLst)
                        {
                            // Messages are fetched for each route and configuration pair, so R
                            // routes and C configurations mean R×C lookups.
                            foreach (ItMensagem mensagem in Aplicacao.Mensagem.BuscarTodasMensagensRoteiroConfiguracao(roteiro.IdRoteiro.Value, config.IdConfiguracao.Value))
                            {
                                Aplicacao.Mensagem.ExcluirMensagem(mensagem.IdMensagem.Value, mensagem.IdRoteiro, mensagem.IdConfiguracao);
                            }
                        }
                        Aplicacao.Roteiro.Excluir(roteiro);
                    }
                }

                foreach (ItConfiguracao config in configuracaoLst)
                {
                    Aplicacao.Configuracao.Excluir(config);
                }

                // The project row goes last, after every record that points to it.
                Aplicacao.DAL.ItProjeto.Excluir(projetoDTL);
                Aplicacao.DAL.ConexaoBD.ConfirmarTransacao();
            }
            catch (Exception ex)
            {
                Aplicacao.DAL.ConexaoBD.DesfazerTransacao();
                throw ex;
            }
        }

        /// <summary>
        /// Copies the project into a new project with the same name, a new IdProjeto and a new
        /// VlIdentificador. It then copies the configurations, the routes in NrControle order, and
        /// each route's messages and stops. A code that finds no project makes the NmProjeto read
        /// throw, and the whole copy rolls back.
        /// </summary>
        public void SalvarComo(int projeto)
        {
            Aplicacao.DAL.ConexaoBD.AbrirTransacao();
            try
            {
                ItProjeto projetoDTL = new ItProjeto();

                ItProjeto projetoAtual = this.Aplicacao.Projeto.BuscarProjetoPorCodigo(projeto);
                
                projetoDTL.NmProjeto = projetoAtual.NmProjeto;

                ItConfiguracaoLista lstConfig = new ItConfiguracaoLista();
                // Incluir opens and confirms its own transaction inside this one. It gets an empty
                // configuration list, so it writes only the project row and leaves the new
                // IdProjeto on projetoDTL.
                this.Incluir(projetoDTL, lstConfig);

                foreach (ItConfiguracao config in Aplicacao.Configuracao.BuscarTodasConfiguracoesPorProjeto(projeto))
                {
                    // The copy keeps the source IdConfiguracao and changes only IdProjeto. The
                    // copied messages below match this, as they also keep the source
                    // IdConfiguracao.
                    ItConfiguracao configuracao = new ItConfiguracao()
                    {
                        IdConfiguracao = config.IdConfiguracao,
                        IdPainel = config.IdPainel,
                        IdProjeto = projetoDTL.IdProjeto.Value,
                        NmLocalizacao = config.NmLocalizacao,
                        NrPrefixo = config.NrPrefixo,
                        DsCorPonto = config.DsCorPonto,
                        DsCorPrefixo = config.DsCorPrefixo
                    };
                    Aplicacao.Configuracao.Incluir(configuracao);
                }

                foreach (ItRoteiro roteiro in Aplicacao.Roteiro.BuscarRoteirosPorProjetoOrdenadosPorNrControle(projeto))
                {
                    ItRoteiro roteiroVO = new ItRoteiro()
                    {
                        IdProjeto = projetoDTL.IdProjeto.Value,
                        NmRoteiro = roteiro.NmRoteiro,
                        FgModo = roteiro.FgModo,
                        FgPrefixoEstatico = roteiro.FgPrefixoEstatico
                    };
                    // roteiroVO.IdRoteiro.Value is read right after this call, so the call has to
                    // leave an id on the object.
                    Aplicacao.Roteiro.Incluir(roteiroVO);

                    foreach (ItMensagem mensagem in Aplicacao.Mensagem.BuscarTodasMensagensRoteiro(roteiro.IdRoteiro.Value))
                    {
                        ItMensagem mensagemVO = new ItMensagem()
                        {
                            IdMensagem = mensagem.IdMensagem,
                            IdRoteiro = roteiroVO.IdRoteiro.Value,
                            IdConfiguracao = mensagem.IdConfiguracao,
                            NrEfeito = mensagem.NrEfeito,
                            NrTempoEfeito = mensagem.NrTempoEfeito,
                            NrTempoPermanencia = mensagem.NrTempoPermanencia,
                            FgTipo = mensagem.FgTipo,
                            XmlObjeto = mensagem.XmlObjeto,
                            BytesTela = mensagem.BytesTela,
                            NrScroll = mensagem.NrScroll,
                            FgInvertido = mensagem.FgInvertido,
                            FgPrefixoInvertido = mensagem.FgPrefixoInvertido,
                            FgPrefixo = mensagem.FgPrefixo
                        };
                        Aplicacao.Mensagem.GravarMensagem(mensagemVO);
                    }

                    foreach (ItParada parada in Aplicacao.Parada.BuscarParadasPorRoteiro(roteiro.IdRoteiro.Value))
                    {
                        // Stops keep their IdParada and NrOrdem. Parada.Incluir shifts the stops
                        // already copied if a position is taken.
                        ItParada paradaVO = new ItParada()
                        {
                            IdParada = parada.IdParada,
                            IdRoteiro = roteiroVO.IdRoteiro.Value,
                            DsDirecao = parada.DsDirecao,
                            DsLocalizacao = parada.DsLocalizacao,
                            DsMensagem = parada.DsMensagem,
                            DsMensagemAudio = parada.DsMensagemAudio,
                            NrOrdem = parada.NrOrdem,
                            VlArquivoAudio = parada.VlArquivoAudio
                        };
                        Aplicacao.Parada.Incluir(paradaVO, true);
                    }
                }

                Aplicacao.DAL.ConexaoBD.ConfirmarTransacao();
            }
            catch (Exception ex)
            {
                Aplicacao.DAL.ConexaoBD.DesfazerTransacao();
                throw ex;
            }
        }

    }
}
