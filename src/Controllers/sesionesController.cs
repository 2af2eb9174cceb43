/*
 * Signs users in and out. The POST action reads nickName and password from the form and returns
 * the view with a message when either is empty. Otherwise it looks for a user whose nickName
 * matches, whose stored password equals Encriptacion.Encripta(password, "E") and whose estado is
 * true. On success it keeps the user entity in Session, writes a forms authentication cookie whose
 * user data is the rolId, and redirects to comunidadDIN. cerrarSession clears both the session and
 * the cookie.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using EVRIVIA.Models;

namespace EVRIVIA.Controllers
{
    public class sesionesController : Controller
    {
        private ModelDIN db = new ModelDIN();

        // GET: sesiones
        public ActionResult Index()
        {
            return View();
        }

        // POST: sesiones
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Index(FormCollection datosRecibidos)
        {
            string nickName = datosRecibidos["nickName"];
            string password = datosRecibidos["password"];
            if (string.IsNullOrEmpty(nickName) || string.IsNullOrEmpty(password))
            {
                ViewBag.Message = "Escriba usuario y contraseña";
                return View();
            }
            string passwordEncriptado = Encriptacion.Encripta(password, "E");
            // Because estado is part of the same query, an inactive user gets the same message as
            // a wrong password.
            usuarios usuario = db.usuarios.FirstOrDefault(u => u.nickName == nickName && u.password == passwordEncriptado && u.estado);
            if (usuario == null)
            {
                ViewBag.Message = "Usuario o contraseña incorrectos";
                return View();
            }
            Session["usuario"] = usuario;
            FormsAuthenticationTicket ticket = new FormsAuthenticationTicket(1, usuario.nickName, DateTime.Now,
                DateTime.Now.Add(FormsAuthentication.Timeout), false, usuario.rolId.ToString());
            Response.Cookies.Add(new HttpCookie(FormsAuthentication.FormsCookieName, FormsAuthentication.Encrypt(ticket)));
            return RedirectToAction("Index", "comunidadDIN");
        }

        public ActionResult cerrarSession()
        {
            Session.Abandon();
            FormsAuthentication.SignOut();
            return RedirectToAction("Index");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                db.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
