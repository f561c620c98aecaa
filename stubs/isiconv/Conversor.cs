// Stands in for isiconv.exe, the outside converter that the program (Arquivo.GerarArquivosTlv)
// starts from Arquivo\TLV beside itself once the backup XML is written. It can't be had, so this
// one does the work its callers show: it takes the backup XML and the output folder, writes one
// file per project of the XML (holding the project's element: the program reads none of it),
// prints its progress and logs one line per project converted in isiconv.log in its working
// folder, whose line count the program checks.
using System;
using System.IO;
using System.Xml.Linq;

namespace Isiconv
{
    public static class Conversor
    {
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
                        File.WriteAllText(arquivo, projeto.ToString());
                        Console.WriteLine("isiconv: {0}", arquivo);
                        log.WriteLine(arquivo);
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

        /// <summary>The program hands Windows paths; here they take this system's separator.</summary>
        private static string Caminho(string caminho)
        {
            return caminho.Replace('\\', Path.DirectorySeparatorChar);
        }
    }
}
