using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DradaDor.Properties;

namespace DradaDor
{
    /// <summary>
    /// Sign-in: a user and a password checked by Gerenciador.EfetuarLogin. A refused sign-in says
    /// why and asks again; cancelling ends the program's start.
    /// </summary>
    public class FrmLogin : XtraForm
    {
        private BarStaticItem barStaticItemTitulo;
        private BarButtonItem barButtonItemOk;
        private BarButtonItem barButtonItemCancelar;
        private LabelControl lblUsuario;
        private LabelControl lblSenha;
        private TextEdit txtUsuario;
        private TextEdit txtSenha;

        public FrmLogin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the sign-in until a user gets in (true) or it is cancelled (false); the user is
        /// then Gerenciador.UsuarioLogado.
        /// </summary>
        public static bool EfetuarLogin()
        {
            using (FrmLogin frmLogin = new FrmLogin())
            {
                return frmLogin.ShowDialog() == DialogResult.OK;
            }
        }

        private void FrmLogin_Load(object sender, EventArgs e)
        {
            SetaRotulosTraducao();
        }

        private void barButtonItemOk_ItemClick(object sender, ItemClickEventArgs e)
        {
            Entrar();
        }

        private void barButtonItemCancelar_ItemClick(object sender, ItemClickEventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void txtSenha_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                Entrar();
        }

        private void Entrar()
        {
            try
            {
                Gerenciador.EfetuarLogin(txtUsuario.Text, txtSenha.Text);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Gerenciador's messages are already translated: a blank field or an unknown user
                // or password. The form stays open for another try.
                MessageBox.Show(ex.Message, Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtSenha.Text = "";
                txtSenha.Focus();
            }
        }

        private void SetaRotulosTraducao()
        {
            Text = string.Format("{0} {1}", Gerenciador.NomeSistema, Gerenciador.VersaoSistema);
            barStaticItemTitulo.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Entrar).ToUpper();
            lblUsuario.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Usuario) + ":";
            lblSenha.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Senha) + ":";
            barButtonItemOk.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Entrar);
            barButtonItemCancelar.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Cancelar);
        }

        private void InitializeComponent()
        {
            barButtonItemOk = new BarButtonItem();
            barButtonItemCancelar = new BarButtonItem();
            lblUsuario = new LabelControl();
            lblSenha = new LabelControl();
            txtUsuario = new TextEdit();
            txtSenha = new TextEdit();
            ((System.ComponentModel.ISupportInitialize)txtUsuario.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtSenha.Properties).BeginInit();
            SuspendLayout();

            barButtonItemOk.Name = "barButtonItemOk";
            barButtonItemOk.ItemClick += barButtonItemOk_ItemClick;
            barButtonItemCancelar.Name = "barButtonItemCancelar";
            barButtonItemCancelar.ItemClick += barButtonItemCancelar_ItemClick;

            lblUsuario.Location = new System.Drawing.Point(10, 80);
            lblUsuario.Name = "lblUsuario";
            lblSenha.Location = new System.Drawing.Point(10, 105);
            lblSenha.Name = "lblSenha";
            txtUsuario.Location = new System.Drawing.Point(100, 75);
            txtUsuario.Name = "txtUsuario";
            txtUsuario.Properties.MaxLength = 50;
            txtUsuario.Size = new System.Drawing.Size(180, 20);
            txtUsuario.TabIndex = 0;
            txtSenha.Location = new System.Drawing.Point(100, 100);
            txtSenha.Name = "txtSenha";
            txtSenha.Properties.MaxLength = 50;
            txtSenha.Properties.PasswordChar = '*';
            txtSenha.Size = new System.Drawing.Size(180, 20);
            txtSenha.TabIndex = 1;
            txtSenha.KeyDown += txtSenha_KeyDown;

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(320, 165);
            Controls.Add(txtSenha);
            Controls.Add(txtUsuario);
            Controls.Add(lblSenha);
            Controls.Add(lblUsuario);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmLogin";
            StartPosition = FormStartPosition.CenterScreen;
            Load += FrmLogin_Load;
            ((System.ComponentModel.ISupportInitialize)txtUsuario.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtSenha.Properties).EndInit();
            barStaticItemTitulo = BarrasDialogo.Montar(this, Resources.Usuario_48x48, barButtonItemOk, barButtonItemCancelar);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
