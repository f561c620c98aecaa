/*
 * One route: its numeric id and the stops assigned to it; both this list type and the stop list
 * are created empty and filled in place.
 */
using System.Collections.Generic;

namespace DradaDor.GPS
{
    public class Roteiro
    {
        public class Lista: List<Roteiro>
        {
            public Lista()
            {
            }

            public Lista(IEnumerable<Roteiro> collection)
                : base(collection)
            {
            }
        }

        public int IdRoteiro { get; set; }
        public Parada.Lista Paradas { get { return _paradas; } }
        private readonly Parada.Lista _paradas = new Parada.Lista();
    }
}
