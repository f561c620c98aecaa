using System;
using System.IO.Ports;
using System.IO;
using static Gerenciador;

namespace DradaDor.Arquivo
{
    /// <summary>
    /// Classe resposável pela comunicação com o dispositivo pela porta serial.
    /// </summary>
    /// <remarks>
    /// Esta classe segue à Interface de Comunicação Externa do BRIROBEX.
    /// </remarks>
    public static class ManipuladorSerial
    {
        #region Constantes

        /// <summary>
        /// Every frame is ESC, ID_PL, command, payload, two checksum bytes (high first) and EOT.
        /// DLE escapes payload bytes, and the device answers each frame with one byte.
        /// </summary>
        private const byte ESC = 0x1B;
        private const byte EOT = 0x04;
        private const byte ACK = 0x06;
        private const byte DLE = 0x10;
        private const byte NAK = 0x15;
        private const byte ID_PL = 0x21;
        private const byte CMD_APAGA_MEM = 0x01;
        private const byte CMD_WRBUF_MEM = 0x02;
        private const byte CMD_RDBUF_MEM = 0x03;
        private const byte CMD_DISP_CONE = 0x05;

        #endregion

        #region Atributos

        private static SerialPort _portaSerial;

        #endregion

        #region Propriedades

        /// <summary>
        /// Nome da porta serial ex.: "COM1"
        /// </summary>
        public static string PortaSerialDispositivo { get; set; }

        /// <summary>
        /// Recupera um objeto que permite o controle da porta serial do dispositivo
        /// </summary>
        public static SerialPort PortaSerial
        {
            get
            {
                // The port is rebuilt whenever PortaSerialDispositivo changes. The new instance
                // starts at 57600 baud with default timeouts, so a ReadTimeout set on the old one
                // is lost.
                if (_portaSerial == null || !_portaSerial.PortName.Equals(PortaSerialDispositivo))
                {
                    _portaSerial = new SerialPort(PortaSerialDispositivo)
                                                        {
                                                            BaudRate = 57600
                                                        };
                }
                return _portaSerial;
            }
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Identifica se existe algum dispositivo conectado a uma porta serial.
        /// </summary>
        /// <returns><value>true</value> se existe algum dispositivo conectado, caso contrário retorna <value>false</value></returns>
        public static bool ExistePortaCOMDispositivo()
        {
            // Stops at the first port that answers. Since DispositivoConectado stores each name it
            // tries, PortaSerialDispositivo ends as that port, or as the last one tried when none
            // answers.
            string[] nomesPortasSeriais = SerialPort.GetPortNames(); //pega todos portas seriais do computador
            foreach (string nome in nomesPortasSeriais)
            {
                if (DispositivoConectado(nome)) return true;
            }
            return false;
        }

        /// <summary>
        /// Efetua a gravação no cartão de memória
        /// </summary>
        /// <param name="bytesArquivo">Stream com os bytes que serão gravados no cartão de memória do dispositivo</param>
        public static void GravarCartaoMemoria(MemoryStream bytesArquivo)
        {
            try
            {
                AbrirPortaSerial();

                // The card is erased before any data frame. If the erase is not acknowledged an
                // exception is thrown and nothing is written, and the finally block closes the
                // port in every case.
                ApagarCartaoMemoria();

                // Rewinds so the whole stream is sent whatever the caller's position. A length
                // above int.MaxValue makes Convert.ToInt32 throw.
                bytesArquivo.Seek(0, SeekOrigin.Begin);
                byte[] bytes = new byte[bytesArquivo.Length];
                bytesArquivo.Read(bytes, 0, Convert.ToInt32(bytesArquivo.Length));

                // Worst-case frame is 3 header bytes, 64 data bytes each doubled by escaping
                // (128), 2 checksum bytes each doubled (4), and EOT, so 136 bytes.
                byte[] dadosEnviar = new byte[3 + 2 * 0x40 + 4 + 1];

                dadosEnviar[0] = ESC; //mensagem de inicío de transmissão
                dadosEnviar[1] = ID_PL; //identificador do picoleitor
                dadosEnviar[2] = CMD_WRBUF_MEM; //comando para gravação do arquivo

                // The checksum sums ID_PL, the command and the unescaped data bytes. ESC, the DLE
                // prefixes and EOT are not included.
                int cks = ID_PL + CMD_WRBUF_MEM;
                int offsetDados = 3;
                byte qtdBytes = 0;

                for (int i = 0; i < bytes.Length; i++)
                {
                    dadosEnviar = MontaDadoEnviar(bytes[i], dadosEnviar, ref offsetDados);
                    cks = cks + bytes[i];
                    // qtdBytes counts data bytes before escaping, so a frame holds 64 data bytes
                    // even when it takes up to 136 on the wire.
                    qtdBytes++;
                    /*Envia o pacote no máximo de 64 bytes. 
                      Este tamanho de bytes coincide com o tamanho do buffer de memória da Pic (64 bytes) */
                    if (qtdBytes == 0x40)
                    {
                        EnviarPacote(dadosEnviar, offsetDados, cks);
                        // Header bytes 0 to 2 stay in the buffer, so only the offset rewinds.
                        cks = ID_PL + CMD_WRBUF_MEM;
                        offsetDados = 3;
                        qtdBytes = 0;
                    }
                }
                // Sends the trailing partial frame. An empty stream sends no data frame, only the
                // erase.
                if (qtdBytes > 0) EnviarPacote(dadosEnviar, offsetDados, cks);
            }
            catch (IOException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                FecharPortaSerial();
            }
        }

        #endregion

        #region Métodos Auxiliares

        private static byte[] MontaDadoEnviar(byte dadoEnviar, byte[] dados, ref int offsetDados)
        {
            // A data byte equal to EOT, DLE or ESC is preceded by DLE so the device does not read
            // it as framing. All other values, ACK and NAK included, go unchanged.
            if (dadoEnviar == EOT || dadoEnviar == DLE || dadoEnviar == ESC)
            {
                dados[offsetDados] = DLE;
                offsetDados++;
            }
            dados[offsetDados] = dadoEnviar;
            offsetDados++;
            return dados;
        }

        private static void EnviarPacote(byte[] dados, int offsetDados, int cks)
        {
            try
            {
                // checksum = 0xFFFF − (sum + 1). A full frame sums at most 0x23 + 64×0xFF =
                // 0x3FE3, so the result never drops below 0xC01B and both bytes fit
                // Convert.ToByte.
                int checkSum = 0xffff - (cks + 1);
                dados = MontaDadoEnviar(Convert.ToByte((checkSum & 0xFF00) >> 8), dados, ref offsetDados);
                dados = MontaDadoEnviar(Convert.ToByte(checkSum & 0x00FF), dados, ref offsetDados);
                dados[offsetDados] = EOT; //fim do pacote
                offsetDados++;
                // Only offsetDados bytes are written. Bytes past it are leftovers from the
                // previous frame.
                PortaSerial.Write(dados, 0, offsetDados);
                // Any reply other than ACK aborts the whole transfer, and the remaining bytes are
                // never sent.
                if (!AceitouPacote()) throw new Exception(Tradutor.BuscarTraducao(Tradutor.Rotulos.Nao_foi_possivel_transferir_os_dados_para_o_cartao_de_memoria));
            }
            catch (IOException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            
        }

        internal static void AbrirPortaSerial()
        {
            PortaSerial.Open();
        }

        internal static void FecharPortaSerial()
        {
            PortaSerial.Close();
        }

        internal static bool DispositivoConectado(string nmPorta)
        {
            try
            {
                // Side effect: PortaSerialDispositivo is left set to this port.
                PortaSerialDispositivo = nmPorta;
                // A 1 s read limit makes a silent port time out and return false instead of
                // blocking.
                PortaSerial.ReadTimeout = 1000;
                AbrirPortaSerial();
                byte[] dadosEnviar = new byte[6];

                dadosEnviar[0] = ESC; //mensagem de inicío de transmissão
                dadosEnviar[1] = ID_PL; //identificador do picoleitor
                dadosEnviar[2] = CMD_DISP_CONE; //comando para identificar o dispositivo
                // These two bytes follow the checksum rule of EnviarPacote: 0xFFFF − (0x21 + 0x05
                // + 1) = 0xFFD8.
                dadosEnviar[3] = 0xff;
                dadosEnviar[4] = 0xd8;
                dadosEnviar[5] = EOT; //fim da mensagem
                PortaSerial.Write(dadosEnviar, 0, dadosEnviar.Length);
                if (!AceitouPacote()) return false;
                // -1 means no limit, so later reads on this instance wait indefinitely. The limit
                // is cleared only on success, and a timeout leaves 1000 ms on the instance.
                PortaSerial.ReadTimeout = -1;
                return true;
            }
            catch (TimeoutException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            catch (IOException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The port is closed on every path, timeout included, so the next port or the
                // write can open it.
                FecharPortaSerial();
            }
        }

        internal static void ApagarCartaoMemoria()
        {
            try
            {
                byte[] dadosEnviar = new byte[6];
                // Same rule as EnviarPacote: 0x21 + 0x01 + 1 = 0x23 gives checksum 0xFFDC, sent as
                // 0xFF, 0xDC. Neither byte equals EOT, DLE or ESC, so no escaping is needed.
                int somaIdPl_Cmd = ID_PL + CMD_APAGA_MEM + 1;
                int checkSum = 0xffff - somaIdPl_Cmd;
                dadosEnviar[0] = ESC; //mensagem de inicío de transmissão
                dadosEnviar[1] = ID_PL; //identificador do picoleitor
                dadosEnviar[2] = CMD_APAGA_MEM; //comando para apagar a memória
                dadosEnviar[3] = Convert.ToByte((checkSum & 0xFF00) >> 8);
                dadosEnviar[4] = Convert.ToByte(checkSum & 0x00FF);
                dadosEnviar[5] = EOT; //fim do pacote
                // Expects the port to be open already.
                PortaSerial.Write(dadosEnviar, 0, dadosEnviar.Length);
                if (!AceitouPacote()) throw new Exception(Tradutor.BuscarTraducao(Tradutor.Rotulos.Cartao_de_memoria_nao_pode_ser_apagado));
            }
            catch (IOException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        internal static bool AceitouPacote()
        {
            try
            {
                byte[] dados = new byte[1];
                PortaSerial.Read(dados, 0, 1);
                // Any byte other than ACK, NAK included, counts as rejection. A timeout propagates
                // as an exception instead of returning false.
                if (dados[0] != ACK) return false;
                return true;
            }
            catch (TimeoutException ex)
            {
                throw ex;
            }
            catch (IOException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
