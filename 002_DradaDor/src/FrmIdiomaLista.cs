/*
 * Shows all languages in a DevExpress grid, with toolbar buttons to add, edit and delete them. On
 * load the grid is filled from the business layer, then the designer's fixed captions are replaced
 * with translated text. Adding and editing open FrmIdiomaCadastro as a modal dialog and reload the
 * grid once it closes. RetornaCodigoIdioma reads the code of the focused row and returns 0 when
 * there is none, and that 0 blocks editing and deleting. Deleting re-reads the record, refuses
 * active languages and reports database errors as a language that still has labels attached.
 */
#region Namespaces

using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

using Solrora.Brirobex.DTL;
using Solrora.Brirobex.BLL;

using static Gerenciador;

#endregion

namespace DradaDor
{
    /// <summary>
    /// Classe que define o formulario de listagem de idiomas.    
    /// </summary>
    public class FrmIdiomaLista : XtraForm
    {
        #region Componentes

        /// <summary>
        /// Container for designer components, created in InitializeComponent and released in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarManager barManagerIdioma;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarStaticItem barStaticItemTitulo;
        private DevExpress.XtraBars.Bar barraOpcoes;
        private DevExpress.XtraBars.BarButtonItem barButtonItemIncluir;
        private DevExpress.XtraBars.BarButtonItem barButtonItemEditar;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExcluir;
        private DevExpress.XtraGrid.GridControl gcIdioma;
        private DevExpress.XtraGrid.Views.Grid.GridView gvIdioma;
        /// <summary>
        /// Column bound to IdIdioma with no Visible setting, unlike the other two.
        /// RetornaCodigoIdioma reads the IdIdioma field of the focused row.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn idIdioma;
        private DevExpress.XtraGrid.Columns.GridColumn nmIdioma;
        private DevExpress.XtraBars.BarButtonItem barButtonItemTitulo;
        private DevExpress.XtraBars.Bar barraTitulo;
        private DevExpress.XtraBars.BarButtonItem barButtonItem;
        private DevExpress.XtraBars.BarStaticItem barStaticItemIdiomas;
        /// <summary>
        /// Bound to FgAtivoExtenso, the translated yes/no text built by AjustaListaIdiomas, not to
        /// the raw flag that deletion checks.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn fgAtivo;

        #endregion

        #region Construtores

        /// <summary>
        /// Construtor do formulario.
        /// </summary>
        public FrmIdiomaLista()
        {
            InitializeComponent();            
        }   

        #endregion
                
        #region Eventos dos Controles

        #region FormPrincipal

        private void FrmIdiomaLista_Load(object sender, EventArgs e)
        {
            // Fills the grid first, then sets the translated labels.
            CarregaGridIdiomas();
            SetaRotulosTraducao();
        }

        #endregion
        
        #region Botoes

        /// <summary>
        /// Evento que abre a janela de cadastro de idiomas.
        /// </summary>
        private void barButtonItemIncluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Code 0 with Inclusao means a new record. The grid is reloaded whatever the dialog
            // returns, so a saved record shows at once.
            using (FrmIdiomaCadastro cad = new FrmIdiomaCadastro(0, Gerenciador.TipoOperacao.Inclusao))
                cad.ShowDialog();
            CarregaGridIdiomas();
        }

        /// <summary>
        /// Evento que abre a janela de cadastro de idiomas com o registro da linha selecionada no grid.
        /// </summary>
        private void gvIdioma_DoubleClick(object sender, EventArgs e)
        {
            // With no valid row a double-click does nothing, while the Edit button shows an error
            // instead.
            if (RetornaCodigoIdioma() > 0)
            {
                // The focused row is read a second time here, to pass its code to the dialog.
                using (FrmIdiomaCadastro cad = new FrmIdiomaCadastro(RetornaCodigoIdioma(), Gerenciador.TipoOperacao.Alteracao))
                    cad.ShowDialog();
                CarregaGridIdiomas();
            }
        }        
        
        /// <summary>
        /// Evento que abre a janela de cadastro de idiomas com o registro da linha selecionada no grid.
        /// </summary>
        private void barButtonItemEditar_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (RetornaCodigoIdioma() > 0)
            {
                using (FrmIdiomaCadastro cad = new FrmIdiomaCadastro(RetornaCodigoIdioma(), Gerenciador.TipoOperacao.Alteracao))
                    cad.ShowDialog();
                CarregaGridIdiomas();
            }
            else
                MessageBox.Show(string.Format("{0} {1}!", Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_buscar_codigo_do),
                                                         Tradutor.BuscarTraducao(Tradutor.Rotulos.Idioma)),
                                                         Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro),
                                                         MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Evento que deleta do banco de dados o registro da linha selecionada no grid.
        /// </summary>
        private void barButtonItemExcluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (RetornaCodigoIdioma() > 0)
            {
                // Deletion goes ahead only when the user answers Yes.
                if (MessageBox.Show(string.Format("{0} {1}?", Tradutor.BuscarTraducao(Tradutor.Rotulos.Confirma_a_exclusao_do), Tradutor.BuscarTraducao(Tradutor.Rotulos.Idioma)), Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                {
                    try
                    {
                        // Reloads the record by its code, so the active check uses the stored flag
                        // and not the grid text. If it returns null, nothing is deleted and no
                        // message is shown.
                        AdIdioma idioma = Gerenciador.Negocio.Idioma.BuscarIdiomaPorCodigo(RetornaCodigoIdioma());
                        if (idioma != null)
                        {
                            // "S" marks an active language, and active languages can't be deleted.
                            if (idioma.FgAtivo.Equals("S"))
                            {
                                MessageBox.Show(Tradutor.BuscarTraducao(Tradutor.Rotulos.Idioma_ativo_nao_pode_ser_excluido) + "!", Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            Gerenciador.Negocio.Idioma.Excluir(idioma);
                            CarregaGridIdiomas();
                        }                        
                    }
                    catch (System.Data.SqlClient.SqlException)
                    {
                        MessageBox.Show(Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_excluir) + " " + Tradutor.BuscarTraducao(Tradutor.Rotulos.Idioma) + "!\n" +
                                        Tradutor.BuscarTraducao(Tradutor.Rotulos.Somente_idiomas_que_nao_possuem_rotulos_associados_podem_ser_excluidos), 
                                        Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }           
                    catch (Exception err)
                    {
                        // Any other failure shows its own message after the translated prefix.
                        MessageBox.Show(Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_excluir) + " " + Tradutor.BuscarTraducao(Tradutor.Rotulos.Idioma) + "!\n" +
                                        Tradutor.BuscarTraducao(Tradutor.Rotulos.Mensagem_do_sistema) + ": " + err.Message,
                                        Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
                MessageBox.Show(string.Format("{0} {1}!", Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_buscar_codigo_do),
                                                         Tradutor.BuscarTraducao(Tradutor.Rotulos.Idioma)),
                                Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Error); 
        }
        #endregion
        

        #endregion

        #region Metodos Privados

        /// <summary>
        /// Metodo que carrega o grid de idiomas.
        /// </summary>
        private void CarregaGridIdiomas()
        {
            // Clears the binding before the new list is assigned, so the grid lets go of the old
            // list.
            gcIdioma.DataSource = null;
            AdIdiomaLista idiomaLista = Gerenciador.Negocio.Idioma.BuscarTodosIdiomas();
            // The translated words for yes and no are passed in to fill the FgAtivoExtenso text.
            // For example, an "S" flag is shown as the Sim translation.
            gcIdioma.DataSource = Solrora.Brirobex.BLL.Idioma.AjustaListaIdiomas(idiomaLista, Tradutor.BuscarTraducao(Tradutor.Rotulos.Sim),
                                                                             Tradutor.BuscarTraducao(Tradutor.Rotulos.Nao));
        }

        /// <summary>
        /// Returns the IdIdioma of the focused row, or 0 on any failure. Callers accept only values
        /// above 0. For example, a cell holding 7 becomes "7" and then 7. With no focused row the
        /// cell value is null, so ToString throws and the catch returns 0, as it also does for text
        /// that isn't a number or overflows Int32.
        /// </summary>
        private Int32 RetornaCodigoIdioma()
        {
            Int32 id;
            try
            {
                id = Convert.ToInt32(gvIdioma.GetFocusedRowCellValue("IdIdioma").ToString());
            }
            catch
            {
                id = 0;
            }
            return id;
        }

        /// <summary>
        /// Metodo que seta os rotulos de traducao dependendo do idioma corrente.
        /// </summary>
        private void SetaRotulosTraducao()
        {
            Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Idiomas);

            // Both parts are uppercased to match the designer default, so "Listagem de" and
            // "Idiomas" give "LISTAGEM DE IDIOMAS".
            barStaticItemIdiomas.Caption = string.Format("{0} {1}", Tradutor.BuscarTraducao(Tradutor.Rotulos.Listagem_de).ToUpper(), Tradutor.BuscarTraducao(Tradutor.Rotulos.Idiomas).ToUpper());
            // Columns are looked up by the FieldName strings set in InitializeComponent, so
            // renaming a field there breaks these lookups.
            gvIdioma.Columns["NmIdioma"].Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Idioma);
            gvIdioma.Columns["FgAtivoExtenso"].Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Ativo);

            // Clears the list before adding, so each tooltip holds only the translated item and
            // not the designer's text as well.
            barButtonItemIncluir.SuperTip.Items.Clear();
            barButtonItemIncluir.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Incluir));

            barButtonItemEditar.SuperTip.Items.Clear();
            barButtonItemEditar.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Editar));

            barButtonItemExcluir.SuperTip.Items.Clear();
            barButtonItemExcluir.SuperTip.Items.Add(Tradutor.BuscarTraducao(Tradutor.Rotulos.Excluir));
        }
        #endregion                

        #region Codigo do Designer

        /// <summary>
        /// Releases the container's components only when disposing is true, then lets the base form
        /// finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Puts the title bar (icon and caption) on dock row 0 and the Incluir/Editar/Excluir bar
        /// on row 1. The grid fills the rest of the form, sorted by name in ascending order, and
        /// the click, double-click and Load handlers are wired here. The texts set here are
        /// defaults that SetaRotulosTraducao overwrites.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            this.barManagerIdioma = new DevExpress.XtraBars.BarManager(this.components);
            this.barraOpcoes = new DevExpress.XtraBars.Bar();
            this.barButtonItemIncluir = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemEditar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemExcluir = new DevExpress.XtraBars.BarButtonItem();
            this.barraTitulo = new DevExpress.XtraBars.Bar();
            this.barButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItemIdiomas = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barStaticItemTitulo = new DevExpress.XtraBars.BarStaticItem();
            this.barButtonItemTitulo = new DevExpress.XtraBars.BarButtonItem();
            this.gcIdioma = new DevExpress.XtraGrid.GridControl();
            this.gvIdioma = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.idIdioma = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nmIdioma = new DevExpress.XtraGrid.Columns.GridColumn();
            this.fgAtivo = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerIdioma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcIdioma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvIdioma)).BeginInit();
            this.SuspendLayout();
            // 
            // barManagerIdioma
            // 
            this.barManagerIdioma.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barraOpcoes,
            this.barraTitulo});
            this.barManagerIdioma.DockControls.Add(this.barDockControlTop);
            this.barManagerIdioma.DockControls.Add(this.barDockControlBottom);
            this.barManagerIdioma.DockControls.Add(this.barDockControlLeft);
            this.barManagerIdioma.DockControls.Add(this.barDockControlRight);
            this.barManagerIdioma.DockWindowTabFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.barManagerIdioma.Form = this;
            this.barManagerIdioma.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barStaticItemTitulo,
            this.barButtonItemIncluir,
            this.barButtonItemEditar,
            this.barButtonItemExcluir,
            this.barButtonItemTitulo,
            this.barButtonItem,
            this.barStaticItemIdiomas});
            this.barManagerIdioma.MaxItemId = 10;
            // 
            // barraOpcoes
            // 
            this.barraOpcoes.BarName = "barraOpcoes";
            this.barraOpcoes.CanDockStyle = ((DevExpress.XtraBars.BarCanDockStyle)((DevExpress.XtraBars.BarCanDockStyle.Top | DevExpress.XtraBars.BarCanDockStyle.Right)));
            this.barraOpcoes.DockCol = 0;
            this.barraOpcoes.DockRow = 1;
            this.barraOpcoes.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barraOpcoes.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemIncluir),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemEditar),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemExcluir)});
            this.barraOpcoes.OptionsBar.AllowQuickCustomization = false;
            this.barraOpcoes.OptionsBar.DrawDragBorder = false;
            this.barraOpcoes.OptionsBar.UseWholeRow = true;
            this.barraOpcoes.Text = "barraOpcoes";
            // 
            // barButtonItemIncluir
            // 
            this.barButtonItemIncluir.Glyph = DradaDor.Properties.Resources.incluir;
            this.barButtonItemIncluir.Id = 1;
            this.barButtonItemIncluir.Name = "barButtonItemIncluir";
            toolTipItem1.Text = "Incluir";
            superToolTip1.Items.Add(toolTipItem1);
            this.barButtonItemIncluir.SuperTip = superToolTip1;
            this.barButtonItemIncluir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemIncluir_ItemClick);
            // 
            // barButtonItemEditar
            // 
            this.barButtonItemEditar.Glyph = DradaDor.Properties.Resources.editar;
            this.barButtonItemEditar.Id = 2;
            this.barButtonItemEditar.Name = "barButtonItemEditar";
            toolTipItem2.Text = "Editar";
            superToolTip2.Items.Add(toolTipItem2);
            this.barButtonItemEditar.SuperTip = superToolTip2;
            this.barButtonItemEditar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemEditar_ItemClick);
            // 
            // barButtonItemExcluir
            // 
            this.barButtonItemExcluir.Glyph = DradaDor.Properties.Resources.excluir;
            this.barButtonItemExcluir.Id = 3;
            this.barButtonItemExcluir.Name = "barButtonItemExcluir";
            toolTipItem3.Text = "Excluir";
            superToolTip3.Items.Add(toolTipItem3);
            this.barButtonItemExcluir.SuperTip = superToolTip3;
            this.barButtonItemExcluir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExcluir_ItemClick);
            // 
            // barraTitulo
            // 
            this.barraTitulo.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.barraTitulo.Appearance.Options.UseFont = true;
            this.barraTitulo.BarName = "barraTitulo";
            this.barraTitulo.DockCol = 0;
            this.barraTitulo.DockRow = 0;
            this.barraTitulo.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barraTitulo.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemIdiomas)});
            this.barraTitulo.OptionsBar.AllowQuickCustomization = false;
            this.barraTitulo.OptionsBar.DrawDragBorder = false;
            this.barraTitulo.OptionsBar.UseWholeRow = true;
            this.barraTitulo.Text = "barraTitulo";
            // 
            // barButtonItem
            // 
            this.barButtonItem.Glyph = DradaDor.Properties.Resources.idiomas_48x48;
            this.barButtonItem.Id = 6;
            this.barButtonItem.Name = "barButtonItem";
            // 
            // barStaticItemIdiomas
            // 
            this.barStaticItemIdiomas.Caption = "LISTAGEM DE IDIOMAS";
            this.barStaticItemIdiomas.Id = 7;
            this.barStaticItemIdiomas.Name = "barStaticItemIdiomas";
            this.barStaticItemIdiomas.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barStaticItemTitulo
            // 
            this.barStaticItemTitulo.Caption = "Listagem de Idiomas";
            this.barStaticItemTitulo.Id = 0;
            this.barStaticItemTitulo.Name = "barStaticItemTitulo";
            this.barStaticItemTitulo.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barButtonItemTitulo
            // 
            this.barButtonItemTitulo.Caption = "Listagem de Idiomas";
            this.barButtonItemTitulo.Id = 5;
            this.barButtonItemTitulo.Name = "barButtonItemTitulo";
            // 
            // gcIdioma
            // 
            this.gcIdioma.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcIdioma.EmbeddedNavigator.Name = "";
            this.gcIdioma.FormsUseDefaultLookAndFeel = false;
            this.gcIdioma.Location = new System.Drawing.Point(0, 93);
            this.gcIdioma.MainView = this.gvIdioma;
            this.gcIdioma.Name = "gcIdioma";
            this.gcIdioma.Size = new System.Drawing.Size(492, 180);
            this.gcIdioma.TabIndex = 4;
            this.gcIdioma.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvIdioma});
            // 
            // gvIdioma
            // 
            this.gvIdioma.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.idIdioma,
            this.nmIdioma,
            this.fgAtivo});
            this.gvIdioma.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvIdioma.GridControl = this.gcIdioma;
            this.gvIdioma.Name = "gvIdioma";
            this.gvIdioma.OptionsSelection.InvertSelection = true;
            this.gvIdioma.OptionsView.ColumnAutoWidth = false;
            this.gvIdioma.OptionsView.ShowGroupPanel = false;
            this.gvIdioma.OptionsView.ShowIndicator = false;
            this.gvIdioma.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.nmIdioma, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gvIdioma.DoubleClick += new System.EventHandler(this.gvIdioma_DoubleClick);
            // 
            // idIdioma
            // 
            this.idIdioma.Caption = "Id";
            this.idIdioma.FieldName = "IdIdioma";
            this.idIdioma.Name = "idIdioma";
            // 
            // nmIdioma
            // 
            this.nmIdioma.Caption = "Idioma";
            this.nmIdioma.FieldName = "NmIdioma";
            this.nmIdioma.Name = "nmIdioma";
            this.nmIdioma.OptionsColumn.AllowEdit = false;
            this.nmIdioma.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.nmIdioma.OptionsColumn.AllowMove = false;
            this.nmIdioma.OptionsColumn.AllowSize = false;
            this.nmIdioma.Visible = true;
            this.nmIdioma.VisibleIndex = 0;
            this.nmIdioma.Width = 200;
            // 
            // fgAtivo
            // 
            this.fgAtivo.Caption = "Ativo";
            this.fgAtivo.FieldName = "FgAtivoExtenso";
            this.fgAtivo.Name = "fgAtivo";
            this.fgAtivo.OptionsColumn.AllowEdit = false;
            this.fgAtivo.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.fgAtivo.OptionsColumn.AllowIncrementalSearch = false;
            this.fgAtivo.OptionsColumn.ReadOnly = true;
            this.fgAtivo.OptionsFilter.AllowAutoFilter = false;
            this.fgAtivo.OptionsFilter.AllowFilter = false;
            this.fgAtivo.Visible = true;
            this.fgAtivo.VisibleIndex = 1;
            // 
            // FrmIdiomaLista
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 273);
            this.Controls.Add(this.gcIdioma);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FrmIdiomaLista";
            this.ShowIcon = false;
            this.Text = "Idiomas";
            this.Load += new System.EventHandler(this.FrmIdiomaLista_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManagerIdioma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcIdioma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvIdioma)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
