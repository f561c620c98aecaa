/*
 * Shows a borderless startup splash and, before it appears, makes sure the database the
 * application needs is available. When Gerenciador selects the MSDE backend, the constructor looks
 * for the named instance in the registry. If the instance is absent it runs the bundled installer;
 * if it is present it attaches the data file when the database is missing. The outcome is recorded
 * in AplicacaoOk. A timer hides the form after two seconds, which lets the caller that showed it
 * modally carry on. Callers must read AplicacaoOk before showing the form, because every check
 * runs during construction.
 */
using System;
using System.IO;
using System.Timers;
using System.Windows.Forms;
using Microsoft.Win32;
using static Gerenciador;
using System.Diagnostics;

namespace DradaDor
{
    public partial class FrmSplash : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Starts true and is lowered by any failed step. The install branch also sets it false
        /// once it has run, so startup stops there.
        /// </summary>
        public bool AplicacaoOk { get; set; }
        /// <summary>
        /// Its Elapsed handler hides the splash.
        /// </summary>
        readonly System.Timers.Timer tempoFechar = new System.Timers.Timer();

        public FrmSplash()
        {
            InitializeComponent();
            this.AplicacaoOk = true;
            // Other backends skip every check and leave AplicacaoOk true.
            if (Gerenciador.BancoDadosAtual == Gerenciador.BancoDados.MSDE)
            {
                // When the instance is missing, install it and then offer a restart.
                if (!ValidarInstanciaBancoDados())
                {
                    this.AplicacaoOk = InstalarMSDE();
                    if (this.AplicacaoOk)
                    {
                        DialogResult resposta = MessageBox.Show("Para concluir a instalação, será necessário reiniciar o computador. Deseja fazer isso agora?", "Aviso", MessageBoxButtons.YesNo, MessageBoxIcon.Stop);
                        if (resposta == DialogResult.Yes)
                        {
                            // On the Win32Windows platform the runonce tool in the system folder
                            // is run with -q. On other platforms shutdown restarts the machine
                            // after 15 seconds.
                            if (Environment.OSVersion.Platform == PlatformID.Win32Windows)
                            {
                                Process.Start(Environment.GetFolderPath(Environment.SpecialFolder.System) + "\\runonce", "-q");
                            }
                            else
                            {
                                Process.Start("shutdown", "-r -t 15");
                            }
                        }
                        // The install branch always ends startup, whichever answer the user gave.
                        this.AplicacaoOk = false;
                    }
                }
                else
                {
                    // When the instance is present, make sure the database exists or attach it.
                    this.AplicacaoOk = CriarValidarBanco();
                }
            }
            tempoFechar.Enabled = true;
            tempoFechar.Interval = 2000;
            // With SynchronizingObject set, Elapsed is marshalled onto this form's thread, so
            // calling Hide from the handler is a valid UI call.
            tempoFechar.SynchronizingObject = this;
            this.Activated += new EventHandler(Splash_Activated);
            tempoFechar.Elapsed += new ElapsedEventHandler(tempoFechar_Elapsed);
        }

        /// <summary>
        /// Starts the countdown again each time the form is activated.
        /// </summary>
        void Splash_Activated(object sender, EventArgs e)
        {
            tempoFechar.Start();
        }

        /// <summary>
        /// Hiding a form shown with ShowDialog ends its modal display, so control returns to Main.
        /// </summary>
        void tempoFechar_Elapsed(object sender, ElapsedEventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// Attaches the data file as database NomeBancoDados when no database of that name exists.
        /// For example, with StartupPath C:\App the file path is C:\App\ followed by
        /// NomeArquivoBancoDados. Returns true when the database already exists or the attach
        /// succeeds. Any exception is shown to the user and returns false.
        /// </summary>
        private static bool CriarValidarBanco()
        {
            try
            {
                if (!ValidarBanco.ValidarBancoDados.VerificarSeBancoExiste(Gerenciador.NomeBancoDados))
                {
                    ValidarBanco.ValidarBancoDados.CriarAtachamentoArquivoDados(Gerenciador.NomeBancoDados, string.Format("{0}\\{1}", Application.StartupPath, Gerenciador.NomeArquivoBancoDados));
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao atualizar banco de dados da aplicação!\nMensagem do sistema: " + ex.Message);
                return false;
            }
        }


        /// <summary>
        /// Reads the multi-string InstalledInstances value under HKLM\SOFTWARE\Microsoft\Microsoft
        /// SQL Server. It reports whether any entry, once upper-cased, equals
        /// NomeInstanciaBancoDeDados exactly, so that name must be in upper case to match. An empty
        /// or absent value gives false. Any exception while opening keys or casting is caught and
        /// also gives false.
        /// </summary>
        private static bool ValidarInstanciaBancoDados()
        {
            bool result = false;
            try
            {
                RegistryKey CurrentUserKey = Registry.LocalMachine.OpenSubKey("SOFTWARE");
                RegistryKey MicrosoftKey = CurrentUserKey.OpenSubKey("Microsoft");
                RegistryKey SQLServerKey = MicrosoftKey.OpenSubKey("Microsoft SQL Server");
                object[] valor = ((object[])SQLServerKey.GetValue("InstalledInstances"));
                if ((valor != null) && (valor.Length > 0))
                {
                    result = false;
                    foreach (string instanceName in valor)
                    {
                        if (instanceName.ToUpper().Equals(Gerenciador.NomeInstanciaBancoDeDados))
                        {
                            result = true;
                            break;
                        }
                    }
                    return result;
                }
                else
                {
                    return (false);
                }
            }
            catch
            {
                return (false);
            }
        }

        /// <summary>
        /// Runs setup.exe from the MSDE2000 folder beside the executable, passing the instance name
        /// and security settings, and blocks until it exits. Returns true whenever the folder
        /// exists, without reading the installer's exit code. If the folder is missing, it shows a
        /// message and returns false.
        /// </summary>
        private static bool InstalarMSDE()
        {
            if (new DirectoryInfo(Application.StartupPath + @"\MSDE2000").Exists)
            {
                using (Process MSDEInstaller = new Process())
                {
                    MSDEInstaller.StartInfo.WorkingDirectory = Application.StartupPath + @"\MSDE2000";
                    MSDEInstaller.StartInfo.FileName = "setup.exe";
                    MSDEInstaller.StartInfo.Arguments = "INSTANCENAME=" + Gerenciador.NomeInstanciaBancoDeDados + " DISABLENETWORKPROTOCOLS=0 SAPWD=SA_PASSWORD_PLACEHOLDER SECURITYMODE=SQL";
                    MSDEInstaller.EnableRaisingEvents = true;
                    MSDEInstaller.Start();
                    // Waits for the installer to become idle, then waits for it to finish.
                    MSDEInstaller.WaitForInputIdle();
                    MSDEInstaller.WaitForExit();
                    MSDEInstaller.Close();
                }
                return true;
            }
            else
            {
                MessageBox.Show("Arquivos de instalação do banco de dados nao foram encontrados");
                return false;
            }
        }

        /// <summary>
        /// Runs sqlmangr.exe with /n from the Microsoft SQL Server\80\Tools\Binn folder under
        /// Program Files and waits for it to exit. If that folder is missing, it only shows a
        /// message.
        /// </summary>
        private static void IniciarServicoMSDE()
        {
            DirectoryInfo BinnFolder = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\Microsoft SQL Server\80\Tools\Binn");
            if (BinnFolder.Exists)
            {
                using (Process MSDEInstaller = new Process())
                {
                    MSDEInstaller.StartInfo.WorkingDirectory = BinnFolder.FullName;
                    MSDEInstaller.StartInfo.FileName = "sqlmangr.exe";
                    MSDEInstaller.StartInfo.Arguments = "/n";
                    MSDEInstaller.EnableRaisingEvents = true;
                    MSDEInstaller.Start();
                    MSDEInstaller.WaitForExit();
                    MSDEInstaller.Close();
                }
            }
            else
            {
                MessageBox.Show("Não foi possível iniciar o serviço do banco de dados");
            }
        }
    }
}
