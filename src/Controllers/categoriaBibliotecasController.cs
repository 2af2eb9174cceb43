/*
 * Lists, shows, creates, edits and deletes library categories through one Entity Framework context
 * per controller instance, with every action behind the session-timeout filter and role "1".
 * Create and Edit derive classCategoria from the category name before saving, so that field is
 * never taken from the form. Successful writes redirect to Index, and a failed validation
 * redisplays the form with the posted values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using EVRIVIA.Models;
using EVRIVIA.Seguridad;

namespace EVRIVIA.Controllers
{
    public class categoriaBibliotecasController : Controller
    {
        /// <summary>
        /// Used by every action here and disposed together with the controller.
        /// </summary>
        private ModelDIN db = new ModelDIN();

        // GET: categoriaBibliotecas
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Index()
        {
            return View(db.categoriaBiblioteca.ToList());
        }

        // GET: categoriaBibliotecas/Details/5
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Details(long? id)
        {
            // A missing id returns 400 and an unknown id returns 404; Edit and Delete GET repeat
            // these checks.
            if (id == null)
            {
                return new HttpStatusCodeResult(System.Net.HttpStatusCode.BadRequest);
            }
            categoriaBiblioteca categoriaBiblioteca = db.categoriaBiblioteca.Find(id);
            if (categoriaBiblioteca == null)
            {
                return HttpNotFound();
            }
            return View(categoriaBiblioteca);
        }

        // GET: categoriaBibliotecas/Create
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Create()
        {
            return View();
        }

        // POST: categoriaBibliotecas/Create
        // Para protegerse de ataques de publicación excesiva, habilite las propiedades específicas a las que desea enlazarse. Para obtener 
        // más detalles, vea https://go.microsoft.com/fwlink/?LinkId=317598.
        [HttpPost]
        [ValidateAntiForgeryToken]
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Create([Bind(Include = "categoriaId,categoria,classCategoria")] categoriaBiblioteca categoriaBiblioteca)
        {
            // Whatever classCategoria was posted is replaced: "Libros de texto" becomes
            // "Libros_de_texto", and a null categoria leaves it null. ModelState was filled during
            // binding, so this derived value is not validated again.
            categoriaBiblioteca.classCategoria = categoriaBiblioteca.categoria?.Replace(" ", "_");

            // When validation fails, the form is shown again with the posted values instead of
            // being saved.
            if (ModelState.IsValid)
            {
                db.categoriaBiblioteca.Add(categoriaBiblioteca);
                db.SaveChanges();
                return RedirectToAction("Index");
            }

            return View(categoriaBiblioteca);
        }

        // GET: categoriaBibliotecas/Edit/5
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Edit(long? id)
        {
            if (id == null)
            {
                return new HttpStatusCodeResult(System.Net.HttpStatusCode.BadRequest);
            }
            categoriaBiblioteca categoriaBiblioteca = db.categoriaBiblioteca.Find(id);
            if (categoriaBiblioteca == null)
            {
                return HttpNotFound();
            }
            return View(categoriaBiblioteca);
        }

        // POST: categoriaBibliotecas/Edit/5
        // Para protegerse de ataques de publicación excesiva, habilite las propiedades específicas a las que desea enlazarse. Para obtener 
        // más detalles, vea https://go.microsoft.com/fwlink/?LinkId=317598.
        [HttpPost]
        [ValidateAntiForgeryToken]
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Edit([Bind(Include = "categoriaId,categoria,classCategoria")] categoriaBiblioteca categoriaBiblioteca)
        {
            // Same derivation as in Create, so renaming a category also renames its
            // classCategoria.
            categoriaBiblioteca.classCategoria = categoriaBiblioteca.categoria?.Replace(" ", "_");
            if (ModelState.IsValid)
            {
                // Marking the entity Modified updates every mapped column from the bound object
                // without loading the stored row first.
                db.Entry(categoriaBiblioteca).State = EntityState.Modified;
                db.SaveChanges();
                return RedirectToAction("Index");
            }
            return View(categoriaBiblioteca);
        }

        // GET: categoriaBibliotecas/Delete/5
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Delete(long? id)
        {
            if (id == null)
            {
                return new HttpStatusCodeResult(System.Net.HttpStatusCode.BadRequest);
            }
            categoriaBiblioteca categoriaBiblioteca = db.categoriaBiblioteca.Find(id);
            if (categoriaBiblioteca == null)
            {
                return HttpNotFound();
            }
            return View(categoriaBiblioteca);
        }

        // POST: categoriaBibliotecas/Delete/5
        [HttpPost, ActionName("Delete")]
        [ValidateAntiForgeryToken]
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult DeleteConfirmed(long id)
        {
            // A stale id on the confirm post returns 404 instead of throwing on Remove.
            categoriaBiblioteca categoriaBiblioteca = db.categoriaBiblioteca.Find(id);
            if (categoriaBiblioteca == null)
            {
                return HttpNotFound();
            }
            db.categoriaBiblioteca.Remove(categoriaBiblioteca);
            db.SaveChanges();
            return RedirectToAction("Index");
        }

        /// <summary>
        /// Releases the context when the controller is disposed.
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
