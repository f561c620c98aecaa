/*
 * Ribbon button and editor handlers of the FrmMostrador message editor, each turning a toolbar
 * action into calls on the shared painel object and then redrawing. Object edits (align, centre,
 * move, spacing, delete, copy, paste, undo) call painel, redraw with Desenhar or DesenharPainel,
 * and refresh the cursor coordinates or the scroll bar. In the two-line rotating-text effect,
 * several handlers first compare the first selected object with the prefix width and
 * CalculaLinhaSeparadora to tell MoveObjeto which half of the panel is being edited. Screen
 * deletion shifts the chosen screen to the end of ListaTroca with the down-arrow handler before
 * removing it from painel.ListaTelas and listaMensagens. Handlers share the form fields
 * invertertido, inverterPrefixo, tamanhoScroll and the selection state kept in painel.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using Solrora.Brirobex.BLL;
using Solrora.Brirobex.DTL;
using DradaDor.Mensagem.Painel;
using Objeto = DradaDor.Mensagem.Painel.Objeto;


namespace DradaDor.Mensagem
{
    public partial class FrmMostrador : RibbonForm
    {
       
        /// <summary>
        /// Does nothing until a panel is loaded. SetaTamanhoFonteInterface is called before
        /// alturaFonte, larguraFonte and sufixoFonte are handed to CarregaFonteSelecionada. The new
        /// font is then applied to the selected object and the screen is redrawn.
        /// </summary>
        private void barEditItemFonte_EditValueChanged(object sender, EventArgs e)
        {
            if (painel != null)
            {
                try
                {
                    SetaTamanhoFonteInterface();
                    painel.CarregaFonteSelecionada(alturaFonte, larguraFonte, sufixoFonte);
                    painel.MudaFonteObjetoSelecionado();
                    Desenhar(invertertido, inverterPrefixo);
                }
                catch
                {
                    // An exception from any of the steps above lands here and shows one generic
                    // font error, so the panel may be left with only part of the change applied.
                    MessageBox.Show(Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_buscar_fonte) + "!\n", Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Deletes the current screen. When only one screen exists, its objects are cleared and its
        /// scroll is reset instead, so the panel keeps at least one screen.
        /// </summary>
        private void barButtonItemExcluirTela_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The copy-prefix check is turned off for the whole deletion and put back to its saved
            // state at the end, so painel.CopiarPrefixo is off while screens are moved and
            // removed.
            bool copiarPrefixo = barCheckItemCopiarPrefixo.Checked;
            barCheckItemCopiarPrefixo.Checked = false;
            if (painel != null && painel.NumeroTelasPainel != 0)
            {
                bool ida = false;
                // A Modo of "" or "Ida" is handled as the outbound (ida) list; any other value
                // uses the return (volta) list. MontaListaTroca rebuilds ListaTroca for that side.
                if ((painel.ListaTelas[painel.TelaAtual].Modo.Equals("")) || (painel.ListaTelas[painel.TelaAtual].Modo.Equals("Ida")))
                {
                    MontaListaTroca(true);
                    ida = true;
                }
                else
                {
                    MontaListaTroca(false);
                }

                int nroPainel = 0;
                // Finds the on-screen panel control of the current screen. nroPainel receives its
                // position in ListaTroca, plus 10 on the volta side.
                Panel pnlSelecionado = BuscarPainelMensagemSelecionado(ida, ListaTroca, ref nroPainel);
                if (painel.NumeroTelasPainel != 1)
                {
                    if (pnlSelecionado != null)
                    {
                        pnl_Click(pnlSelecionado, null);
                        // Turns the panel number back into a ListaTroca position. For example, a
                        // volta screen at position 2 has panel number 12, which becomes 2. The 10
                        // is not subtracted for numbers up to 9, or when the new-volta-screen
                        // button is hidden.
                        nroPainel = (nroPainel <= 9 || barButtonItemNovaTelaVolta.Visibility == BarItemVisibility.Never) ? nroPainel : nroPainel - 10;
                        int nroPainelRef = 0;
                        // Calls the down-arrow handler once for each position from the selected
                        // one to the end of ListaTroca. nroPainelRef ends as the last entry of
                        // ListaTroca, and that index is removed. Example: ListaTroca [0,1,2] with
                        // the selection at position 1 runs two passes and removes index 2. If the
                        // loop does not run, nroPainelRef stays 0.
                        for (int i = nroPainel; i < ListaTroca.Count; i++)
                        {
                            pcbSetaBaixo_Click(pnlSelecionado, null);
                            nroPainelRef = ListaTroca[i];
                        }
                        // Both lists are indexed the same way, so the same index is removed from
                        // each to keep them aligned.
                        painel.ListaTelas.RemoveAt(nroPainelRef);
                        listaMensagens.RemoveAt(nroPainelRef);
                        if (nroPainelRef == painel.TelaAtual)
                        {
                            // ListaTroca has not been rebuilt yet, so Count - 2 is the entry just
                            // before the removed last one, and it becomes the current screen. When
                            // it was the only entry, screen 0 becomes current and any scroll it
                            // has is cleared.
                            if (ListaTroca.Count != 1)
                                painel.TelaAtual = ListaTroca[ListaTroca.Count - 2];
                            else
                            {
                                painel.TelaAtual = 0;
                                if (painel.ListaTelas[painel.TelaAtual].TamanhoScroll > 0)
                                {
                                    painel.ListaTelas[painel.TelaAtual].TamanhoScroll = tamanhoScroll = 0;
                                    TrataBarraScroll();
                                }
                            }
                        }

                        // Keeps the per-side screen counters in step with the removal.
                        if (ida)
                        {
                            numeroTelasIda--;
                        }
                        else
                        {
                            numeroTelasVolta--;
                        }
                    }
                }
                else
                {
                    //mensagem única
                    painel.LimpaObjetosTelaAtual();
                    // Redraws from the cleared point data of the current screen.
                    DesenharPainel(painel.RetornaPontosTelaAtual(), invertertido, false, inverterPrefixo);
                    painel.ListaTelas[painel.TelaAtual].TamanhoScroll = tamanhoScroll = 0;
                    TrataBarraScroll();
                }

                // Clears the panel selection before the list is rebuilt and a panel is selected
                // again below.
                PainelSelecionado = -1;
                MontaListaTroca(ida);
                // If the side just edited has no screens left, the other side's list is built so
                // that a remaining screen can be selected.
                if (ListaTroca.Count <= 0)
                {
                    ida = !ida;
                    MontaListaTroca(ida);
                }
                pnlSelecionado = BuscarPainelMensagemSelecionado(ida, ListaTroca, ref nroPainel);
                if (pnlSelecionado != null)
                {
                    pnl_Click(pnlSelecionado, null);
                }
                barEditItemNumeroTela.EditValue = painel.ListaTelas[painel.TelaAtual].Numero;
                // Numero is 1-based, while TelaSelecionada is kept 0-based.
                TelaSelecionada = painel.ListaTelas[painel.TelaAtual].Numero - 1;

                // Both side panels are repainted, since the deleted screen and the newly selected
                // one may be on different sides.
                pnlIda.Refresh();
                pnlVolta.Refresh();
                ExibeSetaPainelSelecionado(false, false);

                barCheckItemCopiarPrefixo.Checked = copiarPrefixo;
            }
        }

        /// <summary>
        /// Looks up the on-screen panel control for painel.TelaAtual. It returns null and leaves
        /// nroPainel at 0 when TelaAtual is not in listaTroca. Volta positions are offset by 10, so
        /// position 3 on the volta side gives "pnl13", and position 3 on the ida side gives
        /// "pnl03".
        /// </summary>
        private Panel BuscarPainelMensagemSelecionado(bool ida, List<int> listaTroca, ref int nroPainel)
        {
            Panel pnlMensagem = null;

            nroPainel = 0;
            for (int i = 0; i < listaTroca.Count; i++)
            {
                if (listaTroca[i] == painel.TelaAtual)
                {
                    nroPainel = i;
                    if (!ida)
                    {
                        nroPainel = i + 10;
                    }
                    pnlMensagem = BuscarPainel("pnl" + nroPainel.ToString().PadLeft(2, '0'));
                    break;
                }
            }
            return pnlMensagem;
        }

        #region BuscarPainel(string nmPainel)
        //busca o painel selecionado
        private Panel BuscarPainel(string nmPainel)
        {
            // Maps each of the names pnl00 to pnl19 to its field. Any other name, including a
            // position of 10 or more on the ida side, returns null.
            switch (nmPainel)
            {
                case "pnl00":
                    return pnl00;

                case "pnl01":
                    return pnl01;

                case "pnl02":
                    return pnl02;

                case "pnl03":
                    return pnl03;

                case "pnl04":
                    return pnl04;

                case "pnl05":
                    return pnl05;

                case "pnl06":
                    return pnl06;

                case "pnl07":
                    return pnl07;

                case "pnl08":
                    return pnl08;

                case "pnl09":
                    return pnl09;

                case "pnl10":
                    return pnl10;

                case "pnl11":
                    return pnl11;

                case "pnl12":
                    return pnl12;

                case "pnl13":
                    return pnl13;

                case "pnl14":
                    return pnl14;

                case "pnl15":
                    return pnl15;

                case "pnl16":
                    return pnl16;

                case "pnl17":
                    return pnl17;

                case "pnl18":
                    return pnl18;

                case "pnl19":
                    return pnl19;

                default:
                    return null;
            }
        }

        #endregion

        #region

        /// <summary>
        /// The align, centre, move and spacing handlers all follow one pattern: call MoveObjeto
        /// with an action, redraw, and then show the coordinates of the last selected object if one
        /// is selected.
        /// </summary>
        private void barButtonItemAlinharEsquerda_ItemClick(object sender, ItemClickEventArgs e)
        {

            // Here the offsets, separator position and flags passed to MoveObjeto are all zero or
            // false.
            painel.MoveObjeto(Objeto.ObjetoAgrupador.Acao.AlinharEsquerda, 0, 0, false, 0, false);
            Desenhar(invertertido, inverterPrefixo);
            // The selection count is checked first, because RetornaUltimoObjetoSelecionado is only
            // called when something is selected.
            if (painel.QuantidadeObjetosSelecionados() > 0)
            {
                MostraCoordenadasCursor(painel.RetornaUltimoObjetoSelecionado().PontoEsquerdo, painel.RetornaUltimoObjetoSelecionado().PontoSuperior, false);
            }
        }

        private void barButtonItemAlinharDireita_ItemClick(object sender, ItemClickEventArgs e)
        {
            painel.MoveObjeto(Objeto.ObjetoAgrupador.Acao.AlinharDireita, 0, 0, false, 0, false);
            Desenhar(invertertido, inverterPrefixo);
            if (painel.QuantidadeObjetosSelecionados() > 0)
            {
                MostraCoordenadasCursor(painel.RetornaUltimoObjetoSelecionado().PontoEsquerdo, painel.RetornaUltimoObjetoSelecionado().PontoSuperior, false);
            }
        }

        private void barButtonItemCentralizarHorizontal_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The flag is only set under the two-line rotating effect. It is set when the first
            // selected object ends to the right of the prefix (PontoDireito > tamanhoPrefixo) and
            // starts above the separator line, which places it in the upper text line.
            bool moveObjetoLinhaSuperior = false;

            if (cmbAnimacao.Items.IndexOf(barEditItemAnimacao.EditValue) == cEfeitoTextoRotativo2Linhas)
            {
                if ((painel.RetornaTelaAtual().ObjetosSelecionados.Count > 0) && (painel.RetornaTelaAtual().ObjetosSelecionados[0].PontoDireito > tamanhoPrefixo) && (painel.RetornaTelaAtual().ObjetosSelecionados[0].PontoSuperior < CalculaLinhaSeparadora())) 
                    moveObjetoLinhaSuperior = true;
            }

            // The upper-line flag is passed as the last MoveObjeto argument.
            painel.MoveObjeto(Objeto.ObjetoAgrupador.Acao.CentralizarHorizontal, 0, 0, false, 0, moveObjetoLinhaSuperior);
            Desenhar(invertertido, inverterPrefixo);
            if (painel.QuantidadeObjetosSelecionados() > 0)
            {
                MostraCoordenadasCursor(painel.RetornaUltimoObjetoSelecionado().PontoEsquerdo, painel.RetornaUltimoObjetoSelecionado().PontoSuperior, false);
            }
        }

        private void barButtonItemCentralizarVertical_ItemClick(object sender, ItemClickEventArgs e)
        {
            // posSeparadorAux stays 0 unless the two-line effect is active and the first selected
            // object lies past the prefix. In that case the separator row is passed on as a bound
            // for vertical centring.
            int posSeparadorAux = 0;
            bool moveObjetoPainelSuperior = false;

            if (cmbAnimacao.Items.IndexOf(barEditItemAnimacao.EditValue) == cEfeitoTextoRotativo2Linhas)
            {
                if ((painel.RetornaTelaAtual().ObjetosSelecionados.Count > 0) && (painel.RetornaTelaAtual().ObjetosSelecionados[0].PontoDireito > tamanhoPrefixo))
                {
                    posSeparadorAux = CalculaLinhaSeparadora();
                    if (painel.RetornaTelaAtual().ObjetosSelecionados[0].PontoSuperior < posSeparadorAux)
                    {
                        // The object's top lies above the separator, so it is centred within the
                        // upper part.
                        moveObjetoPainelSuperior = true;
                    }
                }
            }

            painel.MoveObjeto(Objeto.ObjetoAgrupador.Acao.CentralizarVertical, 0, 0, false, posSeparadorAux, moveObjetoPainelSuperior);
            Desenhar(invertertido, inverterPrefixo);
            if (painel.QuantidadeObjetosSelecionados() > 0)
            {
                MostraCoordenadasCursor(painel.RetornaUltimoObjetoSelecionado().PontoEsquerdo, painel.RetornaUltimoObjetoSelecionado().PontoSuperior, false);
            }
        }

        private void barButtonItemMoverEsquerda_ItemClick(object sender, ItemClickEventArgs e)
        {
            painel.MoveObjeto(Objeto.ObjetoAgrupador.Acao.ParaEsquerda, 0, 0, false, 0, false);
            Desenhar(invertertido, inverterPrefixo);
            if (painel.QuantidadeObjetosSelecionados() > 0)
            {
                MostraCoordenadasCursor(painel.RetornaUltimoObjetoSelecionado().PontoEsquerdo, painel.RetornaUltimoObjetoSelecionado().PontoSuperior, false);
            }
        }

        private void barButtonItemMoverDireita_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Under the two-line effect, the flag is true when the first selected object starts
            // above the separator line.
            bool moveObjetoPainelSuperior = false;

            if (cmbAnimacao.Items.IndexOf(barEditItemAnimacao.EditValue) == cEfeitoTextoRotativo2Linhas)
            {
                if ((painel.RetornaTelaAtual().ObjetosSelecionados.Count > 0) && (painel.RetornaTelaAtual().ObjetosSelecionados[0].PontoSuperior < CalculaLinhaSeparadora()))
                    moveObjetoPainelSuperior = true;
            }

            // The upper-part flag goes in the fourth argument, and the last argument is true for
            // this action.
            painel.MoveObjeto(Objeto.ObjetoAgrupador.Acao.ParaDireita, 0, 0, moveObjetoPainelSuperior, 0, true);

            Desenhar(invertertido, inverterPrefixo);
            if (painel.QuantidadeObjetosSelecionados() > 0)
            {
                MostraCoordenadasCursor(painel.RetornaUltimoObjetoSelecionado().PontoEsquerdo, painel.RetornaUltimoObjetoSelecionado().PontoSuperior, false);
            }
        }

        private void barButtonItemMoverCima_ItemClick(object sender, ItemClickEventArgs e)
        {
            bool moveObjetoPainelInferior = false;
            // The separator is computed for every effect, because posSeparador - 1 is always
            // passed to MoveObjeto. For example, a separator at row 8 passes 7.
            int posSeparador = CalculaLinhaSeparadora();

            if (cmbAnimacao.Items.IndexOf(barEditItemAnimacao.EditValue) == cEfeitoTextoRotativo2Linhas)
            {
                // Here the flag is true when the object starts at or below the separator, so it is
                // in the lower part.
                if ((painel.RetornaTelaAtual().ObjetosSelecionados.Count > 0) && (painel.RetornaTelaAtual().ObjetosSelecionados[0].PontoSuperior >= posSeparador))
                    moveObjetoPainelInferior = true;
            }

            painel.MoveObjeto(Objeto.ObjetoAgrupador.Acao.ParaCima, 0, 0, moveObjetoPainelInferior, posSeparador - 1, false);
            Desenhar(invertertido, inverterPrefixo);
            if (painel.QuantidadeObjetosSelecionados() > 0)
            {
                MostraCoordenadasCursor(painel.RetornaUltimoObjetoSelecionado().PontoEsquerdo, painel.RetornaUltimoObjetoSelecionado().PontoSuperior, false);
            }
        }

        private void barButtonItemMoverBaixo_ItemClick(object sender, ItemClickEventArgs e)
        {
            bool moveObjetoPainelInferior = false;
            int posSeparador = CalculaLinhaSeparadora();

            if (cmbAnimacao.Items.IndexOf(barEditItemAnimacao.EditValue) == cEfeitoTextoRotativo2Linhas)
            {
                // For moving down, the flag is true when the object starts above the separator.
                // The last MoveObjeto argument is true, unlike in the move-up handler.
                if ((painel.RetornaTelaAtual().ObjetosSelecionados.Count > 0) && (painel.RetornaTelaAtual().ObjetosSelecionados[0].PontoSuperior < posSeparador))
                    moveObjetoPainelInferior = true;
            }

            painel.MoveObjeto(Objeto.ObjetoAgrupador.Acao.ParaBaixo, 0, 0, moveObjetoPainelInferior, posSeparador - 1, true);

            Desenhar(invertertido, inverterPrefixo);
            if (painel.QuantidadeObjetosSelecionados() > 0)
            {
                MostraCoordenadasCursor(painel.RetornaUltimoObjetoSelecionado().PontoEsquerdo, painel.RetornaUltimoObjetoSelecionado().PontoSuperior, false);
            }

        }

        #endregion

        #region Editar - excluir, copiar e colar

        /// <summary>
        /// Deletes the selected objects and recomputes the screen's scroll length from the objects
        /// that remain.
        /// </summary>
        private void barButtonItemExcluirObjetos_ItemClick(object sender, ItemClickEventArgs e)
        {
            int animacao = cmbAnimacao.Items.IndexOf(barEditItemAnimacao.EditValue);
            // This local variable hides the field of the same name. Its value is written to both
            // the field and the screen on the assignment after deletion, and it stays 0 for
            // non-rotating effects.
            int tamanhoScroll = 0;
            if (painel.QuantidadeObjetosSelecionados() > 0)
            {
                if ((animacao == cEfeitoTextoRotativo) || (animacao == cEfeitoTextoRotativo2Linhas))
                {
                    // Runs before ExcluirObjeto, because it uses ObjetosSelecionados to skip the
                    // objects about to be deleted. It keeps the largest overflow past
                    // painel.Largura. Example: with a width of 96, an unselected object ending at
                    // 130 gives a scroll of 34.
                    for (int x = 0; x < painel.RetornaTelaAtual().Objetos.Count; x++)
                    {
                        if (painel.RetornaTelaAtual().ObjetosSelecionados.BuscarPorId(painel.RetornaTelaAtual().Objetos[x].IdObjeto) == null && //Se o objeto nao esta selecionado e seu ponto final é maior que a largura do painel
                            painel.RetornaTelaAtual().Objetos[x].PontoDireito > painel.Largura &&
                            tamanhoScroll < painel.RetornaTelaAtual().Objetos[x].PontoDireito - painel.Largura) //Busca o maior pto final dos objetos que nao foram excluidos para recalcular o tamanho do sroll
                            tamanhoScroll = painel.RetornaTelaAtual().Objetos[x].PontoDireito - painel.Largura;
                    }
                }
                painel.ExcluirObjeto();
                Desenhar(invertertido, inverterPrefixo);
                // Updates the screen's stored scroll and the form field together, so
                // TrataBarraScroll sees the new length.
                painel.ListaTelas[painel.TelaAtual].TamanhoScroll = this.tamanhoScroll = tamanhoScroll;
                TrataBarraScroll();
            }
        }

        /// <summary>
        /// Only stores the selection in the copy buffer. Nothing is redrawn.
        /// </summary>
        private void barButtonItemCopiarObjetos_ItemClick(object sender, ItemClickEventArgs e)
        {
            painel.CopiarObjeto();
        }

        private void barButtonItemColarObjetos_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // An empty copy buffer makes paste do nothing.
                if (Gerenciador.ObjetosCopiados.Count > 0)
                {
                    int animacao = cmbAnimacao.Items.IndexOf(barEditItemAnimacao.EditValue);
                    // Called before the paste, which uses posicaoCursor as the target point.
                    ValidaPosicionamentoCursor();
                    // This is passed to ColarObjeto and is false on this path.
                    bool recalculaTamSroll = false;
                    //Se efeito scroll 2 linhas e a qtd de objetos copiada for maior que 1, lança uma exceção, pois a qtd de objetos permitidos no scroll 2 linhas é 1
                    if (animacao == cEfeitoTextoRotativo2Linhas)
                    {
                        // Throwing sends the translated message to the catch below, which shows
                        // it. The paste is not done.
                        if (Gerenciador.ObjetosCopiados.Count > 1)
                            throw new Exception(Tradutor.BuscarTraducao(Tradutor.Rotulos.Somente_um_objeto_por_vez_pode_ser_copiado_e_colado_em_paineis_com_efeito_texto_rotativo_2_linhas));

                        //Se o efeito for de scroll 2 linhas e a altura do objeto copiado for maior que a altura das linhas onde o objeto será colado, lança uma exceção
                        int alturaObjCopiado = Gerenciador.ObjetosCopiados[0].PontoInferior - Gerenciador.ObjetosCopiados[0].PontoSuperior;
                        // The copied object's height (PontoInferior - PontoSuperior) must fit the
                        // row count of the half being edited. For example, a height of 9 is
                        // refused when NroLinhasSuperior is 7.
                        if (EstaEditandoParteSuperior)
                        {
                            if (alturaObjCopiado > this.NroLinhasSuperior)
                                throw new Exception(Tradutor.BuscarTraducao(Tradutor.Rotulos.O_objeto_copiado_tem_altura_maior_que_a_altura_da_parte_superior_do_painel));
                        }
                        else
                        {
                            if (alturaObjCopiado > this.NroLinhasInferior)
                                throw new Exception(Tradutor.BuscarTraducao(Tradutor.Rotulos.O_objeto_copiado_tem_altura_maior_que_a_altura_da_parte_inferior_do_painel));
                        }
                    }

                    // The object is pasted at the cursor, into the upper or lower half as
                    // EstaEditandoParteSuperior says. NroLinhasSuperior is passed along with it.
                    painel.ColarObjeto(posicaoCursor.X, posicaoCursor.Y, EstaEditandoParteSuperior, recalculaTamSroll, this.NroLinhasSuperior);
                    if ((animacao == cEfeitoTextoRotativo) || (animacao == cEfeitoTextoRotativo2Linhas))
                    {
                        // The scroll is recomputed over every object on the screen, pasted ones
                        // included, as the largest amount by which an object's right edge passes
                        // the panel width.
                        int tamanhoScroll = 0;
                        for (int x = 0; x < painel.RetornaTelaAtual().Objetos.Count; x++)
                        {
                            if (painel.RetornaTelaAtual().Objetos[x].PontoDireito > painel.Largura &&
                                tamanhoScroll < painel.RetornaTelaAtual().Objetos[x].PontoDireito - painel.Largura) //Busca o maior pto final dos objetos para recalcular o tamanho do scroll
                                tamanhoScroll = painel.RetornaTelaAtual().Objetos[x].PontoDireito - painel.Largura;
                        }
                        painel.ListaTelas[painel.TelaAtual].TamanhoScroll = this.tamanhoScroll = tamanhoScroll;
                    }

                    DesenharPainel(painel.RetornaPontosTelaAtual(), invertertido, false, inverterPrefixo);
                    // Shows the font held by Gerenciador after the paste in the font editor.
                    barEditItemFonte.EditValue = Gerenciador.FonteSelecionada;
                    TrataBarraScroll();
                }
            }
            catch (Exception ex)
            {
                // Both the validation exceptions above and any exception from the paste end up
                // here as a message box.
                MessageBox.Show(ex.Message, Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        #endregion
        #region defezer refezer

        /// <summary>
        /// Undo and redo change painel's state, and the screen is redrawn from its current points.
        /// The scroll bar is not recalculated here.
        /// </summary>
        private void barButtonItemDesfazer_ItemClick(object sender, ItemClickEventArgs e)
        {
            painel.Desfazer();
            DesenharPainel(painel.RetornaPontosTelaAtual(), invertertido, false, inverterPrefixo);
        }

        private void barButtonItemRefazer_ItemClick(object sender, ItemClickEventArgs e)
        {
            painel.Refazer();
            DesenharPainel(painel.RetornaPontosTelaAtual(), invertertido, false, inverterPrefixo);
        }

        #endregion

        #region

        private void barButtonItemAumentarEspacamento_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Under the two-line effect, the flag is true when the first selected object starts
            // above the separator line.
            bool moveObjetoPainelSuperior = false;

            if (cmbAnimacao.Items.IndexOf(barEditItemAnimacao.EditValue) == cEfeitoTextoRotativo2Linhas)
            {
                if ((painel.RetornaTelaAtual().ObjetosSelecionados.Count > 0) && (painel.RetornaTelaAtual().ObjetosSelecionados[0].PontoSuperior < CalculaLinhaSeparadora()))
                    moveObjetoPainelSuperior = true;
            }

            // The same upper-part flag is passed as both the fourth and the last arguments.
            painel.MoveObjeto(Objeto.ObjetoAgrupador.Acao.AumentarEspacamento, 0, 0, moveObjetoPainelSuperior, 0, moveObjetoPainelSuperior);
            Desenhar(invertertido, inverterPrefixo);
            if (painel.QuantidadeObjetosSelecionados() > 0)
            {
                MostraCoordenadasCursor(painel.RetornaUltimoObjetoSelecionado().PontoEsquerdo, painel.RetornaUltimoObjetoSelecionado().PontoSuperior, false);
            }

        }

        private void barButtonItemDiminuirEspacamento_ItemClick(object sender, ItemClickEventArgs e)
        {
            painel.MoveObjeto(Objeto.ObjetoAgrupador.Acao.DiminuirEspacamento, 0, 0, false, 0, false);
            Desenhar(invertertido, inverterPrefixo);
            if (painel.QuantidadeObjetosSelecionados() > 0)
            {
                MostraCoordenadasCursor(painel.RetornaUltimoObjetoSelecionado().PontoEsquerdo, painel.RetornaUltimoObjetoSelecionado().PontoSuperior, false);
            }

        }

        #endregion

        /// <summary>
        /// Copies the check state into selecaoMultipla, which the rest of the form reads.
        /// </summary>
        private void barCheckItemSelecaoMultipla_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (barCheckItemSelecaoMultipla.Checked)
            {
                this.selecaoMultipla = true;
            }
            else
            {
                this.selecaoMultipla = false;
            }
        }

        private void barCheckItemInverterCores_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // The inversion is stored on the current screen as well as in the form field, and the
            // screen is redrawn with it.
            invertertido = barCheckItemInverterCores.Checked;
            painel.SetaModoInvertidoTelaAtual(invertertido);
            Desenhar(invertertido, inverterPrefixo);
        }

        private void barCheckItemInverterCoresPrefixo_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            this.inverterPrefixo = barCheckItemInverterCoresPrefixo.Checked;
            painel.SetaModoPrefixoInvertidoTelaAtual(inverterPrefixo);
            // The field is read back from the screen after setting it, so inverterPrefixo matches
            // what the screen actually holds.
            this.inverterPrefixo = painel.RetornaTelaAtual().ModoPrefixoInvertido;
            Desenhar(invertertido, inverterPrefixo);
        }

        private void barButtonItemCopiarPrefixo_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only screens with FgPrefixo set have a prefix to copy. Otherwise the button does
            // nothing.
            if (painel.RetornaTelaAtual().FgPrefixo)
            {
                painel.CopiarPrefixoParaTodasTelas();
                Desenhar(invertertido, inverterPrefixo);
            }
        }

        /// <summary>
        /// Validates and applies a change of animation effect to the current screen. A rejected
        /// change sets the editor back to AnimacaoAnterior and returns.
        /// </summary>
        private void barEditItemAnimacao_EditValueChanged(object sender, EventArgs e)
        {
            int animacao = 0;
            if ((barEditItemAnimacao.EditValue != null) && (painel != null) && (painel.NumeroTelasPainel > 0))
            {
                // The effect is identified by its index in cmbAnimacao's items, and those indices
                // are compared with cEfeitoTextoRotativo and cEfeitoTextoRotativo2Linhas. A value
                // that is not in the list gives -1 and is ignored.
                animacao = cmbAnimacao.Items.IndexOf(barEditItemAnimacao.EditValue);
                if (animacao >= 0)
                {
                    // The two-line effect is refused for panels whose Altura is below 11.
                    if (painel.Altura < 11 && animacao == cEfeitoTextoRotativo2Linhas)
                    {
                        MessageBox.Show(Tradutor.BuscarTraducao(Tradutor.Rotulos.O_efeito_texto_rotativo_2_linhas_nao_esta_disponivel_para_paineis_com_menos_de_11_linhas), Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Setting EditValue here raises this handler again with the previous
                        // effect, which is applied through the same checks.
                        barEditItemAnimacao.EditValue = AnimacaoAnterior;
                        return;
                    }
                    // Se não esta carregando mensagem planejada e a tela não é nova e não é Ordenação de Telas: Verifica se os objetos são compatíveis com a altura da linha do efeito de rotativo 2 linhas
                    if (!this.CarregandoCadastro && !this.TelaJaExiste && !this.OrdenandoPainel)
                    {
                        //Se os objetos não estão compatíveis com a altura da linha, lança a mensagem de aviso e sai do método									
                        if (LimparPainel(animacao))
                        {
                            MessageBox.Show(Tradutor.BuscarTraducao(Tradutor.Rotulos.Os_objetos_nao_sao_compativeis_com_a_altura_das_linhas_exclua_os_objetos_das_linhas_nao_prefixo_e_altere_novamente_para_o_efeito_rotativo_2_linhas), Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            barEditItemAnimacao.EditValue = AnimacaoAnterior;
                            return;
                        }
                    }
                    // The effect index is only applied after the checks above pass.
                    painel.SetaAnimacaoTelaAtual(cmbAnimacao.Items.IndexOf(barEditItemAnimacao.EditValue));
                    if (animacao == cEfeitoTextoRotativo || animacao == cEfeitoTextoRotativo2Linhas)
                    {
                        // Rotating effects allow scrolling up to tamanhoScroll and hide the
                        // screen-time editor. Other effects zero the scroll and show that editor.
                        txtScroll.MaxValue = tamanhoScroll;
                        barEditItemTempoTela.Visibility = BarItemVisibility.Never;
                    }
                    else
                    {
                        tamanhoScroll = 0;
                        barEditItemTempoTela.Visibility = BarItemVisibility.Always;
                    }

                    //Se a animação for texto rotativo 2 linhas, marca o prefixo estático, desmarca a seleção múltipla e oculta o item na barra de ferramentas
                    if (animacao == cEfeitoTextoRotativo2Linhas)
                    {
                        // The two-line effect forces a static prefix and single selection, and it
                        // hides the multiple-selection option. Other effects show the option again
                        // and reload the font list.
                        barCheckItemPrefixoEstatico.Checked = true;
                        barCheckItemSelecaoMultipla.Checked = false;
                        barCheckItemSelecaoMultipla.Visibility = BarItemVisibility.Never;
                    }
                    else
                    {
                        barCheckItemSelecaoMultipla.Visibility = BarItemVisibility.Always;
                        CarregarComboFontes();
                    }

                    //Se NÃO estiver ordenando a tela, chama o trataScroll
                    if (!OrdenandoPainel)
                        TrataBarraScroll();
                    // Updated only after every check has passed, so a later rejection falls back
                    // to the last accepted effect.
                    AnimacaoAnterior = barEditItemAnimacao.EditValue.ToString(); //Apos validar a mudança do tipo de animação, atualiza a ultima animação
                }
            }
        }

        /// <summary>
        /// Returns true when the current screen's objects do not suit the two-line effect. With a
        /// prefix configured, that means any object not inside the prefix by its starting point.
        /// Without a prefix, any object at all counts. For other effects, or for an empty screen,
        /// it returns false.
        /// </summary>
        private bool LimparPainel(int animacao)
        {
            if (animacao == cEfeitoTextoRotativo2Linhas && painel.RetornaTelaAtual().Objetos.Count > 0)
            {
                //Se tem prefixo configurado, verifica se algum objeto na tela é de mensagem e esta fora do prefixo
                if (tamanhoPrefixo > 0)
                {
                    foreach (Objeto.ObjetoBase objeto in painel.RetornaTelaAtual().Objetos)
                    {
                        if (!objeto.ObjetoPertencePrefixo(DradaDor.Mensagem.Painel.Objeto.ObjetoBase.Referencia.PontoInicial, tamanhoPrefixo))
                        {
                            return true;
                        }
                    }
                }
                else //Se não estiver prefixo configurado e existir objeto na tela, os objetos não são compatíveis
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true as soon as any screen in the panel uses Scroll2Linhas, and false for a
        /// panel with no screens.
        /// </summary>
        private bool ExisteTelaEfeitoScroll2Linhas()
        {
            //Verifica se existe alguma tela configurada para o efeito de scroll com 2 linhas
            foreach (Tela tela in painel.ListaTelas)
            {
                if (tela.TipoAnimacao == DradaDor.Mensagem.Painel.Animacao.AnimacaoBase.Animacoes.Scroll2Linhas)
                    return true;
            }
            return false;
        }

        private void barEditItemAnimacaoVelocidade_EditValueChanged(object sender, EventArgs e)
        {
            // The speed is stored as the item's index in cmbAnimacaoVelocidade. Values that are
            // not in the list are ignored.
            if ((barEditItemAnimacaoVelocidade.EditValue != null) && (painel != null) && (painel.NumeroTelasPainel > 0) && (cmbAnimacaoVelocidade.Items.IndexOf(barEditItemAnimacaoVelocidade.EditValue) >= 0))
            {
                painel.SetaVelocidadeAnimacaoTelaAtual(cmbAnimacaoVelocidade.Items.IndexOf(barEditItemAnimacaoVelocidade.EditValue));
            }
        }

        private void barEditItemTempoTela_EditValueChanged(object sender, EventArgs e)
        {
            // The value must be in cmbTempoTela's items, but it is the item's text, not its index,
            // that is passed to the panel.
            if ((barEditItemTempoTela.EditValue != null) && (painel != null) && (painel.NumeroTelasPainel > 0) && (cmbTempoTela.Items.IndexOf(barEditItemTempoTela.EditValue) >= 0))
            {
                painel.SetaTempoPermanenciaTelaAtual(barEditItemTempoTela.EditValue.ToString());
            }
        }

        private void barButtonItemSimulacao_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The simulation opens as a modal window over the current panel and only when at least
            // one screen exists.
            if (painel != null && painel.NumeroTelasPainel > 0)
            {
                FrmAnimacao FrmAnima = new FrmAnimacao(painel);
                FrmAnima.ShowDialog();
            }
        }

        #region Desenho

        private void barCheckItemDesenho_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // The drawing check switches the ribbon between the drawing and text-editing groups.
            if (barCheckItemDesenho.Checked)
            {
                SetaModoDesenho(true);
            }
            else
            {
                SetaModoDesenho(false);
            }
        }

        /// <summary>
        /// The drawing-tool checks act as one exclusive group. Checking one sets tipoDesenho and
        /// unchecks the other four. The handlers raised by those unchecks do nothing, because their
        /// Checked is then false. Outside drawing mode, a check changes nothing.
        /// </summary>
        private void barCheckItemDesenhoLivre_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (barCheckItemDesenhoLivre.Checked && modoDesenho)
            {
                tipoDesenho = Objeto.ObjetoDesenho.Tipo.Livre;
                barCheckItemDesenhoApagar.Checked = false;
                barCheckItemDesenhoLinha.Checked = false;
                barCheckItemDesenhoRetangulo.Checked = false;
                barCheckItemDesenhoCirculo.Checked = false;
            }
        }

        private void barCheckItemDesenhoApagar_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (barCheckItemDesenhoApagar.Checked && modoDesenho)
            {
                tipoDesenho = Objeto.ObjetoDesenho.Tipo.Apagar;
                barCheckItemDesenhoLivre.Checked = false;
                barCheckItemDesenhoLinha.Checked = false;
                barCheckItemDesenhoRetangulo.Checked = false;
                barCheckItemDesenhoCirculo.Checked = false;
            }
        }

        private void barCheckItemDesenhoLinha_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (barCheckItemDesenhoLinha.Checked && modoDesenho)
            {
                tipoDesenho = Objeto.ObjetoDesenho.Tipo.Linha;
                barCheckItemDesenhoApagar.Checked = false;
                barCheckItemDesenhoLivre.Checked = false;
                barCheckItemDesenhoRetangulo.Checked = false;
                barCheckItemDesenhoCirculo.Checked = false;

            }
        }

        private void barCheckItemDesenhoRetangulo_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (barCheckItemDesenhoRetangulo.Checked && modoDesenho)
            {
                tipoDesenho = Objeto.ObjetoDesenho.Tipo.Retangulo;
                barCheckItemDesenhoApagar.Checked = false;
                barCheckItemDesenhoLinha.Checked = false;
                barCheckItemDesenhoLivre.Checked = false;
                barCheckItemDesenhoCirculo.Checked = false;
            }
        }

        private void barCheckItemDesenhoCirculo_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (barCheckItemDesenhoCirculo.Checked && modoDesenho)
            {
                tipoDesenho = Objeto.ObjetoDesenho.Tipo.Circulo;
                barCheckItemDesenhoApagar.Checked = false;
                barCheckItemDesenhoLinha.Checked = false;
                barCheckItemDesenhoRetangulo.Checked = false;
                barCheckItemDesenhoLivre.Checked = false;
            }
        }

        /// <summary>
        /// The drawing group and the text group are never visible together.
        /// </summary>
        private void SetaModoDesenho(bool modo)
        {
            modoDesenho = modo;
           
            this.ribbonPageGroupEdicaoDesenho.Visible = 
            modo;
            this.ribbonPageGroupEdicaoTexto.Visible = !modo;
        }

        #endregion

        private void barCheckItemCopiarPrefixo_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // Has an effect only when the current screen has a prefix. Turning the check on sets
            // painel.CopiarPrefixo and copies the prefix to every screen at once. Turning it off
            // only clears the flag.
            if (painel.RetornaTelaAtual().FgPrefixo)
            {
                if (barCheckItemCopiarPrefixo.Checked)
                {
                    painel.CopiarPrefixo = true;
                    painel.CopiarPrefixoParaTodasTelas();
                }
                else
                {
                    painel.CopiarPrefixo = false;
                }
                Desenhar(invertertido, inverterPrefixo);
            }
        }

        #region Salvar Telas

        private void barButtonItemSalvar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Saves the screens and then refreshes the preview through SetaTelasVisualizacao.
            SalvarTelas();
            SetaTelasVisualizacao();
        }

        #endregion

        private void FrmMostrador_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The reason is compared by its enum name, so only closing by the user asks whether to
            // save. Answering No closes without saving, because the close is never cancelled here.
            if (e.CloseReason.ToString().Equals("UserClosing"))
            {
                if (MessageBox.Show(Tradutor.BuscarTraducao(Tradutor.Rotulos.Deseja_salvar_mensagens) + "?", Tradutor.BuscarTraducao(Tradutor.Rotulos.Aviso), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    SalvarTelas();
                }
            }
        }


    }
}
