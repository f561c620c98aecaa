/*
 * Looks up the text for interface labels in the active language. CarregarTraducao asks the shared
 * data session in Gerenciador.Negocio for the active language and keeps that language's
 * translation list in a static field. BuscarTraducao then searches that list by the label's
 * number. Until a list has been loaded, every lookup returns the placeholder "[----]", so messages
 * built with it, such as the login errors in Gerenciador, show placeholders instead of words.
 */
using System;
using Solrora.Brirobex.DTL;

public static class Tradutor
{
    #region Enum

    /// <summary>
    /// Each member's number is the id compared with IdRotulo in BuscarTraducao. Renumbering a
    /// member therefore changes which stored text it gets, and a new member needs a stored
    /// translation with the same id. No member has the value 0.
    /// </summary>
    public enum Rotulos : int
    {
        Administracao = 1,
        Configuracao_de_Itinerarios = 2,
        Versao = 3,
        Idiomas = 4,
        Paineis = 5,
        Traducoes = 6,
        Listagem_de = 7,
        Incluir = 8,
        Editar = 9,
        Excluir = 10,
        Idioma = 11,
        Ativo = 12,
        Confirma_a_exclusao_do = 13,
        Erro_ao_buscar_codigo_do = 14,
        Idioma_ativo_nao_pode_ser_excluido = 15,
        Erro_ao_excluir = 16,
        Somente_idiomas_que_nao_possuem_rotulos_associados_podem_ser_excluidos = 17,
        Cadastro_de = 18,
        Arquivo = 19,
        Ajuda = 20,
        Cancelar = 21,
        Sim = 22,
        Nao = 23,
        E_necessario_informar_o = 24,
        Informe_se_o_idioma_sera_o_idioma_ativo_ou_nao = 25,
        Erro_ao_salvar = 26,
        Painel = 27,
        Linhas = 28,
        Leds_por_linha = 29,
        Expandir = 30,
        Retrair = 31,
        Modelo = 32,
        Numero = 33,
        Deseja_realmente_sair = 34,
        Rotulo = 35,
        Nome = 36,
        Traducao = 37,
        Mensagem = 38,
        Mensagem_do_sistema = 39,
        Alterar_idioma = 40,
        A_alteracao_tera_efeito_a_partir_do_proximo_acesso_ao_sistema = 41,
        Aviso = 42,
        Erro = 43,
        Projeto = 44,
        Projetos = 45,
        Roteiro = 46,
        Roteiros = 47,
        Somente_projetos_que_nao_possuem_roteiros_associados_podem_ser_excluidos = 48,
        Identificacao = 49,
        Localizacao = 50,
        Prefixo = 51,
        Configuracao = 52,
        Modo = 53,
        Nenhum_projeto_selecionado = 54,
        Ida_e_volta = 55,
        Mensagem_extra = 56,
        Normal = 57,
        Somente_paineis_que_nao_possuem_projetos_associados_podem_ser_excluidos = 58,
        Cor = 59,
        Tempo_tela = 60,
        Tela = 61,
        Copiar = 62,
        Scroll = 63,
        Limpar = 64,
        Fonte = 65,
        Linha = 66,
        Coluna = 67,
        Alinhar_a_esquerda = 68,
        Alinhar_a_direita = 69,
        Centralizar_na_horizontal = 70,
        Centralizar_na_vertical = 71,
        Mover_para_esquerda = 72,
        Mover_para_direita = 73,
        Mover_para_cima = 74,
        Mover_para_baixo = 75,
        Colar = 76,
        Desfazer = 77,
        Refazer = 78,
        Aumentar_espacamento = 79,
        Diminuir_espacamento = 80,
        Edicao = 81,
        Selecao_multipla = 82,
        Inverter_cores = 83,
        Velocidade = 84,
        Efeito = 85,
        Copiar_prefixo = 86,
        Ida = 87,
        Volta = 88,
        Lenta = 89,
        Media = 90,
        Rapida = 91,
        Transicao_normal = 92,
        Deslizar_para_cima = 93,
        Deslizar_para_baixo = 94,
        Deslizar_para_esquerda = 95,
        Deslizar_para_direita = 96,
        Empurrar_para_cima = 97,
        Empurrar_para_baixo = 98,
        Empurrar_para_esquerda = 99,
        Empurrar_para_direita = 100,
        Revelar = 101,
        Revelar_invertido = 102,
        Dissolver = 103,
        Dissolver_invertido = 104,
        Sobrepor = 105,
        Quicar = 106,
        Somente_roteiros_que_nao_possuem_mensagens_associadas_podem_ser_excluidos = 107,
        Utilizacao_memoria = 108,
        Simulacao = 109,
        Principal = 110,
        Nenhum_idioma_ativo = 111,
        Erro_ao_abrir_arquivo_de_ajuda = 112,

        /// <summary>
        /// Numbering continues without a break across the blank lines that split the members into
        /// groups.
        /// </summary>
        Relatorio = 113,
        Avancar = 114,
        Opcoes = 115,
        Tempo_efeito = 116,
        Executar = 117,
        Simulacao_em_andamento = 118,
        Salvar_como = 119,
        Nova_tela = 120,
        Desenho = 121,
        Texto = 122,
        Edicao_de_mensagens = 123,
        Modo_desenho = 124,
        Desenho_livre = 125,
        Retangulo = 126,
        Circulo = 127,
        Apagar = 128,
        Salvar = 129,

        Gerar = 130,
        Erro_ao_gerar_arquivo = 131,
        Arquivos_gerados_com_sucesso = 132,
        Erro_ao_buscar_fonte = 133,
        Deseja_cadastrar_mensagem_para_painel = 134,
        Amarelo = 135,
        Azul = 136,
        Branco = 137,
        Verde = 138,
        Vermelho = 139,
        Cor_pontos = 140,
        Pagina = 141,
        Codigo_do_projeto = 142,
        Codigo = 143,
        Nenhum_painel_cadastrado = 144,
        Deseja_salvar_mensagens = 145,
        Cor_prefixo = 146,
        Excluir_esta_configuracao_ira_excluir_todas_mensagens_cadastradas_para_este_painel_neste_projeto = 147,
        Relatorio_de_roteiros = 148,
        Tamanho_maximo_do_scroll = 149,
        Este_numero_de_configuracao_ja_esta_sendo_utilizado = 150,
        Numeracao_dos_paineis_invalida = 151,
        Importacao = 152,
        Exportacao = 153,
        Projeto_gerado = 154,
        Configuracoes_geradas = 155,
        Roteiro_gerado = 156,
        Mensagens_geradas = 157,
        Importacao_concluida = 158,
        Exportacao_concluida = 159,
        Versao_do_sistema_eh_diferente_da_versao_que_gerou_o_arquivo = 160,
        Erro_ao_buscar_mensagens = 161,
        Marcar_Desmarcar_todos_os_projetos = 162,
        Backup = 163,
        Selecione_os_projetos_que_deseja_exportar = 164,
        Selecione_o_arquivo_que_deseja_importar = 165,
        Gerar_arquivo = 166,
        Scroll_2_linhas = 167,
        Prefixo_estatico = 168,
        Efeito_1 = 169,
        Efeito_2 = 170,
        Efeito_3 = 171,
        Efeito_4 = 172,
        Efeito_5 = 173,
        Efeito_6 = 174,
        Efeito_7 = 175,
        Efeito_8 = 176,
        Efeito_9 = 177,
        Efeito_10 = 178,
        Efeito_11 = 179,
        Efeito_12 = 180,
        Efeito_13 = 181,
        Efeito_14 = 182,
        Efeito_15 = 183,
        Roteiro_com_Texto_Rotativo_2_Linhas_deve_ter_prefixo_estatico = 184,
        Transferir_para_Cartao = 185,
        Selecione_apenas_um_projeto = 186,
        Selecione_um_projeto = 187,
        Projeto_deve_ter_um_unico_painel = 188,
        Dispositivo_gravador_nao_conectado_ao_computador = 189,
        Cartao_de_memoria_nao_pode_ser_apagado = 190,
        Nao_foi_possivel_transferir_os_dados_para_o_cartao_de_memoria = 191,
        Projeto_transferido_com_sucesso = 192,
        Transferindo_dados_para_o_cartao_de_memoria = 193,
        Inverter_cores_prefixo = 194,
        A_altura_da_fonte_selecionada_eh_maior_que_a_altura_da_parte_superior_do_painel = 195,
        A_altura_da_fonte_selecionada_eh_maior_que_a_altura_da_parte_inferior_do_painel = 196,
        Os_objetos_nao_sao_compativeis_com_a_altura_das_linhas_exclua_os_objetos_das_linhas_nao_prefixo_e_altere_novamente_para_o_efeito_rotativo_2_linhas = 197,
        O_efeito_texto_rotativo_2_linhas_nao_esta_disponivel_para_paineis_com_menos_de_11_linhas = 198,
        O_painel_nao_pode_ser_selecionado_pois_tem_menos_de_11_linhas = 199,
        Nova_ordem = 200,
        Ordenar = 201,
        Informe_a_nova_ordem = 202,
        A_ordem_informada_nao_esta_disponivel = 203,
        Nenhum_roteiro_selecionado = 204,
        Somente_um_objeto_por_vez_pode_ser_copiado_e_colado_em_paineis_com_efeito_texto_rotativo_2_linhas = 205,
        O_objeto_copiado_tem_altura_maior_que_a_altura_da_parte_superior_do_painel = 206,
        O_objeto_copiado_tem_altura_maior_que_a_altura_da_parte_inferior_do_painel = 207,
        Informe_alguma_configuracao_para_o_projeto = 208,
        Rot_Ida_Volta_Normal = 209,
        Erro_ao_buscar_configuracao = 210,
        Erro_ao_buscar_painel = 211,
        O_painel_desta_configuracao_do_roteiro_nao_permite_editar_mensagens_do_modo_ida_e_volta_ou_normal = 212,
        Usuario = 213,
        Usuarios = 214,
        Senha = 215,
        Repetir_Senha = 216,
        nao_confere_com = 217,
        Autentificacao_de = 218,
        Entrar = 219,
        ou = 220,
        invalido = 221,
        Parada = 222,
        Paradas = 223,
        pelo_GPS = 224,
        Montar_trajeto = 225,
        Ordem = 226,
        Audio = 227,
        Numero_da_ordem_nao_pode_ser_negativo = 228,
        Sintetizar = 229,
        Ouvir = 230,
        Procurar = 231,
        Funcionalidade = 232,
        Funcionalidades = 233,
        /// <summary>
        /// 234 is skipped, so no member looks up that id.
        /// </summary>
        ja_cadastrada = 235,
        Visualizar = 236,
        sem_coordenadas = 237,
        Nao_foi_encontrado_nenhum_painel_ITI = 238,
        Coordenada_Direcao_Invalido = 239,
        Modulo = 240,
        Erro_gps_nao_esta_mais_conectado = 241,
        Erro_isiconv_numero_arquivos = 242,
        E_necessario_carregar_um_projeto_para_prosseguir = 243,
        /// <summary>
        /// This is the highest id. It still fits the Int16 conversion in BuscarTraducao, as any
        /// value up to 32767 would.
        /// </summary>
        S_e_possivel_transferir_um_projeto_por_vez = 244
    }
    #endregion

    /// <summary>
    /// Null until CarregarTraducao finds an active language. A later call that finds none keeps the
    /// previous list rather than clearing it.
    /// </summary>
    static AdRotuloIdiomaLista _listaTraducoes;

    /// <summary>
    /// Reading Gerenciador.Negocio here creates the shared data session if it does not exist yet.
    /// If no language is active, nothing is loaded and lookups keep returning the placeholder.
    /// IdIdioma is nullable and read with .Value, so an active language with no id throws
    /// InvalidOperationException.
    /// </summary>
    public static void CarregarTraducao()
    {
        AdIdioma idiomaPadrao = Gerenciador.Negocio.Idioma.BuscarIdiomaAtivo();
       
        if (idiomaPadrao != null)
        {
            _listaTraducoes = Gerenciador.Negocio.Traducao.BuscarTraducaoPorIdioma(idiomaPadrao.IdIdioma.Value);
        }
    }

    /// <summary>
    /// Scans the loaded list in order and stops at the first item whose IdRotulo equals the label's
    /// number, so if ids repeat the earliest entry wins. For example, Rotulos.Senha (215) returns
    /// the NmRotulo of the first item with IdRotulo 215.
    /// </summary>
    public static string BuscarTraducao(Rotulos rotulo)
    {
        string traducao;

        // Returned when no list is loaded or no entry matches, so a missing translation shows as
        // "[----]" on screen instead of an empty string.
        traducao = "[----]";

        if (_listaTraducoes != null)
        {
            foreach (AdRotuloIdioma item in _listaTraducoes)
            {
                // Convert.ToInt16 goes through the enum's IConvertible implementation and yields
                // its underlying number. Every member fits in 16 bits, so the conversion does not
                // overflow.
                if (item.IdRotulo == Convert.ToInt16(rotulo))
                {
                    traducao = item.NmRotulo;
                    break;
                }
            }
        }

        return traducao;
    }
}
