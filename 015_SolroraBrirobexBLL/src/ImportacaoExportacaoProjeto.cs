/*
 * Exports projects to an XML file and imports them back. GeraArquivoXMLProjetos walks each project
 * through its configurations, routes, messages and stops. Along the way it makes paired Inicializa
 * and Finaliza calls on the DAL file object, so the nesting of the XML follows that walk, and it
 * returns a log of configuration and message counts. ImportaArquivoXMLProjetos reads the file and
 * accepts it only when the generating version is listed in Aplicacao.VersoesImportarXML. It then
 * recreates each project inside one transaction, reads child nodes by position and adjusts some
 * fields by file version.
 */
using System;
using ArquivoImportacaoExportacaoProjeto = Solrora.Brirobex.DAL.ArquivoImportacaoExportacaoProjeto;
using Solrora.Brirobex.DTL;
using System.Xml;
using System.Linq;
using System.Text;
using System.Globalization;

namespace Solrora.Brirobex.BLL
{
    public class ImportacaoExportacaoProjeto : BLLPadrao
    {
        public LogProjetoLista GeraArquivoXMLProjetos(ItProjetoLista projetos, string diretorio, string versaoSistema)
        {
            // Works on the file object held by Aplicacao.DAL, so the DiretorioBase set below stays
            // on that shared object after the call.
            ArquivoImportacaoExportacaoProjeto arquivoXML = this.Aplicacao.DAL.ItArquivoImportacaoExportacaoProjeto;

            try
            {
                // Called on the caller's list; this sets the order in which projects are written
                // to the file.
                projetos.OrdenarPorVlIdentificador();

                arquivoXML.DiretorioBase = diretorio;
                // The file is created and the header started before any project is written, and
                // FechaArquivoXMLCriado in finally closes the file even when a later step throws.
                arquivoXML.CriarArquivoXML();

                arquivoXML.InicializaXML(versaoSistema);

                LogProjetoLista listaProjetoLog = new LogProjetoLista();

                foreach (ItProjeto projetoDTL in projetos)
                {
                    // Cria os dados do projeto
                    arquivoXML.InicializaProjeto();

                    // The project is reloaded by id, so the file gets the stored data; the passed
                    // list supplies only ids and order.
                    ItProjeto itProjeto = this.Aplicacao.Projeto.BuscarProjetoPorCodigo(projetoDTL.IdProjeto.Value);
                    arquivoXML.MontaStringArquivoXML(itProjeto);

                    // These configurations come from
                    // Configuracao.BuscarTodasConfiguracoesPorProjeto, which also fills NmPainel
                    // and MemoriaUtilizada on each one.
                    ItConfiguracaoLista configuracoesdoProjeto = this.Aplicacao.Configuracao.BuscarTodasConfiguracoesPorProjeto(projetoDTL.IdProjeto.Value);
                    LogProjeto projetoLog = new LogProjeto
                    {
                        NomeProjeto = itProjeto.NmProjeto,
                        QuantidadeConfiguracoes = configuracoesdoProjeto.Count
                    };

                    /*Cria as configurações do projeto*/
                    arquivoXML.InicializaConfiguracao();
                    foreach (ItConfiguracao configuracao in configuracoesdoProjeto)
                    {
                        arquivoXML.MontaStringArquivoXML(configuracao);
                    }
                    arquivoXML.FinalizaConfiguracao();

                    ItRoteiroLista roteirosdoProjeto = this.Aplicacao.Roteiro.BuscarRoteirosPorProjetoOrdenadosPorNrControle(projetoDTL.IdProjeto.Value);
                    arquivoXML.InicializaRoteiro();

                    /*Cria todos os roteiros do projeto*/ 
                    foreach (ItRoteiro roteiro in roteirosdoProjeto)
                    {
                        // Inside each route record the route fields come first, then the messages,
                        // then the stops; the import reads a route node's children at positions 0,
                        // 1 and 2 in that order.
                        arquivoXML.InicializaRegistroRoteiro();

                        arquivoXML.MontaStringArquivoXML(roteiro);

                        //Traz as mensagens do roteiro
                        ItMensagemLista mensagensdoRoteiro = this.Aplicacao.Mensagem.BuscarTodasMensagensRoteiro(roteiro.IdRoteiro.Value);

                        /*Cria todas as mensagens do roteiro*/
                        arquivoXML.InicializaMensagem();
                        foreach (ItMensagem mensagem in mensagensdoRoteiro)
                        {
                            arquivoXML.MontaStringArquivoXML(mensagem);
                        }
                        arquivoXML.FinalizaMensagem();

                        //Traz as paradas do roteiro
                        ItParadaLista paradasdoRoteiro = this.Aplicacao.Parada.BuscarParadasPorRoteiro(roteiro.IdRoteiro.Value);

                        /*Cria todas as paradas do roteiro*/
                        arquivoXML.InicializaParada();
                        foreach (ItParada parada in paradasdoRoteiro)
                        {
                            arquivoXML.MontaStringArquivoXML(parada);
                        }
                        arquivoXML.FinalizaParada();

                        arquivoXML.FinalizaRegistroRoteiro();

                        // QuantidadeMensagens counts every message of the route across all
                        // configurations.
                        LogRoteiro roteiroLog = new LogRoteiro
                        {
                            NomeRoteiro = roteiro.NmRoteiro,
                            QuantidadeMensagens = mensagensdoRoteiro.Count
                        };
                        projetoLog.ListaRoteiroLog.Add(roteiroLog);
                    }
                    arquivoXML.FinalizaRoteiro();
                    arquivoXML.FinalizaProjeto();
                    // Content is written after each project and once more after FinalizaXML closes
                    // the document.
                    arquivoXML.EscreveConteudoArquivoXML();
                    listaProjetoLog.Add(projetoLog);
                }

                arquivoXML.FinalizaXML();
                arquivoXML.EscreveConteudoArquivoXML();

                return listaProjetoLog;
            }
            finally
            {
                arquivoXML.FechaArquivoXMLCriado();
            }
        }

        /// <summary>
        /// When the file's generating version is not in VersoesImportarXML, nothing is stored and
        /// null is returned instead of a log.
        /// </summary>
        public LogProjetoLista ImportaArquivoXMLProjetos(string diretorio, string versaoSistema)
        {
            try
            {
                // A new file object is created here, while the export uses the one held by
                // Aplicacao.DAL.
                ArquivoImportacaoExportacaoProjeto arquivoImportacaoExportacaoProjeto = new ArquivoImportacaoExportacaoProjeto();

                arquivoImportacaoExportacaoProjeto.DiretorioBase = diretorio;

                arquivoImportacaoExportacaoProjeto.ObterDocumentoXML();

                LogProjetoLista listaProjetoLog = null;

                string versaoSistemaGeradorXML = arquivoImportacaoExportacaoProjeto.VersaoSistemaGeradorXML();

                // The transaction is opened only in this branch, and ConfirmarTransacao runs only
                // after every project node has been processed; any exception goes to
                // DesfazerTransacao instead.
                if (Aplicacao.VersoesImportarXML.Contains(versaoSistemaGeradorXML))
                {
                    Aplicacao.DAL.ConexaoBD.AbrirTransacao();
                
                    listaProjetoLog = new LogProjetoLista();
                    var xmlNodesProjeto = arquivoImportacaoExportacaoProjeto.BuscaNodosProjetosXML();
                    foreach (XmlNode xmlNodeProjeto in xmlNodesProjeto)
                    {
                        // Only the name is taken from the file; the IdProjeto read after
                        // Projeto.Incluir is used for the project's configurations and routes.
                        ItProjeto itProjeto = new ItProjeto
                        {
                            NmProjeto = xmlNodeProjeto.ChildNodes[0].ChildNodes[0].InnerText
                        };

                        Aplicacao.Projeto.Incluir(itProjeto, new ItConfiguracaoLista()); // aqui nao adiciona configuracao, pois é necessario consiendar o tipo painel

                        LogProjeto logProjeto;

                        // Para cada configuração do projeto, continua lendo o XML e Cria a Configuração nova com o painel existente.
                        foreach (XmlNode xmlNodeConfig in xmlNodeProjeto.ChildNodes[1].ChildNodes)
                        {
                            // Configuration fields are read at positions 0 to 5. IdConfiguracao
                            // and IdPainel keep the file's numbers, and IdProjeto is the new
                            // project's. Int32.Parse throws on non-numeric text, which sends the
                            // import to the rollback.
                            ItConfiguracao itConfiguracao = new ItConfiguracao
                            {
                                IdConfiguracao = Int32.Parse(xmlNodeConfig.ChildNodes[0].InnerText),
                                IdPainel = Int32.Parse(xmlNodeConfig.ChildNodes[1].InnerText),
                                IdProjeto = itProjeto.IdProjeto.Value,
                                NmLocalizacao = xmlNodeConfig.ChildNodes[2].InnerText,
                                NrPrefixo = Int32.Parse(xmlNodeConfig.ChildNodes[3].InnerText),
                                DsCorPonto = xmlNodeConfig.ChildNodes[4].InnerText,
                                DsCorPrefixo = xmlNodeConfig.ChildNodes[5].InnerText
                            };

                            Aplicacao.Configuracao.Incluir(itConfiguracao);
                        }

                        // Both counts come from the XML nodes, not from what was stored.
                        logProjeto= new LogProjeto
                        {
                            NomeProjeto = itProjeto.NmProjeto,
                            QuantidadeConfiguracoes = xmlNodeProjeto.ChildNodes[1].ChildNodes.Count

                        };

                        // Para cada roteiro do projeto, continua lendo o XML e Cria o roteiro novo com suas mensagens e paradas.
                        foreach (XmlNode xmlNodeRoteiro in xmlNodeProjeto.ChildNodes[2].ChildNodes)
                        {
                            // Route fields come from child 0 of the route node. For files from
                            // version "3.1", position 2 is not read and FgPrefixoEstatico is
                            // false; for other versions Convert.ToBoolean parses it and accepts
                            // "true" or "false" in any case.
                            ItRoteiro itRoteiro = new ItRoteiro
                            {
                                IdProjeto = itProjeto.IdProjeto.Value,
                                NmRoteiro = xmlNodeRoteiro.ChildNodes[0].ChildNodes[0].InnerText,
                                FgModo = xmlNodeRoteiro.ChildNodes[0].ChildNodes[1].InnerText,
                                FgPrefixoEstatico =  versaoSistemaGeradorXML.Equals("3.1") ? false : Convert.ToBoolean(xmlNodeRoteiro.ChildNodes[0].ChildNodes[2].InnerText),

                            };

                            // The route is inserted before its messages and stops, which take
                            // IdRoteiro from itRoteiro after the insert.
                            Aplicacao.Roteiro.Incluir(itRoteiro);

                            /*Mensagens*/
                            foreach (XmlNode xmlNodeMensagem in xmlNodeRoteiro.ChildNodes[1].ChildNodes)
                            {
                                // versaoXML decides only whether FgPrefixo is read, and it depends
                                // only on the file version, so it is the same for every message.
                                // Versions 2.04 to 2.11 are set to 4. Others are parsed, so "3.1"
                                // gives 3.1 and "2.12" gives 2.12, both below 4, and their
                                // messages get "N". Parsed, "2.10" would give 2.1; listing it here
                                // is what lets it reach position 12.
                                double versaoXML = 0;

                                if (versaoSistemaGeradorXML.Equals("2.04") ||
                                    versaoSistemaGeradorXML.Equals("2.05") ||
                                    versaoSistemaGeradorXML.Equals("2.06") ||
                                    versaoSistemaGeradorXML.Equals("2.07") ||
                                    versaoSistemaGeradorXML.Equals("2.08") ||
                                    versaoSistemaGeradorXML.Equals("2.09") ||
                                    versaoSistemaGeradorXML.Equals("2.10") ||
                                    versaoSistemaGeradorXML.Equals("2.11"))
                                {
                                    versaoXML = 4; //Versoes acima de 2.04 até 2.11, todos os textos são transmitidos prefixados.
                                }
                                else
                                {
                                    // Commas are replaced by dots and the version is read with the
                                    // invariant culture, so a version like "2.12" becomes 2.12
                                    // whatever the current culture is. An empty or blank version
                                    // gives 0, so FgPrefixo defaults to "N".
                                    versaoXML = String.IsNullOrWhiteSpace(versaoSistemaGeradorXML) ? 0 : Convert.ToDouble(versaoSistemaGeradorXML.Replace(",", "."), CultureInfo.InvariantCulture);
                                }

                                // Message fields are read by position from 0 to 12, and position 1
                                // is not read. IdRoteiro is the new route's, while IdMensagem and
                                // IdConfiguracao keep the file's numbers.
                                ItMensagem itMensagem = new ItMensagem
                                {
                                    IdMensagem = Int32.Parse(xmlNodeMensagem.ChildNodes[0].InnerText),
                                    IdRoteiro = itRoteiro.IdRoteiro.Value,
                                    IdConfiguracao = Int32.Parse(xmlNodeMensagem.ChildNodes[2].InnerText),
                                    NrEfeito = Int32.Parse(xmlNodeMensagem.ChildNodes[3].InnerText),
                                    NrTempoEfeito = Int32.Parse(xmlNodeMensagem.ChildNodes[4].InnerText),
                                    NrTempoPermanencia = Double.Parse(xmlNodeMensagem.ChildNodes[5].InnerText),
                                    FgTipo = xmlNodeMensagem.ChildNodes[6].InnerText,
                                    XmlObjeto = xmlNodeMensagem.ChildNodes[7].InnerText.Replace("_(","<").Replace(")_",">"),
                                    NrScroll = Int32.Parse(xmlNodeMensagem.ChildNodes[8].InnerText),
                                    BytesTela = Convert.FromBase64String(xmlNodeMensagem.ChildNodes[9].InnerText),
                                    FgInvertido = xmlNodeMensagem.ChildNodes[10].InnerText,
                                    FgPrefixoInvertido = versaoSistemaGeradorXML.Equals("2.02") ? "N" : xmlNodeMensagem.ChildNodes[11].InnerText,
                                    FgPrefixo = versaoXML >= 4 ? xmlNodeMensagem.ChildNodes[12].InnerText : "N",
                                };

                                // GravarMensagem inserts when no message with this IdMensagem,
                                // IdRoteiro and IdConfiguracao exists and otherwise updates it,
                                // each time calling AbrirTransacao and ConfirmarTransacao on the
                                // same ConexaoBD.
                                Aplicacao.Mensagem.GravarMensagem(itMensagem);
                            }

                            /*Paradas*/
                            if (xmlNodeRoteiro.ChildNodes[2] != null)
                            {
                                foreach (XmlNode xmlNodeParada in xmlNodeRoteiro.ChildNodes[2].ChildNodes)
                                {
                                    // Stop fields are read by position, and position 1 is not
                                    // read. DsLocalizacao and DsIdioma take InnerXml and keep any
                                    // markup. DsDirecao stores the ASCII bytes of the text, where
                                    // a non-ASCII character becomes '?'.
                                    ItParada itParada = new ItParada
                                    {
                                        IdParada = Int32.Parse(xmlNodeParada.ChildNodes[0].InnerText),
                                        IdRoteiro = itRoteiro.IdRoteiro.Value,
                                        NrOrdem = Int32.Parse(xmlNodeParada.ChildNodes[2].InnerText),
                                        DsMensagem = xmlNodeParada.ChildNodes[3].InnerText,
                                        DsMensagemAudio = xmlNodeParada.ChildNodes[4].InnerText,
                                        VlArquivoAudio = xmlNodeParada.ChildNodes[5].InnerText,
                                        DsLocalizacao = xmlNodeParada.ChildNodes[6].InnerXml.ToString(),
                                        DsDirecao = new ASCIIEncoding().GetBytes(xmlNodeParada.ChildNodes[7].InnerText),
                                        DsIdioma = xmlNodeParada.ChildNodes[8].InnerXml.ToString()
                                    };

                                    Aplicacao.Parada.Incluir(itParada, true);
                                }
                            }

                            var logRoteiro = new LogRoteiro
                            {
                                NomeRoteiro = itRoteiro.NmRoteiro,
                                QuantidadeMensagens = xmlNodeRoteiro.ChildNodes[1].ChildNodes.Count
                            };
                            logProjeto.ListaRoteiroLog.Add(logRoteiro);
                        }
                        listaProjetoLog.Add(logProjeto);

                    }
                    Aplicacao.DAL.ConexaoBD.ConfirmarTransacao();
                }
                return listaProjetoLog;
            }
            catch (Exception erro)
            {
                // Every failure, including a parse error or bad Base64, reaches here and is
                // rethrown after DesfazerTransacao.
                Aplicacao.DAL.ConexaoBD.DesfazerTransacao();
                throw erro;
            }
        }
    }
}
