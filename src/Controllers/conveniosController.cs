/*
 * Manages "convenio" records (list, detail, create, edit, delete) together with each record's
 * image file in the ~/assets/images/convenios/ folder. All actions share one ModelDIN context,
 * which Dispose releases when the controller is torn down. Create and Edit write uploaded images
 * into that folder. Edit and DeleteConfirmed remove old images only after EnCarpetaConvenios
 * confirms that the stored path resolves inside the folder. Every action except Index requires
 * role "1" and passes through SessionTimeout.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.Mvc;
using EVRIVIA.Models;
using EVRIVIA.Seguridad;

namespace EVRIVIA.Controllers
{
    public class conveniosController : Controller
    {
        /// <summary>
        /// Per-request context used by every action. It is disposed in Dispose(bool).
        /// </summary>
        private ModelDIN db = new ModelDIN();

        //
        // GET: /convenios/

        public ActionResult Index()
        {
            // Eager-loads the related usuarios so the view can read them after the query has run.
            var convenio = db.convenio.Include(c => c.usuarios);
            return View(convenio.ToList());
        }

        /// <summary>
        /// Same listing as Index, but it also loads categoriaConvenios and is restricted to role
        /// "1".
        /// </summary>
        [Authorize(Roles = "1")]
        [SessionTimeout]
        public ActionResult Lista()
        {
            var convenio = db.convenio.Include(c => c.categoriaConvenios).Include(c => c.usuarios);
            return View(convenio.ToList());
        }
        //
        // GET: /convenios/Details/5
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Details(long? id)
        {
            if (id == null)
            {
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest);
            }
            convenio convenio = db.convenio.Find(id);
            if (convenio == null)
            {
                return HttpNotFound();
            }
            return View(convenio);
        }

        //
        // GET: /convenios/Create
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Create()
        {
            
            // Fills the dropdown sources for the form. The POST Create reuses this method to
            // redisplay the form when no file is sent.
            ViewBag.categoriaId = new SelectList(db.categoriaConvenios, "categoriaId", "categoria");
            ViewBag.creadoPor = new SelectList(db.usuarios, "usuarioId", "nickName");
            return View();
        }

        //
        // POST: /convenios/Create
        [SessionTimeout]
        [Authorize(Roles = "1")]
        [HttpPost]
        [ValidateAntiForgeryToken]        
        public ActionResult Create(convenio convenio, HttpPostedFileBase file, FormCollection datosRecibidos)
        {
            // An image is mandatory. The error is added to ModelState and the form is rebuilt
            // through the GET Create.
            if (file == null)
            {
                ModelState.AddModelError("file", "Seleccione una imagen");
                return Create();
            }
            using (var transaccion = db.Database.BeginTransaction())
            {

                try{
                    string rutaArchivo="";

                    // A fresh entity is built from the raw form values, so the bound convenio
                    // parameter is not what gets saved.
                    convenio dato = new convenio();
                    dato.categoriaId = long.Parse(datosRecibidos["categoriaId"]);
                    // GetFileName keeps only the last segment of the client-supplied name, so
                    // "C:\\fotos\\a.png" becomes "a.png".
                    string nombreArchivo = System.IO.Path.GetFileName(file.FileName);
                    rutaArchivo = "~/assets/images/convenios/" + nombreArchivo; 
                    dato.ubicacionImagen = rutaArchivo;
                    file.SaveAs(Server.MapPath("~/assets/images/convenios/" + nombreArchivo));
                    dato.descripcion = datosRecibidos["descripcion"];
                    // The expiry date is parsed only when the field is not an empty string.
                    // Otherwise fechaVigencia keeps its default.
                    if(datosRecibidos["fechaVigencia"]!=""){
                        dato.fechaVigencia = DateTime.Parse(datosRecibidos["fechaVigencia"]);
                    }
                    // The creator comes from the logged-in user stored in Session["usuario"], not
                    // from the form.
                    usuarios usuario = (usuarios)Session["usuario"];
                    dato.creadoPor = usuario.usuarioId;
                    dato.estado = true;
                    db.convenio.Add(dato);
                    db.SaveChanges();
                    transaccion.Commit();
                    return RedirectToAction("Lista");
                }catch(InvalidCastException){
                    transaccion.Rollback();
                }

            }

            return RedirectToAction("Lista");
        }

        //
        // GET: /convenios/Edit/5
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Edit(long? id)
        {
            if (id == null)
            {
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest);
            }
            convenio convenio = db.convenio.Find(id);
            if (convenio == null)
            {
                return HttpNotFound();
            }
            ViewBag.categoriaId = new SelectList(db.categoriaConvenios, "categoriaId", "categoria", convenio.categoriaId);
            ViewBag.creadoPor = new SelectList(db.usuarios, "usuarioId", "nickName", convenio.creadoPor);
            return View(convenio);
        }

        //
        // POST: /convenios/Edit/5
        [SessionTimeout]
        [Authorize(Roles = "1")]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Edit([Bind(Include="convenioId,categoriaId,ubicacionImagen,descripcion,fechaVigencia,creadoPor,estado")] convenio convenio, HttpPostedFileBase file)
        {
            string nombreArchivo = file != null ? System.IO.Path.GetFileName(file.FileName) : null;
            // The disk cleanup below runs only when a new image arrives and the model is valid.
            if (file != null && ModelState.IsValid) { 
                //si vienen datos en el campo file
                if (EnCarpetaConvenios(convenio.ubicacionImagen) && System.IO.File.Exists(Server.MapPath(convenio.ubicacionImagen)))
                {
                    System.IO.File.Delete(Server.MapPath(convenio.ubicacionImagen));
                }
                convenio.ubicacionImagen = "~/assets/images/convenios/"+nombreArchivo; 

                // Any file already holding the new name is removed before the upload is written
                // after SaveChanges.
                if (System.IO.File.Exists(Server.MapPath("~/assets/images/convenios/"+ nombreArchivo)))
                {
                    System.IO.File.Delete(Server.MapPath("~/assets/images/convenios/" + nombreArchivo));
                }

            }
            if (ModelState.IsValid)
            {
                // Marking the entity Modified makes EF update every column of the row with the
                // bound values.
                db.Entry(convenio).State = EntityState.Modified;
                db.SaveChanges();
                // The image is written only after the database update succeeded.
                if (file != null)
                {
                    //si vienen datos en el campo file, se guarda
                    file.SaveAs(Server.MapPath("~/assets/images/convenios/" + nombreArchivo));
                }
                return RedirectToAction("Index");
            }
            ViewBag.categoriaId = new SelectList(db.categoriaConvenios, "categoriaId", "categoria", convenio.categoriaId);
            ViewBag.creadoPor = new SelectList(db.usuarios, "usuarioId", "nickName", convenio.creadoPor);
            // An invalid model still ends in a redirect to Lista, so the ViewBag lists set above
            // are not rendered.
            return RedirectToAction("Lista");
        }

        //
        // GET: /convenios/Delete/5
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Delete(long? id)
        {
            // Shows a confirmation page. The actual removal happens in DeleteConfirmed.
            if (id == null)
            {
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest);
            }
            convenio convenio = db.convenio.Find(id);
            if (convenio == null)
            {
                return HttpNotFound();
            }
            return View(convenio);
        }

        //
        // POST: /convenios/Delete/5
        [SessionTimeout]
        [Authorize(Roles = "1")]
        [HttpPost, ActionName("Delete")]
        [ValidateAntiForgeryToken]
        public ActionResult DeleteConfirmed(long id)
        {
            convenio convenio = db.convenio.Find(id);
            if (convenio == null)
            {
                return HttpNotFound();
            }
            // The row is removed first, and its image is deleted from disk only after SaveChanges
            // returns.
            db.convenio.Remove(convenio);
            db.SaveChanges();
            if (EnCarpetaConvenios(convenio.ubicacionImagen) && System.IO.File.Exists(Server.MapPath(convenio.ubicacionImagen)))
            {
                System.IO.File.Delete(Server.MapPath(convenio.ubicacionImagen));
            }
            return RedirectToAction("Lista");
        }

        /// <summary>
        /// Reports whether a virtual path resolves to a file under the convenios folder. Null or
        /// empty input yields false.
        /// </summary>
        private bool EnCarpetaConvenios(string rutaVirtual)
        {
            if (String.IsNullOrEmpty(rutaVirtual))
            {
                return false;
            }
            try
            {
                string carpeta = System.IO.Path.GetFullPath(Server.MapPath("~/assets/images/convenios/"));
                // A trailing separator stops a sibling folder from matching by prefix. Without it,
                // ".../convenios2/x.png" would pass against ".../convenios".
                if (!carpeta.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                {
                    carpeta += System.IO.Path.DirectorySeparatorChar;
                }
                string ruta = System.IO.Path.GetFullPath(Server.MapPath(rutaVirtual));
                // The comparison ignores case.
                return ruta.StartsWith(carpeta, StringComparison.OrdinalIgnoreCase);
            }
            catch (HttpException)
            {
                return false;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Releases the shared context only on an explicit dispose, not during
                // finalization.
                db.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
