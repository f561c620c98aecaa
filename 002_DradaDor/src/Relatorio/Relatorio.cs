using System.Collections.Generic;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Solrora.Brirobex.DTL;

namespace DradaDor.Relatorio
{
    /// <summary>
    /// The project report: the project, its routes and, for the message report, each chosen panel
    /// of a route with its messages, with only the columns the flags choose (panel: model,
    /// location; message: text, screen time, effect, effect time).
    /// </summary>
    public class Relatorio : XtraReport
    {
        public Relatorio(PrintingSystem printingSystem, RelProjeto projeto, RelRoteiroLista roteiros, bool mensagens,
                         bool modelo, bool localizacao, bool mensagem, bool tempoTela, bool efeito, bool tempoEfeito)
            : base(printingSystem)
        {
            DisplayName = Rotulo(Tradutor.Rotulos.Relatorio);
            PageFooter = Rotulo(Tradutor.Rotulos.Pagina) + " {0}/{1}";
            bool[] colunasPainel = { modelo, localizacao };
            bool[] colunasMensagem = { mensagem, tempoTela, efeito, tempoEfeito };

            Linha(0, true, Rotulo(Tradutor.Rotulos.Relatorio_de_roteiros));
            Linha(0, true, Rotulo(Tradutor.Rotulos.Codigo_do_projeto), Rotulo(Tradutor.Rotulos.Projeto));
            Linha(0, false, projeto.VlIdentificador, projeto.NomeProjeto);
            Linha(1, true, Rotulo(Tradutor.Rotulos.Codigo), Rotulo(Tradutor.Rotulos.Roteiro));

            foreach (RelRoteiro roteiro in roteiros)
            {
                Linha(1, false, roteiro.CodigoRoteiro, roteiro.NomeRoteiro);
                if (!mensagens || roteiro.ListaPainel == null)
                    continue;

                foreach (RelPainel painel in roteiro.ListaPainel)
                {
                    Linha(2, false, Escolhidas(colunasPainel, Rotulo(Tradutor.Rotulos.Modelo) + ": " + painel.Modelo,
                                               Rotulo(Tradutor.Rotulos.Localizacao) + ": " + painel.Localizacao));
                    if (painel.ListaMensagem.Count == 0)
                        continue;

                    Linha(3, true, Escolhidas(colunasMensagem, Rotulo(Tradutor.Rotulos.Mensagem), Rotulo(Tradutor.Rotulos.Tempo_tela),
                                              Rotulo(Tradutor.Rotulos.Efeito), Rotulo(Tradutor.Rotulos.Tempo_efeito)));
                    foreach (RelMensagem relMensagem in painel.ListaMensagem)
                        Linha(3, false, Escolhidas(colunasMensagem, relMensagem.Mensagem, relMensagem.TempoPermanencia, relMensagem.Efeito, relMensagem.TempoEfeito));
                }
            }
        }

        private static string Rotulo(Tradutor.Rotulos rotulo)
        {
            return Tradutor.BuscarTraducao(rotulo);
        }

        /// <summary>The values whose column is shown, in order.</summary>
        private static string[] Escolhidas(bool[] colunas, params string[] valores)
        {
            var escolhidas = new List<string>();
            for (int i = 0; i < valores.Length; i++)
                if (colunas[i])
                    escolhidas.Add(valores[i]);
            return escolhidas.ToArray();
        }

        /// <summary>Adds a row of cells at a level of indent; a row left with no column is not shown.</summary>
        private void Linha(int nivel, bool cabecalho, params string[] celulas)
        {
            if (celulas.Length > 0)
                Rows.Add(new ReportRow(nivel, cabecalho, celulas));
        }
    }
}
