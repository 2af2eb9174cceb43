/*
 * Wraps a usuarios entity in a MembershipUser subclass by copying its id, alternate code,
 * nickname, role, state and profile image into properties declared here.
 */
using EVRIVIA.Models;
using System.Web;
using System.Web.Security;

namespace EVRIVIA.Seguridad
{
    public class UsuarioMembership : System.Web.Security.MembershipUser
    {
        public long usuarioId { get; set; }
        public string codigo_Alterno { get; set; }
        public string nickName { get; set; }
        public string password { get; set; }
        public long rolId { get; set; }
        public bool estado { get; set; }
        public string imagenPerfil { get; set; }

        public UsuarioMembership(usuarios us)
        {
            usuarioId = us.usuarioId;
            codigo_Alterno = us.codigo_Alterno;
            nickName = us.nickName;
            // The password field receives Encriptacion.Encripta applied to the nickname with "E",
            // not a value read from the entity's password.
            password = Encriptacion.Encripta(us.nickName, "E");
            rolId = us.rolId;
            estado = us.estado;
            imagenPerfil = us.imagenPerfil;
        }
    }
}
