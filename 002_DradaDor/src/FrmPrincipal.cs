using DevExpress.XtraBars;
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DradaDor.Arquivo;
using DradaDor.Ajuda;
using DradaDor.Projeto;
using DradaDor.PluginManager;

namespace DradaDor
{
    //Form principal
    public partial class FrmPrincipal : XtraForm
    {
        //construtor
        public FrmPrincipal()
        {
            InitializeComponent();
            
        }

        private PluginsControl pluginsCtrl;

        //evento para chamar metodo de abrir form idiomas
        void barButtonItemIdioma_ItemClick(object sender, ItemClickEventArgs e)
        {
   

            AbreFormIdiomas();
         
                    
        }

        //evento para chamar metodo de abrir form paineis
        void barButtonItemPainel_ItemClick(object sender, ItemClickEventArgs e)
        {
            AbreFormPaineis();
        }

        //evento para chamar metodo de abrir form traducoes
        void barButtonItemTraducao_ItemClick(object sender, ItemClickEventArgs e)
        {
            AbreFormTraducoes();
        }
        //evento para chamar metodo de abrir form usuarios
        void barButtonItemUsuarios_ItemClick(object sender, ItemClickEventArgs e)
        {
            AbreFormUsuarios();
        }
        //evento para chamar metodo de fechar o programa ao fechar o form principal
        private void FrmPrincipal_FormClosing(object sender, FormClosingEventArgs e)
        {
           
            // Only a close started by the user asks for confirmation. Application.Exit below
            // closes this form again with reason ApplicationExitCall, which lets that exit go on:
            // Mono's Application.Exit, unlike the .NET Framework's, runs again when called from
            // inside it. Windows shutdown and other reasons also exit without asking.
            if (e.CloseReason.ToString().Equals("UserClosing"))
            {
                if (TrataSaidaSistema())
                {
                    // Exiting the whole application rather than only this form also ends any other
                    // open top-level forms.
                    Application.Exit();
                }
                else
                {
                    // Cancelling keeps the main window and every MDI child open.
                    e.Cancel = true;
                }
            }
            else if (e.CloseReason != CloseReason.ApplicationExitCall)
            {
                Application.Exit();
            }
        }

        //evento para chamar metodo de troca_idioma
        private void barButtonItemAlterarIdioma_ItemClick(object sender, ItemClickEventArgs e)
        {
            AbreFormAlterarIdioma();
        }
        //evento para abrir form de projetos
        private void barButtonItemProjetos_ItemClick(object sender, ItemClickEventArgs e)
        {

            AbreFormProjetos();
        }

        private void barButtonItemParadas_ItemClick(object sender, ItemClickEventArgs e)
        {
            AbreFormParadas();
        }
        //evento para abrir form de arquivo
        private void barButtonItemArquivo_ItemClick(object sender, ItemClickEventArgs e)
        {
            AbreFormArquivo();
        }
        //evento para abrir form de ajuda
        private void barButtonItemAjuda_ItemClick(object sender, ItemClickEventArgs e)
        {
            AbreFormAjuda();
        }
       //evento para abrir form de exportar projeto
        private void barButtonItemExportar_ItemClick(object sender, ItemClickEventArgs e)
        {
            AbreFormExportar();
        }
         //evento para abrir form de importar projetos
        private void barButtonItemImportar_ItemClick(object sender, ItemClickEventArgs e)
        {
            AbreFormImportar();
        }
        //metodo para lidar com a saida do sistema
        private static Boolean TrataSaidaSistema()
        {
           

            // A question mark is appended to the translated text, so the translation itself must
            // not end with one.
            var ir = MessageBox.Show(Tradutor.BuscarTraducao(Tradutor.Rotulos.Deseja_realmente_sair) + "?"
                                     , Tradutor.BuscarTraducao(Tradutor.Rotulos.Aviso),
                                     MessageBoxButtons.YesNo,
                                     MessageBoxIcon.Question);
            if (ir == DialogResult.Yes)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        //metodo que vai verificar se o form esta aberto e retornar o valor
        //true caso esteja ja aberto, false caso contrario
        private Boolean VerificaFormsAbertos(string formulario)
        {
            Boolean retorno = false;

            // Forms are matched by their Name property, not their type. Each list form's Name must
            // equal the string passed in, or a second instance opens every time. Open modal
            // dialogs are in OpenForms too.
            foreach (var formularioa in Application.OpenForms)
            {
                if(((Form)formularioa).Name.Equals(formulario))
                {
                    retorno = true;
                    break;
                }
            }

            return retorno;
        }
        //metodo que abre o form de idiomas
        private void AbreFormIdiomas()
        {
            if (VerificaFormsAbertos("FrmIdiomaLista"))
            {
                // Each list form is kept to a single instance. A repeated click raises the
                // existing one instead of creating another.
                Application.OpenForms["FrmIdiomaLista"].BringToFront(); 
            }
            else
            {
                // MdiParent is set before Show so the child opens inside the main window's MDI
                // area.
                var frm = new FrmIdiomaLista { MdiParent = this };
                frm.Show();
                // The window state is applied after Show. StartPosition has no effect on a form
                // that is already shown and maximized.
                frm.WindowState = FormWindowState.Maximized;
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.BringToFront();
            }
        }
        //metodo que abre o form de paineis
        private void AbreFormPaineis()
        {
            if (VerificaFormsAbertos("FrmPainelLista"))
            {

                Application.OpenForms["FrmPainelLista"].BringToFront(); 
            }
            else
            {
                var frm = new FrmPainelLista { MdiParent = this };
                frm.Show();
                frm.WindowState = FormWindowState.Maximized;
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.BringToFront();
            }

            
        }
        //metodo que abre o form de traducoes
        private void AbreFormTraducoes()
        {
            if (VerificaFormsAbertos("FrmTraducaoLista"))
            {
                Application.OpenForms["FrmTraducaoLista"].BringToFront(); 
            }
            else
            {
                var frm = new FrmTraducaoLista { MdiParent = this };
                frm.Show();
                frm.WindowState = FormWindowState.Maximized;
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.BringToFront();
            }

         }
        //metodo que abre o form de projetos
        private void AbreFormProjetos()
        {
            if (VerificaFormsAbertos("FrmProjetoLista"))
            {
                Application.OpenForms["FrmProjetoLista"].BringToFront();
            }
            else
            {
                var frm = new FrmProjetoLista { MdiParent = this };
                frm.Show();
                frm.WindowState = FormWindowState.Maximized;
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.BringToFront();
            }
        }

        private void AbreFormParadas()
        {
            if (VerificaFormsAbertos("FrmParadaLista"))
            {
                Application.OpenForms["FrmParadaLista"].BringToFront();
            }
            else
            {
                var frm = new FrmParadaLista { MdiParent = this };
                frm.Show();
                frm.WindowState = FormWindowState.Maximized;
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.BringToFront();
            }
        }
        //metodo que atribui os rotulos a tradução
        private void SetaRotulosTraducao()
        {
            // This replaces the title set in the designer with the system name and version from
            // Gerenciador.
            Text = string.Format("{0} {1}", Gerenciador.NomeSistema, Gerenciador.VersaoSistema);
            ribbonPageAministracao.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Principal);
            ribbonPageGroupAdministracao.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Administracao);
            ribbonPageGroupAlterarIdioma.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Idioma);
            ribbonPageGroupProjetos.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Modulo);
            ribbonPageGroupAjuda.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Ajuda);
            ribbonPageGroupArquivo.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Arquivo);
            ribbonPageGroupExportarImportar.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Backup);
           

            barButtonItemIdioma.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Idiomas);
            barButtonItemPainel.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Paineis);
            barButtonItemTraducao.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Traducoes);
            barButtonItemUsuarios.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Usuarios);

            barButtonItemAlterarIdioma.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Alterar_idioma);
            // The caption is built from two translated labels joined by a space, for example
            // "Cadastro de" + "Modulos" gives "Cadastro de Modulos".
            barButtonItemProjetos.Caption = String.Format("{0} {1}", Tradutor.BuscarTraducao(Tradutor.Rotulos.Cadastro_de), Tradutor.BuscarTraducao(Tradutor.Rotulos.Projetos));
            barButtonItemParadas.Caption = String.Format("{0} {1}", Tradutor.BuscarTraducao(Tradutor.Rotulos.Cadastro_de), Tradutor.BuscarTraducao(Tradutor.Rotulos.Paradas));
            barButtonItemAjuda.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Ajuda);
            barButtonItemArquivo.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Gerar_arquivo);
            barButtonItemExportar.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Exportacao);
            barButtonItemImportar.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Importacao);  
        }
        //metodo que carrega o nome e a versao do sistema na barra de status e exibe o botao de usuarios
        private void CarregaBarraStatus()
        {
            barStaticItemSistema.Caption = Gerenciador.NomeSistema;
            barStaticItemVersao.Caption = string.Format("{0} {1}",Tradutor.BuscarTraducao(Tradutor.Rotulos.Versao), Gerenciador.VersaoSistema);
            // This only sets the button's own visibility. Whether users can reach it still depends
            // on the administration group checked in Load.
            barButtonItemUsuarios.Visibility = BarItemVisibility.Always;
        }
        //metodo que seta as permissoes
        private static Boolean SetarPermissoes()
        {
        if(Gerenciador.UsuarioLogado.FgAdministrador)
            {
                return true;
            }
            else
            {

                return false;
            }
        }


        //metodo que abre o Form de usuarios
        private void AbreFormUsuarios()
        {
            if (VerificaFormsAbertos("FrmUsuarioLista"))
            {
                Application.OpenForms["FrmUsuarioLista"].BringToFront();
            }

            else
            {
                var frm = new FrmUsuarioLista { MdiParent = this };
                frm.Show();
                frm.WindowState = FormWindowState.Maximized;
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.BringToFront();
            }
        }

        //metodo que abre o form de arquivo
        private void AbreFormArquivo()
        {
            // Opened modally, so the ribbon is blocked while it is open and no single-instance
            // check is needed.
            var frm = new FrmArquivo();
            frm.ShowDialog();

        }
        //metodo que abre o form de troca de idioma
        private void AbreFormAlterarIdioma()
        {
            // Modal like the other dialogs. The labels on this form are set only in Load, so they
            // are not refreshed here after a language change.
            var frm = new FrmIdiomaTroca();
            frm.ShowDialog();

        }
        //metodo que abre o form de ajuda
        private void AbreFormAjuda()
        {
            var frm = new FrmAjuda();
            frm.ShowDialog();
        }

        private void AbreFormExportar()
        {
            var frm = new FrmExportacaoProjeto();
            FrmExportacaoProjeto.diretorio = null;
            frm.ShowDialog();
            // The exported directory is read from a static field on the export form after the
            // dialog closes. It is cleared before the dialog opens, so plugins are notified only
            // when an export set it. pluginsCtrl is assigned in the Shown handler, which runs
            // before any ribbon click can happen.
            if (!string.IsNullOrEmpty(FrmExportacaoProjeto.diretorio))
            {
                pluginsCtrl.notifyBackup(FrmExportacaoProjeto.diretorio);
            }
        }

        private void AbreFormImportar()
        {
            var frm = new FrmImportacaoProjeto();
            frm.ShowDialog();
            if (!string.IsNullOrEmpty(frm.diretorio))
            {
                pluginsCtrl.notifyRestoreBackup(frm.diretorio);
            }

        }

        //metodo que seta os rotulos, e faz as chamadas aos metodos carrega barra status,setar permissoes
        private void FormPrincipal_Load(object sender, EventArgs e)
        {
            // Labels are translated before the status bar is filled, and both happen before the
            // permission check, so every text shown is already in the current language.
            SetaRotulosTraducao();
            CarregaBarraStatus();

            // The administration group holds languages, translations, panels and users. It is
            // hidden for client installs and for any user without the admin flag, even though the
            // users button was made visible just before.
            if (Gerenciador.TipoAtualSistema == Gerenciador.TipoSistema.Cliente ||
                SetarPermissoes() == false)
            {
                ribbonPageGroupAdministracao.Visible = false;
            }

            // The module list opens by default at startup, so the main window never starts empty.
            // Its Name must be "FrmProjetoLista" for the single-instance check.
            AbreFormProjetos();

           
           
        }

        private void ribbonControl_Click(object sender, EventArgs e)
        {

        }


        private void button1_Click(object sender, EventArgs e)
        {

        }
        private void button1_Click_1(object sender, EventArgs e)
        {

        }

        private void button1_Click_2(object sender, EventArgs e)
        {
            
            // This button is hidden in the designer, so this path runs only if something makes it
            // visible or calls it.
            pluginsCtrl = new PluginsControl(this,true);

        }

        private void FrmPrincipal_Activated(object sender, EventArgs e)
        {
        }

        private void FrmPrincipal_Shown(object sender, EventArgs e)
        {
            // The plugin controller is created in Shown, after Load. By then the labels,
            // permissions and the first child form are in place. It is created with false here,
            // while the hidden button creates it with true.
            pluginsCtrl = new PluginsControl(this, false);
        }

      

        
    }
}
