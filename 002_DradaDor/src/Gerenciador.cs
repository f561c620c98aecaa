/*
 * Holds the application's global state and settings as static members: the logged-in user, lazily
 * created data sessions, a shared list of copied panel objects and a fixed catalog of fonts.
 * EfetuarLogin checks its input and then queries through Negocio. The first read of Negocio builds
 * a connection string for the database kind given by BancoDadosAtual, and the session it creates
 * is cached for every later call. CopiarObjeto fills the shared copy list and records the source
 * font as a zero-padded height-by-width string, the same format Fonte.NmFonte produces.
 * ListaFontes fills the font catalog on demand, and BuscarFontesMenorIgualAltura filters it by
 * height.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DradaDor.Mensagem.Painel.Objeto;
using DradaDor.Mensagem.Painel;
using Solrora.Brirobex.DTL;

public static class Gerenciador
{
    #region Enums

    [Flags]
    public enum TipoOperacao
    {
        Inclusao,
        Alteracao,
        Consulta
    }

    /// <summary>
    /// Each member's value is the character code of a letter. Negocio and ValidarBanco turn it back
    /// into that char and pass it as the session's second constructor argument, so ACCESS becomes
    /// 'A'.
    /// </summary>
    [Flags]
    public enum BancoDados
    {
        MSDE = 'M',
        EXPRESS = 'E',
        SRVDESDB1 = 'S',
        ACCESS = 'A'
    }

    [Flags]
    public enum TipoSistema
    {
        Brirobex = 0,
        Cliente = 1
    }

    #endregion

    /// <summary>
    /// Set only by EfetuarLogin. It stays null until a lookup finds a match, and a later lookup
    /// that finds none sets it back to null.
    /// </summary>
    static AdUsuario _usuarioLogado;
    /// <summary>
    /// Cache behind Negocio. It is created on the first read and never replaced afterwards.
    /// </summary>
    static Solrora.Brirobex.Aplicacao _sessaoItinerario;
    /// <summary>
    /// Cache behind ValidarBanco, separate from the Negocio session.
    /// </summary>
    static Solrora.Brirobex.Aplicacao _validarBanco;
    /// <summary>
    /// Backing list for ObjetosCopiados. CopiarObjeto reads the property before it adds to this
    /// field, so the field exists by then.
    /// </summary>
    static List<ObjetoBase> objetosCopiados;
    /// <summary>
    /// Font catalog filled by CarregarTodasFontes and read through ListaFontes.
    /// </summary>
    static List<Fonte> _listaFontes;

    #region Login

    public static AdUsuario UsuarioLogado
    {
        get { return _usuarioLogado; }
    }

    /// <summary>
    /// Blank input throws before the database is touched. Otherwise the lookup result is stored
    /// first, so a failed attempt also clears any previously logged user before the
    /// ArgumentException is raised.
    /// </summary>
    public static void EfetuarLogin(string usuario, string senha)
    {
        ValidarUsuarioSenha(usuario, senha);
        
        _usuarioLogado = Negocio.Usuario.BuscarUsuarioPeloLoginSenha(usuario, senha);

        // The message joins four translated labels with spaces and ends with '!'. If Tradutor has
        // no translations loaded, it reads "[----] [----] [----] [----]!".
        if (_usuarioLogado == null)
            throw new ArgumentException(string.Format("{0} {1} {2} {3}!", Tradutor.BuscarTraducao(Tradutor.Rotulos.Usuario), Tradutor.BuscarTraducao(Tradutor.Rotulos.ou), Tradutor.BuscarTraducao(Tradutor.Rotulos.Senha), Tradutor.BuscarTraducao(Tradutor.Rotulos.invalido)));
    }

    /// <summary>
    /// Trim makes whitespace-only input count as empty. Both arguments must be non-null, because
    /// Trim runs before the emptiness test. The user name is checked first, so only the first
    /// missing field is reported.
    /// </summary>
    static void ValidarUsuarioSenha(string usuario, string senha)
    {
        if (string.IsNullOrEmpty(usuario.Trim()))
            throw new Exception(string.Format("{0} {1}!", Tradutor.BuscarTraducao(Tradutor.Rotulos.E_necessario_informar_o), Tradutor.BuscarTraducao(Tradutor.Rotulos.Usuario)));

        if (string.IsNullOrEmpty(senha.Trim()))
            throw new Exception(string.Format("{0} {1}!", Tradutor.BuscarTraducao(Tradutor.Rotulos.E_necessario_informar_o), Tradutor.BuscarTraducao(Tradutor.Rotulos.Senha)));
    }

    #endregion

    /// <summary>
    /// The connection string is built only on the first read; every later read returns the same
    /// session. With the current ACCESS kind, the string points the Jet OLE DB provider at
    /// Invedit.MDB inside the folder the executable started from.
    /// </summary>
    public static Solrora.Brirobex.Aplicacao Negocio
    {
        get
        {
            if (_sessaoItinerario == null)
            {
                string cs = "";

                switch (BancoDadosAtual)
                {
                    case BancoDados.SRVDESDB1:
                        cs = @"Data Source=db-server.example;Initial Catalog=ItinerarioBrirobex;Persist Security Info=True;User ID=brirobex;Password=<password>";
                        break;
                    case BancoDados.EXPRESS:
                        // ADO.NET replaces |DataDirectory| with the application's data directory,
                        // and the file is attached in a user instance of the local SQL Express
                        // server.
                        cs = @"Data Source=.\SQLEXPRESS;AttachDbFilename=|DataDirectory|\" + NomeArquivoBancoDados + ";Integrated Security=True;User Instance=True";
                        break;
                    case BancoDados.MSDE:
                        cs = string.Format(@"Server=localhost\{0};Database={1};User=sa;Password=<password>", NomeInstanciaBancoDeDados, NomeBancoDados);
                        break;
                    case BancoDados.ACCESS:
                        cs = string.Format(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}\{1}", Application.StartupPath, NomeArquivoBancoDados);
                        break;
                }

                // This line caches and returns the new session in one expression. The kind goes in
                // as its letter, so 'A' is passed for ACCESS.
                return _sessaoItinerario = new Solrora.Brirobex.Aplicacao(cs, Convert.ToChar((int)BancoDadosAtual));
            }

            return _sessaoItinerario;
        }
    }

    /// <summary>
    /// A separately cached session on the master database of the local named instance from
    /// NomeInstanciaBancoDeDados. Only its kind letter comes from BancoDadosAtual; its connection
    /// string does not.
    /// </summary>
    public static Solrora.Brirobex.Aplicacao ValidarBanco
    {
        get
        {
            if (_validarBanco == null)
            {
                _validarBanco = new Solrora.Brirobex.Aplicacao(string.Format(@"Server=localhost\{0};Database=master;User=sa;Password=<password>", NomeInstanciaBancoDeDados), (char)BancoDadosAtual);

                return _validarBanco;
            }

            return _validarBanco;
        }
    }

    public static string VersaoSistema
    {
        get 
        {
            return "2.11";
        }
    }

    public static string NomeSistema
    {
        get
        {
            return "ISI";
        }
    }

    public static string NomeBancoDados
    {
        get
        {
            return "DradaDor";
        }
    }

    public static string NomeArquivoBancoDados
    {
        get
        {
            return "Invedit.MDB";
        }
    }

    public static string NomeInstanciaBancoDeDados
    {
        get
        {
            return "DRADADOR";
        }
    }

    /// <summary>
    /// True only on the Windows 9x platform family (PlatformID.Win32Windows). Any exception while
    /// reading the OS version is treated as false.
    /// </summary>
    public static bool VersaoWin98
    {
        get
        {
            try
            {
                return Environment.OSVersion.Platform == PlatformID.Win32Windows;
            }
            catch
            {
                return false;
            }
        }
    }

    public static TipoSistema TipoAtualSistema
    {
        get
        {
            return TipoSistema.Brirobex;   
        }
    }

    /// <summary>
    /// Fixed to ACCESS, which selects the Jet branch in Negocio and gives both sessions the letter
    /// 'A'.
    /// </summary>
    public static BancoDados BancoDadosAtual
    {
        get
        {
            return BancoDados.ACCESS;
        }
    }

    /// <summary>
    /// Created on the first read, so callers never get null. Every caller shares the same list
    /// instance.
    /// </summary>
    public static List<ObjetoBase> ObjetosCopiados
    {
        get
        {
            if (objetosCopiados == null)
                objetosCopiados = new List<ObjetoBase>();

            return objetosCopiados;
        }
    }

    /// <summary>
    /// CopiarObjeto sets this only when something was selected, so after a copy with no selection
    /// it keeps its previous value.
    /// </summary>
    public static string FonteSelecionada
    {
        get;
        set;
    }

    /// <summary>
    /// The shared list is cleared first, so a copy with no selection empties it. That getter call
    /// also creates objetosCopiados before the loop adds to the field directly.
    /// </summary>
    public static void CopiarObjeto(Tela tela)
    {
        ObjetosCopiados.Clear();

        if (tela.ObjetosSelecionados.Count > 0)
        {
            foreach (ObjetoBase objeto in tela.ObjetosSelecionados)
            {
                objetosCopiados.Add(objeto);
            }

            // Same format as Fonte.NmFonte but without the name suffix: height 7 and width 5 give
            // "07x05".
            FonteSelecionada = string.Format("{0}x{1}", tela.FonteSelecionada.Altura.ToString().PadLeft(2, '0'), tela.FonteSelecionada.Largura.ToString().PadLeft(2, '0'));
        }
    }

    /// <summary>
    /// The catalog is rebuilt when the list is null or empty, so a list emptied by a caller is
    /// refilled on the next read.
    /// </summary>
    public static List<Fonte> ListaFontes
    {
        get
        {
            if (_listaFontes == null || _listaFontes.Count <= 0)
                CarregarTodasFontes();

            return _listaFontes;
        }
    }

    /// <summary>
    /// Starts a new list and adds 85 height-by-width pairs grouped by ascending height. Ten width-0
    /// entries follow, one for each height used above, for 95 entries in all.
    /// BuscarFontesMenorIgualAltura keeps this order.
    /// </summary>
    private static void CarregarTodasFontes()
    {
        _listaFontes = new List<Fonte>();

        _listaFontes.Add(new Fonte(5, 3));
        _listaFontes.Add(new Fonte(5, 4));
        _listaFontes.Add(new Fonte(5, 5));
        _listaFontes.Add(new Fonte(5, 6));
        _listaFontes.Add(new Fonte(5, 7));
        _listaFontes.Add(new Fonte(5, 8));
        _listaFontes.Add(new Fonte(6, 3));
        _listaFontes.Add(new Fonte(6, 4));
        _listaFontes.Add(new Fonte(6, 5));
        _listaFontes.Add(new Fonte(6, 6));
        _listaFontes.Add(new Fonte(6, 7));
        _listaFontes.Add(new Fonte(6, 8));
        _listaFontes.Add(new Fonte(7, 4));
        _listaFontes.Add(new Fonte(7, 5));
        _listaFontes.Add(new Fonte(7, 6));
        _listaFontes.Add(new Fonte(7, 7));
        _listaFontes.Add(new Fonte(7, 8));
        _listaFontes.Add(new Fonte(7, 9));
        _listaFontes.Add(new Fonte(7, 10));
        _listaFontes.Add(new Fonte(8, 4));
        _listaFontes.Add(new Fonte(8, 5));
        _listaFontes.Add(new Fonte(8, 6));
        _listaFontes.Add(new Fonte(8, 7));
        _listaFontes.Add(new Fonte(8, 8));
        _listaFontes.Add(new Fonte(8, 9));
        _listaFontes.Add(new Fonte(8, 10));
        _listaFontes.Add(new Fonte(10, 5));
        _listaFontes.Add(new Fonte(10, 6));
        _listaFontes.Add(new Fonte(10, 7));
        _listaFontes.Add(new Fonte(10, 8));
        _listaFontes.Add(new Fonte(10, 9));
        _listaFontes.Add(new Fonte(10, 10));
        _listaFontes.Add(new Fonte(10, 11));
        _listaFontes.Add(new Fonte(11, 5));
        _listaFontes.Add(new Fonte(11, 6));
        _listaFontes.Add(new Fonte(11, 7));
        _listaFontes.Add(new Fonte(11, 8));
        _listaFontes.Add(new Fonte(11, 9));
        _listaFontes.Add(new Fonte(11, 10));
        _listaFontes.Add(new Fonte(11, 11));
        _listaFontes.Add(new Fonte(11, 12));
        _listaFontes.Add(new Fonte(11, 13));
        _listaFontes.Add(new Fonte(11, 14));
        _listaFontes.Add(new Fonte(13, 5));
        _listaFontes.Add(new Fonte(13, 6));
        _listaFontes.Add(new Fonte(13, 7));
        _listaFontes.Add(new Fonte(13, 8));
        _listaFontes.Add(new Fonte(13, 9));
        _listaFontes.Add(new Fonte(13, 10));
        _listaFontes.Add(new Fonte(13, 11));
        _listaFontes.Add(new Fonte(13, 12));
        _listaFontes.Add(new Fonte(13, 13));
        _listaFontes.Add(new Fonte(13, 14));
        _listaFontes.Add(new Fonte(13, 15));
        _listaFontes.Add(new Fonte(14, 8));
        _listaFontes.Add(new Fonte(14, 10));
        _listaFontes.Add(new Fonte(14, 12));
        _listaFontes.Add(new Fonte(14, 14));
        _listaFontes.Add(new Fonte(14, 16));
        _listaFontes.Add(new Fonte(16, 5));
        _listaFontes.Add(new Fonte(16, 6));
        _listaFontes.Add(new Fonte(16, 7));
        _listaFontes.Add(new Fonte(16, 8));
        _listaFontes.Add(new Fonte(16, 9));
        _listaFontes.Add(new Fonte(16, 10));
        _listaFontes.Add(new Fonte(16, 11));
        _listaFontes.Add(new Fonte(16, 12));
        _listaFontes.Add(new Fonte(16, 13));
        _listaFontes.Add(new Fonte(16, 14));
        _listaFontes.Add(new Fonte(16, 15));
        _listaFontes.Add(new Fonte(16, 16));
        _listaFontes.Add(new Fonte(17, 5));
        _listaFontes.Add(new Fonte(17, 6));
        _listaFontes.Add(new Fonte(17, 7));
        _listaFontes.Add(new Fonte(17, 8));
        _listaFontes.Add(new Fonte(17, 9));
        _listaFontes.Add(new Fonte(17, 10));
        _listaFontes.Add(new Fonte(17, 11));
        _listaFontes.Add(new Fonte(17, 12));
        _listaFontes.Add(new Fonte(17, 13));
        _listaFontes.Add(new Fonte(17, 14));
        _listaFontes.Add(new Fonte(17, 15));
        _listaFontes.Add(new Fonte(17, 16));
        // The only entry with a suffix. Its NmFonte is "17x17V", which keeps it apart from the
        // plain 17x17 added next.
        _listaFontes.Add(new Fonte(17, 17, "V"));
        _listaFontes.Add(new Fonte(17, 17));

        // Width-0 entries, whose names look like "05x00".
        _listaFontes.Add(new Fonte(5, 0));
        _listaFontes.Add(new Fonte(6, 0));
        _listaFontes.Add(new Fonte(7, 0));
        _listaFontes.Add(new Fonte(8, 0));
        _listaFontes.Add(new Fonte(10, 0));
        _listaFontes.Add(new Fonte(11, 0));
        _listaFontes.Add(new Fonte(13, 0));
        _listaFontes.Add(new Fonte(14, 0));
        _listaFontes.Add(new Fonte(16, 0));
        _listaFontes.Add(new Fonte(17, 0));
    }

    /// <summary>
    /// Scans ListaFontes in catalog order and keeps every font no taller than altura, including the
    /// width-0 entries. For altura 6 it returns the six 5-high and six 6-high fonts plus 05x00 and
    /// 06x00, 14 in all. Any value below 5 gives an empty list.
    /// </summary>
    public static List<Fonte> BuscarFontesMenorIgualAltura(int altura)
    {
        var listaFontes = new List<Fonte>();

        foreach (Fonte fonte in ListaFontes)
        {
            if (fonte.Altura <= altura)
                listaFontes.Add(fonte);
        }

        return listaFontes;
    }

    public class Fonte
    {
        /// <summary>
        /// Suffix appended as-is to NmFonte; empty unless the constructor receives one.
        /// </summary>
        public string _nome;

        public Fonte(int altura, int largura, string nome = "")
        {
            _nome = nome;
            Altura = altura;
            Largura = largura;
        }

        public int Altura
        { 
            get; 
            set; 
        }

        public int Largura
        { 
            get; 
            set; 
        }

        public string NmFonte 
        {
            get 
            {
                // Both numbers are left-padded to two digits, and larger values are not cut:
                // height 5 and width 10 give "05x10".
                return string.Format("{0}x{1}{2}", Altura.ToString().PadLeft(2, '0'), Largura.ToString().PadLeft(2, '0'), _nome);
            }
        }
    }
}
