/*
 * Serves list, detail, create, edit and delete pages for categoriaConvenios records. Every action
 * requires a caller in role "1" and works through one ModelDIN context per controller instance.
 * GET actions load data and, for the forms, put a user drop-down list in ViewBag.creadoPor; POST
 * actions save through the same context and redirect to Index. On create and edit, creadoPor is
 * set on the server: from the session user for a new row and from the stored row for an existing
 * one. The context is released in Dispose.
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
    [SessionTimeout]
    [Authorize]
    public class categoriaConveniosController : Controller
    {
        /// <summary>
        /// Each request gets a new controller instance, so every action in that request uses this
        /// one context, and Dispose releases it once MVC is done with the controller.
        /// </summary>
        private ModelDIN db = new ModelDIN();

        // GET: categoriaConvenios
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Index()
        {
            // Include loads the related usuarios row in the same query, so the list view can read
            // each category's creator without a separate database call per row.
            var categoriaConvenios = db.categoriaConvenios.Include(c => c.usuarios);
            return View(categoriaConvenios.ToList());
        }

        // GET: categoriaConvenios/Details/5
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Details(long? id)
        {
            if (id == null)
            {
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest);
            }
            // Find first looks among entities the context already tracks and then queries by
            // primary key; it returns null when no row has that id, which leads to the 404 below.
            categoriaConvenios categoriaConvenios = db.categoriaConvenios.Find(id);
            if (categoriaConvenios == null)
            {
                return HttpNotFound();
            }
            return View(categoriaConvenios);
        }

        // GET: categoriaConvenios/Create
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Create()
        {
            // The list's values are usuarioId and its shown text is nickName; the ViewBag key
            // matches the creadoPor property name so that a drop-down helper of that name can pick
            // it up.
            ViewBag.creadoPor = new SelectList(db.usuarios, "usuarioId", "nickName");
            return View();
        }

        // POST: categoriaConvenios/Create
        // Para protegerse de ataques de creación excesiva, habilite las propiedades específicas a las que desea enlazarse. Para obtener 
        // más detalles, vea https://go.microsoft.com/fwlink/?LinkId=317598.
        [HttpPost]
        [ValidateAntiForgeryToken]
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Create([Bind(Include = "categoriaId,categoria,creadoPor")] categoriaConvenios categoriaConvenios)
        {
            // This is set before the ModelState check, so the session user replaces any posted creadoPor value.
            categoriaConvenios.creadoPor = ((usuarios)Session["usuario"]).usuarioId;
            // ModelState was filled during binding, so the assignment above does not clear errors
            // already recorded for the creadoPor field; an unparsable posted value, such as "abc",
            // still makes this check fail.
            if (ModelState.IsValid)
            {
                db.categoriaConvenios.Add(categoriaConvenios);
                db.SaveChanges();
                return RedirectToAction("Index");
            }

            // On a failed save the form is shown again with the posted values, and the creator is
            // preselected in the list.
            ViewBag.creadoPor = new SelectList(db.usuarios, "usuarioId", "nickName", categoriaConvenios.creadoPor);
            return View(categoriaConvenios);
        }

        // GET: categoriaConvenios/Edit/5
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Edit(long? id)
        {
            if (id == null)
            {
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest);
            }
            categoriaConvenios categoriaConvenios = db.categoriaConvenios.Find(id);
            if (categoriaConvenios == null)
            {
                return HttpNotFound();
            }
            ViewBag.creadoPor = new SelectList(db.usuarios, "usuarioId", "nickName", categoriaConvenios.creadoPor);
            return View(categoriaConvenios);
        }

        // POST: categoriaConvenios/Edit/5
        // Para protegerse de ataques de creación excesiva, habilite las propiedades específicas a las que desea enlazarse. Para obtener 
        // más detalles, vea https://go.microsoft.com/fwlink/?LinkId=317598.
        [HttpPost]
        [ValidateAntiForgeryToken]
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Edit([Bind(Include = "categoriaId,categoria,creadoPor")] categoriaConvenios categoriaConvenios)
        {
            // As in Create, the posted creadoPor is replaced before validation, here by the stored creator.
            categoriaConvenios.creadoPor = db.categoriaConvenios.Where(c => c.categoriaId == categoriaConvenios.categoriaId).Select(c => c.creadoPor).FirstOrDefault();
            // The creator lookup above only projects a scalar, so no categoriaConvenios entity is
            // tracked yet and the posted object can be attached below without a key conflict.
            if (ModelState.IsValid)
            {
                // Marking the detached object as Modified attaches it and writes every mapped
                // column. If no row has that categoriaId, SaveChanges affects zero rows and Entity
                // Framework throws a concurrency exception.
                db.Entry(categoriaConvenios).State = EntityState.Modified;
                db.SaveChanges();
                return RedirectToAction("Index");
            }
            ViewBag.creadoPor = new SelectList(db.usuarios, "usuarioId", "nickName", categoriaConvenios.creadoPor);
            return View(categoriaConvenios);
        }

        // GET: categoriaConvenios/Delete/5
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Delete(long? id)
        {
            if (id == null)
            {
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest);
            }
            categoriaConvenios categoriaConvenios = db.categoriaConvenios.Find(id);
            if (categoriaConvenios == null)
            {
                return HttpNotFound();
            }
            return View(categoriaConvenios);
        }

        // POST: categoriaConvenios/Delete/5
        [HttpPost, ActionName("Delete")]
        [ValidateAntiForgeryToken]
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult DeleteConfirmed(long id)
        {
            // The POST receives only the id, so the entity is loaded again. If another request
            // deleted it after the confirmation page was shown, this returns 404.
            categoriaConvenios categoriaConvenios = db.categoriaConvenios.Find(id);
            if (categoriaConvenios == null)
            {
                return HttpNotFound();
            }
            db.categoriaConvenios.Remove(categoriaConvenios);
            db.SaveChanges();
            return RedirectToAction("Index");
        }

        /// <summary>
        /// Disposing the context closes its connection and drops every entity it tracks.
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
