using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using static Gerenciador;
using Solrora.Brirobex.DTL;

namespace DradaDor
{
    public partial class FrmOrdenarRoteiro : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Variável que contém um objeto do tipo ItRoteiroLista
        /// </summary>
        private ItRoteiroLista ListaRoteiros { set; get; }
        /// <summary>
        /// Variável que contém um objeto do tipo ItRoteiro
        /// </summary>
        private ItRoteiro RoteiroAlterarNrControle { set; get; }

        /// <summary>
        /// Construtor da Classe
        /// </summary>
        /// <param name="listaRoteiros"></param>
        /// <param name="idRoteiroAlterarIdentificador"></param>
        public FrmOrdenarRoteiro(ItRoteiroLista listaRoteiros, int idRoteiroAlterarIdentificador)
        {
            InitializeComponent();
            SetaRotulosTraducao();
            // The list is filtered to the moved step's own mode group, so that step is always in
            // it.
            ListaRoteiros = SepararRoteirosNormalIdaVoltaDeMensagemExtra(listaRoteiros, listaRoteiros.BuscarPorId(idRoteiroAlterarIdentificador).FgModo);
            RoteiroAlterarNrControle = ListaRoteiros.BuscarPorId(idRoteiroAlterarIdentificador);                
        }

        /// <summary>
        /// Metódo disparado quando uma tecla é press
        /// Valida somente números 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtNovaOrdem_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace get through; every other key is swallowed.
            if (!Char.IsDigit(e.KeyChar) && !e.KeyChar.ToString().Equals("\b"))
                e.Handled = true;
        }

        /// <summary>
        /// Evento disparado quando clica no botão Ok
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItemOk_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                                                                                                         
                // Throws before any number is changed or saved.
                ValidarIdentificador();

                var indexRoteiroNovaOrdem = ListaRoteiros.IndexOf(ListaRoteiros.BuscarPorNrControleFgModo(Convert.ToInt32(txtNovaOrdem.Text), RoteiroAlterarNrControle.FgModo));
                var indexIdRoteiroAlterar = ListaRoteiros.IndexOf(RoteiroAlterarNrControle);

                var indexInicioDaAlteracao = 0;
                var nrControleInicioDaAlteracao = 0;
                // Caso exista
                if (indexRoteiroNovaOrdem >= 0)
                {
                    indexInicioDaAlteracao = indexRoteiroNovaOrdem;
                    // The step already holding the typed number is pushed up by one, and every
                    // later step in the group is renumbered consecutively from there. Moving a
                    // step to 3 gives the current 3 the number 4, the next step 5, and so on.
                    nrControleInicioDaAlteracao = ListaRoteiros[indexRoteiroNovaOrdem].NrControle.Value + 1;
                }                                

                // The new number is set before the loop so the moved step keeps it; the loop skips
                // the step by index.
                RoteiroAlterarNrControle.NrControle = Convert.ToInt32(txtNovaOrdem.Text);                
                
                // Caso seja uma mensage extra, entrar na lógica para ordenar roteiros de mensagem extra
                if (indexRoteiroNovaOrdem < 0) 
                {
                    // No step in the group holds the typed number here. Sorting puts the moved
                    // step in its new slot, and the steps after it are renumbered from its number
                    // plus one.
                    ListaRoteiros.OrdenarPorNrControle();
                    // The moved step's index is updated too, so the loop skips it at its new
                    // index.
                    indexInicioDaAlteracao = indexIdRoteiroAlterar = ListaRoteiros.IndexOf(RoteiroAlterarNrControle);
                    nrControleInicioDaAlteracao = ListaRoteiros[indexIdRoteiroAlterar].NrControle.Value + 1;
                }
                

                for (var i = indexInicioDaAlteracao; i < ListaRoteiros.Count; i++)
                {
                    // Caso não seja o Roteiro que o usuário está alterando a ordem
                    if (i != indexIdRoteiroAlterar)
                    {
                        ListaRoteiros[i].NrControle = nrControleInicioDaAlteracao;
                        nrControleInicioDaAlteracao = nrControleInicioDaAlteracao + 1;
                        // Each step is saved as soon as it is renumbered. If a save throws, the
                        // earlier saves stay and the dialog stays open.
                        Negocio.Roteiro.Atualizar(ListaRoteiros[i]);
                    }
                }

                Negocio.Roteiro.Atualizar(RoteiroAlterarNrControle);                                

                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Tradutor.BuscarTraducao(Tradutor.Rotulos.Erro), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Evento disparado quando clica no Botão Cancelar
        /// Fecha o Formulario
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItemCancelar_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Métodos que seta os rótulos de tradução da tela
        /// </summary>
        private void SetaRotulosTraducao()
        {
            // Títulos
            barStaticItemTitulo.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Ordenar);
            lblNovaOrdem.Text = Tradutor.BuscarTraducao(Tradutor.Rotulos.Nova_ordem);
            barButtonItemCancelar.Caption = Tradutor.BuscarTraducao(Tradutor.Rotulos.Cancelar);

        }

        /// <summary>
        /// Método que separa os Roteiros com o fgModo informado + Ida e Volta ou Mensagem
        /// </summary>
        /// <param name="listaRoteiros"></param>
        /// <param name="fgModo"></param>
        /// <returns></returns>
        private ItRoteiroLista SepararRoteirosNormalIdaVoltaDeMensagemExtra(ItRoteiroLista listaRoteiros, string fgModo)
        {
            var listaRoteiroRetorno = new ItRoteiroLista();

            foreach (var item in listaRoteiros)
            {
                // "I" and "N" form one group; any other mode is grouped only with itself.
                if ((fgModo.Equals("I") || fgModo.Equals("N")) && (item.FgModo.Equals("I") || item.FgModo.Equals("N")))
                    listaRoteiroRetorno.Add(item);
                else if (item.FgModo.Equals(fgModo))
                    listaRoteiroRetorno.Add(item);
            }

            listaRoteiroRetorno.OrdenarPorNrControle();
            return listaRoteiroRetorno;
        }

        /// <summary>
        /// Método que valida se a ordem que o usuário digitou está disponível
        /// </summary>
        private void ValidarIdentificador()
        {
            try
            {                
                if (string.IsNullOrEmpty(txtNovaOrdem.Text))
                    throw new Exception(Tradutor.BuscarTraducao(Tradutor.Rotulos.Informe_a_nova_ordem));

                var nrControle = Convert.ToInt32(txtNovaOrdem.Text);

                // The last item has the highest number because the list is sorted. Mode "M" steps
                // cannot take positions 1 to 5. A typed "0" or "000" is rejected.
                if (nrControle <= 0 || nrControle > ListaRoteiros[ListaRoteiros.Count - 1].NrControle.Value || ((RoteiroAlterarNrControle.FgModo.Equals("M")) && nrControle < 6))
                    throw new Exception(Tradutor.BuscarTraducao(Tradutor.Rotulos.A_ordem_informada_nao_esta_disponivel));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
