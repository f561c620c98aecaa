using Solrora.Brirobex.BLL;
using Solrora.Brirobex.DAL;
using System.Collections.Generic;

namespace Solrora.Brirobex
{
    /// <summary>
    /// Classe base para inicialização das classes gerenciadoras de dados
    /// </summary>
    public class Aplicacao
    {
        /// <summary>
        /// Created once in the constructor and shared by every manager class below. All of them
        /// open, confirm and roll back transactions on this same connection object.
        /// </summary>
        private readonly Gerenciador _dal;
        
        /// <param name="strConexao">String de conexão</param>
        /// <param name="tpBancoDados">Tipo de banco de dados utilizado para conexão</param>
        public Aplicacao(string strConexao, char tpBancoDados)
        {
            // Created empty here. VersoesImportarXML fills it on first read, so it never stays
            // empty after it has been accessed.
            _versoesImportarXML = new List<string>();
            // The char is cast straight to the enum, so the caller must pass a char whose numeric
            // value matches one of the Gerenciador.eTpBancoDados members.
            _dal = new Gerenciador(strConexao, (Gerenciador.eTpBancoDados)tpBancoDados);
        }

        private readonly List<string> _versoesImportarXML;
        private Idioma _idioma;
        private Usuario _usuario;
        private Painel _painel;
        private Traducao _traducao;
        private Funcionalidade _funcionalidade;
        private Projeto _projeto;
        private Parada _parada;
        private Configuracao _configuracao;
        private Roteiro _roteiro;
        private Mensagem _mensagem;
        private Relatorio _relatorio;
        private ValidarBancoDados _validarBancoDados;
        private ImportacaoExportacaoProjeto _importacaoExportacaoProjeto;
        private ManutencaoArquivoTexto _manutencaoArquivoTexto;

        /// <summary>
        /// Acessa as interfaces e métodos da classe de dados do framework (DAL)
        /// </summary>
        /// <value>Classe de dados do framework</value>
        public Gerenciador DAL
        {
            // Every manager reaches the database through this one instance, so work done by
            // different managers shares the same connection and transaction.
            get { return _dal; }
        }

        /// <summary>
        /// Acessa as interfaces e métodos de manutenção de Idiomas
        /// </summary>
        /// <value>Classe para manutenção de Idiomas</value>
        public Idioma Idioma
        {
            get
            {
                // Created on first access and reused afterwards. The same lazy pattern is used by
                // every manager property in this class. It has no locking, so two threads reading
                // it at the same time could each create an instance.
                if (_idioma == null)
                {
                    // Aplicacao must be set before the instance is used, because its methods reach
                    // the DAL through it.
                    _idioma = new Idioma {Aplicacao = this};
                }

                return _idioma;
            }
        }

        /// <summary>
        /// Acessa as interfaces e métodos de manutenção de Usuários
        /// </summary>
        /// <value>Classe para manutenção de Usuários</value>
        public Usuario Usuario
        {
            get
            {
                if (_usuario == null)
                {
                    _usuario = new Usuario {Aplicacao = this};
                }

                return _usuario;
            }
        }

        /// <summary>
        /// Acessa as interfaces e métodos de manutenção de Painéis
        /// </summary>
        /// <value>Classe para manutenção de Painéis</value>
        public Painel Painel
        {
            get
            {
                if (_painel == null)
                {
                    _painel = new Painel {Aplicacao = this};
                }

                return _painel;
            }
        }

        /// <summary>
        /// Acessa as interfaces e métodos de manutenção de Traduções
        /// </summary>
        /// <value>Classe para manutenção de Traduções</value>
        public Traducao Traducao
        {
            get
            {
                if (_traducao == null)
                {
                    _traducao = new Traducao {Aplicacao = this};
                }

                return _traducao;
            }
        }

        /// <summary>
        /// Acessa as interfaces e métodos de manipulação das funcionalidades do sistema
        /// </summary>
        /// <value>Classe para manipulação das funcionalidades do sistema</value>
        public Funcionalidade Funcionalidade
        {
            get
            {
                if (_funcionalidade == null)
                {
                    _funcionalidade = new Funcionalidade {Aplicacao = this};
                }

                return _funcionalidade;
            }
        }

        /// <summary>
        /// Acessa as interfaces e métodos de manutenção de Projetos
        /// </summary>
        /// <value>Classe para manutenção de Projetos</value>
        public Projeto Projeto
        {
            get
            {
                if (_projeto == null)
                {
                    _projeto = new Projeto {Aplicacao = this};
                }

                return _projeto;
            }
        }

        /// <summary>
        /// Acessa as interfaces e métodos de manutenção de Paradas
        /// </summary>
        /// <value>Classe para manutenção de Paradas</value>
        public Parada Parada
        {
            get
            {
                if (_parada == null)
                {
                    _parada = new Parada {Aplicacao = this};
                }

                return _parada;
            }
        }

        /// <summary>
        /// Acessa as interfaces e métodos de manutenção de Configuracao
        /// </summary>
        /// <value>Classe para manutenção de Configurações</value>
        public Configuracao Configuracao
        {
            get
            {
                if (_configuracao == null)
                {
                    _configuracao = new Configuracao {Aplicacao = this};
                }

                return _configuracao;
            }
        }

        /// <summary>
        /// Acessa as interfaces e métodos de manutenção de Roteiro
        /// </summary>
        /// <value>Classe para manutenção de Roteiro</value>
        public Roteiro Roteiro
        {
            get
            {
                if (_roteiro == null)
                {
                    _roteiro = new Roteiro {Aplicacao = this};
                }

                return _roteiro;
            }
        }

        /// <summary>
        /// Acessa as interfaces e métodos de manutenção de Mensagem
        /// </summary>
        /// <value>Classe para manutenção de Mensagem</value>
        public Mensagem Mensagem
        {
            get
            {
                if (_mensagem == null)
                {
                    _mensagem = new Mensagem {Aplicacao = this};
                }

                return _mensagem;
            }
        }

        /// <summary>
        /// Acessa as interfaces e métodos de manutenção de Relatorio
        /// </summary>
        /// <value>Classe para manutenção de Relatorio</value>
        public Relatorio Relatorio
        {
            get
            {
                if (_relatorio == null)
                {
                    _relatorio = new Relatorio {Aplicacao = this};
                }

                return _relatorio;
            }
        }

        /// <summary>
        /// Acessa as interfaces e métodos de validação do banco de dados do framework
        /// </summary>
        /// <value>Classe para validação do banco de dados</value>
        public ValidarBancoDados ValidarBancoDados
        {
            get
            {
                if (_validarBancoDados == null)
                {
                    _validarBancoDados = new ValidarBancoDados {Aplicacao = this};
                }

                return _validarBancoDados;
            }
        }

        /// <summary>
        /// Acessa as interfaces e métodos de importação e exportação de projetos
        /// </summary>
        /// <value>Classe para importação e exportação de projetos</value>
        public ImportacaoExportacaoProjeto ImportacaoExportacaoProjeto
        {
            get
            {
                if (_importacaoExportacaoProjeto == null)
                {
                    _importacaoExportacaoProjeto = new ImportacaoExportacaoProjeto{Aplicacao = this};
                }

                return _importacaoExportacaoProjeto;
            }
        }


        /// <summary>
        /// Acessa as interfaces e métodos de manutenção de arquivos texto
        /// </summary>
        /// <value>Classe para manutenção de arquivos texto</value>
        public ManutencaoArquivoTexto ManutencaoArquivoTexto
        {
            get
            {
                if (_manutencaoArquivoTexto == null)
                {
                    _manutencaoArquivoTexto = new ManutencaoArquivoTexto{Aplicacao = this};
                }

                return _manutencaoArquivoTexto;
            }
        }

        /// <summary>
        /// Guarda as versões do XML aceito para importação de projeto. Este objeto é criado, instanciado e alimentado
        /// na camada de negócio.
        /// </summary>
        /// <value>Lista das versões do XML aceitas para importação</value>
        public List<string> VersoesImportarXML
        {
            get
            {
                // The list is filled only when it is empty. If a caller clears the returned list,
                // the next read refills it. Items a caller adds are kept, and the defaults are
                // then not added.
                if (_versoesImportarXML.Count == 0)
                {
                    // These entries are plain strings compared as text. "4.00", "4.00 (Beta)" and
                    // "4.00 [Beta 1.1]" therefore count as three distinct accepted versions.
                    _versoesImportarXML.Add("1.00 (Beta)");
                    _versoesImportarXML.Add("1.02 (Beta)");
                    _versoesImportarXML.Add("1.04");
					_versoesImportarXML.Add("2.00");
					_versoesImportarXML.Add("2.01");
					_versoesImportarXML.Add("2.02");
					_versoesImportarXML.Add("2.03");
					_versoesImportarXML.Add("2.04");
					_versoesImportarXML.Add("2.05");
					_versoesImportarXML.Add("2.06");
					_versoesImportarXML.Add("2.07");
					_versoesImportarXML.Add("2.08");
					_versoesImportarXML.Add("2.09");
					_versoesImportarXML.Add("2.10");
					_versoesImportarXML.Add("2.11");
                    _versoesImportarXML.Add("3.1");
                    _versoesImportarXML.Add("3.2");
                    _versoesImportarXML.Add("3.21");
                    _versoesImportarXML.Add("3.22");
                    _versoesImportarXML.Add("3.23");
                    _versoesImportarXML.Add("4.00");
                    _versoesImportarXML.Add("4.00 (Beta)");
                    _versoesImportarXML.Add("4.00 [Beta 1.1]");
                }

                // This returns the shared instance rather than a copy, so changes made by callers
                // are seen by every later reader.
                return _versoesImportarXML;
            }
        }
    }
}
