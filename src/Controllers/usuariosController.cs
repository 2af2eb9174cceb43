/*
 * Serves the signed-in user's profile page and lets that user replace their profile image and
 * change their password. The user comes from the "usuario" session entry. miPerfil reloads that
 * user's row by id and also loads a talnoVex row matched on codigo_Alterno, which it passes
 * through ViewBag. GuardarImagen and changePass answer 403 for any usuarioId that differs from the
 * session user, update the row through the shared context, and redirect back to miPerfil with
 * feedback in TempData.
 */
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.Mvc;
using EVRIVIA.Models;
using EVRIVIA.Seguridad;
namespace EVRIVIA.Controllers
{
    public class usuariosController : Controller
    {
        /// <summary>
        /// One context per controller instance; every action reads and writes through it, and
        /// Dispose releases it.
        /// </summary>
        private ModelDIN db = new ModelDIN();

        [SessionTimeout]
        [Authorize]

        public ActionResult miPerfil()
        {
            usuarios usr = (usuarios)Session["usuario"];
            // A missing session entry yields a 400 response rather than a redirect.
            if (usr == null) { 
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest);
            }
            // FirstOrDefault leaves m null when no row matches, so the view can receive null in
            // ViewBag.usrDatos.
            talnoVex m = db.talnoVex.Where(e => e.Em_Codigo_Alterno == usr.codigo_Alterno).FirstOrDefault();
            ViewBag.usrDatos =m;
            // Reloads from the database so the view shows stored values rather than the copy held
            // in session.
            usuarios usuarios = db.usuarios.Find(usr.usuarioId);
            if (usuarios == null)
            {
                return HttpNotFound();
            }
            return View(usuarios);
        }
        //Gesti[on de im[agen de usauario
        [SessionTimeout]
        [Authorize]
        [HttpPost] 
        public ActionResult GuardarImagen(long usuarioId, HttpPostedFileBase file)
        {
            // Only the session user may change their own image; any other id gets 403.
            if (usuarioId != ((usuarios)Session["usuario"]).usuarioId)
            {
                return new HttpStatusCodeResult(HttpStatusCode.Forbidden);
            }
            try
            {
                usuarios personaSelecionado = db.usuarios.Find(usuarioId);

                // The extension check ignores case, so "Photo.PNG" gives ".png" and passes. A null
                // file skips both branches and simply redirects.
                if (file != null && !new[] { ".jpg", ".jpeg", ".png", ".gif", ".bmp" }.Contains(System.IO.Path.GetExtension(file.FileName).ToLowerInvariant()))
                {
                    TempData["Message"] = "Seleccione una imagen";
                }
                else if (file != null)
                {
                    // Prefixing the id keeps uploads from different users apart: user 7 uploading
                    // "a.jpg" gets "7_a.jpg".
                    string nombreArchivo = usuarioId + "_" + System.IO.Path.GetFileName(file.FileName);
                    // If the previously stored image exists on disk, it is deleted before the new
                    // path is recorded.
                    if (System.IO.File.Exists(Server.MapPath(personaSelecionado.imagenPerfil)))
                    {
                        System.IO.File.Delete(Server.MapPath(personaSelecionado.imagenPerfil));
                    }
                    personaSelecionado.imagenPerfil = "~/assets/images/fotoPerfil/" + nombreArchivo;
                    db.Entry(personaSelecionado).State = EntityState.Modified;
                    db.SaveChanges();
                    // The file is written only after SaveChanges returns, so a save that throws
                    // leaves no new file on disk.
                    file.SaveAs(Server.MapPath("~/assets/images/fotoPerfil/" + nombreArchivo));
                }
                return RedirectToAction("miPerfil");
            }
            catch (RetryLimitExceededException)
            {
                TempData["Message"] = "Unable to save changes. Try again, and if the problem persists, see your system administrator.";
            }

            return RedirectToAction("miPerfil");
        }
        //Chani passwrd
        [SessionTimeout]
        [Authorize]
        [HttpPost]
        public ActionResult changePass(long usuarioId, FormCollection datosRecibidos)
        {
            if (usuarioId != ((usuarios)Session["usuario"]).usuarioId)
            {
                return new HttpStatusCodeResult(HttpStatusCode.Forbidden);
            }
            try
            {
                usuarios personaSelecionado = db.usuarios.Find(usuarioId);

                // The entered old password is run through Encripta with mode "E" and compared with
                // the stored value. Both new entries must then match before the stored value is
                // replaced.
                if (personaSelecionado.password == Encriptacion.Encripta(datosRecibidos["passwordOld"],"E"))
                {
                    if (datosRecibidos["password"] == datosRecibidos["password2"])
                    {
                        personaSelecionado.password = Encriptacion.Encripta(datosRecibidos["password"],"E");
                        db.Entry(personaSelecionado).State = EntityState.Modified;
                        db.SaveChanges();
                    }
                    else
                    {
                        TempData["Message"] = "Las contraseñas no Coinciden";
                    }
                }
                else
                {
                    TempData["Message"] = "La contraseña actual no es correcta";
                }
                // Every outcome redirects to miPerfil, and a message set in TempData survives that
                // one redirect.
                return RedirectToAction("miPerfil");
            }
            catch (RetryLimitExceededException)
            {
                TempData["Message"] = "Unable to save changes. Try again, and if the problem persists, see your system administrator.";
            }

            return RedirectToAction("miPerfil");
        }
        [SessionTimeout]
        [Authorize]
        public ActionResult Details(long? id)
        {
            // A null id gives 400 and an unknown id gives 404.
            if (id == null)
            {
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest);
            }
            usuarios usuarios = db.usuarios.Find(id);
            if (usuarios == null)
            {
                return HttpNotFound();
            }
            return View(usuarios);
        }
        protected override void Dispose(bool disposing)
        {
            // The context is released only when disposing is true, meaning the controller is being
            // disposed explicitly.
            if (disposing)
            {
                db.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
