/*
 * Plays a simulation of a Painel's screens inside a dialog. On load it translates the captions,
 * allocates a double buffer sized to the panel, and builds a FilmeAnimacao from the transitions
 * between the screens that hold objects. While loading, it inverts the points of inverted screens
 * in the shared Painel. Clicking Executar starts a high-priority thread that loops over the film's
 * scenes and draws each frame into the buffer with delays, until pararAnimacao is set. Closing
 * aborts that thread and applies the same inversions again to the same screens.
 */
using EVRALOR;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DradaDor.Mensagem.Painel;
using DradaDor.Mensagem.Painel.Animacao;
using Solrora.Brirobex.BLL;
using Solrora.Brirobex.DTL;

namespace DradaDor.Mensagem
{
    /// <summary>
    /// Formulario de Simulaçao de mensagens
    /// </summary>
    public class FrmAnimacao : XtraForm
    {
        ///<summary>
        /// Buffer de desenho do componente
        ///</summary>
        /// <respositorios id="2.7">
        /// Utilizada no componente grfico
        /// </respositorios>
        private BufferedGraphics bufferDesenho;

        ///<summary>
        /// Contexto do buffer de desenho
        ///</summary>
        /// <respositorios id="2.8">
        /// Utilizada no componente grfico
        /// </respositorios>
        private BufferedGraphicsContext contextoDesenho;

        ///<summary>
        /// Brush Utilizado na pintura do componente
        ///</summary>
        /// <respositorios id="2.9">
        /// Utilizada no componente grfico
        /// </respositorios>
        private SolidBrush brushDesenho;


        /// <summary>
        /// Armazena o filme de animação a ser executado
        /// </summary>
        private FilmeAnimacao filmeAnimacao;

        /// <summary>
        /// Referência para o objeto que contém a apresentação atualmente execultada
        /// </summary>
        private readonly Painel.Painel objetoPainel;

        /// <summary>
        /// Referencia para a thread que execulta a animação em separado
        /// </summary>
        public Thread ThreadAnimacao { get; set;}

        /// <summary>
        /// Indica se deve para a animação ou continuar executando
        /// </summary>
        bool pararAnimacao;

        private IContainer components;
        private PanelControl pnlEdicao;
        private Panel pnlPainel;
        private BarManager barManagerAnimacao;
        private Bar barraStatus;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarStaticItem barStaticItemMensagem;
        private BarButtonItem barButtonItemExecutar;


        /// <summary>
        /// The painel passed in is drawn from and is also changed: CarregaFilmeAnimacao and
        /// FrmAnimacao_FormClosing both invert its screens' points.
        /// </summary>
        public FrmAnimacao(Painel.Painel painel)
        {
            InitializeComponent();

            objetoPainel = painel;

        }
        /// <summary>
        /// Order matters here. ReiniciaComponenteGrafico must size the panel and allocate
        /// bufferDesenho before any frame is drawn, and the film must exist before Executar can run
        /// ExecutaAnimacao.
        /// </summary>
        private void FrmAnimacao_Load(object sender, EventArgs e)
        {
            /// <summary>
            /// Traduzindo textos dos controles.
            /// </summary>
            SetaRotulosTraducao();
            /// <summary>
            /// Inicializa variaveis do componente de desenho de acordo com objeto atual.
            /// </summary>
            ReiniciaComponenteGrafico();
            /// <summary>
            /// Carrega currilumario 
            /// </summary>
            CarregaFilmeAnimacao();
            // Clears the designer placeholder text so the status message stays blank until a
            // simulation starts.
            barStaticItemMensagem.Caption = "";
        }

        private void FrmAnimacao_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ThreadAnimacao stays null when Executar was never clicked, so there is nothing to
            // stop in that case.
            if(ThreadAnimacao != null)
                 ThreadAnimacao.Abort();

            // Undo the inversion applied in CarregaFilmeAnimacao so the shared Painel screens
            // return to their stored state. The start column and the FgPrefixo check match those
            // used when loading.
            for (int c = 0; c < objetoPainel.NumeroTelasPainel; c++)
            {
                if (objetoPainel.ListaTelas[c].ModoInvertido)
                    objetoPainel.ListaTelas[c].InverterPontosTela(
                        objetoPainel.ListaTelas[c].FgPrefixo ? objetoPainel.TamanhoPrefixo : 0);
                if(objetoPainel.ListaTelas[c].ModoPrefixoInvertido && objetoPainel.ListaTelas[c].FgPrefixo)
                    objetoPainel.ListaTelas[c].InverterPontosTelaPrefixo(objetoPainel.TamanhoPrefixo);
            }
            // The loop in ExecutaAnimacao also reads this flag, between scenes and around each
            // pass of the film.
            pararAnimacao = true;
        }
        private void barButtonItemExecutar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Disabling the button keeps a second animation thread from starting. Nothing in this
            // form enables it again.
            barButtonItemExecutar.Enabled = false;
            ThreadAnimacao = new Thread(ExecutaAnimacao) {Priority = ThreadPriority.Highest };
            ThreadAnimacao.Start();
        }
        /// <summary>
        /// Cria o currículo de animação tratando o prefixo
        /// </summary>
        private void CarregaFilmeAnimacao()
        {
            int contador = 0;
            List<int> indices = new List<int>();
            List<int[,]> quadros = new List<int[,]>();
            /// <alteração>
            /// Identificando telas ativas e inverter pontos para telas invertidas.
            /// </alteração>

            for (contador = 0; contador < objetoPainel.NumeroTelasPainel; contador++)
            {
                // A screen counts as active only when it has at least one object. indices keeps
                // the active screens' positions in ascending order.
                if (objetoPainel.ListaTelas[contador].Objetos.Count > 0)
                    indices.Add(contador);
                // The inversion is applied to every screen, active or not. It starts after the
                // prefix columns when the screen has FgPrefixo, otherwise at column 0.
                if (objetoPainel.ListaTelas[contador].ModoInvertido)
                    objetoPainel.ListaTelas[contador].InverterPontosTela(
                        objetoPainel.ListaTelas[contador].FgPrefixo ? objetoPainel.TamanhoPrefixo : 0);
                if (objetoPainel.ListaTelas[contador].ModoPrefixoInvertido && objetoPainel.ListaTelas[contador].FgPrefixo)
                    objetoPainel.ListaTelas[contador].InverterPontosTelaPrefixo(objetoPainel.TamanhoPrefixo);

            }
            // The film is created before the empty check, so ListaCenas holds no scenes rather
            // than being null when no screen is active.
            filmeAnimacao = new FilmeAnimacao();
           
            if (indices.Count <= 0)
                return;
            
            /// <alteração>
            /// Buscando quadros de animação da última tela com a primeira.
            /// Carregar dados para animação de transição.
            /// </alteração>

            contador = indices.Count - 1;
            // The first scene is the transition from the last active screen to the first one, so
            // the played loop wraps around. Speed, dwell time and animation type always come from
            // the destination screen. For example, active indices [0,2,5] produce the scenes 5→0,
            // 0→2 and 2→5. With a single active screen there is one scene from that screen to
            // itself, and the loop below runs zero times.
            quadros = objetoPainel.BuscaQuadrosAnimacao(indices[contador], indices[0]);
            filmeAnimacao.MontarFilmeAnimacao(quadros, objetoPainel.ListaTelas[indices[0]].VelocidadeAnimacao, 
                                              Convert.ToDouble(objetoPainel.ListaTelas[indices[0]].TempoPermanenciaTela),
                                              objetoPainel.ListaTelas[indices[0]].TipoAnimacao);


            for (contador = 0; contador < indices.Count - 1; contador++)
            {
                quadros = objetoPainel.BuscaQuadrosAnimacao(indices[contador], indices[contador + 1]);
                filmeAnimacao.MontarFilmeAnimacao(quadros, objetoPainel.ListaTelas[indices[contador + 1]].VelocidadeAnimacao,
                                                  Convert.ToDouble(objetoPainel.ListaTelas[indices[contador + 1]].TempoPermanenciaTela),
                                                  objetoPainel.ListaTelas[indices[contador + 1]].TipoAnimacao);
            }
            
        }

       
        /// <summary>
        /// Atualiza mensagem de simulação 
        /// </summary>
        private void AtualizarMensagem()
        {
            // This is called from the animation thread. Invoke re-runs the method on the UI
            // thread, where InvokeRequired is false, so the caption is set there.
            if (InvokeRequired)
            {
                var dlg = new dlgAtualizarMensagem(AtualizarMensagem);
                Invoke(dlg);
            }
            else
            {
                barStaticItemMensagem.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Simulacao_em_andamento);
                barStaticItemMensagem.Refresh();
            }
        }
        private delegate void dlgAtualizarMensagem();
        /// <summary>
        /// Executa animação 
        /// </summary>
        private void ExecutaAnimacao()
        {
            // Resetting the flag lets a run start even if a previous value was left set.
            pararAnimacao = false;

            AtualizarMensagem();
            
            // The whole film repeats until pararAnimacao becomes true.
            while (!pararAnimacao)
            {
                foreach (CenaAnimacao cena in filmeAnimacao.ListaCenas)
                {
                    // The flag is checked only between scenes. A scene that has started plays all
                    // its frames and its dwell time unless the thread is aborted.
                    if (pararAnimacao)
                        break;

                    foreach (int[,] quadro in cena.Quadros)
                    {
                        DesenharPainel(quadro, false);
                        // Velocidade is the pause after each frame, in milliseconds. It passes
                        // through Convert.ToInt16, so values outside the Int16 range throw
                        // OverflowException.
                        Thread.Sleep((int)Convert.ToInt16(cena.Velocidade));
                    }
                    // TempoPermanencia is in seconds and is scaled to milliseconds, so 2.5 becomes
                    // a 2500 ms pause on the scene's last frame.
                    Thread.Sleep(Convert.ToInt32(cena.TempoPermanencia*1000));
                }
            }
            barStaticItemMensagem.Caption = "";
            barStaticItemMensagem.Refresh();
            
        }

        private void SetaDimensaoPosicaoPainelInterface()
        {
            // Sizes the panel to the painel's width and height converted to pixels, plus 3 pixels.
            pnlPainel.SetBounds(pnlPainel.Bounds.X,
                                pnlPainel.Bounds.Y,
                                GerenciadorDesenho.ConvertePontoParaPixel(objetoPainel.Largura) + 3,
                                GerenciadorDesenho.ConvertePontoParaPixel(objetoPainel.Altura) + 3);

            // Centres the panel horizontally in pnlEdicao and keeps its Y. For example, a 953-wide
            // pnlEdicao and a 603-wide panel give X = 476 - 301 = 175.
            pnlPainel.Location = new Point(
                (pnlEdicao.Size.Width / 2) - (pnlPainel.Size.Width / 2), pnlPainel.Bounds.Y);

        }

        /// <summary>
        /// Desenha os pontos no painel.
        /// </summary>
        /// <param name="pontos">Matriz de pontos.</param>
        /// <param name="inverter">Inverter pontos.</param>
        /// <respositorios id="2.20">
        /// Utilizado no componente grfico
        /// </respositorios>
        private void DesenharPainel(int[,] pontos, bool inverter)
        {
            if (objetoPainel != null)
            {

                if (bufferDesenho != null)
                {
                    // The whole buffer is cleared on every frame, so each matrix is drawn from
                    // scratch.
                    bufferDesenho.Graphics.Clear(objetoPainel.CorFundo);
                    // GetUpperBound is inclusive. Rows map to Y and columns map to X, each
                    // converted to pixels, and each point is a TamanhoPonto circle.
                    for (int linha = 0; linha <= pontos.GetUpperBound(0); linha++)
                    {
                        for (int coluna = 0; coluna <= pontos.GetUpperBound(1); coluna++)
                        {
                            if (pontos[linha, coluna] == 1)
                            {
                                var posicao = new Rectangle(GerenciadorDesenho.ConvertePontoParaPixel(coluna), GerenciadorDesenho.ConvertePontoParaPixel(linha), 
                                                            GerenciadorDesenho.TamanhoPonto,GerenciadorDesenho.TamanhoPonto);

                                // Columns 0 to TamanhoPrefixo-1 use CorPrefixo. For example,
                                // TamanhoPrefixo 8 colours columns 0–7 that way. When inverter is
                                // set, lit points are painted in the background colour and unlit
                                // points in the foreground colours, giving a negative image.
                                // ExecutaAnimacao always passes false.
                                if (inverter)
                                    SetaCorDesenho(objetoPainel.CorFundo);
                                else if (coluna <= objetoPainel.TamanhoPrefixo - 1)
                                    SetaCorDesenho(objetoPainel.CorPrefixo);
                                else
                                    SetaCorDesenho(objetoPainel.CorPontos);

                                bufferDesenho.Graphics.FillEllipse(brushDesenho, posicao);
                                
                            }
                            if (inverter && pontos[linha, coluna] == 0)
                            {
                                var posicao = new Rectangle(GerenciadorDesenho.ConvertePontoParaPixel(coluna), GerenciadorDesenho.ConvertePontoParaPixel(linha),
                                               GerenciadorDesenho.TamanhoPonto, GerenciadorDesenho.TamanhoPonto);

                                if (coluna <= objetoPainel.TamanhoPrefixo - 1)
                                    SetaCorDesenho(objetoPainel.CorPrefixo);
                                else
                                    SetaCorDesenho(objetoPainel.CorPontos);
                                
                                bufferDesenho.Graphics.FillEllipse(brushDesenho, posicao);
                            }
                        }
                    }
                    // Render copies the finished off-screen frame onto the panel's graphics in one
                    // step.
                    bufferDesenho.Render();
                    bufferDesenho.Graphics.Flush();
                }
            }
        }

        /// <summary>
        /// This mutates the single shared brush, so the colour stays until the next call.
        /// </summary>
        protected void SetaCorDesenho(Color cor)
        {
            brushDesenho.Color = cor;
        }
        private void ReiniciaComponenteGrafico()
        {
            // The panel is hidden while it is resized and its buffer is rebuilt, then shown again.
            pnlPainel.Hide();
            SetaDimensaoPosicaoPainelInterface();

            // A buffer exists here only when this method runs a second time. Its Graphics is
            // cleared and disposed before a new buffer replaces it.
            if (bufferDesenho != null)
            {
                bufferDesenho.Graphics.Clear(pnlPainel.BackColor);
                bufferDesenho.Graphics.Dispose();
            }

            contextoDesenho = BufferedGraphicsManager.Current;
            // The buffer takes the panel's DisplayRectangle, so it must be allocated after
            // SetaDimensaoPosicaoPainelInterface has set the final size.
            bufferDesenho = contextoDesenho.Allocate(pnlPainel.CreateGraphics(), pnlPainel.DisplayRectangle);
            bufferDesenho.Graphics.Clear(pnlPainel.BackColor);

            // The starting colour is the background. DesenharPainel sets the colour for each point
            // before filling it.
            brushDesenho = new SolidBrush(objetoPainel.CorFundo);
            
            pnlPainel.Show();
            bufferDesenho.Render();
        }
        private void SetaRotulosTraducao()
        {
            this.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Simulacao);
            // The button caption is shown in upper case.
            barButtonItemExecutar.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Executar).ToUpper();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the bottom status bar holds Executar on the left and the message on
        /// the right, and the Load and FormClosing handlers are wired at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlEdicao = new DevExpress.XtraEditors.PanelControl();
            this.pnlPainel = new System.Windows.Forms.Panel();
            this.barManagerAnimacao = new DevExpress.XtraBars.BarManager(this.components);
            this.barraStatus = new DevExpress.XtraBars.Bar();
            this.barButtonItemExecutar = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItemMensagem = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.pnlEdicao)).BeginInit();
            this.pnlEdicao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerAnimacao)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlEdicao
            // 
            this.pnlEdicao.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlEdicao.Controls.Add(this.pnlPainel);
            this.pnlEdicao.Location = new System.Drawing.Point(7, 118);
            this.pnlEdicao.Name = "pnlEdicao";
            this.pnlEdicao.Size = new System.Drawing.Size(953, 203);
            this.pnlEdicao.TabIndex = 2;
            // 
            // pnlPainel
            // 
            this.pnlPainel.BackColor = System.Drawing.Color.Black;
            this.pnlPainel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlPainel.Location = new System.Drawing.Point(182, 40);
            this.pnlPainel.Name = "pnlPainel";
            this.pnlPainel.Size = new System.Drawing.Size(600, 100);
            this.pnlPainel.TabIndex = 0;
            // 
            // barManagerAnimacao
            // 
            this.barManagerAnimacao.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barraStatus});
            this.barManagerAnimacao.DockControls.Add(this.barDockControlTop);
            this.barManagerAnimacao.DockControls.Add(this.barDockControlBottom);
            this.barManagerAnimacao.DockControls.Add(this.barDockControlLeft);
            this.barManagerAnimacao.DockControls.Add(this.barDockControlRight);
            this.barManagerAnimacao.Form = this;
            this.barManagerAnimacao.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barStaticItemMensagem,
            this.barButtonItemExecutar});
            this.barManagerAnimacao.MaxItemId = 4;
            this.barManagerAnimacao.StatusBar = this.barraStatus;
            // 
            // barraStatus
            // 
            this.barraStatus.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.barraStatus.Appearance.Options.UseFont = true;
            this.barraStatus.BarName = "barraStatus";
            this.barraStatus.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.barraStatus.DockCol = 0;
            this.barraStatus.DockRow = 0;
            this.barraStatus.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.barraStatus.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemExecutar, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemMensagem)});
            this.barraStatus.OptionsBar.AllowQuickCustomization = false;
            this.barraStatus.OptionsBar.DrawDragBorder = false;
            this.barraStatus.OptionsBar.UseWholeRow = true;
            this.barraStatus.Text = "barraStatus";
            // 
            // barButtonItemExecutar
            // 
            this.barButtonItemExecutar.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.barButtonItemExecutar.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.World);
            this.barButtonItemExecutar.Appearance.Options.UseFont = true;
            this.barButtonItemExecutar.Border = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.barButtonItemExecutar.Caption = "Executar";
            this.barButtonItemExecutar.Id = 3;
            this.barButtonItemExecutar.Name = "barButtonItemExecutar";
            this.barButtonItemExecutar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExecutar_ItemClick);
            // 
            // barStaticItemMensagem
            // 
            this.barStaticItemMensagem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barStaticItemMensagem.Caption = "barStaticItemMensagem";
            this.barStaticItemMensagem.Id = 1;
            this.barStaticItemMensagem.Name = "barStaticItemMensagem";
            this.barStaticItemMensagem.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(972, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 446);
            this.barDockControlBottom.Size = new System.Drawing.Size(972, 27);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 446);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(972, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 446);
            // 
            // FrmAnimacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(972, 473);
            this.Controls.Add(this.pnlEdicao);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAnimacao";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Simulação";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAnimacao_FormClosing);
            this.Load += new System.EventHandler(this.FrmAnimacao_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pnlEdicao)).EndInit();
            this.pnlEdicao.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManagerAnimacao)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
