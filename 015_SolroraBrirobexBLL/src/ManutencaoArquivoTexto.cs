/*
 * Writes a plain text file for a list of project ids: for each id the project, then its
 * configurations, then each route followed by its messages. All of it goes through one
 * ArquivoTexto created here. fechaArquivoTexto runs in finally, so the file is closed even when a
 * lookup or write throws.
 */
using System.Collections.Generic;
using ArquivoTexto = Solrora.Brirobex.DAL.ArquivoTexto;
using Solrora.Brirobex.DTL;

namespace Solrora.Brirobex.BLL
{
    public class ManutencaoArquivoTexto : BLLPadrao
    {
        public void geraArquivoTextoProjetos(List<int> projetos, string diretorio)
        {
            ArquivoTexto arquivoTexto = new ArquivoTexto();

            try
            {
                arquivoTexto.DiretorioBase = diretorio;
                arquivoTexto.criarArquivoTexto();

                foreach (int projeto in projetos)
                {
                    //Traz o projeto
                    ItProjeto projetoCompleto = Aplicacao.Projeto.BuscarProjetoPorCodigo(projeto);
                    arquivoTexto.escreveArquivoTexto(projetoCompleto);

                    //Traz as configurações do projeto
                    ItConfiguracaoLista configuracoesProjeto = Aplicacao.Configuracao.BuscarTodasConfiguracoesPorProjeto(projeto);
                    foreach (ItConfiguracao configuracao in configuracoesProjeto)
                    {
                        arquivoTexto.escreveArquivoTexto(configuracao);
                    }

                    //Traz os Roteiros e as mensagens do projeto
                    ItRoteiroLista roteirosProjeto = Aplicacao.Roteiro.BuscarRoteirosPorProjeto(projeto);
                    foreach (ItRoteiro roteiro in roteirosProjeto)
                    {
                        arquivoTexto.escreveArquivoTexto(roteiro);

                        ItMensagemLista mensagensProjeto = this.Aplicacao.Mensagem.BuscarTodasMensagensRoteiro(roteiro.IdRoteiro.Value);
                        foreach (ItMensagem mensagem in mensagensProjeto)
                        {
                            arquivoTexto.escreveArquivoTexto(mensagem);
                        }
                    }
                }
            }
            finally
            {
                arquivoTexto.fechaArquivoTexto();
            }
        }
    }

}
