/*
 * Message records belong to a roteiro and a configuration through plain int ids, and the list can
 * pull out the messages for one such pair.
 */
using System.Collections.Generic;

namespace Solrora.Brirobex.DTL
{
    public class ItMensagemLista : List<ItMensagem>
    {
        public ItMensagemLista BuscarPorIdRoteiroIdConfiguracao(int idRoteiro, int idConfiguracao)
        {
          // Builds a new list of the same item references, in their original order, whose
          // IdRoteiro and IdConfiguracao both match. It returns an empty list, never null, when
          // nothing matches, and leaves this list unchanged.
          ItMensagemLista ml = new ItMensagemLista();

          foreach (var item in this)
          {
              if (item.IdRoteiro == idRoteiro 
                  && item.IdConfiguracao == idConfiguracao)
              {
                  ml.Add(item);
              }
          }

          return ml;
        }
    }

    public class ItMensagem
    {
        public int? IdMensagem { get; set; }
        public int IdRoteiro { get; set; }
        public int IdConfiguracao { get; set; }
        public int NrEfeito { get; set; }
        public int NrTempoEfeito { get; set; }
        public double NrTempoPermanencia { get; set; }
        public string FgTipo { get; set; }
        public string XmlObjeto { get; set; }
        public int NrScroll { get; set; }
        public byte[] BytesTela { get; set; }
        public string FgInvertido { get; set; }
        public string FgPrefixoInvertido { get; set; }
        public string FgPrefixo { get; set; }
    }
}
