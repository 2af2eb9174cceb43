/*
 * Manages event records and their attached files through list, details, create, edit and delete
 * actions, each limited to role "1" and marked with SessionTimeout. All actions share one ModelDIN
 * context that the controller instance owns and releases in Dispose. Create and Edit read the
 * current user from the session key "usuario" to stamp the audit columns. An uploaded file is
 * stored under ~/assets/eventos/, and the row keeps only its folder, name and content type. The
 * file reaches disk only after SaveChanges succeeds.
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
    public class eventosController : Controller
    {
        /// <summary>
        /// One context for the controller's lifetime, used by whichever action runs and disposed
        /// together with the controller.
        /// </summary>
        private ModelDIN db = new ModelDIN();

        // GET: /eventos/
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Index()
        {
            // Eager-loads both user navigation properties so the list view reads them without a
            // separate query per row.
            var eventos = db.eventos.Include(e => e.usuarios).Include(e => e.usuarios1);
            return View(eventos.ToList());
        }

        // GET: /eventos/Details/5
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Details(long? id)
        {
            // A missing id answers 400, and an id with no matching row answers 404.
            if (id == null)
            {
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest);
            }
            eventos eventos = db.eventos.Find(id);
            if (eventos == null)
            {
                return HttpNotFound();
            }
            return View(eventos);
        }

        // GET: /eventos/Create
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Create()
        {
            return View();
        }

        // POST: /eventos/Create
        // Para protegerse de ataques de publicación excesiva, habilite las propiedades específicas a las quequiere enlazarse. Para 
        // obtener más detalles, vea http://go.microsoft.com/fwlink/?LinkId=317598.
        [SessionTimeout]
        [Authorize(Roles = "1")]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Create([Bind(Include="eventoId,titulo,descripcion,ruta_Adjunto,nombre_Adjunto,tipo_Adjunto,fecha_Inicio,fecha_final,creado_Por,modificado_Por,fecha_creado,fecha_mod")] eventos eventos, HttpPostedFileBase file)
        {
            // Audit fields come from the session user and overwrite whatever the form posted for
            // them; ModelState was filled during binding, so these assignments do not change its
            // validity.
            usuarios user = (usuarios)Session["usuario"];

            eventos.creado_Por = user.usuarioId;
            eventos.modificado_Por = user.usuarioId;
            eventos.fecha_creado = DateTime.Now;
            eventos.fecha_mod = DateTime.Now;
            if (!ModelState.IsValid)
            {
                return View(eventos);
            }
            // GetFileName drops any directory part a browser sends, so "C:\docs\plan.pdf" is
            // stored as "plan.pdf"; without a file the attachment columns keep the posted values.
            string nombreArchivo = file != null ? System.IO.Path.GetFileName(file.FileName) : null;
            if (file != null && file.FileName != null)
            {
                eventos.ruta_Adjunto = "~/assets/eventos/";
                eventos.nombre_Adjunto = nombreArchivo;
                eventos.tipo_Adjunto = file.ContentType;
            }

            // The row is saved first, so a database failure throws before the upload is written to
            // disk.
            db.eventos.Add(eventos);
            db.SaveChanges();

            if (file != null && file.FileName != null)
                {
                    // SaveAs replaces any existing file with the same name in the folder.
                    file.SaveAs(Server.MapPath("~/assets/eventos/" + nombreArchivo));
                 }
                 return RedirectToAction("Index");
        }

        // GET: /eventos/Edit/5
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Edit(long? id)
        {
            if (id == null)
            {
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest);
            }
            eventos eventos = db.eventos.Find(id);
            if (eventos == null)
            {
                return HttpNotFound();
            }
            // Both dropdowns list every user by nickName, with the event's current ids
            // preselected.
            ViewBag.creado_Por = new SelectList(db.usuarios, "usuarioId", "nickName", eventos.creado_Por);
            ViewBag.modificado_Por = new SelectList(db.usuarios, "usuarioId", "nickName", eventos.modificado_Por);
            return View(eventos);
        }

        // POST: /eventos/Edit/5
        // Para protegerse de ataques de publicación excesiva, habilite las propiedades específicas a las que quiere enlazarse. Para 
        // obtener más detalles, vea http://go.microsoft.com/fwlink/?LinkId=317598.
        [SessionTimeout]
        [Authorize(Roles = "1")]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Edit([Bind(Include="eventoId,titulo,descripcion,ruta_Adjunto,nombre_Adjunto,tipo_Adjunto,fecha_Inicio,fecha_final,creado_Por,modificado_Por,fecha_creado,fecha_mod")] eventos eventos, HttpPostedFileBase file)
        {
            string nombreArchivo = file != null ? System.IO.Path.GetFileName(file.FileName) : null;
            if (file != null && ModelState.IsValid)
            {
                //antes de almacenar guardo el nombre del archivo anerior para elimnarlo de la carpeta que lo guarda asi evito guardar
                //archivos innecesarios.
                string rutaAnterior = Server.MapPath("~/assets/eventos/" + System.IO.Path.GetFileName(eventos.nombre_Adjunto));
                // Cleanup runs only for a valid post that carries a new upload; if nombre_Adjunto
                // is null, GetFileName returns null, the path becomes the folder itself, and
                // File.Exists is false for a directory, so nothing is deleted.
                if (System.IO.File.Exists(rutaAnterior))
                {
                    System.IO.File.Delete(rutaAnterior);
                }
                //guarda la ruta donde se alamcenara y el archivo en la base de datos
                eventos.ruta_Adjunto = "~/assets/eventos/";
                eventos.nombre_Adjunto = nombreArchivo;
                eventos.tipo_Adjunto = file.ContentType;
                //si ya existe un archivo igual en la ruta lo elimino
                if (System.IO.File.Exists(Server.MapPath("~/assets/eventos/" + nombreArchivo)))
                {
                    // When the new name equals the old one, this path was already removed above,
                    // so Exists is false here.
                    System.IO.File.Delete(Server.MapPath("~/assets/eventos/" + nombreArchivo));
                }                
            }
            // Stamping runs on every post, valid or not, before the validity check chooses between
            // saving and redisplaying.
            usuarios user = (usuarios)Session["usuario"];
            eventos.modificado_Por = user.usuarioId;
            eventos.fecha_mod = DateTime.Now;
            if (ModelState.IsValid)
            {
                // Marking the posted entity Modified updates every mapped column, so creado_Por
                // and fecha_creado are written with whatever values the form sent back.
                db.Entry(eventos).State = EntityState.Modified;
                db.SaveChanges();               
                //guardamos el archivo anexado en la ruta especificada
                if (file != null)
                {
                    file.SaveAs(Server.MapPath("~/assets/eventos/" + nombreArchivo));
                }
                return RedirectToAction("Index");
            }
            // ViewBag does not carry over between requests, so the lists are rebuilt for the
            // redisplayed form.
            ViewBag.creado_Por = new SelectList(db.usuarios, "usuarioId", "nickName", eventos.creado_Por);
            ViewBag.modificado_Por = new SelectList(db.usuarios, "usuarioId", "nickName", eventos.modificado_Por);
            return View(eventos);
        }

        // GET: /eventos/Delete/5
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Delete(long? id)
        {
            if (id == null)
            {
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest);
            }
            eventos eventos = db.eventos.Find(id);
            if (eventos == null)
            {
                return HttpNotFound();
            }
            return View(eventos);
        }

        // POST: /eventos/Delete/5
        [SessionTimeout]
        [Authorize(Roles = "1")]
        [HttpPost, ActionName("Delete")]
        [ValidateAntiForgeryToken]
        public ActionResult DeleteConfirmed(long id)
        {
            // ActionName routes this POST to /eventos/Delete under a different C# name; the row is
            // looked up again because it may be gone since the confirmation page was shown.
            eventos eventos = db.eventos.Find(id);
            if (eventos == null)
            {
                return HttpNotFound();
            }
            db.eventos.Remove(eventos);
            db.SaveChanges();
            return RedirectToAction("Index");
        }

        /// <summary>
        /// Releases the shared context when MVC disposes the controller.
        /// </summary>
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
