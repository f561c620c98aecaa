namespace DradaDor.Mensagem.Painel.Animacao
{
    /// <summary>
    /// Animação onde é "revelado" o painel da direita para a esquerda e de cima para baixo
    /// </summary>
    public class AnimacaoRevelar : AnimacaoBase
    {

        /// <summary>
        /// Retorna ou altera se a animação será da esquerda para a direita ou vice versa.
        /// </summary>
        public bool Invertido
        {
            get;
            set;
        }

        /// <summary>
        /// Retorna ou altera a direção em que será executada a empurrada do painel.
        /// </summary>
        public AnimacaoBase.Direcao DirecaoAnimacao { get; set; }

        /// <summary>
        /// Cria a referência da animação determinando se a animação será invertida ou não.
        /// </summary>
        public AnimacaoRevelar(bool invertido)
        {
            Invertido = invertido;
        }

        #region Métodos Protegidos

        /// <summary>
        /// Quando executada a animação, chama para montar os quadros.
        /// </summary>
        protected override void AoMontarQuadros()
        {
            if(Invertido)
                RevelarEsquerdaParaDireitaInvertido();
            else
                RevelarEsquerdaParaDireita();
        }

        /// <summary>
        /// Comando a ser executado após o evento de montar os quadros.
        /// </summary>
        protected override void AoExecutar()
        {
            AoMontarQuadros();
        } 
        #endregion Métodos Protegidos

        /// <summary>
        /// Método que efetua a operação de revelar o letreiro da direita para a esquerda
        /// </summary>
        private void RevelarEsquerdaParaDireita()
        {
            int totalPixels = 0; //Armazena o total de pixel na animação
            int[,] auxiliar = new int[Origem.GetUpperBound(0) + 1, Origem.GetUpperBound(1) + 1];//Cria um painel auxiliar para uso
            auxiliar = (int[,])Origem.Clone();
            
            //Variáveis Auxiliares
            int linha = Origem.GetUpperBound(0);
            int coluna = Origem.GetUpperBound(1);
            int linhaAux = linha;
            int colunaAux = coluna;
            int linhaAuxTmp = linha;
            int colunaAuxTmp = coluna;

            // The first frame is a copy, as every later one is, so it keeps the starting panel.
            Quadros.Add((int[,])auxiliar.Clone());

            //Percorre o letreiro da direita para a esquerda
            //e a decida da esquerda para a direita
            while (linha >= 0 && coluna >= NrPrefixo)
            {
                auxiliar[linha, coluna] = Destino[linha, coluna];
                totalPixels++;

                // The pixel count per frame sets the reveal speed. Example: an 8x100 panel changes
                // 800 pixels, giving about 20 intermediate frames.
                if (totalPixels == 40)
                {
                    if (NrPrefixo > 0)
                    {
                        //Copia o prefixo estático
                        CopiarPrefixoEstatico(auxiliar, false);
                    }

                    Quadros.Add(auxiliar);

                    totalPixels = 0;
                    auxiliar = (int[,])Quadros[Quadros.Count - 1].Clone();
                }

                // The top-left pixel marks the end of the walk, even though the loop condition
                // checks the prefix limit.
                if (linha == 0 && coluna == 0)
                    break;

                // When the walk has reached the prefix column and the top row, it moves to the
                // next diagonal one row up.
                if (colunaAux == NrPrefixo && coluna == colunaAuxTmp && linha == 0)
                {
                    linhaAuxTmp--;
                    colunaAuxTmp--;
                    linhaAux--;
                    linha = linhaAux;
                    coluna = colunaAux;
                }
                else if (coluna == colunaAuxTmp)
                {
                    if (linha == 0)
                        colunaAuxTmp--;

                    if (colunaAux > 0) 
                        colunaAux--;

                    coluna = colunaAux;
                    linha = linhaAux;
                }
                else if (coluna < colunaAuxTmp)
                {
                    linha--;
                    coluna++;
                }
            }
            //Copia o prefixo estático
            if (NrPrefixo > 0)
            {
                CopiarPrefixoEstatico(auxiliar, false);
            }

            Quadros.Add(auxiliar);
        }

        /// <summary>
        /// Método que efetua a operação de revelar o letreiro da esquerda para a direita
        /// </summary>
        private void RevelarEsquerdaParaDireitaInvertido()
        {
            int totalPixels = 0; //Armazena o total de pixel na animação
            int[,] auxiliar = new int[Origem.GetUpperBound(0) + 1, Origem.GetUpperBound(1) + 1];//Cria um painel auxiliar para uso
            auxiliar = (int[,])Origem.Clone();
            
            //Variáveis Auxiliares
            int linha = Origem.GetUpperBound(0);
            int coluna = Origem.GetUpperBound(1);
            int linhaAux = linha;
            int colunaAux = coluna;
            int linhaAuxTmp = linha;
            int colunaAuxTmp = coluna;

            for(int l = 0; l <= Origem.GetUpperBound(0); l++)
                for (int c = NrPrefixo; c <= Origem.GetUpperBound(1); c++)
                {
                    auxiliar[l, c] = 1;
                }
            Quadros.Add((int[,])auxiliar.Clone());

            //Percorre o letreiro da direita para a esquerda
            //e a decida da esquerda para a direita
            while (linha >= 0 && coluna >= 0)
            {
                auxiliar[linha, coluna] = Destino[linha, coluna];
                totalPixels++;

                if (totalPixels == 40)
                {
                    if (NrPrefixo > 0)
                    {
                        //Copia o prefixo estático
                        CopiarPrefixoEstatico(auxiliar, false);
                    }

                    Quadros.Add(auxiliar);

                    totalPixels = 0;
                    auxiliar = (int[,])Quadros[Quadros.Count - 1].Clone();
                }

                if (linha == 0 && coluna == 0)
                    break;

                if (colunaAux == NrPrefixo && coluna == colunaAuxTmp && linha == 0)
                {
                    linhaAuxTmp--;
                    colunaAuxTmp--;
                    linhaAux--;
                    // Clamps the start column to the prefix so the next diagonal begins just past
                    // it.
                    colunaAux = NrPrefixo;
                    linha = linhaAux;
                    coluna = colunaAux;
                }
                else if (coluna == colunaAuxTmp)
                {
                    if (linha == 0)
                        colunaAuxTmp--;

                    if (colunaAux > 0)
                        colunaAux--;

                    coluna = colunaAux;
                    linha = linhaAux;
                }
                else if (coluna < colunaAuxTmp)
                {
                    linha--;
                    coluna++;
                }
            }
            //Copia o prefixo estático
            if (NrPrefixo > 0)
            {
                CopiarPrefixoEstatico(auxiliar, false);
            }

            Quadros.Add(auxiliar);
        }
    }
}
