using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DradaDor.Arquivo
{
    /// <summary>
    /// Formulário para exibir mensagem durante a geração do arquivo.
    /// </summary>
    public partial class FrmAguarde : XtraForm
    {
        /// <summary>
        /// Mensagem exibida para o usuário.
        /// </summary>
        public static String Mensagem { get; set; }

        /// <summary>
        /// Construtor da form que exibe a mensagem para o usuário durante a geração do arquivo.
        /// </summary>
        /// <param name="mensagem">Mensagem a ser exibida.</param>
        public FrmAguarde(String mensagem)
        {
            InitializeComponent();
            // Mensagem is static, so Load shows the text given to the most recently built form.
            Mensagem = mensagem;
        }
        
        private void FrmAguarde_Load(object sender, EventArgs e)
        {
            lblAguarde.Text = Mensagem;
            // Centers the label within the form's outer size.
            lblAguarde.Location = new Point((this.Size.Width - lblAguarde.Size.Width) / 2,
                (this.Size.Height - lblAguarde.Size.Height) / 2);
        }
        
    }
}
