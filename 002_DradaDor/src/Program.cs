/*
 * Sets the DevExpress Black skin and builds the splash, which checks the database during
 * construction. Only if that check succeeds does it show the splash, load translations, ask for
 * login and run the main form. Any exception is shown in a message box, and then the application
 * ends.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using static Gerenciador;

namespace DradaDor
{
    static class Program
    {
        /// <summary>
        /// Ponto de entrada principal para o aplicativo.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Black");
                DevExpress.Skins.SkinManager.EnableFormSkins();

                // The hidden splash is disposed only after the main form closes.
                using (FrmSplash SplashScreen = new FrmSplash())
                {
                    if (SplashScreen.AplicacaoOk)
                    {
                        SplashScreen.ShowDialog();

                        Tradutor.CarregarTraducao();

                        // A false login result ends the application without opening the main form.
                        if (FrmLogin.EfetuarLogin())
                        {
                            Application.Run(new FrmPrincipal());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
