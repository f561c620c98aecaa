using System;
using System.IO;
using System.Linq;

namespace Solrora.Brirobex.DAL
{
    /// <summary>
    /// A text file of project records at the path DiretorioBase, one line each: the record's type,
    /// then its fields, separated by semicolons (bytes in base 64).
    /// </summary>
    public class ArquivoTexto
    {
        private StreamWriter _escritor;

        public string DiretorioBase { get; set; }

        public void criarArquivoTexto()
        {
            _escritor = new StreamWriter(DiretorioBase);
        }

        public void escreveArquivoTexto(object registro)
        {
            var campos = registro.GetType().GetProperties().Select(p => p.GetValue(registro, null))
                                 .Select(valor => valor is byte[] ? Convert.ToBase64String((byte[])valor) : Convert.ToString(valor));
            _escritor.WriteLine(registro.GetType().Name + ";" + string.Join(";", campos));
        }

        public void fechaArquivoTexto()
        {
            if (_escritor != null)
            {
                _escritor.Close();
                _escritor = null;
            }
        }
    }
}
