using System;
using System.IO;
using Solrora.Brirobex;
using Xunit;

namespace Tests.Data
{
    /// <summary>
    /// The DAL's Access classes share static flags, as the one-window program may, so these tests
    /// run one at a time.
    /// </summary>
    [CollectionDefinition("Banco")]
    public class BancoColecao
    {
    }

    /// <summary>
    /// Each test gets a fresh database: a temporary copy of the Invedit.MDB that the build makes
    /// from the shipped SQL, opened with the program's own Access connection string.
    /// </summary>
    [Collection("Banco")]
    public abstract class BancoTeste : IDisposable
    {
        private readonly string _arquivo = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".MDB");
        protected readonly Aplicacao Negocio;

        protected BancoTeste()
        {
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Invedit.MDB"), _arquivo);
            Negocio = new Aplicacao(string.Format(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}\{1}",
                                                  Path.GetDirectoryName(_arquivo), Path.GetFileName(_arquivo)), 'A');
        }

        public void Dispose()
        {
            File.Delete(_arquivo);
        }
    }
}
