/*
 * Manages categoriasBlog records, which keep their creator in creado_Por. Create sets creado_Por
 * from the session user. Create2 builds a record directly from raw form fields and then sends the
 * browser to the comunidadDIN controller. Edit saves the creado_Por value that the form posts. GET
 * form actions fill ViewBag.creado_Por with a user list, and every action shares one ModelDIN
 * context that Dispose releases.
 */
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.Mvc;
using EVRIVIA.Models;
using System.Collections.Generic;
using EVRIVIA.Seguridad;

namespace EVRIVIA.Controllers
{
    public class categoriasBlogsController : Controller
    {
        /// <summary>
        /// Every action of the request reads and saves through this one context.
        /// </summary>
        private ModelDIN db = new ModelDIN();

        // GET: categoriasBlogs
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Index()
        {
            // Include brings each category's usuarios row in the same query, so the list view
            // needs no extra lookups per row.
            var categoriasBlog = db.categoriasBlog.Include(c => c.usuarios);
            return View(categoriasBlog.ToList());
        }

        // GET: categoriasBlogs/Details/5
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Details(long? id)
        {
            if (id == null)
            {
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest);
            }
            // Find checks tracked entities before querying; null here means no row has this id.
            categoriasBlog categoriasBlog = db.categoriasBlog.Find(id);
            if (categoriasBlog == null)
            {
                return HttpNotFound();
            }
            return View(categoriasBlog);
        }

        // GET: categoriasBlogs/Create
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Create()
        {
            // The key creado_Por matches the bound property name, so the form's drop-down and the
            // posted field line up.
            ViewBag.creado_Por = new SelectList(db.usuarios, "usuarioId", "nickName");
            return View();
        }

        // POST: categoriasBlogs/Create
        // Para protegerse de ataques de creación excesiva, habilite las propiedades específicas a las que desea enlazarse. Para obtener 
        // más detalles, vea https://go.microsoft.com/fwlink/?LinkId=317598.
        [HttpPost]
        [ValidateAntiForgeryToken]
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Create([Bind(Include = "categoriaId,nombre,creado_Por")] categoriasBlog categoriasBlog)
        {
            // The explicit cast gives null when the session has no "usuario" entry, and reading
            // usuarioId then throws a NullReferenceException before anything is saved.
            usuarios usuarios = (usuarios)Session["usuario"];
            categoriasBlog.creado_Por = usuarios.usuarioId;
            // Assigning creado_Por after binding does not change ModelState, so a binding error on
            // the posted creado_Por field still makes this false.
            if (ModelState.IsValid)
            {
                db.categoriasBlog.Add(categoriasBlog);
                db.SaveChanges();
                return RedirectToAction("Index");
            }

            ViewBag.creado_Por = new SelectList(db.usuarios, "usuarioId", "nickName", categoriasBlog.creado_Por);
            return View(categoriasBlog);
        }

        /// <summary>
        /// Unlike Create, this action reads a raw FormCollection, with no Bind list and no model
        /// validation, and it redirects outside this controller.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Create2(FormCollection datosRecibidos)
        {
            //crear un objeto de tipo blog			
            categoriasBlog _miCategoriasBlog = new categoriasBlog();
            // As in Create, a missing session entry ends in a NullReferenceException on the
            // usuarioId read below.
            usuarios usuario = (usuarios)Session["usuario"];
            //obtener los parámetros enviados de los diferentes campos del formulario desde
            //el fomCollection

            _miCategoriasBlog.nombre = datosRecibidos["nombre"];
            // nombre above is null when the form has no field of that name, because the
            // FormCollection indexer returns null for a missing key.
            _miCategoriasBlog.creado_Por = usuario.usuarioId;
            db.categoriasBlog.Add(_miCategoriasBlog);
            // SaveChanges inserts the row. A database constraint on nombre, if one exists, would
            // surface here as an exception rather than as a validation message.
            db.SaveChanges();

            // The redirect goes to comunidadDIN's Index, not this controller's list, so a caller
            // lands on the community page after adding a category.
            return RedirectToAction("Index", "comunidadDIN");
        }

        // GET: categoriasBlogs/Edit/5
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Edit(long? id)
        {
            if (id == null)
            {
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest);
            }
            categoriasBlog categoriasBlog = db.categoriasBlog.Find(id);
            if (categoriasBlog == null)
            {
                return HttpNotFound();
            }
            // The current creator is preselected so that the posted creado_Por matches the stored
            // one unless the user changes it.
            ViewBag.creado_Por = new SelectList(db.usuarios, "usuarioId", "nickName", categoriasBlog.creado_Por);
            return View(categoriasBlog);
        }

        // POST: categoriasBlogs/Edit/5
        // Para protegerse de ataques de creación excesiva, habilite las propiedades específicas a las que desea enlazarse. Para obtener 
        // más detalles, vea https://go.microsoft.com/fwlink/?LinkId=317598.
        [HttpPost]
        [ValidateAntiForgeryToken]
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Edit([Bind(Include = "categoriaId,nombre,creado_Por")] categoriasBlog categoriasBlog)
        {
            if (ModelState.IsValid)
            {
                // The detached object is attached as Modified, so nombre and the posted creado_Por
                // overwrite the stored row; a categoriaId with no row makes SaveChanges throw.
                db.Entry(categoriasBlog).State = EntityState.Modified;
                db.SaveChanges();
                return RedirectToAction("Index");
            }
            ViewBag.creado_Por = new SelectList(db.usuarios, "usuarioId", "nickName", categoriasBlog.creado_Por);
            return View(categoriasBlog);
        }

        // GET: categoriasBlogs/Delete/5
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Delete(long? id)
        {
            if (id == null)
            {
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest);
            }
            categoriasBlog categoriasBlog = db.categoriasBlog.Find(id);
            if (categoriasBlog == null)
            {
                return HttpNotFound();
            }
            return View(categoriasBlog);
        }

        // POST: categoriasBlogs/Delete/5
        [HttpPost, ActionName("Delete")]
        [ValidateAntiForgeryToken]
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult DeleteConfirmed(long id)
        {
            // Only the id is posted, so the row is reloaded, and 404 is returned if it is already
            // gone.
            categoriasBlog categoriasBlog = db.categoriasBlog.Find(id);
            if (categoriasBlog == null)
            {
                return HttpNotFound();
            }
            db.categoriasBlog.Remove(categoriasBlog);
            db.SaveChanges();
            return RedirectToAction("Index");
        }

        /// <summary>
        /// Releases the context, and with it the connection and tracked entities, when the
        /// controller is disposed.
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
