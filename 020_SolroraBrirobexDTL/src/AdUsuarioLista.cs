/*
 * User record with a nullable long id, a name, a VlSenha string and an administrator flag, plus a
 * list type that adds nothing to List.
 */
using System.Collections.Generic;

namespace Solrora.Brirobex.DTL
{
    public class AdUsuarioLista : List<AdUsuario>
    {
    }

    public class AdUsuario
    {
        private long? _idUsuario;
        private string _nmUsuario;
        private string _vlSenha;
        /// <summary>
        /// Defaults to false, so a new AdUsuario is a non-administrator until the flag is set.
        /// </summary>
        private bool _fgAdministrador;

        public long? IdUsuario
        {
            get { return _idUsuario; }
            set { _idUsuario = value; }
        }

        public string NmUsuario
        {
            get { return _nmUsuario; }
            set { _nmUsuario = value; }
        }

        public string VlSenha
        {
            get { return _vlSenha; }
            set { _vlSenha = value; }
        }

        public bool FgAdministrador
        {
            get { return _fgAdministrador; }
            set { _fgAdministrador = value; }
        }
    }
}
