/*
 * Handles keyboard and mouse editing on the message panel of this form, lays out the panel inside
 * its editing area, and fills the form's controls from the stored configuration. Typed characters
 * and caret commands go to painel.Digitar, either at the last click point when objects are
 * selected or at the free cursor otherwise. In the two scroll animations a keystroke may grow
 * tamanhoScroll; one that breaks a limit is undone by sending a backspace. Mouse handlers share
 * click, clickPixel, posicaoCursor, modoDesenho and tipoDesenho with the key handlers, and every
 * handler finishes by calling Desenhar to repaint.
 */
using EVRALOR;
#region

using System;
using System.Drawing;
using System.Windows.Forms;
using Solrora.Brirobex.BLL;
using Solrora.Brirobex.DTL;
using DradaDor.Mensagem.Painel;
using DradaDor.Mensagem.Painel.Objeto;

#endregion

namespace DradaDor.Mensagem
{
    public partial class FrmMostrador : DevExpress.XtraBars.Ribbon.RibbonForm
	{
		#region Funcoes

        /// <summary>
        /// Resizes pnlPainel to the panel width plus the scroll length, centres it when it fits,
        /// and then updates the scroll bar and the prefix marker. The marker is placed last because
        /// its position is computed from pnlPainel's final Location. The panel is hidden while this
        /// runs and shown again at the end.
        /// </summary>
        private void SetaDimensaoPosicaoPainelInterface()
        {
            pnlPainel.Hide();
            // Width and height are converted from panel points to pixels, plus 3 pixels. X is
            // taken from pnlEdicao and Y stays as it is. For example, Largura 128 with
            // tamanhoScroll 40 gives a width covering 168 points.
            pnlPainel.SetBounds(pnlEdicao.Bounds.X, pnlPainel.Bounds.Y, GerenciadorDesenho.ConvertePontoParaPixel(painel.Largura + tamanhoScroll) + 3, GerenciadorDesenho.ConvertePontoParaPixel(painel.Altura) + 3);
            // Centring only happens when the scroll length, in points, is smaller than the editing
            // area's width converted to points. The centre is taken from the form's own width.
            if (tamanhoScroll < GerenciadorDesenho.ConvertePixelParaPonto(pnlEdicao.Width))
            {
                pnlPainel.Location = new Point(((Size)Size).Width / 2 - (pnlPainel.Size.Width / 2), pnlPainel.Bounds.Y);
            }
            SetaValoresBarraScroll();
            MostraScrollPainel();
            SetarPossicaoFimPrefixo();
            pnlPainel.Show();
        }

        private void SetarPossicaoFimPrefixo()
        {
            // The prefix marker and the prefix menu items appear only when the panel has a prefix
            // length and the current screen has its prefix flag set. Otherwise all of them are
            // hidden.
            if (painel.TamanhoPrefixo > 0 && painel.RetornaTelaAtual().FgPrefixo)
            {
                // Centres the marker image horizontally on the pixel where the prefix ends and
                // places it 2 pixels below the panel.
                pictureBoxSetarPrefixo.Location = new Point(pnlPainel.Location.X + GerenciadorDesenho.ConvertePontoParaPixel(painel.TamanhoPrefixo) - (pictureBoxSetarPrefixo.Size.Width / 2), pnlPainel.Location.Y + pnlPainel.Size.Height + 2);
                pictureBoxSetarPrefixo.Visible = true;
                barCheckItemCopiarPrefixo.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                barCheckItemPrefixoEstatico.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                barCheckItemInverterCoresPrefixo.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                // The disable-prefix button is offered only for screens whose index is above 0.
                barButtonDesabilitarPrefixo.Visibility = painel.TelaAtual > 0 ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            }
            else
            {                
                pictureBoxSetarPrefixo.Visible = false;
                barCheckItemCopiarPrefixo.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                barCheckItemPrefixoEstatico.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                barCheckItemInverterCoresPrefixo.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                barButtonDesabilitarPrefixo.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }
        #region Acoes

        /// <summary>
        /// Returns false for every character, so TrataTeclasTexto passes every key on.
        /// </summary>
        private static Boolean IgnorarCaracteresXml(Char caracterDigitado)
        {
            return false;
        }

        private void TrataTeclasTexto(KeyPressEventArgs e)
		{
            try
			{
                // In drawing mode, typed characters are ignored entirely.
                if (modoDesenho) return;
                if (IgnorarCaracteresXml(e.KeyChar)) return;

                ValidaPosicionamentoCursor();
				if (painel.QuantidadeObjetosSelecionados() > 0)
				{
                    // With a selection, the character is typed at the last click point, in panel
                    // points.
                    painel.Digitar(e.KeyChar, click.X, click.Y, "");
                    // The scroll length is recalculated only when the animation combo is on one of
                    // the two rotating-text (scroll) entries.
                    if (cmbAnimacao.Items.IndexOf(barEditItemAnimacao.EditValue) == cEfeitoTextoRotativo || cmbAnimacao.Items.IndexOf(barEditItemAnimacao.EditValue) == cEfeitoTextoRotativo2Linhas)
                    {
                        UltrapassouLimiteSuperiorDireito(e);
                        // The rightmost edge of the last object decides how far the text runs past
                        // the visible width.
                        Int32 novoTamanhoScroll = painel.RetornaPontoDireitoUltimoObjeto();
                        // Example: with Largura 128 and a rightmost point of 150, tamanhoScroll
                        // becomes 22, unless that exceeds the maximum, in which case the key is
                        // undone and the old value is kept. If the text later shrinks to 120 while
                        // the scroll was 22, the scroll resets to 0 and the bar is updated. If it
                        // was already 0, the bar is left alone.
                        if (novoTamanhoScroll > painel.Largura || tamanhoScroll > 0)
                        {
                            if (novoTamanhoScroll > painel.Largura)
                            {
                                if (!UltrapassouScrollMaximo(e, novoTamanhoScroll - painel.Largura))
                                {
                                    tamanhoScroll = novoTamanhoScroll - painel.Largura;
                                }
                            }
                            else
                            {
                                tamanhoScroll = 0;                                
                            }
                            TrataBarraScroll();
                        }
                        else
                        {
                            tamanhoScroll = 0;
                        }                        
                    }
                }
				else
				{
					// Without a selection, click is moved to the cursor so that any backspace sent
					// by the limit checks below removes the character at the same spot.
					click = posicaoCursor;
					painel.Digitar(e.KeyChar, posicaoCursor.X, posicaoCursor.Y, "");
                    UltrapassouLimiteSuperiorDireito(e);
                    UltrapassouScrollMaximo(e, tamanhoScroll);
				}
                Desenhar(invertertido, inverterPrefixo);
			}
			catch (Exception excecao)
			{
                throw excecao;
			}
		}

        /// <summary>
        /// Undoes the keystroke by sending a backspace when the first selected object now ends past
        /// the panel's width. This check applies only while the upper part is being edited.
        /// </summary>
        private void UltrapassouLimiteSuperiorDireito(KeyPressEventArgs e)
        {                        
            // Character 8 is backspace. Backspace itself is never undone, so deleting always
            // works.
            if (Convert.ToInt16(e.KeyChar) != 8)
            {
                if (EstaEditandoParteSuperior)
                {
                    if (painel.RetornaObjetosSelecionados()[0].PontoDireito > painel.Largura)
                    {
                        painel.Digitar((char)8, click.X, click.Y, "");
                    }
                }
            }
        }

        /// <summary>
        /// The tamanhoScroll parameter is the proposed scroll length, not the field. Example:
        /// Largura 128 with a proposal of 200 gives 328. If that is above the maximum allowed for
        /// the panel height, the user gets a warning showing the limit, the last character is
        /// removed, and the method returns true so the caller keeps its old scroll length.
        /// </summary>
        private Boolean UltrapassouScrollMaximo(KeyPressEventArgs e, Int32 tamanhoScroll)
        {            
            if (Convert.ToInt16(e.KeyChar) != 8)
            {
                if (tamanhoScroll + painel.Largura > GerenciadorDesenho.RetornaTamanhoMaximoScroll(painel.Altura))
                {
                    MessageBox.Show(String.Format("{0}: {1}", Tradutor.BuscarTraducao(Tradutor.Rotulos.Tamanho_maximo_do_scroll), GerenciadorDesenho.RetornaTamanhoMaximoScroll(painel.Altura)), Tradutor.BuscarTraducao(Tradutor.Rotulos.Aviso), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    painel.Digitar((char)8, click.X, click.Y, "");
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Erases the cursor at its old position first and redraws it after the key is applied, so
        /// no copy is left behind. Arrow keys send a direction command to the panel when objects
        /// are selected and otherwise move the free cursor. Home and End only act on a selection.
        /// </summary>
        public void TrataTeclasControle(PreviewKeyDownEventArgs e)
        {
            DesenharCursor(posicaoCursor.X, posicaoCursor.Y, false);

            if (e.KeyData == Keys.Left) 
            {
                if (painel.QuantidadeObjetosSelecionados() > 0)
                {
                    posicaoCursor = painel.Digitar("esquerda", 0, 0, click.X, click.Y, selecaoMultipla, tipoDesenho);
                }
                else
                {
                    MoveCursor("esquerda");
                }
            }

            if (e.KeyData == Keys.Right) 
            {
                if (painel.QuantidadeObjetosSelecionados() > 0)
                {
                    posicaoCursor = painel.Digitar("direita", 0, 0, click.X, click.Y, selecaoMultipla, tipoDesenho);
                }
                else
                {
                    MoveCursor("direita");
                }
            }

            if (e.KeyData == Keys.Up) 
            {
                if (painel.QuantidadeObjetosSelecionados() > 0)
                {
                    posicaoCursor = painel.Digitar("subir", 0, 0, click.X, click.Y, selecaoMultipla, tipoDesenho);
                }
                else
                {
                    MoveCursor("subir");
                }
            }

            if (e.KeyData == Keys.Down)
            {
                if (painel.QuantidadeObjetosSelecionados() > 0)
                {
                    posicaoCursor = painel.Digitar("descer", 0, 0, click.X, click.Y, selecaoMultipla, tipoDesenho);
                }
                else
                {
                    MoveCursor("descer");
                }
            }

            if (e.KeyData == Keys.Home && painel.QuantidadeObjetosSelecionados() > 0)
            {
                posicaoCursor = painel.Digitar("inicioLinha", 0, 0, click.X, click.Y, selecaoMultipla, tipoDesenho);
            }

            if (e.KeyData == Keys.End && painel.QuantidadeObjetosSelecionados() > 0)
            {
                posicaoCursor = painel.Digitar("fimLinha", 0, 0, click.X, click.Y, selecaoMultipla, tipoDesenho);
            }

            if (e.KeyData == Keys.Delete && painel.QuantidadeObjetosSelecionados() > 0)
            {
                // Delete passes the key's value with the "Delete" tag to the panel and repaints at
                // once. The shared repaint at the end then runs as well.
                painel.Digitar((char)e.KeyValue, click.X, click.Y, "Delete");
                Desenhar(invertertido, inverterPrefixo);
            }

            DesenharCursor(posicaoCursor.X, posicaoCursor.Y, true);
            Desenhar(invertertido, inverterPrefixo);
            // The status bar shows the cursor in points, so no pixel conversion is needed.
            MostraCoordenadasCursor(posicaoCursor.X, posicaoCursor.Y, false);
        }

        /// <summary>
        /// Any acao other than "MouseDown" is treated as a drag or move. It does something only
        /// once the pointer has left the pixel where the button went down.
        /// </summary>
        private void TrataMouse(string acao, int X, int Y)
        {
            if (acao.Equals("MouseDown"))
            {
                // The raw pixel is kept so later move events can tell whether the pointer has
                // actually moved.
                clickPixel.X = X;
                clickPixel.Y = Y;
                click.X = GerenciadorDesenho.ConvertePixelParaPonto(X);
                click.Y = GerenciadorDesenho.ConvertePixelParaPonto(Y);

                // The object under the click decides the mode: a text object switches to text
                // editing, and any other object switches to drawing.
                if (painel.RetornaTelaAtual().Objetos.ObterObjeto(click.X, click.Y) != null)
                {
                    if (painel.RetornaTelaAtual().Objetos.ObterObjeto(click.X, click.Y) is ObjetoTexto)
                    {
                        barCheckItemDesenho.Checked = false;
                        modoDesenho = false;
                    }
                    else
                    {
                        barCheckItemDesenho.Checked = true;
                        modoDesenho = true;
                    }
                }
                else
                {
                    // Clicking empty space clears the drawing tool and every tool button, but
                    // modoDesenho keeps its previous value.
                    tipoDesenho = ObjetoDesenho.Tipo.Nenhum;

                    barCheckItemDesenhoApagar.Checked = false;
                    barCheckItemDesenhoCirculo.Checked = false;
                    barCheckItemDesenhoLinha.Checked = false;
                    barCheckItemDesenhoLivre.Checked = false;
                    barCheckItemDesenhoRetangulo.Checked = false;                    
                }

                if (!modoDesenho)
                {
                    DesenharCursor(posicaoCursor.X, posicaoCursor.Y, false);
                    
                    // The "cursor" command places the caret at the click point and returns the new
                    // cursor position.
                    posicaoCursor = painel.Digitar("cursor", 0, 0, click.X, click.Y, selecaoMultipla, tipoDesenho);



                    // When exactly one object is selected, the font field shows its height and
                    // width padded to two digits, plus the suffix. For example, height 7 and width
                    // 8 give "07x08".
                    if (painel.QuantidadeObjetosSelecionados() == 1)
					{
						barEditItemFonte.EditValue = (painel.RetornaTelaAtual().ObjetosSelecionados[0] as ObjetoTexto).Fonte.Altura.ToString().PadLeft(2, '0') + "x" + (painel.RetornaTelaAtual().ObjetosSelecionados[0] as ObjetoTexto).Fonte.Largura.ToString().PadLeft(2, '0') + (painel.RetornaTelaAtual().ObjetosSelecionados[0] as ObjetoTexto).Fonte.Sufixo;
                    }
                }
                else
                {
                    // Screen coordinates are stored as the start point for reversible drawing,
                    // which works in screen space.
                    inicioSelecao = pnlPainel.PointToScreen(new Point(X, Y));

                    // Circle, line and rectangle use the shape command. The other tools, such as
                    // freehand and eraser, use the plain drawing command.
                    if (tipoDesenho == ObjetoDesenho.Tipo.Circulo || tipoDesenho == ObjetoDesenho.Tipo.Linha || tipoDesenho == ObjetoDesenho.Tipo.Retangulo)
                    {
                        posicaoCursor = painel.Digitar("desenhoForma", 0, 0, click.X, click.Y, selecaoMultipla, tipoDesenho);
                    }
                    else
                    {
                        posicaoCursor = painel.Digitar("desenho", 0, 0, click.X, click.Y, selecaoMultipla, tipoDesenho);
                    }
                }


			    ValidaPosicionamentoCursor();
            }
            else
            {
                if (clickPixel.X != X || clickPixel.Y != Y)
			    {
                    if (modoDesenho)
                    {
                        if (tipoDesenho == ObjetoDesenho.Tipo.Linha)
                        {  
                            // Reversible drawing inverts pixels, so drawing the previous rubber
                            // band again erases it. After that, retanguloSelecao is cleared.
                            ControlPaint.DrawReversibleLine(new Point(retanguloSelecao.X, retanguloSelecao.Y), new Point(retanguloSelecao.X + retanguloSelecao.Width, retanguloSelecao.Y + retanguloSelecao.Height), pnlPainel.BackColor);
                        }
                        else
                        {
                            ControlPaint.DrawReversibleFrame(retanguloSelecao, pnlPainel.BackColor, FrameStyle.Dashed);
                        }           

						retanguloSelecao = new Rectangle(0, 0, 0, 0);	

                        #region "Trata divisão horizontal - texto rotativo 2 linhas"

                        // In the two-line scroll animation, a drawing selection is clamped to the
                        // last column and kept inside the half of the panel where the drag began.
                        if (cmbAnimacao.Items.IndexOf(barEditItemAnimacao.EditValue) == cEfeitoTextoRotativo2Linhas)
						{
							if (GerenciadorDesenho.ConvertePixelParaPonto(X) > painel.Largura - 1)
							{
								X = GerenciadorDesenho.ConvertePontoParaPixel(painel.Largura - 1);
							}

							Int32 linhaSeparadora = CalculaLinhaSeparadora();

							// When the drag starts above the separator line, Y may not go past the
							// row just above it.
							if (click.Y < linhaSeparadora)
							{
								if (GerenciadorDesenho.ConvertePixelParaPonto(Y) > linhaSeparadora - 1)
								{
									Y = GerenciadorDesenho.ConvertePontoParaPixel(linhaSeparadora - 1);
								}
							}
							else if (!NumeroEhPar(painel.Altura))
							{
								// With an odd panel height, the lower half starts one row above
								// the separator. With an even height, it starts at the separator
								// itself.
								if (GerenciadorDesenho.ConvertePixelParaPonto(Y) < linhaSeparadora - 1)
								{
									Y = GerenciadorDesenho.ConvertePontoParaPixel(linhaSeparadora - 1);
								}
							}
							else
							{
								if (GerenciadorDesenho.ConvertePixelParaPonto(Y) < linhaSeparadora)
								{
									Y = GerenciadorDesenho.ConvertePontoParaPixel(linhaSeparadora);
								}								
							}
						}
						#endregion "Trata divisão horizontal - texto rotativo 2 linhas"

						// Passes both the press point and the current point, in panel points, so
						// the panel can size the selection or shape.
						posicaoCursor = painel.Digitar("selecaoDesenho", click.X, click.Y, GerenciadorDesenho.ConvertePixelParaPonto(X), GerenciadorDesenho.ConvertePixelParaPonto(Y), selecaoMultipla, tipoDesenho);
                    }
                    else
                    {
                        // In the two-line scroll animation, objects cannot be dragged.
                        if (cmbAnimacao.Items.IndexOf(barEditItemAnimacao.EditValue) != cEfeitoTextoRotativo2Linhas)
                        {
                            painel.MoveObjeto(ObjetoAgrupador.Acao.Arrastar, GerenciadorDesenho.ConvertePixelParaPonto(X), GerenciadorDesenho.ConvertePixelParaPonto(Y), false, 0, false);
                        }
                    }
                }
			}
			// Repaints after every mouse event, including moves that changed nothing.
			Desenhar(invertertido, inverterPrefixo);
		}

        /// <summary>
        /// Keeps the free cursor inside the panel. X stays from 0 to Largura-1, and Y stays from 0
        /// to Altura minus the selected font height so a full character still fits. For example,
        /// Altura 16 with a font 7 high allows Y up to 9. Any other direction string changes
        /// nothing but still refreshes the status bar.
        /// </summary>
        public void MoveCursor(String direcao)
        {
            if (direcao.Equals("esquerda") && posicaoCursor.X > 0)
            {
                posicaoCursor.X = posicaoCursor.X - 1;
            }
            if (direcao.Equals("direita") && posicaoCursor.X < painel.Largura - 1)
            {
                posicaoCursor.X = posicaoCursor.X + 1;
            }
            if (direcao.Equals("subir") && posicaoCursor.Y > 0)
            {
                posicaoCursor.Y = posicaoCursor.Y - 1;
            }
            if (direcao.Equals("descer") && posicaoCursor.Y < painel.Altura - painel.RetornaFonteSelecionada().Altura)
            {
                posicaoCursor.Y = posicaoCursor.Y + 1;
            }
            MostraCoordenadasCursor(posicaoCursor.X, posicaoCursor.Y, false);
        }

        /// <summary>
        /// Shows a 1-based row and column, so point (0,0) is shown as row 1, column 1. When
        /// converter is true, X and Y are treated as pixels and converted to points first.
        /// </summary>
        private void MostraCoordenadasCursor(Int32 X, Int32 Y, bool converter)
        {
            Int32 coordColuna = 0;
            Int32 coordLinha = 0;

            if (converter)
            {
                coordColuna = GerenciadorDesenho.ConvertePixelParaPonto(X) + 1;
                coordLinha = GerenciadorDesenho.ConvertePixelParaPonto(Y) + 1;
            }
            else
            {
                coordColuna = X + 1;
                coordLinha = Y + 1;
            }

            barStaticItemEdicaoLinha.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Linha) + ": " + coordLinha;
            barStaticItemEdicaoColuna.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Coluna) + ": " + coordColuna;

        }

        #endregion

        private void InicializaForm()
        {
            // The route is loaded only for a positive code. Otherwise RoteiroDTL keeps whatever it
            // already held.
            if (codigoRoteiro > 0)
            {
                RoteiroDTL = Gerenciador.Negocio.Roteiro.BuscarRoteiroPorCodigo(codigoRoteiro);
                barStaticItemNomeRoteiro.Caption = RoteiroDTL.NmRoteiro.ToUpper();
            }

            if (codigoProjeto > 0)
            {
                ItConfiguracao configuracaoDTL = Gerenciador.Negocio.Configuracao.BuscarConfiguracao(codigoProjeto, codigoConfiguracao);
                if (configuracaoDTL != null)
                {
                    // Location and model names are cut to 13 characters for the status bar.
                    if (configuracaoDTL.NmLocalizacao.Length > 13)
                    {
                        barStaticItemPainel.Caption = configuracaoDTL.NmLocalizacao.Substring(0, 13);
                    }
                    else
                    {
                        barStaticItemPainel.Caption = configuracaoDTL.NmLocalizacao;
                    }

                    tamanhoPrefixo = configuracaoDTL.NrPrefixo;
                    // With no prefix, every prefix-related menu item is hidden.
                    if (tamanhoPrefixo <= 0)
                    {
                        barCheckItemPrefixoEstatico.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                        barCheckItemInverterCoresPrefixo.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                        barCheckItemCopiarPrefixo.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                        barButtonDesabilitarPrefixo.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    }
                    else
                    {
                        // When a prefix exists but its colour differs from the point colour, the
                        // disable-prefix button is hidden.
                        if (configuracaoDTL.DsCorPonto != configuracaoDTL.DsCorPrefixo)
                        {
                            barButtonDesabilitarPrefixo.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                        }                        
                    }
                    if (RoteiroDTL != null)
                    {
                        // The static-prefix flag is overwritten only when the route stores a
                        // value. Otherwise the field's current value is kept.
                        if (RoteiroDTL.FgPrefixoEstatico.HasValue)
                        {
                            fgPrefixoEstatico = RoteiroDTL.FgPrefixoEstatico.Value;
                        }
                    }

                    if (fgPrefixoEstatico)
                    {
                        barCheckItemPrefixoEstatico.Checked = true;
                    }

                    corPontos = GerenciadorDesenho.TrataCor(configuracaoDTL.DsCorPonto);
                    corPrefixo = GerenciadorDesenho.TrataCor(configuracaoDTL.DsCorPrefixo);

                    AdPainel painelDTL = Gerenciador.Negocio.Painel.BuscarPainelPorCodigo(configuracaoDTL.IdPainel);
                    if (painelDTL.NmPainel.Length > 13)
                    {
                        barStaticItemModelo.Caption = painelDTL.NmPainel.Substring(0, 13);
                    }
                    else
                    {
                        barStaticItemModelo.Caption = painelDTL.NmPainel;
                    }
                    // The panel model's row and column counts become the editor's height and
                    // width, in points.
                    alturaPainel = painelDTL.NrLinhas;
                    larguraPainel = painelDTL.NrColunas;
                    
                    barStaticItemModoRoteiro.Caption = GerenciadorDesenho.RetornaModoRoteiro(modoRoteiro);
                    
                    // A prefix can be at most as many columns as the panel has.
                    txtNumeroPrefixo.MaxValue = painelDTL.NrColunas;
                    
                    barEditItemNumeroTela.EditValue = 1;
                    barEditItemNumeroTela.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

                    // Memory use is computed against every configuration, panel, route and message
                    // of the project, so these four lists are loaded here.
                    ItConfiguracaoLista listaConfiguracoes = Gerenciador.Negocio.Configuracao.BuscarTodasConfiguracoesPorProjeto(codigoProjeto);
                    AdPainelLista listaPaineis = Gerenciador.Negocio.Painel.BuscarTodosPaineis();
                    ItRoteiroLista listaRoteiros = Gerenciador.Negocio.Roteiro.BuscarRoteirosPorProjeto(codigoProjeto);
                    ItMensagemLista listaMensagens = Gerenciador.Negocio.Mensagem.BuscarTudo();
                    barEditItemBarraMemoria.EditValue = Gerenciador.Negocio.Configuracao.CalculaMemoriaPorConfiguracao(codigoProjeto, codigoConfiguracao, listaConfiguracoes, listaPaineis, listaRoteiros, listaMensagens);
                    barEditItemBarraMemoria.Refresh();
                }
            }
            // The default font field matches the height, width and suffix fields set just below.
            barEditItemFonte.EditValue = "07x08";
            alturaFonte = 7;
            larguraFonte = 8;
            sufixoFonte = "";
            barCheckItemDesenho.Checked = false;

            cmbModoTela.Items.Clear();            
            cmbModoTela.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Ida));
            cmbModoTela.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Volta));

            cmbAnimacaoVelocidade.Items.Clear();
			cmbAnimacaoVelocidade.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Lenta));
			cmbAnimacaoVelocidade.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Media));
			cmbAnimacaoVelocidade.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Rapida));
            
			// The order of these items sets the indices that the handlers compare with
			// cEfeitoTextoRotativo and cEfeitoTextoRotativo2Linhas.
			cmbAnimacao.Items.Clear();
			cmbAnimacao.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Transicao_normal));
			cmbAnimacao.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Deslizar_para_cima));
			cmbAnimacao.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Deslizar_para_baixo));
			cmbAnimacao.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Deslizar_para_esquerda));
			cmbAnimacao.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Deslizar_para_direita));
			cmbAnimacao.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Empurrar_para_cima));
			cmbAnimacao.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Empurrar_para_baixo));
			cmbAnimacao.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Empurrar_para_esquerda));
			cmbAnimacao.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Empurrar_para_direita));
			cmbAnimacao.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Revelar));
			cmbAnimacao.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Revelar_invertido));
			cmbAnimacao.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Dissolver));
			cmbAnimacao.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Dissolver_invertido));
			cmbAnimacao.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Sobrepor));
            cmbAnimacao.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Quicar));

            // The two scroll entries are added only when VersaoWin98 is false. Without them, every
            // later item moves up two places.
            if (Gerenciador.VersaoWin98 == false)
            {
                cmbAnimacao.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Scroll));
                cmbAnimacao.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Scroll_2_linhas));
            }

            cmbAnimacao.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Efeito_1));
		    cmbAnimacao.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Efeito_2));
		    cmbAnimacao.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Efeito_3));
		    cmbAnimacao.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Efeito_4));
		    cmbAnimacao.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Efeito_5));
		    cmbAnimacao.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Efeito_6));
		    cmbAnimacao.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Efeito_7));
		    cmbAnimacao.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Efeito_8));
		    cmbAnimacao.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Efeito_9));
		    cmbAnimacao.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Efeito_10));
		    cmbAnimacao.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Efeito_11));
		    cmbAnimacao.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Efeito_12));
		    cmbAnimacao.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Efeito_13));
		    cmbAnimacao.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Efeito_14));
		    cmbAnimacao.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Efeito_15));

			CarregarComboFontes(null);

            // Only route mode "I" shows the outbound and return labels and the return-screen
            // button. In that mode the new-screen caption also names the outbound direction.
            if (!modoRoteiro.Equals("I"))
			{
                lblIda.Visible = false;
                lblVolta.Visible = false;
                barButtonItemNovaTelaVolta.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			}
			else
			{
                barButtonItemNovaTela.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Nova_tela) + "   " + Tradutor.BuscarTraducao(Tradutor.Rotulos.Ida);
			}

			numeroTelasIda = 0;
			numeroTelasVolta = 0;

			ribbonPageGroupEdicaoDesenho.Visible = false;

			// The scroll bar starts hidden. Its value is set to the editing area's width, and
			// HandleScroll handles the movement.
			txtScroll.MinValue = Decimal.Zero;
			scrollPainel.Visible = false;
			scrollPainel.Scroll += HandleScroll;
			scrollPainel.Value = pnlEdicao.Width;
		}

		#endregion        
	}
}
