/*
 * Chooses a database connection and hands out one data-access object per entity. The choice is
 * fixed at construction: when the database type is ACCESS, the Access connection and the *Access
 * classes are used; every other type gets the SQL Server connection and the plain-named classes.
 * Each entity property builds its object on first read and caches it in a private field, so later
 * reads return that same instance. It also sets the object's gerenciador property to this manager,
 * which gives the object a route back to the shared ConexaoBD.
 */
namespace Solrora.Brirobex.DAL
{
    public class Gerenciador
    {
        #region Enumeradores

        #region Enumerador eTpBancoDados

        /// <summary>
        /// Mantém os tipos de banco de dados suportados pela solução
        /// MSDE     =  banco no formato MSDE (SQLServer)
        /// EXPRESS  =  banco no formato SQLServer Express
        /// ACCESS   =  banco no formato Access (MDB)
        /// </summary>
        public enum eTpBancoDados
        {
            /// <summary>
            /// Banco no formato MSDE
            /// </summary>
            MSDE = 'M',

            /// <summary>
            /// Banco no formato SQLServer Express
            /// </summary>
            EXPRESS = 'E',

            /// <summary>
            /// Banco de dados no formato Access
            /// </summary>
            ACCESS = 'A',

            /// <summary>
            /// Unlike the other members, this one has no summary. Since it is not ACCESS, the
            /// constructor gives it ConexaoSqlServer and every property switch gives it the default
            /// (non-Access) branch. The letters stored in these members are char literals converted
            /// to the enum's int values, so casting a value back to char yields its letter.
            /// </summary>
            SRVDESDB1 = 'S'
        }

        #endregion

        #endregion

        #region Propriedade Privadas

        /// <summary>
        /// Readonly and assigned only in the constructor. Every lazy property switches on it, so
        /// one manager never mixes Access and SQL Server implementations.
        /// </summary>
        private readonly eTpBancoDados _tpBancoDados;

        /// <summary>
        /// Built once in the constructor and exposed through ConexaoBD. Every entity object created
        /// here is given this manager, so they can all reach this same connection object rather
        /// than each holding its own.
        /// </summary>
        private readonly IConexao _conexaoBD;

        /// <summary>
        /// Each cache field stays null until its property is first read. If the implementation's
        /// constructor throws, the field remains null and the next read tries again.
        /// </summary>
        private IAdIdioma              _adIdioma;
        private IAdUsuario             _adUsuario;
        private IAdRotulo              _adRotulo;
        private IAdRotuloIdioma        _adRotuloIdioma;        
        private IAdPainel              _adPainel;
        private IAdFuncionalidade      _adFuncionalidade;        
        private IItProjeto             _itProjeto;
        private IItParada              _itParada;
        private IItConfiguracao        _itConfiguracao;
        private IItRoteiro             _itRoteiro;
        private IItMensagem            _itMensagem;
        /// <summary>
        /// Typed as a concrete class rather than an interface, and created by its property without
        /// looking at the database type.
        /// </summary>
        private ArquivoImportacaoExportacaoProjeto _itArquivoImportacaoExportacaoProjeto;

        #endregion

        #region Construtor

        /// <summary>
        /// Only ACCESS selects ConexaoAccess. MSDE, EXPRESS, SRVDESDB1 and any other cast value all
        /// fall into the else branch. The connection string is not checked here and is passed to
        /// the connection object exactly as given.
        /// </summary>
        public Gerenciador(string strConexao, eTpBancoDados tpBancoDados)
        {
            if (tpBancoDados == eTpBancoDados.ACCESS)
            {
                _conexaoBD = new ConexaoAccess();
            }
            else
            {
                _conexaoBD = new ConexaoSqlServer();
            }
            // The string is assigned after the class is picked, because StringConexao belongs to
            // whichever instance was created above.
            _conexaoBD.StringConexao = strConexao;
            _tpBancoDados = tpBancoDados;
        }

        #endregion
        
        #region Propriedades
        
        /// <summary>
        /// Returns the instance made in the constructor, and it is the same one for the manager's
        /// whole lifetime.
        /// </summary>
        public IConexao ConexaoBD 
        {
            get { return _conexaoBD; }
        }
        
        /// <summary>
        /// Example: a manager built with EXPRESS reaches the default case on the first read and
        /// caches a new AdIdioma. A second read finds the field set, skips the switch, and returns
        /// that same object.
        /// </summary>
        public IAdIdioma AdIdioma
        {
            get
            {
                if (_adIdioma == null)
                {
                    switch (_tpBancoDados)
                    {
                        case eTpBancoDados.ACCESS:
                          _adIdioma = new AdIdiomaAccess();
                           break;
                        default:
                          _adIdioma = new AdIdioma();
                           break;
                    }
                    // The back-reference is set once, before the object is cached and returned.
                    // Callers therefore never get an instance whose gerenciador is still unset.
                    _adIdioma.gerenciador = this;
                }
                return _adIdioma;
            }
        }
        
        /// <summary>
        /// Follows the same lazy pattern as AdIdioma, using AdUsuarioAccess for ACCESS and
        /// AdUsuario otherwise.
        /// </summary>
        public IAdUsuario AdUsuario
        {
            get
            {
                if (_adUsuario == null)
                {
                    switch (_tpBancoDados)
                    {
                        case eTpBancoDados.ACCESS:
                          _adUsuario = new AdUsuarioAccess();
                           break;
                        default:
                          _adUsuario = new AdUsuario();
                           break;
                    }
                    _adUsuario.gerenciador = this;
                }
                return _adUsuario;
            }
        }

        /// <summary>
        /// Follows the same lazy pattern, using AdRotuloAccess for ACCESS and AdRotulo otherwise.
        /// </summary>
        public IAdRotulo AdRotulo
        {
            get
            {
                if (_adRotulo == null)
                {
                    switch (_tpBancoDados)
                    {
                        case eTpBancoDados.ACCESS:
                          _adRotulo = new AdRotuloAccess();
                           break;
                        default:
                          _adRotulo = new AdRotulo();
                           break;
                    }
                    _adRotulo.gerenciador = this;
                }
                return _adRotulo;
            }
        }

        /// <summary>
        /// Follows the same lazy pattern, using AdRotuloIdiomaAccess for ACCESS and AdRotuloIdioma
        /// otherwise.
        /// </summary>
        public IAdRotuloIdioma AdRotuloIdioma
        {
            get
            {
                if (_adRotuloIdioma == null)
                {
                    switch (_tpBancoDados)
                    {
                        case eTpBancoDados.ACCESS:
                          _adRotuloIdioma = new AdRotuloIdiomaAccess();
                           break;
                        default:
                          _adRotuloIdioma = new AdRotuloIdioma();
                           break;
                    }
                    _adRotuloIdioma.gerenciador = this;
                }
                return _adRotuloIdioma;
            }
        }

        /// <summary>
        /// Follows the same lazy pattern, using AdPainelAccess for ACCESS and AdPainel otherwise.
        /// </summary>
        public IAdPainel AdPainel
        {
            get
            {
                if (_adPainel == null)
                {
                    switch (_tpBancoDados)
                    {
                        case eTpBancoDados.ACCESS:
                          _adPainel = new AdPainelAccess();
                           break;
                        default:
                          _adPainel = new AdPainel();
                           break;
                    }
                    _adPainel.gerenciador = this;
                }
                return _adPainel;
            }
        }

        /// <summary>
        /// Follows the same lazy pattern, using AdFuncionalidadeAccess for ACCESS and
        /// AdFuncionalidade otherwise. There is no matching interface method set among the files
        /// alongside, so its members are not described here.
        /// </summary>
        public IAdFuncionalidade AdFuncionalidade
        {
            get
            {
                if (_adFuncionalidade == null)
                {
                    switch (_tpBancoDados)
                    {
                        case eTpBancoDados.ACCESS:
                          _adFuncionalidade = new AdFuncionalidadeAccess();
                           break;
                        default:
                          _adFuncionalidade = new AdFuncionalidade();
                           break;
                    }
                    _adFuncionalidade.gerenciador = this;
                }
                return _adFuncionalidade;
            }
        }

        /// <summary>
        /// Follows the same lazy pattern, using ItProjetoAccess for ACCESS and ItProjeto otherwise.
        /// </summary>
        public IItProjeto ItProjeto
        {
            get
            {
                if (_itProjeto == null)
                {
                    switch (_tpBancoDados)
                    {
                        case eTpBancoDados.ACCESS:
                          _itProjeto = new ItProjetoAccess();
                           break;
                        default:
                          _itProjeto = new ItProjeto();
                           break;
                    }
                    _itProjeto.gerenciador = this;
                }
                return _itProjeto;
            }
        }
        
        /// <summary>
        /// Follows the same lazy pattern, using ItParadaAccess for ACCESS and ItParada otherwise.
        /// </summary>
        public IItParada ItParada
        {
            get
            {
                if (_itParada == null)
                {
                    switch (_tpBancoDados)
                    {
                        case eTpBancoDados.ACCESS:
                          _itParada = new ItParadaAccess();
                           break;
                        default:
                          _itParada = new ItParada();
                           break;
                    }
                    _itParada.gerenciador = this;
                }
                return _itParada;
            }
        }
        
        /// <summary>
        /// Follows the same lazy pattern, using ItConfiguracaoAccess for ACCESS and ItConfiguracao
        /// otherwise.
        /// </summary>
        public IItConfiguracao ItConfiguracao
        {
            get
            {
                if (_itConfiguracao == null)
                {
                    switch (_tpBancoDados)
                    {
                        case eTpBancoDados.ACCESS:
                          _itConfiguracao = new ItConfiguracaoAccess();
                           break;
                        default:
                          _itConfiguracao = new ItConfiguracao();
                           break;
                    }
                    _itConfiguracao.gerenciador = this;
                }
                
                return _itConfiguracao;
            }
        }
        
        /// <summary>
        /// Follows the same lazy pattern, using ItRoteiroAccess for ACCESS and ItRoteiro otherwise.
        /// </summary>
        public IItRoteiro ItRoteiro
        {
            get
            {
                if (_itRoteiro == null)
                {
                    switch (_tpBancoDados)
                    {
                        case eTpBancoDados.ACCESS:
                          _itRoteiro = new ItRoteiroAccess();
                           break;
                        default:
                          _itRoteiro = new ItRoteiro();
                           break;
                    }
                    _itRoteiro.gerenciador = this;
                }
                
                return _itRoteiro;
            }
        }
        
        /// <summary>
        /// Follows the same lazy pattern, using ItMensagemAccess for ACCESS and ItMensagem
        /// otherwise.
        /// </summary>
        public IItMensagem ItMensagem
        {
            get
            {
                if (_itMensagem == null)
                {
                    switch (_tpBancoDados)
                    {
                        case eTpBancoDados.ACCESS:
                          _itMensagem = new ItMensagemAccess();
                           break;
                        default:
                          _itMensagem = new ItMensagem();
                           break;
                    }
                    _itMensagem.gerenciador = this;
                }
                return _itMensagem;
            }
        }

        /// <summary>
        /// Unlike the other properties, this one neither switches on the database type nor sets a
        /// gerenciador back-reference. One cached instance is returned whatever database is in use.
        /// </summary>
        public ArquivoImportacaoExportacaoProjeto ItArquivoImportacaoExportacaoProjeto
        {
            get
            {
                if (_itArquivoImportacaoExportacaoProjeto == null)
                {
                    _itArquivoImportacaoExportacaoProjeto = new ArquivoImportacaoExportacaoProjeto();
                }
                return _itArquivoImportacaoExportacaoProjeto;
            }
        }

        #endregion
    }
}
