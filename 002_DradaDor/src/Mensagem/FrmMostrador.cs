/*
 * Hosts an editor for dot-matrix panel messages of one route and configuration. It loads the
 * messages through the business layer, builds a Painel model sized from the panel and font
 * dimensions, and draws that model's dot grid on pnlPainel. Mouse and keyboard events on pnlPainel
 * go to painel, and the returned cursor position is redrawn. Twenty thumbnail panels, pnl00–pnl09
 * for Ida and pnl10–pnl19 for Volta, select a screen. The arrow images swap adjacent screens in
 * both listaMensagens and painel.ListaTelas through the ListaTroca index map. A 300 ms timer makes
 * the cursor blink, and Load runs translation, form setup and NovoPainel before selecting the
 * first visible thumbnail.
 */
using EVRALOR;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Controls;
using DradaDor.Mensagem.Painel;
using DradaDor.Mensagem.Painel.Objeto;
using Solrora.Brirobex.DTL;
using Timer = System.Timers.Timer;

namespace DradaDor.Mensagem
{
    // ReSharper disable once InconsistentNaming
    public partial class FrmMostrador : RibbonForm
    {
        #region Properties
        public ItRoteiro RoteiroDTL { get; set; }

        /// <summary>
        /// Holds -1 when no thumbnail is selected. pnl_Click also sets -1 when the clicked
        /// thumbnail lies past the last ListaTroca entry. ExibeSetaPainelSelecionado hides both
        /// arrows for negative values, and the swap handlers refuse to move.
        /// </summary>
        private short _painelSelecionado = -1;
        public short PainelSelecionado
        {
            get { return _painelSelecionado; }
            set { _painelSelecionado = value; }
        }

        /// <summary>
        /// The thumbnail Panel last clicked or moved to. Its Name must follow the pattern "pnlNN",
        /// because characters 3–4 are parsed as the thumbnail number in pnl_Click and
        /// ExibeSetaPainelSelecionado.
        /// </summary>
        public Panel ObjetoPainelSelecionado { get; set; }
        /// <summary>
        /// Maps a position inside the visible thumbnail group to an index shared by listaMensagens
        /// and painel.ListaTelas. pnl_Click rebuilds it with MontaListaTroca(true) for the Ida
        /// group and MontaListaTroca(false) for the Volta group, and both swap handlers index
        /// through it.
        /// </summary>
        public List<int> ListaTroca { get; set; }
        public int TelaSelecionada { get; set; }
        /// <summary>
        /// Set to true for the whole of Load's setup and cleared before the first thumbnail is
        /// selected.
        /// </summary>
        public bool CarregandoCadastro { get; set; }
        public string AnimacaoAnterior { get; set; }
        public bool EstaEditandoParteSuperior { get; set; }
        public bool TelaJaExiste { get; set; }
        /// <summary>
        /// Set to true only while an arrow-driven swap runs, including its call to
        /// pnlVisualizacao_DoubleClick.
        /// </summary>
        public bool OrdenandoPainel { get; set; }
        public int NroLinhasSuperior { get; set; }
        public int NroLinhasInferior { get; set; }
        #endregion

        #region Constants
        /// <summary>
        /// Indices into cmbAnimacao.Items. MouseMove compares the selected item's index with
        /// cEfeitoTextoRotativo2Linhas to keep a drag inside one half of the panel.
        /// </summary>
        internal const int cEfeitoTextoRotativo = 15;
        internal const int cEfeitoTextoRotativo2Linhas = 16;
        #endregion

        #region Variables
        /// <summary>
        /// The dot model being edited. It stays null until NovoPainel finds all four dimensions
        /// greater than zero, so most handlers check it before use.
        /// </summary>
        private Painel.Painel painel;
        private BufferedGraphics bufferDesenho;
        private BufferedGraphicsContext contextoDesenho;
        private SolidBrush brushDesenho;
        private readonly Color corCursor = Color.White;
        private readonly Color corSelecao = Color.Gray;

        /// <summary>
        /// Passed to DesenharPainel as the inversion flag for the main area, while inverterPrefixo
        /// is passed for the prefix area.
        /// </summary>
        private bool invertertido;
        private bool inverterPrefixo;
        /// <summary>
        /// Panel and font sizes. NovoPainel builds a model only when all four are greater than
        /// zero; the font sizes come from SetaTamanhoFonteInterface.
        /// </summary>
        private int alturaPainel;
        private int larguraPainel;
        private int alturaFonte;
        private int larguraFonte;
        private string sufixoFonte = "";

        private Point click;
        private Point clickPixel;
        /// <summary>
        /// Cursor position returned by painel.Digitar during free drawing. The blink timer redraws
        /// the cursor at this point.
        /// </summary>
        private Point posicaoCursor;

        /// <summary>
        /// Flipped on each timer tick and passed to DesenharCursor to show or hide the cursor.
        /// </summary>
        private bool cursorVisivel = true;
        private bool selecaoMultipla;

        private int tamanhoScroll;

        private int tamanhoPrefixo;

        private bool fgPrefixoEstatico;

        private readonly int codigoRoteiro;
        private readonly int codigoProjeto;
        private readonly int codigoConfiguracao;

        private bool modoDesenho;
        private readonly string modoRoteiro = "";
        private string modoTela = "";
        private int linhaVisualizacao = 10;
        private ObjetoDesenho.Tipo tipoDesenho = ObjetoDesenho.Tipo.Nenhum;

        /// <summary>
        /// Rubber-band outline in screen coordinates, because it is built from PointToScreen
        /// results. ControlPaint's reversible drawing is erased by drawing the same shape again, so
        /// the rectangle must still hold the last drawn outline when the next move arrives.
        /// </summary>
        private Rectangle retanguloSelecao = new Rectangle(0, 0, 0, 0);
        /// <summary>
        /// Screen-coordinate corner of the rubber band; MouseMove measures width and height from
        /// this point.
        /// </summary>
        private Point inicioSelecao;

        private Color corPontos;
        private Color corPrefixo;

        /// <summary>
        /// Has one slot for each of the twenty thumbnails pnl00–pnl19.
        /// </summary>
        private int[] telasVisualizacao = new int[20];

        private int numeroTelasIda;
        private int numeroTelasVolta;

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a pool thread unless SynchronizingObject is set;
        /// the constructor sets it to the form so the cursor is drawn on the UI thread.
        /// </summary>
        private readonly System.Timers.Timer tempoCursor = new Timer();

        /// <summary>
        /// Working list indexed through ListaTroca and reordered by the arrow handlers.
        /// listaMensagensDTL holds what the business layer returned; NovoPainel clears this list
        /// before rebuilding it.
        /// </summary>
        private readonly ItMensagemLista listaMensagens = new ItMensagemLista();
        private ItMensagemLista listaMensagensDTL = new ItMensagemLista();

        private RibbonControl ribbonEdicao;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit cmbPainel;
        private BarStaticItem barStaticItemNomeRoteiro;
        private BarStaticItem barStaticItemModelo;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit txtPrefixo;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorEdit txtCorPainel;
        private BarEditItem barEditItemTempoTela;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cmbTempoTela;
        private BarEditItem barEditItemNumeroTela;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit txtNumeroTela;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit txtScroll;
        private BarButtonItem barButtonItemExcluirTela;
        private BarEditItem barEditItemFonte;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cmbFonte;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorEdit txtCorFonte;
        private RibbonPageGroup ribbonPageGroupEdicao;
        private BarButtonItem barButtonItemNovaTela;
        private RibbonPageGroup ribbonPageGroupAnimacao;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorEdit txtCorPrefixo;
        private BarManager barManagerPainel;
        private Bar barraPainel;
        private Bar barraForm;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarStaticItem barStaticItemEdicaoLinha;
        private BarStaticItem barStaticItem2;
        private BarStaticItem barStaticItemEdicaoColuna;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cmbModoTela;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private BarButtonItem barButtonItemAlinharEsquerda;
        private BarButtonItem barButtonItemAlinharDireita;
        private BarButtonItem barButtonItemCentralizarHorizontal;
        private BarButtonItem barButtonItemMoverEsquerda;
        private BarButtonItem barButtonItemMoverDireita;
        private BarButtonItem barButtonItemMoverCima;
        private BarButtonItem barButtonItemMoverBaixo;
        private BarButtonItem barButtonItemCentralizarVertical;
        private BarButtonItem barButtonItemExcluirObjetos;
        private BarButtonItem barButtonItemCopiarObjetos;
        private BarButtonItem barButtonItemColarObjetos;
        private BarButtonItem barButtonItemDesfazer;
        private BarButtonItem barButtonItemRefazer;
        private BarButtonItem barButtonItemAumentarEspacamento;
        private BarButtonItem barButtonItemDiminuirEspacamento;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkBoxSelecaoMultipla;
        private BarCheckItem barCheckItemSelecaoMultipla;
        private BarCheckItem barCheckItemInverterCores;
        private BarEditItem barEditItemAnimacao;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cmbAnimacao;
        private BarEditItem barEditItemAnimacaoVelocidade;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cmbAnimacaoVelocidade;
        private BarButtonItem barButtonItemSalvar;
        private BarStaticItem barStaticItemPainel;
        private BarButtonItem barButtonItemSimulacao;
        private BarStaticItem barStaticItemMemoria;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private BarEditItem barEditItemBarraMemoria;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar progressBarMemoria;
        private RibbonPage ribbonPageEdicao;
        private RibbonPageGroup ribbonPageGroupEdicaoTexto;
        private RibbonPageGroup ribbonPageGroupEdicaoDesenho;
        private BarCheckItem barCheckItemDesenho;
        private BarCheckItem barCheckItemDesenhoLivre;
        private BarCheckItem barCheckItemDesenhoApagar;
        private BarCheckItem barCheckItemDesenhoLinha;
        private BarCheckItem barCheckItemDesenhoRetangulo;
        private BarCheckItem barCheckItemDesenhoCirculo;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit txtNumeroPrefixo;
        private RibbonPageGroup ribbonPageGroupEdicaoTela;
        private BarCheckItem barCheckItemCopiarPrefixo;
        private BarButtonItem barButtonItemNovaTelaVolta;
        private BarStaticItem barStaticItemModoTela;
        private BarStaticItem barStaticItemModoRoteiro;
        private RibbonPageGroup ribbonPageGroupPainel2;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cmbCorPrefixo;
        private BarCheckItem barCheckItemPrefixoEstatico;
        private BarCheckItem barCheckItemInverterCoresPrefixo;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private BarButtonItem barButtonItemLimparTela;
        private DevExpress.XtraEditors.LabelControl lblVolta;
        private DevExpress.XtraEditors.LabelControl lblIda;
        private DevExpress.XtraEditors.PanelControl pnlVisualizacao;
        private StandaloneBarDockControl standaloneBarDockPainel;
        private PictureBox pcbSetaCima;
        private PictureBox pcbSetaBaixo;
        private DevExpress.XtraEditors.PanelControl pnlIda;
        private PictureBox pictureBoxSetaSelecionadoIda;
        private Panel pnl00;
        private Panel pnl01;
        private Panel pnl09;
        private Panel pnl02;
        private Panel pnl08;
        private Panel pnl03;
        private Panel pnl07;
        private Panel pnl04;
        private Panel pnl06;
        private Panel pnl05;
        private DevExpress.XtraEditors.PanelControl pnlVolta;
        private PictureBox pictureBoxSetaSelecionadoVolta;
        private Panel pnl10;
        private Panel pnl19;
        private Panel pnl11;
        private Panel pnl18;
        private Panel pnl12;
        private Panel pnl17;
        private Panel pnl13;
        private Panel pnl16;
        private Panel pnl14;
        private Panel pnl15;
        private DevExpress.XtraEditors.PanelControl clientPanel;
        private DevExpress.XtraEditors.PanelControl pnlEdicao;
        private DevExpress.XtraEditors.HScrollBar scrollPainel;
        private Panel pnlPainel;
        private PictureBox pictureBoxSetarPrefixo;
        private BarButtonItem barButtonDesabilitarPrefixo;
        #endregion

        #region Construtor e Objetos Gerenciadora
        /// <summary>
        /// Stores the route, project and configuration codes and the route mode, then sets up the
        /// cursor timer; the panel itself is built later in Load.
        /// </summary>
        public FrmMostrador(int roteiro, int projeto, int configuracao, string modo)
        {
            InitializeComponent();
            codigoRoteiro = roteiro;
            codigoProjeto = projeto;
            codigoConfiguracao = configuracao;
            modoRoteiro = modo;

            // Enabled = true starts the timer here, with a 300 ms interval; Activated starts it
            // again each time the form is activated.
            tempoCursor.Enabled = true;
            tempoCursor.Interval = 300;
            // Routes Elapsed onto this form's thread so DesenharCursor can touch controls.
            tempoCursor.SynchronizingObject = this;
            Activated += Cursor_Activated;
            tempoCursor.Elapsed += tempoCursor_Elapsed;
        }

        /// <summary>
        /// Restarts the blink timer whenever the form becomes active.
        /// </summary>
        private void Cursor_Activated(object sender, EventArgs e)
        {
            tempoCursor.Start();
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Builds the editor in order: translated labels, form setup, then NovoPainel, which needs
        /// the font and panel sizes set by the earlier steps.
        /// </summary>
        private void FrmMostrador_Load(object sender, EventArgs e)
        {
            CarregandoCadastro = true;
            SetaRotulosTraducao();

            InicializaForm();
            NovoPainel();
            TelaSelecionada = 0;
            CarregandoCadastro = false;

            // Selects the first visible thumbnail, pnl00 when the Ida group shows and otherwise
            // pnl10, by calling the click handler with null EventArgs.
            if (pnl00.Visible)
                pnl_Click(pnl00, null);
            else if (pnl10.Visible)
                pnl_Click(pnl10, null);

            // Runs only when NovoPainel created a model; with a zero dimension painel stays null
            // and this step is skipped.
            if (painel != null)
                painel.SetarPrimeiraAcao(true);
        }

        private void tempoCursor_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Does nothing until a panel exists, so ticks before NovoPainel succeeds draw no
            // cursor.
            if (painel != null)
            {
                tempoCursor.Start();

                // Alternates on each 300 ms tick, so the cursor is shown for one tick and hidden
                // for the next (a 600 ms cycle).
                if (cursorVisivel)
                    cursorVisivel = false;
                else
                    cursorVisivel = true;

                DesenharCursor(posicaoCursor.X, posicaoCursor.Y, cursorVisivel);
            }
        }

        /// <summary>
        /// Typing reaches the model only while pnlPainel has focus, which pnlPainel_Click gives it.
        /// Any exception is shown in a message box titled with the translated Erro label instead of
        /// propagating.
        /// </summary>
        private void FrmMostrador_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (pnlPainel.Focused)
            {
                try
                {
                    TrataTeclasTexto(e);
                    MostraCoordenadasCursor(posicaoCursor.X, posicaoCursor.Y, false);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Setting IsInputKey makes keys such as arrows and Tab reach the panel instead of moving
        /// focus between controls; every key is then passed to TrataTeclasControle.
        /// </summary>
        private void pnlPainel_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            e.IsInputKey = true;
            TrataTeclasControle(e);
        }

        private void pnlPainel_Click(object sender, EventArgs e)
        {
            pnlPainel.Focus();
        }

        private void pnlPainel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Only the left button starts a mouse action, while the coordinate display updates
                // for any button.
                if (e.Button == MouseButtons.Left)
                {
                    TrataMouse("MouseDown", e.X, e.Y);
                }
                MostraCoordenadasCursor(e.X, e.Y, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void pnlPainel_MouseUp(object sender, MouseEventArgs e)
        {
            // Unlike MouseDown, MouseUp forwards every button to TrataMouse and has no exception
            // handler.
            TrataMouse("MouseUp", e.X, e.Y);
            MostraCoordenadasCursor(e.X, e.Y, true);
        }

        private void pnlPainel_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Only a left-button drag in drawing mode changes anything; otherwise the move
                // just updates the coordinate display.
                if (modoDesenho)
                {
                    // Free drawing and erasing send each move to the model as dot coordinates,
                    // place the cursor at the point Digitar returns and redraw the whole current
                    // screen.
                    if (tipoDesenho == ObjetoDesenho.Tipo.Livre || tipoDesenho == ObjetoDesenho.Tipo.Apagar)
                    {
                        posicaoCursor = painel.Digitar("desenho", 0, 0, GerenciadorDesenho.ConvertePixelParaPonto(e.X), GerenciadorDesenho.ConvertePixelParaPonto(e.Y), selecaoMultipla, tipoDesenho);
                        DesenharPainel(painel.RetornaPontosTelaAtual(), invertertido, true, inverterPrefixo);
                    }
                    else if (tipoDesenho == ObjetoDesenho.Tipo.Linha ||
                        tipoDesenho == ObjetoDesenho.Tipo.Circulo ||
                        tipoDesenho == ObjetoDesenho.Tipo.Retangulo ||
                        painel.RetornaObjetosSelecionados().Count == 0)
                    {
                        // Draws the previous outline again to erase it, since reversible drawing
                        // restores the pixels on a second pass. A line is used only for the Linha
                        // tool with objects selected, and a dashed frame otherwise.
                        if (tipoDesenho == ObjetoDesenho.Tipo.Linha && painel.RetornaObjetosSelecionados().Count > 0)
                            ControlPaint.DrawReversibleLine(new Point(retanguloSelecao.X, retanguloSelecao.Y), new Point(retanguloSelecao.X + retanguloSelecao.Width, retanguloSelecao.Y + retanguloSelecao.Height), pnlPainel.BackColor);
                        else
                            ControlPaint.DrawReversibleFrame(retanguloSelecao, pnlPainel.BackColor, FrameStyle.Dashed);

                        // ControlPaint's reversible methods work in screen coordinates, so the
                        // client mouse point is converted first.
                        Point cursorNotClient = pnlPainel.PointToScreen(new Point(e.X, e.Y));

                        var largura = 0;
                        var altura = 0;

                        // With the two-line rotating text effect, the drag is clamped to the half
                        // of the panel where it started, with divisoria as the boundary row in dot
                        // units.
                        if (cmbAnimacao.Items.IndexOf(barEditItemAnimacao.EditValue) == cEfeitoTextoRotativo2Linhas)
                        {
                            var divisoria = CalculaLinhaSeparadora();
                            var curPoint = pnlPainel.PointToClient(cursorNotClient);

                            // A drag starting above the boundary is clamped to the last column
                            // (Largura - 1) and to row divisoria - 1.
                            if (click.Y < divisoria)
                            {
                                if (GerenciadorDesenho.ConvertePixelParaPonto(curPoint.X) > painel.Largura - 1)
                                {
                                    curPoint.X = GerenciadorDesenho.ConvertePontoParaPixel(painel.Largura - 1);
                                    cursorNotClient = pnlPainel.PointToScreen(new Point(curPoint.X, curPoint.Y));
                                }
                                if (GerenciadorDesenho.ConvertePixelParaPonto(curPoint.Y) > divisoria - 1)
                                {
                                    cursorNotClient = pnlPainel.PointToScreen(new Point(curPoint.X, GerenciadorDesenho.ConvertePontoParaPixel(divisoria - 1)));
                                }
                            }
                            else
                            {
                                // A drag starting below the boundary cannot go above it. The limit
                                // is row divisoria - 1 when the panel height is odd and row
                                // divisoria when it is even.
                                if (!NumeroEhPar(painel.Altura))
                                {
                                    if (GerenciadorDesenho.ConvertePixelParaPonto(curPoint.Y) < divisoria - 1)
                                        cursorNotClient = pnlPainel.PointToScreen(new Point(curPoint.X, GerenciadorDesenho.ConvertePontoParaPixel(divisoria - 1)));
                                }
                                else
                                {
                                    if (GerenciadorDesenho.ConvertePixelParaPonto(curPoint.Y) < divisoria)
                                        cursorNotClient = pnlPainel.PointToScreen(new Point(curPoint.X, GerenciadorDesenho.ConvertePontoParaPixel(divisoria)));
                                }
                            }
                        }

                        // Width and height come from the screen start point and may be negative
                        // when dragging up or left.
                        altura = cursorNotClient.Y - inicioSelecao.Y;
                        largura = cursorNotClient.X - inicioSelecao.X;

                        retanguloSelecao = new Rectangle(inicioSelecao.X, inicioSelecao.Y, largura, altura);
                        // Draws the new outline, which the next move erases with the same
                        // reversible call.
                        if (tipoDesenho == ObjetoDesenho.Tipo.Linha)
                            ControlPaint.DrawReversibleLine(inicioSelecao, cursorNotClient, pnlPainel.BackColor);
                        else
                            ControlPaint.DrawReversibleFrame(retanguloSelecao, pnlPainel.BackColor, FrameStyle.Dashed);
                    }

                }
            }
            MostraCoordenadasCursor(e.X, e.Y, true);
        }

        /// <summary>
        /// Form repaints call DesenharPainel with its third argument true, while the panel's own
        /// Paint event passes false.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (painel != null)
            {
                DesenharPainel(painel.RetornaPontosTelaAtual(), invertertido, true, inverterPrefixo);
            }
        }

        private void pnlPainel_Paint(object sender, PaintEventArgs e)
        {
            if (painel != null)
            {
                DesenharPainel(painel.RetornaPontosTelaAtual(), invertertido, false, inverterPrefixo);
            }
        }

        /// <summary>
        /// The static-prefix option is forced back on whenever any screen uses the two-line scroll
        /// effect, and the resulting state is copied into the model.
        /// </summary>
        private void barCheckItemPrefixoEstatico_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (painel != null)
            {
                if (ExisteTelaEfeitoScroll2Linhas())
                    barCheckItemPrefixoEstatico.Checked = true;

                painel.FgPrefixoEstatico = barCheckItemPrefixoEstatico.Checked;
            }
        }

        /// <summary>
        /// Explains with an information box why the option stays checked when a two-line rotating
        /// text screen exists.
        /// </summary>
        private void barCheckItemPrefixoEstatico_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (painel != null && ExisteTelaEfeitoScroll2Linhas())
            {
                MessageBox.Show(Tradutor.BuscarTraducao(Tradutor.Rotulos.Roteiro_com_Texto_Rotativo_2_Linhas_deve_ter_prefixo_estatico), Tradutor.BuscarTraducao(Tradutor.Rotulos.Aviso), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void pnl_Click(object sender, EventArgs e)
        {
            if (painel != null)
            {
                // Parses the thumbnail number from the name; for example "pnl13" gives 13.
                short painelClicado = Convert.ToInt16((sender as Panel).Name.Substring(3, 2));

                // The && binds tighter than the ||, so the click is treated as an Ida click when
                // the number is 0–9, or for any number when the new-Volta-screen button is hidden.
                if (painelClicado >= 0 && painelClicado <= 9 || barButtonItemNovaTelaVolta.Visibility == BarItemVisibility.Never)
                {
                    MontaListaTroca(true);

                    // A thumbnail past the last mapped screen selects nothing (-1).
                    if (painelClicado <= ListaTroca.Count - 1)
                        PainelSelecionado = painelClicado;
                    else
                        PainelSelecionado = -1;
                }
                else
                {
                    // For Volta, the position is the number minus 10. For example, pnl12 gives
                    // position 2, which is valid only when ListaTroca has at least three entries.
                    MontaListaTroca(false);
                    if ((painelClicado - 10) <= ListaTroca.Count - 1)
                        PainelSelecionado = Convert.ToInt16(painelClicado - 10);
                    else
                        PainelSelecionado = -1;
                }
                ObjetoPainelSelecionado = sender as Panel;

                ExibeSetaPainelSelecionado(false, false);
            }
            // Runs for every click, even when no model exists yet.
            pnlVisualizacao_DoubleClick(sender, e);
        }

        /// <summary>
        /// Moves the selected screen one place up. Message contents are exchanged through
        /// CopiarMensagem copies while each slot keeps its own IdMensagem. For example, with
        /// ListaTroca [0,1,4,5] and selection 3, slot 4 gets slot 5's content with slot 4's Id.
        /// </summary>
        private void pcbSetaCima_Click(object sender, EventArgs e)
        {
            if (painel != null && PainelSelecionado > 0)
            {
                OrdenandoPainel = true;
                ItMensagem MsgTmp = CopiarMensagem(listaMensagens[ListaTroca[PainelSelecionado - 1]]);
                ItMensagem MsgTmp2 = CopiarMensagem(listaMensagens[ListaTroca[PainelSelecionado]]);
                var IndexTmp = MsgTmp.IdMensagem.Value;
                MsgTmp.IdMensagem = MsgTmp2.IdMensagem;
                MsgTmp2.IdMensagem = IndexTmp;
                listaMensagens[ListaTroca[PainelSelecionado - 1]] = MsgTmp2;
                listaMensagens[ListaTroca[PainelSelecionado]] = MsgTmp;

                // The screen objects are exchanged in ListaTelas the same way, with their Numero
                // values swapped first so each slot keeps its number.
                var telaTmp = painel.ListaTelas[ListaTroca[PainelSelecionado - 1]];
                var indexTmp2 = telaTmp.Numero;
                telaTmp.Numero = painel.ListaTelas[ListaTroca[PainelSelecionado]].Numero;
                painel.ListaTelas[ListaTroca[PainelSelecionado]].Numero = indexTmp2;
                painel.ListaTelas[ListaTroca[PainelSelecionado - 1]] = painel.ListaTelas[ListaTroca[PainelSelecionado]];
                painel.ListaTelas[ListaTroca[PainelSelecionado]] = telaTmp;

                // The selection follows the moved screen. The thumbnails are then refreshed, and
                // setaCima moves ObjetoPainelSelecionado to the thumbnail numbered one lower
                // before the double-click handler opens it.
                PainelSelecionado--;
                ReiniciaComponenteGrafico();
                SetaTelasVisualizacao();
                ExibeSetaPainelSelecionado(true, false);
                pnlVisualizacao_DoubleClick(ObjetoPainelSelecionado, null);
                OrdenandoPainel = false;
            }
        }

        /// <summary>
        /// Mirrors the up move and requires a selection that is not the last mapped position.
        /// </summary>
        private void pcbSetaBaixo_Click(object sender, EventArgs e)
        {
            if (painel != null && PainelSelecionado >= 0 && PainelSelecionado < (ListaTroca.Count - 1))
            {
                OrdenandoPainel = true;
                ItMensagem MsgTmp = CopiarMensagem(listaMensagens[ListaTroca[PainelSelecionado + 1]]);
                ItMensagem MsgTmp2 = CopiarMensagem(listaMensagens[ListaTroca[PainelSelecionado]]);
                var IndexTmp = MsgTmp.IdMensagem.Value;
                MsgTmp.IdMensagem = MsgTmp2.IdMensagem;
                MsgTmp2.IdMensagem = IndexTmp;

                listaMensagens[ListaTroca[PainelSelecionado + 1]] = MsgTmp2;
                listaMensagens[ListaTroca[PainelSelecionado]] = MsgTmp;

                var telaTmp = painel.ListaTelas[ListaTroca[PainelSelecionado + 1]];
                var indexTmp2 = telaTmp.Numero;
                telaTmp.Numero = painel.ListaTelas[ListaTroca[PainelSelecionado]].Numero;
                painel.ListaTelas[ListaTroca[PainelSelecionado]].Numero = indexTmp2;
                painel.ListaTelas[ListaTroca[PainelSelecionado + 1]] = painel.ListaTelas[ListaTroca[PainelSelecionado]];
                painel.ListaTelas[ListaTroca[PainelSelecionado]] = telaTmp;

                PainelSelecionado++;
                // When called with null EventArgs, the graphics reset, thumbnail refresh and arrow
                // move are skipped. ObjetoPainelSelecionado then still refers to the previous
                // thumbnail when the double-click handler runs.
                if (e != null)
                {
                    ReiniciaComponenteGrafico();
                    SetaTelasVisualizacao();
                    ExibeSetaPainelSelecionado(false, true);
                }
                pnlVisualizacao_DoubleClick(ObjetoPainelSelecionado, null);
                OrdenandoPainel = false;
            }
        }

        /// <summary>
        /// Places the selection arrow to the right of the selected thumbnail. When setaCima or
        /// setaBaixo is set it first moves to the neighbouring thumbnail by name; for example,
        /// pnl03 with setaBaixo becomes "pnl04" through BuscarPainel.
        /// </summary>
        private void ExibeSetaPainelSelecionado(bool setaCima, bool setaBaixo)
        {
            if (PainelSelecionado >= 0 && ObjetoPainelSelecionado != null)
            {
                var painelClicado = Convert.ToInt32(ObjetoPainelSelecionado.Name.Substring(3, 2));
                if (setaCima)
                {
                    painelClicado--;
                    ObjetoPainelSelecionado = BuscarPainel("pnl" + (painelClicado).ToString().PadLeft(2, '0'));
                }
                else if (setaBaixo)
                {
                    painelClicado++;
                    ObjetoPainelSelecionado = BuscarPainel("pnl" + (painelClicado).ToString().PadLeft(2, '0'));
                }

                // Thumbnails 0–9 use the Ida arrow and the rest use the Volta arrow, and the other
                // arrow is hidden. Y is top + height/2 - arrowHeight/2; for example, top 40,
                // height 30 and arrow height 16 give 47.
                if (painelClicado <= 9)
                {
                    pictureBoxSetaSelecionadoIda.Location = new Point(ObjetoPainelSelecionado.Bounds.Location.X + ObjetoPainelSelecionado.Width,
                                                              ObjetoPainelSelecionado.Bounds.Location.Y + ((ObjetoPainelSelecionado.Bounds.Bottom - ObjetoPainelSelecionado.Bounds.Top) / 2) -
                                                              ((pictureBoxSetaSelecionadoIda.Bounds.Bottom - pictureBoxSetaSelecionadoIda.Bounds.Top) / 2));
                    pictureBoxSetaSelecionadoIda.Visible = true;
                    pictureBoxSetaSelecionadoVolta.Visible = false;
                }
                else
                {
                    pictureBoxSetaSelecionadoVolta.Location = new Point(ObjetoPainelSelecionado.Bounds.Location.X + ObjetoPainelSelecionado.Width,
                                                              ObjetoPainelSelecionado.Bounds.Location.Y + ((ObjetoPainelSelecionado.Bounds.Bottom - ObjetoPainelSelecionado.Bounds.Top) / 2) -
                                                              ((pictureBoxSetaSelecionadoIda.Bounds.Bottom - pictureBoxSetaSelecionadoIda.Bounds.Top) / 2));
                    pictureBoxSetaSelecionadoIda.Visible = false;
                    pictureBoxSetaSelecionadoVolta.Visible = true;
                }
            }
            else
                pictureBoxSetaSelecionadoIda.Visible =
                pictureBoxSetaSelecionadoVolta.Visible = false;
        }
        #endregion

        #region Métodos Gerenciadores dos Objetos
        /// <summary>
        /// Rebuilds the model from scratch. If any of the four sizes is zero, nothing changes, and
        /// on first load painel stays null.
        /// </summary>
        private void NovoPainel()
        {
            SetaTamanhoFonteInterface();

            if (alturaPainel > 0 && larguraPainel > 0 && alturaFonte > 0 && larguraFonte > 0)
            {
                // Sets the dot size to 4 and the spacing to 1 on GerenciadorDesenho before the
                // panel's on-screen size is computed.
                GerenciadorDesenho.TamanhoPonto = 4;
                GerenciadorDesenho.IntervaloEntrePontos = 1;


                // The drawing panel stays hidden while messages are reloaded and the model is
                // rebuilt, and is shown only after its size and background are set.
                pnlPainel.Hide();

                listaMensagensDTL = Gerenciador.Negocio.Mensagem.BuscarTodasMensagensRoteiroConfiguracao(codigoRoteiro, codigoConfiguracao);
                listaMensagens.Clear();
                // Convert.ToInt16 throws OverflowException for values above 32767. The new model
                // takes the current dot and prefix colours, prefix size and static-prefix flag,
                // with a black background.
                painel = new Painel.Painel(Convert.ToInt16(alturaPainel), Convert.ToInt16(larguraPainel), Convert.ToInt16(alturaFonte), Convert.ToInt16(larguraFonte))
                       {
                           CorPontos = corPontos,
                           CorPrefixo = corPrefixo,
                           CorFundo = Color.Black,
                           TamanhoPrefixo = tamanhoPrefixo,
                           FgPrefixoEstatico = fgPrefixoEstatico
                       };

                // Needs the new painel and the freshly loaded listaMensagensDTL, so it must run
                // after both.
                InicializaListaMensagens();
                SetaDimensaoPosicaoPainelInterface();
                pnlPainel.BackColor = painel.CorFundo;
                pnlPainel.Show();
                ReiniciaComponenteGrafico();
            }
        }

        /// <summary>
        /// Applies new panel sizes to the current screen only, then resets the graphics after the
        /// layout change and redraws that screen's objects.
        /// </summary>
        private void RedimensionaPainel()
        {
            if (painel != null)
            {
                painel.SetaAlturaLarguraParaTelaAtual(alturaPainel, larguraPainel);
                SetaDimensaoPosicaoPainelInterface();
                ReiniciaComponenteGrafico();
                painel.DesenhaObjetosTelaAtual();
                Desenhar(invertertido, inverterPrefixo);
            }
        }

        /// <summary>
        /// Reads the font from the combo text: characters 0–1 give the height, characters 3–4 the
        /// width, and the rest from index 5 the suffix. For example, "16x08B" gives 16, 8 and "B".
        /// Shorter or non-numeric text makes Substring or Convert.ToInt16 throw, and a null value
        /// leaves the previous sizes, which start at zero.
        /// </summary>
        private void SetaTamanhoFonteInterface()
        {
            if (barEditItemFonte.EditValue != null)
            {
                alturaFonte = Convert.ToInt16(barEditItemFonte.EditValue.ToString().Substring(0, 2));
                larguraFonte = Convert.ToInt16(barEditItemFonte.EditValue.ToString().Substring(3, 2));
                sufixoFonte = barEditItemFonte.EditValue.ToString().Substring(5);
            }
        }
        #endregion
    }
}
