/*
 * Keeps undo and redo history for a panel's objects as two stacks of snapshots, each limited to
 * twenty entries. Callers push a snapshot with IncluiObjetoPilhaDesfazer, Desfazer saves the
 * current objects for redo and returns the previous snapshot, and Refazer returns the latest redo
 * snapshot. Every snapshot is built by AdicionarNovoObjetoPilha, which copies each object's fields
 * into new objects and clones the drawing point arrays.
 */
using System.Collections.Generic;
using DradaDor.Mensagem.Painel.Objeto;

namespace DradaDor.Mensagem.Painel
{
    public class ComandosEdicao
    {
        /// <summary>
        /// Depth limit of each stack; when a full stack gets a new snapshot, its oldest one is
        /// dropped.
        /// </summary>
        private const int NumeroCiclos = 20;

        public ComandosEdicao()
        {
        }

        private readonly Stack<ObjetoAgrupador> PilhaObjetosDesfazer = new Stack<ObjetoAgrupador>(NumeroCiclos);
        private readonly Stack<ObjetoAgrupador> PilhaObjetosRefazer = new Stack<ObjetoAgrupador>(NumeroCiclos);

        public bool PrimeiraAcao { get; set; }

        public void IncluiObjetoPilhaDesfazer(ObjetoAgrupador listaObjetos)
        {
            AdicionarNovoObjetoPilha(PilhaObjetosDesfazer, listaObjetos);
        }

        private void AdicionarNovoObjetoPilha(Stack<ObjetoAgrupador> pilha, ObjetoAgrupador listaObjetos)
        {
            // Text objects copy position, spacing, font and text; every other object is cast to
            // ObjetoDesenho and gets its own clone of the point array.
            var objetos = new ObjetoAgrupador();
            foreach (ObjetoBase obj in listaObjetos)
            {
                if (obj is ObjetoTexto)
                {
                    var objAux = new ObjetoTexto
                                 {
                                     IdObjeto = obj.IdObjeto,
                                     PontoEsquerdo = obj.PontoEsquerdo,
                                     PontoSuperior = obj.PontoSuperior,
                                     EspacamentoHorizontal = ((ObjetoTexto) obj).EspacamentoHorizontal,
                                     EspacamentoVertical = ((ObjetoTexto) obj).EspacamentoVertical,
                                     Fonte = ((ObjetoTexto) obj).Fonte,
                                 };
                    objAux.SetaTexto(((ObjetoTexto) obj).Texto);
                    objetos.Add(objAux);
                }
                else
                {
                    var objAux = new ObjetoDesenho
                                 {
                                     IdObjeto = obj.IdObjeto,
                                     PontoEsquerdo = obj.PontoEsquerdo,
                                     PontoSuperior = obj.PontoSuperior,
                                     PontoDireito = obj.PontoDireito,
                                     PontoInferior = obj.PontoInferior,
                                     PontosDesenho = (int[,]) ((ObjetoDesenho) obj).PontosDesenho.Clone()
                                 };
                    objetos.Add(objAux);
                }
            }
            // At the limit, the 19 newest are popped into a list (index 0 is the newest), the
            // oldest is cleared, and the loop pushes back from index 18 down to 0 so the newest is
            // on top again. After the new push the count is 20.
            if (pilha.Count == NumeroCiclos)
            {
                var objAux = new List<ObjetoAgrupador>();
                for (var i = 0; i < NumeroCiclos - 1; i++)
                {
                    objAux.Add(pilha.Pop());
                }
                pilha.Clear();
                for (var i = NumeroCiclos - 2; i >= 0; i--)
                {
                    pilha.Push(objAux[i]);
                }
            }
            pilha.Push(objetos);
            // Any push to either stack clears this flag.
            if (PrimeiraAcao)
            {
                PrimeiraAcao = false;
            }
        }

        public ObjetoAgrupador Desfazer(ObjetoAgrupador listaObjetos)
        {
            var objetos = new ObjetoAgrupador();
            if (PilhaObjetosDesfazer.Count > 0)
            {
                // The current objects go to the redo stack only when there is a snapshot to undo.
                AdicionarNovoObjetoPilha(PilhaObjetosRefazer, listaObjetos);
                objetos = PilhaObjetosDesfazer.Pop();
            }
            // If no snapshot was there to start with, or the last one was just popped, the current
            // objects are pushed back. If the stack was empty on entry, an empty group is
            // returned.
            if (PilhaObjetosDesfazer.Count == 0)
            {
                IncluiObjetoPilhaDesfazer(listaObjetos);
            }
            return objetos;
        }

        public ObjetoAgrupador Refazer()
        {
            ObjetoAgrupador objetos;
            if (PilhaObjetosRefazer.Count > 0)
            {
                objetos = PilhaObjetosRefazer.Pop();
            }
            else
            {
                // An empty redo stack yields an empty group, not null.
                objetos = new ObjetoAgrupador();
            }
            return objetos;
        }
    }
}
