/*
 * Builds a Projeto from a binary file and the .txt files in the same folder. ValidarArquivos first
 * checks the binary and gathers the text files. RetornarProjeto then reads the whole binary into a
 * char array and walks it with one index passed by ref, reading a 144-byte header and then fixed
 * 36-byte stop records. Each text file becomes one Roteiro that takes the stops carrying its id
 * and fills their descriptions from lines starting with "P". Malformed file names or numeric
 * fields throw.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace DradaDor.GPS
{
    public class BuilderProjetoGps
    {
        /// <summary>
        /// Monta um projeto
        /// </summary>
        /// <param name="caminhoArquivo">Caminho onde se encontra o arquivo binário e os arquivos txt</param>
        /// <returns></returns>
        public static Projeto RetornarPeloArquivoBinario(string caminhoArquivo, int nrControleRoteiro)
        {

            // Validation runs before any file is opened, so a wrong name, a missing binary or a
            // folder without text files throws ArquivoInvalidoException before reading starts.
            var arquivos = ValidarArquivos(caminhoArquivo, nrControleRoteiro);

            return RetornarProjeto(arquivos.Binario, arquivos.Roteiros);
        }

        private static Projeto RetornarProjeto(FileInfo binario, FileInfo[] roteiros)
        {
            Projeto projeto = null;

            using (var stream = new FileStream(binario.FullName, FileMode.Open))
            {
                // ISO-8859-1 maps each byte 0–255 to the char with the same code, so the char
                // array mirrors the bytes one to one and the numeric readers below can treat chars
                // as bytes.
                var reader = new BinaryReader(stream, Encoding.GetEncoding("iso-8859-1"));

                // The whole file is read at once; Convert.ToInt32 throws OverflowException for a
                // length above int.MaxValue.
                var chars = reader.ReadChars(Convert.ToInt32(stream.Length));

                var index = 0;
                // The header reader leaves index past the 144 header bytes, which is where stop
                // records start.
                projeto = RetornarCabecalhoProjeto(chars, ref index);

                // Route files are processed in the order GetFiles returned them.
                projeto.Roteiros.AddRange(RetornarListaRoteiros(roteiros, chars, index));

                reader.Close();
            }

            return projeto;
        }

        private static Roteiro.Lista RetornarListaRoteiros(FileInfo[] roteiros, char[] chars, int index)
        {
            var retorno = new Roteiro.Lista();

            //Monta todas as paradas
            var paradas = RetonarParadas(chars, index);

            // Stops are parsed once from the binary, and each text file filters that same list by
            // its own route id, so a stop whose route id has no text file ends up in no route.
            foreach (var arquivo in roteiros)
            {
                retorno.Add(RetornarRoteiro(arquivo, paradas));
            }

            return retorno;
        }

        private static Projeto RetornarCabecalhoProjeto(char[] chars, ref int index)
        {
            var retorno = new Projeto();

            // Header layout: 40 chars of name with zero bytes removed, then one byte each for GPS
            // version and revision, 42 bytes so far.
            retorno.NmProjeto = RetornarValorString(chars, ref index, 40);
            retorno.VlVersaoGps = RetornarValorInt(chars, ref index, 1);
            retorno.VlRevisao = RetornarValorInt(chars, ref index, 1);

            // Skipping 102 more bytes puts the first stop record at offset 144.
            index += 102;//Bytes de ligação com o roteiro

            return retorno;

        }

        private static Roteiro RetornarRoteiro(FileInfo arquivo, Parada.Lista paradas)
        {
            // The route id is the file name after its first three chars with the extension
            // removed, e.g. "ROT12.txt" gives "12.txt" and then 12; a non-numeric remainder throws
            // FormatException.
            var retorno = new Roteiro { IdRoteiro = Convert.ToInt32(arquivo.Name.Substring(3).Replace(arquivo.Extension, "")) };

            // Only stops whose route id equals this file's id are kept; Where yields the same
            // Parada objects, not copies.
            retorno.Paradas.AddRange(new Parada.Lista(paradas.Where(c => c.IdRoteiro == retorno.IdRoteiro).ToArray()));

            using (var reader = new StreamReader(arquivo.FullName, Encoding.UTF7))
            {
                AlimentarDsParada(retorno, reader);
                reader.Close();
            }

            return retorno;
        }

        private static void AlimentarDsParada(Roteiro retorno, StreamReader reader)
        {
            // Lines are read until ReadLine returns null at end of file.
            for (var linha = reader.ReadLine(); linha != null; linha = reader.ReadLine())
            {
                // Only non-empty lines starting with "P" carry stop descriptions; every other line
                // is ignored.
                if (linha.Length > 0 && linha.Substring(0, 1) == "P")
                {
                    var strb = linha.Split(';');
                    // A line needs at least one ';'; e.g. "P3;Praça;x" sets stop 3's description
                    // to "Praça", and fields after the second are ignored.
                    if (strb.Length > 1)
                    {
                        // The text between "P" and the first ';' must be an integer, or
                        // Convert.ToInt32 throws FormatException.
                        var idParada = Convert.ToInt32(strb[0].Substring(1));

                        var parada = retorno.Paradas.Find(c => c.IdParada == idParada);

                        // A stop id not found in this route is ignored; a repeated line for the
                        // same stop overwrites the earlier description.
                        if (parada != null) parada.DsParada = strb[1];
                    }
                }
            }
        }

        private static Parada.Lista RetonarParadas(char[] chars, int index)
        {
            var retorno = new Parada.Lista();

            // The loop adds 35 and the body adds 1, so each pass moves one whole 36-byte record:
            // 144, 180, 216 and so on.
            for (var i = index; i < chars.Length; i += 35)
            {
                // A record that fails VerificaPonto is skipped and the scan goes on with the next
                // 36-byte slot.
                if (VerificaPonto(chars, i))
                {
                    retorno.Add(RetornarPonto(chars, i));
                }
                i++;
            }

            return retorno;
        }

        private static Parada RetornarPonto(char[] chars, int index)
        {
            // Record layout, 36 bytes: route id (2), stop id (2), 2 skipped bytes, Livre (10),
            // latitude (5), longitude (5), direction (1), mode (1), Livre2 (8).
            var retorno = new Parada {
                IdRoteiro = RetornarValorInt(chars, ref index, 2), 
                IdParada = RetornarValorInt(chars, ref index, 2)
            };

            index += 2; //Pula 2 bytes

            retorno.Livre = RetornarValorString(chars, ref index, 10);
            // Each coordinate is four one-byte values for degrees, minutes, seconds and
            // hundredths, then one hemisphere char; a char other than N, S, W or E makes the
            // Coordenada setter throw ArgumentException.
            retorno.Latitude = new Coordenada(
                    retorno.IdParada, RetornarValorInt(chars, ref index, 1),
                    RetornarValorInt(chars, ref index, 1),
                    RetornarValorInt(chars, ref index, 1),
                    RetornarValorInt(chars, ref index, 1),
                    RetornarValorChar(chars, ref index));
            retorno.Longitude = new Coordenada(
                    retorno.IdParada, RetornarValorInt(chars, ref index, 1),
                    RetornarValorInt(chars, ref index, 1),
                    RetornarValorInt(chars, ref index, 1),
                    RetornarValorInt(chars, ref index, 1),
                    RetornarValorChar(chars, ref index));
            // Direction and mode bytes are cast straight to the enums; a byte matching no member
            // is kept as an unnamed enum value.
            retorno.Direcao = (Parada.TpDirecao)RetornarValorChar(chars, ref index);
            retorno.Modo = (Parada.TpModo)RetornarValorChar(chars, ref index);
            retorno.Livre2 = RetornarValorString(chars, ref index, 8);

            return retorno;
        }

        /// <summary>
        /// Returns the char at index and moves index forward by one.
        /// </summary>
        private static char RetornarValorChar(char[] chars,ref int index)
        {
            var pos = index;
            index += 1;
            return chars[pos];
        }

        private static bool VerificaPonto(char[] chars, int index)
        {
            int i = index;

            // A record is parsed only when all 36 chars are present and not every one is zero.
            return i + 36 <= chars.Length && chars.Skip(i).Take(36).Any(c => c != '\0');
        }

        /// <summary>
        /// Reads quantidade bytes starting at index and leaves index just past them; e.g. bytes
        /// 0x01, 0x2C give 1*256+44 = 300.
        /// </summary>
        private static int RetornarValorInt(char[] chars, ref int index, int quantidade)
        {
            var inicio = index;
            index += quantidade;
            var fim = index;
            var retorno = 0;
            for (var i = inicio; i < fim; i++)
            {
                var chardata = chars[i];
                retorno = retorno * 256 + Convert.ToInt32(chardata);
            }

            // The bytes are combined as an unsigned big-endian value, so single-byte fields
            // keep their value.
            return retorno;
        }

        /// <summary>
        /// Reads a fixed-width text field and advances index by its full width; zero chars are
        /// dropped wherever they occur, so "ABC" followed by seven zero bytes gives "ABC".
        /// </summary>
        private static string RetornarValorString(char[] chars, ref int index, int quantidade)
        {
            var inicio = index;
            index += quantidade;
            var fim = index;
            var ret = new StringBuilder();
            for (var i = inicio; i < fim; i++)
            {
                var chardata = chars[i];
                if (!Convert.ToInt32(chardata).Equals(0))
                    ret.Append(chardata);
            }

            return ret.ToString();
        }

        /// <summary>
        /// Valida se os arquivos são válidos para montagem do projeto GPS
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        /// <param name="nrControleRoteiro"></param>
        /// <returns></returns>
        private static Arquivos ValidarArquivos(string caminhoArquivo, int nrControleRoteiro)
        {
            // Checks in order that the binary exists, is not read-only, and that its name with
            // every "C" and ".PNT" removed parses to nrControleRoteiro, e.g. "C0042.PNT" gives 42.
            var retorno = new Arquivos {Binario = new FileInfo(caminhoArquivo)};

            if (!retorno.Binario.Exists) throw new ArquivoInvalidoException();
            if(retorno.Binario.IsReadOnly) throw new ArquivoInvalidoException();

            try
            {
                if (Convert.ToInt32(retorno.Binario.Name.Replace("C", "").Replace(".PNT", "")) != nrControleRoteiro)
                    throw new ArquivoInvalidoException();
            }
            catch
            {
                // The catch turns both a parse failure and the mismatch thrown inside the try into
                // a fresh ArquivoInvalidoException, so the caller sees one exception type.
                throw new ArquivoInvalidoException();
            }
            
            // Every .txt file in the binary's folder is taken as a route file, whatever its name.
            retorno.Roteiros = retorno.Binario.Directory.GetFiles("*.txt");


            if (retorno.Roteiros.Length == 0) throw new ArquivoInvalidoException();

            return retorno;
        }
    }

    /// <summary>
    /// Pairs the validated binary file with the route text files found beside it.
    /// </summary>
    public struct Arquivos
    {
        public FileInfo Binario { get; set; }
        public FileInfo[] Roteiros { get; set; }
    }
}
