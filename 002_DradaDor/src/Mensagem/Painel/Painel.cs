/*
 * Holds the ordered list of screens of a dot-matrix message panel and routes every edit, undo,
 * copy-paste and animation request to the screen chosen by the current index. Callers create
 * screens with NovaTela, which also makes the new screen current, and then work through methods
 * that act on ListaTelas[TelaAtual]. Paste works in two steps: the shared Gerenciador keeps the
 * copied objects, and this class clones them into the current screen with an offset and with
 * clamping to the panel bounds. Undo snapshots are pushed onto the current screen's ComandosEdicao
 * before each change. BuscaQuadrosAnimacao joins the scroll pages of two screens into one list of
 * frames to play.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DradaDor.Mensagem.Painel.Desenho;
using DradaDor.Mensagem.Painel.Objeto;
using DradaDor.Mensagem.Painel.Animacao;

namespace DradaDor.Mensagem.Painel
{
    public class Painel
    {
        /// <summary>
        /// Zero-based index into ListaTelas, not the 1-based screen Numero; it stays -1 until the
        /// first NovaTela, so methods that index the list without a guard need at least one screen.
        /// </summary>
        private int _telaAtual = -1;
                
        /// <summary>
        /// The panel starts with no screens; the font sizes given here are not stored, since each
        /// screen gets its own font in NovaTela.
        /// </summary>
        public Painel(int altura, int largura, int alturaFonte, int larguraFonte)
        {
            this.Altura = altura;
            this.Largura = largura;

            // Starts as an empty list, so TelaAtual has nothing to point at until a screen is
            // added.
            this.ListaTelas = new TelaLista();                        
        }

        /// <summary>
        /// Número de linhas do Painel.
        /// </summary>
        public int Altura
        {
            get;
            set;
        }

        /// <summary>
        /// Número de colunas do Painel.
        /// </summary>
        public int Largura
        {
            get;
            set;
        }

        public Color CorFundo
        {
            get;
            set;
        }

        public Color CorPontos
        {
            get;
            set;
        }

        /// <summary>
        /// Width of the prefix area, passed to moving, typing, prefix extraction and scroll page
        /// building, and used as the static prefix width in animations.
        /// </summary>
        public int TamanhoPrefixo
        {
            get;
            set;
        }

        /// <summary>
        /// Only takes effect together with a screen's own FgPrefixo flag; both must be true for
        /// ExecutaAnimacao to keep the prefix still.
        /// </summary>
        public bool FgPrefixoEstatico
        {
            get;
            set;
        }

        public Color CorPrefixo
        {
            get;
            set;
        }

        public TelaLista ListaTelas
        {
            get;
            set;
        }

        /// <summary>
        /// Setting this does not redraw; CarregaTelaExistente redraws after selecting.
        /// </summary>
        public int TelaAtual
        {
            get { return _telaAtual; }
            set { _telaAtual = value; }
        }

        /// <summary>
        /// Passed unchanged to Tela.Digitar on every typed character.
        /// </summary>
        public bool CopiarPrefixo
        {
            get;
            set;
        }

        public int NumeroTelasPainel
        {
            get { return this.ListaTelas.Count; }
        }

        /// <summary>
        /// Adiciona uma nova tela na lista de telas do Painel.
        /// </summary>
        public void NovaTela(int alturaFonte, int larguraFonte, string sufixoFonte, int scroll, bool fgPrefixo)
        {
            // Each screen takes the panel's current Altura and Largura as its matrix size.
            Tela novaTela = new Tela(this.Altura, this.Largura, alturaFonte, larguraFonte, sufixoFonte, scroll, fgPrefixo);
            // Numbers are 1-based: with 2 screens already in the list, the new one gets Numero 3
            // and the text "Tela 3".
            novaTela.Numero = this.ListaTelas.Count + 1;
            novaTela.Identificador = "Tela " + novaTela.Numero;
            this.ListaTelas.Add(novaTela);

            // The new screen always becomes current, even if another screen was being edited.
            this._telaAtual = this.ListaTelas.Count - 1;
            
            // Stores the new screen's initial object list as the first undo snapshot, so the first
            // undo has a state to go back to.
            ListaTelas[TelaAtual].ComandosEdicao.IncluiObjetoPilhaDesfazer(this.ListaTelas[TelaAtual].Objetos);
        }

        /// <summary>
        /// Only the current screen's matrix is resized; Altura and Largura of the panel stay as
        /// they were.
        /// </summary>
        public void SetaAlturaLarguraParaTelaAtual(int altura, int largura)
        {
            this.ListaTelas[this.TelaAtual].RedimensionaMatrizPontos(altura, largura);
        }

        /// <summary>
        /// Finds the screen by its Numero and stores its list index. If no screen matches,
        /// TelaAtual is kept; if two screens share the number, the last one wins because the loop
        /// does not stop.
        /// </summary>
        public void CarregaTelaExistente(int numero)
        {
            int cont = 0;
            foreach (Tela tela in this.ListaTelas)
            {
                if (tela.Numero == numero)
                {
                    this.TelaAtual = cont;
                }

                cont++;
            }

            // Redraws whichever screen is current after the search, whether or not a match was
            // found.
            this.DesenhaObjetosTelaAtual();
        }

        public void CopiarObjeto()
        {
            Gerenciador.CopiarObjeto(this.ListaTelas[TelaAtual]);
        }

        /// <summary>
        /// Pastes every object held in Gerenciador.ObjetosCopiados so that the leftmost copied
        /// object lands at (X, Y) and the others keep their spacing relative to it. One undo
        /// snapshot covers the whole paste. After the loop only the last pasted object is selected,
        /// because the selection is cleared before each object is selected.
        /// </summary>
        public void ColarObjeto(int X, int Y, bool testaLimiteDireito, bool textoColadoAlturaMaiorAlturaSuperior, int nrLinhasParteSuperior)
        {
            int deslocamentoX = 0;
            int deslocamentoY = 0;

            // With nothing copied, both offsets stay 0 and the loop below does nothing, so only
            // the undo snapshot and the redraw happen.
            if (Gerenciador.ObjetosCopiados.Count > 0)
            {
                // The leftmost object gives both offsets. Example: copied objects with left/top
                // (10,3) and (25,1), pasted at X=40, Y=5: the anchor is the first one, so the
                // offsets are 30 and 2 and the second object moves to (55,3).
                deslocamentoX = X - PrimeiroObjetoCopiadoHorizontal().PontoEsquerdo;
                deslocamentoY = Y - PrimeiroObjetoCopiadoHorizontal().PontoSuperior;
            }
            ListaTelas[TelaAtual].ComandosEdicao.IncluiObjetoPilhaDesfazer(this.ListaTelas[TelaAtual].Objetos);

            foreach (ObjetoBase obj in Gerenciador.ObjetosCopiados)
            {
                if (obj is ObjetoTexto)
                {
                    ObjetoTexto texto = new ObjetoTexto();
                    texto = ClonarObjetoTexto(obj, deslocamentoX, deslocamentoY, testaLimiteDireito, textoColadoAlturaMaiorAlturaSuperior, nrLinhasParteSuperior);
                    this.ListaTelas[TelaAtual].Objetos.Add(texto);
                    
                    this.ListaTelas[TelaAtual].ObjetosSelecionados.Clear();
                    this.ListaTelas[TelaAtual].SelecionaObjeto(texto);
                }
                else
                {
                    // A drawing wider or taller than the panel is skipped and leaves the selection
                    // as it was; text is always pasted.
                    if(((obj.PontoInferior - obj.PontoSuperior) <= this.Altura) && ((obj.PontoDireito - obj.PontoEsquerdo) <= this.Largura))
                    {
                        ObjetoDesenho desenho = new ObjetoDesenho();
                        desenho = ClonarObjetoDesenho(obj, deslocamentoX, deslocamentoY);
                        this.ListaTelas[TelaAtual].Objetos.Add(desenho);

                    this.ListaTelas[TelaAtual].ObjetosSelecionados.Clear();
                    this.ListaTelas[TelaAtual].SelecionaObjeto(desenho);
                    }
                }
            }
            this.DesenhaObjetosTelaAtual();
        }
        
        /// <summary>
        /// Builds a new text object with a fresh id, the source's spacing, font and text, and a
        /// position shifted by the offsets. The caller must pass an ObjetoTexto, because the casts
        /// below expect one. When testaLimiteDireito is set, the object is pulled left so that its
        /// right edge does not pass Largura.
        /// </summary>
        private ObjetoTexto ClonarObjetoTexto(ObjetoBase objeto, int deslocamentoX, int deslocamentoY, bool testaLimiteDireito, bool textoColadoAlturaMaiorAlturaSuperior, int nrLinhasParteSuperior)
        {
            ObjetoTexto texto = new ObjetoTexto();

            texto.IdObjeto = this.ListaTelas[this.TelaAtual].CalculaNovoId();

            if (testaLimiteDireito)
            {
                // Right edge after the shift. Example with Largura 96, source left 10, right 30
                // and offset 80: 10 + 80 + 20 = 110, which is past the edge, so the left becomes
                // 90 - (110 - 96) = 76 and the right edge sits at 96.
                int pontoDireitoAjustado = objeto.PontoEsquerdo + deslocamentoX + (objeto.PontoDireito - objeto.PontoEsquerdo);
                int deslocamentoXAjustado;

                if (pontoDireitoAjustado <= this.Largura)
                {
                    deslocamentoXAjustado = objeto.PontoEsquerdo + deslocamentoX;
                }
                else
                {
                    deslocamentoXAjustado = objeto.PontoEsquerdo + deslocamentoX - (pontoDireitoAjustado - this.Largura);
                }
                texto.PontoEsquerdo = deslocamentoXAjustado;
            }
            else
            {
                texto.PontoEsquerdo = objeto.PontoEsquerdo + deslocamentoX;
            }

            // Both flags must be true. The top then gets a negative value, with the text placed
            // above row 0 so that only its last nrLinhasParteSuperior rows start at the top.
            // Example: height 20 - 4 = 16 with nrLinhasParteSuperior 8 gives PontoSuperior -8. The
            // Y offset is ignored in that case.
            if (testaLimiteDireito & textoColadoAlturaMaiorAlturaSuperior)
            {
                texto.PontoSuperior = (objeto.PontoInferior - objeto.PontoSuperior - nrLinhasParteSuperior)*-1;
            }
            else
            {
                texto.PontoSuperior = objeto.PontoSuperior + deslocamentoY;
            }

            texto.EspacamentoHorizontal = (objeto as ObjetoTexto).EspacamentoHorizontal;
            texto.EspacamentoVertical = (objeto as ObjetoTexto).EspacamentoVertical;
            texto.Fonte = (objeto as ObjetoTexto).Fonte;
            // The text goes in through SetaTexto and is not assigned directly, so the object's own
            // setup for new text runs on the clone.
            texto.SetaTexto((objeto as ObjetoTexto).Texto);
            return texto;
        }

        /// <summary>
        /// Clones a drawing object into the current screen with a new id. The shifted box is
        /// clamped so its right edge stays within Largura and its bottom within Altura, and the
        /// clone keeps the source's width and height. The source must be an ObjetoDesenho.
        /// </summary>
        private ObjetoDesenho ClonarObjetoDesenho(ObjetoBase objeto, int deslocamentoX, int deslocamentoY)
        {
            ObjetoDesenho desenho = new ObjetoDesenho();
            // Sets the panel size first; the call after the clamping replaces it with the source
            // matrix's size.
            desenho.SetaDimensaoMatrizDesenho(this.Altura, this.Largura);

            // atribui id do objeto
            desenho.IdObjeto = this.ListaTelas[this.TelaAtual].CalculaNovoId();

            int pontoDireitoAjustado = objeto.PontoEsquerdo + deslocamentoX + (objeto.PontoDireito - objeto.PontoEsquerdo);
            int deslocamentoXAjustado;
            
            if( pontoDireitoAjustado <= this.Largura)
            {
                deslocamentoXAjustado = objeto.PontoEsquerdo + deslocamentoX;
            }
            else
            {
                deslocamentoXAjustado = objeto.PontoEsquerdo + deslocamentoX - (pontoDireitoAjustado - this.Largura);
            }
            desenho.PontoEsquerdo = deslocamentoXAjustado;
            desenho.PontoDireito = desenho.PontoEsquerdo + (objeto.PontoDireito - objeto.PontoEsquerdo);

            // Same clamping as the horizontal case. Example with Altura 16, source top 2, bottom
            // 10 and offset 12: 2 + 12 + 8 = 22, so the top becomes 14 - 6 = 8 and the bottom 16.
            int pontoInferiorAjustado = objeto.PontoSuperior + deslocamentoY + (objeto.PontoInferior - objeto.PontoSuperior);
            int deslocamentoYAjustado;
            if (pontoInferiorAjustado <= this.Altura)
            {
                deslocamentoYAjustado = objeto.PontoSuperior + deslocamentoY;
            }
            else
            {
                deslocamentoYAjustado = objeto.PontoSuperior + deslocamentoY - (pontoInferiorAjustado - this.Altura);
            }
            desenho.PontoSuperior = deslocamentoYAjustado;
            desenho.PontoInferior = desenho.PontoSuperior + (objeto.PontoInferior - objeto.PontoSuperior);

            desenho.SetaDimensaoMatrizDesenho(
                (objeto as ObjetoDesenho).PontosDesenho.GetLength(0),
                (objeto as ObjetoDesenho).PontosDesenho.GetLength(1)
                );
            // If the source matrix has fewer rows than the panel, it is copied into a matrix with
            // Altura rows, where the extra rows are 0. That padded matrix is then assigned back to
            // the source object, which changes the source as well as the clone.
            if ((objeto as ObjetoDesenho).PontosDesenho.GetLength(0) < this.Altura)
            {
                int[,] pontos = new int[this.Altura, (objeto as ObjetoDesenho).PontosDesenho.GetLength(1)];
                for (int i = 0; i < (objeto as ObjetoDesenho).PontosDesenho.GetLength(0); i++)
                {
                    for (int j = 0; j < (objeto as ObjetoDesenho).PontosDesenho.GetLength(1); j++)
                    {
                        pontos[i, j] = (objeto as ObjetoDesenho).PontosDesenho[i, j];
                    }
                }
                (objeto as ObjetoDesenho).PontosDesenho = pontos;
            }

            // Passes the source's original bounds, not the clamped ones;
            // AjustaPosicaoPontosDesenho receives the source matrix with those bounds.
            desenho.AjustaPosicaoPontosDesenho((objeto as ObjetoDesenho).PontosDesenho, objeto.PontoEsquerdo, objeto.PontoSuperior, objeto.PontoDireito, objeto.PontoInferior);
            return desenho;
        }

        /// <summary>
        /// Returns the copied object with the smallest PontoEsquerdo. On a tie the first one in the
        /// list wins, because the comparison is strict. It returns null if the list is empty or if
        /// every left point is 9999 or more.
        /// </summary>
        private static ObjetoBase PrimeiroObjetoCopiadoHorizontal()
        {
            int valorEsquerda = 9999;
            ObjetoBase objetoEsquerda = null;

            foreach (ObjetoBase obj in Gerenciador.ObjetosCopiados)
            {
                if (obj.PontoEsquerdo < valorEsquerda)
                {
                    valorEsquerda = obj.PontoEsquerdo;
                    objetoEsquerda = obj;
                }
            }
            return objetoEsquerda;
        }

        /// <summary>
        /// The only query here that checks for the -1 index; it returns 0 before any screen exists.
        /// </summary>
        public int QuantidadeObjetosSelecionados()
        {
            if (this.TelaAtual >= 0)
            {
                return ListaTelas[TelaAtual].ObjetosSelecionados.Count;
            }
            else
            {
                return 0;
            }
        }

        //Muda a fonte que esta sendo usada na tela atual
        public void CarregaFonteSelecionada(int altura, int largura, string sufixoFonte)
        {
            ListaTelas[TelaAtual].CarregarFonte(altura, largura, sufixoFonte);
        }

        //Muda o tipo da fonte de um objeto texto selecionado
        public void MudaFonteObjetoSelecionado()
        {
            ListaTelas[TelaAtual].MudaFonteObjetoSelecionado();
        }

        /// <summary>
        /// Takes an undo snapshot and then moves the selection, passing the panel's prefix width
        /// and Largura so the screen can keep objects within limits.
        /// </summary>
        public void MoveObjeto(ObjetoAgrupador.Acao acao, int X, int Y, bool testaLimite, int linhaLimite, bool pertenceParteSuperior)
        {
            ListaTelas[TelaAtual].ComandosEdicao.IncluiObjetoPilhaDesfazer(this.ListaTelas[TelaAtual].Objetos);
            ListaTelas[TelaAtual].MoveObjeto(acao, X, Y, TamanhoPrefixo, testaLimite, Largura, linhaLimite, pertenceParteSuperior);
        }

        public void ExcluirObjeto()
        {
            ListaTelas[TelaAtual].ExcluirObjetosSelecionados();
        }

        /// <summary>
        /// Takes a list index, not a screen Numero. It removes from the screen's object list each
        /// object that RetornaObjetosPrefixo reports for the current prefix width.
        /// </summary>
        private void ExcluirObjetosPrefixo(int tela)
        {
            foreach (ObjetoBase objeto in ListaTelas[tela].RetornaObjetosPrefixo(TamanhoPrefixo))
            {
                ListaTelas[tela].Objetos.Remove(objeto);
            }
        }

        /// <summary>
        /// Expects at least one selected object; the last one in the selection list is returned.
        /// </summary>
        public ObjetoBase RetornaUltimoObjetoSelecionado()
        {
            return (ListaTelas[TelaAtual].ObjetosSelecionados[ListaTelas[TelaAtual].ObjetosSelecionados.Count - 1]);
        }

        public ObjetoAgrupador RetornaObjetosSelecionados()
        {
            return (ListaTelas[TelaAtual].ObjetosSelecionados);
        }

        //Retorna a posicao X e Y de onde o cursor deve ficar quando recusar a mensagem ou sair do modo de edição
        public Point RetornaPosicaoCursor()
        {
            // Only a text object gives a cursor position; for a drawing, or any other
            // last-selected object, the cursor goes to (0,0).
            if (ListaTelas[TelaAtual].ObjetosSelecionados[ListaTelas[TelaAtual].ObjetosSelecionados.Count - 1] is ObjetoTexto)
            {
                return ((ListaTelas[TelaAtual].ObjetosSelecionados[ListaTelas[TelaAtual].ObjetosSelecionados.Count - 1] as ObjetoTexto).CalculaPosicaoCursor());
            }
            else
            {
                return new Point(0,0);
            }
        }

        public int RetornaNumeroTelaAtual()
        {
            return (ListaTelas[TelaAtual].Numero);
        }

        public Tela RetornaTelaAtual()
        {
            return ListaTelas[TelaAtual];
        }

        public Tela RetornaTela(int tela)
        {
            return ListaTelas[tela];
        }
        
        public void LimpaObjetosTelaAtual()
        {
            ListaTelas[TelaAtual].LimparObjetosTela();
        }

        /// <summary>
        /// Returns the screen's matrix object itself, not a copy made here, so changes made by the
        /// caller show on the screen.
        /// </summary>
        public int[,] RetornaPontosTelaAtual()
        {
            return ListaTelas[TelaAtual].PontosPainel;
        }

        public int[,] RetornaPontosTela(int tela)
        {
            return ListaTelas[tela].PontosPainel;
        }

        public void DesenhaObjetosTelaAtual()
        {
            ListaTelas[TelaAtual].DesenhaObjetos();
        }

        public Fonte RetornaFonteSelecionada()
        {
            return this.ListaTelas[TelaAtual].FonteSelecionada;
        }

        /// <summary>
        /// Counts the screens whose Modo is "Ida" when modo is "Ida". Any other value of modo,
        /// including an unknown one, counts the "Volta" screens. Screens with a null Modo are never
        /// counted, and the comparison is case-sensitive.
        /// </summary>
        public int RetornaNumeroTelasModo(string modo)
        {
            int cont = 0;
            foreach (Tela tela in this.ListaTelas)
            {
                if (tela.Modo != null)
                {
                    if (modo.Equals("Ida"))
                    {
                        if (tela.Modo.Equals("Ida"))
                        {
                            cont++;
                        }
                    }
                    else
                    {
                        if (tela.Modo.Equals("Volta"))
                        {
                            cont++;
                        }
                    }
                }
            }

            return cont;
        }
        
        /// <summary>
        /// Snapshots for undo only when the call draws (str is "desenho" or "desenhoForma") with a
        /// real shape type. Other strings go to the screen without a snapshot, and the screen
        /// returns the point.
        /// </summary>
        public Point Digitar(string str, int X1, int Y1, int X2, int Y2, bool selecaoMultipla, ObjetoDesenho.Tipo tipoDesenho)
        {
            if (str.Equals("desenho") || str.Equals("desenhoForma"))
            {
                if (tipoDesenho != ObjetoDesenho.Tipo.Nenhum)
                {
                    ListaTelas[TelaAtual].ComandosEdicao.IncluiObjetoPilhaDesfazer(this.ListaTelas[TelaAtual].Objetos);
                }
            }

            return ListaTelas[TelaAtual].Digitar(str, X1, Y1, X2, Y2, selecaoMultipla, tipoDesenho);
        }
        
        /// <summary>
        /// Each typed character pushes its own undo snapshot, so undo goes back one character at a
        /// time.
        /// </summary>
        public void Digitar(char chr, int X, int Y, string caracterEspecial)
        {
            ListaTelas[TelaAtual].ComandosEdicao.IncluiObjetoPilhaDesfazer(this.ListaTelas[TelaAtual].Objetos);
            ListaTelas[TelaAtual].Digitar(chr, X, Y, caracterEspecial, TamanhoPrefixo,CopiarPrefixo);
        }

        /// <summary>
        /// Maps the index used by the caller to an animation type; 0 to 31 follow the order of the
        /// cases below. Any other value leaves the current screen's animation unchanged.
        /// </summary>
        public void SetaAnimacaoTelaAtual(int animacao)
        {
            switch (animacao)
            {
                case 0: { ListaTelas[this.TelaAtual].TipoAnimacao = AnimacaoBase.Animacoes.TransicaoNormal; break; }
                case 1: { ListaTelas[this.TelaAtual].TipoAnimacao = AnimacaoBase.Animacoes.DeslizarParaCima; break; }
                case 2: { ListaTelas[this.TelaAtual].TipoAnimacao = AnimacaoBase.Animacoes.DeslizarParaBaixo; break; }
                case 3: { ListaTelas[this.TelaAtual].TipoAnimacao = AnimacaoBase.Animacoes.DeslizarParaEsquerda; break; }
                case 4: { ListaTelas[this.TelaAtual].TipoAnimacao = AnimacaoBase.Animacoes.DeslizarParaDireita; break; }
                case 5: { ListaTelas[this.TelaAtual].TipoAnimacao = AnimacaoBase.Animacoes.EmpurrarParaCima; break; }
                case 6: { ListaTelas[this.TelaAtual].TipoAnimacao = AnimacaoBase.Animacoes.EmpurrarParaBaixo; break; }
                case 7: { ListaTelas[this.TelaAtual].TipoAnimacao = AnimacaoBase.Animacoes.EmpurrarParaEsquerda; break; }
                case 8: { ListaTelas[this.TelaAtual].TipoAnimacao = AnimacaoBase.Animacoes.EmpurrarParaDireita; break; }
                case 9: { ListaTelas[this.TelaAtual].TipoAnimacao = AnimacaoBase.Animacoes.Revelar; break; }
                case 10: { ListaTelas[this.TelaAtual].TipoAnimacao = AnimacaoBase.Animacoes.RevelarInvertido; break; }
                case 11: { ListaTelas[this.TelaAtual].TipoAnimacao = AnimacaoBase.Animacoes.Dissolver; break; }
                case 12: { ListaTelas[this.TelaAtual].TipoAnimacao = AnimacaoBase.Animacoes.DissolverInvertido; break; }
                case 13: { ListaTelas[this.TelaAtual].TipoAnimacao = AnimacaoBase.Animacoes.Sobrepor; break; }
                case 14: { ListaTelas[this.TelaAtual].TipoAnimacao = AnimacaoBase.Animacoes.Quicar; break; }
                case 15: { ListaTelas[this.TelaAtual].TipoAnimacao = AnimacaoBase.Animacoes.Scroll; break; }
                case 16: { ListaTelas[this.TelaAtual].TipoAnimacao = AnimacaoBase.Animacoes.Scroll2Linhas; break; }
                case 17: { ListaTelas[this.TelaAtual].TipoAnimacao = AnimacaoBase.Animacoes.Efeito1; break; }
                case 18: { ListaTelas[this.TelaAtual].TipoAnimacao = AnimacaoBase.Animacoes.Efeito2; break; }
                case 19: { ListaTelas[this.TelaAtual].TipoAnimacao = AnimacaoBase.Animacoes.Efeito3; break; }
                case 20: { ListaTelas[this.TelaAtual].TipoAnimacao = AnimacaoBase.Animacoes.Efeito4; break; }
                case 21: { ListaTelas[this.TelaAtual].TipoAnimacao = AnimacaoBase.Animacoes.Efeito5; break; }
                case 22: { ListaTelas[this.TelaAtual].TipoAnimacao = AnimacaoBase.Animacoes.Efeito6; break; }
                case 23: { ListaTelas[this.TelaAtual].TipoAnimacao = AnimacaoBase.Animacoes.Efeito7; break; }
                case 24: { ListaTelas[this.TelaAtual].TipoAnimacao = AnimacaoBase.Animacoes.Efeito8; break; }
                case 25: { ListaTelas[this.TelaAtual].TipoAnimacao = AnimacaoBase.Animacoes.Efeito9; break; }
                case 26: { ListaTelas[this.TelaAtual].TipoAnimacao = AnimacaoBase.Animacoes.Efeito10; break; }
                case 27: { ListaTelas[this.TelaAtual].TipoAnimacao = AnimacaoBase.Animacoes.Efeito11; break; }
                case 28: { ListaTelas[this.TelaAtual].TipoAnimacao = AnimacaoBase.Animacoes.Efeito12; break; }
                case 29: { ListaTelas[this.TelaAtual].TipoAnimacao = AnimacaoBase.Animacoes.Efeito13; break; }
                case 30: { ListaTelas[this.TelaAtual].TipoAnimacao = AnimacaoBase.Animacoes.Efeito14; break; }
                case 31: { ListaTelas[this.TelaAtual].TipoAnimacao = AnimacaoBase.Animacoes.Efeito15; break; }
            }
        }

        /// <summary>
        /// 0 is slow, 1 medium and 2 fast; any other value keeps the current speed.
        /// </summary>
        public void SetaVelocidadeAnimacaoTelaAtual(int velocidade)
        {
            if (velocidade == 0)
            {
                ListaTelas[TelaAtual].VelocidadeAnimacao = AnimacaoBase.VelocidadeAnimacao.Lenta;
            }
            if (velocidade == 1)
            {
                ListaTelas[TelaAtual].VelocidadeAnimacao = AnimacaoBase.VelocidadeAnimacao.Media;
            }
            if (velocidade == 2)
            {
                ListaTelas[TelaAtual].VelocidadeAnimacao = AnimacaoBase.VelocidadeAnimacao.Rapida;
            }
        }

        public void SetaScrollTelaAtual(int tamanhoScroll)
        {
            ListaTelas[TelaAtual].TamanhoScroll = tamanhoScroll;
        }

        /// <summary>
        /// Kept as the given string; it is not parsed or checked here.
        /// </summary>
        public void SetaTempoPermanenciaTelaAtual(string tempo)
        {
            ListaTelas[TelaAtual].TempoPermanenciaTela = tempo;
        }

        public void SetaModoTelaAtual(string modo)
        {
            ListaTelas[TelaAtual].Modo = modo;
        }

        /// <summary>
        /// Builds the animation object for one pair of frames, runs it and appends its frames to
        /// listaRetorno. The list passed in is the same one returned, so callers can ignore the
        /// return value. The animacao argument is always replaced and its incoming value is not
        /// used.
        /// </summary>
        private List<int[,]> ExecutaAnimacao(int tela, AnimacaoBase animacao, AnimacaoBase.Animacoes tipoAnimacao, int[,] origem, int[,] destino, List<int[,]> listaRetorno, int[,] painelOriginal, bool fgPrefixo)
        {
            animacao = CarregaAnimacao(tela, tipoAnimacao, origem, destino);
            animacao.TipoAnimacao = tipoAnimacao;
            animacao.PainelOriginal = painelOriginal;
            // The prefix columns stay fixed only when both the panel flag and the screen flag are
            // true; otherwise 0 columns are held and the whole width animates.
            animacao.NrPrefixo = (FgPrefixoEstatico & fgPrefixo)? TamanhoPrefixo : 0;

            animacao.Executar();

            if (animacao.Quadros.Count > 0)
            {
                foreach (int[,] quadroAnimacao in animacao.Quadros)
                {
                    listaRetorno.Add(quadroAnimacao);
                }
            }
            return listaRetorno;
        }

        /// <summary>
        /// Produces every frame for the change from screen index tela to proximaTela. A screen that
        /// scrolls (TamanhoScroll above 0, or a Scroll or Scroll2Linhas animation) gives a list of
        /// pages; any other screen gives its single matrix. Which of the four branches below runs
        /// depends on whether each side has one frame or several.
        /// </summary>
        public List<int[,]> BuscaQuadrosAnimacao(int tela, int proximaTela)
        {
            List<int[,]> qPontosRetorno = new List<int[,]>();
            List<int[,]> qPontosTelaAtual = new List<int[,]>();
            List<int[,]> qPontosProximaTela = new List<int[,]>();

            AnimacaoBase animacao = null;

            if (ListaTelas[tela].TamanhoScroll > 0 || ListaTelas[tela].TipoAnimacao == AnimacaoBase.Animacoes.Scroll || ListaTelas[tela].TipoAnimacao == AnimacaoBase.Animacoes.Scroll2Linhas)
            {                
                qPontosTelaAtual.AddRange(ListaTelas[tela].ObterListaTelasScroll(Largura, FgPrefixoEstatico, TamanhoPrefixo));
            }
            else
            {
                qPontosTelaAtual.Add(ListaTelas[tela].PontosPainel);
            }
            
            if (ListaTelas[proximaTela].TamanhoScroll > 0 || ListaTelas[proximaTela].TipoAnimacao == AnimacaoBase.Animacoes.Scroll || ListaTelas[proximaTela].TipoAnimacao == AnimacaoBase.Animacoes.Scroll2Linhas)                
            {
                // A blank Altura x Largura frame goes first, so the next screen's scroll starts
                // from an empty panel.
                qPontosProximaTela.Add(new int[this.Altura, this.Largura]);
                qPontosProximaTela.AddRange(ListaTelas[proximaTela].ObterListaTelasScroll(this.Largura, FgPrefixoEstatico, TamanhoPrefixo));
            }
            else
            {
                qPontosProximaTela.Add(ListaTelas[proximaTela].PontosPainel);
            }

            // Both plain: one animation of the next screen's type from this screen to the next.
            if (qPontosTelaAtual.Count == 1 && qPontosProximaTela.Count == 1)
            {
                ExecutaAnimacao(tela, animacao, ListaTelas[proximaTela].TipoAnimacao, qPontosTelaAtual[0], qPontosProximaTela[0], qPontosRetorno, ListaTelas[tela].PontosPainel, ListaTelas[proximaTela].FgPrefixo);
            }

            // Only the current screen scrolls: a plain transition from its last page into the next
            // screen, whatever type the next screen has.
            if (qPontosTelaAtual.Count > 1 && qPontosProximaTela.Count == 1)
            {
                ExecutaAnimacao(tela, animacao, AnimacaoBase.Animacoes.TransicaoNormal, qPontosTelaAtual[qPontosTelaAtual.Count - 1], qPontosProximaTela[0], qPontosRetorno, ListaTelas[tela].PontosPainel, ListaTelas[proximaTela].FgPrefixo);
            }

            // Only the next screen scrolls: each consecutive pair of its pages is animated.
            // Example: 3 pages plus the blank frame make 4 entries, which give 3 animations (blank
            // to page 1, 1 to 2, 2 to 3).
            if (qPontosTelaAtual.Count == 1 && qPontosProximaTela.Count > 1)
            {
                for (int i = 0; i < qPontosProximaTela.Count - 1; i++)
                {
                    ExecutaAnimacao(tela, animacao, ListaTelas[proximaTela].TipoAnimacao, qPontosProximaTela[i], qPontosProximaTela[i + 1], qPontosRetorno, ListaTelas[proximaTela].PontosPainel, ListaTelas[proximaTela].FgPrefixo);
                }
            }

            // Both scroll: only the next screen's pages are used, as in the case above; the
            // current screen's pages are not animated.
            if (qPontosTelaAtual.Count > 1 && qPontosProximaTela.Count > 1)
            {
                for (int i = 0; i < qPontosProximaTela.Count - 1; i++)
                {
                    qPontosRetorno = ExecutaAnimacao(tela, animacao, ListaTelas[proximaTela].TipoAnimacao, qPontosProximaTela[i], qPontosProximaTela[i + 1], qPontosRetorno, ListaTelas[proximaTela].PontosPainel, ListaTelas[proximaTela].FgPrefixo);
                }
            }

            return qPontosRetorno;
            
        }

        /// <summary>
        /// Copies the prefix objects of the first screen (list index 0) into every other screen,
        /// replacing whatever prefix they had. It does nothing with fewer than two screens. Only
        /// the first screen gets an undo snapshot.
        /// </summary>
        public void CopiarPrefixoParaTodasTelas()
        {
            if (ListaTelas.Count > 1)
            {
                ObjetoAgrupador prefixo = new ObjetoAgrupador();

                ListaTelas[0].ComandosEdicao.IncluiObjetoPilhaDesfazer(this.ListaTelas[0].Objetos);

                //Pega o prefixo da tela um
                if (ListaTelas.Count > 0)
                {
                    prefixo = ListaTelas[0].RetornaObjetosPrefixo(this.TamanhoPrefixo);
                }

                foreach (Tela tela in ListaTelas)
                {
                    // Screens are matched by Numero, and Numero - 1 is used as their list index,
                    // so the numbers must match the list positions (see AjustaNumerosTelas).
                    if (tela.Numero != 1)
                    {
                        //Exclui os prefixos das demais telas
                        ExcluirObjetosPrefixo(tela.Numero - 1);

                        //Adiciona os objetos na tela
                        foreach (ObjetoBase objeto in prefixo)
                        {
                            if (objeto is ObjetoTexto)
                            {
                                ObjetoTexto texto = new ObjetoTexto();
                                // Zero offsets and no clamping flags, so each prefix object keeps
                                // its position; the cloned ids come from the current screen's
                                // CalculaNovoId, not from the target screen.
                                texto = ClonarObjetoTexto(objeto, 0, 0, false, false, 0);
                                tela.Objetos.Add(texto);
                            }
                            else
                            {
                                ObjetoDesenho desenho = new ObjetoDesenho();
                                desenho = ClonarObjetoDesenho(objeto, 0, 0);
                                tela.Objetos.Add(desenho);
                            }
                        }

                        // Redraws the current screen on each pass, not the screen that was just
                        // changed.
                        this.DesenhaObjetosTelaAtual();
                    }
                }                
            }
        }

        /// <summary>
        /// While PrimeiraAcao is set, undo does not touch the objects; the screen is redrawn either
        /// way.
        /// </summary>
        public void Desfazer()
        {
            if (!ListaTelas[TelaAtual].ComandosEdicao.PrimeiraAcao)
            {
                ListaTelas[TelaAtual].Objetos = ListaTelas[TelaAtual].ComandosEdicao.Desfazer(this.ListaTelas[TelaAtual].Objetos);
            }

            DesenhaObjetosTelaAtual();
        }

        public void SetarPrimeiraAcao(bool valor)
        {
            ListaTelas[TelaAtual].ComandosEdicao.PrimeiraAcao = valor;
        }

        /// <summary>
        /// Renumbers the screens 1..n in list order so that Numero equals index + 1. This is needed
        /// after screens are removed or reordered, because ExcluirObjetosPrefixo is called with
        /// Numero - 1 and NovaTela numbers new screens as Count + 1.
        /// </summary>
        public void AjustaNumerosTelas()
        {
            int cont = 1;
            foreach (Tela tela in this.ListaTelas)
            {
                tela.Numero = cont;
                cont++;
            }
        }

        /// <summary>
        /// Pushes the current objects onto the undo stack before the redo replaces them, so the
        /// redo itself can be undone. Like Desfazer, it is blocked while PrimeiraAcao is set.
        /// </summary>
        public void Refazer()
        {
            if (!ListaTelas[TelaAtual].ComandosEdicao.PrimeiraAcao)
            {
                ListaTelas[TelaAtual].ComandosEdicao.IncluiObjetoPilhaDesfazer(this.ListaTelas[TelaAtual].Objetos);
                ListaTelas[TelaAtual].Objetos = ListaTelas[TelaAtual].ComandosEdicao.Refazer();
            }

            DesenhaObjetosTelaAtual();
        }

        /// <summary>
        /// Creates the animation class for a type and gives it both frames. Efeito1 to Efeito15 and
        /// TransicaoNormal all use TransicaoNormal, and both scroll types use a push to the left,
        /// so each scroll page slides in from the right.
        /// </summary>
        private static AnimacaoBase CarregaAnimacao(int tela, AnimacaoBase.Animacoes animacao, int[,] origem, int[,] destino)
        {
            AnimacaoBase qAnimacao = null;

            switch (animacao)
            {
                case AnimacaoBase.Animacoes.TransicaoNormal:
                case AnimacaoBase.Animacoes.Efeito1:
                case AnimacaoBase.Animacoes.Efeito2:
                case AnimacaoBase.Animacoes.Efeito3:
                case AnimacaoBase.Animacoes.Efeito4:
                case AnimacaoBase.Animacoes.Efeito5:
                case AnimacaoBase.Animacoes.Efeito6:
                case AnimacaoBase.Animacoes.Efeito7:
                case AnimacaoBase.Animacoes.Efeito8:
                case AnimacaoBase.Animacoes.Efeito9:
                case AnimacaoBase.Animacoes.Efeito10:
                case AnimacaoBase.Animacoes.Efeito11:
                case AnimacaoBase.Animacoes.Efeito12:
                case AnimacaoBase.Animacoes.Efeito13:
                case AnimacaoBase.Animacoes.Efeito14:
                case AnimacaoBase.Animacoes.Efeito15:
                    qAnimacao = new TransicaoNormal(); break;
                case AnimacaoBase.Animacoes.DeslizarParaCima: qAnimacao = new AnimacaoDeslizarVertical(AnimacaoBase.Direcao.ParaCima); break;
                case AnimacaoBase.Animacoes.DeslizarParaBaixo: qAnimacao = new AnimacaoDeslizarVertical(AnimacaoBase.Direcao.ParaBaixo); break;
                case AnimacaoBase.Animacoes.DeslizarParaEsquerda: qAnimacao = new AnimacaoDeslizarHorizontal(AnimacaoBase.Direcao.ParaEsquerda); break;
                case AnimacaoBase.Animacoes.DeslizarParaDireita: qAnimacao = new AnimacaoDeslizarHorizontal(AnimacaoBase.Direcao.ParaDireita); break;
                case AnimacaoBase.Animacoes.EmpurrarParaCima: qAnimacao = new AnimacaoEmpurrarVertical(AnimacaoBase.Direcao.ParaCima); break;
                case AnimacaoBase.Animacoes.EmpurrarParaBaixo: qAnimacao = new AnimacaoEmpurrarVertical(AnimacaoBase.Direcao.ParaBaixo); break;
                case AnimacaoBase.Animacoes.EmpurrarParaEsquerda: qAnimacao = new AnimacaoEmpurrarHorizontal(AnimacaoBase.Direcao.ParaEsquerda); break;
                case AnimacaoBase.Animacoes.EmpurrarParaDireita: qAnimacao = new AnimacaoEmpurrarHorizontal(AnimacaoBase.Direcao.ParaDireita); break;
                case AnimacaoBase.Animacoes.Revelar: qAnimacao = new AnimacaoRevelar(false); break;
                case AnimacaoBase.Animacoes.RevelarInvertido: qAnimacao = new AnimacaoRevelar(true); break;
                case AnimacaoBase.Animacoes.Dissolver: qAnimacao = new AnimacaoDissolver(false); break;
                case AnimacaoBase.Animacoes.DissolverInvertido: qAnimacao = new AnimacaoDissolver(true); break;
                case AnimacaoBase.Animacoes.Sobrepor: qAnimacao = new AnimacaoSobreposicao(); break;
                case AnimacaoBase.Animacoes.Quicar: qAnimacao = new AnimacaoQuicar(); break;
                case AnimacaoBase.Animacoes.Scroll:
                case AnimacaoBase.Animacoes.Scroll2Linhas:
                    qAnimacao = new AnimacaoEmpurrarHorizontal(AnimacaoBase.Direcao.ParaEsquerda); break;
            }
            qAnimacao.Origem = origem;
            qAnimacao.Destino = destino;
            return qAnimacao;
        }

        public void SetaModoInvertidoTelaAtual(bool invertido)
        {
            this.ListaTelas[TelaAtual].ModoInvertido = invertido;
        }

        public void SetaModoPrefixoInvertidoTelaAtual(bool prefixoInvertido)
        {
            this.ListaTelas[TelaAtual].ModoPrefixoInvertido = prefixoInvertido;
        }

        /// <summary>
        /// Returns the right edge of the object chosen by UltimoObjetoSelecionadoHorizontal on the
        /// current screen, or 0 when the screen has no objects or that method returns null.
        /// </summary>
        public int RetornaPontoDireitoUltimoObjeto()
        {
            int ultimoDireito = 0;
            if (ListaTelas[TelaAtual].Objetos.Count > 0)
            {
                if (ListaTelas[TelaAtual].Objetos.UltimoObjetoSelecionadoHorizontal() != null)
                {
                    ultimoDireito = ListaTelas[TelaAtual].Objetos.UltimoObjetoSelecionadoHorizontal().PontoDireito;
                }
            }
            else
            {
                ultimoDireito = 0;
            }

            return ultimoDireito;
        }
    }
}
