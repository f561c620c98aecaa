using System;
using System.IO;
using System.Windows.Forms;
using Solrora.Brirobex.DTL;
using static Gerenciador;

namespace DradaDor.Arquivo
{
    /// <summary>
    /// Classe responsável pela montagem de uma mensagem no arquivo ISX 2011.
    /// </summary>
    public class ArquivoMensagem
    {
        #region Propriedades

        /// <summary>
        /// Identificador da mensagem.
        /// </summary>
        public int IdMensagem { get; set; }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Método responsável por gerar uma mensagem no arquivo .
        /// </summary>
        /// <param name="bytesArquivo">Fluxo em memória onde o arquivo é montado.</param>
        /// <param name="mensagemDTL">Mensagem a ser gerada no arquivo.</param>
        public void GerarMensagem(MemoryStream bytesArquivo, ItMensagem mensagemDTL)
        {
            //salva o posição no arquivo da mensagem
            ManipuladorArquivo.PosicoesTelas.Add(bytesArquivo.Position);

            //escreve o tempo de permanência em 1/10s
            bytesArquivo.WriteByte(Convert.ToByte(mensagemDTL.NrTempoPermanencia * 10));

            //escreve o efeito
            bytesArquivo.WriteByte(Convert.ToByte(mensagemDTL.NrEfeito));

            //escreve o tempo de efeito
            bytesArquivo.WriteByte(Convert.ToByte(mensagemDTL.NrTempoEfeito));

            //escreve o tamanho do bmp da matriz
            byte[] bytesTamanho = new byte[2];
            // Message record: display time in tenths of a second, effect and effect time (one byte
            // each), then a 2-byte bitmap length, a 2-byte scroll length, 10 reserved bytes and
            // the bitmap. The bitmap therefore starts 17 bytes after the recorded position, which
            // the route table points to.
            bytesTamanho = ManipuladorArquivo.ConverteInteiroBytes(mensagemDTL.BytesTela.Length, 2);
            bytesArquivo.Write(bytesTamanho, 0, 2);

            //escreve o comprimento do scroll
            byte[] bytesScroll = new byte[2];

            //o comprimento do scroll é ajustado para um múltiplo de 16
            bytesScroll = ManipuladorArquivo.ConverteInteiroBytes(TratarTamanhoScroll(mensagemDTL.NrScroll), 2);
            bytesArquivo.Write(bytesScroll, 0, 2);

            //preenche o "security" (10 posições)
            bytesArquivo.Write(new byte[10], 0, 10);

            //escreve os dados do bmp
            bytesArquivo.Write(mensagemDTL.BytesTela, 0, mensagemDTL.BytesTela.Length);
        }

        /// <summary>
        /// Rounds up to the next multiple of 16. For example, 20 becomes 32, while 32 and 0 stay as
        /// they are.
        /// </summary>
        private static int TratarTamanhoScroll(int tamanho)
        {
            int divisao = 0;
           

            //Caso não seja multiplo de 16
            
            if ( tamanho  % 16 != 0)
            {

                divisao =  tamanho / 16;
                divisao = (divisao + 1) * 16;

             }
            else
            {
                divisao = tamanho;
            }
            return divisao;
        }

        #endregion

    }
}
