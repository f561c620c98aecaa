namespace DradaDor.Mensagem.Painel.Animacao
{
    /// <summary>
    /// Classe que representa a transição normal do painel, apenas mostrando os pixels do início ao fim
    /// da animação sem passar pelos pixels intermediários.
    /// </summary>
    public class TransicaoNormal : AnimacaoBase
    {
        /// <summary>
        /// Comando a ser executado após o evento de montar os quadros.
        /// </summary>
        protected override void AoExecutar()
        {
            AoMontarQuadros();
        }

        /// <summary>
        /// Quando executada a animação, chama para montar os quadros.
        /// </summary>
        protected override void AoMontarQuadros()
        {
            //Adiciona a matriz de origem
            Quadros.Add(Origem);
            //Adiciona a matriz de destino
            Quadros.Add(Destino);
        }
    }
}
