namespace DradaDor.Mensagem.Painel.Animacao
{
    /// <summary>
    /// Animação que "empurra" da esquerda para direita ou vice versa um painel
    /// </summary>
    public class AnimacaoEmpurrarHorizontal : AnimacaoBase
    {
        /// <summary>
        /// Counts how many frames have been built so far; each push step reads it and then advances
        /// it by one, so it is the shift in columns for the current frame.
        /// </summary>
        private int _colunaAtual;

        private int ColunaAtual
        {
            get { return _colunaAtual; }
            set { _colunaAtual = value; }
        }

        /// <summary>
        /// Retorna ou altera a direção em que será executada a empurrada do painel.
        /// </summary>
        public AnimacaoBase.Direcao DirecaoAnimacao { get; set; }

        private int _contQuadros;
        private int ContQuadros
        {
            get { return _contQuadros; }
            set { _contQuadros = value; }
        }

        /// <summary>
        /// Cria a referência da animação e determina que ela será do tipo empurrar horizontal.
        /// </summary>
        /// <param name="direcao">Determina a direção em que será feito o empurrar do painel, para 
        /// a direita ou para a esquerda.</param>
        public AnimacaoEmpurrarHorizontal(AnimacaoBase.Direcao direcao)
        {
            this.DirecaoAnimacao = direcao;
        }

        #region Métodos Protegidos
        /// <summary>
        /// Quando executada a animação, chama para montar os quadros.
        /// </summary>
        protected override void AoMontarQuadros()
        {
            // Scroll and Scroll2Linhas use their own leftward routine, which ignores the static
            // prefix while copying and leaves it to the later pass. Rightward pushes have no
            // scroll variant.
            if (DirecaoAnimacao == AnimacaoBase.Direcao.ParaEsquerda)
            {
                if (TipoAnimacao == AnimacaoBase.Animacoes.Scroll ||
                    TipoAnimacao == AnimacaoBase.Animacoes.Scroll2Linhas)
                    EmpurrarParaEsquerdaScroll();
                else                    
                    EmpurrarParaEsquerda();
            }
            else
                EmpurrarParaDireita();
        }

        /// <summary>
        /// Comando a ser executado após o evento de montar os quadros.
        /// </summary>
        protected override void AoExecutar()
        {
            //Monta os quadros para a animação
            for (int item = 0; item <= Destino.GetUpperBound(1); item++)
            {
                // Runs once per destination column, giving width frames. ColunaAtual is never
                // reset, so calling AoExecutar twice on the same instance continues from the old
                // column.
                AoMontarQuadros();
            }

            //Adiciona o painel originalmente para que haja uma pausa na animação quando chegar ao seu destino
            Quadros.Add(Destino);
            
            //Se existir a necessidade de Prefixo
            if (NrPrefixo > 0)
            {
                //Percorre os quadros já montados da animação
                for (int item = 0; item < Quadros.Count; item++)
                {
                    //Copia os caracteres necessários no início da animação para formar o prefixo estático
                    Quadros[item] = CopiarPrefixoEstatico(Quadros[item], TipoAnimacao == AnimacaoBase.Animacoes.Scroll ||
                        TipoAnimacao == AnimacaoBase.Animacoes.Scroll2Linhas ? true : false);
                }
            }
        }
        #endregion

        #region Métodos Privados
        /// <summary>
        /// Método responsável por executar a animação da direita para esquerda (originário) em si
        /// </summary>
        private void EmpurrarParaEsquerda()
        {
            // The source is read starting ColunaAtual columns to the right, so it slides left by
            // one column per frame. Example: with prefix 3 and ColunaAtual 2, output column 3
            // takes source column 5.
            int origem = ColunaAtual + NrPrefixo;//Obtem o valor da coluna de origem
            // This is where the incoming destination columns start. Example: width 100 (upper
            // bound 99), prefix 3 and ColunaAtual 2 give 99 - (2 - 3) = 100.
            int destino = Destino.GetUpperBound(1) - (ColunaAtual - NrPrefixo);//Obtem o valor da coluna de destino
            int[,] saida = new int[Origem.GetUpperBound(0) + 1, Origem.GetUpperBound(1) + 1];

            //Faz a cópia do painel de origem para o painel de saída
            for (int coluna = NrPrefixo; coluna <= Origem.GetUpperBound(1) - ColunaAtual; coluna++)
            {
                for (int linha = 0; linha <= Origem.GetUpperBound(0); linha++)
                {
                    saida[linha, coluna] = Origem[linha, origem];
                }
                origem++;
            }

            //Faz a cópia do painel de destino para o painel de saída
            for (int colunas = NrPrefixo; colunas <= ColunaAtual; colunas++)
            {
                for (int linhas = 0; linhas <= Destino.GetUpperBound(0); linhas++)
                {
                    saida[linhas, destino] = Destino[linhas, colunas];
                }
                destino++;
            }

            ColunaAtual++;//Incrementa a coluna atual
            Quadros.Add(saida);//Adiciona o quadro na lista de quadros
        }

        /// <summary>
        /// Método responsável por executar a animação da direita para esquerda (originário) em si
        /// com a leitura por Scroll.
        /// </summary>
        private void EmpurrarParaEsquerdaScroll()
        {
            // No prefix offset is applied here, because the prefix is overlaid after every frame
            // has been built.
            int origem = ColunaAtual;//Obtem o valor da coluna de origem
            int destino = 0;
            int[,] saida = new int[Origem.GetUpperBound(0) + 1, Origem.GetUpperBound(1) + 1];
            int copiaNrLinhaDest = 0;
            
            //Se a separação é por duas linhas
            if (TipoAnimacao == AnimacaoBase.Animacoes.Scroll2Linhas)
            {
                int linhaSeparadora = 0;
                // With an odd row count the split goes one row lower. Example: 7 rows give 7/2 + 1
                // = 4 fixed top rows, and 8 rows give 4.
                if ((PainelOriginal.GetUpperBound(0) + 1) % 2 != 0)
                {
                    //verificando se o número da linha é impar, se for soma mais 1
                    linhaSeparadora = ((PainelOriginal.GetUpperBound(0) + 1) / 2) + 1;
                }
                else
                {
                    //linha é par, não faz nada
                    linhaSeparadora = (PainelOriginal.GetUpperBound(0) + 1) / 2;
                }

                //Copia a parte superior do painel original
                saida = CopiaParteSuperiorPainel(saida, linhaSeparadora);
                //marca a partir de onde vai ser percorrido as linhas
                copiaNrLinhaDest = linhaSeparadora;
            }

            //Faz a cópia do painel de origem para o painel de saída
            for (int coluna = 0; coluna <= Origem.GetUpperBound(1) - ColunaAtual; coluna++)
            {
                for (int linha = copiaNrLinhaDest; linha <= Origem.GetUpperBound(0); linha++)
                {
                    saida[linha, coluna] = Origem[linha, origem];
                }
                origem++;
            }


            // The right-most ColunaAtual + 1 columns show the start of Destino. Example: width 100
            // and ColunaAtual 5 put destination columns 0..5 at output columns 94..99.
            destino = Destino.GetUpperBound(1) - ColunaAtual;
            //Faz a cópia do painel de destino para o painel de saída
            for (int colunas = 0; colunas <= ColunaAtual; colunas++)
            {
                for (int linhas = copiaNrLinhaDest; linhas <= Destino.GetUpperBound(0); linhas++)
                {
                    saida[linhas, destino] = Destino[linhas, colunas];
                }
                destino++;
            }

            ColunaAtual++;//Incrementa a coluna atual
            Quadros.Add(saida);//Adiciona o quadro na lista de quadros
        }

        /// <summary>
        /// Método responsável por executar a animação da esquerda para direita
        /// </summary>
        private void EmpurrarParaDireita()
        {
            // Each source column is written ColunaAtual columns further right, so the old content
            // moves right as the destination comes in from the left after the prefix.
            int origem = ColunaAtual + NrPrefixo;//Obtem o valor da coluna de origem
            int destino = NrPrefixo;//Obtem o valor da coluna de destino
            int[,] saida = new int[Origem.GetUpperBound(0) + 1, Origem.GetUpperBound(1) + 1];

            //Faz a cópia do painel de origem para o painel de saída
            for (int coluna = NrPrefixo; coluna <= Origem.GetUpperBound(1) - ColunaAtual; coluna++)
            {
                for (int linha = 0; linha <= Origem.GetUpperBound(0); linha++)
                {
                    saida[linha, origem] = Origem[linha, coluna];
                }
                origem++;
            }

            //Faz a cópia do painel de destino para o painel de saída
            for (int colunas = Destino.GetUpperBound(1) - (ColunaAtual - NrPrefixo); colunas <= Destino.GetUpperBound(1); colunas++)
            {
                for (int linhas = 0; linhas <= Destino.GetUpperBound(0); linhas++)
                {
                    saida[linhas, destino] = Destino[linhas, colunas];
                }
                destino++;
            }

            ColunaAtual++;//Incrementa a coluna atual
            Quadros.Add(saida);//Adiciona o quadro na lista de quadros
        }

        /// <summary>
        /// Writes into saida in place and returns that same array. Columns run across Origem's
        /// width.
        /// </summary>
        private int[,] CopiaParteSuperiorPainel(int[,] saida, int linhaSeparadora)
        {
            //Faz a cópia da parte de cima do painel que vai ser
            //mantida estática
            for (int i = 0; i < linhaSeparadora; i++)
            {
                for (int j = 0; j <= Origem.GetUpperBound(1); j++)
                {
                    saida[i, j] = PainelOriginal[i, j];
                }
            }

            return saida;
        }
        #endregion Métodos Privados

    }
}
