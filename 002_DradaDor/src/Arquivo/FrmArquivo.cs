/*
 * Loads translated captions and every project into a checked list, then ticks the select-all box
 * so that every project starts checked. The generate button asks for a folder, gathers the IDs of
 * the checked projects and passes them, with that folder, to an Arquivo instance whose Gerar call
 * does the work. The transfer button needs exactly one checked project and passes its ID to
 * Arquivo.TransferirCartao while a wait form is on screen. Both actions catch any exception and
 * show its message in a translated error box instead of letting it escape the handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static Gerenciador;
using DevExpress.XtraEditors;
using Solrora.Brirobex.DTL;

namespace DradaDor.Arquivo
{
    public partial class FrmArquivo : XtraForm
    {
        public FrmArquivo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Captions are set first, then the projects are bound, so the list is filled before the
        /// select-all box is ticked.
        /// </summary>
        private void FrmArquivo_Load(object sender, EventArgs e)
        {
            SetaRotuloTraducao();
            CarregaProjetos();
        }

        #region Metodos

        /// <summary>
        /// The title is uppercased, and the Gerar caption gets a space on each side, as the
        /// designer's padded caption does.
        /// </summary>
        private void SetaRotuloTraducao()
        {
            Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Arquivo);
            barStaticItemTitulo.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Gerar_arquivo).ToUpper();
            barButtonItemGerar.Caption = String.Format(" {0} ", Tradutor.BuscarTraducao(Tradutor.Rotulos.Gerar));
            barButtonItemTransferir.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Transferir_para_Cartao);
            barButtonItemCancelar.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Cancelar);
            chkMarcarDesmarcarTodosProjetos.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Marcar_Desmarcar_todos_os_projetos);
        }

        /// <summary>
        /// The select-all box is ticked only after binding because its CheckedChanged handler
        /// checks items that must already exist. It starts unchecked, so setting it to true here
        /// fires that handler.
        /// </summary>
        private void CarregaProjetos()
        {
            ItProjetoLista listaProjetos = Negocio.Projeto.BuscarTodosProjetos();
            listaProjetos.OrdenarPorVlIdentificador();

            cblProjeto.DataSource = listaProjetos;

            chkMarcarDesmarcarTodosProjetos.Checked = true;
        }
#endregion

        private void barButtonItemCancelar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// A cancelled dialog returns an empty string, and in that case no file is generated.
        /// </summary>
        private void barButtonItemGerar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string diretorio = AbrirDiretorioGravacao();
            if (!String.IsNullOrEmpty(diretorio))
            {
                GerarArquivo(diretorio);
            }
        }

        private void barButtonItemTransferir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TransferirCartao();
        }

        /// <summary>
        /// Reading IdProjeto.Value on a project whose ID has no value throws inside the try, so it
        /// appears as a generation error. The catch also covers any failure in Gerar.
        /// </summary>
        private void GerarArquivo(string diretorio)
        {
            List<int> listaIdProjeto = new List<int>();
            try
            {
                Arquivo arquivo = new Arquivo();
                foreach (ItProjeto projeto in cblProjeto.CheckedItems)
                {
                    listaIdProjeto.Add(projeto.IdProjeto.Value);
                }
                arquivo.Projetos = listaIdProjeto;
                arquivo.DiretorioBase = diretorio;
                arquivo.Gerar();

                MessageBox.Show(Tradutor.BuscarTraducao(Tradutor.Rotulos.Arquivos_gerados_com_sucesso) + "!",
                                Tradutor.BuscarTraducao(Tradutor.Rotulos.Aviso),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
            }
            catch (Exception exception)
            {
                MessageBox.Show(Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro_ao_gerar_arquivo) + "!" + "\n" +
                                Tradutor.BuscarTraducao(Tradutor.Rotulos.Mensagem_do_sistema) + ": " + exception.Message,
                                Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns string.Empty when the user cancels. The using block disposes the dialog whatever
        /// the result.
        /// </summary>
        private static string AbrirDiretorioGravacao()
        {
            string ret = string.Empty;

            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    ret = dlg.SelectedPath;
                }
            }

            return ret;
        }

        private void TransferirCartao()
        {
            // With 0 checked items the user is told to load a project, and with 2 or more that
            // only one can be transferred at a time.
            if (cblProjeto.CheckedItems.Count != 1)
            {
                MessageBox.Show(Tradutor.BuscarTraducao(cblProjeto.CheckedItems.Count == 0 ? Tradutor.Rotulos.E_necessario_carregar_um_projeto_para_prosseguir : Tradutor.Rotulos.S_e_possivel_transferir_um_projeto_por_vez),
                                Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
            else
            {
                FrmAguarde frmAguarde = new FrmAguarde(Tradutor.BuscarTraducao(Tradutor.Rotulos.Transferindo_dados_para_o_cartao_de_memoria));
                frmAguarde.Show();
                // The transfer runs synchronously on the UI thread, so Update paints the wait form
                // before the call blocks.
                frmAguarde.Update();
                try
                {
                    Arquivo.TransferirCartao(((ItProjeto)cblProjeto.CheckedItems[0]).IdProjeto.Value);
                    frmAguarde.Close();
                    MessageBox.Show(Tradutor.BuscarTraducao(Tradutor.Rotulos.Projeto_transferido_com_sucesso) + "!",
                                    Tradutor.BuscarTraducao(Tradutor.Rotulos.Aviso),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                }
                catch (Exception exception)
                {
                    // The wait form is closed on both paths before any message box, so it never
                    // stays open behind a result.
                    frmAguarde.Close();
                    MessageBox.Show(exception.Message,
                                    Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Applies the box's new state to every item by index, from 0 to ItemCount - 1. With an
        /// empty list, nothing changes.
        /// </summary>
        private void chkMarcarDesmarcarTodosProjetos_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMarcarDesmarcarTodosProjetos.Checked)
            {
                for (int i = 0; i < cblProjeto.ItemCount; i++)
                {
                    cblProjeto.SetItemChecked(i, true);
                }
            }
            else
            {
                for (int i = 0; i < cblProjeto.ItemCount; i++)
                {
                    cblProjeto.SetItemChecked(i, false);
                }
            }            
        }

    }
}
