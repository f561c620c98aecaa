/*
 * Holds a latitude or longitude as degrees, minutes, seconds, hundredths of a second and a
 * hemisphere letter, converts it to signed decimal degrees, and writes or reads it as a rootless
 * XML fragment. Both constructors assign through the hemisphere setter, so a letter other than N,
 * S, W or E fails at construction. The five-argument constructor leaves NrParada at 0, and objects
 * loaded from XML are built with it.
 */
using System;
using System.Text;
using System.Xml;
using DradaDor.Properties;

namespace DradaDor.GPS
{
    public class Coordenada
    {
        /// <summary>
        /// Member values are the letter codes themselves, so a char read from a file or from XML
        /// casts directly to the matching member.
        /// </summary>
        public enum TpDirecaoCoordenada
        {
            Norte = 'N',
            Sul = 'S',
            Oeste = 'W',
            Leste = 'E'
        }
        
        public int NrParada { get; private set; }
        public int Graus { get; private set; }
        public int Minutos { get; private set; }
        public int Segundos { get; private set; }
        public int FracaoSegundos { get; private set; }
        public TpDirecaoCoordenada Hemisferio {
            get { return _hemisferio; }
            set
            {
               switch (value)
                {
                    case TpDirecaoCoordenada.Leste:
                    case TpDirecaoCoordenada.Norte:
                    case TpDirecaoCoordenada.Oeste:
                    case TpDirecaoCoordenada.Sul:
                        break;
                    default:
                        // The message is a translated template formatted with NrParada, which is 0
                        // when the five-argument constructor was used.
                        throw new ArgumentException(string.Format(Tradutor.BuscarTraducao(Tradutor.Rotulos.Coordenada_Direcao_Invalido), NrParada));
                }
                _hemisferio = value; 
            }
        }
        private TpDirecaoCoordenada _hemisferio;

        public decimal CoordenadaDecimal
        {
            get
            {
                // The fraction is in hundredths of a second; e.g. 23°30'15.50" gives
                // 23 + (30 + 15.5/60)/60 = 23.504306.
                var retorno = Graus + (((decimal)Minutos + ((Segundos + FracaoSegundos / 100m) / 60)) / 60);

                // South and west are negative; e.g. 23°30'15.50" S gives -23.504306 after rounding
                // to six decimal places.
                return Math.Round( (Hemisferio == TpDirecaoCoordenada.Sul ||
                        Hemisferio == TpDirecaoCoordenada.Oeste)
                    ? -1*retorno
                    : retorno,6);
            }
        }

        public Coordenada(int nrParada, int graus, int minutos, int segundo, int fracaoSegundos, char direcao)
        {
            NrParada = nrParada;
            Graus = graus;
            Minutos = minutos;
            Segundos = segundo;
            FracaoSegundos = fracaoSegundos;
            Hemisferio = (TpDirecaoCoordenada)direcao;
        }
        /// <summary>
        /// Used when loading from XML, where the stop number is not stored.
        /// </summary>
        public Coordenada(int graus, int minutos, int segundo, int fracaoSegundos, char direcao)
        {
            Graus = graus;
            Minutos = minutos;
            Segundos = segundo;
            FracaoSegundos = fracaoSegundos;
            Hemisferio = (TpDirecaoCoordenada)direcao;
        }

        /// <summary>
        /// Retorna objeto serializado.
        /// O root é omitido propositalmente
        /// </summary>
        /// <returns></returns>
        public string RetornarXml()
        {
            // NrParada is not written, so it does not survive a round trip through XML.
            var retorno = new StringBuilder();
            retorno.AppendFormat("<Graus>{0}</Graus>", Graus);
            retorno.AppendFormat("<Minutos>{0}</Minutos>", Minutos);
            retorno.AppendFormat("<Segundos>{0}</Segundos>", Segundos);
            retorno.AppendFormat("<Fracao>{0}</Fracao>", FracaoSegundos);
            // The hemisphere is written as its letter, e.g. S, which RetornarPeloXml casts back to
            // the enum.
            retorno.AppendFormat("<Hemisferio>{0}</Hemisferio>", (char)Hemisferio);

            return retorno.ToString();
        }

        internal static Coordenada RetornarPeloXml(XmlNode nodo)
        {
            // Children are looked up by name, so order does not matter, but each must exist with
            // integer text; a missing element makes the indexer return null and the InnerText
            // access throw.
            var graus = Convert.ToInt32(nodo["Graus"].InnerText);
            var minutos = Convert.ToInt32(nodo["Minutos"].InnerText);
            var segundos = Convert.ToInt32(nodo["Segundos"].InnerText);
            var fracao = Convert.ToInt32(nodo["Fracao"].InnerText);
            // Convert.ToChar needs exactly one character of text, otherwise it throws
            // FormatException.
            var hemisferio = Convert.ToChar(nodo["Hemisferio"].InnerText);

            return new Coordenada(graus, minutos, segundos, fracao, hemisferio);
        }
    }
}
