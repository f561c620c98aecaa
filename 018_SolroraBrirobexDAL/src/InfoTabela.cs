using System.Collections.Generic;
using System.Text;

namespace Solrora.Brirobex.DAL
{
    /// <summary>
    /// Describes a table's fields and builds comma-separated fragments for SELECT, INSERT and
    /// UPDATE statements.
    /// </summary>
    public class InfoTabela
    {
        #region Enumeradores

        #region Enumerador TipoCampo

        /// <summary>
        /// Mantém os tipos de campos definidos na estrutura de dados
        /// Normal = 0 - Campo normal
        /// Requerido = 1 - Campo obrigatório 
        /// ChavePrimaria = 2 - Campo que compõe a chave primária da tabela
        /// ChaveEstrangeira = 4 - Campo que compõe a chave estrangeira da tabela
        /// Unico = 8 - Campo que deve ser único na tabela, isto é, o seu valor pode existir apenas uma vez
        /// </summary>
        public enum TipoCampo
        {
            /// <summary>
            /// Values are bit flags so a field can combine roles, e.g. Requerido | ChavePrimaria =
            /// 3.
            /// </summary>
            Normal = 0,
            Requerido = 1,
            ChavePrimaria = 2,
            ChaveEstrangeira = 4,
            Unico = 8,
            // A key whose value the database generates; it still counts as the key.
            Autoincremento = ChavePrimaria | 16
        }

        #endregion

        #endregion

        #region Propriedades

        public string Tabela { get; set; }

        public string StoredProcedure { get; set; }

        #region Propriedade privada para armazenar os campos da tabela

        /// <summary>
        /// Starts empty; the setter can replace it with null, which makes every builder below
        /// throw.
        /// </summary>
        private List<CampoTabela> _campos = new List<CampoTabela>();

        /// <summary>
        /// Cached on first lookup and never reset, so changing Campos afterwards does not change
        /// the key returned.
        /// </summary>
        private CampoTabela _campoChave;

        #endregion

        /// <summary>
        /// Armazena os campos da tabela
        /// </summary>
        public List<CampoTabela> Campos
        {
            get
            {
                return _campos;
            }
            set
            {
                _campos = value;
            }
        }

        #endregion

        #region Métodos

        public void NovoCampo(string nome, string descricao)
        {
            // Cria um novo campo
            CampoTabela novoCampo = new CampoTabela {Nome = nome, Descricao = descricao};

            // Adiciona o campo na lista
            Campos.Add(novoCampo);
        }

        public void NovoCampo(string nome, string descricao, TipoCampo tipoCampo)
        {
            // Cria um novo campo
            CampoTabela novoCampo = new CampoTabela { Nome = nome, Descricao = descricao, TipoCampo = tipoCampo };

            // Adiciona o campo na lista
            Campos.Add(novoCampo);
        }

        /// <summary>
        /// tabelaRelacionada is accepted but not stored on the field.
        /// </summary>
        public void NovoCampo(string nome, string descricao, TipoCampo tipoCampo, string tabelaRelacionada)
        {
            // Cria um novo campo
            CampoTabela novoCampo = new CampoTabela { Nome = nome, Descricao = descricao, TipoCampo = tipoCampo };

            // Adiciona o campo na lista
            Campos.Add(novoCampo);
        }

        public string CamposSelect
        {
            get
            {
                // Armazena o texto que será criado, 
                StringBuilder sbCampos = new StringBuilder();

                // Fields are qualified with the table name, e.g. Tabela "Usuario" with Nome and Id
                // gives "Usuario.Nome, Usuario.Id". Empty list yields an empty string.
                foreach (CampoTabela campo in Campos)
                {
                    if (sbCampos.Length == 0)
                    {
                        sbCampos.AppendFormat("{0}.{1}", Tabela, campo.Nome);
                    }
                    else
                    {
                        sbCampos.AppendFormat(", {0}.{1}", Tabela, campo.Nome);
                    }
                }

                return sbCampos.ToString();
            }
        }

        public string CamposInsert
        {
            get
            {
                // Armazena o texto que será criado, 
                StringBuilder sbCampos = new StringBuilder();

                foreach (CampoTabela campo in Campos)
                {
                    // Exact comparison: only a field whose type is ChavePrimaria alone is skipped;
                    // a combined flag such as ChavePrimaria | Requerido is still listed.
                    if (campo.TipoCampo != TipoCampo.ChavePrimaria)
                    {
                        if (sbCampos.Length == 0)
                        {
                            sbCampos.Append(campo.Nome);
                        }
                        else
                        {
                            sbCampos.Append(", " + campo.Nome);
                        }
                    }
                }

                return sbCampos.ToString();
            }
        }

        public string CamposInsertParametros
        {
            get
            {
                // Armazena o texto que será criado
                StringBuilder sbCampos = new StringBuilder();

                foreach (CampoTabela campo in Campos)
                {
                    if (campo.TipoCampo != TipoCampo.ChavePrimaria)
                    {
                        if (sbCampos.Length == 0)
                        {
                            sbCampos.Append("@" + campo.Nome);
                        }
                        else
                        {
                            sbCampos.Append(", @" + campo.Nome);
                        }
                    }
                }

                return sbCampos.ToString();
            }
        }

        public string CamposUpdate
        {
            get
            {
                // Armazena o texto que será criado
                StringBuilder sbCampos = new StringBuilder();

                // Produces "Nome = @Nome,Descricao = @Descricao" with no space after the comma;
                // the key is left out for the WHERE clause.
                foreach (CampoTabela campo in Campos)
                {
                    if (campo.TipoCampo != TipoCampo.ChavePrimaria)
                    {
                        if (sbCampos.Length > 0)
                        {
                            sbCampos.Append(",");
                        }

                        sbCampos.Append(string.Format("{0} = @{0}", campo.Nome));
                    }
                }

                // Retorna o texto gerado

                return sbCampos.ToString();
            }
        }

        public CampoTabela CampoChave
        {
            get
            {
                if (_campoChave != null) return _campoChave;

                foreach (var campo in Campos)
                {
                    // Bit test, so unlike the builders it also finds a key flagged together with
                    // other roles. Returns the first match, or null if none.
                    if (2 == (2 & (int) campo.TipoCampo))
                    {
                        _campoChave = campo;

                        return campo;
                    }
                }
                return null;
            }
        }

        #endregion

        /// <summary>
        /// Armazena as informações referentes a um campo da tabela
        /// </summary>
        public class CampoTabela
        {

            #region Propriedade Privada

            private TipoCampo _tipoCampo;

            #endregion

            #region Propriedades

            /// <summary>
            /// Mantém o nome do campo
            /// </summary>
            public string Nome { get; set; }

            /// <summary>
            /// Mantém a descrição do campo
            /// </summary>
            public string Descricao { get; set; }

            /// <summary>
            /// Mantém o tipo do campo
            /// Normal = Campo normal
            /// Requerido = Campo obrigatório
            /// ChavePrimaria = Campo que compõe a chave primária da tabela
            /// ChaveEstrangeira = Campo que compõe a chave estrangeira da tabela
            /// Unico = Campo que deve ser único na tabela, isto é, o seu valor pode existir apenas uma vez
            /// </summary>
            public TipoCampo TipoCampo
            {
                get
                {
                    return _tipoCampo;
                }
                set
                {
                    _tipoCampo = value;
                }
            }
            
            #endregion
        }
    }
}
