using System;
using System.Collections.Generic;
using DradaDor.Mensagem.Painel.Animacao;
using DradaDor.Mensagem.Painel.Desenho;
using DradaDor.Mensagem.Painel.Objeto;
using System.Drawing;

namespace DradaDor.Mensagem.Painel
{
    public class TelaLista : List<Tela>
    {
        public TelaLista()
        {
        }

        public TelaLista(int capacity)
            : base(capacity)
        {
        }

        public TelaLista(IEnumerable<Tela> collection)
            : base(collection)
        {
        }
    }

    public class Tela
    {
        #region Propriedades

        public int Numero { get; set; }
        public string Identificador { get; set; }
        public Fonte FonteSelecionada { get; set; }
        public int[,] PontosPainel { get; set; }
        public ObjetoAgrupador Objetos { get; set; }
        private readonly List<int> listaIds = new List<int>(); // é usado para adicionar novos objetos, isso evita de um novo objeto possuir o mesmo id de outro excluido
        private Point PosicaoUltimoClick;
        public ObjetoAgrupador ObjetosSelecionados { get; set; }
        public Animacao.AnimacaoBase.Animacoes TipoAnimacao { get; set; }
        public Animacao.AnimacaoBase.VelocidadeAnimacao VelocidadeAnimacao { get; set; }
        private readonly ComandosEdicao _comandosEdicao;

        public ComandosEdicao ComandosEdicao {
			get { return _comandosEdicao; }
		}
        private int _tamanhoScroll;
        public int TamanhoScroll
        {
            get { return _tamanhoScroll; }
            set { _tamanhoScroll = value; }
        }
		public string TempoPermanenciaTela { get; set; }
        public string Modo { get; set; }
        public bool ModoInvertido { get; set; }
        bool _modoPrefixoInvertido;
		/// <summary>
		/// Can only become true while FgPrefixo is already true, so FgPrefixo has to be set before
		/// this property.
		/// </summary>
		public bool ModoPrefixoInvertido {
			get { return _modoPrefixoInvertido; }
			set {
				if (FgPrefixo) {
                    _modoPrefixoInvertido = value;
                } else {
                    _modoPrefixoInvertido = false;
                }
			}
		}
		public bool FgPrefixo { get; set; }
        #endregion

        #region Construtores

		public Tela(int altura, int largura, int alturaFonte, int larguraFonte, string sufixoFonte, int scroll, bool fgPrefixo)
        {
            PontosPainel = new int[altura, largura];
            CarregarFonte(alturaFonte, larguraFonte, sufixoFonte);
            Objetos = new ObjetoAgrupador();
            ObjetosSelecionados = new ObjetoAgrupador();
            _comandosEdicao = new ComandosEdicao();
            _tamanhoScroll = scroll;
			FgPrefixo = fgPrefixo;
        }

        #endregion

        #region Metodos

        /// <summary>
        /// calcula o identificador de um novo objeto a ser adicionado
        /// </summary>
        /// <returns>Identificador que será utilizado para nomear o objeto</returns>
        public int CalculaNovoId()
        {
            // Ids only grow: the next id is always the last one issued plus 1, so an id freed by a
            // deletion is never given out again.
            int retorno = listaIds.Count == 0 ? 1 : listaIds[listaIds.Count - 1] + 1;
            listaIds.Add(retorno);
            return retorno;
        }

        public void CarregarFonte(int altura, int largura, string sufixoFonte)
        {
            Fonte fonte = new Fonte {Altura = altura, Largura = largura, Sufixo = sufixoFonte};
            fonte.CarregarFonte();
            FonteSelecionada = fonte;
        }

        public void Digitar(char chr, int clickX, int clickY, string caracterEspecial, int tamanhoPrefixo, bool copiarPrefixo)
        {
			// The object under the click is selected only when the click position changes. Further
			// keys at the same position keep typing into the current selection.
			if (clickX != PosicaoUltimoClick.X || clickY != PosicaoUltimoClick.Y) {
                PosicaoUltimoClick.X = clickX;
                PosicaoUltimoClick.Y = clickY;

				// insere o texto no objeto selecionado
				ObjetoBase objetoClicado = Objetos.ObterObjeto(clickX, clickY);
				if (objetoClicado != null) {
					SelecionaObjeto(objetoClicado);
				}
			}

            // With no selection, a new text object is created at the last click point and the
            // character goes into it.
            if (ObjetosSelecionados.Count == 0) // se nenhum objeto foi selecionado, cria um novo objeto de texto
            {
                var objetoTexto = new ObjetoTexto
                {
                    IdObjeto = CalculaNovoId(),
                    PontoEsquerdo = PosicaoUltimoClick.X,
                    PontoSuperior = PosicaoUltimoClick.Y,
                    EspacamentoHorizontal = 1,
                    EspacamentoVertical = 2,
                    Fonte = FonteSelecionada
                };

                Objetos.Add(objetoTexto);
                SelecionaObjeto(objetoTexto);

                // Prefix rules apply only when the screen has a prefix; otherwise a size of 0
                // turns validation off.
                if (ValidaDigitacao(FgPrefixo ? tamanhoPrefixo : 0, objetoTexto, chr, FgPrefixo ? copiarPrefixo : false)) {
                    objetoTexto.Digitar(chr, caracterEspecial);
                }
            }
            else if (ObjetosSelecionados.Count == 1 && ObjetosSelecionados[0] is ObjetoTexto) {
                if (ValidaDigitacao(FgPrefixo ? tamanhoPrefixo : 0, ObjetosSelecionados[0], chr, FgPrefixo ? copiarPrefixo : false)) {
					((ObjetosSelecionados[0]) as ObjetoTexto).Digitar(chr, caracterEspecial);
				}
           }

           DesenhaObjetos();
        }


	    /// <summary>
		/// Retorna a posição do cursor após a digitação
		/// </summary>
		/// <returns></returns>
        public Point Digitar(string tecla, int clickX1, int clickY1, int clickX2, int clickY2, bool selecaoMultipla, ObjetoDesenho.Tipo tipoDesenho)
        {
            var objeto = Objetos.ObterObjeto(clickX2, clickY2);

            // A plain click replaces the selection, while a multiple selection adds to it.
            if (!selecaoMultipla)
                ObjetosSelecionados.Clear();
            if (objeto != null) {

                SelecionaObjeto(objeto);

                if (!selecaoMultipla)
                {
                    // For text, the key only moves the cursor, and the returned point is the new
                    // cursor position.
                    if (ObjetosSelecionados[0] is ObjetoTexto)
                    {
                        return ((ObjetosSelecionados[0]) as ObjetoTexto).ReposicionaCursor(tecla);
                    }
                    if (!tecla.Equals("desenhoForma") && !tecla.Equals("cursor")) {
                       // A line keeps its start and end points as clicked, because their direction
                       // matters. Other shapes get their corners normalised to top-left and
                       // bottom-right.
                       if (tipoDesenho == ObjetoDesenho.Tipo.Linha)
                            ((ObjetosSelecionados[0]) as ObjetoDesenho).TratarDesenho(clickX1, clickY1, clickX2, clickY2, tipoDesenho);
                      else
                            ((ObjetosSelecionados[0]) as ObjetoDesenho).TratarDesenho(clickX1 < clickX2 ? clickX1 : clickX2, clickY1 < clickY2 ? clickY1 : clickY2, 
                                                                                      clickX1 > clickX2 ? clickX1 : clickX2, clickY1 > clickY2 ? clickY1 : clickY2, tipoDesenho);                                                                                        
                       DesenhaObjetos();
                    }
                }
            }
            else if (tecla.Equals("selecaoDesenho")) {
                var objetoDesenho = new ObjetoDesenho
                {
                    IdObjeto = CalculaNovoId()
                };

                TrataPosicaoSelecaoDesenho(objetoDesenho, clickX1, clickY1, clickX2, clickY2);

                objetoDesenho.Espessura = 1;
                objetoDesenho.SetaDimensaoMatrizDesenho(PontosPainel.GetLength(0), PontosPainel.GetLength(1));
                Objetos.Add(objetoDesenho);
                ObjetosSelecionados.Add(objetoDesenho);
            }

            return new Point(clickX2, clickY2);
        }

        /// <summary>
        /// Trata posição da seleção do desenho para não extrapolar os limites do painel
        /// </summary>
        /// <param name="desenho">objeto desenho a ter o tamanho da seleção tratada</param>
        /// <param name="X1">x inicial da seleção</param>
        /// <param name="Y1">y inicial da seleção</param>
        /// <param name="X2">x final da seleção</param>
        /// <param name="Y2">y final da seleção</param>
        private void TrataPosicaoSelecaoDesenho(ObjetoDesenho desenho, int X1, int Y1, int X2, int Y2)
        {
            int xEsquerda = (X1 < X2 ? X1 : X2);
            int xDireita = (X1 > X2 ? X1 : X2);
            int ySuperior = (Y1 < Y2 ? Y1 : Y2);
            int yInferior = (Y1 > Y2 ? Y1 : Y2);

            // Clamps to the dot grid. Example: on a 16x96 panel, a drag from (-3, 2) to (120, 20)
            // becomes left 0, top 2, right 95, bottom 15.
            if (xEsquerda < 0) xEsquerda = 0;
            if (xDireita > PontosPainel.GetUpperBound(1))
                xDireita = PontosPainel.GetUpperBound(1);
            if (ySuperior < 0) ySuperior = 0;
            if (yInferior > PontosPainel.GetUpperBound(0))
                yInferior = PontosPainel.GetUpperBound(0);

            desenho.PontoEsquerdo = xEsquerda;
            desenho.PontoSuperior = ySuperior;
            desenho.PontoDireito = xDireita;
            desenho.PontoInferior = yInferior;
        }

        private bool ValidaDigitacao(int prefixo, ObjetoBase objeto, char chr, bool copiarPrefixo) {
        	// A prefix size of 0 means there is nothing to protect, so any key is accepted.
        	if (prefixo == 0) return true;

        	var caracter = FonteSelecionada.BuscaCaracterLista(chr);
			// Backspace is checked even though the font has no glyph for it, so that copied
			// prefixes stay locked.
			if (caracter != null || chr.Equals('\b')) {
				if (objeto.ObjetoPertencePrefixo(ObjetoBase.Referencia.PontoInicial, prefixo)) {
					// When copying the prefix, text inside the prefix can be edited only on screen
					// 1.
					if (copiarPrefixo && Numero > 1) return false;
					// Rejects a character whose width would push the text to the prefix boundary
					// or past it.
					if (caracter != null && (objeto.PontoDireito + caracter.Largura) >= prefixo) return false;
				}
			}
        	return true;
        }

        public void DesenhaObjetos()
        {
            LimparTela();
            Objetos.Desenhar(PontosPainel);
        }

        private void LimparTela()
        {
            for (int i = 0; i <= PontosPainel.GetUpperBound(0); i++)
                for (int j = 0; j <= PontosPainel.GetUpperBound(1); j++)
                    PontosPainel[i, j] = 0;
        }

        public void MoveObjeto(ObjetoAgrupador.Acao acao, int X, int Y, int tamanhoPrefixo, bool testaLimite, int larguraOriginalPainel, int linhaLimite, bool pertenceParteSuperior)
        {
            if (ObjetosSelecionados.Count > 0)
            {
                // Width and height are passed as counts (upper bound + 1), not as last indices.
                ObjetosSelecionados.Mover(acao, X, Y, FgPrefixo ? tamanhoPrefixo : 0, PontosPainel.GetUpperBound(1) + 1, PontosPainel.GetUpperBound(0) + 1, testaLimite, larguraOriginalPainel, linhaLimite, pertenceParteSuperior);
                DesenhaObjetos();
            }
        }

        public void ExcluirObjetosSelecionados()
        {
            if (ObjetosSelecionados.Count > 0)
            {
                foreach (var objeto in ObjetosSelecionados)
                    Objetos.Remove(objeto);
                ObjetosSelecionados.Clear();
            }
            // Redraws even when nothing was selected, so the dots always match Objetos.
            DesenhaObjetos();
        }

        public void LimparObjetosTela()
        {
            Objetos.Clear();
            ObjetosSelecionados.Clear();
			LimparTela();
        }

        public void LimparObjetosNaoPertencemPrefixo(int tamanhoPrefixo) {
			ObjetosSelecionados.Clear();
			var objetosTratados = new ObjetoAgrupador();
			foreach (var objeto in Objetos) {
				// Only objects whose start point lies inside the prefix are kept. Without a prefix
				// the size used is 0.
				if (objeto.ObjetoPertencePrefixo(ObjetoBase.Referencia.PontoInicial, FgPrefixo ? tamanhoPrefixo : 0)) {
					objetosTratados.Add(objeto);
				}
			}
			Objetos = objetosTratados;
			// Only the dots right of the prefix are cleared, and nothing is redrawn, so the prefix
			// dots stay as they were drawn.
			for (int i = 0; i <= PontosPainel.GetUpperBound(0); i++)
				for (int j = FgPrefixo ? tamanhoPrefixo : 0; j <= PontosPainel.GetUpperBound(1); j++)
					PontosPainel[i, j] = 0;
        }

        public void MudaFonteObjetoSelecionado()
        {
            int objIndex = 0;

            foreach (var objeto in ObjetosSelecionados)
            {
                if (objeto is ObjetoTexto)
                {
                    objIndex = Objetos.IndexOf(objeto as ObjetoTexto);
                    if (objIndex >= 0)
                    {
                        (Objetos[objIndex] as ObjetoTexto).Fonte = FonteSelecionada;
                        (objeto as ObjetoTexto).Fonte = FonteSelecionada;
                        DesenhaObjetos();
                    }
                }
            }
        }

        public void RedimensionaMatrizPontos(int altura, int largura) {
            // The new width always includes the scroll area. Because AtribuirXML passes the
            // current width, each of its calls widens the array by TamanhoScroll again.
            largura += TamanhoScroll;
            var pontosAuxiliar = new int[PontosPainel.GetUpperBound(0), PontosPainel.GetUpperBound(1)];
            pontosAuxiliar = (int[,])PontosPainel.Clone();
            PontosPainel = new int[altura, largura];
            for (int i = 0; i <= pontosAuxiliar.GetUpperBound(0); i++) {
                // Dots that fall outside the new size are dropped, and new rows or columns start
                // at 0.
                if (i == altura) break; // caso o tamanho original do painel seja maior que a nova altura, encerra o for
                for (int j = 0; j <= pontosAuxiliar.GetUpperBound(1); j++) {
                    if (j == largura) break; // caso o tamanho original do painel seja maior que a nova largura, encerra o for
                    PontosPainel[i, j] = pontosAuxiliar[i,j];
                }
            }
        }

        public void SelecionaObjeto(ObjetoBase objetoBase)
        {
			// se o objeto selecionado ja estiver na lista de objetos selecionados, retorna
			foreach (var objetoEdit in ObjetosSelecionados) {
				// Any object that is not text is treated as an ObjetoDesenho when comparing.
				if (objetoEdit is ObjetoTexto) {
                    if ((objetoEdit as ObjetoTexto).Equals(objetoBase as ObjetoTexto)) return;    
                }
                else {
                    if ((objetoEdit as ObjetoDesenho).Equals(objetoBase as ObjetoDesenho)) return;    
                }
			}

			// caso contrario, acrescenta ao conjunto de objetos selecionados
			ObjetosSelecionados.Add(objetoBase);
        }

        public ObjetoAgrupador RetornaObjetosPrefixo(int tamanhoPrefixo) {
			var objetosRetorno = new ObjetoAgrupador();
        	foreach (var objeto in Objetos) {
        		if (!FgPrefixo) tamanhoPrefixo = 0; // caso nao existida o prefixo, nao considera o tamanho mesmo que esteja preenchido
				// Here an object counts as prefix when its right edge is at or before the prefix
				// size. The other prefix checks look at the start point instead.
				if (objeto.PontoDireito <= tamanhoPrefixo) {
					objetosRetorno.Add(objeto);
				}
			}
			return objetosRetorno;
        }

        /// <summary>
        /// Número de páginas dividindo a imagem em painéis de acordo com a largura definida no parametro
        /// </summary>
        /// <param name="larguraPainel">Tamanho de cada painel</param>
        /// <returns></returns>
        public List<int[,]> ObterListaTelasScroll(int larguraPainel, bool fgPrefixoEstatico, int tamanhoPrefixo)
        {
            int telaPontosAltura = PontosPainel.GetUpperBound(0) + 1;
            int telaPontosLargura = PontosPainel.GetUpperBound(1) + 1;
            
            var listaRetorno = new List<int[,]>();

            int alturaConta = 0;
            int larguraConta = 0;

            // Page count is width / larguraPainel + 1. Example: 200 columns in 96-wide pages gives
            // 3 pages. 192 columns also gives 3, the last one empty.
            int qtdTelasScroll = (telaPontosLargura / larguraPainel) + 1;
            for (int k = 0; k < qtdTelasScroll; k++) {
                alturaConta = 0;
                larguraConta = 0;

                var matrizRetorno = new int[telaPontosAltura, larguraPainel];

                for (int i = 0; i < telaPontosAltura; i++) {
                    for (int j = larguraPainel * k; j < (larguraPainel * (k + 1)); j++) {
                        // Columns past the screen width stay 0, so the last page is padded with
                        // dark dots.
                        if (j <= PontosPainel.GetUpperBound(1)) {
                            if (!FgPrefixo) tamanhoPrefixo = 0;
                            // With a static prefix, the first tamanhoPrefixo columns of the first
                            // page are left 0. Later pages always copy every column.
                            if (k != 0 || !fgPrefixoEstatico || larguraConta >= tamanhoPrefixo) {
                                matrizRetorno[alturaConta, larguraConta] = PontosPainel[i, j];
                            }
                            larguraConta++;
                        }
                    }
                    alturaConta++;
                    larguraConta = 0;
                }
                listaRetorno.Add(matrizRetorno);
            }

            // adiciona um painel zerado no final, para limpar as letras que estavam na página
            listaRetorno.Add(new int[telaPontosAltura, larguraPainel]);
            return listaRetorno;
        }

        public int[,] RetornaUltimosPontosTelaScroll(int larguraPainel)
        {
            int alturaConta = 0;
            int larguraConta = 0;

            int telaPontosAltura = PontosPainel.GetUpperBound(0) + 1;
            // Index of the page that follows the last full page. Example: 200 wide with 96-wide
            // pages gives page 2, which holds columns 192 to 199.
            int qtdTelasScroll = ((PontosPainel.GetUpperBound(1) + 1) / larguraPainel);

            var matrizRetorno = new int[telaPontosAltura, larguraPainel];

            // Without scroll, the live array itself is returned, not a copy, so changes to the
            // result reach the screen.
            if (TamanhoScroll == 0) return PontosPainel;

            for (int i = 0; i < telaPontosAltura; i++) {
                for (int j = larguraPainel * (qtdTelasScroll); j < (larguraPainel * (qtdTelasScroll + 1)); j++) {
                    if (j <= PontosPainel.GetUpperBound(1)) {
                        matrizRetorno[alturaConta, larguraConta] = PontosPainel[i, j];
                        larguraConta++;
                    }
                }
                alturaConta++;
                larguraConta = 0;
            }
            return matrizRetorno;
        }

        #region Xml

        public string ObterXML()
        {
            return Objetos.ObterXML();
        }

        public void AtribuirXML(string xml)
        {
            // The array is rebuilt before loading, so that the objects are read against the
            // current height and width.
            RedimensionaMatrizPontos(PontosPainel.GetLength(0), PontosPainel.GetLength(1));
            Objetos.AtruibuirXML(xml, PontosPainel.GetLength(0), PontosPainel.GetLength(1));
            DesenhaObjetos();
        }

        #endregion

		/// <summary>
		/// Retorna o mapa de bytes da tela que será usado pelo circuito integrado para exibir a imagem nos paineis de led
		/// </summary>
		/// <returns></returns>
        public byte[] RetornaMapaBytesTela(int tamanhoPrefixo)
        {
            int alturaPainel = PontosPainel.GetLength(0); // height
            int qtdBytes = 0;
            int bitsContador2 = 0;

			// caso o tamanho do scroll seja > 0, os pontos horizontais serão múltiplos de 16
			// isso é para que cada byte contenha 16 bits, permitindo assim a utilização de um número maior de paineis de LED
			if (TamanhoScroll > 0) {
				// Example: a width of 100 rounds up to 112 columns, giving 14 bytes per row,
				// handled below as 7 groups of 16 columns.
				qtdBytes = TratarTamanhoScroll(PontosPainel.GetLength(1), 16) / 8;
			}
			else {
                // A 35-column screen is packed as 48 columns (6 bytes, 3 groups); columns past the
                // real width are read as 0.
                qtdBytes = (((PontosPainel.GetLength(1) == 35) ? 48 : PontosPainel.GetLength(1)) / 8);
			}

            // The dots are inverted in place only while the bytes are built. The same calls after
            // the loop restore them, since each inversion undoes itself. As on the editor's
            // display, the screen's inversion leaves the prefix columns to the prefix's own.
            if (ModoInvertido) InverterPontosTela(FgPrefixo ? tamanhoPrefixo : 0); // inverte os pontos da tela antes de montar os bytes
            if (ModoPrefixoInvertido && FgPrefixo) InverterPontosTelaPrefixo(tamanhoPrefixo);

            var listaRetorno = new List<byte>(); // lista de bytes a ser retornado na funcs
            // Each iteration covers 16 columns, which is two bytes, so qtdBytes is halved here.
            for (int j = 0; j < qtdBytes/2; j++) 
            {
                // Rows are emitted from the bottom row up, once for each 16-column group, so the
                // output runs group by group rather than row by row.
                for (int i = alturaPainel - 1; i >= 0; i--)
                {
                    var listaBits = new int[16]; // lista de bits que será usado para formar o byte, ex: 0100010 
                    byte resultado = 0;
                    byte resultado2 = 0;
                    byte letra = 0;

                	for (int k = 0; k < 16; k++) // pega do ponto 0 ao 15
                	{
                		int posicao = ((j*16)+ k);
                		if (posicao > PontosPainel.GetUpperBound(1)) {
                			// caso a posicao esteja fora do limite de pontos (quando selecionado utilizar multiplo de 16)
                			listaBits[k] = 0;
                		}
                		else {
                			listaBits[k] = PontosPainel[i, posicao]; // obtem cada um dos pontos para formar o byte
                		}
                	}

                    for (int k = (listaBits.GetUpperBound(0)); k >= 0; k--)
                    {
                        bitsContador2++;
                        // The counter is not reset per row, but it always stands at 8 after a full
                        // row of 16 bits, so each row restarts cleanly. Columns 8 to 15 are read
                        // first (k from 15 down to 8) and are moved into resultado2 when the ninth
                        // bit arrives. Columns 0 to 7 then fill resultado.
                        if (bitsContador2 == 9) // caso tenha preenchido o byte trunca ele e continua o próximo byte
                        {
                            resultado2 = resultado;
                            resultado = 0; // reseta o resultado para montar o próximo byte
                            bitsContador2 = 1;
                        }

                        if (listaBits[k] == 1) // se for diferente de ligado, todos os pontos são claros (zero)
                        {
                            byte multiploDois = 1;
                            // Each set dot goes to bit (counter - 1), so within the 8 columns of
                            // one byte the leftmost column ends up as the most significant bit.
                            multiploDois = Convert.ToByte(multiploDois << bitsContador2 - 1); // multiplo de 2 para formar o byte
                            resultado = Convert.ToByte(resultado | multiploDois);
                        }
                    }
                    // Per 16-column group and per row, the first byte holds columns 0 to 7 and the
                    // second holds columns 8 to 15 of that group.
                    letra = resultado;
                    listaRetorno.Add(letra);
                    listaRetorno.Add(resultado2);
                }
            }

			// Must mirror the inversion above exactly, or PontosPainel is left inverted for the
			// editor.
			if (ModoInvertido) InverterPontosTela(FgPrefixo ? tamanhoPrefixo : 0); // desfaz a inversão dos pontos da tela
			if (ModoPrefixoInvertido && FgPrefixo) InverterPontosTelaPrefixo(tamanhoPrefixo);
			
			return TratarMatrizBytes(listaRetorno);
        }

        private byte[] TratarMatrizBytes(List<byte> listaBytes) {
			byte[] matrizRetorno;
			if (TamanhoScroll > 0) {
                // With scroll, the result is sized to the rounded-up width times the height, over
                // 8. Example: 100 wide by 16 high gives 112*16/8 = 224 bytes. Positions the list
                // does not fill stay 0.
                matrizRetorno = new byte[(TratarTamanhoScroll(PontosPainel.GetLength(1), 16) * PontosPainel.GetLength(0)) / 8];
				var matrizAux = listaBytes.ToArray();
				for (int i = 0; i < matrizAux.Length; i++) {
					matrizRetorno[i] = matrizAux[i];
				}
			}
			else {
				matrizRetorno = listaBytes.ToArray();
			}

			return matrizRetorno;
        }

        /// <summary>
        /// Inverte todos os pixels da tela
        /// </summary>
        public void InverterPontosTela(int tamanhoPrefixo)
        {
			for (int i = 0; i < PontosPainel.GetLength(0); i++) {
				for (int j = FgPrefixo ? tamanhoPrefixo : 0; j < PontosPainel.GetLength(1); j++) // troca os pixels do prefixo
				{
					if (PontosPainel[i, j] == 1) {
						PontosPainel[i, j] = 0;
					}
					else {
						PontosPainel[i, j] = 1;
					}
				}
			}
        }
		/// <summary>
		/// Inverte todos os pixels do prefixo da tela
		/// </summary>
		public void InverterPontosTelaPrefixo(int tamanhoPrefixo)
		{
            // Does nothing without a prefix; otherwise it flips columns 0 to tamanhoPrefixo - 1 on
            // every row.
            if (FgPrefixo) {
                for (int i = 0; i < PontosPainel.GetLength(0); i++) {
                    for (int j = 0; j < tamanhoPrefixo; j++) // troca os pixels do prefixo
                    {
                        if (PontosPainel[i, j] == 1) {
                            PontosPainel[i, j] = 0;
                        }
                        else {
                            PontosPainel[i, j] = 1;
                        }
                    }
                }
            }
		}

        /// <summary>
        /// Rounds tamanho up to the next multiple of bits. Example: 35 with 16 gives 48, while 32
        /// stays 32.
        /// </summary>
        private static int TratarTamanhoScroll(int tamanho, int bits) {
			int tamanhoRetorno = 0;
			if (tamanho % bits != 0) {
				tamanhoRetorno = tamanho / bits;
				tamanhoRetorno = (tamanhoRetorno + 1 ) * bits;
			}
			else {
				tamanhoRetorno = tamanho;
			}
			return tamanhoRetorno;
        }

        #endregion

    }
}
