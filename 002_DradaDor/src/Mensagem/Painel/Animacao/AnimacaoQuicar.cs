namespace DradaDor.Mensagem.Painel.Animacao
{
    /// <summary>
    /// Animação que produz um efeito de bola sendo jogada para cima e para baixo.
    /// A animação começa do centro para cima, e depois para baixo, e volta para cima, para baixo...
    /// </summary>
    public class AnimacaoQuicar : AnimacaoBase
    {
        /// <summary>
        /// Equals -1 before the first frame. On the first descent frame the loop therefore starts
        /// one row past the upper bound and copies nothing, so the first frame is blank apart from
        /// the prefix.
        /// </summary>
        private int LinhaAtual
        {
            get 
            {
                return Quadros.Count - 1;
            }
        }

        /// <summary>
        /// Retorna ou Altera a Linha onde vai ficar o painel enquando está quicando.
        /// </summary>
        public int LinhaPainel { get; set; }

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
            //Faz uma descida do painel da mensagem até o ponto final da altura do letreiro
            for (int item = 0; item <= Destino.GetUpperBound(0) + 1; item++)
            {
                DescerAtePosicaoOriginal();
            }
            // Reset after the descent. The value is not read in the code shown.
            LinhaPainel = 0;
            TrataQuiqueObjeto();
        }

        /// <summary>
        /// Faz a descida do painel da mensagem, até o centro do letreiro.
        /// </summary>
        private void DescerAtePosicaoOriginal()
        {
            int linhas = 0;
            int[,] saida = new int[Origem.GetUpperBound(0) + 1, Origem.GetUpperBound(1) + 1];
            saida = CopiarPrefixoEstatico(saida, false);

            for (int linha = Destino.GetUpperBound(0) - LinhaAtual; linha <= Destino.GetUpperBound(0); linha++)
            {
                for (int coluna = NrPrefixo; coluna <= Destino.GetUpperBound(1); coluna++)
                {
                    saida[linhas, coluna] = Destino[linha, coluna];
                }
                linhas++;
            }
            Quadros.Add(saida);
        }

        /// <summary>
        /// Este método utiliza os quadros já montados em DescerAtePosicaoOriginal
        /// e inserir mais algumas linhas para aumentar o tempo da última linha (posição do painel para a mensagem), para 
        /// que ela passe mais tempo em sua posição final.
        /// </summary>
        private void TrataQuiqueObjeto()
        {
            // Repeats the last six frames in reverse order, then the six just added in reverse
            // again. This gives a small rise and fall near the resting position. It needs at least
            // six frames, meaning a panel of at least four rows.
            int i = Quadros.Count;
            //Aterrissagem da bola
            for (int item = 1; item <= 6; item++)
            {
                Quadros.Add(Quadros[i - item]);
            }

            i = Quadros.Count;

            //Subida da bola
            for (int item = 1; item <= 6; item++)
            {
                Quadros.Add(Quadros[i - item]);
            }
        }
    }
}
