/*
 * Builds the rows of a project report: a header with the project's code, name and identifier, then
 * one row per route, with its selected panels and each panel's messages. MontarLinhasRoteiros
 * drives the nesting by calling MontarLinhasPaineis per route and MontarLinhasMensagens per panel,
 * so configurations are read again for every route. Message text is pulled from each message's
 * stored XML, and the numeric effect codes become names through two fixed switch lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Solrora.Brirobex.DTL;
using System.Xml;

namespace Solrora.Brirobex.BLL
{
    public class Relatorio : BLLPadrao
    {

        public RelProjeto MontarLinhasProjeto(int projeto)
        {
            RelProjeto relProjeto = new RelProjeto();

            ItProjeto projetoAux = Aplicacao.Projeto.BuscarProjetoPorCodigo(projeto);
            // A code that finds no project yields an empty RelProjeto with none of these fields
            // set.
            if (projetoAux != null)
            {
                relProjeto.CodigoProjeto = projetoAux.IdProjeto.ToString();
                relProjeto.NomeProjeto = projetoAux.NmProjeto;
                relProjeto.VlIdentificador = projetoAux.VlIdentificador.ToString();

            }

            return relProjeto;
        }


        public RelRoteiroLista MontarLinhasRoteiros(int projeto, List<string> paineis)
        {
            RelRoteiroLista relRoteiroLista = new RelRoteiroLista();

            foreach (ItRoteiro item in Aplicacao.DAL.ItRoteiro.BuscarRoteirosPorProjeto(projeto))
            {
                RelRoteiro relRoteiro = new RelRoteiro()
                {
                    CodigoRoteiro = item.NrControle.ToString(),
                    NomeRoteiro = item.NmRoteiro,
                    ListaPainel = MontarLinhasPaineis(projeto, item.IdRoteiro.Value, paineis)
                };
                relRoteiroLista.Add(relRoteiro);
            }
            return relRoteiroLista;
        }

        private RelPainelLista MontarLinhasPaineis(int projeto, int roteiro, List<string> paineis)
        {
            RelPainelLista relPainelLista = new RelPainelLista();

            foreach (ItConfiguracao item in Aplicacao.DAL.ItConfiguracao.BuscarTodasConfiguracoesPorProjeto(projeto))
            {
                // Only configurations whose NmLocalizacao appears in paineis become rows; a null
                // list yields no panels at all.
                if (paineis != null && paineis.Contains(item.NmLocalizacao))
                {
                    // The panel name is looked up for every row and is also written onto the
                    // configuration object.
                    item.NmPainel = Aplicacao.Painel.BuscarPainelPorCodigo(item.IdPainel).NmPainel;
                    RelPainel relPainel = new RelPainel()
                    {
                        Localizacao = item.NmLocalizacao,
                        Modelo = item.NmPainel,
                        ListaMensagem = MontarLinhasMensagens(roteiro, item.IdConfiguracao.Value)
                    };
                    relPainelLista.Add(relPainel);
                }
            }
            return relPainelLista;
        }

        private RelMensagemLista MontarLinhasMensagens(int roteiro, int configuracao)
        {
            RelMensagemLista relMensagemLista = new RelMensagemLista();

            foreach (ItMensagem item in Aplicacao.DAL.ItMensagem.BuscarTodasMensagensRoteiroConfiguracao(roteiro, configuracao))
            {
                RelMensagem relMensagem = new RelMensagem();
                try{
                    XmlDocument xml = new XmlDocument();
                    // A null XmlResolver keeps the parser from resolving external resources such
                    // as DTDs.
                    xml.XmlResolver = null;
                    xml.LoadXml(item.XmlObjeto);
                    // Joins the Texto of each child of the root Tela whose Tipo names the text
                    // object type. Carriage returns become " \ " and a space follows each text.
                    // Example: a text A, carriage return, 1 followed by a text B gives "A \ 1 B ".
                    foreach(XmlNode node in xml["Tela"].ChildNodes)
                    {
                        if(node["Tipo"].InnerText.Equals("DradaDor.Mensagem.Painel.Objeto.ObjetoTexto"))
                        {
                            relMensagem.Mensagem = relMensagem.Mensagem + node["Texto"].InnerText.Replace("\r", " \\ ")+" ";
                        }
                    }
                }catch{
                    // Malformed XML, or a missing Tela, Tipo or Texto node, lands here and
                    // discards any text gathered so far.
                    relMensagem.Mensagem = "";
                }
                relMensagem.TempoPermanencia = item.NrTempoPermanencia.ToString();
                relMensagem.Efeito = RetornaNomeAnimacao( item.NrEfeito );
                relMensagem.TempoEfeito = RetornaTempoEfeito(item.NrTempoEfeito);
                relMensagemLista.Add(relMensagem);
            }
            return relMensagemLista;
        }

        /// <summary>
        /// Maps 0, 1 and 2 to their names; any other value gives an empty string.
        /// </summary>
        private static string RetornaTempoEfeito(int efeito)
        {

            string tempoEfeito = "";

            switch (efeito)
            {
                case 0:
                    tempoEfeito = "Lento";
                    break;
                case 1:
                    tempoEfeito = "Médio";
                    break;
                case 2:
                    tempoEfeito = "Rápido";
                    break;
            }

            return tempoEfeito;
        }

        /// <summary>
        /// Maps codes 0 through 15 to animation names; any other code gives an empty string.
        /// </summary>
        private static string RetornaNomeAnimacao(int animacao)
        {
            string nomeAnimacao = "";
            

            switch (animacao)
            {
                case 0:
                    nomeAnimacao = "Transicao Normal";
                    break;
                case 1:
                    nomeAnimacao = "Deslizar Para Cima";
                    break;
                case 2:
                    nomeAnimacao = "Deslizar Para Baixo";
                    break;
                case 3:
                    nomeAnimacao = "Deslizar Para Esquerda";
                    break;
                case 4:
                    nomeAnimacao = "Deslizar Para Direita";
                    break;
                case 5:
                    nomeAnimacao = "Empurrar Para Cima";
                    break;
                case 6:
                    nomeAnimacao = "Empurrar Para Baixo";
                    break;
                case 7:
                    nomeAnimacao = "Empurrar Para Esquerda";
                    break;
                case 8:
                    nomeAnimacao = "Empurrar Para Direita";
                    break;
                case 9:
                    nomeAnimacao = "Revelar";
                    break;
                case 10:
                    nomeAnimacao = "Revelar Invertido";
                    break;
                case 11:
                    nomeAnimacao = "Dissolver";
                    break;
                case 12:
                    nomeAnimacao = "Dissolver Invertido";
                    break;
                case 13:
                    nomeAnimacao = "Sobrepor";
                    break;
                case 14:
                    nomeAnimacao = "Quicar";
                    break;
                case 15:
                    nomeAnimacao = "Scroll";
                    break;
            }
            return nomeAnimacao;
        }

    }
}
