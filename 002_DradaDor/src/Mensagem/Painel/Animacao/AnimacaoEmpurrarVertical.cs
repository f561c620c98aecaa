namespace DradaDor.Mensagem.Painel.Animacao
{
    /// <summary>
    /// Animação que "empurra" de cima para baixo ou vice versa um painel
    /// </summary>
    public class AnimacaoEmpurrarVertical : AnimacaoBase
    {
        /// <summary>
        /// Derived from the frame count, so each pushed frame moves one more row. This only holds
        /// if Quadros is empty when AoExecutar starts.
        /// </summary>
        private int LinhaAtual
        {
            get 
            {
                return Quadros.Count;
            }
        }

        /// <summary>
        /// Retorna ou altera a direção em que será executada a empurrada do painel.
        /// </summary>
        public AnimacaoBase.Direcao DirecaoAnimacao { get; set; }

        /// <summary>
        /// Cria a referência da animação e determina que ela será do tipo empurrar vertical.
        /// </summary>
        /// <param name="direcao">Determina a direção em que será feito o empurrar do painel, para 
        /// cima ou para baixo.</param>
        public AnimacaoEmpurrarVertical(AnimacaoBase.Direcao direcao)
        {
            this.DirecaoAnimacao = direcao;
        }

        #region Métodos Protegidos
        /// <summary>
        /// Quando executada a animação, chama para montar os quadros.
        /// </summary>
        protected override void AoMontarQuadros()
        {
            if (DirecaoAnimacao == AnimacaoBase.Direcao.ParaBaixo)
                EmpurrarParaBaixo();
            else
                EmpurrarParaCima();
        }

        /// <summary>
        /// Comando a ser executado após o evento de montar os quadros.
        /// </summary>
        protected override void AoExecutar()
        {
            //Monta os quadros para a animação
            for (int item = 0; item <= Destino.GetUpperBound(0); item++)
            {
                AoMontarQuadros();
            }
        }
        #endregion Métodos Protegidos

        #region Métodos Privados

        /// <summary>
        /// Método que executa a animação para descer o painel em si
        /// </summary>
        private void EmpurrarParaBaixo()
        {
            int origem = LinhaAtual;//Obtem o valor da linha de origem
            int destino = 0;//Obtem o valor da linha de destino
            int[,] saida = new int[Origem.GetUpperBound(0) + 1, Origem.GetUpperBound(1) + 1];
            //Obtém a cópia do prefixo estático
            saida = CopiarPrefixoEstatico(saida, false);

            //Faz a cópia do painel de origem para o painel de saída
            for (int linha = 0; linha <= Origem.GetUpperBound(0) - LinhaAtual; linha++)
            {
                for (int coluna = NrPrefixo; coluna <= Origem.GetUpperBound(1); coluna++)
                {
                    // Source row r is drawn at r + LinhaAtual. Rows shifted past the bottom are
                    // dropped by the loop bound.
                    saida[origem, coluna] = Origem[linha, coluna];
                }
                origem++;
            }

            //Faz a cópia do painel de destino para o painel de saída
            for (int linha = Destino.GetUpperBound(0) - LinhaAtual; linha <= Destino.GetUpperBound(0); linha++)
            {
                for (int coluna = NrPrefixo; coluna <= Destino.GetUpperBound(1); coluna++)
                {
                    saida[destino, coluna] = Destino[linha, coluna];
                }
                destino++;
            }
            Quadros.Add(saida);//Adiciona o quadro na lista de quadros
        }

        /// <summary>
        /// Método que executa a animação para subir o painel em si
        /// </summary>
        private void EmpurrarParaCima()
        {
            int origem = LinhaAtual;//Obtem o valor da linha de origem
            // The destination enters from below. Its first row is written at upper bound -
            // LinhaAtual, which grows upward each frame.
            int destino = Destino.GetUpperBound(0) - LinhaAtual;//Obtem o valor da linha de destino
            int[,] saida = new int[Origem.GetUpperBound(0) + 1, Origem.GetUpperBound(1) + 1];
            //Obtém a cópia do prefixo estático
            saida = CopiarPrefixoEstatico(saida, false);

            //Faz a cópia do painel de origem para o painel de saída
            for (int linha = 0; linha <= Origem.GetUpperBound(0) - LinhaAtual; linha++)
            {
                for (int coluna = NrPrefixo; coluna <= Origem.GetUpperBound(1); coluna++)
                {
                    saida[linha, coluna] = Origem[origem, coluna];
                }
                origem++;
            }

            //Faz a cópia do painel de destino para o painel de saída
            for (int linha = 0; linha <= LinhaAtual; linha++)
            {
                for (int coluna = NrPrefixo; coluna <= Destino.GetUpperBound(1); coluna++)
                {
                    saida[destino, coluna] = Destino[linha, coluna];
                }
                destino++;
            }
            Quadros.Add(saida);//Adiciona o quadro na lista de quadros
        }
        #endregion
    }
}
