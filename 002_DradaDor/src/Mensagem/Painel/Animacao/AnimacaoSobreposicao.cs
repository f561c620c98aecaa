namespace DradaDor.Mensagem.Painel.Animacao
{
    /// <summary>
    /// Animação de transição do tipo Sobreposição
    /// </summary>
    public class AnimacaoSobreposicao : AnimacaoBase
    {
        /// <summary>
        /// Retorna a coluna atual
        /// </summary>
        private int ColunaAtual 
        { 
            // Starts at 0 after the blank first frame has been added in AoMontarQuadros.
            get
            {
                return Quadros.Count - 1;
            }
        }

        /// <summary>
        /// Quando executada a animação, chama para montar os quadros.
        /// </summary>
        protected override void AoMontarQuadros()
        {
            // A blank frame is seeded first, so ColunaAtual starts at 0 and the sequence opens on
            // an empty panel.
            if(Quadros.Count == 0)
                Quadros.Add(new int[Origem.GetUpperBound(0) + 1, Origem.GetUpperBound(1) + 1]);

            //Monta as faixas horizontais
            MontaFaixasHorizontais();
        }

        /// <summary>
        /// Comando a ser executado após o evento de montar os quadros.
        /// </summary>
        protected override void AoExecutar()
        {
            //Monta os quadros de toda a animação
            for (int item = 0; item <= Destino.GetUpperBound(1); item++)
            {
                AoMontarQuadros();
            }
        }

        /// <summary>
        /// Método que executa a montagem das faixas horizontais da animação sobreposição
        /// </summary>
        private void MontaFaixasHorizontais()
        {
            int coluna1 = 0;//Obtem o valor da coluna de de origem
            int linha1 = NrPrefixo;//Obtem o valor da coluna de destino

            int[,] saida = new int[Origem.GetUpperBound(0) + 1, Origem.GetUpperBound(1) + 1];//Cria uma matriz de saída temporária

            //Copia o prefixo estático
            saida = CopiarPrefixoEstatico(saida, false);

            //Faz a cópia do painel de destino para o painel de saída
            for (int coluna = Destino.GetUpperBound(1) - (ColunaAtual - NrPrefixo); coluna <= Destino.GetUpperBound(1); coluna++)
            {
                for (int linha = 0; linha <= Destino.GetUpperBound(0); linha++)
                {
                    if (Destino[linha, coluna] == 1)
                    {
                        saida[linha, linha1] = Destino[linha, coluna];
                    }
                }
                linha1++;
            }

            // The start of Destino is drawn from this column to the right edge, and its tail from
            // the prefix onward. Two copies of the content move toward each other.
            coluna1 = Destino.GetUpperBound(1) - (ColunaAtual - NrPrefixo);

            //Faz a cópia do painel de destino para o painel de saída
            for (int coluna = NrPrefixo; coluna <= ColunaAtual; coluna++)
            {
                for (int linha = 0; linha <= Destino.GetUpperBound(0); linha++)
                {
                    if (Destino[linha, coluna] == 1)
                    {
                        saida[linha, coluna1] = Destino[linha, coluna];
                    }
                }
                coluna1++;
            }

            Quadros.Add(saida);//Adiciona o quadro na lista de quadros
        }
    }
}
