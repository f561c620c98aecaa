/*
 * Keeps the stops of a route in a numbered order (NrOrdem) as stops are inserted, moved and
 * deleted, reading and writing them through Aplicacao.DAL.ItParada. Each write method wraps its
 * work in a ConexaoBD transaction, which it confirms on success or undoes before rethrowing on any
 * exception. Inserting into a taken position raises that stop and every later one by one. Moving a
 * stop renumbers the others from 1 and then opens a gap at the target, and deleting renumbers the
 * remaining stops from 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrora.Brirobex.DTL;


namespace Solrora.Brirobex.BLL
{
    public class Parada : BLLPadrao
    {
        public ItParada BuscarParadaPorCodigo(int parada)
        {
            // Returns the first stop the DAL finds for the code, or null when the result is null
            // or empty.
            ItParadaLista lst = Aplicacao.DAL.ItParada.BuscarPorCodigo(parada);
            if (lst != null && lst.Count > 0)
                return lst[0];
            return null;
        }
        public ItParadaLista BuscarTodasParadas()
        {
            return Aplicacao.DAL.ItParada.BuscarTudo();
        }
        public ItParadaLista BuscarParadasPorRoteiro(int idRoteiro)
        {
            return Aplicacao.DAL.ItParada.BuscarPorRoteiroOrdenado(idRoteiro);
        }
        public void Incluir(ItParada paradaDTL, bool incluir)
        {
            Aplicacao.DAL.ConexaoBD.AbrirTransacao();
            try{
                // The route's stops are shifted only when the target position is already taken. An
                // NrOrdem below 1 makes this lookup throw ArgumentException, which rolls back
                // here. Example: stops at 1, 2, 3 and a new stop at 2 leave the old ones at 1, 3,
                // 4 before the insert.
                if (this.BuscarParadaPorRoteiroOrdem(paradaDTL.IdRoteiro, paradaDTL.NrOrdem) != null)
                {
                    ItParadaLista lstParadas = this.BuscarParadasPorRoteiro(paradaDTL.IdRoteiro);

                    // Every stop of the route is written back, including those whose NrOrdem did
                    // not change.
                    foreach (ItParada parada in this.ReOrdenaListaParadas(paradaDTL, lstParadas))
                    {
                        Aplicacao.DAL.ItParada.Atualizar((ItParada)parada);
                    }
                }

                Aplicacao.DAL.ItParada.Inserir((ItParada)paradaDTL, true);
                this.Aplicacao.DAL.ConexaoBD.ConfirmarTransacao();
            }
            catch (Exception ex)
            {
                this.Aplicacao.DAL.ConexaoBD.DesfazerTransacao();
                throw ex;
            }
        }

        /// <summary>
        /// The moved stop is taken out of the list, the rest are numbered 1..n in the order the DAL
        /// returned them, and those at or after the target then move up one. Example: A1, B2, C3,
        /// D4 with D moved to 2 gives A1, B3, C4, and D is written by the caller.
        /// </summary>
        private ItParadaLista ReOrdenaListaParadasAtualizacao(ItParada novaParada, ItParadaLista listaParadas)
        {
            // Matches on IdParada, so the moved stop and every listed stop must carry an id;
            // .Value throws on a null one.
            ItParada paradaLstAux = listaParadas.Where(x => x.IdParada.Value == novaParada.IdParada.Value).FirstOrDefault();
            listaParadas.Remove(paradaLstAux);
            for (int i = 0; i < listaParadas.Count; i++)
            {
                listaParadas[i].NrOrdem = i + 1;
            }
            foreach (ItParada parada in listaParadas)
            {
                if (parada.NrOrdem >= novaParada.NrOrdem)
                {
                    parada.NrOrdem = parada.NrOrdem + 1;
                }
            }
            return listaParadas;
        }

        /// <summary>
        /// Raises every stop at or after novaParada.NrOrdem by one, and stops before it keep their
        /// numbers.
        /// </summary>
        private ItParadaLista ReOrdenaListaParadas(ItParada novaParada, ItParadaLista listaParadas)
        {
            foreach (ItParada parada in listaParadas)
            {
                if (parada.NrOrdem >= novaParada.NrOrdem)
                {
                    parada.NrOrdem = parada.NrOrdem + 1;
                }
            }
            return listaParadas;
        }

        /// <summary>
        /// Inserts each stop whose position in its route is free and skips any stop whose position
        /// is taken, without shifting anything. One failing lookup or insert rolls back the whole
        /// list.
        /// </summary>
        public void IncluirListaParadas(ItParadaLista listaParadaDTL)
        {
            Aplicacao.DAL.ConexaoBD.AbrirTransacao();
            try
            {
                foreach (ItParada paradaDTL in listaParadaDTL)
                {
                    if (this.BuscarParadaPorRoteiroOrdem(paradaDTL.IdRoteiro, paradaDTL.NrOrdem) == null)
                    {
                        Aplicacao.DAL.ItParada.Inserir((ItParada)paradaDTL, true);
                    }

                    
                }
                this.Aplicacao.DAL.ConexaoBD.ConfirmarTransacao();
            }
            catch (Exception ex)
            {
                this.Aplicacao.DAL.ConexaoBD.DesfazerTransacao();
                throw ex;
            }

        }

        public void Atualizar(ItParada paradaDTL)
        {
            Aplicacao.DAL.ConexaoBD.AbrirTransacao();
            try
            {
                // The stored copy shows whether the position changed. A code that finds nothing
                // gives null, the NrOrdem read throws, and the transaction is undone.
                ItParada paradaAux = this.BuscarParadaPorCodigo(paradaDTL.IdParada.Value);
                if (paradaDTL.NrOrdem != paradaAux.NrOrdem)
                {
                    ItParadaLista lstParadas = this.BuscarParadasPorRoteiro(paradaDTL.IdRoteiro);

                    foreach (ItParada parada in this.ReOrdenaListaParadasAtualizacao(paradaDTL, lstParadas))
                    {
                        Aplicacao.DAL.ItParada.Atualizar((ItParada)parada);
                    }
                }
                // Written last and whether or not the order changed, because the reordered list
                // leaves this stop out.
                Aplicacao.DAL.ItParada.Atualizar((ItParada)paradaDTL);
                this.Aplicacao.DAL.ConexaoBD.ConfirmarTransacao();
            }
            catch (Exception ex)
            {
                this.Aplicacao.DAL.ConexaoBD.DesfazerTransacao();
                throw ex;
            }
        }
        public void Excluir(ItParada paradaDTL)
        {
            Aplicacao.DAL.ConexaoBD.AbrirTransacao();
            try
            {
                // The delete runs before the reload so the removed stop is not renumbered.
                // Example: stops 1, 2, 3, 4 with 2 deleted become 1, 2, 3.
                Aplicacao.DAL.ItParada.Excluir((ItParada)paradaDTL);
                ItParadaLista lstParadas = this.BuscarParadasPorRoteiro(paradaDTL.IdRoteiro);
                for (int i = 0; i < lstParadas.Count; i++)
                {
                    lstParadas[i].NrOrdem = i + 1;
                    Aplicacao.DAL.ItParada.Atualizar((ItParada)lstParadas[i]);
                }
                this.Aplicacao.DAL.ConexaoBD.ConfirmarTransacao();
            }
            catch (Exception ex)
            {
                this.Aplicacao.DAL.ConexaoBD.DesfazerTransacao();
                throw ex;
            }
        }

        public void ExcluirPeloRoteiro(int idRoteiro)
        {
            Aplicacao.DAL.ConexaoBD.AbrirTransacao();
            try
            {
                Aplicacao.DAL.ItParada.ExcluirPorRoteiro(idRoteiro);
                this.Aplicacao.DAL.ConexaoBD.ConfirmarTransacao();
            }
            catch (Exception ex)
            {
                this.Aplicacao.DAL.ConexaoBD.DesfazerTransacao();
                throw ex;
            }
        }

        public int RetornarProximaOrdem(int codigoRoteiro)
        {
            return Aplicacao.DAL.ItParada.RetornarProximaOrdem(codigoRoteiro);
        }


        public ItParada BuscarParadaPorRoteiroOrdem(int idRoteiro, int nrOrdem)
        {
            // Any NrOrdem below 1 throws ArgumentException before the DAL is queried.
            ValidarDados(nrOrdem);
            ItParadaLista lst = Aplicacao.DAL.ItParada.BuscarParadaPorRoteiroOrdem(idRoteiro, nrOrdem);
            if (lst != null && lst.Count > 0)
                return lst[0];
            return null;
        }

        private static void ValidarDados(int nrOrdem)
        {
            if (nrOrdem < 1)
                throw new ArgumentException();
        }
    }
}
