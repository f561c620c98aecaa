/*
 * Sets up and drives the message editor form: it fills every ribbon caption and super tip with
 * translated text, fills the display-time combo, and builds the list of message indices for the
 * outbound (ida) or return (volta) direction. It also copies message records and renders the
 * dot-matrix panel. Drawing goes from Desenhar to DesenharPainel, which clears the off-screen
 * buffer, draws selection frames and then the dots, and on to DesenharCursor, which paints the
 * text cursor over the result. The drawing methods share painel, bufferDesenho, brushDesenho and
 * posicaoCursor, and ReiniciaComponenteGrafico allocates the buffer they paint into. Ribbon
 * handlers load an existing screen by number or create a new outbound or return screen and select
 * it.
 */
using EVRALOR;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Solrora.Brirobex.BLL;
using Solrora.Brirobex.DTL;
using DevExpress.XtraEditors;
using DradaDor.Mensagem.Painel;
using DradaDor.Mensagem.Painel.Objeto;
using DradaDor.Mensagem.Painel.Animacao;
using DevExpress.XtraEditors.Controls;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using DevExpress.XtraBars.Ribbon;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;


namespace DradaDor.Mensagem
{
    public partial class FrmMostrador : RibbonForm
    {
        #region "Traduções"

        /// <summary>
        /// Assigns every caption and super tip from Tradutor.BuscarTraducao and then rebuilds the
        /// time combo, so a single call refreshes the whole ribbon after the language changes. Each
        /// super tip is cleared before its entry is added, so calling this method more than once
        /// does not stack duplicate tips.
        /// </summary>
        private void SetaRotulosTraducao()
        {
            // Text here is the form's own title.
            Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Edicao_de_mensagens);
            ribbonPageEdicao.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Edicao);
            ribbonPageGroupEdicao.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Edicao);
            ribbonPageGroupAnimacao.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Efeito);

            ribbonPageGroupEdicaoDesenho.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Desenho);
            ribbonPageGroupEdicaoTela.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Tela);
            ribbonPageGroupEdicaoTexto.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Texto);

            // Captions that sit in front of an edit value or a read-out get a trailing ":"
            // appended to the translated word.
            barEditItemTempoTela.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Tempo_tela) + ":";
            barEditItemNumeroTela.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Numero) + ":";
            barStaticItemModoTela.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Modo) + ":";
            barStaticItemEdicaoLinha.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Linha) + ":";
            barStaticItemEdicaoColuna.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Coluna) + ":";
            barStaticItemMemoria.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Utilizacao_memoria) + ":";
            // Check items take the bare translation with no colon, because the caption is the
            // toggle label itself.
            barCheckItemSelecaoMultipla.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Selecao_multipla);
            barCheckItemInverterCores.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Inverter_cores);
            barCheckItemInverterCoresPrefixo.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Inverter_cores_prefixo);
            barCheckItemDesenho.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Modo_desenho);

            barEditItemAnimacaoVelocidade.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Velocidade) + ":";
            barCheckItemCopiarPrefixo.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Copiar_prefixo);

            // The simulation button caption is upper-cased after translation, so it stands out
            // whatever the language.
            barButtonItemSimulacao.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Simulacao).ToUpper();
            barButtonItemNovaTela.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Nova_tela);
            // Composite captions join two translated labels with a single space, for example the
            // Nova_tela text followed by the Volta text for the return-screen button.
            barButtonItemNovaTelaVolta.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Nova_tela) + " " + Tradutor.BuscarTraducao(Tradutor.Rotulos.Volta);
            barButtonItemSalvar.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Salvar);
            barButtonItemExcluirTela.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Excluir) + " " + Tradutor.BuscarTraducao(Tradutor.Rotulos.Tela);
            // Labels that name the two message directions, matching the "I" and "V" types used by
            // MontaListaTroca.
            lblIda.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Ida);
            lblVolta.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Volta);

            //trata super tip dos controles
            barButtonItemExcluirObjetos.SuperTip.Items.Clear();
            // The delete tip joins three translations into the form "Excluir Texto/Desenho",
            // because the button removes both text and drawing objects.
            barButtonItemExcluirObjetos.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Excluir) + " " + Tradutor.BuscarTraducao(Tradutor.Rotulos.Texto) + "/" + Tradutor.BuscarTraducao(Tradutor.Rotulos.Desenho));

            barButtonItemLimparTela.SuperTip.Items.Clear();
            barButtonItemLimparTela.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Limpar) + " " + Tradutor.BuscarTraducao(Tradutor.Rotulos.Tela));

            barButtonItemAlinharEsquerda.SuperTip.Items.Clear();
            barButtonItemAlinharEsquerda.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Alinhar_a_esquerda));

            barButtonItemAlinharDireita.SuperTip.Items.Clear();
            barButtonItemAlinharDireita.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Alinhar_a_direita));

            barButtonItemCentralizarHorizontal.SuperTip.Items.Clear();
            barButtonItemCentralizarHorizontal.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Centralizar_na_horizontal));

            barButtonItemCentralizarVertical.SuperTip.Items.Clear();
            barButtonItemCentralizarVertical.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Centralizar_na_vertical));

            barButtonItemMoverEsquerda.SuperTip.Items.Clear();
            barButtonItemMoverEsquerda.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Mover_para_esquerda));

            barButtonItemMoverDireita.SuperTip.Items.Clear();
            barButtonItemMoverDireita.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Mover_para_direita));

            barButtonItemMoverCima.SuperTip.Items.Clear();
            barButtonItemMoverCima.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Mover_para_cima));

            barButtonItemMoverBaixo.SuperTip.Items.Clear();
            barButtonItemMoverBaixo.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Mover_para_baixo));

            barButtonItemCopiarObjetos.SuperTip.Items.Clear();
            barButtonItemCopiarObjetos.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Copiar));

            barButtonItemColarObjetos.SuperTip.Items.Clear();
            barButtonItemColarObjetos.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Colar));

            barButtonItemDesfazer.SuperTip.Items.Clear();
            barButtonItemDesfazer.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Desfazer));

            barButtonItemRefazer.SuperTip.Items.Clear();
            barButtonItemRefazer.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Refazer));

            barCheckItemDesenhoLivre.SuperTip.Items.Clear();
            barCheckItemDesenhoLivre.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Desenho_livre));

            barCheckItemDesenhoRetangulo.SuperTip.Items.Clear();
            barCheckItemDesenhoRetangulo.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Retangulo));

            barCheckItemDesenhoLinha.SuperTip.Items.Clear();
            barCheckItemDesenhoLinha.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Linha));

            barCheckItemDesenhoCirculo.SuperTip.Items.Clear();
            barCheckItemDesenhoCirculo.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Circulo));

            barCheckItemDesenhoApagar.SuperTip.Items.Clear();
            barCheckItemDesenhoApagar.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Apagar));

            barButtonItemSalvar.SuperTip.Items.Clear();
            barButtonItemSalvar.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Salvar));

            barButtonItemAumentarEspacamento.SuperTip.Items.Clear();
            barButtonItemAumentarEspacamento.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Aumentar_espacamento));

            barButtonItemDiminuirEspacamento.SuperTip.Items.Clear();
            barButtonItemDiminuirEspacamento.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Diminuir_espacamento));

            // The static-prefix caption is set after the super tips but before the combo is
            // rebuilt; none of these steps depends on another.
            barCheckItemPrefixoEstatico.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Prefixo_estatico);

            //monta combo tempo tela
            MontarComboTempoTela();
        }

        #endregion "Traduções"

        /// <summary>
        /// Clears the combo and refills it with display times in seconds. The list runs from 0.6 to
        /// 23.0 in steps of 0.2 and then adds 24.0 and 25.0, giving 115 entries. Clearing first
        /// means repeated calls never duplicate entries.
        /// </summary>
        private void MontarComboTempoTela()
        {
            cmbTempoTela.Items.Clear();

            //tempo de exibição em segundos
            cmbTempoTela.Items.Add(Convert.ToString(0.6));
            cmbTempoTela.Items.Add(Convert.ToString(0.8));
            // Convert.ToString on a double uses the current culture and drops trailing zeros, so
            // 1.0 is listed as "1", and under a comma-decimal culture 0.8 is listed as "0,8".
            cmbTempoTela.Items.Add(Convert.ToString(1.0));
            cmbTempoTela.Items.Add(Convert.ToString(1.2));
            cmbTempoTela.Items.Add(Convert.ToString(1.4));
            cmbTempoTela.Items.Add(Convert.ToString(1.6));
            cmbTempoTela.Items.Add(Convert.ToString(1.8));
            cmbTempoTela.Items.Add(Convert.ToString(2.0));
            cmbTempoTela.Items.Add(Convert.ToString(2.2));
            cmbTempoTela.Items.Add(Convert.ToString(2.4));
            cmbTempoTela.Items.Add(Convert.ToString(2.6));
            cmbTempoTela.Items.Add(Convert.ToString(2.8));
            cmbTempoTela.Items.Add(Convert.ToString(3.0));
            cmbTempoTela.Items.Add(Convert.ToString(3.2));
            cmbTempoTela.Items.Add(Convert.ToString(3.4));
            cmbTempoTela.Items.Add(Convert.ToString(3.6));
            cmbTempoTela.Items.Add(Convert.ToString(3.8));
            cmbTempoTela.Items.Add(Convert.ToString(4.0));
            cmbTempoTela.Items.Add(Convert.ToString(4.2));
            cmbTempoTela.Items.Add(Convert.ToString(4.4));
            cmbTempoTela.Items.Add(Convert.ToString(4.6));
            cmbTempoTela.Items.Add(Convert.ToString(4.8));
            cmbTempoTela.Items.Add(Convert.ToString(5.0));
            cmbTempoTela.Items.Add(Convert.ToString(5.2));
            cmbTempoTela.Items.Add(Convert.ToString(5.4));
            cmbTempoTela.Items.Add(Convert.ToString(5.6));
            cmbTempoTela.Items.Add(Convert.ToString(5.8));
            cmbTempoTela.Items.Add(Convert.ToString(6.0));
            cmbTempoTela.Items.Add(Convert.ToString(6.2));
            cmbTempoTela.Items.Add(Convert.ToString(6.4));
            cmbTempoTela.Items.Add(Convert.ToString(6.6));
            cmbTempoTela.Items.Add(Convert.ToString(6.8));
            cmbTempoTela.Items.Add(Convert.ToString(7.0));
            cmbTempoTela.Items.Add(Convert.ToString(7.2));
            cmbTempoTela.Items.Add(Convert.ToString(7.4));
            cmbTempoTela.Items.Add(Convert.ToString(7.6));
            cmbTempoTela.Items.Add(Convert.ToString(7.8));
            cmbTempoTela.Items.Add(Convert.ToString(8.0));
            cmbTempoTela.Items.Add(Convert.ToString(8.2));
            cmbTempoTela.Items.Add(Convert.ToString(8.4));
            cmbTempoTela.Items.Add(Convert.ToString(8.6));
            cmbTempoTela.Items.Add(Convert.ToString(8.8));
            cmbTempoTela.Items.Add(Convert.ToString(9.0));
            cmbTempoTela.Items.Add(Convert.ToString(9.2));
            cmbTempoTela.Items.Add(Convert.ToString(9.4));
            cmbTempoTela.Items.Add(Convert.ToString(9.6));
            cmbTempoTela.Items.Add(Convert.ToString(9.8));
            cmbTempoTela.Items.Add(Convert.ToString(10.0));
            cmbTempoTela.Items.Add(Convert.ToString(10.2));
            cmbTempoTela.Items.Add(Convert.ToString(10.4));
            cmbTempoTela.Items.Add(Convert.ToString(10.6));
            cmbTempoTela.Items.Add(Convert.ToString(10.8));
            cmbTempoTela.Items.Add(Convert.ToString(11.0));
            cmbTempoTela.Items.Add(Convert.ToString(11.2));
            cmbTempoTela.Items.Add(Convert.ToString(11.4));
            cmbTempoTela.Items.Add(Convert.ToString(11.6));
            cmbTempoTela.Items.Add(Convert.ToString(11.8));
            cmbTempoTela.Items.Add(Convert.ToString(12.0));
            cmbTempoTela.Items.Add(Convert.ToString(12.2));
            cmbTempoTela.Items.Add(Convert.ToString(12.4));
            cmbTempoTela.Items.Add(Convert.ToString(12.6));
            cmbTempoTela.Items.Add(Convert.ToString(12.8));
            cmbTempoTela.Items.Add(Convert.ToString(13.0));
            cmbTempoTela.Items.Add(Convert.ToString(13.2));
            cmbTempoTela.Items.Add(Convert.ToString(13.4));
            cmbTempoTela.Items.Add(Convert.ToString(13.6));
            cmbTempoTela.Items.Add(Convert.ToString(13.8));
            cmbTempoTela.Items.Add(Convert.ToString(14.0));
            cmbTempoTela.Items.Add(Convert.ToString(14.2));
            cmbTempoTela.Items.Add(Convert.ToString(14.4));
            cmbTempoTela.Items.Add(Convert.ToString(14.6));
            cmbTempoTela.Items.Add(Convert.ToString(14.8));
            cmbTempoTela.Items.Add(Convert.ToString(15.0));
            cmbTempoTela.Items.Add(Convert.ToString(15.2));
            cmbTempoTela.Items.Add(Convert.ToString(15.4));
            cmbTempoTela.Items.Add(Convert.ToString(15.6));
            cmbTempoTela.Items.Add(Convert.ToString(15.8));
            cmbTempoTela.Items.Add(Convert.ToString(16.0));
            cmbTempoTela.Items.Add(Convert.ToString(16.2));
            cmbTempoTela.Items.Add(Convert.ToString(16.4));
            cmbTempoTela.Items.Add(Convert.ToString(16.6));
            cmbTempoTela.Items.Add(Convert.ToString(16.8));
            cmbTempoTela.Items.Add(Convert.ToString(17.0));
            cmbTempoTela.Items.Add(Convert.ToString(17.2));
            cmbTempoTela.Items.Add(Convert.ToString(17.4));
            cmbTempoTela.Items.Add(Convert.ToString(17.6));
            cmbTempoTela.Items.Add(Convert.ToString(17.8));
            cmbTempoTela.Items.Add(Convert.ToString(18.0));
            cmbTempoTela.Items.Add(Convert.ToString(18.2));
            cmbTempoTela.Items.Add(Convert.ToString(18.4));
            cmbTempoTela.Items.Add(Convert.ToString(18.6));
            cmbTempoTela.Items.Add(Convert.ToString(18.8));
            cmbTempoTela.Items.Add(Convert.ToString(19.0));
            cmbTempoTela.Items.Add(Convert.ToString(19.2));
            cmbTempoTela.Items.Add(Convert.ToString(19.4));
            cmbTempoTela.Items.Add(Convert.ToString(19.6));
            cmbTempoTela.Items.Add(Convert.ToString(19.8));
            cmbTempoTela.Items.Add(Convert.ToString(20.0));
            cmbTempoTela.Items.Add(Convert.ToString(20.2));
            cmbTempoTela.Items.Add(Convert.ToString(20.4));
            cmbTempoTela.Items.Add(Convert.ToString(20.6));
            cmbTempoTela.Items.Add(Convert.ToString(20.8));
            cmbTempoTela.Items.Add(Convert.ToString(21.0));
            cmbTempoTela.Items.Add(Convert.ToString(21.2));
            cmbTempoTela.Items.Add(Convert.ToString(21.4));
            cmbTempoTela.Items.Add(Convert.ToString(21.6));
            cmbTempoTela.Items.Add(Convert.ToString(21.8));
            cmbTempoTela.Items.Add(Convert.ToString(22.0));
            cmbTempoTela.Items.Add(Convert.ToString(22.2));
            cmbTempoTela.Items.Add(Convert.ToString(22.4));
            cmbTempoTela.Items.Add(Convert.ToString(22.6));
            cmbTempoTela.Items.Add(Convert.ToString(22.8));
            cmbTempoTela.Items.Add(Convert.ToString(23.0));
            // Past 23.0 the step changes from 0.2 to whole seconds, so only 24 and 25 follow.
            cmbTempoTela.Items.Add(Convert.ToString(24.0));
            cmbTempoTela.Items.Add(Convert.ToString(25.0));
        }

        #region fncrotinas de controle

        /// <summary>
        /// Monta a lista de indices das mensagens de ida ou de volta a serem trocadas
        /// </summary>
        /// <param name="ida">flag ida, true parametro troca predefinido ida false volta</param>
        private void MontaListaTroca(bool ida)
        {
            //lista de troca
            ListaTroca = new List<int>();

            //varre as mensagens
            for (int i = 0; i < listaMensagens.Count; i++)
            {
                //tipo atribuido
                if (listaMensagens[i].FgTipo != null)
                {
                    //carrega para ida
                    if (ida)
                    {
                        // FgTipo has already been checked against null above, so IsNullOrEmpty
                        // only lets the empty string through here. A message with null FgTipo
                        // lands in neither list. For example, types ["I", null, "V", "", "X"] give
                        // [0, 3] for ida and [2] for volta, and "X" appears in neither.
                        if (listaMensagens[i].FgTipo.Equals("I") || string.IsNullOrEmpty(listaMensagens[i].FgTipo))
                        {
                            // The list stores positions in listaMensagens, not the messages
                            // themselves, and ListaTroca is replaced on every call, so earlier
                            // results are discarded.
                            ListaTroca.Add(i);
                        }
                    }
                    else
                    {
                        // The comparison is ordinal and case-sensitive, so only an upper-case "V"
                        // counts as a return message.
                        if (listaMensagens[i].FgTipo.Equals("V"))
                        {
                            //adiciona para troca
                            ListaTroca.Add(i);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copia a mensagem vinda do banco para o controle de edição
        /// </summary>
        /// <param name="mensagemCopiar">Mensagem padrão Brirobex</param>
        /// <returns>Mensagem engine</returns>
        private static ItMensagem CopiarMensagem(ItMensagem mensagemCopiar)
        {
            // Builds a new ItMensagem by assigning the listed properties one by one. Any
            // ItMensagem property not named in this initializer keeps its default value in the
            // result, so a property added to the type later must also be added here to survive the
            // copy.
            var mensagemItem = new ItMensagem
            {
                IdMensagem = mensagemCopiar.IdMensagem,
                IdRoteiro = mensagemCopiar.IdRoteiro,
                NrEfeito = mensagemCopiar.NrEfeito,
                NrScroll = mensagemCopiar.NrScroll,
                NrTempoEfeito = mensagemCopiar.NrTempoEfeito,
                NrTempoPermanencia = mensagemCopiar.NrTempoPermanencia,
                XmlObjeto = mensagemCopiar.XmlObjeto,
                IdConfiguracao = mensagemCopiar.IdConfiguracao,
                FgTipo = mensagemCopiar.FgTipo,
                FgInvertido = mensagemCopiar.FgInvertido,
                FgPrefixoInvertido = mensagemCopiar.FgPrefixoInvertido,
                BytesTela = mensagemCopiar.BytesTela,
                FgPrefixo = mensagemCopiar.FgPrefixo
            };
            // The input object is never modified; callers receive a separate ItMensagem instance.
            return mensagemItem;
        }

        /// <summary>
        /// Desenha o painel
        /// </summary>
        /// <param name="inverter">Inverte cores</param>
        /// <param name="inverterPrefixo">Inverte cores do prefixo</param>
        private void Desenhar(bool inverter, bool inverterPrefixo)
        {
            //busca a tela
            DesenharPainel(painel.RetornaPontosTelaAtual(), inverter, true, inverterPrefixo);

            //piscar cursor
            if (painel.QuantidadeObjetosSelecionados() > 0)
            {
                //busca a posição do cursor
                posicaoCursor = painel.RetornaPosicaoCursor();
            }
            // The cursor is painted after DesenharPainel has rendered, so it sits on top of the
            // dots. When nothing is selected, posicaoCursor keeps whatever value it held before.
            DesenharCursor(posicaoCursor.X, posicaoCursor.Y, true);
        }

        /// <summary>
        /// Desenha o Painel
        /// </summary>
        /// <param name="pontos">Pontos desenhados em memoria</param>
        /// <param name="inverter">Flag inverter cores</param>
        /// <param name="mostrarSelecao">Flag mostrar seleção</param>
        /// <param name="inverterPrefixo">Flag inverter cores prefixo</param>
        private void DesenharPainel(int[,] pontos, bool inverter, bool mostrarSelecao, bool inverterPrefixo)
        {
            // When either the panel model or the off-screen buffer is null the method does
            // nothing, so it is harmless to call before ReiniciaComponenteGrafico has allocated
            // the buffer.
            if (painel != null && bufferDesenho != null)
            {
                //limpa o painel para posterior desenho
                bufferDesenho.Graphics.Clear(painel.CorFundo);

                //desenha selções
                if (mostrarSelecao)
                {
                    // Selection frames are drawn right after the clear and before the dots, so any
                    // dot that overlaps a frame is painted over it.
                    DesenhaAreaSelecionada();
                }

                //varre a matriz de desenho
                for (int i = 0; i <= pontos.GetUpperBound(0); i++)
                {
                    // Index i is the row (dimension 0) and becomes the Y pixel, while j is the
                    // column (dimension 1) and becomes the X pixel. Columns with j below tamanho
                    // belong to the prefix area, and tamanho is 0 when the current screen has
                    // FgPrefixo off.
                    for (int j = 0; j <= pontos.GetUpperBound(1); j++)
                    {
                        //calcula tamanho prefixo se necessário
                        int tamanho = painel.RetornaTelaAtual().FgPrefixo ? painel.TamanhoPrefixo : 0;

                        //trata desenho
                        if (pontos[i, j] == 1)
                        {
                            //recupera o poder de desenho X e Y
                            var retangulo = new Rectangle(
                                GerenciadorDesenho.ConvertePontoParaPixel(j),
                                GerenciadorDesenho.ConvertePontoParaPixel(i),
                                GerenciadorDesenho.TamanhoPonto,
                                GerenciadorDesenho.TamanhoPonto);

                            //estando invertido em relação ao prefixo
                            if ((inverter && j >= tamanho) || (inverterPrefixo && j < tamanho))
                            {
                                // In an inverted region a lit dot is painted in the background
                                // colour. For example, with tamanho 8, inverter true and
                                // inverterPrefixo false, a lit dot at j = 10 turns
                                // background-coloured, while a lit dot at j = 3 still gets
                                // CorPrefixo.
                                SetaCorDesenho(painel.CorFundo);
                            }
                            else
                            {
                                //cor de dentro do prefixo se for o caso
                                if (j <= (tamanho - 1))
                                {
                                    // j <= tamanho - 1 is the same test as j < tamanho, so prefix
                                    // columns use CorPrefixo and all other columns use CorPoints.
                                    SetaCorDesenho(painel.CorPrefixo);
                                }
                                else
                                {
                                    // CorPontos is the normal colour for lit dots outside the
                                    // prefix.
                                    SetaCorDesenho(painel.CorPontos);
                                }
                            }

                            //desenha
                            bufferDesenho.Graphics.FillEllipse(brushDesenho, retangulo);
                        }

                        //estando invertido em relação ao prefixo
                        if ((inverter && j >= tamanho) || (inverterPrefixo && j < tamanho))
                        {
                            //desenha ponto apagado na tela
                            if (pontos[i, j] == 0)
                            {
                                //recupera o poder de desenho X e Y
                                var retangulo = new Rectangle(GerenciadorDesenho.ConvertePontoParaPixel(j),
                                                              GerenciadorDesenho.ConvertePontoParaPixel(i),
                                                              GerenciadorDesenho.TamanhoPonto,
                                                              GerenciadorDesenho.TamanhoPonto);

                                //cor de dentro do prefixo se for o caso
                                if (j <= (tamanho - 1))
                                {
                                    // This second pass paints the unlit dots of an inverted region
                                    // in their normal colour, which completes the negative image.
                                    // With the earlier example, an unlit dot at j = 10 is drawn in
                                    // CorPontos, while an unlit dot at j = 3 is left as
                                    // background.
                                    SetaCorDesenho(painel.CorPrefixo);
                                }
                                else
                                {
                                    SetaCorDesenho(painel.CorPontos);
                                }

                                //desenha
                                bufferDesenho.Graphics.FillEllipse(brushDesenho, retangulo);
                            }
                        }
                    }
                }

                //desenha buffer
                bufferDesenho.Render();
            }
        }

        /// <summary>
        /// Desenha o cursor
        /// </summary>
        /// <param name="x">Posição X</param>
        /// <param name="y">Posição Y</param>
        /// <param name="desenha">Flag desenha</param>
        private void DesenharCursor(int x, int y, bool desenha)
        {
            //altura fonte
            var altura = 0;

            //quando tem seleção multipla não mostra o cursor
            if (!selecaoMultipla && !modoDesenho)
            {
                //busca a altura da fonte
                if (painel != null)
                {
                    //recupera altura da fonte
                    if (painel.QuantidadeObjetosSelecionados() > 0)
                    {
                        // The cursor height comes from the font of the last selected object only
                        // when that object is an ObjetoTexto. If a non-text object is last, altura
                        // stays 0 and the cursor rectangle has no height.
                        if (painel.RetornaUltimoObjetoSelecionado() is ObjetoTexto)
                        {
                            altura = (painel.RetornaUltimoObjetoSelecionado() as ObjetoTexto).Fonte.Altura;
                        }
                    }
                    else
                    {
                        // With nothing selected, the cursor height falls back to the alturaFonte
                        // field.
                        altura = alturaFonte;
                    }
                }

                //apenas mostra cursor quando objetos selecionados e controle focado
                if (pnlPainel.Focused)
                {
                    //muda posição cursor
                    if (painel.QuantidadeObjetosSelecionados() > 0 && painel.RetornaUltimoObjetoSelecionado() is ObjetoTexto)
                    {
                        // This updates posicaoCursor, but the rectangle below is built from the x
                        // and y parameters, so the new position is only used when a later call
                        // passes posicaoCursor in.
                        posicaoCursor = (painel.RetornaUltimoObjetoSelecionado() as ObjetoTexto).CalculaPosicaoCursor();
                    }

                    //recupera o poder de desenho X e Y
                    var retangulo = new Rectangle(GerenciadorDesenho.ConvertePontoParaPixel(x),
                                                  GerenciadorDesenho.ConvertePontoParaPixel(y),
                                                  2,
                                                  GerenciadorDesenho.ConvertePontoParaPixel(altura));

                    //desenho
                    if (desenha)
                    {
                        // Passing desenha false paints the same 2-pixel-wide bar in the background
                        // colour, which erases the cursor. Alternating true and false calls make
                        // it blink.
                        SetaCorDesenho(corCursor);
                    }
                    else
                    {
                        //apaga
                        SetaCorDesenho(painel.CorFundo);
                    }

                    //desenha
                    bufferDesenho.Graphics.FillRectangle(brushDesenho, retangulo);
                    // Render copies the buffer to the panel at once, so the cursor change shows
                    // without a full redraw.
                    bufferDesenho.Render();
                }
            }
        }

        /// <summary>
        /// Desenha a seleção
        /// </summary>
        private void DesenhaAreaSelecionada()
        {
            // The frames are drawn only when at least one object is selected and the panel model
            // exists.
            if (painel != null && painel.QuantidadeObjetosSelecionados() > 0)
            {
                //varre lista de objetos desenhando as seleções
                foreach (var objeto in painel.RetornaObjetosSelecionados())
                {
                    //desenha na tela
                    int pontoEsquerdoPixel = GerenciadorDesenho.ConvertePontoParaPixel(objeto.PontoEsquerdo);
                    // Each edge is given in dot units and is converted to pixels separately before
                    // the rectangle is built.
                    int pontoDireitoPixel = GerenciadorDesenho.ConvertePontoParaPixel(objeto.PontoDireito);
                    int pontoSuperiorPixel = GerenciadorDesenho.ConvertePontoParaPixel(objeto.PontoSuperior);
                    int pontoInferiorPixel = GerenciadorDesenho.ConvertePontoParaPixel(objeto.PontoInferior);

                    // Width and height are the pixel differences between opposite edges. For
                    // example, a left edge of 40 px and a right edge of 100 px give a width of 60.
                    // The "- 0" terms leave no inset.
                    var retangulo = new Rectangle(
                    pontoEsquerdoPixel,
                    pontoSuperiorPixel,
                    (pontoDireitoPixel - pontoEsquerdoPixel) - 0,
                    (pontoInferiorPixel - pontoSuperiorPixel) - 0);

                    //desenha o retangulo a seleção
                    ControlPaint.DrawFocusRectangle(bufferDesenho.Graphics, retangulo, Color.White, painel.CorFundo);
                }
            }
        }

        /// <summary>
        /// Reinicia a modo gráfico
        /// </summary>
        private void ReiniciaComponenteGrafico()
        {
            //libera espaços de memoria alocado se necessário
            if (bufferDesenho != null)
            {
                // The old buffer is cleared to the panel colour before its Graphics is disposed,
                // so no stale frame is left on screen while the new buffer is allocated.
                bufferDesenho.Graphics.Clear(pnlPainel.BackColor);
                bufferDesenho.Graphics.Dispose();
            }

            //recarrega
            //verifica se existe painel e modifica
            if (painel != null)
            {
                //exibe o tempo da tela
                barEditItemTempoTela.EditValue = painel.ListaTelas[painel.TelaAtual].TempoPermanenciaTela;
                // The ribbon editors are refreshed from the current screen, with the animation
                // type and speed converted by GerenciadorDesenho into the values the editors
                // expect.
                barEditItemAnimacao.EditValue = GerenciadorDesenho.TrataAnimcao(painel.ListaTelas[painel.TelaAtual].TipoAnimacao);
                barEditItemAnimacaoVelocidade.EditValue = (GerenciadorDesenho.TrataVelocidadeAnimacao(painel.ListaTelas[painel.TelaAtual].VelocidadeAnimacao));
            }

            //inicia buffer de desenho
            contextoDesenho = BufferedGraphicsManager.Current;
            // The buffer is sized to pnlPainel.DisplayRectangle at this moment, so after the panel
            // changes size this method must run again for drawing to cover the new area.
            bufferDesenho = contextoDesenho.Allocate(pnlPainel.CreateGraphics(), pnlPainel.DisplayRectangle);

            //limpa por segurança
            bufferDesenho.Graphics.Clear(pnlPainel.BackColor);

            //seta a dimensão no painel
            SetaDimensaoPosicaoPainelInterface();

            //renderiza
            bufferDesenho.Render();
        }

        /// <summary>
        /// Seta a cor caneta
        /// </summary>
        protected void SetaCorDesenho(Color cor)
        {
            // Every fill in this form uses the single shared brushDesenho, so its colour must be
            // set immediately before each FillEllipse or FillRectangle call.
            brushDesenho.Color = cor;
        }

        /// <summary>
        /// Seta tipo animação na tela atual para barra de rolagem
        /// </summary>
        private void TrataAnimacaoTelaScroll()
        {
            // The Scroll enum value is converted to Int16 for the panel model. The editor is then
            // set from the value the current screen reports back, so it shows what was actually
            // stored.
            painel.SetaAnimacaoTelaAtual(Convert.ToInt16(AnimacaoBase.Animacoes.Scroll));
            barEditItemAnimacao.EditValue = GerenciadorDesenho.TrataAnimcao(painel.RetornaTelaAtual().TipoAnimacao);
        }

        /// <summary>
        /// Seta o tamanho do scroll par animação
        /// </summary>
        private void TrataBarraScroll()
        {
            // Applies the tamanhoScroll field to the current screen, then resizes the panel so the
            // display matches the new scroll size.
            painel.SetaScrollTelaAtual(tamanhoScroll);

            //redimensiona painel
            RedimensionaPainel();
        }

        #endregion "fncrotinas de controle"

        #region fncrotinas controles

        /// <summary>
        /// Does nothing while the edit value is null or no panel is loaded. Otherwise it converts
        /// the value to Int16 and loads that screen.
        /// </summary>
        private void barEditItemNumeroTela_EditValueChanged(object sender, EventArgs e)
        {
            if (barEditItemNumeroTela.EditValue != null && painel != null)
            {
                CarregaTelaExistente(Convert.ToInt16(barEditItemNumeroTela.EditValue));
            }
        }

        /// <summary>
        /// Clique novo
        /// </summary>
        private void barButtonItemNovaTela_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The fourth argument is true only when the panel has a prefix (TamanhoPrefixo > 0). A
            // non-null result is passed to pnl_Click with null EventArgs, as if the user had
            // clicked it, so the new screen becomes the selected one.
            var pnl = NovaTela(true, false, true, painel.TamanhoPrefixo > 0);
            if (pnl != null)
            {
                pnl_Click(pnl, null);
            }
        }

        /// <summary>
        /// Clique novo
        /// </summary>
        private void barButtonItemNovaTelaVolta_ItemClick(object sender, ItemClickEventArgs e)
        {
            // This call is the same as the one for a new screen, except that its second argument
            // is true.
            var pnl = NovaTela(true, true, true, painel.TamanhoPrefixo > 0);
            if (pnl != null)
            {
                pnl_Click(pnl, null);
            }
        }

        #endregion "fncrotinas controles"
    }
}
