using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DradaDor.Properties;
using Solrora.Brirobex.DTL;

namespace DradaDor.Projeto
{
    /// <summary>
    /// Exports the ticked projects to one XML file chosen by the user, the file that
    /// FrmImportacaoProjeto reads back.
    /// </summary>
    public class FrmExportacaoProjeto : XtraForm
    {
        /// <summary>
        /// The file of the last export, read by the main window once the dialog closes to tell
        /// the plug-ins of the backup.
        /// </summary>
        public static string diretorio;

        private BarStaticItem barStaticItemTitulo;
        private BarButtonItem barButtonItemExportar;
        private BarButtonItem barButtonItemCancelar;
        private LabelControl lblProjetos;
        private CheckedListBoxControl cblProjeto;
        private ListBoxControl lbcLog;

        public FrmExportacaoProjeto()
        {
            InitializeComponent();
        }

        private void FrmExportacaoProjeto_Load(object sender, EventArgs e)
        {
            Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Exportacao);
            barStaticItemTitulo.Caption = Text.ToUpper();
            barButtonItemExportar.Caption = Text;
            barButtonItemCancelar.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Cancelar);
            lblProjetos.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Selecione_os_projetos_que_deseja_exportar) + ":";

            ItProjetoLista listaProjetos = Gerenciador.Negocio.Projeto.BuscarTodosProjetos();
            listaProjetos.OrdenarPorVlIdentificador();
            cblProjeto.DataSource = listaProjetos;
        }

        private void barButtonItemExportar_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExportarProjetos();
        }

        private void barButtonItemCancelar_ItemClick(object sender, ItemClickEventArgs e)
        {
            Close();
        }

        private void ExportarProjetos()
        {
            ItProjetoLista projetos = new ItProjetoLista();
            foreach (ItProjeto projeto in cblProjeto.CheckedItems)
            {
                projetos.Add(projeto);
            }

            if (projetos.Count == 0)
            {
                MessageBox.Show(Tradutor.BuscarTraducao(Tradutor.Rotulos.Nenhum_projeto_selecionado) + "!", Tradutor.BuscarTraducao(Tradutor.Rotulos.Aviso), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            string arquivo;
            using (SaveFileDialog dlg = new SaveFileDialog { DefaultExt = "xml", Filter = "XML file (*.xml)|*.xml", AddExtension = true, FileName = "Projetos.xml" })
            {
                // A cancelled dialog exports nothing.
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
                arquivo = dlg.FileName;
            }

            try
            {
                LogProjetoLista logProjetoLista = Gerenciador.Negocio.ImportacaoExportacaoProjeto.GeraArquivoXMLProjetos(projetos, arquivo, Gerenciador.VersaoSistema);
                diretorio = arquivo;

                lbcLog.Items.Clear();
                foreach (LogProjeto log in logProjetoLista)
                {
                    lbcLog.Items.Add(string.Format("{0} {1}", Tradutor.BuscarTraducao(Tradutor.Rotulos.Projeto_gerado), log.NomeProjeto));
                    lbcLog.Items.Add(string.Format("\t{0} = {1}", Tradutor.BuscarTraducao(Tradutor.Rotulos.Configuracoes_geradas), log.QuantidadeConfiguracoes));
                    foreach (LogRoteiro rot in log.ListaRoteiroLog)
                    {
                        lbcLog.Items.Add(string.Format("\t{0} {1}", Tradutor.BuscarTraducao(Tradutor.Rotulos.Roteiro_gerado), rot.NomeRoteiro));
                        lbcLog.Items.Add(string.Format("\t\t{0} = {1}", Tradutor.BuscarTraducao(Tradutor.Rotulos.Mensagens_geradas), rot.QuantidadeMensagens));
                    }
                }

                MessageBox.Show(Tradutor.BuscarTraducao(Tradutor.Rotulos.Exportacao_concluida) + "!", Tradutor.BuscarTraducao(Tradutor.Rotulos.Aviso), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("{0} {1}!\n{2}: {3}", Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), Tradutor.BuscarTraducao(Tradutor.Rotulos.Exportacao).ToLower(),
                                              Tradutor.BuscarTraducao(Tradutor.Rotulos.Mensagem_do_sistema), ex.Message),
                                Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            barButtonItemExportar = new BarButtonItem();
            barButtonItemCancelar = new BarButtonItem();
            lblProjetos = new LabelControl();
            cblProjeto = new CheckedListBoxControl();
            lbcLog = new ListBoxControl();
            SuspendLayout();

            barButtonItemExportar.Name = "barButtonItemExportar";
            barButtonItemExportar.ItemClick += barButtonItemExportar_ItemClick;
            barButtonItemCancelar.Name = "barButtonItemCancelar";
            barButtonItemCancelar.ItemClick += barButtonItemCancelar_ItemClick;

            lblProjetos.Location = new System.Drawing.Point(10, 70);
            lblProjetos.Name = "lblProjetos";
            cblProjeto.DisplayMember = "DsVlIdentificadorProjeto";
            cblProjeto.ValueMember = "IdProjeto";
            cblProjeto.Location = new System.Drawing.Point(10, 90);
            cblProjeto.Name = "cblProjeto";
            cblProjeto.Size = new System.Drawing.Size(470, 150);
            cblProjeto.TabIndex = 0;
            lbcLog.Location = new System.Drawing.Point(10, 250);
            lbcLog.Name = "lbcLog";
            lbcLog.Size = new System.Drawing.Size(470, 120);
            lbcLog.TabIndex = 1;

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(492, 410);
            Controls.Add(lbcLog);
            Controls.Add(cblProjeto);
            Controls.Add(lblProjetos);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmExportacaoProjeto";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Load += FrmExportacaoProjeto_Load;
            barStaticItemTitulo = BarrasDialogo.Montar(this, Resources.exportar, barButtonItemExportar, barButtonItemCancelar);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
