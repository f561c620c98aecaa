using System;

using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using Solrora.Brirobex.DTL;
using static Gerenciador;

namespace DradaDor.Arquivo
{
    /// <summary>
    /// Classe responsável pela montagem do Roteiro do arquivo ISX 2011.
    /// </summary>
    public class ArquivoRoteiro
    {
        #region Propriedades

        /// <summary>
        /// Identificador do Roteiro.
        /// </summary>
        public int IdRoteiro { get; set; }
        /// <summary>
        /// Identificador da configuração.
        /// </summary>
        public int IdConfiguracao { get; set; }
        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Método responsável por gerar o Roteiro de um projeto no arquivo ISX 2011.
        /// </summary>
        /// <param name="bytesArquivo">Fluxo em memória onde o arquivo é montado.</param>
        /// <param name="roteiroDTL">Roteiro a ser gerado no arquivo.</param>
        /// <param name="nrPrefixo">Número do prefixo fixo.</param>
        public void GerarRoteiro(MemoryStream bytesArquivo, ItRoteiro roteiroDTL, int nrPrefixo)
        {
            // Mode "M" goes to the auxiliary table and any other value to the main one. The
            // recorded position is the start of this route record.
            if (roteiroDTL.FgModo.Equals("M"))
                ManipuladorArquivo.PosicoesAuxiliares.Add(bytesArquivo.Position);
            else
                ManipuladorArquivo.PosicoesRoteiros.Add(bytesArquivo.Position);

            int nrMensagensConteudo1 = 0;
            int nrMensagensVideo = 0;

            System.Text.Encoding encoding = System.Text.Encoding.GetEncoding("iso-8859-1");

            ItMensagemLista listaMensagens = null;

            listaMensagens = Negocio.Mensagem.BuscarTodasMensagensRoteiroConfiguracao(this.IdRoteiro, this.IdConfiguracao);

            // Messages of type "V" count as page 2 and all others as page 1. In mode 0 the page 1
            // byte holds every message. Each count is one byte, so it must not exceed 255.
            foreach (ItMensagem msg in listaMensagens)
            {
                if (msg.FgTipo.Equals("V"))
                    nrMensagensVideo++;
                else
                    nrMensagensConteudo1++;
            }

            //escreve o nome do roteiro
            byte[] bytesNmRoteiro;
            String teste = roteiroDTL.NmRoteiro.Trim();
            // Names over 40 characters are cut to 40. ISO-8859-1 gives one byte per character, so
            // the name fits the 40-byte field, which is padded with zeros.
            if (teste.Length > 39)
            {
                bytesNmRoteiro = encoding.GetBytes(teste.Substring(0, 40));
            }
            else
            {
                bytesNmRoteiro = encoding.GetBytes(teste);
            }

            byte[] bytesLimiteNmRoteiro = new byte[40];
            bytesNmRoteiro.CopyTo(bytesLimiteNmRoteiro, 0);
            bytesArquivo.Write(bytesLimiteNmRoteiro, 0, 40);

            //escreve o tipo do roteiro
            bytesArquivo.WriteByte(Convert.ToByte(RetornaModoRoteiro(roteiroDTL.FgModo)));

            //escreve o número de mensagens da página 1
            if (RetornaModoRoteiro(roteiroDTL.FgModo) == 0)
                bytesArquivo.WriteByte(Convert.ToByte(nrMensagensConteudo1 + nrMensagensVideo));

            else
                bytesArquivo.WriteByte(Convert.ToByte(nrMensagensConteudo1));

            //escreve o número de mensagens da página 2
            bytesArquivo.WriteByte(Convert.ToByte(nrMensagensVideo));

            byte[] bytesPrefixo;
            // FgPrefixoEstatico must have a value. When it is false, the prefix byte is 0.
            if (roteiroDTL.FgPrefixoEstatico.Value)
            {
                bytesPrefixo = ManipuladorArquivo.ConverteInteiroBytes(nrPrefixo, 1);
            }
            else
            {
                bytesPrefixo = ManipuladorArquivo.ConverteInteiroBytes(0, 1);
            }

            bytesArquivo.Write(bytesPrefixo, 0, 1);

            //preenche o reserva (9 posições)
            bytesArquivo.Write(new byte[9], 0, 9);

            //escreve o ponteiro das mensagens
            ManipuladorArquivo.PonteiroInicioTela = bytesArquivo.Position;
            // Route record: 40-byte name, mode, page 1 count, page 2 count, prefix and 9 reserved
            // bytes, then one 3-byte slot per message. With 4 messages, the first message starts
            // 65 bytes after the route start.
            for (int i = 0; i < listaMensagens.Count; i++)
            {
                bytesArquivo.Write(new byte[3], 0, 3);
            }

            //grava as mensagens do roteiro
            foreach (ItMensagem mensagemDTL in listaMensagens)
            {
                ArquivoMensagem arquivoMensagem = new ArquivoMensagem();
                arquivoMensagem.IdMensagem = mensagemDTL.IdMensagem.Value;

                arquivoMensagem.GerarMensagem(bytesArquivo, mensagemDTL);
            }

            // Fills the slots with the positions ArquivoMensagem recorded, then returns to the end
            // so the next route is appended.
            bytesArquivo.Seek(ManipuladorArquivo.PonteiroInicioTela, SeekOrigin.Begin);
            for (int i = 0; i < listaMensagens.Count; i++)
            {
                byte[] bytesPonteiroMensagem = new byte[3];
                bytesPonteiroMensagem = ManipuladorArquivo.ConverteInteiroBytes(ManipuladorArquivo.PosicoesTelas[i], 3);
                bytesArquivo.Write(bytesPonteiroMensagem, 0, 3);
            }

            //caso a montagem do arquivo ainda continue, 
            //joga o ponteiro para o final
            //parar de escrever do meio do arquivo
            bytesArquivo.Position = bytesArquivo.Length;


            // PosicoesTelas is shared and indexed from 0, so it must be empty before the next
            // route.
            ManipuladorArquivo.PosicoesTelas.Clear();
        }
        /// <summary>
        /// Método para retornar o número do modo do roteiro.
        /// </summary>
        /// <param name="modo">"N" para modo normal. Demais valores para modo quando será exibido.</param>
        /// <returns>0 - Modo Normal. 1 - Modo Quando será Exibido.</returns>
        private static int RetornaModoRoteiro(string modo)
        {
            // Only "N" gives 0. "M" and any other value give 1.
            if (modo.Equals("N"))
                return 0;
            else
                return 1;
        }

        #endregion

    }
}
