/*
 * Runs a blog-style community: it lists posts filtered by category and creation year, shows a post
 * with its comments, and lets role "1" users create, edit and delete posts and comments, while any
 * signed-in user may comment. All actions share one Entity Framework context, which is disposed
 * with the controller. Uploaded images are stored under ~/assets/images/blog/ by their original
 * file name, and the database change is saved before the file is written to disk.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.Mvc;
using EVRIVIA.Models;
using EVRIVIA.Seguridad;
using ICSharpCode.SharpZipLib.Zip;




namespace EVRIVIA.Controllers
{
    public class comunidadDINController : Controller
    {
        /// <summary>
        /// Context shared by every action of this controller instance and released in Dispose.
        /// </summary>
        private ModelDIN db = new ModelDIN();

        // GET: comunidadDIN
        public ActionResult Index(string categoria,string Anio)
        {
            // Category and author are eager-loaded so the view can read them without extra
            // queries; the query stays deferred until ToList, so the filters below combine into
            // it.
            var postBlog = db.postBlog.Include(p => p.categoriasBlog).Include(p => p.usuarios);


            ViewBag.categoriaId = new SelectList(db.categoriasBlog, "categoriaId", "nombre");


            // With neither filter, only posts created in the current calendar year are listed.
            if (string.IsNullOrEmpty(categoria) && string.IsNullOrEmpty(Anio))
            {
                postBlog = postBlog.Where(p => p.fecha_Creacion.Year == DateTime.Today.Year);
            }

            // Both filters are compared as strings, so categoria "3" matches category id 3, and a
            // non-numeric value matches nothing.
            if (!string.IsNullOrEmpty(categoria) && !string.IsNullOrEmpty(Anio))
            {
                postBlog = postBlog.Where(c => c.categoriasBlog.categoriaId.ToString() == categoria && c.fecha_Creacion.Year.ToString()==Anio);
                ViewBag.YearSelected = Anio;
            }
                else
            {
                // Only one filter is set here; when both are empty this branch still runs, but
                // neither test passes and the current-year filter stays.
                if (!string.IsNullOrEmpty(categoria))
                {
                    postBlog = postBlog.Where(c => c.categoriasBlog.categoriaId.ToString() == categoria);
                    // Anio is empty on this path, so the view gets an empty year selection.
                    ViewBag.YearSelected = Anio;
                }
                if (!string.IsNullOrEmpty(Anio))
                {
                    postBlog = postBlog.Where(a => a.fecha_Creacion.Year.ToString() == Anio);
                    ViewBag.YearSelected = Anio;

                }

            }

            // Categoria and categoriaId carry the same category list under two ViewBag keys.
            ViewBag.Categoria = new SelectList(db.categoriasBlog, "categoriaId", "nombre");
            // The year dropdown lists each distinct creation year across all posts, ignoring the
            // current filters; the value and the text are both the year.
            ViewBag.Anio = new SelectList(db.postBlog.GroupBy(p => p.fecha_Creacion.Year).Select(group => new { fecha_Creacion = group.Key, fecha_Creacion2 = group.Key }), "fecha_Creacion", "fecha_Creacion2");


            return View(postBlog.ToList());
        }


        /// <summary>
        /// Public page for a post and its comments; unlike the editing actions, it has no
        /// authorization attribute.
        /// </summary>
        public ActionResult comentarios(long? id)
        {
            // A missing id gives 400 and an unknown id gives 404.
            if (id == null)
            {
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest);
            }
            postBlog postBlog = db.postBlog.Find(id);
            if (postBlog == null)
            {
                return HttpNotFound();
            }

            return View(postBlog);
        }

        // GET: comunidadDIN/Details/5
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Details(long? id)
        {
            if (id == null)
            {
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest);
            }
            postBlog postBlog = db.postBlog.Find(id);
            if (postBlog == null)
            {
                return HttpNotFound();
            }
            return View(postBlog);
        }

        /// <summary>
        /// The post is built from raw form fields rather than by model binding, so no ModelState
        /// check applies.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Create(HttpPostedFileBase imagen, FormCollection datosRecibidos)
        {
            postBlog p = new postBlog();

            // The author comes from the session user, not from the form.
            usuarios user = (usuarios)Session["usuario"];

            p.titulo = datosRecibidos["titulo"];
            p.contenido = datosRecibidos["contenido"];
            // Path.GetFileName keeps only the file name of the upload and drops any client folder
            // part; a post without an image stores null.
            string nombreImagen = imagen != null ? Path.GetFileName(imagen.FileName) : null;
            p.imagen = imagen != null ? "~/assets/images/blog/" + nombreImagen : null;
            // Uses server local time; new posts always start active.
            p.fecha_Creacion = DateTime.Now;
            p.creado_Por = user.usuarioId;
            p.estado = true;
            // long.Parse throws if categoriaId is missing or not numeric.
            p.categoriaId = long.Parse(datosRecibidos["categoriaId"]);


            db.postBlog.Add(p);
            // The insert is committed before the image is written, and posts that upload the same
            // file name share one stored path.
            db.SaveChanges();
            if (imagen != null)
            {
                imagen.SaveAs(Server.MapPath("~/assets/images/blog/" + nombreImagen));
            }

            return RedirectToAction("Index");

        }



        /// <summary>
        /// Any authenticated user may comment; the author is taken from the session.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [SessionTimeout]
        [Authorize]
        public ActionResult comentarios(FormCollection datosRecibidos) {
            comentariosBlog com = new comentariosBlog();

            // An empty comment adds nothing and just returns to the post page.
            if (datosRecibidos["comment"]!="")
            {

                usuarios user = (usuarios)Session["usuario"];

                //CREAR COMENTARIO
                com.creado_Por = user.usuarioId;
                com.fecha_Creado = DateTime.Now;
                com.estado = true;
                com.comentario = datosRecibidos["comment"];
                com.postId = long.Parse(datosRecibidos["postId"]);
                db.comentariosBlog.Add(com);
                db.SaveChanges();
                // Redirects to the GET overload, which reloads the post with the new comment.
                return RedirectToAction("comentarios",new {id=com.postId});

            }
            return RedirectToAction("comentarios", new { id = datosRecibidos["postId"] });

        }

        // GET: comunidadDIN/Edit/5
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Edit(long? id)
        {
            if (id == null)
            {
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest);
            }
            postBlog postBlog = db.postBlog.Find(id);
            if (postBlog == null)
            {
                return HttpNotFound();
            }
            // The dropdowns preselect the post's current category and author.
            ViewBag.categoriaId = new SelectList(db.categoriasBlog, "categoriaId", "nombre", postBlog.categoriaId);
            ViewBag.creado_Por = new SelectList(db.usuarios, "usuarioId", "nickName", postBlog.creado_Por);
            return View(postBlog);
        }

        // POST: comunidadDIN/Edit/5
        // Para protegerse de ataques de publicación excesiva, habilite las propiedades específicas a las que desea enlazarse. Para 
        // obtener más detalles, vea https://go.microsoft.com/fwlink/?LinkId=317598.
        [HttpPost]
        [ValidateAntiForgeryToken]
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Edit([Bind(Include = "postId,titulo,contenido,imagen,fecha_Creacion,creado_Por,estado,categoriaId")] postBlog postBlog, HttpPostedFileBase file)
        {


            string nombreArchivo = file != null ? Path.GetFileName(file.FileName) : null;

            // Image replacement runs only when a file is uploaded and the bound model is valid:
            // the old image is deleted when RutaImagenBlog places it inside the blog folder, then
            // any file already at the new name is removed before the upload is written.
            if (file != null && ModelState.IsValid)
            {
                string rutaAnterior = RutaImagenBlog(postBlog.imagen);
                if (rutaAnterior != null && System.IO.File.Exists(rutaAnterior))
                {
                    System.IO.File.Delete(rutaAnterior);
                }

                postBlog.imagen = "~/assets/images/blog/" + nombreArchivo;

                if (System.IO.File.Exists(Server.MapPath("~/assets/images/blog/" + nombreArchivo)))
                {
                    System.IO.File.Delete(Server.MapPath("~/assets/images/blog/" + nombreArchivo));
                }
            }

            if (ModelState.IsValid)
            {
                // The bound entity is attached as modified, so each bound column is updated; the
                // upload is saved to disk only after this update commits.
                db.Entry(postBlog).State = EntityState.Modified;
                db.SaveChanges();

                if (file != null)
                {
                    file.SaveAs(Server.MapPath("~/assets/images/blog/" + nombreArchivo));
                }

                return RedirectToAction("Index");
            }
            // On invalid input the dropdowns are rebuilt and the form is shown again, and no files
            // are touched.
            ViewBag.categoriaId = new SelectList(db.categoriasBlog, "categoriaId", "nombre", postBlog.categoriaId);
            ViewBag.creado_Por = new SelectList(db.usuarios, "usuarioId", "nickName", postBlog.creado_Por);
            return View(postBlog);
        }









        // POST: comunidadDIN/Delete/5



        [HttpPost, ActionName("Delete")]
        [ValidateAntiForgeryToken]
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult DeleteConfirmed(long id)
        {

            // An unknown id yields 404; otherwise the post row is removed and the list reloads.
            postBlog postBlog = db.postBlog.Find(id);
            if (postBlog == null)
            {
                return HttpNotFound();
            }
            db.postBlog.Remove(postBlog);
            db.SaveChanges();



            return RedirectToAction("Index");
        }


        [HttpPost, ActionName("DeleteCom")]
        [ValidateAntiForgeryToken]
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult DeleteCom(long id,long postId)
        {

            comentariosBlog comentariosBlog = db.comentariosBlog.Find(id);
            if (comentariosBlog == null)
            {
                return HttpNotFound();
            }
            db.comentariosBlog.Remove(comentariosBlog);
            db.SaveChanges();

            return RedirectToAction("comentarios", "comunidadDIN",new { id = postId});
        }


        /// <summary>
        /// Maps a stored virtual image path to a full disk path, returning null for an empty value
        /// or for a path that resolves outside ~/assets/images/blog/.
        /// </summary>
        private string RutaImagenBlog(string imagen)
        {
            if (string.IsNullOrEmpty(imagen))
            {
                return null;
            }
            string carpeta = Path.GetFullPath(Server.MapPath("~/assets/images/blog/"));
            // The trailing separator makes the prefix check match whole folder names, so a sibling
            // folder such as blog2 does not pass.
            if (!carpeta.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                carpeta += Path.DirectorySeparatorChar;
            }
            string ruta = Path.GetFullPath(Server.MapPath(imagen));
            // Case-insensitive prefix test: ~/assets/images/blog/a.jpg passes, while
            // ~/assets/images/other/a.jpg returns null.
            return ruta.StartsWith(carpeta, StringComparison.OrdinalIgnoreCase) ? ruta : null;
        }

        /// <summary>
        /// Disposes the shared context together with the controller.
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
