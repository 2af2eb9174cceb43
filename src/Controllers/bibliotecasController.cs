/*
 * Manages library entries through MVC actions for listing, details, create, edit and delete, all
 * using one Entity Framework context per controller instance. Create and Edit take an optional PDF
 * and cover image and build app-relative paths under ~/assets/biblioteca/pdf/ and
 * ~/assets/biblioteca/portada/. They delete files that would collide or be replaced, save the row,
 * and only then write the uploads to disk. Delete removes the stored files before removing the
 * row. Every deletion driven by a stored path goes through MapearEnCarpeta, so only files inside
 * the expected folder are touched, and the stored default moneda.png cover is skipped.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using EVRIVIA.Models;
using System.IO;
using EVRIVIA.Seguridad;
using System.Web.Routing;

namespace EVRIVIA.Controllers
{
    public class bibliotecasController : Controller
    {
        /// <summary>
        /// Shared by every action in this controller and released in Dispose, so entities found
        /// here stay tracked until the request ends.
        /// </summary>
        private ModelDIN db = new ModelDIN();
        
        // GET: bibliotecas
        public ActionResult Index()
        {
            // Both lookups are eager-loaded so the view can show category and content-type values
            // without a query per row.
            var biblioteca = db.biblioteca.Include(b => b.categoriaBiblioteca).Include(b => b.tipoContenidoBiblioteca);
            return View(biblioteca.ToList());
        }

        /// <summary>
        /// Same query as Index, but behind the session-timeout filter and role "1"; the POST
        /// actions redirect here.
        /// </summary>
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Lista()
        {
            var biblioteca = db.biblioteca.Include(b => b.categoriaBiblioteca).Include(b => b.tipoContenidoBiblioteca);
            return View(biblioteca.ToList());
        }

        // GET: bibliotecas/Details/5
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Details(long? id)
        {
            // A missing id gives 400 and an id with no row gives 404; Edit and Delete GET follow
            // the same pattern.
            if (id == null)
            {
                return new HttpStatusCodeResult(System.Net.HttpStatusCode.BadRequest);
            }
            biblioteca biblioteca = db.biblioteca.Find(id);
            if (biblioteca == null)
            {
                return HttpNotFound();
            }
            return View(biblioteca);
        }

        // GET: bibliotecas/Create
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Create()
        {
            // The ViewBag keys match the bound property names, so the view's dropdowns post
            // straight into categoriaId and tipoId.
            ViewBag.categoriaId = new SelectList(db.categoriaBiblioteca, "categoriaId", "categoria");
            ViewBag.tipoId = new SelectList(db.tipoContenidoBiblioteca, "tipoId", "tipo");
            return View();
        }


        #region crear pdf
        // POST: bibliotecas/Create
        // Para protegerse de ataques de publicación excesiva, habilite las propiedades específicas a las que desea enlazarse. Para obtener 
        // más detalles, vea https://go.microsoft.com/fwlink/?LinkId=317598.
        [HttpPost]
        [ValidateAntiForgeryToken]
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Create([Bind(Include = "bibliotecaId,titulo,descripcion,tipoId,ubicacion,categoriaId")] biblioteca biblioteca, HttpPostedFileBase filePdf, HttpPostedFileBase fileImgPortada)
        {

            // Path.GetFileName drops any directory part sent by the browser, e.g.
            // "C:\docs\guia.pdf" becomes "guia.pdf", so only the bare name reaches the folder
            // path.
            string nombrePdf = filePdf != null ? Path.GetFileName(filePdf.FileName) : null;
            string nombreImg = fileImgPortada != null ? Path.GetFileName(fileImgPortada.FileName) : null;

            if (filePdf != null)
            {
                // A file of the same name already in the folder is deleted before the upload
                // replaces it, and ubicacion is overwritten only when a PDF is sent.
                string strPath = Server.MapPath("~/assets/biblioteca/pdf/" + nombrePdf);
                if (System.IO.File.Exists(strPath))
                {
                    System.IO.File.Delete(strPath);
                }
                biblioteca.ubicacion = "~/assets/biblioteca/pdf/" + nombrePdf;
            }

            if (fileImgPortada != null)
            {
                // An upload named moneda.png is not deleted first and just points the row at the
                // shared default path.
                if(nombreImg != "moneda.png")
                {
                    string strPath = Server.MapPath("~/assets/biblioteca/portada/" + nombreImg);
                    if (System.IO.File.Exists(strPath))
                    {
                        System.IO.File.Delete(strPath);
                    }
                    biblioteca.imagenPortada = "~/assets/biblioteca/portada/" + nombreImg;
                }

                if (nombreImg == "moneda.png")
                {
                    biblioteca.imagenPortada = "~/assets/biblioteca/portada/moneda.png";
                }
                
            }

            // With no cover uploaded, the row gets the default moneda.png path.
            if (fileImgPortada == null)
            {
                biblioteca.imagenPortada = "~/assets/biblioteca/portada/moneda.png";
            }



            // The row is saved before any file is written, so if SaveChanges throws the uploads
            // are never written to disk.
            db.biblioteca.Add(biblioteca);
            db.SaveChanges();

            if (filePdf != null)
            {
                filePdf.SaveAs(Server.MapPath("~/assets/biblioteca/pdf/" + nombrePdf));
            }
            if (fileImgPortada != null && fileImgPortada != null)
            {
                fileImgPortada.SaveAs(Server.MapPath("~/assets/biblioteca/portada/" + nombreImg));
            }

            return RedirectToAction("Lista");

        }
        #endregion

        /// <summary>
        /// Maps a stored virtual path to a physical one and returns it only when it lies inside
        /// carpetaVirtual. Returns null for empty input, for paths that MapPath or GetFullPath
        /// reject, and for paths that resolve elsewhere, e.g.
        /// "~/assets/biblioteca/pdf/../portada/a.png" normalises into the portada folder and yields
        /// null.
        /// </summary>
        private string MapearEnCarpeta(string carpetaVirtual, string rutaVirtual)
        {
            if (string.IsNullOrEmpty(rutaVirtual))
            {
                return null;
            }
            // The trailing separator stops a sibling folder passing the prefix test: without it a
            // path in ".../pdf2/" would start with ".../pdf".
            string carpeta = Path.GetFullPath(Server.MapPath(carpetaVirtual)).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string ruta;
            try
            {
                // GetFullPath collapses ".." segments, so the prefix check below sees the real
                // target folder.
                ruta = Path.GetFullPath(Server.MapPath(rutaVirtual));
            }
            catch (HttpException)
            {
                return null;
            }
            catch (ArgumentException)
            {
                return null;
            }
            // Case is ignored in the comparison.
            return ruta.StartsWith(carpeta, StringComparison.OrdinalIgnoreCase) ? ruta : null;
        }
        // GET: bibliotecas/Edit/5
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Edit(long? id)
        {
            if (id == null)
            {
                return new HttpStatusCodeResult(System.Net.HttpStatusCode.BadRequest);
            }
            biblioteca biblioteca = db.biblioteca.Find(id);
            if (biblioteca == null)
            {
                return HttpNotFound();
            }
            // The fourth argument preselects the entry's current category and content type in the
            // dropdowns.
            ViewBag.categoriaId = new SelectList(db.categoriaBiblioteca, "categoriaId", "categoria", biblioteca.categoriaId);
            ViewBag.tipoId = new SelectList(db.tipoContenidoBiblioteca, "tipoId", "tipo", biblioteca.tipoId);
            return View(biblioteca);
        }

        #region editar pdf e img
        // POST: bibliotecas/Edit/5
        // Para protegerse de ataques de publicación excesiva, habilite las propiedades específicas a las que desea enlazarse. Para obtener 
        // más detalles, vea https://go.microsoft.com/fwlink/?LinkId=317598.
        [HttpPost]
        [ValidateAntiForgeryToken]
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Edit([Bind(Include = "bibliotecaId,titulo,descripcion,tipoId,ubicacion,categoriaId,imagenPortada")] biblioteca biblioteca, HttpPostedFileBase filePdf, HttpPostedFileBase fileImgPortada)
        {
            
            // Unlike Create, the Bind list includes imagenPortada, so the old file locations come
            // from the posted form values.
            string nombrePdf = filePdf != null ? Path.GetFileName(filePdf.FileName) : null;
            string nombreImg = fileImgPortada != null ? Path.GetFileName(fileImgPortada.FileName) : null;

            if (filePdf != null)
            {
                // The old PDF named by the posted ubicacion is deleted only when it resolves
                // inside the pdf folder; then any file with the new name is cleared and ubicacion
                // is repointed.
                string strPath = MapearEnCarpeta("~/assets/biblioteca/pdf/", biblioteca.ubicacion);
                if (strPath != null && System.IO.File.Exists(strPath))
                {
                    System.IO.File.Delete(strPath);
                }
                string strPath2 = Server.MapPath("~/assets/biblioteca/pdf/" + nombrePdf);
                if (System.IO.File.Exists(strPath2))
                {
                    System.IO.File.Delete(strPath2);
                }
                biblioteca.ubicacion = "~/assets/biblioteca/pdf/" + nombrePdf;
            }
            

            if (fileImgPortada != null)
            {
                if(nombreImg != "moneda.png")
                {
                    // The previous cover is deleted unless it is the stored default path, so other
                    // entries sharing moneda.png keep it.
                    string strPath = MapearEnCarpeta("~/assets/biblioteca/portada/", biblioteca.imagenPortada);
                    if (strPath != null && System.IO.File.Exists(strPath) && biblioteca.imagenPortada != "~/assets/biblioteca/portada/moneda.png")
                    {
                        System.IO.File.Delete(strPath);
                    }
                    string strPath2 = Server.MapPath("~/assets/biblioteca/portada/" + nombreImg);
                    if (System.IO.File.Exists(strPath2))
                    {
                        System.IO.File.Delete(strPath2);
                    }
                    biblioteca.imagenPortada = "~/assets/biblioteca/portada/" + nombreImg;
                }

                if (nombreImg == "moneda.png")
                {
                    biblioteca.imagenPortada = "~/assets/biblioteca/portada/moneda.png";
                }

            }

            // With no upload, a posted imagenPortada is kept as is; only a null value falls back
            // to the default.
            if (fileImgPortada == null && biblioteca.imagenPortada == null)
            {
                biblioteca.imagenPortada = "~/assets/biblioteca/portada/moneda.png";
            }


            // Marking the whole entity Modified writes every mapped column from the bound object,
            // not only the fields that changed.
            db.Entry(biblioteca).State = EntityState.Modified;
            db.SaveChanges();
            // As in Create, uploads are written only after the row has been saved.
            if (filePdf != null)
            {
                filePdf.SaveAs(Server.MapPath("~/assets/biblioteca/pdf/" + nombrePdf));
            }
            if (fileImgPortada != null && fileImgPortada != null)
            {
                fileImgPortada.SaveAs(Server.MapPath("~/assets/biblioteca/portada/" + nombreImg));
            }
            return RedirectToAction("Lista");
            
        }
        #endregion
        // GET: bibliotecas/Delete/5
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult Delete(long? id)
        {
            if (id == null)
            {
                return new HttpStatusCodeResult(System.Net.HttpStatusCode.BadRequest);
            }
            biblioteca biblioteca = db.biblioteca.Find(id);
            if (biblioteca == null)
            {
                return HttpNotFound();
            }
            return View(biblioteca);
        }


        #region eliminar pdf
        // POST: bibliotecas/Delete/5
        [HttpPost, ActionName("Delete")]
        [ValidateAntiForgeryToken]
        [SessionTimeout]
        [Authorize(Roles = "1")]
        public ActionResult DeleteConfirmed(long id)
        {
            // Files are deleted before the row is removed, so if SaveChanges fails the row stays
            // but its files are already gone.
            biblioteca biblioteca = db.biblioteca.Find(id);
            if (biblioteca == null)
            {
                return HttpNotFound();
            }

            string filePath = MapearEnCarpeta("~/assets/biblioteca/pdf/", biblioteca.ubicacion);
            if (filePath != null && System.IO.File.Exists(filePath))
            {
                System.IO.File.Delete(filePath);
            }
            // The default cover is compared by exact stored string, so a row pointing at
            // moneda.png leaves that shared file in place.
            if (biblioteca.imagenPortada != "~/assets/biblioteca/portada/moneda.png")
            {
                string filePathImg = MapearEnCarpeta("~/assets/biblioteca/portada/", biblioteca.imagenPortada);
                if (filePathImg != null && System.IO.File.Exists(filePathImg))
                {
                    System.IO.File.Delete(filePathImg);
                }
            }



            db.biblioteca.Remove(biblioteca);
            db.SaveChanges();
            return RedirectToAction("Lista");
        }

        #endregion

        /// <summary>
        /// Disposes the shared context along with the controller.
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
