/*
 * Represents one GPS stop of a route: ids, description, two Coordenada values, direction and mode
 * codes, and two free-text fields. It writes itself as a rootless Parada XML fragment and is
 * rebuilt from that fragment plus a route id, order number and message passed separately, so the
 * ids and description are not stored in the XML. Direction and mode travel as hex-style text, and
 * the formatting and parsing switches map unknown values to defaults, so a round trip does not
 * fail on them. Lista adds a conversion from an ItParadaLista.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using Solrora.Brirobex.DTL;
using System.Linq;
using System.Security;
using DradaDor.Properties;

namespace DradaDor.GPS
{
    public class Parada
    {
       /// <summary>
       /// A named List&lt;Parada&gt; type with a conversion from ItParadaLista.
       /// </summary>
       public class Lista: List<Parada>
        {
            public Lista()
            {
            }

            public Lista(IEnumerable<Parada> collection)
                : base(collection)
            {
            }

            /// <summary>
            /// Each ItParada supplies DsLocalizacao as the stop XML plus its route id, order number
            /// and message; a blank DsLocalizacao throws ArgumentException and stops the whole
            /// conversion.
            /// </summary>
            public static Lista RetonarPelaItParadaLista(ItParadaLista listaParadas)
            {
                var retorno = new Lista();

                foreach (ItParada parada in listaParadas)
                {
                    retorno.Add(RetornarPeloXml(parada.DsLocalizacao, parada.IdRoteiro, parada.NrOrdem, parada.DsMensagem));
                }

                return retorno;
            }
        }
        /// <summary>
        /// Values are the raw direction byte of a binary stop record, which BuilderProjetoGps casts
        /// directly.
        /// </summary>
        public enum TpDirecao
        {
            Sem_Direcao = 0x0,
            Norte_Leste = 0x11,
            Sul_Leste = 0x12,
            Norte_Oeste = 0x21,
            Sul_Oeste = 0x22
        }
        /// <summary>
        /// Each automatic mode equals its plain counterpart plus 0x80, e.g. Ida is 0x01 and
        /// Ida_Automatico is 0x81.
        /// </summary>
        public enum TpModo
        {
            Normal_Automatico = 0x80,
            Ida_Automatico = 0x81,
            Volta_Automatico = 0x82,
            Normal = 0x00,
            Ida = 0x01,
            Volta = 0x02

        }


        public int IdRoteiro { get; set; }
        public int IdParada { get; set; }
        public string DsParada { get; set; }
        public Coordenada Latitude { get; set; }
        public Coordenada Longitude { get; set; }
        public TpDirecao Direcao { get; set; }

        public string Direcao_Formatado
        {
            get
            {
                // Sem_Direcao and any unnamed value both give "0", which RetornarDirecao reads
                // back as Sem_Direcao.
                switch (Direcao)
                {
                    case TpDirecao.Sem_Direcao:
                        return "0";
                    case TpDirecao.Norte_Leste:
                        return "0x11";
                    case TpDirecao.Sul_Leste:
                        return "0x12";
                    case TpDirecao.Norte_Oeste:
                        return "0x21";
                    case TpDirecao.Sul_Oeste:
                        return "0x22";
                    default:
                        return "0";
                }
            }
        }

        public TpModo Modo { get; set; }

        public string Modo_Formatado
        {
            get
            {
                // An unnamed value gives "0", which RetornarModo does not match and so reads back
                // as Normal.
                switch (Modo)
                {
                    case TpModo.Normal_Automatico:
                        return "0x80";
                    case TpModo.Ida_Automatico:
                        return "0x81";
                    case TpModo.Volta_Automatico:
                        return "0x82";
                    case TpModo.Normal:
                        return "0x00";
                    case TpModo.Ida:
                        return "0x01";
                    case TpModo.Volta:
                        return "0x02";
                    default:
                        return "0";
                }
            }
        }

        /// <summary>
        /// Livre and Livre2 hold the 10- and 8-byte free-text fields of the binary record; in XML
        /// they become the Livre1 and Livre2 elements.
        /// </summary>
        public string Livre { get; set; }
        public string Livre2 { get; set; }

        /// <summary>
        /// RooT é omitido, pois este objeto é serializado em conjunto com outros objetos
        /// </summary>
        /// <returns></returns>
        public string RetornarXml()
        {
            var retorno = new StringBuilder();

            retorno.Append("<Parada>");

            // Free text is written escaped, so a value containing "<" or "&" stays readable on load.
            retorno.AppendFormat("<Livre1>{0}</Livre1>", SecurityElement.Escape(Livre));

            retorno.Append("<Latitude>");
            // Latitude and Longitude must be set, because their XML is written unconditionally.
            retorno.Append(Latitude.RetornarXml());
            retorno.Append("</Latitude>");

            retorno.Append("<Longitude>");
            retorno.Append(Longitude.RetornarXml());
            retorno.Append("</Longitude>");

            // The direction goes into an element named Deslocamento, the name RetornarPeloXml
            // reads it back from.
            retorno.AppendFormat("<Deslocamento>{0}</Deslocamento>", Direcao_Formatado);
            retorno.AppendFormat("<Modo>{0}</Modo>", Modo_Formatado);
            retorno.AppendFormat("<Livre2>{0}</Livre2>", SecurityElement.Escape(Livre2));

            retorno.Append("</Parada>");

            return retorno.ToString();
        }

        public static Parada RetornarPeloXml(string xml, int idRoteiro, int nrOrdem, string dsMensagem)
        {
            var retorno = new Parada();

            // A blank fragment is rejected with a translated message that names the stop's order
            // number.
            if (string.IsNullOrWhiteSpace(xml)) throw new ArgumentException(string.Format("{0} {1} {2}.", Tradutor.BuscarTraducao(Tradutor.Rotulos.Parada), nrOrdem, Tradutor.BuscarTraducao(Tradutor.Rotulos.sem_coordenadas)));

            var doc = new XmlDocument();
            // With no resolver, external DTDs or entities referenced by the fragment are not
            // fetched.
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            // The route id parameter goes into IdRoteiro and the order number into IdParada.
            retorno.IdParada = nrOrdem;
            retorno.IdRoteiro = idRoteiro;
            retorno.DsParada = dsMensagem;

            // Each top-level node must contain all six child elements; if there are several, the
            // last one's values win.
            foreach (XmlNode nod in doc.ChildNodes)
            {
                // The text is read as is, since XmlDocument has already undone the escaping that
                // RetornarXml applied.
                retorno.Livre = nod["Livre1"].InnerText;
                retorno.Livre2 = nod["Livre2"].InnerText;
                retorno.Modo = RetornarModo(nod["Modo"].InnerText);
                retorno.Direcao = RetornarDirecao(nod["Deslocamento"].InnerText);
                retorno.Latitude = Coordenada.RetornarPeloXml(nod["Latitude"]);
                retorno.Longitude = Coordenada.RetornarPeloXml(nod["Longitude"]);
            }

            return retorno;
        }

        /// <summary>
        /// Parses the text written by Direcao_Formatado; anything unrecognised becomes Sem_Direcao.
        /// </summary>
        private static TpDirecao RetornarDirecao(string deslocamento)
        {
            switch (deslocamento)
            {
                case "0":
                    return TpDirecao.Sem_Direcao;
                case "0x11":
                    return TpDirecao.Norte_Leste;
                case "0x12":
                    return TpDirecao.Sul_Leste;
                case "0x21":
                    return TpDirecao.Norte_Oeste;
                case "0x22":
                    return TpDirecao.Sul_Oeste;
                default:
                    return TpDirecao.Sem_Direcao;
            }
        }

        /// <summary>
        /// Parses the text written by Modo_Formatado; anything unrecognised, including "0", becomes
        /// Normal.
        /// </summary>
        private static TpModo RetornarModo(string modoXml)
        {
            switch (modoXml)
            {
                case "0x80":
                    return TpModo.Normal_Automatico;
                case "0x81":
                    return TpModo.Ida_Automatico;
                case "0x82":
                    return TpModo.Volta_Automatico;
                case "0x00":
                    return TpModo.Normal;
                case "0x01":
                    return TpModo.Ida;
                case "0x02":
                    return TpModo.Volta;
                default:
                    return TpModo.Normal;
            }
        }
    }
}
