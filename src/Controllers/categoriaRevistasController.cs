/*
 * Serves list, detail, create, edit and delete pages for categoriaRevista records. The forms bind
 * only the categoriaId and categoria fields. The class carries no attributes of its own, so access
 * is set per action, and each action here is marked SessionTimeout and Authorize with role "1".
 * GET actions read through Find or the whole set. POST actions save through the shared ModelDIN
 * context and redirect to Index, and a failed validation shows the posted object again in the same
 * view.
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
    public class categoriaRevistasController : Controller
    {
        /// <summary>
        /// All actions of one request share this context, which Dispose releases.
        /// </summary>
        private ModelDIN db = new ModelDIN();

        // GET: categoriaRevistas
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Index()
        {
            // Every row is loaded with no filter or paging; an empty table gives an empty list,
            // not an error.
            return View(db.categoriaRevista.ToList());
        }

        // GET: categoriaRevistas/Details/5
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Details(long? id)
        {
            if (id == null)
            {
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest);
            }
            // Find returns null when no row has this key, so a well-formed id that does not exist
            // gives 404 instead of 400.
            categoriaRevista categoriaRevista = db.categoriaRevista.Find(id);
            if (categoriaRevista == null)
            {
                return HttpNotFound();
            }
            return View(categoriaRevista);
        }

        // GET: categoriaRevistas/Create
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Create()
        {
            return View();
        }

        // POST: categoriaRevistas/Create
        // Para protegerse de ataques de creación excesiva, habilite las propiedades específicas a las que desea enlazarse. Para obtener 
        // más detalles, vea https://go.microsoft.com/fwlink/?LinkId=317598.
        [SessionTimeout]
        [Authorize(Roles = "1")]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Create([Bind(Include = "categoriaId,categoria")] categoriaRevista categoriaRevista)
        {
            // Only the two bound fields take part in validation; any other field of
            // categoriaRevista keeps its default value on the new object.
            if (ModelState.IsValid)
            {
                db.categoriaRevista.Add(categoriaRevista);
                db.SaveChanges();
                return RedirectToAction("Index");
            }

            return View(categoriaRevista);
        }

        // GET: categoriaRevistas/Edit/5
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Edit(long? id)
        {
            if (id == null)
            {
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest);
            }
            categoriaRevista categoriaRevista = db.categoriaRevista.Find(id);
            if (categoriaRevista == null)
            {
                return HttpNotFound();
            }
            return View(categoriaRevista);
        }

        // POST: categoriaRevistas/Edit/5
        // Para protegerse de ataques de creación excesiva, habilite las propiedades específicas a las que desea enlazarse. Para obtener 
        // más detalles, vea https://go.microsoft.com/fwlink/?LinkId=317598.
        [SessionTimeout]
        [Authorize(Roles = "1")]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Edit([Bind(Include = "categoriaId,categoria")] categoriaRevista categoriaRevista)
        {
            if (ModelState.IsValid)
            {
                // The posted object is attached as Modified, so all mapped columns are
                // overwritten. Columns that are not bound are written with the object's default
                // values, and a missing row makes SaveChanges throw.
                db.Entry(categoriaRevista).State = EntityState.Modified;
                db.SaveChanges();
                return RedirectToAction("Index");
            }
            return View(categoriaRevista);
        }

        // GET: categoriaRevistas/Delete/5
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Delete(long? id)
        {
            if (id == null)
            {
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest);
            }
            categoriaRevista categoriaRevista = db.categoriaRevista.Find(id);
            if (categoriaRevista == null)
            {
                return HttpNotFound();
            }
            return View(categoriaRevista);
        }

        // POST: categoriaRevistas/Delete/5
        [SessionTimeout]
        [Authorize(Roles = "1")]
        [HttpPost, ActionName("Delete")]
        [ValidateAntiForgeryToken]
        public ActionResult DeleteConfirmed(long id)
        {
            // ActionName("Delete") puts this POST on the same URL as the confirmation page; it
            // needs the id again because only the id is posted.
            categoriaRevista categoriaRevista = db.categoriaRevista.Find(id);
            if (categoriaRevista == null)
            {
                return HttpNotFound();
            }
            db.categoriaRevista.Remove(categoriaRevista);
            db.SaveChanges();
            return RedirectToAction("Index");
        }

        /// <summary>
        /// Disposing the context releases its connection when MVC disposes the controller after the
        /// request.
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
