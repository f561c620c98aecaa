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
    /// Classe responsável pela montagem do Header do arquivo ISX 2011.
    /// </summary>
    public class ArquivoHeader
    {
        #region Propriedades locais

        /// <summary>
        /// Identificador do projeto.
        /// </summary>
        public int IdProjeto { get; set; }

        /// <summary>
        /// Nome do projeto.
        /// </summary>
        public string NomeProjeto
        {
            // Names longer than 40 characters are cut to 40, the width of the name field. Reading
            // before a value is set throws, because the field starts null.
            get
            {
                if (_nomeProjeto.Length > 39)
                    return _nomeProjeto.Substring(0, 40);
                else
                    return _nomeProjeto;
            }
            set { _nomeProjeto = value; }
        }

        /// <summary>
        /// Identificador da configuração.
        /// </summary>
        public int IdConfiguracao { get; set; }

        /// <summary>
        /// Identificador do painel.
        /// </summary>
        public int IdPainel { get; set; }

        /// <summary>
        /// Quantidade de roteiros do arquivo.
        /// </summary>
        public int NumeroRoteiros { get; set; }

        /// <summary>
        /// Quantidade de roteiros auxiliares do arquivo.
        /// </summary>
        public int NumeroRoteirosAuxiliares { get; set; }

        #endregion

        #region Atributos

        /// <summary>
        /// Atributo para o nome da projeto.
        /// </summary>
        private string _nomeProjeto;

        #endregion

        #region Métodos

        /// <summary>
        /// Método responsável por gerar o arquivo EVRALOR.
        /// </summary>
        /// <param name="bytesArquivo">Fluxo em memória onde o arquivo é montado.</param>
        /// <param name="listaRoteiros">Lista de roteiros de uma configuração.</param>
        /// <param name="gravaPrefixoHeader">True para indicar se o prefixo fixo deve ser colocado no arquivo, false caso contrário.</param>
        /// <param name="nrPrefixo">Número do prefixo fixo a ser colocado no arquivo.</param>
        public void GerarHeader(MemoryStream bytesArquivo, ItRoteiroLista listaRoteiros, bool gravaPrefixoHeader, int nrPrefixo)
        {
            //reinicia os ponteiros e as posições
            ManipuladorArquivo.PonteiroInicioRoteiro = 0L;
            // This pointer state is static and shared with ArquivoRoteiro and ArquivoMensagem. It
            // is reset here, and only one file may be built at a time.
            ManipuladorArquivo.PonteiroInicioAuxiliar = 0L;
            ManipuladorArquivo.PonteiroInicioTela = 0L;
            ManipuladorArquivo.PonteiroTamanhoArquivo = 0L;
            ManipuladorArquivo.PosicoesRoteiros.Clear();
            ManipuladorArquivo.PosicoesAuxiliares.Clear();
            ManipuladorArquivo.PosicoesTelas.Clear();

            System.Text.Encoding encoding = System.Text.Encoding.GetEncoding("iso-8859-1");

            AdPainel painel = Gerenciador.Negocio.Painel.BuscarPainelPorCodigo(this.IdPainel);

            //escreve o identificador valido da projeto
            bytesArquivo.WriteByte(Convert.ToByte(IdConfiguracao));

            //escreve o identificador da projeto
            byte[] bytesIdProjeto = new byte[2];
            // Header layout by offset: 0 configuration, 1–2 project, 3 generator version, 4 font,
            // 5 properties, 6 rows, 7 columns, 8–47 name, 48–50 file size, 51 prefix, 52–149
            // reserved, 150–152 route count, 153–155 auxiliary count. The pointer tables start at
            // 156.
            bytesIdProjeto = ManipuladorArquivo.ConverteInteiroBytes(IdProjeto, 2);
            bytesArquivo.Write(bytesIdProjeto, 0, 2);

            //escreve o identificador da versão do gerador
            bytesArquivo.WriteByte(Convert.ToByte(3)); //valor 3 

            //escreve a fonte a ser aplicada
            bytesArquivo.WriteByte(Convert.ToByte(0)); //valor 0 por enquanto

            //escreve as propriedades
            bytesArquivo.WriteByte(Convert.ToByte(0));

            // Without a panel, rows and columns are written as 0. Each value must lie in 0 to 255,
            // or Convert.ToByte throws.
            int nrLinhas = painel == null ? 0 : painel.NrLinhas;
            bytesArquivo.WriteByte(Convert.ToByte(nrLinhas));

            int nrColunas = painel == null ? 0 : painel.NrColunas;
            bytesArquivo.WriteByte(Convert.ToByte(nrColunas));

            //escreve o nome do projeto
            byte[] bytesNmProjeto = encoding.GetBytes(NomeProjeto.Trim());
            // ISO-8859-1 gives one byte per character and the name is capped at 40 characters, so
            // it fits. Shorter names are padded with zeros.
            byte[] bytesLimiteNmProjeto = new byte[40];
            bytesNmProjeto.CopyTo(bytesLimiteNmProjeto, 0);
            bytesArquivo.Write(bytesLimiteNmProjeto, 0, 40);

            //escreve o ponteiro que indica o tamanho do arquivo.
            ManipuladorArquivo.PonteiroTamanhoArquivo = bytesArquivo.Position;
            // This is filled in at the end, once the total length is known.
            bytesArquivo.Write(new byte[3], 0, 3); //ainda sem valor

            //escreve o número do prefixo fixo
            byte[] bytesNrPrefixo = new byte[1];
            bytesNrPrefixo = ManipuladorArquivo.ConverteInteiroBytes(gravaPrefixoHeader ? nrPrefixo : 0, 1);
            bytesArquivo.Write(bytesNrPrefixo, 0, 1);

            //preenche as posições reservadas (98 posições)
            bytesArquivo.Write(new byte[98], 0, 98);

            //escreve o número de roteiros
            byte[] bytesQuantRoteiros = new byte[3];
            bytesQuantRoteiros = ManipuladorArquivo.ConverteInteiroBytes(NumeroRoteiros, 3);
            bytesArquivo.Write(bytesQuantRoteiros, 0, 3);

            //escreve o número de roteiros auxiliares
            byte[] bytesQuantRoteirosAuxiliares = new byte[3];
            bytesQuantRoteirosAuxiliares = ManipuladorArquivo.ConverteInteiroBytes(NumeroRoteirosAuxiliares, 3);
            bytesArquivo.Write(bytesQuantRoteirosAuxiliares, 0, 3);

            //escreve o ponteiro inicial dos roteiros
            ManipuladorArquivo.PonteiroInicioRoteiro = bytesArquivo.Position;
            // There is one 3-byte slot per main route, then one per auxiliary route. With 2 main
            // routes and 1 auxiliary route, the slots take offsets 156–164 and the first route
            // record starts at 165.
            for (int i = 0; i < this.NumeroRoteiros; i++)
            {
                bytesArquivo.Write(new byte[3], 0, 3); //ainda sem valor
            }

            //escreve o ponteiro dos roteiros auxiliares
            if (NumeroRoteirosAuxiliares > 0)
            {
                // This stays 0 when there are no auxiliary routes.
                ManipuladorArquivo.PonteiroInicioAuxiliar = bytesArquivo.Position;
                for (int i = 0; i < this.NumeroRoteirosAuxiliares; i++)
                {
                    bytesArquivo.Write(new byte[3], 0, 3); //ainda sem valor
                }
            }

            //escreve os dados dos roteiros
            foreach (ItRoteiro roteiro in listaRoteiros)
            {
                ArquivoRoteiro arquivoRoteiro = new ArquivoRoteiro();
                arquivoRoteiro.IdRoteiro = roteiro.IdRoteiro.Value;
                arquivoRoteiro.IdConfiguracao = this.IdConfiguracao;

                // Routes are appended in list order. Each one records its start in
                // PosicoesRoteiros or PosicoesAuxiliares, which fill the slots below. Both counts
                // must match the number of routes of each kind in the list.
                arquivoRoteiro.GerarRoteiro(bytesArquivo, roteiro, nrPrefixo);
            }

            //finalizou a montagem do arquivo
            //atualiza a informação do tamanho total do arquivo
            bytesArquivo.Seek(ManipuladorArquivo.PonteiroTamanhoArquivo, SeekOrigin.Begin);
            byte[] bytesTamanhoArquivo = new byte[3];
            // The stored size excludes the 4-byte CRC appended afterwards.
            bytesTamanhoArquivo = ManipuladorArquivo.ConverteInteiroBytes(bytesArquivo.Length, 3);
            bytesArquivo.Write(bytesTamanhoArquivo, 0, 3);

            //grava o ponteiro dos roteiros principais
            bytesArquivo.Seek(ManipuladorArquivo.PonteiroInicioRoteiro, SeekOrigin.Begin);
            for (int cont = 0; cont < this.NumeroRoteiros; cont++)
            {
                byte[] bytesPonteiroRoteiro = new byte[3];
                // This needs at least NumeroRoteiros recorded positions, or the index throws.
                bytesPonteiroRoteiro = ManipuladorArquivo.ConverteInteiroBytes(ManipuladorArquivo.PosicoesRoteiros[cont], 3);
                bytesArquivo.Write(bytesPonteiroRoteiro, 0, 3);
            }

            //limpa posições do roteiro
            ManipuladorArquivo.PosicoesRoteiros.Clear();

            if (NumeroRoteirosAuxiliares > 0)
            {
                //grava o ponteiro dos roteiros auxiliares
                bytesArquivo.Seek(ManipuladorArquivo.PonteiroInicioAuxiliar, SeekOrigin.Begin);
                for (int cont = 0; cont < this.NumeroRoteirosAuxiliares; cont++)
                {
                    byte[] bytesPonteiroRoteiroAuxiliar = new byte[3];
                    bytesPonteiroRoteiroAuxiliar = ManipuladorArquivo.ConverteInteiroBytes(ManipuladorArquivo.PosicoesAuxiliares[cont], 3);
                    bytesArquivo.Write(bytesPonteiroRoteiroAuxiliar, 0, 3);
                }

                //limpa posições dos roteiros auxiliares
                ManipuladorArquivo.PosicoesAuxiliares.Clear();
            }

            //grava o CRC
            bytesArquivo.Position = bytesArquivo.Length;
            byte[] bytesCRC = new byte[4];
            // This must be the last step, because the CRC covers every byte, including the
            // back-filled size and pointers.
            bytesCRC = ManipuladorArquivo.CalculaCRC(bytesArquivo.ToArray());
            bytesArquivo.Write(bytesCRC, 0, 4);
        }

        #endregion
    }
}
