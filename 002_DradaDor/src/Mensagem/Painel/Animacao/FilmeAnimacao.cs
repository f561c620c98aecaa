using System.Collections.Generic;

namespace DradaDor.Mensagem.Painel.Animacao
{
    /// <summary>
    /// Representação de um filme de animação de painel
    /// </summary>
    public class FilmeAnimacao
    {
        /// <summary>
        /// Lista de cenas em um filme de animação de painel
        /// </summary>
        private List<CenaAnimacao> _listaCenas = new List<CenaAnimacao>();

        /// <summary>
        /// Lista de cenas.
        /// </summary>
        public List<CenaAnimacao> ListaCenas
        {
            get { return _listaCenas; }
            set { _listaCenas = value; }
        }

        /// <summary>
        /// Método que monta uma cena de animação e adiciona na lista de cenas.
        /// Definindo a velocidade, o tempo de permanência ao final da cena e seus quadros.
        /// </summary>
        /// <param name="quadros">Quadros de uma cena</param>
        /// <param name="velocidade">Velocidade em que a cena será mostrada</param>
        /// <param name="permanencia">Tempo para a estática ao final da exibição da 
        /// cena em milisegundos</param>
        public void MontarFilmeAnimacao(List<int[,]> quadros, AnimacaoBase.VelocidadeAnimacao velocidade,
            double permanencia, AnimacaoBase.Animacoes animacao)
        {
            //Cria um novo objeto
            CenaAnimacao novaCena = new CenaAnimacao()
            {
                Quadros = quadros,
                Velocidade = velocidade,
            };

            if (
                animacao == AnimacaoBase.Animacoes.Scroll ||
                animacao == AnimacaoBase.Animacoes.Scroll2Linhas
                )
                novaCena.TempoPermanencia = 0;
            else
                novaCena.TempoPermanencia = permanencia;
            

            //Adiciona o objeto com um nova referência
            _listaCenas.Add(novaCena);
        }
    }
}
