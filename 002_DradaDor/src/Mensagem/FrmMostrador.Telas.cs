/*
 * Edits the list of screens (ListaTelas entries) of a message shown on a panel of dots, and keeps
 * one ItMensagem per screen in listaMensagens. Before the panel switches screens,
 * InsereMensagemLista copies the current screen's editor state into that list, so NovaTela and
 * CarregaTelaExistente both store the outgoing screen first. SalvarTelas adds each screen's byte
 * map and passes the list to the business layer. SetaTelasVisualizacao redraws up to twenty
 * thumbnails into the fixed panels pnl00 to pnl19 and renumbers screens and messages by position.
 * In route mode "I" screens are split into "Ida" and "Volta" sets of at most ten each.
 */
using EVRALOR;
using System;
namespace DradaDor.Mensagem {
    public partial class FrmMostrador : DevExpress.XtraBars.Ribbon.RibbonForm {
        /// <summary>
        /// Stores the current screen, then builds the list of empty screens to remove and writes
        /// every message with its screen's byte map.
        /// </summary>
        private void SalvarTelas() {
            System.Collections.Generic.List<int> listaRemocao = new System.Collections.Generic.List<int>();
            // The screen on display is only in listaMensagens after this call, so its latest
            // editor values would otherwise not be saved.
            this.InsereMensagemLista();
            for (int i = 0; i < this.painel.NumeroTelasPainel; i++) {
                if (this.painel.ListaTelas[i].Objetos.Count == 0) {
                    // Numbers added here are 1-based: an empty first screen is sent as 1.
                    listaRemocao.Add(i + 1);
                }
            }
            try {
                // Message i is paired with ListaTelas[i], which relies on SetaTelasVisualizacao
                // having renumbered each IdMensagem to its screen position plus one.
                for (int i = 0; i < this.listaMensagens.Count; i++) {
                    this.listaMensagens[i].BytesTela = this.painel.ListaTelas[i].RetornaMapaBytesTela(this.painel.TamanhoPrefixo);
                }
                this.RoteiroDTL.FgPrefixoEstatico = barCheckItemPrefixoEstatico.Checked;
                Gerenciador.Negocio.Mensagem.GravarMensagem(this.listaMensagens, this.RoteiroDTL, this.codigoConfiguracao, listaRemocao);
            }
            catch (System.Exception ex) {
                // Any failure in building the byte maps or saving is shown to the user here and is
                // not rethrown.
                System.Windows.Forms.MessageBox.Show(
                    Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_salvar) + " " +
                    Tradutor.BuscarTraducao(Tradutor.Rotulos.Mensagem) + "!\n" +
                    Tradutor.BuscarTraducao(Tradutor.Rotulos.Mensagem_do_sistema) + ": " +
                    ex.Message, Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Rebuilds the panel from the stored messages, or opens one blank screen if there are
        /// none. The blank screen gets a prefix only when the panel's prefix size is above zero.
        /// </summary>
        private void InicializaListaMensagens() {
            try {
                if (this.listaMensagensDTL.Count == 0) {
                    this.NovaTela(true, false, false, painel.TamanhoPrefixo > 0);
                }
                else {
                    foreach (var mensagem in listaMensagensDTL) {
                        // FgTipo "V" is the value Interface2DTL writes for a "Volta" screen. Any
                        // other value, including "I" and "", creates the screen as "Ida" or as a
                        // screen with no mode, as NovaTela decides from modoRoteiro.
                        if (mensagem.FgTipo.Equals("V")) {
                            this.NovaTela(false, true, false, mensagem.FgPrefixo == "S");
                        }
                        else {
                            this.NovaTela(false, false, false, mensagem.FgPrefixo == "S");
                        }
                        this.painel.SetaAnimacaoTelaAtual(mensagem.NrEfeito);
                        this.painel.SetaVelocidadeAnimacaoTelaAtual(mensagem.NrTempoEfeito);
                        this.painel.SetaTempoPermanenciaTelaAtual(mensagem.NrTempoPermanencia.ToString("N1"));
                        this.painel.SetaScrollTelaAtual(mensagem.NrScroll);
                        // The stored XML restores the screen's objects after its animation, timing
                        // and scroll settings have been applied.
                        this.painel.RetornaTelaAtual().AtribuirXML(mensagem.XmlObjeto);
                        painel.SetaModoInvertidoTelaAtual(mensagem.FgInvertido.Equals("S"));
                        painel.SetaModoPrefixoInvertidoTelaAtual(mensagem.FgPrefixoInvertido.Equals("S"));
                        // CarregaTelaExistente first calls InsereMensagemLista, so each restored
                        // screen is copied into listaMensagens as it is loaded.
                        this.CarregaTelaExistente((int)mensagem.IdMensagem);
                    }
                    // After the loop the last restored screen is current, so screen 1 is loaded
                    // again to leave the editor on the first screen.
                    this.CarregaTelaExistente(1);
                    this.barEditItemNumeroTela.EditValue = 1;
                }
            }
            catch {
                // Any exception while restoring stops the loop at that message, and only a generic
                // error is shown.
                System.Windows.Forms.MessageBox.Show(Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_buscar_mensagens), Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Adds a screen when fewer than 20 exist and the Ida/Volta limit allows it, then refreshes
        /// the thumbnails and the memory bar in all cases. nova applies default or copied settings,
        /// volta picks the "Volta" set, and botaoNovaTela copies settings from the selected screen.
        /// Returns the last thumbnail panel used, or null when there is no panel.
        /// </summary>
        private System.Windows.Forms.Panel NovaTela(bool nova, bool volta, bool botaoNovaTela, bool fgPrefixo) {
            if (this.painel != null) {
                // TrataCriacaoTelaIdaVolta increments a counter as a side effect. Because of the
                // short-circuit it is called only when the 20-screen limit has not been reached.
                if (this.painel.NumeroTelasPainel < 20 && TrataCriacaoTelaIdaVolta(volta)) {
                    // The outgoing screen is stored before painel.NovaTela makes the new screen
                    // current. When no screen exists there is nothing to store.
                    if (this.painel.NumeroTelasPainel > 0) this.InsereMensagemLista();
                    this.painel.NovaTela(this.alturaFonte, this.larguraFonte, this.sufixoFonte, this.tamanhoScroll, fgPrefixo);
                    if (nova) {
                        this.painel.RetornaTelaAtual().TamanhoScroll = this.tamanhoScroll;
                        if (botaoNovaTela) {
                            this.painel.SetaAnimacaoTelaAtual((int)this.painel.ListaTelas[TelaSelecionada].TipoAnimacao);
                            // Maps the speed enum to the combo position: Lenta 0, Media 1, Rapida
                            // 2, the same index form that Interface2DTL stores in NrTempoEfeito.
                            switch (this.painel.ListaTelas[TelaSelecionada].VelocidadeAnimacao) {
                                case (Painel.Animacao.AnimacaoBase.VelocidadeAnimacao.Lenta): {
                                        this.painel.SetaVelocidadeAnimacaoTelaAtual(0); break;
                                    }
                                case (Painel.Animacao.AnimacaoBase.VelocidadeAnimacao.Media): {
                                        this.painel.SetaVelocidadeAnimacaoTelaAtual(1); break;
                                    }
                                case (Painel.Animacao.AnimacaoBase.VelocidadeAnimacao.Rapida): {
                                        this.painel.SetaVelocidadeAnimacaoTelaAtual(2); break;
                                    }
                            }
                            this.painel.SetaTempoPermanenciaTelaAtual(this.painel.ListaTelas[TelaSelecionada].TempoPermanenciaTela);
                            this.painel.SetaModoInvertidoTelaAtual(invertertido);
                            this.painel.SetaModoPrefixoInvertidoTelaAtual(inverterPrefixo);
                        }
                        else {
                            // The defaults for a new screen are animation 0, speed 0 and a display
                            // time of "3".
                            this.painel.SetaAnimacaoTelaAtual(0);
                            this.painel.SetaVelocidadeAnimacaoTelaAtual(0);
                            this.painel.SetaTempoPermanenciaTelaAtual(Convert.ToString(3d));
                        }
                        this.painel.SetaScrollTelaAtual(0);
                        this.barEditItemAnimacao.EditValue = GerenciadorDesenho.TrataAnimcao(painel.RetornaTelaAtual().TipoAnimacao);
                        this.barEditItemAnimacaoVelocidade.EditValue = GerenciadorDesenho.TrataVelocidadeAnimacao(painel.RetornaTelaAtual().VelocidadeAnimacao);
                        this.barEditItemTempoTela.EditValue = painel.RetornaTelaAtual().TempoPermanenciaTela;
                    }
                    // Only route mode "I" gives screens a mode. modoTela is kept in step because
                    // Interface2DTL reads it to set FgTipo.
                    if (this.modoRoteiro.Equals("I")) {
                        if (volta) {
                            this.painel.SetaModoTelaAtual("Volta");
                            this.modoTela = "Volta";
                        }
                        else {
                            this.painel.SetaModoTelaAtual("Ida");
                            this.modoTela = "Ida";
                        }
                    }
                    else {
                        this.painel.SetaModoTelaAtual("");
                        this.modoTela = "";
                    }
                    this.barStaticItemModoTela.Caption = GerenciadorDesenho.RetornaModoTela(this.painel.RetornaTelaAtual().Modo);
                    this.barEditItemNumeroTela.EditValue = this.painel.RetornaNumeroTelaAtual();
                    // TelaSelecionada is 0-based, while RetornaNumeroTelaAtual and the number
                    // editor are 1-based.
                    this.TelaSelecionada = this.painel.RetornaNumeroTelaAtual() - 1;
                    this.txtNumeroTela.MaxValue = this.painel.NumeroTelasPainel;
                    this.ReiniciaComponenteGrafico();
                    this.brushDesenho = new System.Drawing.SolidBrush(this.painel.CorFundo);
                    this.posicaoCursor = new System.Drawing.Point(0, 0);
                }
                // This and the memory recalculation below also run when no screen was added, so a
                // refused creation still refreshes the thumbnails and the memory bar.
                System.Windows.Forms.Panel panel = SetaTelasVisualizacao();

                var todasConfiguracoes = Gerenciador.Negocio.Configuracao.BuscarTodasConfiguracoesPorProjeto(this.codigoProjeto);
                var todosPaineis = Gerenciador.Negocio.Painel.BuscarTodosPaineis();
                var todosRoteiros = Gerenciador.Negocio.Roteiro.BuscarRoteirosPorProjeto(this.codigoProjeto);
                var todasMensagens = Gerenciador.Negocio.Mensagem.BuscarTudo();

                // Memory use is recomputed from every configuration, panel, route and message
                // loaded from the business layer, not from the unsaved listaMensagens.
                barEditItemBarraMemoria.EditValue = Gerenciador.Negocio.Configuracao.CalculaMemoriaPorConfiguracao(this.codigoProjeto, this.codigoConfiguracao, todasConfiguracoes, todosPaineis, todosRoteiros, todasMensagens);
                barEditItemBarraMemoria.Refresh();

                this.AnimacaoAnterior = this.barEditItemAnimacao.EditValue.ToString();

                return panel;
            }
            return null;
        }
        /// <summary>
        /// Upserts the current screen's state, keyed on IdMensagem, which is the current screen's
        /// 1-based number. An existing entry is replaced at the same index so list order keeps
        /// matching ListaTelas. Otherwise the entry is appended.
        /// </summary>
        private void InsereMensagemLista() {
            int? indexOf = -1;
            Solrora.Brirobex.DTL.ItMensagem mensagem = this.Interface2DTL();
            if (this.listaMensagens.Count > 0) {
                foreach (var m in this.listaMensagens) {
                    if (m.IdMensagem == mensagem.IdMensagem) {
                        indexOf = this.listaMensagens.IndexOf(m);
                        break;
                    }
                }
                // indexOf stays -1 unless a match was found in the loop above.
                if (indexOf >= 0) {
                    this.listaMensagens.RemoveAt((int)indexOf);
                    this.listaMensagens.Insert((int)indexOf, mensagem);
                }
                else {
                    this.listaMensagens.Add(mensagem);
                }
            }
            else {
                this.listaMensagens.Add(mensagem);
            }
        }
        /// <summary>
        /// Builds a message from the form state. The effect and speed are stored as positions of
        /// the editor values in their combos, and the flags are stored as "S"/"N".
        /// </summary>
        private Solrora.Brirobex.DTL.ItMensagem Interface2DTL() {
            Solrora.Brirobex.DTL.ItMensagem mensagem = new Solrora.Brirobex.DTL.ItMensagem {
                IdMensagem = this.painel.RetornaNumeroTelaAtual(),
                IdRoteiro = this.codigoRoteiro,
                IdConfiguracao = codigoConfiguracao,
                NrEfeito = cmbAnimacao.Items.IndexOf(barEditItemAnimacao.EditValue),
                NrTempoEfeito = cmbAnimacaoVelocidade.Items.IndexOf(barEditItemAnimacaoVelocidade.EditValue),
                NrTempoPermanencia = Convert.ToDouble(barEditItemTempoTela.EditValue)
            };

            // An empty modoTela gives "", "Ida" gives "I", and any other mode gives "V".
            // InicializaListaMensagens reads "V" back as a "Volta" screen.
            if (string.IsNullOrEmpty(modoTela)) {
                mensagem.FgTipo = "";
            }
            else if (modoTela.Equals("Ida")) {
                mensagem.FgTipo = "I";
            }
            else {
                mensagem.FgTipo = "V";
            }
            if (painel != null) mensagem.XmlObjeto = this.painel.RetornaTelaAtual().ObterXML();

            // The scroll comes from the form field tamanhoScroll, which CarregaTelaExistente and
            // barButtonItemLimparTela keep equal to the current screen's value.
            mensagem.NrScroll = tamanhoScroll;
            mensagem.FgInvertido = this.painel.RetornaTelaAtual().ModoInvertido ? "S" : "N";
            mensagem.FgPrefixoInvertido = this.painel.RetornaTelaAtual().ModoPrefixoInvertido ? "S" : "N";
            mensagem.FgPrefixo = this.painel.RetornaTelaAtual().FgPrefixo ? "S" : "N";
            return mensagem;
        }
        /// <summary>
        /// Stores the current screen, switches the panel to screen numero (1-based), and then pulls
        /// that screen's settings back into the form fields and editors.
        /// </summary>
        private void CarregaTelaExistente(int numero) {
            InsereMensagemLista();
            this.painel.CarregaTelaExistente(numero);
            tamanhoScroll = this.painel.RetornaTelaAtual().TamanhoScroll;

            this.modoTela = this.painel.RetornaTelaAtual().Modo;
            // The animation editor is only enabled here, when the screen has no scroll. A positive
            // scroll leaves its enabled state unchanged.
            if(tamanhoScroll <= 0) barEditItemAnimacao.Enabled = true;
            barEditItemAnimacao.EditValue = GerenciadorDesenho.TrataAnimcao(painel.RetornaTelaAtual().TipoAnimacao);
            barEditItemAnimacaoVelocidade.EditValue = GerenciadorDesenho.TrataVelocidadeAnimacao(painel.RetornaTelaAtual().VelocidadeAnimacao);
            barStaticItemModoTela.Caption = GerenciadorDesenho.RetornaModoTela(painel.RetornaTelaAtual().Modo);
            barEditItemTempoTela.EditValue = painel.RetornaTelaAtual().TempoPermanenciaTela;

            barCheckItemInverterCores.Checked = painel.RetornaTelaAtual().ModoInvertido;
            barCheckItemInverterCoresPrefixo.Checked = painel.RetornaTelaAtual().ModoPrefixoInvertido;

            // With the copy option checked, each screen load pushes the current prefix to all
            // screens. It uses the form field tamanhoPrefixo, not painel.TamanhoPrefixo.
            if(tamanhoPrefixo > 0 && barCheckItemCopiarPrefixo.Checked) {
                painel.CopiarPrefixoParaTodasTelas();
            }

            SetaDimensaoPosicaoPainelInterface();

            ReiniciaComponenteGrafico();
            DesenharPainel(painel.RetornaPontosTelaAtual(), invertertido, false, inverterPrefixo);

            SetaTelasVisualizacao();
        }
        /// <summary>
        /// Sets up the horizontal scroll bar when the drawn panel is wider than the visible client
        /// area of pnlEdicao. Otherwise the bar keeps its previous SmallChange, LargeChange and
        /// Value.
        /// </summary>
        private void SetaValoresBarraScroll() {
            scrollPainel.Minimum = 0;
            scrollPainel.Maximum = this.pnlPainel.Width + 10;

            if(this.pnlPainel.Width > this.pnlEdicao.ClientSize.Width) {   //Tamanho Maior que Tela
                scrollPainel.SmallChange = 0;    //Nao Incrementa Valor quando click no proprio scroll
                scrollPainel.LargeChange = this.pnlEdicao.ClientSize.Width;  //Incremento do Valor
                // ScrollBar.Value throws unless the value lies between Minimum and Maximum, so the
                // cursor's pixel X must fall within 0 to pnlPainel.Width + 10.
                scrollPainel.Value = GerenciadorDesenho.ConvertePontoParaPixel(posicaoCursor.X);  // Tamanho Atual da Mensagem
                // The panel is resized for a position 200 pixels before the cursor's scroll value.
                RedimensionaPainelScroll(scrollPainel.Value - 200);
            }
        }
        private void MostraScrollPainel() {
            // This compares against pnlEdicao.Width, whereas SetaValoresBarraScroll compares
            // against its ClientSize.Width.
            if(this.pnlPainel.Width > this.pnlEdicao.Width) {
                this.scrollPainel.Visible = true;
            }
            else {
                this.scrollPainel.Visible = false;
            }
        }
        private void HandleScroll(object sender, System.Windows.Forms.ScrollEventArgs e) {
            this.RedimensionaPainelScroll(e.NewValue);
        }
        /// <summary>
        /// Sets pnlPainel's height to the panel height in pixels plus 3 and centers it on the form.
        /// The centering uses the width from SetBounds, which is pnlEdicao.Width + 2 × novoValor.
        /// For example, a 1000 px form, an 800 px edit area and novoValor 50 give a width of 900
        /// and X = 500 - 450 = 50.
        /// </summary>
        private void RedimensionaPainelScroll(int novoValor) {
            this.pnlPainel.SetBounds(this.pnlEdicao.Bounds.X, this.pnlPainel.Bounds.Y,
                    (this.pnlEdicao.Width + (novoValor * 2)), GerenciadorDesenho.ConvertePontoParaPixel(this.painel.Altura) + 3);
            //Seta a Posição do Painel
            this.pnlPainel.Location = new System.Drawing.Point(
                    this.Size.Width / 2 - this.pnlPainel.Size.Width / 2,
                    this.pnlPainel.Bounds.Y);
            // The final width is Largura + tamanhoScroll points converted to pixels, as
            // SetaDimensaoPosicaoPainelInterface sizes it, replacing the width set by SetBounds above.
            this.pnlPainel.Size = new System.Drawing.Size(GerenciadorDesenho.ConvertePontoParaPixel(this.painel.Largura + this.tamanhoScroll), this.pnlPainel.Height);
        }
        /// <summary>
        /// In route mode "I" this allows at most ten "Ida" and ten "Volta" screens and counts each
        /// allowed creation. In other modes it always allows creation, leaving the limit to the
        /// 20-screen check in NovaTela. The counters are not decreased here.
        /// </summary>
        private bool TrataCriacaoTelaIdaVolta(bool volta) {
            bool criaTelaIdaVolta = false;
            if(this.modoRoteiro.Equals("I")) {
                if(volta) {
                    if(this.numeroTelasVolta < 10) {
                        this.numeroTelasVolta++;
                        criaTelaIdaVolta = true;
                    }
                }
                else {
                    if(this.numeroTelasIda < 10) {
                        this.numeroTelasIda++;
                        criaTelaIdaVolta = true;
                    }
                }
            }
            else {
                criaTelaIdaVolta = true;
            }
            return criaTelaIdaVolta;
        }

        /// <summary>
        /// Assigns a thumbnail panel to each screen, draws it, renumbers the screen and its
        /// message, and records the pairing. It returns the panel given to the last screen, or null
        /// when there are no screens.
        /// </summary>
        private System.Windows.Forms.Panel SetaTelasVisualizacao() {
            System.Windows.Forms.Panel panel = null;
            System.Collections.Generic.Stack<System.Windows.Forms.Panel> pilhaIda = new System.Collections.Generic.Stack<System.Windows.Forms.Panel>(10);
            System.Collections.Generic.Stack<System.Windows.Forms.Panel> pilhaVolta = new System.Collections.Generic.Stack<System.Windows.Forms.Panel>(10);
            // The panels are pushed in reverse order, so Pop hands out pnl00, pnl01 and so on, and
            // pnl10 onward for the second stack.
            pilhaIda.Push(this.pnl09);
            pilhaIda.Push(this.pnl08);
            pilhaIda.Push(this.pnl07);
            pilhaIda.Push(this.pnl06);
            pilhaIda.Push(this.pnl05);
            pilhaIda.Push(this.pnl04);
            pilhaIda.Push(this.pnl03);
            pilhaIda.Push(this.pnl02);
            pilhaIda.Push(this.pnl01);
            pilhaIda.Push(this.pnl00);

            pilhaVolta.Push(this.pnl19);
            pilhaVolta.Push(this.pnl18);
            pilhaVolta.Push(this.pnl17);
            pilhaVolta.Push(this.pnl16);
            pilhaVolta.Push(this.pnl15);
            pilhaVolta.Push(this.pnl14);
            pilhaVolta.Push(this.pnl13);
            pilhaVolta.Push(this.pnl12);
            pilhaVolta.Push(this.pnl11);
            pilhaVolta.Push(this.pnl10);
            if (this.painel != null) {
                System.Drawing.BufferedGraphics graficoVisualizacao = System.Drawing.BufferedGraphicsManager.Current.Allocate(this.pnlVisualizacao.CreateGraphics(), this.pnlVisualizacao.DisplayRectangle);
                graficoVisualizacao.Graphics.Clear(System.Drawing.Color.Transparent);
                // Indexed by the two-digit number in the panel name (00 to 19). Slots with no
                // screen keep 0, so they point at the first screen.
                this.telasVisualizacao = new int[20];
                // Every number label is hidden first. SetaPosicaoPainelVisualizacao shows again
                // only the labels of slots in use.
                this.EscondeNumerosTelas();
                for (int i = 0; i < painel.NumeroTelasPainel; i++) {
                    if (painel.ListaTelas[i].Modo != null && modoRoteiro.Equals("I")) {
                        if (painel.ListaTelas[i].Modo.Equals("Volta")) {
                            // Stack.Pop throws on an empty stack, so this depends on the limits of
                            // 20 screens and ten per direction enforced in NovaTela and
                            // TrataCriacaoTelaIdaVolta.
                            panel = pilhaVolta.Pop();
                        }
                        else {
                            // "Ida" screens, and screens without a mode, fill pnl00 to pnl09 first
                            // and then continue into pnl10 to pnl19.
                            if (pilhaIda.Count > 0) {
                                panel = pilhaIda.Pop();
                            }
                            else {
                                panel = pilhaVolta.Pop();
                            }
                        }
                        this.SetaPosicaoPainelVisualizacao(panel);
                        this.DesenharPainelVisualizacao(painel.ListaTelas[i].PontosPainel, panel, painel.ListaTelas[i].ModoInvertido, painel.ListaTelas[i].ModoPrefixoInvertido, i);
                    }
                    else {
                        if (pilhaIda.Count > 0) {
                            panel = pilhaIda.Pop();
                        }
                        else {
                            panel = pilhaVolta.Pop();
                        }
                        SetaPosicaoPainelVisualizacao(panel);
                        this.DesenharPainelVisualizacao(painel.ListaTelas[i].PontosPainel, panel, painel.ListaTelas[i].ModoInvertido, painel.ListaTelas[i].ModoPrefixoInvertido, i);
                    }
                    // The screen's Numero and, when it exists, the message's IdMensagem are
                    // rewritten to the position plus one, which keeps them aligned after screens
                    // are removed or reordered.
                    if (listaMensagens.Count > i) listaMensagens[i].IdMensagem = painel.ListaTelas[i].Numero = i + 1;
                    SetaArrayTelaVisualizacao(i, panel);
                }
                graficoVisualizacao.Render();
                graficoVisualizacao.Dispose();
            }
            return panel;
        }
        /// <summary>
        /// Hides every label in pnlIda and pnlVolta, which includes the thumbnail number labels.
        /// </summary>
        private void EscondeNumerosTelas() {
            foreach (var ctl in pnlIda.Controls) {
                if (ctl is System.Windows.Forms.Label) (ctl as System.Windows.Forms.Label).Hide();
            }

            foreach (var ctl in pnlVolta.Controls) {
                if (ctl is System.Windows.Forms.Label) (ctl as System.Windows.Forms.Label).Hide();
            }
        }
        /// <summary>
        /// Places a thumbnail by its name. For pnl13, tela is 13 and linha is 3, so its top is 3 ×
        /// (thumbnail height + 5), and label lblTela13 shows "14" inside pnlVolta.
        /// </summary>
        private void SetaPosicaoPainelVisualizacao(System.Windows.Forms.Panel panel) {
            int linha = Convert.ToInt16(panel.Name.Substring(4, 1));
            int tela = Convert.ToInt16(panel.Name.Substring(3, 2));
            panel.Hide();
            // The row comes from the last digit only, so pnl03 and pnl13 share a vertical position
            // in their two containers.
            this.linhaVisualizacao = (linha * (GerenciadorDesenho.ConvertePontoParaPixelVisualizacao(painel.Altura) + 5));
            panel.SetBounds(10, this.linhaVisualizacao,
                    (GerenciadorDesenho.ConvertePontoParaPixelVisualizacao(this.painel.Largura)), GerenciadorDesenho.ConvertePontoParaPixelVisualizacao(painel.Altura));
            //Seta a Posição do Painel
            panel.Location = new System.Drawing.Point(
                    this.pnlIda.Size.Width / 2 - panel.Size.Width / 2,
                    this.linhaVisualizacao);
            // The label is looked up in pnlIda, then in pnlVolta, and created if neither has it.
            // It is then moved to the container that matches the slot number.
            System.Windows.Forms.Control[] ands = this.pnlIda.Controls.Find("lblTela" + tela.ToString(), true);
            System.Windows.Forms.Label lbl = null;
            if (ands.Length > 0) lbl = ands[0] as System.Windows.Forms.Label;
            else {
                System.Windows.Forms.Control[] volta = this.pnlVolta.Controls.Find("lblTela" + tela.ToString(), true);
                if (volta.Length > 0) lbl = volta[0] as System.Windows.Forms.Label;
                else lbl = new System.Windows.Forms.Label();
            }

            lbl.Name = "lblTela" + tela.ToString();
            lbl.SetBounds(5, this.linhaVisualizacao, 30, cEfeitoTextoRotativo);
            lbl.Text = (tela + 1).ToString();
            lbl.Font = new System.Drawing.Font("Tahoma", 10F);
            lbl.Show();
            lbl.Refresh();
            if (tela < 10) lbl.Parent = this.pnlIda;
            else lbl.Parent = this.pnlVolta;
            panel.Show();
            panel.Refresh();
            // Under X11 the panel just shown is painted once more when its expose arrives, over
            // the preview drawn next; that paint is taken here.
            System.Windows.Forms.Application.DoEvents();
        }
        /// <summary>
        /// Draws one screen's dot matrix into a thumbnail panel. Row i and column j of pontos give
        /// the dot's position, and columns below the prefix width are drawn as prefix.
        /// </summary>
        private void DesenharPainelVisualizacao(int[,] pontos, System.Windows.Forms.Panel pnl, bool inverter, bool inverterPrefixo, int indexTelaAtual) {
            // These are static settings on GerenciadorDesenho, so they stay in effect after this
            // method returns.
            GerenciadorDesenho.TamanhoPontoVisualizacao = 2;
            GerenciadorDesenho.IntervaloEntrePontosVisualizacao = 0;
            System.Drawing.BufferedGraphics graficoVisualizacao = System.Drawing.BufferedGraphicsManager.Current.Allocate(pnl.CreateGraphics(), pnl.DisplayRectangle);
            graficoVisualizacao.Graphics.Clear(painel.CorFundo);
            System.Drawing.SolidBrush escolhaBrush = new System.Drawing.SolidBrush(painel.CorPontos);

            if (this.painel != null) {
                for (int i = 0; i <= pontos.GetUpperBound(0); i++) {
                    for (int j = 0; j <= pontos.GetUpperBound(1); j++) {
                        // The prefix width counts only when this screen has FgPrefixo set.
                        // Otherwise every column is drawn as message.
                        int prefixo = painel.ListaTelas[indexTelaAtual].FgPrefixo ? painel.TamanhoPrefixo : 0;
                        if (pontos[i, j] == 1) {
                            System.Drawing.Rectangle novoRetangulo = new System.Drawing.Rectangle(
                                GerenciadorDesenho.ConvertePontoParaPixelVisualizacao(j), GerenciadorDesenho.ConvertePontoParaPixelVisualizacao(i), GerenciadorDesenho.TamanhoPontoVisualizacao, GerenciadorDesenho.TamanhoPontoVisualizacao);
                            // In an inverted zone a lit dot is painted in the background color,
                            // and the block below paints the unlit dots. With prefix 8 and only
                            // inverter set, a lit dot in column 10 vanishes, an unlit one in
                            // column 10 gets CorPontos, and a lit one in column 3 gets CorPrefixo.
                            if ((inverter && j >= prefixo) || (inverterPrefixo && j < prefixo)) escolhaBrush.Color = painel.CorFundo;
                            else if (j <= prefixo - 1) escolhaBrush.Color = painel.CorPrefixo;
                            else escolhaBrush.Color = painel.CorPontos;
                            graficoVisualizacao.Graphics.FillEllipse(escolhaBrush, novoRetangulo);
                        }

                        if ((inverter && j >= prefixo) || (inverterPrefixo && j < prefixo)) {
                            if (pontos[i, j] == 0) {
                                System.Drawing.Rectangle novoRetangulo = new System.Drawing.Rectangle(
                                 GerenciadorDesenho.ConvertePontoParaPixelVisualizacao(j), GerenciadorDesenho.ConvertePontoParaPixelVisualizacao(i), GerenciadorDesenho.TamanhoPontoVisualizacao, GerenciadorDesenho.TamanhoPontoVisualizacao);
                                if (j <= prefixo - 1) escolhaBrush.Color = painel.CorPrefixo;
                                else escolhaBrush.Color = painel.CorPontos;
                                graficoVisualizacao.Graphics.FillEllipse(escolhaBrush, novoRetangulo);
                            }
                        }

                    }
                }
            }
            graficoVisualizacao.Render();
            graficoVisualizacao.Dispose();
            escolhaBrush.Dispose();
        }

        /// <summary>
        /// Selects the screen shown in the double-clicked thumbnail, using the two digits in the
        /// sender's name as the slot. A name without digits at that position, such as
        /// pnlVisualizacao, throws and falls back to slot 1.
        /// </summary>
        private void pnlVisualizacao_DoubleClick(object sender, EventArgs e) {
            int numero = 0;
            try {
                numero = Convert.ToInt16(((System.Windows.Forms.Panel)sender).Name.Substring(3, 2));
            }
            catch {
                numero = 1;
            }
            // TelaJaExiste is true only while the number editor value and TelaSelecionada are
            // assigned. The editor gets the 1-based number, TelaSelecionada the 0-based index.
            this.TelaJaExiste = true;
            this.barEditItemNumeroTela.EditValue = this.telasVisualizacao[numero] + 1;
            this.TelaSelecionada = this.telasVisualizacao[numero];
            this.TelaJaExiste = false;
        }
        private void SetaArrayTelaVisualizacao(int tela, System.Windows.Forms.Panel panel) {
            this.telasVisualizacao[Convert.ToInt16(panel.Name.Substring(3, 2))] = tela;
        }
        /// <summary>
        /// Applies only to the two-line rotating effect with the cursor outside the prefix. It then
        /// snaps the cursor to the bottom of the upper or lower half, depending on where the cursor
        /// is. When the cursor is inside a prefix, only the full font list is reloaded.
        /// </summary>
        private void ValidaPosicionamentoCursor() {
            try {
                this.EstaEditandoParteSuperior = false;
                if (cmbAnimacao.Items.IndexOf(this.barEditItemAnimacao.EditValue) != cEfeitoTextoRotativo2Linhas
                        || (tamanhoPrefixo > 0 && posicaoCursor.X < tamanhoPrefixo)) {
                    if (tamanhoPrefixo > 0 && posicaoCursor.X < tamanhoPrefixo) {
                        CarregarComboFontes(null);
                    }
                    return;
                }
                int linhaSeparadora = this.CalculaLinhaSeparadora();
                this.NroLinhasSuperior = 0;
                this.NroLinhasInferior = 0;
                // Height 16 gives separator 8, 7 upper lines and 8 lower lines. Height 15 gives
                // separator 8 and 7 lines in each half, leaving the middle row between them.
                if (!NumeroEhPar(this.painel.Altura)) {
                    this.NroLinhasSuperior = linhaSeparadora - 1;
                    this.NroLinhasInferior = linhaSeparadora - 1;
                }
                else {
                    this.NroLinhasSuperior = linhaSeparadora - 1;
                    this.NroLinhasInferior = linhaSeparadora;
                }

                if (this.posicaoCursor.Y < linhaSeparadora) {
                    this.ValidaAlturaFonte(this.NroLinhasSuperior, "superior");
                    // The cursor Y is placed so the font ends at the last upper line. With 7 upper
                    // lines and a font 7 high, Y is 0.
                    click.Y = clickPixel.Y = this.posicaoCursor.Y = this.NroLinhasSuperior - this.painel.RetornaTelaAtual().FonteSelecionada.Altura;
                    this.EstaEditandoParteSuperior = true;
                }
                else {
                    this.ValidaAlturaFonte(this.NroLinhasInferior, "inferior");
                    // The result is twice the lower line count minus the font height. Height 16
                    // with a font 7 high gives 9, which covers rows 9 to 15. Height 15 gives 7,
                    // which the step below turns into 8, covering rows 8 to 14.
                    click.Y = clickPixel.Y = this.posicaoCursor.Y = this.NroLinhasInferior + this.NroLinhasInferior - this.painel.RetornaTelaAtual().FonteSelecionada.Altura;

                    if (!NumeroEhPar(painel.Altura)) {
                        click.Y = clickPixel.Y = this.posicaoCursor.Y = this.posicaoCursor.Y + 1;
                    }
                }
                this.DesenharCursor(this.posicaoCursor.X, this.posicaoCursor.Y, true);
            }
            catch (Exception ex) {
                throw ex;
            }
        }
        /// <summary>
        /// An odd height h gives h/2 + 1 (15 gives 8), and an even height gives h/2 (16 gives 8).
        /// </summary>
        private int CalculaLinhaSeparadora() {
            int linhaSeparadora = 0;
            if (!NumeroEhPar(painel.Altura)) {
                linhaSeparadora = (painel.Altura / 2) + 1;
            }
            else {
                linhaSeparadora = painel.Altura / 2;
            }
            return linhaSeparadora;
        }
        private static bool NumeroEhPar(int numero) {
            if (numero % 2 == 0) {
                return true;
            }
            else {
                return false;
            }
        }
        /// <summary>
        /// Throws a translated error when the current screen's font height, or the number in the
        /// first two characters of the font editor, exceeds alturaMaximaFonte. A font editor value
        /// that is shorter than two characters or does not start with digits also throws. The
        /// finally block always limits the font combo to fonts no taller than the maximum, even
        /// when an error is thrown.
        /// </summary>
        private void ValidaAlturaFonte(int alturaMaximaFonte, string partePainel) {
            try {
                if (this.painel.RetornaTelaAtual().FonteSelecionada.Altura > alturaMaximaFonte ||
                    Convert.ToInt32(this.barEditItemFonte.EditValue.ToString().Substring(0, 2)) > alturaMaximaFonte) {
                    if (partePainel.Equals("superior")) {
                        throw new Exception(Tradutor.BuscarTraducao(Tradutor.Rotulos.A_altura_da_fonte_selecionada_eh_maior_que_a_altura_da_parte_superior_do_painel));
                    }
                    else {
                        throw new Exception(Tradutor.BuscarTraducao(Tradutor.Rotulos.A_altura_da_fonte_selecionada_eh_maior_que_a_altura_da_parte_inferior_do_painel));
                    }
                }
            }
            catch (Exception ex) {
                throw ex;
            }
            finally {
                this.CarregarComboFontes(Convert.ToInt32(alturaMaximaFonte));
            }
        }
        /// <summary>
        /// Clears the current screen's objects and resets its scroll and the form's scroll to 0. It
        /// then updates the scroll bar, redraws the editor and refreshes the thumbnails.
        /// </summary>
        private void barButtonItemLimparTela_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            this.painel.LimpaObjetosTelaAtual();
            painel.ListaTelas[painel.TelaAtual].TamanhoScroll = tamanhoScroll = 0;
            TrataBarraScroll();
            this.DesenharPainel(this.painel.RetornaPontosTelaAtual(), this.invertertido, false,inverterPrefixo);
            SetaTelasVisualizacao();
        }
        /// <summary>
        /// With no height the combo lists every font. Otherwise it lists only the fonts no taller
        /// than the given height.
        /// </summary>
        private void CarregarComboFontes(int? altura = null) {
            this.cmbFonte.Items.Clear();
            if (!altura.HasValue) {
                foreach (Gerenciador.Fonte fonte in Gerenciador.ListaFontes) {
                    this.cmbFonte.Items.Add(fonte.NmFonte);
                }
            }
            else {
                foreach (Gerenciador.Fonte fonte in Gerenciador.BuscarFontesMenorIgualAltura(altura.Value)) {
                    this.cmbFonte.Items.Add(fonte.NmFonte);
                }
            }
        }
        /// <summary>
        /// Every paint of either thumbnail container redraws all thumbnails.
        /// </summary>
        private void pnlIda_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
            this.SetaTelasVisualizacao();
        }
        private void pnlVolta_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
            this.SetaTelasVisualizacao();
        }
        /// <summary>
        /// The test uses the 0-based TelaSelecionada, but the change is made to the panel's current
        /// screen. Turning off prefix inversion clears the flag and redraws, but leaves the check
        /// box as it is.
        /// </summary>
        private void barButtonDesabilitarPrefixo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            if(TelaSelecionada > 0) { //Não Temos prefixo na tela zero
                painel.RetornaTelaAtual().FgPrefixo = false;
                if(barCheckItemInverterCoresPrefixo.Checked) {
                    inverterPrefixo = false;
                    painel.SetaModoPrefixoInvertidoTelaAtual(inverterPrefixo);
                    this.Desenhar(this.invertertido, this.inverterPrefixo);
                }
                SetarPossicaoFimPrefixo();
            }
        }
    }
}
