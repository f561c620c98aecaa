/*
 * Holds a group of panel objects as a list and applies painting, hit testing, movement, alignment,
 * centring and XML round trips to the whole group at once. Desenhar paints objects in list order,
 * so later ones overwrite earlier ones, and ObterObjeto searches from the end to match that
 * stacking. Mover handles every Acao and does nothing on an empty list. It checks the
 * tamanhoPrefixo limits, then hands off to the step, align or centre helpers. These helpers shift
 * a text object by its left or top point only. A drawing moves all four edges, and
 * AjustaPosicaoPontosDesenho then carries its pixel matrix along. AtruibuirXML rebuilds objects
 * through FactoryMetodo, which allocates a drawing's matrix before its XML is applied.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace DradaDor.Mensagem.Painel.Objeto
{
    /// <summary>
    /// Derives from List&lt;ObjetoBase&gt;, so callers can add, remove and reorder members
    /// directly; list order is the painting order.
    /// </summary>
    public class ObjetoAgrupador: List<ObjetoBase>
    {
        #region Enum

        /// <summary>
        /// Actions accepted by Mover; the four Para* values also serve as the direction argument of
        /// the private helpers, with AlinharEsquerda and AlinharDireita translated to ParaEsquerda
        /// and ParaDireita.
        /// </summary>
        public enum Acao
        {
            ParaEsquerda,
            ParaDireita,
            ParaCima,
            ParaBaixo,
            AumentarEspacamento,
            DiminuirEspacamento,
            Arrastar,
            AlinharEsquerda,
            AlinharDireita,
            CentralizarHorizontal,
            CentralizarVertical
        }

        #endregion

        #region Construtores

        public ObjetoAgrupador(): base()
        {
        }

        public ObjetoAgrupador(int capacity): base(capacity)
        {
        }

        public ObjetoAgrupador(IEnumerable<ObjetoBase> collection):base(collection)
        {
        }

        #endregion

        #region Métodos públicos

        /// <summary>
        /// Each object writes its own cells into pontos, so where objects overlap the one later in
        /// the list wins.
        /// </summary>
        public void Desenhar(int[,] pontos)
        {
            foreach (ObjetoBase obj in this)
            {
                obj.Desenhar(pontos);
            }
        }

        public ObjetoBase ObterObjeto(int X, int Y)
        {
            // Searches from the last object backwards so that, where rectangles overlap, the one
            // painted on top is returned; bounds are inclusive, e.g. an object spanning columns 10
            // to 20 matches X = 20, and null comes back when no rectangle contains the point.
            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (X >= this[i].PontoEsquerdo && Y >= this[i].PontoSuperior && X <= this[i].PontoDireito && Y <= this[i].PontoInferior)
                {
                    return this[i];
                }
            }

            return null;
        }

        #region Movimentos

        /// <summary>
        /// Applies one step to every object; limits are checked for all objects first, so if any
        /// check fails no object moves.
        /// </summary>
        private void MoveObjetosSelecionados(ObjetoAgrupador.Acao acao, int alturaPainel, int larguraPainel, bool testaLimite, 
                                            int larguraOriginalPainel, int linhaLimite)
        {
            // With testaLimite false no object-wide check runs; only the per-object edge guards
            // below still apply, and only to drawings.
            if (testaLimite)
            {
                foreach (ObjetoBase obj in this)
                {
                    // Nothing moves right or widens once any object reaches the original panel
                    // width.
                    if ((acao == ObjetoAgrupador.Acao.ParaDireita || acao == ObjetoAgrupador.Acao.AumentarEspacamento) && obj.PontoDireito >= larguraOriginalPainel)
                        return;
                    // Moving up is refused when any object's top after the step would be at or
                    // above linhaLimite; e.g. with linhaLimite 16 an object whose top is 17 blocks
                    // the move, one whose top is 18 does not.
                    if (acao == ObjetoAgrupador.Acao.ParaCima && (obj.PontoSuperior - 1) <= linhaLimite)
                        return;
                    // Nor may its bottom pass linhaLimite, keeping the object in its half.
                    if (acao == ObjetoAgrupador.Acao.ParaBaixo && (obj.PontoInferior + 1) > linhaLimite)
                        return;
                }
            }

            // Text objects shift only their anchor because their right and bottom edges are
            // computed from it; every other object is cast to ObjetoDesenho, which must move both
            // edges and then relocate its pixels.
            foreach (ObjetoBase obj in this)
            {
                if (acao == ObjetoAgrupador.Acao.ParaDireita)
                {
                    // A text object has no panel-edge guard here, while a drawing whose right edge
                    // already equals larguraPainel stays put even as the rest of the group moves.
                    if (obj is ObjetoTexto)
                        obj.PontoEsquerdo += 1;
                    else if (obj.PontoDireito < larguraPainel)
                    {
                        // Edges are moved first, then the pre-move rectangle (current edges minus
                        // one) is passed so AjustaPosicaoPontosDesenho can copy the pixels from
                        // the old spot to the new one.
                        obj.PontoEsquerdo += 1;
                        obj.PontoDireito += 1;
                        (obj as ObjetoDesenho).AjustaPosicaoPontosDesenho((obj as ObjetoDesenho).PontosDesenho, obj.PontoEsquerdo - 1, obj.PontoSuperior, obj.PontoDireito - 1, obj.PontoInferior);
                    }
                    
                }

                if (acao == ObjetoAgrupador.Acao.ParaEsquerda)
                {
                    if (obj is ObjetoTexto)
                        obj.PontoEsquerdo -= 1;
                    else if (obj.PontoEsquerdo > 0)
                    {
                        // Mirrors ParaDireita: a drawing already at column 0 is not moved, and the
                        // old rectangle is the new one plus one column.
                        obj.PontoEsquerdo -= 1;
                        obj.PontoDireito -= 1;
                        (obj as ObjetoDesenho).AjustaPosicaoPontosDesenho((obj as ObjetoDesenho).PontosDesenho, obj.PontoEsquerdo + 1, obj.PontoSuperior, obj.PontoDireito + 1, obj.PontoInferior);
                    }
                    
                }

                if (acao == ObjetoAgrupador.Acao.ParaCima)
                {
                    if (obj is ObjetoTexto)
                        obj.PontoSuperior -= 1;
                    else if (obj.PontoSuperior > 0)
                    {
                        // The old rectangle is one row lower than the new one; a drawing whose top
                        // is already 0 does not move.
                        obj.PontoSuperior -= 1;
                        obj.PontoInferior -= 1;
                        (obj as ObjetoDesenho).AjustaPosicaoPontosDesenho((obj as ObjetoDesenho).PontosDesenho, obj.PontoEsquerdo, obj.PontoSuperior + 1, obj.PontoDireito, obj.PontoInferior + 1);
                    }
                }

                if (acao == ObjetoAgrupador.Acao.ParaBaixo)
                {
                    if (obj is ObjetoTexto)
                        obj.PontoSuperior += 1;
                    else if (obj.PontoInferior < alturaPainel)
                    {
                        // A drawing whose bottom already equals alturaPainel stays; the old
                        // rectangle is one row higher than the new one.
                        obj.PontoInferior += 1;
                        obj.PontoSuperior += 1;
                        (obj as ObjetoDesenho).AjustaPosicaoPontosDesenho((obj as ObjetoDesenho).PontosDesenho, obj.PontoEsquerdo, obj.PontoSuperior - 1, obj.PontoDireito, obj.PontoInferior - 1);
                    }
                }

                if (acao == ObjetoAgrupador.Acao.AumentarEspacamento)
                {
                    // Spacing changes apply only to text objects; drawings ignore both spacing
                    // actions.
                    if (obj is ObjetoTexto)
                        (obj as ObjetoTexto).EspacamentoHorizontal++;   
                }

                if (acao == ObjetoAgrupador.Acao.DiminuirEspacamento)
                {
                    // Spacing never drops below 1: a value of 2 becomes 1, and 1 stays 1.
                    if (obj is ObjetoTexto && (obj as ObjetoTexto).EspacamentoHorizontal > 1)
                        (obj as ObjetoTexto).EspacamentoHorizontal--;              
                }
            }
        }

        /// <summary>
        /// Leftmost object by PontoEsquerdo, keeping the first one on ties; starting from 9999
        /// means an empty list, or one whose left edges are all 9999 or more, yields null.
        /// </summary>
        private ObjetoBase PrimeiroObjetoSelecionadoHorizontal()
        {
            int i = 9999;
            ObjetoBase aux = null;
            foreach (ObjetoBase obj in this)
            {
                if (obj.PontoEsquerdo < i)
                {
                    i = obj.PontoEsquerdo;
                    aux = obj;
                }
            }
            return aux;
        }

        /// <summary>
        /// Topmost object by PontoSuperior, with the same tie and 9999 rules as the horizontal
        /// version.
        /// </summary>
        private ObjetoBase PrimeiroObjetoSelecionadoVertical()
        {
            int i = 9999;
            ObjetoBase aux = null;
            foreach (ObjetoBase obj in this)
            {
                if (obj.PontoSuperior < i)
                {
                    i = obj.PontoSuperior;
                    aux = obj;
                }
            }
            return aux;
        }

        /// <summary>
        /// Lowest object; returns null only on an empty list.
        /// </summary>
        private ObjetoBase UltimoObjetoSelecionadoVertical()
        {
            int i = 0;
            ObjetoBase aux = null;

            foreach (ObjetoBase obj in this)
            {
                // The null test makes the first object the starting candidate even when its bottom
                // is zero or negative; later ones replace it only when strictly lower, so ties
                // keep the earlier object.
                if (aux == null || obj.PontoInferior > i)
                {
                    i = obj.PontoInferior;
                    aux = obj;
                }
            }

            return aux;
        }

        /// <summary>
        /// Rightmost object; returns null only on an empty list.
        /// </summary>
        public ObjetoBase UltimoObjetoSelecionadoHorizontal()
        {
            int i = 0;
            ObjetoBase aux = null;

            foreach (ObjetoBase obj in this)
            {
                // Same rule as the vertical version, applied to PontoDireito.
                if (aux == null || obj.PontoDireito > i)
                {
                    i = obj.PontoDireito;
                    aux = obj;
                }
            }

            return aux;
        }

        /// <summary>
        /// Shifts the whole group by one common offset i, so relative positions are kept; no panel
        /// bounds are checked here.
        /// </summary>
        private void AlinhaObjetos(ObjetoAgrupador.Acao acao, int tamanhoPrefixo, int larguraPainel)
        {
            int i = 0;
            if (acao == ObjetoAgrupador.Acao.ParaDireita)
            {
                // Right alignment targets column tamanhoPrefixo when the rightmost object already
                // lies inside the prefix, else larguraPainel; e.g. larguraPainel 96 and a
                // rightmost PontoDireito of 80 give i = 16.
                if (tamanhoPrefixo > 0 && UltimoObjetoSelecionadoHorizontal().ObjetoPertencePrefixo(ObjetoBase.Referencia.PontoFinal, tamanhoPrefixo))
                {
                    i = tamanhoPrefixo - UltimoObjetoSelecionadoHorizontal().PontoDireito;
                }
                else
                {
                    i = larguraPainel - UltimoObjetoSelecionadoHorizontal().PontoDireito;
                }
                foreach (ObjetoBase obj in this)
                {
                    if(obj is ObjetoTexto)
                        obj.PontoEsquerdo += i;
                    else 
                    {
                        // The pre-shift rectangle is rebuilt by subtracting i so the drawing's
                        // pixels move by the same amount.
                        obj.PontoEsquerdo += i;
                        obj.PontoDireito += i;
                        (obj as ObjetoDesenho).AjustaPosicaoPontosDesenho((obj as ObjetoDesenho).PontosDesenho, obj.PontoEsquerdo - i, obj.PontoSuperior, obj.PontoDireito - i, obj.PontoInferior);
                    }    
                }
            }
            else
            {
                // Left alignment moves the leftmost object to column 0, or to tamanhoPrefixo when
                // it lies at or beyond the prefix; e.g. tamanhoPrefixo 10 and a leftmost
                // PontoEsquerdo of 25 give i = 15, landing it on column 10.
                i = PrimeiroObjetoSelecionadoHorizontal().PontoEsquerdo;
                if (tamanhoPrefixo > 0 && !PrimeiroObjetoSelecionadoHorizontal().ObjetoPertencePrefixo(ObjetoBase.Referencia.PontoInicial, tamanhoPrefixo))
                {
                    i -= tamanhoPrefixo;
                }
                foreach (ObjetoBase obj in this)
                {
                    if (obj is ObjetoTexto)
                        obj.PontoEsquerdo -= i;
                    else 
                    {
                        obj.PontoEsquerdo -= i;
                        obj.PontoDireito -= i;
                        (obj as ObjetoDesenho).AjustaPosicaoPontosDesenho((obj as ObjetoDesenho).PontosDesenho, obj.PontoEsquerdo + i, obj.PontoSuperior, obj.PontoDireito + i, obj.PontoInferior);
                    }
                }
            }
        }

        /// <summary>
        /// Centres the group's horizontal span in a target range ending at larguraOriginalPainel
        /// for the upper part and at larguraPainel otherwise; a positive tamanhoPrefixo narrows it
        /// to 0..tamanhoPrefixo when the rightmost object is inside the prefix, or to
        /// tamanhoPrefixo..end otherwise.
        /// </summary>
        private void CentralizaObjetosHorizontal(int tamanhoPrefixo, int larguraPainel, int larguraOriginalPainel, 
                                                    bool pertenceParteSuperior)
        {
            int pontoEsquerdo = PrimeiroObjetoSelecionadoHorizontal().PontoEsquerdo;
            int pontoDireito = UltimoObjetoSelecionadoHorizontal().PontoDireito;
            int pontoInicialPrefixo = 0;
            int pontoFinalPrefixo = pertenceParteSuperior ? larguraOriginalPainel : larguraPainel; 
            int distanciaPosicao = 0;
            int aux = 0;

            if (tamanhoPrefixo > 0)
            {
                if (UltimoObjetoSelecionadoHorizontal().ObjetoPertencePrefixo(ObjetoBase.Referencia.PontoFinal, tamanhoPrefixo))
                {
                    pontoFinalPrefixo = tamanhoPrefixo;
                }
                else
                {
                    pontoInicialPrefixo = tamanhoPrefixo;
                    aux = tamanhoPrefixo;
                }
            }

            // Offset is half the range width minus half the group width, less the current left
            // edge, plus the range start; e.g. range 16 to 96 and a group spanning 20 to 40 give
            // 40 - 10 - 20 + 16 = 26, moving it to 46..66, centred on 56; each half is truncated
            // by integer division.
            distanciaPosicao = (pontoFinalPrefixo - pontoInicialPrefixo) / 2 - (pontoDireito - pontoEsquerdo) / 2 - pontoEsquerdo + aux;

            foreach (ObjetoBase obj in this)
            {
                if (obj is ObjetoTexto)
                    obj.PontoEsquerdo += distanciaPosicao;
                else
                {
                    obj.PontoEsquerdo += distanciaPosicao;
                    obj.PontoDireito += distanciaPosicao;
                    (obj as ObjetoDesenho).AjustaPosicaoPontosDesenho((obj as ObjetoDesenho).PontosDesenho, obj.PontoEsquerdo - distanciaPosicao, obj.PontoSuperior, obj.PontoDireito - distanciaPosicao, obj.PontoInferior);
                }
            }
        }

        /// <summary>
        /// For the upper part the range is 0 to linhaLimite - 1; otherwise it runs from linhaLimite
        /// to alturaPainel, starting at 0 when linhaLimite is 0.
        /// </summary>
        private void CentralizaObjetosVertical(int alturaPainel, bool pertenceParteSuperior, int linhaLimite)
        {
            int pontoSuperior = PrimeiroObjetoSelecionadoVertical().PontoSuperior;
            int pontoInferior = UltimoObjetoSelecionadoVertical().PontoInferior;
            int pontoInicialLinha = (pertenceParteSuperior || linhaLimite == 0)  ? 0 : linhaLimite ;
            int pontoFinalLinha = pertenceParteSuperior ? (linhaLimite - 1) : alturaPainel ; 
            int distanciaPosicao = 0;

            if (pertenceParteSuperior || linhaLimite == 0)
            {
                // Same formula as horizontal centring with the range starting at 0; e.g.
                // linhaLimite 16 in the upper part makes 15 / 2 = 7 the target centre.
                distanciaPosicao = (pontoFinalLinha - pontoInicialLinha) / 2 - (pontoInferior - pontoSuperior) / 2 - pontoSuperior;
            }
                
            else
            {
                // Lower part: the target centre is the midpoint of linhaLimite..alturaPainel, and
                // the offset places the group's half-height above it; e.g. alturaPainel 32,
                // linhaLimite 16 and a group at rows 18..22 give auxInferior 24, auxSuperior 20
                // and an offset of (24 - 2) - 18 = 4, moving it to 22..26.
                int auxInferior = (alturaPainel - linhaLimite) / 2 + linhaLimite;
                int auxSuperior = (pontoInferior - pontoSuperior) / 2 + pontoSuperior;
                distanciaPosicao = (auxInferior- (auxSuperior - pontoSuperior)) - pontoSuperior;
            }
           

            foreach (ObjetoBase obj in this)
            {
                if (obj is ObjetoTexto)
                    obj.PontoSuperior += distanciaPosicao;
                else
                {
                    obj.PontoSuperior += distanciaPosicao;
                    obj.PontoInferior += distanciaPosicao;
                    (obj as ObjetoDesenho).AjustaPosicaoPontosDesenho((obj as ObjetoDesenho).PontosDesenho, obj.PontoEsquerdo, obj.PontoSuperior - distanciaPosicao, obj.PontoDireito, obj.PontoInferior - distanciaPosicao);
                }
            }
        }
      
        

        /// <summary>
        /// X and Y are used only by Arrastar; the Count check matters because every helper
        /// dereferences the first or last object.
        /// </summary>
        public void Mover(ObjetoAgrupador.Acao acao, int X, int Y, int tamanhoPrefixo, int larguraPainel, int alturaPainel, bool testaLimite, 
                                int larguraOriginalPainel, int linhaLimite, bool pertenceParteSuperior)
        {
            if (this.Count > 0)
            {
                if (acao == ObjetoAgrupador.Acao.ParaDireita)
                {
                    // When the rightmost object lies inside the prefix, the group may step right
                    // only until that object's right edge equals tamanhoPrefixo, so it stays
                    // within the prefix.
                    if (tamanhoPrefixo > 0 && UltimoObjetoSelecionadoHorizontal().ObjetoPertencePrefixo(ObjetoBase.Referencia.PontoFinal, tamanhoPrefixo))
                    {
                        if (!UltimoObjetoSelecionadoHorizontal().ObjetoNoLimitePrefixo(tamanhoPrefixo))
                        {
                            MoveObjetosSelecionados(ObjetoAgrupador.Acao.ParaDireita, alturaPainel, larguraPainel, testaLimite, larguraOriginalPainel, linhaLimite);
                        }
                    }
                    else
                    {
                        MoveObjetosSelecionados(ObjetoAgrupador.Acao.ParaDireita, alturaPainel, larguraPainel, testaLimite, larguraOriginalPainel, linhaLimite);
                    }
                }

                if (acao == ObjetoAgrupador.Acao.ParaEsquerda)
                {
                    if (tamanhoPrefixo > 0)
                    {
                        if (!PrimeiroObjetoSelecionadoHorizontal().ObjetoPertencePrefixo(ObjetoBase.Referencia.PontoInicial, tamanhoPrefixo))
                        {
                            // A group starting outside the prefix steps left only while its left
                            // edge is greater than tamanhoPrefixo; e.g. with tamanhoPrefixo 10 a
                            // left edge of 11 moves to 10 and then stops.
                            if (tamanhoPrefixo < PrimeiroObjetoSelecionadoHorizontal().PontoEsquerdo)
                            {
                                MoveObjetosSelecionados(ObjetoAgrupador.Acao.ParaEsquerda, alturaPainel, larguraPainel, testaLimite, larguraOriginalPainel, linhaLimite);
                            }
                        }
                        else
                        {
                            // A group that already starts inside the prefix is limited only by the
                            // checks in MoveObjetosSelecionados.
                            MoveObjetosSelecionados(ObjetoAgrupador.Acao.ParaEsquerda, alturaPainel, larguraPainel, testaLimite, larguraOriginalPainel, linhaLimite);
                        }
                    }
                    else
                    {
                        MoveObjetosSelecionados(ObjetoAgrupador.Acao.ParaEsquerda, alturaPainel, larguraPainel, testaLimite, larguraOriginalPainel, linhaLimite);
                    }
                }

                if (acao == ObjetoAgrupador.Acao.ParaCima)
                {
                    MoveObjetosSelecionados(ObjetoAgrupador.Acao.ParaCima, alturaPainel, larguraPainel, testaLimite, larguraOriginalPainel, linhaLimite);
                }

                if (acao == ObjetoAgrupador.Acao.ParaBaixo)
                {
                    MoveObjetosSelecionados(ObjetoAgrupador.Acao.ParaBaixo, alturaPainel, larguraPainel, testaLimite, larguraOriginalPainel, linhaLimite);
                }

                if (acao == ObjetoAgrupador.Acao.Arrastar)
                {
                    // Dragging sets the absolute left and top of a single selected object; with
                    // several selected, nothing moves.
                    if (this.Count == 1)
                        this[0].MoverObjeto(X, Y);
                }

                if (acao == ObjetoAgrupador.Acao.AumentarEspacamento)
                {
                    MoveObjetosSelecionados(ObjetoAgrupador.Acao.AumentarEspacamento, alturaPainel, larguraPainel, testaLimite, larguraOriginalPainel, linhaLimite);
                }

                if (acao == ObjetoAgrupador.Acao.DiminuirEspacamento)
                {
                    MoveObjetosSelecionados(ObjetoAgrupador.Acao.DiminuirEspacamento, alturaPainel, larguraPainel, testaLimite, larguraOriginalPainel, linhaLimite);
                }

                if (acao == ObjetoAgrupador.Acao.AlinharEsquerda)
                {
                    // Alignment actions are mapped to the direction values that AlinhaObjetos
                    // tests.
                    AlinhaObjetos(ObjetoAgrupador.Acao.ParaEsquerda, tamanhoPrefixo, larguraPainel);
                }

                if (acao == ObjetoAgrupador.Acao.AlinharDireita)
                {
                    AlinhaObjetos(ObjetoAgrupador.Acao.ParaDireita, tamanhoPrefixo, larguraPainel);
                }

                if (acao == ObjetoAgrupador.Acao.CentralizarHorizontal)
                {
                    CentralizaObjetosHorizontal(tamanhoPrefixo, larguraPainel, larguraOriginalPainel, pertenceParteSuperior);
                }

                if (acao == ObjetoAgrupador.Acao.CentralizarVertical)
                {
                    CentralizaObjetosVertical(alturaPainel, pertenceParteSuperior, linhaLimite);
                }
            }
        }

        #endregion

        #region XML

        public string ObterXML()
        {
            StringBuilder xml = new StringBuilder();

            foreach (ObjetoBase item in this)
            {
                // Each object's fragment is wrapped in Objeto and the list in Tela; passing the
                // fragment as a format argument keeps any braces in it literal.
                xml.AppendFormat("<Objeto>{0}</Objeto>", item.ObterXML());
            }

            return string.Format("<Tela>{0}</Tela>", xml);
        }

        /// <summary>
        /// Appends the described objects to the current list without clearing it; each child of the
        /// Tela root must hold a Tipo element plus the coordinates read by AtribuirXML.
        /// </summary>
        public void AtruibuirXML(string xml, int alturaPainel, int larguraPainel)
        {
            XmlDocument obj = new XmlDocument();
            // A null resolver stops XmlDocument from fetching external DTDs or entities while
            // loading.
            obj.XmlResolver = null;
            try
            {
                obj.LoadXml(xml);
            }
            catch
            {
                // Any parse failure surfaces as a general Exception.
                throw new Exception();
            }

            foreach (XmlNode item in obj["Tela"].ChildNodes)
            {
                // A missing Tela root or Tipo element makes these indexers return null, ending in
                // a NullReferenceException.
                ObjetoBase obj2 = FactoryMetodo(item["Tipo"].InnerText, alturaPainel, larguraPainel);
                obj2.AtribuirXML(item);
                this.Add(obj2);
            }
        }

        #endregion

        #region Métodos privados

        /// <summary>
        /// Only the exact full type name of ObjetoTexto produces text; any other Tipo, unknown ones
        /// included, yields a drawing, whose matrix is sized to the panel here because its
        /// AoAtribuirXML writes into it right afterwards.
        /// </summary>
        private static ObjetoBase FactoryMetodo(string tipo, int alturaPainel, int larguraPainel)
        {
            if (tipo.Equals("DradaDor.Mensagem.Painel.Objeto.ObjetoTexto"))
            {
                return new ObjetoTexto();
            }
            else
            {
                ObjetoDesenho objDesenho = new ObjetoDesenho();
                objDesenho.SetaDimensaoMatrizDesenho(alturaPainel, larguraPainel);
                return objDesenho;
            }
        }

        #endregion

        #region BuscarPorId

        public ObjetoBase BuscarPorId(int id)
        {
            // Returns the first object with the given IdObjeto, or null when none matches;
            // duplicate ids go undetected.
            return this.Find(item => item.IdObjeto == id);
        }

        #endregion

        #endregion
    }
}
