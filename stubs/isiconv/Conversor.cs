// Stands in for isiconv.exe, the outside converter that the program (Arquivo.GerarArquivosTlv)
// starts from Arquivo\TLV beside itself once the backup XML is written. It can't be had, so this
// one does the work its callers show: it takes the backup XML and the output folder, writes one
// TLV file per project of the XML, prints its progress and logs one line per project converted
// in isiconv.log in its working folder, whose line count the program checks.
using System;
using System.IO;
using System.Text;
using System.Xml.Linq;

namespace Isiconv
{
    public static class Conversor
    {
        /// <summary>
        /// Tags of the backup XML's elements (ArquivoImportacaoExportacaoProjeto), numbered from 1
        /// in this order; an element of another name takes 0xFF.
        /// </summary>
        private static readonly string[] Nomes =
        {
            "Projeto", "DadosProjeto", "Configuracoes", "Configuracao", "Roteiros", "Roteiro", "DadosRoteiro",
            "Mensagens", "Mensagem", "Paradas", "Parada", "NmProjeto", "VlIdentificador", "IdConfiguracao",
            "IdPainel", "NmLocalizacao", "NrPrefixo", "DsCorPonto", "DsCorPrefixo", "NmRoteiro", "FgModo",
            "FgPrefixoEstatico", "NrControle", "IdMensagem", "IdRoteiro", "NrEfeito", "NrTempoEfeito",
            "NrTempoPermanencia", "FgTipo", "XmlObjeto", "NrScroll", "BytesTela", "FgInvertido",
            "FgPrefixoInvertido", "FgPrefixo", "IdParada", "NrOrdem", "DsMensagem", "DsMensagemAudio",
            "VlArquivoAudio", "DsLocalizacao", "DsDirecao", "DsIdioma"
        };

        private static readonly Encoding Texto = Encoding.GetEncoding("iso-8859-1");

        /// <summary>
        /// isiconv "backup.xml" "output folder": writes output folder\NNNNN\NNNNN.tlv for each
        /// project, NNNNN its identifier on five digits.
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("isiconv: usage: isiconv <backup.xml> <output folder>");
                return 2;
            }
            XElement projetos = XDocument.Load(Caminho(args[0])).Root;
            Console.WriteLine("isiconv: {0} (version {1})", args[0], (string)projetos.Attribute("Versao"));
            int falhas = 0;
            using (var log = new StreamWriter("isiconv.log", false))
            {
                foreach (XElement projeto in projetos.Elements("Projeto"))
                {
                    string id = projeto.Element("DadosProjeto").Element("VlIdentificador").Value.PadLeft(5, '0');
                    string arquivo = Path.Combine(Caminho(args[1]), id, id + ".tlv");
                    try
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(arquivo));
                        byte[] bytes = Registro(projeto);
                        File.WriteAllBytes(arquivo, bytes);
                        Console.WriteLine("isiconv: {0} {1} bytes", arquivo, bytes.Length);
                        log.WriteLine("{0} {1} bytes", arquivo, bytes.Length);
                    }
                    catch (Exception erro)
                    {
                        // A project not converted gets no line in the log.
                        Console.WriteLine("isiconv: {0} not converted: {1}", arquivo, erro.Message);
                        falhas++;
                    }
                }
            }
            return falhas == 0 ? 0 : 1;
        }

        /// <summary>
        /// One record: its tag, its length on four bytes high byte first, then its value: the
        /// records of its children, or the text of a field (ISO-8859-1; the screen's bytes decoded
        /// from base 64).
        /// </summary>
        private static byte[] Registro(XElement elemento)
        {
            var valor = new MemoryStream();
            if (elemento.HasElements)
            {
                foreach (XElement filho in elemento.Elements())
                {
                    byte[] registroFilho = Registro(filho);
                    valor.Write(registroFilho, 0, registroFilho.Length);
                }
            }
            else
            {
                byte[] dados = elemento.Name == "BytesTela" ? Convert.FromBase64String(elemento.Value) : Texto.GetBytes(elemento.Value);
                valor.Write(dados, 0, dados.Length);
            }

            int tag = Array.IndexOf(Nomes, elemento.Name.LocalName) + 1;
            long tamanho = valor.Length;
            var registro = new MemoryStream();
            registro.WriteByte((byte)(tag == 0 ? 0xFF : tag));
            for (int deslocamento = 24; deslocamento >= 0; deslocamento -= 8)
                registro.WriteByte((byte)(tamanho >> deslocamento));
            valor.WriteTo(registro);
            return registro.ToArray();
        }

        /// <summary>The program hands Windows paths; here they take this system's separator.</summary>
        private static string Caminho(string caminho)
        {
            return caminho.Replace('\\', Path.DirectorySeparatorChar);
        }
    }
}
