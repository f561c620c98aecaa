/*
 * Stop record placed within a roteiro by NrOrdem, carrying text, audio and location fields and a
 * DsDirecao byte array. The list type adds nothing to List.
 */
using System.Collections.Generic;

namespace Solrora.Brirobex.DTL
{
    public class ItParadaLista : List<ItParada> 
    { 
    }

    public class ItParada
    {
        public int? IdParada { get; set; }
        public int IdRoteiro { get; set; }
        public int NrOrdem { get; set; }
        public string DsMensagem { get; set; }
        public string DsMensagemAudio { get; set; }
        public string VlArquivoAudio { get; set; }
        public string DsLocalizacao { get; set; }
        public byte[] DsDirecao { get; set; }
        public string DsIdioma { get; set; }
    }
}
