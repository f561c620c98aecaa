namespace DradaDor.Properties
{
    [System.Runtime.CompilerServices.CompilerGenerated, System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    internal class Resources
    {
        private static System.Globalization.CultureInfo resourceCulture;
        private static System.Resources.ResourceManager resourceMan;

        internal Resources()
        {
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("DradaDor.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap ajuda
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("ajuda", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap alinhar_direita
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("alinhar_direita", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap alinhar_esquerda
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("alinhar_esquerda", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap apagar
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("apagar", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap arquivo_48x48
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("arquivo_48x48", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap aumentar_espaco
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("aumentar_espaco", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap centralizar
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("centralizar", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap centralizar_horizontal
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("centralizar_horizontal", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap centralizar_vertical
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("centralizar_vertical", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap centralizar_vertical_32x32
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("centralizar_vertical_32x32", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap colar
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("colar", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap configuracao
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("configuracao", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap copiar
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("copiar", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap desenho_circulo
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("desenho_circulo", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap desenho_linha
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("desenho_linha", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap desenho_livre
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("desenho_livre", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap desenho_retangulo
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("desenho_retangulo", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap desfazer
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("desfazer", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap diminuir_espaco
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("diminuir_espaco", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap editar
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("editar", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap excluir
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("excluir", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap expandir
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("expandir", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap exportar
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("exportar", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Funcionalidade
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("Funcionalidade", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap gps
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("gps", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap idiomas
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("idiomas", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap idiomas_48x48
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("idiomas_48x48", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap importar
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("importar", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap incluir
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("incluir", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap brirobex_n
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("brirobex_n", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap isi_button
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("isi_button", resourceCulture);
            }
        }

        internal static System.Drawing.Icon ISI_icon
        {
            get
            {
                return (System.Drawing.Icon) ResourceManager.GetObject("ISI_icon", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap isi_splash
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("isi_splash", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap limpar_tela
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("limpar_tela", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap limpar_tela1
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("limpar_tela1", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Logo_Brirobex_Vermelho
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("Logo_Brirobex_Vermelho", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap maps
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("maps", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Maps_48x48
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("Maps_48x48", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap move_baixo_32x32
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("move_baixo_32x32", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap move_cima_32x32
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("move_cima_32x32", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap move_direita_32x32
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("move_direita_32x32", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap move_esquerda_32x32
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("move_esquerda_32x32", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap nova_tela
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("nova_tela", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap ordenar
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("ordenar", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap painel
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("painel", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap painel_32x32
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("painel_32x32", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap painel_48x48
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("painel_48x48", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Parada_48x48
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("Parada_48x48", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap procurar
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("procurar", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap procurar_arquivo
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("procurar_arquivo", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap procurar_arquivo_16x16
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("procurar_arquivo_16x16", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap projeto_48x48
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("projeto_48x48", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap refazer
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("refazer", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap relatorio
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("relatorio", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap relatorio_48x48
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("relatorio_48x48", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap retrair
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("retrair", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap roteiros
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("roteiros", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap salvar
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("salvar", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap salvar_48x48
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("salvar_48x48", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap salvar_como
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("salvar_como", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap seta_baixo
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("seta_baixo", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap seta_cima
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("seta_cima", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap seta_esq
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("seta_esq", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap traducao
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("traducao", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap traducao_48x48
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("traducao_48x48", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap usuario
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("usuario", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Usuario_32x32
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("Usuario_32x32", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Usuario_48x48
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("Usuario_48x48", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap vassoura
        {
            get
            {
                return (System.Drawing.Bitmap) ResourceManager.GetObject("vassoura", resourceCulture);
            }
        }
    }
}
