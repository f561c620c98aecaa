/*
 * Defines the base panel object: a rectangle given by left, top, right and bottom points plus an
 * id, with subclasses supplying painting, size and XML hooks. The public Desenhar and XML methods
 * wrap those hooks, and the prefix helpers answer the edge tests ObjetoAgrupador uses when moving
 * or aligning groups.
 */
using System;
using System.Text;
using System.Xml;
using System.Drawing;

namespace DradaDor.Mensagem.Painel.Objeto
{
    public abstract class ObjetoBase
    {
        #region Enus

        public enum Referencia
        {
            PontoInicial,
            PontoFinal
        }

        #endregion

        #region Propriedades

        public int PontoEsquerdo { get; set; }
        public int PontoSuperior { get; set; }
        /// <summary>
        /// Drawings store their bottom edge; every other object derives it as PontoSuperior plus
        /// the computed height, so the setter only takes effect for ObjetoDesenho, and the type
        /// check keeps ObjetoDesenho.AoCalcularTamanho, which reads these properties, from
        /// recursing.
        /// </summary>
        public int PontoInferior
        {
            get
            {
                if (this is ObjetoDesenho)
                    return _pontoInferior;
                
                return (this.PontoSuperior + AoCalcularTamanho().Y);
            }
            set
            {
                _pontoInferior = value;
            }
        }
        public int PontoDireito
        {
            get
            {
                if (this is ObjetoDesenho)
                    return _pontoDireito;
                
                return (this.PontoEsquerdo + AoCalcularTamanho().X);
            }
            set
            {
                _pontoDireito = value;
            }
        }
        private int _pontoInferior;
        private int _pontoDireito;
        public int IdObjeto { get; set; }

        #endregion

        #region Métodos privados

        protected abstract void AoDesenhar(int[,] pontos);

        protected abstract Point AoCalcularTamanho();

        protected abstract string AoObterXML();
        
        protected abstract void AoAtribuirXML(XmlNode nodo);

        #endregion

        #region Métodos públicos

        public void Desenhar(int[,] pontos)
        {
            this.AoDesenhar(pontos);
        }

        public void MoverObjeto(int X, int Y)
        {
            this.PontoEsquerdo = X;
            this.PontoSuperior = Y;
        }

        /// <summary>
        /// PontoFinal tests the right edge inclusively, PontoInicial the left edge strictly: with
        /// tamanhoPrefixo 10, a right edge of 10 belongs, a left edge of 10 does not.
        /// </summary>
        public bool ObjetoPertencePrefixo(Referencia referencia, int tamanhoPrefixo)
        {
            if (referencia == ObjetoBase.Referencia.PontoFinal)
            {
                if (PontoDireito <= tamanhoPrefixo)
                    return true;
            }
            else
            {
                if (this.PontoEsquerdo < tamanhoPrefixo)
                    return true;
            }

            return false;
        }

        public bool ObjetoNoLimitePrefixo(int tamanhoPrefixo)
        {
            if (PontoDireito == tamanhoPrefixo)
                return true;

            return false;
        }

        #endregion

        #region XML

        public string ObterXML()
        {
            StringBuilder xml = new StringBuilder();

            xml.AppendFormat("<Tipo>{0}</Tipo>", this.ToString());
            xml.AppendFormat("<PontoEsquerdo>{0}</PontoEsquerdo>", this.PontoEsquerdo);
            xml.AppendFormat("<PontoSuperior>{0}</PontoSuperior>", this.PontoSuperior);
            xml.AppendFormat("<PontoDireito>{0}</PontoDireito>", this.PontoDireito);
            xml.AppendFormat("<PontoInferior>{0}</PontoInferior>", this.PontoInferior);
            // The subclass fragment is appended as is, so braces in it are kept as text.
            xml.Append(this.AoObterXML());

            return xml.ToString();
        }

        public void AtribuirXML(XmlNode nodo)
        {
            // Convert.ToInt16 throws on text outside the short range; all four edges are set
            // before AoAtribuirXML because drawings place their pixels from them.
            this.PontoEsquerdo = Convert.ToInt16(nodo["PontoEsquerdo"].InnerText);
            this.PontoSuperior = Convert.ToInt16(nodo["PontoSuperior"].InnerText);
            this.PontoDireito = Convert.ToInt16(nodo["PontoDireito"].InnerText);
            this.PontoInferior = Convert.ToInt16(nodo["PontoInferior"].InnerText);
            this.AoAtribuirXML(nodo);
        }

        #endregion
    }
}
