using System.Collections.Generic;

namespace DradaDor.Mensagem.Painel.Animacao
{
    /// <summary>
    /// Representação de uma cena em uma animação de painel
    /// </summary>
    public class CenaAnimacao
    {
        /// <summary>
        /// Retorna ou altera a lista de quadros dessa cena
        /// </summary>
        public List<int[,]> Quadros
        {
            get;
            set;
        }

        /// <summary>
        /// Retorna ou altera a velocidade da exibição da cena da animação 
        /// em milisegundos.
        /// </summary>
        public AnimacaoBase.VelocidadeAnimacao Velocidade
        {
            get;
            set;
        }

        /// <summary>
        /// Retorna ou altera o tempo (em segundos) que o flag deve passar estático 
        /// após ser montado o quadro.
        /// </summary>
        public double TempoPermanencia
        {
            get;
            set;
        }

        /// <summary>
        /// Quadros starts out null until it is set.
        /// </summary>
        public CenaAnimacao()
        {
        }
    }
}
