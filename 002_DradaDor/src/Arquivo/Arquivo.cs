/*
 * Exports a set of projects to disk. For each project id it writes one .inv header file per
 * configuration, a GPS text file, a binary .pnt points file, and an SD-card tree holding default
 * files and per-route stop audio. After that it writes a single XML backup of all the projects and
 * runs an external isiconv tool on that backup. Gerar is the entry point and needs Projetos and
 * DiretorioBase set first; the TLV step needs the path returned by GerarArquivoBackup, so those
 * two run last and in that order. Project, route, stop and configuration data come from
 * Gerenciador.Negocio and are fetched again in each method rather than passed along.
 * TransferirCartao is a separate static path that sends one project's header to a serial recorder
 * device.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.Windows.Forms;
using Solrora.Brirobex.DTL;
using Solrora.Brirobex.BLL;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

namespace DradaDor.Arquivo
{
    public class Arquivo
    {

        #region PROPRIEDADES

        /// <summary>
        /// Project codes to export. Gerar loops over it per project, passes it whole to the backup,
        /// and its Count is compared with the line count of the isiconv log. A null list makes
        /// Gerar throw NullReferenceException.
        /// </summary>
        public List<Int32> Projetos { get; set; }


        /// <summary>
        /// Root under which the Brirobex, BrirobexGPS and SDCARD\BRIROBEX folders are built; paths
        /// are joined with backslashes.
        /// </summary>
        public String DiretorioBase { get; set; }
        #endregion

        #region LOG
        /// <summary>
        /// Lines written to isiconv_log.log: the argument line plus each stdout line of the tool.
        /// GerarArquivosTlv replaces the list on every run and Pr_OutputDataReceived appends to it.
        /// </summary>
        List<String> isiconvlog = new List<string>();
        #endregion

        #region METODOS

        /// <summary>
        /// Per project the order is .inv, GPS, SD card. The .inv and SD-card steps rethrow, so an
        /// error there stops the loop and skips backup and TLV. GPS errors are swallowed inside
        /// GerarArquivoGPS.
        /// </summary>
        public void Gerar()
        {
            // Only a starting value; the out parameter of GerarArquivoBackup overwrites it before
            // GerarArquivosTlv reads it.
            String backupUri = "";
            foreach (Int32 idProjeto in Projetos)
            {
                GerarArquivoProjeto(idProjeto);
                GerarArquivoGPS(idProjeto);
                GerarArquivosSDCard(idProjeto);
            }
            GerarArquivoBackup(Projetos, out backupUri);
            GerarArquivosTlv(Projetos, backupUri);

        }

        /// <summary>
        /// Counts routes with FgModo "M" as auxiliary and all others as normal. It then writes one
        /// .inv per configuration into Brirobex\&lt;identifier padded to 5&gt;, named by
        /// configuration id padded to 2 digits, so configuration 3 gives 03.inv.
        /// </summary>
        private void GerarArquivoProjeto(Int32 projeto)
        {
            Int32 qtdRoteirosNormais = 0;
            Int32 qtdRoteirosAuxiliares = 0;
            ItProjeto projetoDTL = Gerenciador.Negocio.Projeto.BuscarProjetoPorCodigo(projeto);
            ItRoteiroLista listaRoteiros = Gerenciador.Negocio.Roteiro.BuscarRoteirosPorProjetoOrdenadosPorNrControle(projeto);
            foreach (ItRoteiro roteiro in listaRoteiros)
            {
                // Any value other than "M", including an empty string, counts as a normal route; a
                // null FgModo throws NullReferenceException here, outside the try.
                if (roteiro.FgModo.Equals("M"))
                {
                    qtdRoteirosAuxiliares++;
                }
                else
                {
                    qtdRoteirosNormais++;
                }
            }
            ItConfiguracaoLista listaConfiguracoes = Gerenciador.Negocio.Configuracao.BuscarTodasConfiguracoesPorProjeto(projeto);
            try
            {
                Boolean limparDiretorio = true;
                String ultimoDiretorio = String.Empty;
                //Gerando arquivos do Projeto[x].INV
                foreach (ItConfiguracao configuracao in listaConfiguracoes)
                {
                    // The path depends only on the project, e.g. VlIdentificador 42 gives
                    // ...\Brirobex\00042, so it is the same for every configuration.
                    String diretorioString = String.Format("{0}\\Brirobex\\{1}", DiretorioBase, projetoDTL.VlIdentificador.ToString().PadLeft(5, '0'));
                    //Cria o diretório do projeto se já não existir
                    DirectoryInfo diretorioProjeto = new DirectoryInfo(diretorioString);
                    if (!diretorioProjeto.Exists)
                    {
                        Directory.CreateDirectory(diretorioString);
                    }
                    // ultimoDiretorio starts empty, so cleanup runs on the first configuration
                    // only; later configurations add their .inv files next to the earlier ones. A
                    // project with no configurations gets no folder and nothing deleted.
                    if (!ultimoDiretorio.Equals(diretorioString))
                    {
                        ultimoDiretorio = diretorioString;
                        limparDiretorio = true;
                    }
                    //Limpando arquivos do diretório para cada novo projeto gerado
                    if (limparDiretorio)
                    {
                        // Only top-level files are deleted; subfolders are left in place.
                        foreach (FileInfo file in diretorioProjeto.GetFiles())
                        {
                            file.Delete();
                        }
                        limparDiretorio = false;
                    }

                    // FileMode.Create replaces an .inv left from an earlier run with the same
                    // name.
                    FileStream fs = new FileStream(diretorioString + "\\" + configuracao.IdConfiguracao.ToString().PadLeft(2, '0') + ".inv", FileMode.Create);
                    //Gerando os bytes que serão gravados no arquivo .inv
                    GerarHeader(projeto, qtdRoteirosNormais, qtdRoteirosAuxiliares, projetoDTL, listaRoteiros, configuracao).WriteTo(fs);

                    //Fecha o arquivo após a escrita
                    fs.Close();
                }
            }
            catch (Exception e)
            {
                //Trata a exceção deixando-a passar
                throw e;
            }
        }

        /// <summary>
        /// For each route, creates R&lt;NrControle padded to 3&gt; with POR, ESP and ING
        /// subfolders. It then copies each stop's audio into the folder for its language as
        /// NNN.mp3, where NNN is the stop's 1-based position in the list, e.g. the third stop of
        /// route 7 in ESP becomes R007\ESP\003.mp3.
        /// </summary>
        private void GravarAudiosProjeto(Int32 cdProjeto, String dsDiretorio)
        {
            ItRoteiroLista listaRoteiros = Gerenciador.Negocio.Roteiro.BuscarRoteirosPorProjetoOrdenadosPorNrControle(cdProjeto);
            foreach (ItRoteiro roteiro in listaRoteiros)
            {

                String diretorioString = String.Format("{0}\\R{1}", dsDiretorio, roteiro.NrControle.ToString().PadLeft(3, '0'));
                DirectoryInfo diretorioRoteiro = new DirectoryInfo(diretorioString);
                if (!diretorioRoteiro.Exists)
                {
                    Directory.CreateDirectory(diretorioString);
                }

                String diretorioPOR = diretorioString + "\\POR";
                DirectoryInfo diretorioAudioPorPortugues = new DirectoryInfo(diretorioPOR);
                if (!diretorioAudioPorPortugues.Exists)
                {
                    Directory.CreateDirectory(diretorioPOR);
                }

                String diretorioESP = diretorioString + "\\ESP";
                DirectoryInfo diretorioAudioPorEspanhol = new DirectoryInfo(diretorioESP);
                if (!diretorioAudioPorEspanhol.Exists)
                {
                    Directory.CreateDirectory(diretorioESP);
                }

                String diretorioING = diretorioString + "\\ING";
                DirectoryInfo diretorioAudioPorIngles = new DirectoryInfo(diretorioING);
                if (!diretorioAudioPorIngles.Exists)
                {
                    Directory.CreateDirectory(diretorioING);
                }
                // IdRoteiro.Value is read outside the per-stop try, so a null route id throws up
                // to GerarArquivosSDCard, which rethrows.
                ItParadaLista lista = Gerenciador.Negocio.Parada.BuscarParadasPorRoteiro(roteiro.IdRoteiro.Value);

                foreach (ItParada parada in lista)
                {
                    String dsDiretorioDestino = String.Empty;
                    try
                    {
                        // Stops whose audio path does not exist are skipped, but numbering still
                        // follows list position, so file names can have gaps.
                        if (System.IO.File.Exists(parada.VlArquivoAudio))
                        {
                            // Empty, whitespace or unrecognized language codes all fall back to
                            // the POR folder.
                            if (String.IsNullOrWhiteSpace(parada.DsIdioma) || parada.DsIdioma.Equals("POR"))
                            {
                                dsDiretorioDestino = diretorioPOR;
                            }
                            else if (parada.DsIdioma.Equals("ESP"))
                            {
                                dsDiretorioDestino = diretorioESP;
                            }
                            else if (parada.DsIdioma.Equals("ING"))
                            {
                                dsDiretorioDestino = diretorioING;
                            }
                            else
                            {
                                dsDiretorioDestino = diretorioPOR;
                            }
                            // The copy overwrites an existing mp3; any failure is swallowed by the
                            // empty catch, so a stop can simply end up without its file.
                            System.IO.File.Copy(parada.VlArquivoAudio, String.Format("{0}\\{1}.mp3", dsDiretorioDestino, (lista.IndexOf(parada) + 1).ToString().PadLeft(3, '0')), true);
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// This writes the GPS text file and then the .pnt file. A failure of the text file is
        /// swallowed, so a project may end up with partial or missing GPS output; one of the .pnt
        /// file is shown.
        /// </summary>
        private void GerarArquivoGPS(Int32 projeto)
        {
            // Fallback for stops without a message; its {0} is filled with the padded stop number,
            // e.g. "O ponto 005 não possui mensagem".
            String msgAviso = "O ponto {0} não possui mensagem";
            try
            {
                ItProjeto projetoDTL = Gerenciador.Negocio.Projeto.BuscarProjetoPorCodigo(projeto);
                //Criando diretório que recebe o arquivo de GPS 
                String diretorioGPS = String.Format("{0}\\BrirobexGPS\\{1}", DiretorioBase, projetoDTL.VlIdentificador.ToString().PadLeft(5, '0'));

                // The whole folder is emptied below, so the .txt and .pnt from an earlier run are
                // removed before new ones are written.
                DirectoryInfo diretorioGPSProjeto = new DirectoryInfo(diretorioGPS);
                if (!diretorioGPSProjeto.Exists)
                {
                    Directory.CreateDirectory(diretorioGPS);
                }
                //Limpando diretório antes de gerar o arquivo
                foreach (FileInfo file in diretorioGPSProjeto.GetFiles())
                {
                    file.Delete();
                }
                ItRoteiroLista listaRoteiros = Gerenciador.Negocio.Roteiro.BuscarRoteirosPorProjetoOrdenadosPorNrControle(projeto);
                //Criando o arquivo TXT
                StreamWriter sw = new StreamWriter(diretorioGPS + "\\T" + projetoDTL.VlIdentificador.ToString().PadLeft(5, '0') + ".txt", true, System.Text.Encoding.GetEncoding(1252));
                StringBuilder sbTxt = new StringBuilder();
                // Three fixed header lines, then one "ROTnnn;" line per route and one
                // "Pnnn;message" line per stop, all ending in CRLF.
                sbTxt.Append("Fabricante Exemplo S.A.\r\n");
                sbTxt.Append("+00 00 0000 0000\r\n");
                sbTxt.Append("www.fabricante.example\r\n");
                foreach (ItRoteiro roteiro in listaRoteiros)
                {
                    ItParadaLista listaParadas = Gerenciador.Negocio.Parada.BuscarParadasPorRoteiro(roteiro.IdRoteiro.Value);
                    sbTxt.Append(String.Format("ROT{0};\r\n", roteiro.NrControle.ToString().PadLeft(3, '0')));
                    foreach (ItParada parada in listaParadas)
                    {
                        // The stop number is its 1-based position in the list, not NrOrdem.
                        Int32 nrParada = listaParadas.IndexOf(parada) + 1;
                        String nrParadaString = nrParada.ToString().PadLeft(3, '0');
                        String dsMensagem = String.IsNullOrWhiteSpace(parada.DsMensagem) ? msgAviso : parada.DsMensagem;
                        // The chosen text is used as a format string with the padded stop number
                        // as its only argument, which is how the warning gets its {0} filled.
                        sbTxt.Append(String.Format("P{0};{1}\r\n", nrParadaString, String.Format(dsMensagem, nrParadaString)));
                    }
                }
                sw.Write(sbTxt.ToString());
                //Fechando o arquivo
                sw.Close();
                //Gerando .PNT que é o arquivo de roteiros para o GPS
                GerarArquivoPNT(projetoDTL, listaRoteiros);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds the whole file in a MemoryStream and copies it to disk only at the end. The
        /// header is the 40-byte name, then major and minor version, route count, total stop count
        /// and 98 filler units. Each stop then gets a record: route number, order, two zero fields,
        /// 10 fillers, latitude and longitude as degrees, minutes, seconds, fraction and a
        /// hemisphere letter, direction, one filler, message length and 7 fillers.
        /// </summary>
        private void GerarArquivoPNT(ItProjeto projetoDTL, ItRoteiroLista listaRoteiros)
        {
            try
            {
                //Criando diretório que recebe o arquivo de GPS 
                String diretorioGPS = String.Format("{0}\\BrirobexGPS\\{1}", DiretorioBase, projetoDTL.VlIdentificador.ToString().PadLeft(5, '0'));
                DirectoryInfo diretorioGPSInfo = new DirectoryInfo(diretorioGPS);
                if (!diretorioGPSInfo.Exists)
                {
                    Directory.CreateDirectory(diretorioGPS);
                }
                //Limpando diretório antes de gerar o arquivo
                foreach (FileInfo file in diretorioGPSInfo.GetFiles())
                {
                    // Only names whose extension is exactly ".PNT" are removed, so the .txt
                    // written just before stays; FileMode.Create below replaces an existing .pnt
                    // anyway.
                    if (file.Extension.Equals(".PNT"))
                    {
                        file.Delete();
                    }
                }
                FileStream fsPNT = new FileStream(diretorioGPS + "\\C" + projetoDTL.VlIdentificador.ToString().PadLeft(5, '0') + ".pnt", FileMode.Create);

                MemoryStream memoryStreamPNT = new MemoryStream();
                //PROJETO
                Encoding codec = Encoding.GetEncoding("iso-8859-1");
                // The name is encoded as ISO-8859-1, one byte per character. If it is longer than
                // 40 bytes, CopyTo throws. The outer catch then shows the error, and the .pnt
                // file is left created but empty.
                Byte[] decode = codec.GetBytes(projetoDTL.NmProjeto.Trim());
                byte[] bytesNomeProjeto = new byte[40];
                decode.CopyTo(bytesNomeProjeto, 0);
                memoryStreamPNT.Write(bytesNomeProjeto, 0, bytesNomeProjeto.Length);

                //Manipular data do header e gravar no PNT
                var partsVersion = Gerenciador.VersaoSistema.Split('.');

                byte[] bytesVersaoMaior = new byte[1];
                bytesVersaoMaior = ManipuladorArquivo.ConverteInteiroBytes(Convert.ToInt32(partsVersion[0]), 1);
                memoryStreamPNT.Write(bytesVersaoMaior, 0, bytesVersaoMaior.Length);

                byte[] bytesVersaoMenor = new byte[1];
                bytesVersaoMenor = ManipuladorArquivo.ConverteInteiroBytes(Convert.ToInt32(partsVersion[1]), 1);
                memoryStreamPNT.Write(bytesVersaoMenor, 0, bytesVersaoMenor.Length);

                byte[] bytesNumeroRoteiros = new byte[2];
                bytesNumeroRoteiros = ManipuladorArquivo.ConverteInteiroBytes(listaRoteiros.Count, 2);
                memoryStreamPNT.Write(bytesNumeroRoteiros, 0, bytesNumeroRoteiros.Length);

                int numeroTotalParadasProjeto = 0;

                // The total is built by querying every route's stops; the record loop queries them
                // again, so the header count matches the records only if both queries return the
                // same lists.
                listaRoteiros.ForEach(x =>
                {
                    numeroTotalParadasProjeto += Gerenciador.Negocio.Parada.BuscarParadasPorRoteiro(x.IdRoteiro.Value).Count;
                });

                byte[] bytesNumeroTotalParadasProjeto = new byte[2];
                bytesNumeroTotalParadasProjeto = ManipuladorArquivo.ConverteInteiroBytes(numeroTotalParadasProjeto, 2);
                memoryStreamPNT.Write(bytesNumeroTotalParadasProjeto, 0, bytesNumeroTotalParadasProjeto.Length);

                // 98 units of the 255 filler close the header block.
                PreencheCamposVaziosByte(memoryStreamPNT, 98);

                foreach (ItRoteiro roteiro in listaRoteiros)
                {
                    foreach (ItParada parada in Gerenciador.Negocio.Parada.BuscarParadasPorRoteiro(roteiro.IdRoteiro.Value))
                    {
                        byte[] bytesRoteiroControle = new byte[2];
                        // NrControle.Value throws if the route has no control number, aborting the
                        // whole file through the catch.
                        bytesRoteiroControle = ManipuladorArquivo.ConverteInteiroBytes(roteiro.NrControle.Value, 2);
                        memoryStreamPNT.Write(bytesRoteiroControle, 0, bytesRoteiroControle.Length);

                        byte[] bytesNrOrdem = new byte[2];
                        bytesNrOrdem = ManipuladorArquivo.ConverteInteiroBytes(parada.NrOrdem, 2);
                        memoryStreamPNT.Write(bytesNrOrdem, 0, bytesNrOrdem.Length);

                        // Both this field and the next are always written as 0.
                        byte[] bytesNrSeguranca = new byte[1];
                        bytesNrSeguranca = ManipuladorArquivo.ConverteInteiroBytes(0, 1);
                        memoryStreamPNT.Write(bytesNrSeguranca, 0, bytesNrSeguranca.Length);

                        byte[] bytesNrDesvio = new byte[1];
                        bytesNrDesvio = ManipuladorArquivo.ConverteInteiroBytes(0, 1);
                        memoryStreamPNT.Write(bytesNrDesvio, 0, bytesNrDesvio.Length);

                        PreencheCamposVaziosByte(memoryStreamPNT, 10);

                        // FiltraDsLocalizacao returns an empty string when a tag is missing, and
                        // Convert.ToInt32("") throws FormatException. That stops the file before
                        // anything reaches fsPNT.
                        String dsLatitudeGraus = this.FiltraDsLocalizacao(parada.DsLocalizacao, "Latitude", "Graus");
                        byte[] bytesLatitudeGraus = new byte[1];
                        bytesLatitudeGraus = ManipuladorArquivo.ConverteInteiroBytes(Convert.ToInt32(dsLatitudeGraus), 1);
                        memoryStreamPNT.Write(bytesLatitudeGraus, 0, bytesLatitudeGraus.Length);

                        String dsLatitudeMinutos = this.FiltraDsLocalizacao(parada.DsLocalizacao, "Latitude", "Minutos");
                        byte[] bytesLatitudeMinutos = new byte[1];
                        bytesLatitudeMinutos = ManipuladorArquivo.ConverteInteiroBytes(Convert.ToInt32(dsLatitudeMinutos), 1);
                        memoryStreamPNT.Write(bytesLatitudeMinutos, 0, bytesLatitudeMinutos.Length);

                        String dsLatitudeSegundos = this.FiltraDsLocalizacao(parada.DsLocalizacao, "Latitude", "Segundos");
                        byte[] bytesLatitudeSegundos = new byte[1];
                        bytesLatitudeSegundos = ManipuladorArquivo.ConverteInteiroBytes(Convert.ToInt32(dsLatitudeSegundos), 1);
                        memoryStreamPNT.Write(bytesLatitudeSegundos, 0, bytesLatitudeSegundos.Length);

                        String dsLatitudeFracao = this.FiltraDsLocalizacao(parada.DsLocalizacao, "Latitude", "Fracao");
                        byte[] bytesLatitudeFracao = new byte[1];
                        bytesLatitudeFracao = ManipuladorArquivo.ConverteInteiroBytes(Convert.ToInt32(dsLatitudeFracao), 1);
                        memoryStreamPNT.Write(bytesLatitudeFracao, 0, bytesLatitudeFracao.Length);

                        byte[] bytesLatitudeHemisferio = new byte[1];
                        // The hemisphere text is encoded in ISO-8859-1 into a one-byte slot: one
                        // character fits, an empty string leaves a 0 byte, and longer text makes
                        // CopyTo throw.
                        byte[] decodeLatitudehemisferio = codec.GetBytes(this.FiltraDsLocalizacao(parada.DsLocalizacao, "Latitude", "Hemisferio"));
                        decodeLatitudehemisferio.CopyTo(bytesLatitudeHemisferio, 0);
                        memoryStreamPNT.Write(bytesLatitudeHemisferio, 0, bytesLatitudeHemisferio.Length);

                        String dsLongitudeGraus = this.FiltraDsLocalizacao(parada.DsLocalizacao, "Longitude", "Graus");
                        byte[] bytesLongitudeGraus = new byte[1];
                        bytesLongitudeGraus = ManipuladorArquivo.ConverteInteiroBytes(Convert.ToInt32(dsLongitudeGraus), 1);
                        memoryStreamPNT.Write(bytesLongitudeGraus, 0, bytesLongitudeGraus.Length);

                        String dsLongitudeMinutos = this.FiltraDsLocalizacao(parada.DsLocalizacao, "Longitude", "Minutos");
                        byte[] bytesLongitudeMinutos = new byte[1];
                        bytesLongitudeMinutos = ManipuladorArquivo.ConverteInteiroBytes(Convert.ToInt32(dsLongitudeMinutos), 1);
                        memoryStreamPNT.Write(bytesLongitudeMinutos, 0, bytesLongitudeMinutos.Length);

                        String dsLongitudeSegundos = this.FiltraDsLocalizacao(parada.DsLocalizacao, "Longitude", "Segundos");
                        byte[] bytesLongitudeSegundos = new byte[1];
                        bytesLongitudeSegundos = ManipuladorArquivo.ConverteInteiroBytes(Convert.ToInt32(dsLongitudeSegundos), 1);
                        memoryStreamPNT.Write(bytesLongitudeSegundos, 0, bytesLongitudeSegundos.Length);

                        String dsLongitudeFracao = this.FiltraDsLocalizacao(parada.DsLocalizacao, "Longitude", "Fracao");
                        byte[] bytesLongitudeFracao = new byte[1];
                        bytesLongitudeFracao = ManipuladorArquivo.ConverteInteiroBytes(Convert.ToInt32(dsLongitudeFracao), 1);
                        memoryStreamPNT.Write(bytesLongitudeFracao, 0, bytesLongitudeFracao.Length);

                        byte[] bytesLongitudeHemisferio = new byte[1];
                        byte[] decodeLongitudeHemisferio = codec.GetBytes(this.FiltraDsLocalizacao(parada.DsLocalizacao, "Longitude", "Hemisferio"));
                        decodeLongitudeHemisferio.CopyTo(bytesLongitudeHemisferio, 0);
                        memoryStreamPNT.Write(bytesLongitudeHemisferio, 0, bytesLongitudeHemisferio.Length);

                        // The direction is divided by 1.5 and rounded by Convert.ToInt32 to the
                        // nearest integer, ties to even. For example, 270 gives 180 and 100 gives
                        // 66.67, which rounds to 67.
                        Double doubleDirecaoParada = Convert.ToInt32(this.FiltrarDirecao(parada.DsLocalizacao).Trim()) / (Double)1.5;
                        byte[] bytesDirecaoParada = new byte[1];
                        bytesDirecaoParada = ManipuladorArquivo.ConverteInteiroBytes(Convert.ToInt32(doubleDirecaoParada), 1);
                        memoryStreamPNT.Write(bytesDirecaoParada, 0, bytesDirecaoParada.Length);

                        PreencheCamposVaziosByte(memoryStreamPNT, 1);

                        byte[] bytesTamanhoMensagem = new byte[1];
                        // Only the message length in characters is stored, not its text; a null
                        // DsMensagem throws here.
                        bytesTamanhoMensagem = ManipuladorArquivo.ConverteInteiroBytes(parada.DsMensagem.Length, 1);
                        memoryStreamPNT.Write(bytesTamanhoMensagem, 0, bytesTamanhoMensagem.Length);

                        PreencheCamposVaziosByte(memoryStreamPNT, 7);                        
                    }
                }
                // WriteTo copies the whole buffer regardless of stream position, so the records
                // reach disk only if every stop was encoded.
                memoryStreamPNT.WriteTo(fsPNT);
                fsPNT.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// For each configuration, it clears the files in SDCARD\BRIROBEX\P&lt;identifier padded to
        /// 5&gt;. It then replaces SDCARD\BRIROBEX\DEFAULT with a fresh copy of the DEFAULT folder
        /// beside the application and writes the route audio tree under the P folder. None of this
        /// depends on the configuration, so it is repeated for each one, and a project with no
        /// configurations gets nothing.
        /// </summary>
        private void GerarArquivosSDCard(Int32 projeto)
        {
            Int32 qtdRoteirosNormais = 0;
            Int32 qtdRoteirosAuxiliares = 0;
            ItProjeto projetoDTL = Gerenciador.Negocio.Projeto.BuscarProjetoPorCodigo(projeto);
            ItRoteiroLista listaRoteiros = Gerenciador.Negocio.Roteiro.BuscarRoteirosPorProjetoOrdenadosPorNrControle(projeto);
            foreach (ItRoteiro roteiro in listaRoteiros)
            {
                if (roteiro.FgModo.Equals("M"))
                {
                    qtdRoteirosAuxiliares++;
                }
                else
                {
                    qtdRoteirosNormais++;
                }
            }
            ItConfiguracaoLista listaConfiguracoes = Gerenciador.Negocio.Configuracao.BuscarTodasConfiguracoesPorProjeto(projeto);
            try
            {
                foreach (ItConfiguracao configuracao in listaConfiguracoes)
                {
                    String diretorioString = String.Format("{0}\\SDCARD\\BRIROBEX\\P{1}", DiretorioBase, projetoDTL.VlIdentificador.ToString().PadLeft(5, '0'));
                    DirectoryInfo diretorioProjeto = new DirectoryInfo(diretorioString);
                    
                    //Cria o diretório do projeto se já não existir
                    if (!diretorioProjeto.Exists)
                    {
                        Directory.CreateDirectory(diretorioString);
                    }
                    //Limpa os arquivos do diretório antes de gerar
                    foreach (FileInfo file in diretorioProjeto.GetFiles())
                    {
                        file.Delete();
                    }

                    String diretorioDefaultString = String.Format("{0}\\SDCARD\\BRIROBEX\\DEFAULT", DiretorioBase);
                    //Copia o diretório padrão para o diretório de destino
                    String diretorioDefaultAplicacao = String.Format("{0}\\DEFAULT", Application.StartupPath);
                    DirectoryInfo diretorioDefaultInfo = new DirectoryInfo(diretorioDefaultString);
                    //Caso exista o diretório .. DEFAULT, remove para iniciar a cópia dos arquivos
                    if (diretorioDefaultInfo.Exists)
                    {
                        // Removed recursively because CopiarDiretorioDefault copies with overwrite
                        // off and would fail on files already there.
                        diretorioDefaultInfo.Delete(true);
                    }
                    // An exception from the copy, such as a missing source folder, propagates and
                    // is rethrown to Gerar.
                    CopiarDiretorioDefault(diretorioDefaultAplicacao, diretorioDefaultString, true);
                    GravarAudiosProjeto(projeto, diretorioString);

                }
            }
            catch (Exception ex)
            {
                //Trata a exceção deixando-a passar
                throw ex;
            }
        }

        /// <summary>
        /// Recursively copies a folder: files at this level first, then, if copySubDirs is true,
        /// each subfolder into a same-named subfolder of the destination. Files are copied with
        /// overwrite false, so a file already present at the target raises IOException.
        /// </summary>
        private static void CopiarDiretorioDefault(String sourceDirName, String destDirName, Boolean copySubDirs)
        {
            // Get the subdirectories for the specified directory.
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);
            DirectoryInfo[] dirs = dir.GetDirectories();

            if (!dir.Exists)
            {
                throw new DirectoryNotFoundException(
                    "O diretório não foi encontrado: "
                    + sourceDirName);
            }

            // If the destination directory doesn't exist, create it. 
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }

            // Get the files in the directory and copy them to the new location.
            FileInfo[] files = dir.GetFiles();
            foreach (FileInfo file in files)
            {
                string temppath = Path.Combine(destDirName, file.Name);
                file.CopyTo(temppath, false);
            }

            // If copying subdirectories, copy them and their contents to new location. 
            if (copySubDirs)
            {
                foreach (DirectoryInfo subdir in dirs)
                {
                    string temppath = Path.Combine(destDirName, subdir.Name);
                    CopiarDiretorioDefault(subdir.FullName, temppath, copySubDirs);
                }
            }
        }

        /// <summary>
        /// Appends qtdCampos copies of the bytes that ConverteInteiroBytes returns for 255 with
        /// width 1; the .pnt layout uses this for its unused fields.
        /// </summary>
        private static void PreencheCamposVaziosByte(MemoryStream bytesArquivo, Int32 qtdCampos)
        {
            byte[] bytesBranco = new byte[98];
            bytesBranco = ManipuladorArquivo.ConverteInteiroBytes(255, 1);
            for (int i = 0; i < qtdCampos; i++)
            {
                bytesArquivo.Write(bytesBranco, 0, bytesBranco.Length);
            }
        }

        /// <summary>
        /// Two-level tag lookup by regex: the first pattern takes the text between
        /// "&lt;Coordinate&gt;" and the next "&lt;/Coordinate", and the second takes the label
        /// inside that. Both use lazy matching, so the first closing tag wins. For example,
        /// Latitude/Graus on "&lt;Latitude&gt;&lt;Graus&gt;23&lt;/Graus&gt;&lt;/Latitude&gt;" gives
        /// "23". An empty string comes back when either tag is missing.
        /// </summary>
        private string FiltraDsLocalizacao(String dsLocalizacao, String DsCoordenada, String DsLabel)
        {
            Match matchCoordenada = null;
            Match matchLabel = null;

            String HexSatelite = String.Empty;
            matchCoordenada = Regex.Match(dsLocalizacao, String.Format("(?<={0}>)[\\S\\s]*?(?=\\<\\/{0})", DsCoordenada));

            if (matchCoordenada.Success)
            {
                matchLabel = Regex.Match(matchCoordenada.Value, String.Format("(?<={0}>)[\\S\\s]*?(?=\\<\\/{0})", DsLabel));
                if (matchLabel.Success)
                {
                    HexSatelite = matchLabel.Value;
                }
            }
            return HexSatelite;
        }

        /// <summary>
        /// Same lookup for a single top-level Direcao tag, returning an empty string when absent;
        /// the caller trims the value before converting it.
        /// </summary>
        private string FiltrarDirecao(String dsLocalizacao)
        {
            String DsDirecao = String.Empty;
            Match match = null;
            match = Regex.Match(dsLocalizacao, String.Format("(?<=Direcao>)[\\S\\s]*?(?=\\<\\/Direcao)"));
            if (match.Success)
            {
                DsDirecao = match.Value;
            }
            return DsDirecao;
        }

        /// <summary>
        /// Fetches every project and writes them into one XML file in Brirobex\Backup, named with a
        /// timestamp. The folder's files are deleted first, so only the newest backup remains.
        /// Errors are shown in a message box instead of thrown, so Gerar still goes on to the TLV
        /// step.
        /// </summary>
        private void GerarArquivoBackup(List<Int32> lstCdProjetos, out String backupUri)
        {
            backupUri = "";
            try
            {
                Boolean limparDiretorio = true;
                String ultimoDiretorio = String.Empty;
                String diretorioString = DiretorioBase + @"\Brirobex\Backup";
                DirectoryInfo diretorioBackup = new DirectoryInfo(diretorioString);
                //Cria o diretório do backup se já não existir
                if (!diretorioBackup.Exists)
                {
                    Directory.CreateDirectory(diretorioString);
                }

                ItProjetoLista lstProjetos = new ItProjetoLista();

                foreach (Int32 idProjeto in lstCdProjetos)
                {
                    lstProjetos.Add(Gerenciador.Negocio.Projeto.BuscarProjetoPorCodigo(idProjeto));
                }

                // ultimoDiretorio is always empty at this point, so the check passes and the
                // cleanup below always runs.
                if (!ultimoDiretorio.Equals(diretorioString))
                {
                    ultimoDiretorio = diretorioString;
                    limparDiretorio = true;
                }
                //Limpando arquivos do diretório para cada novo projeto gerado
                if (limparDiretorio)
                {
                    foreach (FileInfo file in diretorioBackup.GetFiles())
                    {
                        file.Delete();
                    }
                    limparDiretorio = false;
                }

                // The path is assigned before the XML is written, so if the write fails the caller
                // still receives this path. A failure earlier in the method leaves it as an empty
                // string.
                backupUri = diretorioString + @"\" + $"Backup_Projetos_{FormatarDataHora()}.xml";

                Gerenciador.Negocio.ImportacaoExportacaoProjeto.GeraArquivoXMLProjetos(lstProjetos, backupUri, Gerenciador.VersaoSistema);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs isiconv.exe from Arquivo\TLV beside the executing assembly, passing the backup
        /// path, and waits for it to exit. It then saves the captured output and requires the
        /// tool's own isiconv.log to have exactly one line per exported project. A different count
        /// throws the translated error.
        /// </summary>
        private void GerarArquivosTlv(List<Int32> lstCdProjetos, String backupUri)
        {
            Process pr = null;

            isiconvlog = new List<string>();

            pr = new Process();
            pr.StartInfo.FileName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\Arquivo\TLV\isiconv.exe";
            pr.StartInfo.WorkingDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\Arquivo\TLV";
            // The old tool log is removed first so a stale file cannot satisfy the line-count
            // check below; if the tool writes no new log, ReadAllLines throws
            // FileNotFoundException.
            File.Delete(pr.StartInfo.WorkingDirectory + @"\isiconv.log");
            // The arguments are the backup XML path and the Brirobex output directory, each in
            // quotes.
            pr.StartInfo.Arguments = "\"" + backupUri + "\" \"" + DiretorioBase + "\\Brirobex\"";

            isiconvlog.Add("Args: " + pr.StartInfo.Arguments);

            pr.StartInfo.CreateNoWindow = true;
            pr.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            // Shell execution must be off for standard output redirection to work.
            pr.StartInfo.UseShellExecute = false;
            pr.StartInfo.RedirectStandardOutput = true;
            pr.OutputDataReceived += Pr_OutputDataReceived;
            pr.Start();
            // Output is read asynchronously through Pr_OutputDataReceived, which fills isiconvlog
            // while the process runs.
            pr.BeginOutputReadLine();
            pr.WaitForExit();
            pr.CancelOutputRead();

            // A relative path, so this log lands in the process's current directory, not the TLV
            // folder.
            File.WriteAllLines("isiconv_log.log", isiconvlog);

            if(File.ReadAllLines(pr.StartInfo.WorkingDirectory + @"\isiconv.log").Length != lstCdProjetos.Count)
            {
                throw new Exception(Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_isiconv_numero_arquivos));
            }
        }

        /// <summary>
        /// Appends each output line as raised; e.Data is null when the stream closes, so the list
        /// can end with a null entry.
        /// </summary>
        private void Pr_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            isiconvlog.Add(e.Data);
        }

        /// <summary>
        /// Concatenates year, month, day, hour and minute. PadLeft(1, '0') leaves any non-empty
        /// string unchanged, so no zeros are added; e.g. month 3, day 4, hour 9, minute 5 give the
        /// year followed by "3495". The date comes from Today and the time from Now, read
        /// separately.
        /// </summary>
        private string FormatarDataHora()
        {
            var ano = DateTime.Today.Year;
            var mes = DateTime.Today.Month;
            var dia = DateTime.Today.Day;

            var hora = DateTime.Now.Hour;
            var minuto = DateTime.Now.Minute;

            var file_string = string.Format("{0}{1}{2}{3}{4}",
                ano.ToString(), mes.ToString().PadLeft(1, '0'), dia.ToString().PadLeft(1, '0'),
                hora.ToString().PadLeft(1, '0'), minuto.ToString().PadLeft(1, '0'));
            return file_string;
        }

        /// <summary>
        /// Fills an ArquivoHeader and lets it write into a new MemoryStream. The flag passed is
        /// true when the point color differs from the prefix color, and a null DsCorPonto throws.
        /// Callers use WriteTo, which copies the whole buffer whatever its position.
        /// </summary>
        private static MemoryStream GerarHeader(Int32 projeto, Int32 qtdRoteirosNormais, Int32 qtdRoteirosAuxiliares, ItProjeto projetoDTL, ItRoteiroLista listaRoteiros, ItConfiguracao configuracao)
        {
            ArquivoHeader arqHeader = new ArquivoHeader();
            arqHeader.IdProjeto = projetoDTL.VlIdentificador;
            arqHeader.NomeProjeto = projetoDTL.NmProjeto;
            arqHeader.IdConfiguracao = configuracao.IdConfiguracao.Value;
            arqHeader.IdPainel = configuracao.IdPainel;
            arqHeader.NumeroRoteiros = qtdRoteirosNormais;
            arqHeader.NumeroRoteirosAuxiliares = qtdRoteirosAuxiliares;
            MemoryStream memoryStream = new MemoryStream();
            arqHeader.GerarHeader(memoryStream, listaRoteiros, (!configuracao.DsCorPonto.Equals(configuracao.DsCorPrefixo)), configuracao.NrPrefixo);
            return memoryStream;
        }

        /// <summary>
        /// Requires the recorder's COM port to be present and the project to have at most one
        /// configuration, each failing with a translated exception. It then sends the header built
        /// from the first configuration to the serial device. With zero configurations,
        /// listaConfiguracoes[0] throws.
        /// </summary>
        public static void TransferirCartao(Int32 idProjeto)
        {
            try
            {

                if (!ManipuladorSerial.ExistePortaCOMDispositivo())
                {
                    throw new Exception(Tradutor.BuscarTraducao(Tradutor.Rotulos.Dispositivo_gravador_nao_conectado_ao_computador));
                }

                ItConfiguracaoLista listaConfiguracoes = Gerenciador.Negocio.Configuracao.BuscarTodasConfiguracoesPorProjeto(idProjeto);

                if (listaConfiguracoes.Count > 1)
                {
                    throw new Exception(Tradutor.BuscarTraducao(Tradutor.Rotulos.Projeto_deve_ter_um_unico_painel));
                }

                Int32 qtdRoteirosNormais = 0;
                Int32 qtdRoteirosAuxiliares = 0;
                ItProjeto projetoDTL = Gerenciador.Negocio.Projeto.BuscarProjetoPorCodigo(idProjeto);
                // Uses BuscarRoteirosPorProjeto, not the query ordered by NrControle that the file
                // export uses, so the header gets the routes in whatever order this query returns.
                ItRoteiroLista listaRoteiros = Gerenciador.Negocio.Roteiro.BuscarRoteirosPorProjeto(idProjeto);
                foreach (ItRoteiro roteiro in listaRoteiros)
                {
                    if (roteiro.FgModo.Equals("M"))
                    {
                        qtdRoteirosAuxiliares++;
                    }
                    else
                    {
                        qtdRoteirosNormais++;
                    }
                }

                ManipuladorSerial.GravarCartaoMemoria(GerarHeader(idProjeto, qtdRoteirosNormais, qtdRoteirosAuxiliares, projetoDTL, listaRoteiros, listaConfiguracoes[0]));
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
