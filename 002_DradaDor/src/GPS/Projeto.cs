/*
 * Result of BuilderProjetoGps: header values from the binary file plus a route list filled in
 * place.
 */
namespace DradaDor.GPS
{
    public class Projeto
    {

        public string NmProjeto { get; set; }
        public int VlVersaoGps { get; set; }
        public int VlRevisao { get; set; }
        public Roteiro.Lista Roteiros { get { return _roteiros; } }
        private readonly Roteiro.Lista _roteiros = new Roteiro.Lista();
    }
}
